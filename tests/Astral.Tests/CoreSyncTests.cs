/*
 * Runs full and delta syncs through AstrlHb.Inst.GCal against the calendar service
 * TestAccount.Create builds for each test. It then reads the results where the UI would:
 * CalUICore's weeks through DayNames, the agenda cache, and the EventsUpdated args collected in
 * updates. SyncTwoCalendars puts a timed event and a two-day all-day event on the server and is
 * the first step of most tests. Later steps change the server, the cache file or the settings and
 * sync again. CalendarLayoutTests checks how CalendarWeek and CalendarEvent place events without
 * any sync, at a ControlWidth of 700.
 */
using System.IO;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Utils;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Newtonsoft.Json.Linq;
using static Astral.Tests.CoreSyncTests;
using static Astral.Tests.TestAccount;

// The hubs and CalUICore are process-wide singletons over one local data folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Astral.Tests;

// Syncs through GCalHub and CalUICore against the Google stand-in; each test has its own data folder
// and its own Google account (TestAccount).
public class CoreSyncTests
{
    private readonly Guid acct;
    private readonly string email;
    private readonly CalendarService server;
    /// <summary>
    /// Two days after today, so it moves with the run date; DayNames needs this day, and the few
    /// days after it, inside one of CalUICore.Inst.Weeks, or First throws.
    /// </summary>
    private readonly DateOnly day = DateOnly.FromDateTime(DateTime.Today.AddDays(2));
    /// <summary>
    /// Every EventsUpdated argument in the order raised; tests read Last() as the result of the
    /// most recent sync.
    /// </summary>
    private readonly List<SyncEventArgs> updates = new();

    public CoreSyncTests()
    {
        (acct, email, server) = Create("astral-core-");
        CalUICore.Inst.EventsUpdated += (_, e) => updates.Add(e);
    }

    private Event Insert(string calId, string summary, EventDateTime start, EventDateTime end) =>
        server.Events.Insert(new Event { Summary = summary, Start = start, End = end }, calId).Execute();

    /// <summary>
    /// EventName values joined with commas and no spaces; no events gives "".
    /// </summary>
    internal static string Names(IEnumerable<EventCommon> events) => string.Join(",", events.Select(e => e.EventName));

    /// <summary>
    /// First loaded week whose inclusive range holds d; throws InvalidOperationException when none
    /// does.
    /// </summary>
    private static CalendarWeek WeekOf(DateOnly d) => CalUICore.Inst.Weeks.First(w => w.WeekStart <= d && d <= w.WeekEnd);

    private static List<string> DayNames(DateOnly d) =>
        WeekOf(d).GetDayEvents(d.DayNumber - WeekOf(d).WeekStart.DayNumber).Select(e => e.EventName).ToList();

    // Two calendars: a timed event in the primary one, a two-day event in the other.
    private async Task<(string primary, string team)> SyncTwoCalendars()
    {
        var primary = email;
        var team = TestAccount.AddCalendar(email, "Team");
        Insert(primary, "Dentist", At(day, 10), At(day, 11));
        // All-day end dates are exclusive: start at day+1 and end at day+3 mean the event shows on
        // day+1 and day+2 only, which is what the first test asserts.
        Insert(team, "Offsite", new EventDateTime { Date = $"{day.AddDays(1):yyyy-MM-dd}" }, new EventDateTime { Date = $"{day.AddDays(3):yyyy-MM-dd}" });
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        return (primary, team);
    }

    [Fact]
    public async Task SyncOfTwoCalendarsFillsWeeksAndAgendaOnTheirDays()
    {
        await SyncTwoCalendars();

        // Counts only this account's calendars in the latest update; both calendars must be there.
        Assert.Equal(2, updates.Last().Calendars.Count(c => c.GAccountId == acct));
        Assert.Contains("Dentist", DayNames(day));
        Assert.DoesNotContain("Offsite", DayNames(day));
        Assert.Contains("Offsite", DayNames(day.AddDays(1)));
        Assert.Contains("Offsite", DayNames(day.AddDays(2)));
        Assert.DoesNotContain("Offsite", DayNames(day.AddDays(3)));
        // Window from midnight to the last tick of day+2; of the two events, only Offsite covers
        // that day.
        var agenda = AstrlHb.Inst.GCal.GetCachedAgendaEvents(new DateTimeOffset(day.AddDays(2).ToDateTime(TimeOnly.MinValue)),
            new DateTimeOffset(day.AddDays(2).ToDateTime(TimeOnly.MaxValue)));
        Assert.Equal("Offsite", Names(agenda.Where(e => e.GAccountId == acct)));
    }

