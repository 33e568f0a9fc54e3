/*
 * Page whose code-behind only loads its paired XAML, adding no logic of its own.
 */
using Astral.Core.Calendar;
using Astral.Core.Calendar.UI;
using Astral.Core.Hubs;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages.Tasks
{
    public sealed partial class TaskListsPage : Page
    {
        public TaskListsPage()
        {
            InitializeComponent();
        }
    }
}
