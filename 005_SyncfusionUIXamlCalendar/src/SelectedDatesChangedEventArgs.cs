/*
 * Reports a multiple-date selection change as the lists of dates added and removed, stored as
 * given at construction.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.UI.Xaml.Calendar
{
    public class SelectedDatesChangedEventArgs : EventArgs
    {
        internal SelectedDatesChangedEventArgs(IReadOnlyList<DateTimeOffset> addedDates, IReadOnlyList<DateTimeOffset> removedDates)
        {
            this.AddedDates = addedDates;
            this.RemovedDates = removedDates;
        }

        public IReadOnlyList<DateTimeOffset> AddedDates { get; }

        public IReadOnlyList<DateTimeOffset> RemovedDates { get; }
    }
}
