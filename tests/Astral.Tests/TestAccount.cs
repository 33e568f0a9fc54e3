using System.IO;
using System.Text;
using Astral.Core.Calendar.UI;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Core.Storage;
using Astral.Data.Google;
using Astral.Data.Google.DataModel;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.StandIn;

namespace Astral.Tests;

// A Google account of a test's own on the Google stand-in, which reads the account's email from the access
// token (base64url after the last '.').
internal static class TestAccount
{
    internal static GoogleStoredAccount Stored(Guid id, string email) => new()
    {
        AccountInfo = new GoogleAccountInfoModel { LocalStorageId = id, Email = email },
        AuthData = new TokenResponse
        {
            AccessToken = "t." + Convert.ToBase64String(Encoding.UTF8.GetBytes(email)).TrimEnd('=').Replace('+', '-').Replace('/', '_'),
            RefreshToken = "r", ExpiresInSeconds = 3600, IssuedUtc = DateTime.UtcNow
        }
    };

    // A new data folder (XDG_DATA_HOME: app cache, account store and the stand-in's server store) holding one
    // stored account, fresh account and calendar hubs, an empty calendar list as at start, and the stand-in's
    // CalendarService signed in as it.
    internal static (Guid id, string email, CalendarService server) Create(string folderPrefix)
    {
        var id = Guid.NewGuid();
        var email = $"{id:N}@example.com";
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), folderPrefix + id));
        var stored = Stored(id, email);
        new GADataStore().StoreAsync(id, stored).Wait();
        AstrlHb.Inst.GAccts = new GoogleAccountsHub();
        AstrlHb.Inst.GCal = new GCalHub();
        CalUICore.Inst.ControlWidth = 700;
        CalUICore.Inst.CalendarLists.Clear();
        return (id, email, new CalendarService(new BaseClientService.Initializer
        {
            HttpClientInitializer = GoogleCredential.FromAccessToken(stored.AuthData.AccessToken)
        }));
    }

    // A secondary calendar added to the account's calendar list in the Google stand-in's store, where an email
    // is a token of its own account; idPart goes into the calendar's id, as "#weeknum" does in Google's.
    internal static string AddCalendar(string email, string summary, string idPart = "") => GoogleStore.Run(email, "calendar", data =>
    {
        var cal = new CalendarListEntry
        {
            Id = GoogleStore.NewId() + idPart + "@group.calendar.google.com", Summary = summary, AccessRole = "owner",
            TimeZone = GoogleStore.LocalTimeZone, ColorId = "1", BackgroundColor = "#ac725e", ForegroundColor = "#1d1d1d"
        };
        data.Calendars.Add(cal);
        return cal.Id;
    });

    internal static EventDateTime At(DateOnly d, int hour) => new() { DateTimeDateTimeOffset = new DateTimeOffset(d.ToDateTime(new TimeOnly(hour, 0))) };
}
