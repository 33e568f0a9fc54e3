using System;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Hubs;
using Astral.Core.Rendering;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The mini calendar's header (the month and year in view) and the loading of the events of the
/// week rows scrolled into view.
/// </summary>
public partial class MiniCalendarViewModel : ObservableObject
{
    [ObservableProperty]
    public partial int MonthDisplay { get; set; } = DateTime.Today.Month;

    [ObservableProperty]
    public partial int YearDisplay { get; set; } = DateTime.Today.Year;

    /// <summary>
    /// Keeps the offset for the next opening and shows the month of the second row, where today's
    /// week is scrolled to.
    /// </summary>
    public void SetCurrentVerticalOffset(double offset)
    {
        var core = CalUICore.Inst;
        core.MonthlyMiniStoredVerticalOffset = offset;
        var row = (int)(offset / UIConsts.MiniWeekRowHeight) + 1;
        if (core.MiniWeeks.Count > 0 && core.MiniWeeks[Math.Clamp(row, 0, core.MiniWeeks.Count - 1)] is CalendarWeek week)
        {
            // The middle of the week names its month.
            var middle = week.WeekStartDT.AddDays(3);
            MonthDisplay = middle.Month;
            YearDisplay = middle.Year;
        }
    }

    /// <summary>
    /// Fills the rows between offset and offset + height that have no events yet from the event
    /// cache (the calendars shown). True when any row was filled, so the canvas must redraw.
    /// </summary>
    public async Task<bool> LoadWeekEventsForVOffset(MiniMonthRenderer renderer, double offset, double height)
    {
        var core = CalUICore.Inst;
        double rowHeight = renderer?.WeekHeight ?? UIConsts.MiniWeekRowHeight;
        var first = Math.Max(0, (int)(offset / rowHeight));
        var last = Math.Min(core.MiniWeeks.Count - 1, (int)((offset + height) / rowHeight));
        var weeks = core.MiniWeeks.Skip(first).Take(last - first + 1).OfType<CalendarWeek>().Where(w => !w.LoadedEvents).ToList();
        var cals = core.CalendarLists.Where(c => c.ShowCalendar).ToList();
        foreach (var week in weeks)
        {
            week.SetEvents(await AstrlHb.Inst.GCal.GetCachedEvents(cals, week.WeekStartDT, week.WeekStartDT.AddDays(UIConsts.DaysInWeek).AddTicks(-1)));
        }

        return weeks.Count > 0;
    }
}
