/*
 * Extends a calendar item with a start and end date, each raising a change notification only when
 * the new value differs. Unlike most base members, both have public setters, and nothing ties them
 * to each other or to Date.
 */
using System;

namespace Syncfusion.UI.Xaml.Calendar
{
	public class CalendarYearRangeItemInfo : CalendarItemInfo
    {
        private DateTimeOffset startDate;

        public DateTimeOffset StartDate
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

		private DateTimeOffset endDate;

        public DateTimeOffset EndDate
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
