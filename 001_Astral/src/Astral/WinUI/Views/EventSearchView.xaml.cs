/*
 * Code-behind for a WinUI user control whose constructor only loads its XAML markup.
 */
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Views
{
    public sealed partial class EventSearchView : UserControl
    {
        public EventSearchView()
        {
            InitializeComponent();
        }
    }
}
