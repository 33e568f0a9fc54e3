/*
 * Tests Google account sign-in, token refresh, adding a duplicate account and the calendar events
 * cache against a local sign-in server, which xUnit starts anew for each test through the
 * constructor and stops through Dispose. The constructor points XDG_DATA_HOME at a temporary
 * folder before any store is used, so token, account and event files stay out of the user's own
 * data. The duplicate-account test also resets the shared hubs and calendar list.
 */
using System.IO;
using Astral.Core.Calendar.UI;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Core.Storage;
using Astral.Data;
using Astral.Data.Google;
using Google.Apis.Auth.OAuth2.Responses;
using Newtonsoft.Json.Linq;
using SignIn;

namespace Astral.Tests;

// Sign-in against the stand-in named in the shipped client_secrets.json; the stores keep their files in
// a temporary local data folder (XDG_DATA_HOME).
public class AccountsTests : IDisposable
{
    private static readonly string DataHome = Path.Combine(Path.GetTempPath(), "astral-accounts-tests");
    private readonly SignInServer signIn;

    public AccountsTests()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        var authUri = (string)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory,
            "client_secrets.json")))["installed"]!["auth_uri"]!;
        // The port comes from auth_uri so the server listens where the client sends its sign-in;
        // the email is the account it signs in, as the duplicate test checks.
        signIn = new SignInServer(new Uri(authUri).Port, "ada@example.com");
        signIn.Start();
    }

    public void Dispose() => signIn.Dispose();

    [Fact]
    public async Task AuthorizeStoresTokensAndRefreshKeepsTheGrant()
    {
        var store = GLibraryDataStore.CreateStoreSync();
        var id = Guid.NewGuid();

        // A success stores the token under the account id's string, which the next lines read
        // back.
        var (result, creds) = await GOAuthHelpers.AuthorizeAccount(id, GoogleScopes.AlmostAllScopes, store, "");

        Assert.Equal(GOAuthHelpers.AuthorizeResultEnum.Success, result);
        Assert.Equal(id.ToString(), creds.UserId);
        var stored = await store.GetAsync<TokenResponse>(id.ToString());
        Assert.Equal(creds.Token.AccessToken, stored.AccessToken);
        Assert.Contains(GoogleScopes.AlmostAllScopes[1], stored.Scope);

        // Refreshing with the stored refresh token should issue a different access token without
        // asking to invalidate the account.
        var (success, refreshed, invalidate) = await GOAuthHelpers.RefreshToken(id, stored.RefreshToken,
            GoogleScopes.AlmostAllScopes, "", null);

        Assert.True(success);
        Assert.False(invalidate);
        Assert.NotEqual(stored.AccessToken, refreshed.AccessToken);
        var account = new GoogleStoredAccount { AuthData = refreshed };
        Assert.Equal(GoogleStoredAccount.GoogleCredStatus.GoodStanding, account.Status);
    }

    [Fact]
    public async Task AddingAnAccountThatIsAlreadyLoadedStoresNoSecondOne()
    {
        // A fresh subfolder holds no accounts from earlier tests, and the hubs and calendar list
        // are replaced because they are shared singletons.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(DataHome, Guid.NewGuid().ToString("N")));
        AstrlHb.Inst.GAccts = new GoogleAccountsHub();
        AstrlHb.Inst.GCal = new GCalHub();
        CalUICore.Inst.CalendarLists.Clear();

        await CalUICore.Inst.AddGoogleAccount();
        var first = CalUICore.Inst.CalendarLists.Single();
        // The second add signs in the same email, so exactly one calendar list, with the first
        // account id, must remain.
        await CalUICore.Inst.AddGoogleAccount();

        Assert.Equal("ada@example.com", AstrlHb.Inst.GAccts.GetAccountName(first.GAccountId));
        Assert.Equal(first.GAccountId, CalUICore.Inst.CalendarLists.Single().GAccountId);
    }

    [Fact]
    public async Task RefusedOrCancelledSignInFails()
    {
        // Refuse makes the server deny consent; no store is passed, so nothing is written.
        signIn.Refuse = true;
        var (refused, _) = await GOAuthHelpers.AuthorizeAccount(Guid.NewGuid(), GoogleScopes.AlmostAllScopes,
            null, "");
        Assert.Equal(GOAuthHelpers.AuthorizeResultEnum.AccessDenied, refused);

        // With the sign-in service gone no code ever comes back: the add only ends when cancelled.
        signIn.Dispose();
        var pending = GOAuthHelpers.AuthorizeAccount(Guid.NewGuid(), GoogleScopes.AlmostAllScopes, null, "");
        // The delay lets the sign-in start waiting before the cancel; WaitAsync fails the test
        // after 10 s instead of hanging.
        await Task.Delay(200);
        GOAuthHelpers.CancelAddAccount();
        var (cancelled, creds) = await pending.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(GOAuthHelpers.AuthorizeResultEnum.UnknownError, cancelled);
        Assert.Null(creds);
    }

    [Fact]
    public async Task EventsCacheRoundTripsAndBadFilesFail()
    {
        // The test expects the store to write under DataHome/Astral.
        var file = Path.Combine(DataHome, "Astral", DataConsts.CalendarFileName);
        var events = new Dictionary<string, List<GoogleEvent>>
        {
            ["cal"] = [new GoogleEvent { Id = "e1", Summary = "Standup", CalId = "cal" }]
        };

        Assert.True(await CalendarEventStore.SaveEventsAsync(events, new() { ["cal"] = "sync-1" }));
        var loaded = await CalendarEventStore.LoadEventsAsync();

        Assert.True(loaded.Status);
        Assert.Equal("Standup", loaded.Events["cal"][0].Summary);
        Assert.Equal("sync-1", loaded.SyncTokenDict["cal"]);

        // Both an unparsable file and a missing one give Status false.
        File.WriteAllText(file, "{ not json");
        Assert.False((await CalendarEventStore.LoadEventsAsync()).Status);
        File.Delete(file);
        Assert.False((await CalendarEventStore.LoadEventsAsync()).Status);
    }
}
