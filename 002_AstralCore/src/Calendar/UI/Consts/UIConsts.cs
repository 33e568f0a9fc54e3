using Astral.Data.Enums;

namespace Astral.Core.Calendar.UI.Consts;

public class ITheme
{
}

public class LightTheme : ITheme
{
}

public class DarkTheme : ITheme
{
}

/// <summary>
///     Constants used for View usage.
/// </summary>
public static class UIConsts
{
    /// <summary>
    ///     How many events we request and cache from Google at a time.
    /// </summary>
    public const int GoogleEventPageSize = 2500;
    
    /// <summary>
    ///     Event height in rows
    /// </summary>
    public const double EventRowHeight = 25;

    /// <summary>
    ///     Week height in rows
    /// </summary>
    public const double WeekRowHeight = 160;

    public const double EventLeftMargin = 6;


    public const double EventRightMargin = 8;

    /// <summary>
    ///     Week height in rows when in Mini View mode
    /// </summary>
    public const double MiniWeekRowHeight = 100;

    /// <summary>
    ///     Width of the tray view's mini calendar in mini view mode.
    /// </summary>
    public const double MiniTrayWidth = 387;

    /// <summary>
    ///     Number of rows to show for day grid.
    /// </summary>
    public const int DayEventMaxRows = 4;

    public const int DaysInWeek = 7;

    /// <summary>
    /// -52 * 3 = -156 weeks, about three years before today. Before-values are negative offsets.
    /// </summary>
    public const int WeeksBeforeToday = -52 * 3;

    /// <summary>
    /// Negates the negative start, so 156 * 2 = 312 weeks in total, spanning equal time on each
    /// side of today.
    /// </summary>
    public const int WeeksRangeTotal = -WeeksBeforeToday * 2;

    public const int InitialWeeksBeforeToday = -8;

    /// <summary>
    /// 8 * 2 = 16 weeks, matching InitialWeeksBeforeToday of -8.
    /// </summary>
    public const int InitialWeeksRangeTotal = 16;

    /// <summary>
    ///     Do we hydrate cached events from local instead of Google for debugging?
    /// </summary>
    /// <remarks>If this is true, our last viewed (or persisted saved date + week view), plus events, is persisted forever </remarks>
    public const bool BypassEventCache = false;
    
    /// <summary>
    ///     How often we call the identity endpoint to re-verify.
    /// </summary>
    public const int SyncRefreshPeriodMin = 2;

    /// <summary>
    ///     vm.MaxAnimatedScrollPx Max animated scrolling distance.
    /// </summary>
    public const int MaxAnimatedScrollPx = (int)(WeekRowHeight * 7 * 2);

    public const int DaysAheadToSetNotifications = 7;

    public const int MinutesBetweenAccountFixDialog = 10;

    public const int SecondsBetweenResyncDialogs = 60;

    /// <summary>
    /// Spans 90 days on each side of today. The negative sign marks the offset before today.
    /// </summary>
    public const int AgendaDaysBefore = -90;

    public const int AgendaDaysAfter = 90;

    /// <summary>
    /// Spans 20 weeks on each side of today.
    /// </summary>
    public const int MiniAgendaWeeksBefore = -20;

    public const int MiniAgendaWeeksAfter = 20;
    
    public static class Wk
    {
        public const int InitViewDays = 7;

        public const int LowestIncrementPx = 10;

        public const int HourHeight = 40;

        /// <summary>
        /// 40 * 24 = 960 px for a full day.
        /// </summary>
        public const int DayHeight = HourHeight * 24;

        public const int DayWidth = 400;

        public const int DayBorderWidth = 10;

        /// <summary>
        /// 400 - 10 = 390 px. The medium and small widths subtract the same border, giving 240 and
        /// 140.
        /// </summary>
        public const int FullEventWidth = DayWidth - DayBorderWidth;

        public const int MedDayWidth = 250;

        public const int MedFullEventWidth = MedDayWidth - DayBorderWidth;

        public const int SmDayWidth = 150;

        public const int SmFullEventWidth = SmDayWidth - DayBorderWidth;

        public const int MaxParallelEvents = 3;

        public const int ShortNameCutoff = 25;
        
        /// <summary>
        /// How far away from the top or bottom scroll a threshold before we load or unload weeks up to and including that week. (Not used for day view).
        /// </summary>
        public const double IncrementalLoadingBufferPx = 1200;

        /// <summary>
        /// Returns the day column width for a view. Any value not listed falls back to the full 400
        /// px week width.
        /// </summary>
        public static double GetViewWidth(WeeklyViewEnum viewType) =>
            viewType switch
            {
                WeeklyViewEnum.WeekView => DayWidth,
                WeeklyViewEnum.MediumView => MedDayWidth,
                WeeklyViewEnum.MiniView => SmDayWidth,
                _ => DayWidth
            };
    }

    public const string BgTzName = "AstralBGTask";
    public const string BgTimeTriggerName = "AstralBGTimeTrigger";
    public const string BgLogonTriggerName = "AstralBGLogonTrigger";
    /// <summary>
    /// The entry point is a type name held in a string, so renaming that class is not caught at
    /// compile time.
    /// </summary>
    public const string BackgroundTaskEntryPoint = "BackgroundTasks.BgSyncRunner";
    public const string AppSettingsBackgroundKey = "Running";
    public const string AppSettingsBackgroundLastSyncKey = "LastSync";

    public const bool AlphaTest = true;

    public const string DefaultColorTheme = "#00B7C3";
    
    public const int CalDayTextBreakThreshold = 850;
    public const int CalDayTextBreakThresholdMini = 600;
}
