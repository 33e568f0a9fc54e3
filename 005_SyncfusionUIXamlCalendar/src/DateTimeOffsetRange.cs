/*
 * Holds an observable pair of start and end dates, either of which may be null. The constructor
 * assigns through the property setters, so each end is stored the same way as a later update. A
 * setter raises its change notification only when the new value differs. No order between the two
 * ends is enforced.
 */
using System;

using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Calendar
{
    public class DateTimeOffsetRange : NotificationObject
    {
        public DateTimeOffsetRange(DateTimeOffset? startdate, DateTimeOffset? enddate)
        {
            this.StartDate = startdate;
            this.EndDate = enddate;
        }

        private DateTimeOffset? startDate;

        public DateTimeOffset? StartDate
        {
            get { return this.startDate; }
            set
            {
                if (value != this.startDate)
                {
                    this.startDate = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }

        private DateTimeOffset? endDate;

        public DateTimeOffset? EndDate
        {
            get { return this.endDate; }
            set
            {
                if (value != this.endDate)
                {
                    this.endDate = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
    }
}
