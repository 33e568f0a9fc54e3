/*
 * WinUI control for editing an event's recurrence, bound to the recurrence model of the shared
 * core's selected edit event, read once at construction.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Calendar.UI.Controls
{
    public sealed partial class RecurringEditControl : UserControl
    {
        /// <summary>
        /// Initializers run before the constructor body, so Model is set before InitializeComponent
        /// builds the XAML.
        /// </summary>
        public RecurringEditModel Model { get; set; } = CalUICore.Inst.SelectedEditEvent.EditRecurringModel;

        public RecurringEditControl()
        {
            InitializeComponent();
            Loaded += RecurringEditControl_Loaded;
        }

        private void RecurringEditControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
