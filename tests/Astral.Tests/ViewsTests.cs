/*
 * Runs the calendar view models and the month renderer end to end. Each test gets its own data
 * folder, stored account and hubs from Create. It inserts events through the account's
 * CalendarService, pulls them into the app with GCal.UpdateAllEvents, then reads what the agenda,
 * week view, mini calendar or renderer holds. Mine narrows every result to this test's account
 * before asserting. The last two tests reach private members of MainWindow and Program by
 * reflection, and one of them reads MainWindow.xaml from the repository root.
 */
using System.IO;
using System.Reflection;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Core.Popups;
using Astral.Data;
using Astral.Core.Rendering;
using Astral.Core.ViewModels;
using Astral.Data.Google;
using Astral.WinUI.ViewModels;
using CommunityToolkit.Mvvm.Collections;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Windows.Foundation;
using static Astral.Tests.TestAccount;

namespace Astral.Tests;

// The calendar views' view models and the month renderer after a sync against the Google stand-in;
// each test has its own data folder and account (TestAccount).
public class ViewsTests
{
    /// <summary>
    /// The stored account's id; every event synced for it carries this as GAccountId, which Mine
    /// filters on.
    /// </summary>
    private readonly Guid acct;
    /// <summary>
    /// The account's email, passed as the calendar id of its primary calendar when inserting
    /// events.
    /// </summary>
    private readonly string primary;
    private readonly CalendarService server;
    private readonly DateOnly day = DateOnly.FromDateTime(DateTime.Today.AddDays(2));

    /// <summary>
    /// xUnit builds a new instance for each test, so every test runs Create and gets a fresh
    /// folder, account and replaced hubs.
    /// </summary>
    public ViewsTests()
    {
        (acct, primary, server) = Create("astral-views-");
    }

    /// <summary>
    /// Runs synchronously against the server only; the app's views see the event after the next
    /// UpdateAllEvents.
    /// </summary>
    private Event Insert(string summary, EventDateTime start, EventDateTime end) =>
        server.Events.Insert(new Event { Summary = summary, Start = start, End = end }, primary).Execute();

    // A timed event on day and a two-day all-day event from the day after.
    private async Task Sync()
    {
        Insert("Dentist", At(day, 10), At(day, 11));
        // All-day end dates are exclusive, so day+1 to day+3 covers day+1 and day+2; the tests
        // expect Offsite on those two days and not on day+3.
        Insert("Offsite", new EventDateTime { Date = $"{day.AddDays(1):yyyy-MM-dd}" }, new EventDateTime { Date = $"{day.AddDays(3):yyyy-MM-dd}" });
        // Pulls both events into the app's cache, which the view models and renderer read instead
        // of the server.
        await AstrlHb.Inst.GCal.UpdateAllEvents();
    }

    /// <summary>
    /// Presents the grouped collection as a plain sequence of groups, so LINQ's Select and
    /// SelectMany run over the groups.
    /// </summary>
    private static IEnumerable<ObservableGroup<DateOnly, T>> Groups<T>(ObservableGroupedCollection<DateOnly, T> days) => days;

    /// <summary>
    /// Keeps the order the view gave, so assertions on the list also check the view's ordering.
    /// </summary>
    private List<string> Mine(IEnumerable<EventCommon> events) => events.Where(e => e.GAccountId == acct).Select(e => e.EventName).ToList();

    // Drawing needs WinRT here (the renderer clears with Microsoft.UI.Colors), so the month grid is
    // followed through its hit test: the cell under a point and the events of that day.
    [Fact]
    public async Task MonthRendererFindsEachEventInTheCellsOfItsDays()
    {
        await Sync();
        // With 700 wide, each day column is 100; each week row is 160 high.
        var renderer = new MonthlyRenderer(null) { WeekWidth = 700, WeekHeight = 160 };
        PointerDataPackage Tap(DateOnly d)
        {
            // Row is the week in CalUICore.Inst.Weeks that contains d, and col is d's offset from
            // that week's start.
            var row = CalUICore.Inst.Weeks.FindIndex(w => w.WeekStart <= d && d <= w.WeekEnd);
            var col = d.DayNumber - CalUICore.Inst.Weeks[row].WeekStart.DayNumber;
            // Taps the centre of the day's cell: for example, d on the third day (col 2) of row 1
            // gives the point (250, 240).
            return renderer.FindPointerTarget(new Point(col * 100 + 50, row * 160 + 80));
        }

        Assert.Equal((PointerTargetType.Day, day), (Tap(day).Type, Tap(day).Date));
        Assert.Equal(["Dentist"], Mine(Tap(day).DateEvents));
        Assert.Equal(["Offsite"], Mine(Tap(day.AddDays(1)).DateEvents));
        Assert.Equal(["Offsite"], Mine(Tap(day.AddDays(2)).DateEvents));
        // day+3 is Offsite's exclusive end, so its cell holds no event of this account.
        Assert.Empty(Mine(Tap(day.AddDays(3)).DateEvents));
    }

