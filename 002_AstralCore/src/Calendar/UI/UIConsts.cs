/*
 * Holds compile-time sizes, range limits, timing intervals, background-task names and flags for
 * the calendar UI. Several values are derived from others, so changing a base value shifts
 * everything built on it. The nested class holds week-view geometry and a lookup that maps a
 * weekly view mode to a column width.
 */
using Astral.Data.Enums;

namespace Astral.Core.Calendar.UI;

public static class UIConsts
{
    // See https://developers.google.com/calendar/api/v3/reference/events/list
    public const int GoogleEventPageSize = 2500;  // Default is 250, max is 2500
    public const double EventRowHeight = 25;
    public const double WeekRowHeight = 160;
    public const double EventLeftMargin = 6;
    public const double EventRightMargin = 8;
    public const double MiniWeekRowHeight = 50;
    public const double MiniTrayWidth = 400;
    public const int DayEventMaxRows = 4;
    public const int DaysInWeek = 7;
    /// <summary>
    /// Negative so it counts back from today. The total below doubles its magnitude: 156 weeks back
    /// gives 312 weeks in all.
    /// </summary>
    public const int WeeksBeforeToday = -1 * 156;
    public const int WeeksRangeTotal = -2 * WeeksBeforeToday;
    /// <summary>
    /// Unlike the pair above, the initial total of 16 is written out rather than derived from this
    /// value, so the two must be kept in step by hand.
    /// </summary>
    public const int InitialWeeksBeforeToday = -8;
    public const int InitialWeeksRangeTotal = 16;
    public const bool BypassEventCache = false;
    public const int SyncRefreshPeriodMin = 5;
    /// <summary>
    /// Evaluates to 2240 px.
    /// </summary>
    public const int MaxAnimatedScrollPx = 14 * 16 * 10;
    public const int DaysAheadToSetNotifications = 7;
    public const int MinutesBetweenAccountFixDialog = 10;
    public const int SecondsBetweenResyncDialogs = 60;
    public const int AgendaDaysBefore = -90;
    /// <summary>
    /// Negates the value above, giving 90 days after today.
    /// </summary>
    public const int AgendaDaysAfter = - AgendaDaysBefore;

    // Windows Task Constants
    public const string BgTzName = "AstralBGTask";
    public const string BgTimeTriggerName = "AstralBGTimeTrigger";
    public const string BgLogonTriggerName = "AstralBGLogonTrigger";
    public const string BackgroundTaskEntryPoint = "BackgroundTasks.BgSyncRunner";
    public const string AppSettingsBackgroundKey = "Running";
    public const string AppSettingsBackgroundLastSyncKey = "LastSync";

    // Feature Flags
    public const bool AlphaTest = true;

    public const string DefaultColorTheme = "#00B7C3";

    public static class Wk
    {
        public const int InitViewDays = 7;
        public const int LowestIncrementPx = 10;  // Must be a divisor of the HourHeight
        public const int HourHeight = 40;
        /// <summary>
        /// 24 × 40 gives 960 px per day, which the 10 px increment divides into 96 steps.
        /// </summary>
        public const int DayHeight = 24 * HourHeight;
        public const int DayWidth = 400;
        public const int DayBorderWidth = 10;
        /// <summary>
        /// A day width minus the border gives the event width: 390, 240 and 140 px for the large,
        /// medium and small sizes.
        /// </summary>
        public const int FullEventWidth = DayWidth - DayBorderWidth;
        public const int MedDayWidth = 250;
        public const int MedFullEventWidth = MedDayWidth - DayBorderWidth;
        public const int SmDayWidth = 150;
        public const int SmFullEventWidth = SmDayWidth - DayBorderWidth;
        public const int MaxParallelEvents = 3;
        public const int ShortNameCutoff = 25;
        public const double IncrementalLoadingBufferPx = 1200;

        /// <summary>
        /// Returns a day-column width, not an event width. WeekList and any unlisted mode fall back
        /// to the 400 px tray width, ResponsiveFruit gives 250 and ResponsiveVeggie gives 150.
        /// </summary>
        public static double GetViewWidth(WeeklyViewEnum viewType)
        {
            return viewType switch
            {
                WeeklyViewEnum.WeekList => MiniTrayWidth,
                WeeklyViewEnum.ResponsiveFruit => MedDayWidth,
                WeeklyViewEnum.ResponsiveVeggie => SmDayWidth,
                _ => MiniTrayWidth
            };
        }
    }

}
