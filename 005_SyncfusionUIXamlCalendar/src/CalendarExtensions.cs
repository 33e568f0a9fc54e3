using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// The flag and range helpers of the calendar cells (the date comparisons are DateTimeExtensions
    /// in Syncfusion.Core.WinUI).
    /// </summary>
    internal static class CalendarExtensions
    {
        /// <summary>
        /// Strictly between the two ends, so that the end cells keep their own range state.
        /// </summary>
        internal static bool IsInRange(this DateTimeOffset date, DateTimeOffsetRange range)
        {
            if (range == null || !range.HasRange())
                return false;

            var start = range.StartDate.Value.Date;
            var end = range.EndDate.Value.Date;
            if (start > end)
                (start, end) = (end, start);
            return date.Date > start && date.Date < end;
        }

        internal static bool HasRange(this DateTimeOffsetRange range)
        {
            return range.StartDate.HasValue && range.EndDate.HasValue;
        }

        /// <summary>
        /// The same days at both ends; a null range equals none.
        /// </summary>
        internal static bool IsEqual(this DateTimeOffsetRange range, DateTimeOffsetRange other)
        {
            return other != null && range.StartDate?.Date == other.StartDate?.Date && range.EndDate?.Date == other.EndDate?.Date;
        }

        internal static bool Contains(this CalendarDateInfo info, CalendarDateInfo flag)
        {
            return (info & flag) == flag;
        }

        internal static CalendarDateInfo Add(this CalendarDateInfo info, CalendarDateInfo flag)
        {
            return info | flag;
        }

        internal static CalendarDateInfo Remove(this CalendarDateInfo info, CalendarDateInfo flag)
        {
            return info & ~flag;
        }

        internal static void Add(this CalendarItemInfo info, CalendarDateInfo flag)
        {
            info.DateInfo = info.DateInfo.Add(flag);
        }

        internal static void Remove(this CalendarItemInfo info, CalendarDateInfo flag)
        {
            info.DateInfo = info.DateInfo.Remove(flag);
        }

        internal static void Select(this CalendarItemInfo info)
        {
            info.Add(CalendarDateInfo.Selected);
        }

        internal static void UnSelect(this CalendarItemInfo info)
        {
            info.Remove(CalendarDateInfo.Selected);
        }
    }
}