    [Fact]
    public async Task AgendaGroupsByDayInOrderAndAppliesADelta()
    {
        var agenda = new AgendaViewModel(false);
        await agenda.UpdateEvents();
        // Before any sync, the agenda holds nothing of this account.
        Assert.DoesNotContain(Groups(agenda.Events).SelectMany(g => g), e => e.GAccountId == acct);

        await Sync();
        // Breakfast is inserted after Dentist but starts earlier, so On(day) shows whether a day
        // is ordered by start time rather than by insertion.
        Insert("Breakfast", At(day, 8), At(day, 9));
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        await agenda.UpdateEvents();

        // FirstGroupByKeyOrDefault gives null for a day without a group; the empty sequence turns
        // that into an empty list.
        List<string> On(DateOnly d) => Mine(agenda.Events.FirstGroupByKeyOrDefault(d) ?? Enumerable.Empty<AgendaEvent>());
        Assert.Equal(["Breakfast", "Dentist"], On(day));
        Assert.Equal(["Offsite"], On(day.AddDays(1)));
        Assert.Equal(["Offsite"], On(day.AddDays(2)));
        Assert.Equal(Groups(agenda.Events).Select(g => g.Key).Order(), Groups(agenda.Events).Select(g => g.Key));

        // Kept so the test can show that the delta leaves untouched items as the same objects.
        var dentist = agenda.Events.FirstGroupByKey(day).Single(e => e.EventName == "Dentist");
        var offsite = agenda.Events.FirstGroupByKey(day.AddDays(1)).Single();
        // Lunch is built locally and never inserted on the server, so only the delta can add it.
        var lunch = new CalendarEvent(new GoogleEvent { Summary = "Lunch", Id = "lunch", CalId = primary, GAccountId = acct, Start = At(day, 12), End = At(day, 13) }, null, day, day);
        // Adds Lunch and removes Offsite in one delta, without another UpdateAllEvents.
        await agenda.UpdateEventsDelta(new SyncEventArgs { IsDelta = true, Added = [lunch], Removed = [new CalendarEvent(offsite.data, null, day, day)] });

        Assert.Equal(["Breakfast", "Dentist", "Lunch"], On(day));
        // Dentist is still the same object after the delta, so the agenda patches its groups
        // rather than rebuilding them.
        Assert.Same(dentist, agenda.Events.FirstGroupByKey(day).Single(e => e.EventName == "Dentist"));
        Assert.Empty(On(day.AddDays(1)));
    }

    [Fact]
    public async Task WeekViewModelHoldsTheEventsOfTheChosenWeek()
    {
        var week = new WeeklyPageViewModel();
        // LoadWeek(start) fills seven days from start; with start = day-3, day is Days[3] and
        // day+1 and day+2 are Days[4] and Days[5].
        var start = day.AddDays(-3);
        await week.LoadWeek(start);
        Assert.Equal(7, week.Days.Count);
        Assert.Empty(Mine(Groups(week.Days).SelectMany(d => d)));

        await Sync();
        // start+7 is the first day after the loaded week, so this event must stay out.
        Insert("Next week", At(start.AddDays(7), 9), At(start.AddDays(7), 10));
        await AstrlHb.Inst.GCal.UpdateAllEvents();
        await week.LoadWeek(start);

        Assert.Equal(["Dentist"], Mine(week.Days[3]));
        Assert.Equal(["Offsite"], Mine(week.Days[4]));
        Assert.Equal(["Offsite"], Mine(week.Days[5]));
        Assert.DoesNotContain("Next week", Mine(Groups(week.Days).SelectMany(d => d)));
        // GetEventSlot gives (top, height); Dentist from 10:00 to 11:00 yields top 10 × HourHeight
        // and a height of one HourHeight.
        var slot = WeeklyPageViewModel.GetEventSlot(week.Days[3].First(e => e.EventName == "Dentist"), day);
        Assert.Equal((10d * UIConsts.Wk.HourHeight, (double)UIConsts.Wk.HourHeight), slot);
    }

