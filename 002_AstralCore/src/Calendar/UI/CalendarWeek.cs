using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Data.Utils;

namespace Astral.Core.Calendar.UI;

/// <summary>
/// One row of the month grids: seven days from WeekStartDT and the events that touch them, each
/// given the line (Row) it is drawn on.
/// </summary>
public class CalendarWeek
{
    private List<CalendarEvent> weekEvents = new();

    public CalendarWeek(DateTimeOffset weekStart, double width, double height)
    {
        WeekStartDT = weekStart;
        for (var i = 0; i < UIConsts.DaysInWeek; i++)
        {
            CalendarDates.Add(new CalendarDate(width, height, i) { DateStart = weekStart.AddDays(i) });
        }
    }

    public DateTimeOffset WeekStartDT { get; }
    public DateOnly WeekStart => WeekStartDT.ToDateOnly();
    public DateOnly WeekEnd => WeekStart.AddDays(UIConsts.DaysInWeek - 1);

    public List<CalendarDate> CalendarDates { get; } = new();

    public bool LoadedEvents { get; private set; }

    /// <summary>
    /// The events drawn in the row, in drawing order: the first UIConsts.DayEventMaxRows lines.
    /// The rest show as the day's overflow count.
    /// </summary>
    public List<CalendarEvent> SortedDateEvents { get; private set; } = new();

    public bool ContainsToday
    {
        get
        {
            var today = DateOnly.FromDateTime(DateTime.Today);
            return today >= WeekStart && today <= WeekEnd;
        }
    }

    /// <summary>
    /// Lays the week's events out: all-day and multi-day events first (longest first), then timed
    /// ones by start. Each takes the lowest line that is free on every day it covers, so a
    /// multi-day event keeps one line across its days.
    /// </summary>
    public void SetEvents(IEnumerable<CalendarEvent> events)
    {
        weekEvents = events.Where(e => e.StartColumn <= e.EndColumn)
            .OrderByDescending(e => e.IsFullOrMultiDay)
            .ThenByDescending(e => e.DaysInRange)
            .ThenBy(e => e.StartDateTime)
            .ThenBy(e => e.EventName)
            .ToList();

        var taken = new List<bool[]>();
        foreach (var ev in weekEvents)
        {
            var row = 0;
            while (row < taken.Count && Enumerable.Range(ev.StartColumn, ev.DaysInRange).Any(c => taken[row][c]))
            {
                row++;
            }

            if (row == taken.Count)
            {
                taken.Add(new bool[UIConsts.DaysInWeek]);
            }

            for (var c = ev.StartColumn; c <= ev.EndColumn; c++)
            {
                taken[row][c] = true;
            }

            ev.Row = row;
        }

        SortedDateEvents = weekEvents.Where(e => e.Row < UIConsts.DayEventMaxRows).ToList();
        for (var col = 0; col < CalendarDates.Count; col++)
        {
            CalendarDates[col].SetEventCount(GetDayEvents(col).Count);
        }

        LoadedEvents = true;
    }

    /// <summary>
    /// Every event on the day in column col (0-6), including those not drawn.
    /// </summary>
    public List<CalendarEvent> GetDayEvents(int col)
    {
        return weekEvents.Where(e => e.StartColumn <= col && col <= e.EndColumn).ToList();
    }
}
