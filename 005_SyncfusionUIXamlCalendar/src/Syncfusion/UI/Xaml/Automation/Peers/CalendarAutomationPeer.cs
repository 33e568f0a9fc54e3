/*
 * Exposes the calendar control to UI Automation. It reports the Calendar control type and the
 * owner's runtime class name. It tells whether the owner's selection mode takes several dates. It
 * raises a value change that carries a new date as text.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Calendar;

namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes <see cref="SfCalendar"/> to UI Automation.
    /// </summary>
    public class CalendarAutomationPeer : FrameworkElementAutomationPeer
    {
        public CalendarAutomationPeer(FrameworkElement owner) : base(owner)
        {
        }

        /// <summary>
        /// True when the calendar selects several dates or a range.
        /// </summary>
        internal bool CanSelectMultiple
        {
            get
            {
                // An owner that is not an SfCalendar yields a null mode, which matches neither
                // case, so the result is false.
                var mode = (this.Owner as SfCalendar)?.SelectionMode;
                return mode == CalendarSelectionMode.Multiple || mode == CalendarSelectionMode.Range;
            }
        }

        internal void RaiseSelectedDateChangedEvent(DateTimeOffset? date)
        {
            // The old value is always sent as empty, and a null date sends an empty new value.
            this.RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, string.Empty, date?.ToString() ?? string.Empty);
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Calendar;
        }

        protected override string GetClassNameCore()
        {
            // Uses the runtime type, so a derived control reports its own class name.
            return this.Owner.GetType().Name;
        }
    }
}