    [Fact]
    public async Task SecondSyncAppliesOnlyTheServerChanges()
    {
        var (primary, team) = await SyncTwoCalendars();
        var dentist = server.Events.List(primary).Execute().Items.Single();
        // One change of each kind on the server, a rename, a delete and an insert, so the next
        // delta has to report one Updated, one Removed and one Added.
        server.Events.Patch(new Event { Summary = "Dentist (moved)" }, primary, dentist.Id).Execute();
        server.Events.Delete(team, server.Events.List(team).Execute().Items.Single().Id).Execute();
        Insert(team, "Retro", At(day, 15), At(day, 16));

        await AstrlHb.Inst.GCal.UpdateAllEvents();

        var delta = updates.Last();
        Assert.True(delta.IsDelta);
        Assert.Equal("Retro", Names(delta.Added));
        Assert.Equal("Dentist (moved)", Names(delta.Updated));
        Assert.Equal("Offsite", Names(delta.Removed));
        // Sorted, so the check does not depend on the order in which the week lays out the day's
        // events.
        Assert.Equal("Dentist (moved),Retro", string.Join(",", DayNames(day).Order()));
        Assert.Empty(DayNames(day.AddDays(1)));
    }

    [Fact]
    public async Task StaleSyncTokenTriggersAFullReload()
    {
        var (_, team) = await SyncTwoCalendars();
        // The server no longer knows the saved tokens: the next delta sync gets 410 Gone.
        var cacheFile = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "Astral", Astral.Data.DataConsts.CalendarFileName);
        var cache = JObject.Parse(File.ReadAllText(cacheFile));
        foreach (var token in ((JObject)cache["SyncTokenDict"]).Properties())
        {
            token.Value = "stale";
        }

        File.WriteAllText(cacheFile, cache.ToString());
        // A fresh GCalHub is installed after the file is rewritten, so the next sync is not run by
        // the instance that still held the old tokens.
        AstrlHb.Inst.GCal = new GCalHub();
        Insert(team, "Late", At(day, 20), At(day, 21));

        await AstrlHb.Inst.GCal.UpdateAllEvents();

        // A full reload, not a delta: the event added after the tokens went bad appears, and the
        // untouched Offsite is still there.
        Assert.False(updates.Last().IsDelta);
        Assert.Equal("Dentist,Late", string.Join(",", DayNames(day).Order()));
        Assert.Contains("Offsite", DayNames(day.AddDays(1)));
    }

    [Fact]
    public async Task CreatedThenDeletedEventShowsInTheCache()
    {
        var (primary, _) = await SyncTwoCalendars();
        // The key under which the hub caches this account's primary calendar.
        var dictCalId = CalendarHelpers.GetDictCalId(acct, primary);
        var create = new EventEditVM(new GoogleEvent { Start = At(day, 18), End = At(day, 19) }, true)
        {
            EditSummary = "Dinner", EditCalId = primary, EditGAccountId = acct
        };

        Assert.Equal(CalendarOpsResult.Success, await AstrlHb.Inst.GCal.CreateEvent(create));
        // Weeks are rebuilt from the cache only on LoadEvents; without it DayNames would still
        // show the state before the create.
        await CalUICore.Inst.LoadEvents(true);
        var dinner = (await AstrlHb.Inst.GCal.GetCachedEvents(dictCalId)).Single(e => e.Summary == "Dinner");
        Assert.Contains("Dinner", DayNames(day));

        // RemoveEvent drops the event from the cache right away, but the weeks change only after
        // the next LoadEvents.
        Assert.True(await CalUICore.Inst.RemoveEvent(new EventCommon(dinner), PageEnum.MonthView, false));
        Assert.DoesNotContain(await AstrlHb.Inst.GCal.GetCachedEvents(dictCalId), e => e.Summary == "Dinner");
        await CalUICore.Inst.LoadEvents(true);
        Assert.DoesNotContain("Dinner", DayNames(day));
    }

    [Fact]
    public async Task NewEventGoesToTheSavedDefaultCalendar()
    {
        var (_, team) = await SyncTwoCalendars();
        // Saved in an earlier run: the settings page, which fills SelectedCalendar, is not open.
        AstrlHb.Inst.Settings.SetDefaultCreateCal(true, acct, team);
        // With SelectedCalendar null, only the saved default can send the new event to team.
        AstrlHb.Inst.Settings.SelectedCalendar = null;
        try
        {
            Assert.Equal(team, new EventEditVM(new GoogleEvent { Start = At(day, 9), End = At(day, 10) }, true).EditCalId);
        }
        finally
        {
            // Settings are shared by every later test, so the default is cleared even when the
            // assertion fails.
            AstrlHb.Inst.Settings.SetDefaultCreateCal(false, Guid.Empty, "");
        }
    }
}

