/*
 * User control whose code-behind does nothing beyond loading its paired XAML.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Astral.WinUI.Pages.Tasks
{
    public sealed partial class TaskView : UserControl
    {
        public TaskView()
        {
            InitializeComponent();
        }
    }
}
