/*
 * Event data carrying the old and new DateOnly current dates.
 */
using System;

namespace Astral.Core.Data.Events
{
    public class DateChangedArgs: EventArgs
    {
        public DateOnly OldCurrentDate { get; set; }
        public DateOnly NewCurrentDate { get; set; }
    }
}
