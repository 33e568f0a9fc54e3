using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Date comparisons at calendar-day granularity, and the flag helpers of the calendar cells.
    /// </summary>
    public static class DateTimeExtensions
    {
        public static bool IsEqualTo(this DateTimeOffset date, DateTimeOffset other)
        {
            return date.Date == other.Date;
        }

        public static bool IsGreaterThan(this DateTimeOffset date, DateTimeOffset other)
        {
            return date.Date > other.Date;
        }

        public static bool IsLesserThan(this DateTimeOffset date, DateTimeOffset other)
        {
            return date.Date < other.Date;
        }

        public static bool IsGreaterThanOrEqualTo(this DateTimeOffset date, DateTimeOffset other)
        {
            return date.Date >= other.Date;
        }

        /// <summary>
        /// The limits carry offset zero, so that the first and last supported days stay valid in any
        /// time zone.
        /// </summary>
        public static DateTimeOffset GetMinSupportedDateTime(this System.Globalization.Calendar calendar)
        {
            return new DateTimeOffset(calendar.MinSupportedDateTime.Date, TimeSpan.Zero);
        }

        public static DateTimeOffset GetMaxSupportedDateTime(this System.Globalization.Calendar calendar)
        {
            return new DateTimeOffset(calendar.MaxSupportedDateTime.Date, TimeSpan.Zero);
        }

        internal static DateTimeOffset ToLocalDate(this DateTime date)
        {
            return new DateTimeOffset(date);
        }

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
