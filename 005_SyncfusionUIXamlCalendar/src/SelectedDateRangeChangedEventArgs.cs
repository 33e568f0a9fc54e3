/*
 * Reports a range selection change as four separate nullable values, so handlers never touch the
 * range objects. Start and end are read from each range at construction, and a null range yields
 * null for both of its ends. Because the values are nullable structs, later edits to the range
 * objects do not alter them.
 */
using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    public class SelectedDateRangeChangedEventArgs : EventArgs
    {
        internal SelectedDateRangeChangedEventArgs(DateTimeOffsetRange oldrange, DateTimeOffsetRange newrange)
        {
            if (oldrange != null)
            {
                this.RangeStartOldValue = oldrange.StartDate;
                this.RangeEndOldValue = oldrange.EndDate;
            }
            else
            {
                this.RangeStartOldValue = null;
                this.RangeEndOldValue = null;
            }
            if (newrange != null)
            {
                this.RangeStartNewValue = newrange.StartDate;
                this.RangeEndNewValue = newrange.EndDate;
            }
            else
            {
                this.RangeStartNewValue = null;
                this.RangeEndNewValue = null;
            }
        }

        public DateTimeOffset? RangeStartOldValue { get; }

        public DateTimeOffset? RangeStartNewValue { get; }

        public DateTimeOffset? RangeEndOldValue { get; }

        public DateTimeOffset? RangeEndNewValue { get; }
    }
}
