using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The editor's page state: the date and time pickers' values (joined into the event's start and
/// end on save), the calendars it may go to, and saving it through GCalHub.
/// </summary>
public partial class EventEditPageViewModel : ObservableObject
{
    public EventEditVM Event { get; }

    [ObservableProperty]
    public partial DateTimeOffset? StartDate { get; set; }

    [ObservableProperty]
    public partial DateTimeOffset? StartTime { get; set; }

    /// <summary>
    /// The last day the event covers (for an all-day event the API's end is the day after).
    /// </summary>
    [ObservableProperty]
    public partial DateTimeOffset? EndDate { get; set; }

    [ObservableProperty]
    public partial DateTimeOffset? EndTime { get; set; }

    [ObservableProperty]
    public partial bool IsSaving { get; set; }

    /// <summary>
    /// Writable calendars shown in the app; an existing event can only move within its account.
    /// </summary>
    public List<GCalEntryVM> Calendars { get; }

    [ObservableProperty]
    public partial GCalEntryVM SelectedCalendar { get; set; }

    public EventEditPageViewModel(EventEditVM editEvent)
    {
        Event = editEvent;
        StartDate = StartTime = editEvent.EditStartDT;
        EndDate = editEvent.EditAllDay ? editEvent.EditEndDT.AddDays(-1) : editEvent.EditEndDT;
        EndTime = editEvent.EditEndDT;
        Calendars = CalUICore.Inst.CalendarLists
            .Where(c => c.CanWrite && (editEvent.CreatingEvent || c.GAccountId == editEvent.GAccountId))
            .ToList();
        SelectedCalendar = Calendars.FirstOrDefault(c => c.Id == editEvent.EditCalId && c.GAccountId == editEvent.EditGAccountId);
    }

    partial void OnSelectedCalendarChanged(GCalEntryVM value)
    {
        if (value != null)
        {
            Event.EditCalId = value.Id;
            Event.EditGAccountId = value.GAccountId;
        }
    }

    private static DateTimeOffset Join(DateTimeOffset date, DateTimeOffset time) =>
        new(date.Date.Add(time.TimeOfDay));

    /// <summary>
    /// Writes the pickers' values into the event's start and end.
    /// </summary>
    public void ApplyDates()
    {
        var startDate = StartDate ?? Event.EditStartDT;
        var endDate = EndDate ?? startDate;
        if (Event.EditAllDay)
        {
            Event.EditStartDT = new DateTimeOffset(startDate.Date);
            Event.EditEndDT = new DateTimeOffset(endDate.Date.AddDays(1));
        }
        else
        {
            Event.EditStartDT = Join(startDate, StartTime ?? Event.EditStartDT);
            Event.EditEndDT = Join(endDate, EndTime ?? Event.EditEndDT);
        }
    }

    /// <summary>
    /// Creates the event, or moves and patches the existing one; after a save the calendars are
    /// synced so the views show it.
    /// </summary>
    public async Task<CalendarOpsResult> Save()
    {
        IsSaving = true;
        try
        {
            ApplyDates();
            var gCal = AstrlHb.Inst.GCal;
            var result = Event.CreatingEvent ? await gCal.CreateEvent(Event) : (await gCal.PatchEvent(Event)).status;
            if (result == CalendarOpsResult.Ok)
            {
                await CalUICore.Inst.LoadEvents(true);
            }

            return result;
        }
        finally
        {
            IsSaving = false;
        }
    }
}
