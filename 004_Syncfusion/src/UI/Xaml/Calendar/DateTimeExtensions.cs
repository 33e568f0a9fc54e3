using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Calendar comparisons: two dates compare by their day (year, month, day), whatever their time and offset.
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
        /// The first day the calendar supports, at offset zero (DateTime.MinValue has no earlier UTC time).
        /// </summary>
        public static DateTimeOffset GetMinSupportedDateTime(this System.Globalization.Calendar calendar)
        {
            return new DateTimeOffset(calendar.MinSupportedDateTime.Date, TimeSpan.Zero);
        }

        public static DateTimeOffset GetMaxSupportedDateTime(this System.Globalization.Calendar calendar)
        {
            return new DateTimeOffset(calendar.MaxSupportedDateTime.Date, TimeSpan.Zero);
        }

        /// <summary>
        /// The same day and time in the local time zone.
        /// </summary>
        public static DateTimeOffset ToLocalDate(this DateTime date)
        {
            return new DateTimeOffset(DateTime.SpecifyKind(date, DateTimeKind.Unspecified), TimeZoneInfo.Local.GetUtcOffset(date));
        }
    }
}
