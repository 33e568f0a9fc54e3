/*
 * Goes through the screens' paths as the pages do, through EventEditPageViewModel, CalUICore's
 * remove and the hub's patch and settings, then reads the calendar service to see what was stored.
 * EditNew inserts an event on the server and syncs. It then finds the cached copy by id and opens
 * it through SetEditEvent, so each edit starts from the synced copy. Each test gets its own
 * account with a primary and a team calendar, and works on a day three days ahead.
 */
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Core.Popups;
using Astral.Data;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Utils;
using Astral.WinUI.ViewModels;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

namespace Astral.Tests;

// The event editor, RSVP, delete and settings paths of the screens, on the Google stand-in with an account of
// their own (TestAccount).
public class ScreensTests
{
    private readonly Guid acct;
    private readonly string primary;
    private readonly string team;
    private readonly CalendarService server;
    private readonly DateOnly day = DateOnly.FromDateTime(DateTime.Today.AddDays(3));

    public ScreensTests()
    {
        (acct, primary, server) = TestAccount.Create("astral-screens-");
        team = TestAccount.AddCalendar(primary, "Team");
    }

    /// <summary>
    /// The given hour on day, at the local offset.
    /// </summary>
    private DateTimeOffset At(int hour) => new(day.ToDateTime(new TimeOnly(hour, 0)));

    // An event on the server, synced, opened in the editor as EventView's Edit does.
    private async Task<EventEditPageViewModel> EditNew(string summary, Event ev = null)
    {
        // Callers can pass an event with attendees or a description; summary and times are always
        // overwritten.
        ev ??= new Event();
        ev.Summary = summary;
        ev.Start = new EventDateTime { DateTimeDateTimeOffset = At(9) };
        ev.End = new EventDateTime { DateTimeDateTimeOffset = At(10) };
        var id = server.Events.Insert(ev, primary).Execute().Id;
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        // Single throws if the sync did not cache the inserted event.
        var cached = (await AstrlHb.Inst.GCal.GetCachedEvents(CalendarHelpers.GetDictCalId(acct, primary))).Single(e => e.Id == id);
        CalUICore.Inst.SetEditEvent(new EventCommon(cached));
        return new EventEditPageViewModel(CalUICore.Inst.SelectedEditEvent);
    }

    [Fact]
    public async Task EditedTimesAndRecurrenceAreSavedOnTheServer()
    {
        var page = await EditNew("Standup");
        page.Event.EditSummary = "Standup (later)";
        page.StartTime = At(14);
        page.EndTime = At(15);
        var rule = page.Event.EditRecurringModel;
        rule.ShowRecurringUI = true;
        // Frequency index 1 with Monday selected, ending after 3 occurrences; the server must then
        // store exactly the one RRULE the model exports, and it must include BYDAY=MO.
        rule.SelectedFrequencyIndex = 1;
        rule.IsMondaySelected = true;
        rule.EndingConditions = 1;
        rule.OccurrencesCount = 3;

        Assert.Equal(CalendarOpsResult.Ok, await page.Save());

        var saved = server.Events.Get(primary, page.Event.EventId).Execute();
        Assert.Equal("Standup (later)", saved.Summary);
        // Compared as DateTimeOffset values, so only the instants have to match.
        Assert.Equal((At(14), At(15)), (saved.Start.DateTimeDateTimeOffset, saved.End.DateTimeDateTimeOffset));
        Assert.Equal([rule.GetExportableRRule()], saved.Recurrence);
        Assert.Contains("BYDAY=MO", rule.GetExportableRRule());
    }

    [Fact]
    public async Task NewWeeklyEventIsSavedWithItsCalendarsTimeZone()
    {
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        // What "New event" starts, in the editor of the create page.
        CalUICore.Inst.SetCreatedEvent(new GoogleEvent { Start = new EventDateTime { DateTimeDateTimeOffset = At(9) }, End = new EventDateTime { DateTimeDateTimeOffset = At(10) } }, false);
        var page = new EventEditPageViewModel(CalUICore.Inst.SelectedEditEvent);
        page.Event.EditSummary = "Yoga";
        page.Event.EditRecurringModel.ShowRecurringUI = true;
        page.Event.EditRecurringModel.SelectedFrequencyIndex = 1;

        Assert.Equal(CalendarOpsResult.Ok, await page.Save());

        // No calendar is picked, and the event is found on primary; its start zone must be the
        // primary calendar's TimeZone.
        var saved = server.Events.List(primary).Execute().Items.Single(e => e.Summary == "Yoga");
        Assert.Equal([page.Event.EditRecurringModel.GetExportableRRule()], saved.Recurrence);
        Assert.Equal(server.Calendars.Get(primary).Execute().TimeZone, saved.Start.TimeZone);
    }