// Week-row layout and dates of CalendarEvent, with no sync.
public class CalendarLayoutTests
{
    /// <summary>
    /// 700 over seven columns gives 100 per day, so every XAxis and width below is a multiple of
    /// 100.
    /// </summary>
    public CalendarLayoutTests() => CalUICore.Inst.ControlWidth = 700;

    [Fact]
    public void GetDayEventsLaysAMultiDayEventAcrossItsColumns()
    {
        var week = new CalendarWeek(new DateTimeOffset(new DateTime(2026, 3, 2)), 700, 160);
        CalendarEvent Ev(string name, EventDateTime start, EventDateTime end) =>
            new(new GoogleEvent { Summary = name, Start = start, End = end, CalId = "c" }, "#123456", week.WeekStart, week.WeekEnd);
        // Trip covers columns 1 to 3 (end exclusive). Carried starts before the week and is cut to
        // columns 0 and 1. Call sits in column 2.
        var trip = Ev("Trip", new EventDateTime { Date = "2026-03-03" }, new EventDateTime { Date = "2026-03-06" });
        var call = Ev("Call", At(new DateOnly(2026, 3, 4), 9), At(new DateOnly(2026, 3, 4), 10));
        var carried = Ev("Carried", new EventDateTime { Date = "2026-02-27" }, new EventDateTime { Date = "2026-03-04" });

        // Events go in out of order. Trip takes row 0 (x 100, width 300). Carried takes row 1 (x
        // 0, width 200). Call fits in row 1 at x 200 because Carried ends at column 1. Column 1
        // therefore reads "Trip,Carried" in row order.
        week.SetEvents([call, carried, trip]);

        Assert.Equal("Carried|Trip,Carried|Trip,Call|Trip|||",
            string.Join("|", Enumerable.Range(0, 7).Select(c => Names(week.GetDayEvents(c)))));
        Assert.Equal((0, 100d, 300d), (trip.Row, trip.XAxis, trip.MultiDayEventWidth));
        Assert.Equal((1, 0d, 200d), (carried.Row, carried.XAxis, carried.MultiDayEventWidth));
        Assert.Equal((1, 200d, 100d), (call.Row, call.XAxis, call.EventWidth));
    }

    [Fact]
    public void AllDayAndTimedEventsLandOnTheirDatesAcrossATimeZoneOffset()
    {
        var d = new DateOnly(2026, 3, 4);
        var weekStart = new DateOnly(2026, 3, 2);
        // 01:00 local on the 4th, written in a zone five hours behind: 20:00 on the 3rd there.
        var local = new DateTimeOffset(d.ToDateTime(new TimeOnly(1, 0)));
        // The same instant with an offset five hours lower, so its written date is the day before.
        var elsewhere = local.ToOffset(local.Offset - TimeSpan.FromHours(5));
        var timed = new CalendarEvent(new GoogleEvent { Summary = "Call", CalId = "c",
            Start = new EventDateTime { DateTimeDateTimeOffset = elsewhere },
            End = new EventDateTime { DateTimeDateTimeOffset = elsewhere.AddHours(1) } }, "#123456", weekStart, weekStart.AddDays(6));
        var allDay = new CalendarEvent(new GoogleEvent { Summary = "Holiday", CalId = "c",
            Start = new EventDateTime { Date = "2026-03-04" }, End = new EventDateTime { Date = "2026-03-05" } }, "#123456", weekStart, weekStart.AddDays(6));

        // Both land in column 2, the local date, even though the timed event's written date is one
        // day earlier.
        Assert.Equal((2, 2), (timed.StartColumn, timed.EndColumn));
        Assert.Equal((2, 2), (allDay.StartColumn, allDay.EndColumn));
    }

    [Fact]
    public void EventEndingOnTheSameDayOfALaterMonthIsMultiDay()
    {
        // Start and end fall on the same day of the month and the same time, one month apart;
        // IsMultiDay must still be true.
        var start = new DateTimeOffset(new DateTime(2026, 3, 5, 10, 0, 0));
        var secondment = new EventCommon(new GoogleEvent { Summary = "Secondment", CalId = "c",
            Start = new EventDateTime { DateTimeDateTimeOffset = start }, End = new EventDateTime { DateTimeDateTimeOffset = start.AddMonths(1) } });

        Assert.True(secondment.IsMultiDay);
    }
}
