/*
 * Carries the visual element and the item info for a calendar cell being prepared, both fixed once
 * at construction.
 */
using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    public class CalendarItemPreparedEventArgs : EventArgs
    {
        internal CalendarItemPreparedEventArgs(CalendarItem element, CalendarItemInfo info)
        {
            this.Element = element;
            this.ItemInfo = info;
        }

        public CalendarItem Element
        {
	        get; private set;
	    }

        public CalendarItemInfo ItemInfo
	    {
	        get; private set;
	    }
    }
}