    [Fact]
    public async Task AllDayEventMovedToAnotherCalendarIsSavedThere()
    {
        var page = await EditNew("Offsite");
        page.Event.EditAllDay = true;
        // End is midnight after day. Stored all-day ends are exclusive, so the server holds day to
        // day+2.
        page.EndDate = At(0).AddDays(1);
        page.SelectedCalendar = page.Calendars.Single(c => c.Id == team);

        Assert.Equal(CalendarOpsResult.Ok, await page.Save());

        var moved = server.Events.Get(team, page.Event.EventId).Execute();
        Assert.Equal(("Offsite", $"{day:yyyy-MM-dd}", $"{day.AddDays(2):yyyy-MM-dd}"), (moved.Summary, moved.Start.Date, moved.End.Date));
        // The move leaves a cancelled copy in primary, and the hub's cache for team holds the
        // event.
        Assert.Equal("cancelled", server.Events.Get(primary, page.Event.EventId).Execute().Status);
        Assert.Contains(await AstrlHb.Inst.GCal.GetCachedEvents(CalendarHelpers.GetDictCalId(acct, team)), e => e.Summary == "Offsite");
    }

    [Fact]
    public async Task RenamedInstanceThatCannotChangeCalendarIsNotReportedSaved()
    {
        var id = server.Events.Insert(new Event { Summary = "Gym", Recurrence = ["RRULE:FREQ=DAILY;COUNT=2"],
            Start = new EventDateTime { DateTimeDateTimeOffset = At(7), TimeZone = "UTC" }, End = new EventDateTime { DateTimeDateTimeOffset = At(8) } }, primary).Execute().Id;
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        // The first cached instance of the two-occurrence series, found through its
        // RecurringEventId.
        var instance = (await AstrlHb.Inst.GCal.GetCachedEvents(CalendarHelpers.GetDictCalId(acct, primary))).First(e => e.RecurringEventId == id);
        CalUICore.Inst.SetEditEvent(new EventCommon(instance));
        var page = new EventEditPageViewModel(CalUICore.Inst.SelectedEditEvent);
        page.Event.EditSummary = "Gym (team)";
        page.SelectedCalendar = page.Calendars.Single(c => c.Id == team);

        // A renamed instance sent to another calendar must not come back Ok.
        Assert.NotEqual(CalendarOpsResult.Ok, await page.Save());
    }

    [Fact]
    public async Task RsvpPatchesOnlyTheSelfAttendee()
    {
        // The event carries a description and a self attendee who has not answered, so the test
        // can show the patch leaves both untouched apart from the answer.
        var page = await EditNew("Review", new Event { Description = "Agenda", Attendees = [new EventAttendee { Email = primary, Self = true, ResponseStatus = "needsAction" }] });
        var selected = new EventCommon(page.Event.data);
        var account = await AstrlHb.Inst.GAccts.GetAccount(selected.GAccountId);

        // The body EventView.RSVP_Click sends for "accepted".
        var (code, returned) = await AstrlHb.Inst.GCal.PatchEvent(new GoogleEvent
        {
            Attendees = [new() { Email = account.Email, ResponseStatus = "accepted" }],
            CalId = selected.CalId,
            Id = selected.EventId,
        }, account, selected.CalId);

        Assert.Equal(CalendarOpsResult.Success, code);
        var saved = server.Events.Get(primary, selected.EventId).Execute();
        Assert.Equal(("Review", "Agenda", At(9)), (saved.Summary, saved.Description, saved.Start.DateTimeDateTimeOffset));
        Assert.Equal("accepted", saved.Attendees.Single(a => a.Email == primary).ResponseStatus);
        // The returned event carries the calendar and account ids, which the patch result alone
        // would not give.
        Assert.Equal((selected.CalId, acct), (returned.CalId, returned.GAccountId));
    }

    [Fact]
    public async Task DeletingASeriesAsOneEventIsRefusedAndKeepsIt()
    {
        var id = server.Events.Insert(new Event { Summary = "Gym", Recurrence = ["RRULE:FREQ=DAILY;COUNT=3"],
            Start = new EventDateTime { DateTimeDateTimeOffset = At(7), TimeZone = "UTC" }, End = new EventDateTime { DateTimeDateTimeOffset = At(8) } }, primary).Execute().Id;
        // The series itself, not an instance, is fetched from the server.
        var (_, series) = await AstrlHb.Inst.GCal.GetSingleEvent(acct, primary, id);
        var popups = new List<PopupNotifEventArgs>();
        MainWindowVM.Inst.PopupNotificationRequested += (_, e) => popups.Add(e);

        // Refused with exactly one Error popup, and the series stays confirmed on the server.
        Assert.False(await CalUICore.Inst.RemoveEvent(new EventCommon(series), PageEnum.MonthView, false));

        Assert.Equal(Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, popups.Single().Type);
        Assert.Equal("confirmed", server.Events.Get(primary, series.Id).Execute().Status);
    }

    [Fact]
    public void SettingChangeRaisesPrefsChangedWithItsKind()
    {
        var settings = AstrlHb.Inst.Settings;
        var changes = new List<PrefTypeEnum>();
        settings.PrefsChanged += (_, e) => changes.Add(e.PrefsChanged);
        // The current value is flipped, so the setter sees a change; it must return true, raise
        // exactly one Use24Hr change and persist the new value in LocalStore.
        var use24 = !settings.Use24HrDisplay;

        Assert.True(settings.SetUse24HrDisplay(use24));

        Assert.Equal([PrefTypeEnum.Use24Hr], changes);
        Assert.Equal(use24, AstrlHb.Inst.LocalStore.GetPrefs().Use24HrDisplay);
    }
}
