/*
 * Calls GCalClient and GTaskClient directly with a GoogleAccount made from TestAccount.Stored,
 * then checks result codes and returned data against the server. Each test instance gets a new
 * random email, so its primary calendar (whose id is that email) and its task lists start empty.
 * ASTRAL_GOOGLE_STORE is set before the account is built, pointing the store at a temporary
 * folder.
 */
using System.IO;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Clients;
using Astral.Core.GoogOAuth;
using Astral.Data.Google;
using Google.Apis.Calendar.v3.Data;
using GTask = Google.Apis.Tasks.v1.Data.Task;
using TaskList = Google.Apis.Tasks.v1.Data.TaskList;

namespace Astral.Tests;

// GCalClient and GTaskClient as the app calls them, against the Google stand-in on a temporary store
// with a fresh account per test.
public class GoogleClientTests
{
    private readonly GoogleAccount account;
    private readonly string email = $"{Guid.NewGuid():N}@example.com";
    private readonly GCalClient cal = new();
    private readonly GTaskClient tasks = new();

    public GoogleClientTests()
    {
        Environment.SetEnvironmentVariable("ASTRAL_GOOGLE_STORE", Path.Combine(Path.GetTempPath(), "astral-google-tests"));
        account = new GoogleAccount(TestAccount.Stored(Guid.NewGuid(), email));
    }

    /// <summary>
    /// A one-hour timed event on this account's primary calendar.
    /// </summary>
    private GoogleEvent At(string summary, DateTimeOffset start) => new()
    {
        Summary = summary, CalId = email, GAccountId = account.LocalStorageId,
        Start = new EventDateTime { DateTimeDateTimeOffset = start }, End = new EventDateTime { DateTimeDateTimeOffset = start.AddHours(1) }
    };

    [Fact]
    public async Task EventsAreListedInRangeChangedMovedDeletedAndSyncedByDelta()
    {
        // Local midnight tomorrow, since DateTime.Date keeps the local kind and converts with the
        // local offset.
        var day = DateTimeOffset.Now.Date.AddDays(1);
        var a = (await cal.CreateEvent(account, new EventEditVM(At("A", day.AddHours(9)), true))).googleEvent!;
        var b = (await cal.CreateEvent(account, new EventEditVM(At("B", day.AddHours(11)), true))).googleEvent!;
        // A day query returns that day's events in start order, plus a sync token for later
        // deltas.
        var (res, events, token) = await cal.GetEvents(account, email, day);
        Assert.Equal(GCalClientResult.Ok, res);
        Assert.Equal(new[] { "A", "B" }, events.Select(e => e.Summary));
        Assert.Empty((await cal.GetEvents(account, email, day.AddDays(1))).events);

        // The patch body holds only Location, so Summary stays "B".
        var patched = (await cal.PatchEvent(account, new GoogleEvent { Location = "Room 1" }, email, b.Id, false)).googleEvent!;
        Assert.Equal(("B", "Room 1"), (patched.Summary, patched.Location));
        // A delta from the first token lists only the event changed since then.
        var delta = await cal.GetEvents(account, email, syncToken: token);
        Assert.Equal(new[] { b.Id }, delta.events.Select(e => e.Id));

        // events[0] is A and events[1] is B, by the order asserted above.
        var edit = new EventEditVM(events[0], false) { EditSummary = "A2" };
        Assert.Equal("A2", (await cal.UpdateEvent(account, edit)).googleEvent!.Summary);
        var team = TestAccount.AddCalendar(email, "Team");
        Assert.Equal(GCalClientResult.Ok, (await cal.MoveEvent(account, email, a.Id, team)).result);
        Assert.Equal(new[] { "A2" }, (await cal.GetEvents(account, team, day)).events.Select(e => e.Summary));
        // A calendar id with '#' is listed under that id.
        var weekNumbers = TestAccount.AddCalendar(email, "Week numbers", "#weeknum");
        Assert.Equal(GCalClientResult.Ok, (await cal.GetEvents(account, weekNumbers, day)).result);
        Assert.Equal(GCalClientResult.Ok, await cal.DeleteEvent(account, new EventCommon(events[1])));

        Assert.Empty((await cal.GetEvents(account, email, day)).events);
        // From the second token, both events come back deleted: A because it moved to team, B
        // because it was deleted.
        var changes = (await cal.GetEvents(account, email, syncToken: delta.syncToken)).events;
        Assert.All(changes, e => Assert.True(e.IsDeleted));
        Assert.Equal(new[] { a.Id, b.Id }.Order(), changes.Select(e => e.Id).Order());
    }

    [Fact]
    public async Task TaskListAndTasksAreCreatedMovedCompletedAndCleared()
    {
        var (res, list) = await tasks.CreateTaskList(account, new TaskList { Title = "Errands" });
        Assert.Equal(GCalClientResult.Ok, res);
        Assert.Contains((await tasks.GetTaskLists(account)).taskLists!.Items, l => l.Title == "Errands");
        var milk = (await tasks.CreateTask(account, list!.Id, new GTask { Title = "Milk" })).task!;
        var bread = (await tasks.CreateTask(account, list.Id, new GTask { Title = "Bread" })).task!;
        async Task<List<string>> Titles() => (await tasks.GetTasks(account, list.Id)).tasks!.Items.Select(t => t.Title).ToList();
        // Two fresh tasks list with the later-created one first.
        Assert.Equal(new[] { "Bread", "Milk" }, await Titles());

        await tasks.MoveTask(account, list.Id, milk.Id);
        // The first move, with no parent, puts Milk at the top; the second nests Bread under Milk,
        // which is then listed after it.
        var (moveRes, moved) = await tasks.MoveTask(account, list.Id, bread.Id, parent: milk.Id);
        Assert.Equal((GCalClientResult.Ok, milk.Id), (moveRes, moved!.Parent));
        Assert.Equal(new[] { "Milk", "Bread" }, await Titles());

        milk.Status = "completed";
        // Marking the task completed makes the server set its Completed time; ClearCompletedTasks
        // then hides it, leaving only Bread.
        Assert.NotNull((await tasks.UpdateTask(account, list.Id, milk.Id, milk)).task!.Completed);
        Assert.Equal(GCalClientResult.Ok, await tasks.ClearCompletedTasks(account, list.Id));
        Assert.Equal(new[] { "Bread" }, await Titles());
    }

    [Fact]
    public async Task ApiErrorIsMappedByHandleGCalException()
    {
        // An unknown list id maps to NotFoundError; an empty access token maps to AccountError.
        Assert.Equal(GCalClientResult.NotFoundError, (await tasks.GetTaskList(account, "no-such-list")).res);
        account.Data.AuthData.AccessToken = "";
        Assert.Equal(GCalClientResult.AccountError, (await tasks.GetTaskLists(account)).res);
    }
}
