using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Data.Utils;
using CommunityToolkit.Mvvm.Collections;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The agenda list: the cached events from UIConsts.AgendaDaysBefore to AgendaDaysAfter days
/// around today (the mini calendar's agenda: its weeks), grouped by day in date order. An event
/// spanning days is listed under each of them; within a day all-day and multi-day events come
/// first, then by start. Events of calendars hidden in the calendar list are left out.
/// </summary>
public partial class AgendaViewModel : ObservableObject
{
    private readonly bool isMini;

    private static readonly Comparer<AgendaEvent> EventOrder = Comparer<AgendaEvent>.Create((a, b) =>
        a.IsFullOrMultiDay != b.IsFullOrMultiDay ? (a.IsFullOrMultiDay ? -1 : 1)
        : a.StartDateTime != b.StartDateTime ? a.StartDateTime.CompareTo(b.StartDateTime)
        : string.Compare(a.EventName, b.EventName, StringComparison.CurrentCulture));

    public ObservableGroupedCollection<DateOnly, AgendaEvent> Events { get; } = new();

    public AgendaViewModel(bool isMini)
    {
        this.isMini = isMini;
    }

    private DateOnly RangeStart => DateOnly.FromDateTime(DateTime.Today).AddDays(isMini ? UIConsts.MiniAgendaWeeksBefore * UIConsts.DaysInWeek : UIConsts.AgendaDaysBefore);
    private DateOnly RangeEnd => DateOnly.FromDateTime(DateTime.Today).AddDays(isMini ? UIConsts.MiniAgendaWeeksAfter * UIConsts.DaysInWeek : UIConsts.AgendaDaysAfter);

    private static bool IsShown(EventCommon ev) =>
        !CalUICore.Inst.CalendarLists.Any(c => c.DictId == ev.data.DictCalId && !c.ShowCalendar);

    /// <summary>
    /// The days of the range the event covers.
    /// </summary>
    private IEnumerable<DateOnly> DaysOf(EventCommon ev)
    {
        var first = ev.StartDateTime.ToDateOnly();
        // EndDateTime is pulled back a minute at midnight, so this is the last day covered.
        var last = ev.EndDateTime.ToDateOnly();
        if (last < first)
        {
            last = first;
        }

        for (var day = first < RangeStart ? RangeStart : first; day <= last && day <= RangeEnd; day = day.AddDays(1))
        {
            yield return day;
        }
    }

    public Task UpdateEvents()
    {
        var start = new DateTimeOffset(RangeStart.ToDateTime(TimeOnly.MinValue));
        var end = new DateTimeOffset(RangeEnd.ToDateTime(TimeOnly.MaxValue));
        var events = AstrlHb.Inst.GCal.GetCachedAgendaEvents(start, end)
            .Where(IsShown)
            .Select(e => new AgendaEvent(e.data))
            .SelectMany(e => DaysOf(e).Select(day => (day, e)))
            .GroupBy(d => d.day, d => d.e)
            .OrderBy(g => g.Key);

        Events.Clear();
        foreach (var day in events)
        {
            Events.AddGroup(day.Key, day.Order(EventOrder));
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Applies a delta sync: removed and updated events leave their days (a day left empty goes),
    /// added and updated ones are inserted in order, the rest of the list stays as it is.
    /// </summary>
    public Task UpdateEventsDelta(SyncEventArgs e)
    {
        var gone = e.Removed.Concat(e.Updated).Select(ev => ev.EventId).ToHashSet();
        foreach (var group in Events.ToList<ObservableGroup<DateOnly, AgendaEvent>>())
        {
            foreach (var item in group.Where(item => gone.Contains(item.EventId)).ToList())
            {
                Events.RemoveItem(group.Key, item, true);
            }
        }

        foreach (var ev in e.Added.Concat(e.Updated).Where(IsShown).Select(ev => new AgendaEvent(ev.data)))
        {
            foreach (var day in DaysOf(ev))
            {
                Events.InsertItem(day, Comparer<DateOnly>.Default, ev, EventOrder);
            }
        }

        return Task.CompletedTask;
    }
}
