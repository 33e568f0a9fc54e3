using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Hubs;
using Astral.Data.Enums;
using Astral.Data.Utils;
using CommunityToolkit.Mvvm.Collections;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.Core.ViewModels;

/// <summary>
/// The week view: the seven days from WeekStart, each with the cached events (of the calendars
/// shown) that touch it, in start order, and the width of a day for the chosen view type.
/// </summary>
public partial class WeeklyPageViewModel : ObservableObject
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DayWidth))]
    public partial WeeklyViewEnum ViewType { get; set; } = WeeklyViewEnum.WeekView;

    [ObservableProperty]
    public partial DateOnly WeekStart { get; set; }

    public double DayWidth => UIConsts.Wk.GetViewWidth(ViewType);

    public List<WeeklyDemarkTime> HourMarks { get; } = Enumerable.Range(0, 24).Select(h => new WeeklyDemarkTime(new TimeOnly(h, 0))).ToList();

    public ObservableGroupedCollection<DateOnly, WeeklyViewEvent> Days { get; } = new();

    /// <summary>
    /// The first day of the current week, by the week start of the settings.
    /// </summary>
    public static DateOnly ThisWeekStart()
    {
        var today = DateOnly.FromDateTime(DateTime.Today);
        return today.AddDays(-(((int)today.DayOfWeek - (int)AstrlHb.Inst.Settings.StartOfWeek + 7) % 7));
    }

    public async Task LoadWeek(DateOnly weekStart)
    {
        WeekStart = weekStart;
        var weekEnd = weekStart.AddDays(UIConsts.DaysInWeek - 1);
        var cals = CalUICore.Inst.CalendarLists.Where(c => c.ShowCalendar).ToList();
        var events = (await AstrlHb.Inst.GCal.GetCachedWeeklyViewEvents(cals, weekStart, weekEnd))
            .OrderBy(e => e.StartDateTime).ToList();

        Days.Clear();
        for (var day = weekStart; day <= weekEnd; day = day.AddDays(1))
        {
            var date = day;
            Days.AddGroup(date, events.Where(e => e.StartDateTime.ToDateOnly() <= date && date <= LastDay(e)));
        }
    }

    /// <summary>
    /// The last day the event covers (an end at midnight belongs to the day before).
    /// </summary>
    private static DateOnly LastDay(EventCommon ev)
    {
        var last = ev.EndDateTime.ToDateOnly();
        return last < ev.StartDateTime.ToDateOnly() ? ev.StartDateTime.ToDateOnly() : last;
    }

    /// <summary>
    /// Top and height (px) of the event in the day's hour column, clipped to the day and at least
    /// UIConsts.Wk.LowestIncrementPx high.
    /// </summary>
    public static (double Top, double Height) GetEventSlot(EventCommon ev, DateOnly day)
    {
        var dayStart = new DateTimeOffset(day.ToDateTime(TimeOnly.MinValue));
        var start = ev.StartDateTime < dayStart ? dayStart : ev.StartDateTime;
        var end = ev.ActualEndDateTime > dayStart.AddDays(1) ? dayStart.AddDays(1) : ev.ActualEndDateTime;
        var top = (start - dayStart).TotalHours * UIConsts.Wk.HourHeight;
        return (top, Math.Max(UIConsts.Wk.LowestIncrementPx, (end - start).TotalHours * UIConsts.Wk.HourHeight));
    }
}