    [Fact]
    public async Task MiniCalendarLoadsTheWeeksAtAnOffset()
    {
        await Sync();
        var mini = new MiniCalendarViewModel();
        var weeks = CalUICore.Inst.MiniWeeks;
        // Each mini-calendar week row is 100 high here, so the week holding day starts at offset
        // index*100.
        var index = weeks.IndexOf(weeks.Cast<CalendarWeek>().First(w => w.WeekStart <= day && day <= w.WeekEnd));
        // The week already in view reports false.
        Assert.False(await mini.LoadWeekEventsForVOffset(null, index * 100, 100));

        // fresh has the same start as the week at index but no events loaded; empty starts 70 days
        // (ten weeks) before the first week.
        var fresh = new CalendarWeek(((CalendarWeek)weeks[index]).WeekStartDT, 700, 100);
        var empty = new CalendarWeek(((CalendarWeek)weeks[0]).WeekStartDT.AddDays(-70), 700, 100);
        weeks[index] = fresh;
        weeks[0] = empty;
        // With an unloaded week in view, the same call reports true and fills it.
        Assert.True(await mini.LoadWeekEventsForVOffset(null, index * 100, 100));
        Assert.Contains("Dentist", Mine(fresh.GetDayEvents(day.DayNumber - fresh.WeekStart.DayNumber)));

        // Offset 0 with height 50 covers only row 0, the empty week, which is marked loaded even
        // though none of this account's events fall in it.
        Assert.True(await mini.LoadWeekEventsForVOffset(null, 0, 50));
        Assert.True(empty.LoadedEvents);
        Assert.Empty(Mine(Enumerable.Range(0, 7).SelectMany(empty.GetDayEvents)));
    }

    // Each entry of the main window's menu names a page of the window's navigation table.
    [Fact]
    public void EveryMainWindowMenuEntryOpensAPage()
    {
        // Reads MainWindow's private static Pages table, which is keyed by navigation tag.
        var pages = (System.Collections.IDictionary)typeof(Astral.WinUI.MainWindow).GetField("Pages", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        var repo = AppContext.BaseDirectory;
        // Walks up from the test binaries to the folder holding Astral.sln.
        while (!File.Exists(Path.Combine(repo, "Astral.sln")))
            repo = Path.GetDirectoryName(repo.TrimEnd('/'))!;
        // Matches NavigationViewItem by local name only, so the XAML namespace does not matter.
        var tags = System.Xml.Linq.XDocument.Load(Path.Combine(repo, "001_Astral/src/Astral/WinUI/MainWindow.xaml"))
            .Descendants().Where(e => e.Name.LocalName == "NavigationViewItem").Select(e => (string)e.Attribute("Tag")).ToList();

        Assert.NotEmpty(tags);
        // Passes the tag as the message, so a failure names the entry that has no page.
        Assert.All(tags, tag => Assert.True(pages.Contains(tag), tag));
    }

    // What the toast callback runs: a snooze of an event no longer cached tells the user instead
    // of opening the window.
    [Fact]
    public void ToastSnoozeOfAnUncachedEventShowsAnErrorNotice()
    {
        var notices = new List<PopupNotifEventArgs>();
        EventHandler<PopupNotifEventArgs> onNotice = (_, e) => notices.Add(e);
        // Subscribes only around the call, so notices raised by later tests do not reach this
        // list.
        MainWindowVM.Inst.PopupNotificationRequested += onNotice;
        // Calls the private static HandleActivation with a toast argument string and null; the
        // event id "gone" is in no cache, since this account has no events.
        typeof(Astral.WinUI.Program).GetMethod("HandleActivation", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, ["action=eventReminder;eventId=gone;toasttag=normal.15;snoozeselected", null]);
        MainWindowVM.Inst.PopupNotificationRequested -= onNotice;

        // Exactly one notice is raised, and it has error severity.
        Assert.Equal(Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, notices.Single().Type);
    }
}
