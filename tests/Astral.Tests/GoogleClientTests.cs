using System.IO;
using System.Text;
using Astral.Core.Clients;
using Astral.Core.GoogOAuth;
using Astral.Data.Google;
using Astral.Data.Google.DataModel;
using Google.Apis.Auth.OAuth2.Responses;
using GTask = Google.Apis.Tasks.v1.Data.Task;
using TaskList = Google.Apis.Tasks.v1.Data.TaskList;

namespace Astral.Tests;

// GCalClient and GTaskClient as the app calls them, against the Google stand-in on a temporary store
// with a fresh account per test.
public class GoogleClientTests
{
    private readonly GoogleAccount account;
    private readonly GTaskClient tasks = new();

    public GoogleClientTests()
    {
        Environment.SetEnvironmentVariable("ASTRAL_GOOGLE_STORE", Path.Combine(Path.GetTempPath(), "astral-google-tests"));
        var email = $"{Guid.NewGuid():N}@example.com";
        account = new GoogleAccount(new GoogleStoredAccount
        {
            AccountInfo = new GoogleAccountInfoModel { LocalStorageId = Guid.NewGuid(), Email = email },
            AuthData = new TokenResponse
            {
                AccessToken = "ya29.x." + Convert.ToBase64String(Encoding.UTF8.GetBytes(email)).TrimEnd('='),
                RefreshToken = "r", ExpiresInSeconds = 3600, IssuedUtc = DateTime.UtcNow
            }
        });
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
        Assert.Equal(new[] { "Bread", "Milk" }, await Titles());

        await tasks.MoveTask(account, list.Id, milk.Id);
        var (moveRes, moved) = await tasks.MoveTask(account, list.Id, bread.Id, parent: milk.Id);
        Assert.Equal((GCalClientResult.Ok, milk.Id), (moveRes, moved!.Parent));
        Assert.Equal(new[] { "Milk", "Bread" }, await Titles());

        milk.Status = "completed";
        Assert.NotNull((await tasks.UpdateTask(account, list.Id, milk.Id, milk)).task!.Completed);
        Assert.Equal(GCalClientResult.Ok, await tasks.ClearCompletedTasks(account, list.Id));
        Assert.Equal(new[] { "Bread" }, await Titles());
    }

    [Fact]
    public async Task ApiErrorIsMappedByHandleGCalException()
    {
        Assert.Equal(GCalClientResult.NotFoundError, (await tasks.GetTaskList(account, "no-such-list")).res);
        account.Data.AuthData.AccessToken = "";
        Assert.Equal(GCalClientResult.AccountError, (await tasks.GetTaskLists(account)).res);
    }
}
