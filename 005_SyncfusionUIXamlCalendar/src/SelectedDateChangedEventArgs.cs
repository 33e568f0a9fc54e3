/*
 * Reports a single selected-date change as its previous and new values, either of which may be
 * null, set once at construction.
 */
using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        internal SelectedDateChangedEventArgs(DateTimeOffset? oldValue, DateTimeOffset? newValue)
		{
            this.OldDate = oldValue;
            this.NewDate = newValue;
        }

        public DateTimeOffset? NewDate
		{
			get; private set;
		}

        public DateTimeOffset? OldDate
		{
            get; private set;
		}
    }
}
