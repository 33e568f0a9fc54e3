// Stands in for Google's storage behind the Calendar and Tasks servers: one JSON file per account in a folder
// named by the ASTRAL_GOOGLE_STORE environment variable (default: <local app data>/Astral/GoogleStandIn).
// The account is the email an access token carries after its last '.' (base64url, as the sign-in stand-in
// issues them); a token without one is its own account.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Tasks.v1.Data;
using Newtonsoft.Json;

namespace Google.Apis.StandIn
{
    internal class StoredEvent
    {
        public long Seq;
        public Event Event;
    }

    internal class AccountData
    {
        public string Email;
        public long Seq;
        public List<CalendarListEntry> Calendars = new();
        public Dictionary<string, List<StoredEvent>> Events = new();
        public Dictionary<string, Dictionary<string, long>> SyncTokens = new();
        public List<TaskList> TaskLists = new();
        public Dictionary<string, List<Google.Apis.Tasks.v1.Data.Task>> Tasks = new();

        public long Next() => ++Seq;
    }

    internal static class GoogleStore
    {
        private static readonly object gate = new();

        internal static readonly JsonSerializerSettings Json = new()
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };

        internal static string Folder =>
            Environment.GetEnvironmentVariable("ASTRAL_GOOGLE_STORE") is { Length: > 0 } folder
                ? folder
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Astral", "GoogleStandIn");

        internal static string Now => DateTimeOffset.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");

        internal static string NewId() => Guid.NewGuid().ToString("N");

        internal static T Copy<T>(object value) =>
            JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, Json), Json);

        internal static string AccountOf(string token)
        {
            var tail = token[(token.LastIndexOf('.') + 1)..].Replace('-', '+').Replace('_', '/');
            try
            {
                var email = Encoding.UTF8.GetString(Convert.FromBase64String(tail + new string('=', (4 - tail.Length % 4) % 4)));
                if (email.Contains('@') && !email.Any(char.IsControl))
                {
                    return email;
                }
            }
            catch (FormatException)
            {
            }

            return token;
        }

        /// <summary>
        /// Google answers a missing, expired or unknown access token with 401, but here any
        /// non-empty token is accepted, and an account not seen before gets a new store file on its
        /// first request.
        /// </summary>
        internal static T Run<T>(string token, string service, Func<AccountData, T> answer)
        {
            var account = AccountOf(token);
            var name = string.Concat(account.Select(c => char.IsLetterOrDigit(c) || c is '@' or '.' or '-' or '_' ? c : '_'));
            var file = Path.Combine(Folder, name + ".json");
            lock (gate)
            {
                var data = File.Exists(file)
                    ? JsonConvert.DeserializeObject<AccountData>(File.ReadAllText(file), Json)
                    : NewAccount(account);
                var result = answer(data);
                Directory.CreateDirectory(Folder);
                File.WriteAllText(file, JsonConvert.SerializeObject(data, Json));
                return result;
            }
        }

        // A new Google account has its primary calendar (id = the email) and the default task list.
        private static AccountData NewAccount(string email)
        {
            var data = new AccountData { Email = email };
            // A real account's primary calendar takes its colors, default reminders and time zone
            // from the user's settings, but here the color and reminder values are fixed and the
            // zone is this machine's local one.
            data.Calendars.Add(new CalendarListEntry
            {
                Id = email, Summary = email, Primary = true, AccessRole = "owner", ColorId = "14",
                BackgroundColor = "#9fe1e7", ForegroundColor = "#000000", TimeZone = LocalTimeZone,
                DefaultReminders = new List<EventReminder> { new() { Method = "popup", Minutes = 10 } },
                Kind = "calendar#calendarListEntry"
            });
            data.Events[email] = new List<StoredEvent>();
            data.TaskLists.Add(new TaskList { Id = NewId(), Title = "My Tasks", Updated = Now, Kind = "tasks#taskList" });
            data.Tasks[data.TaskLists[0].Id] = new List<Google.Apis.Tasks.v1.Data.Task>();
            return data;
        }

        internal static string LocalTimeZone =>
            TimeZoneInfo.Local.HasIanaId ? TimeZoneInfo.Local.Id
            : TimeZoneInfo.TryConvertWindowsIdToIanaId(TimeZoneInfo.Local.Id, out var iana) ? iana : "UTC";
    }
}
