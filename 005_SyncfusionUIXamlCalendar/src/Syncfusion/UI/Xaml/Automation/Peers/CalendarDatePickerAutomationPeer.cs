using Microsoft.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Calendar;

namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes <see cref="SfCalendarDatePicker"/> to UI Automation; derived from the calendar peer so
    /// that the picker's date changes are raised as the calendar's are.
    /// </summary>
    public class CalendarDatePickerAutomationPeer : CalendarAutomationPeer
    {
        public CalendarDatePickerAutomationPeer(SfCalendarDatePicker owner) : base(owner)
        {
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.ComboBox;
        }
    }
}
