// Stands in for Google.Apis.Calendar.v3 (not served) and Google's Calendar API server: the service, its
// resources and requests the app calls; each request does the server's work on the account's store
// (GoogleStore): calendar list, calendars, colours, events with time range, single-event expansion of
// recurrences, paging, deleted events, sync tokens (410 for an unknown one), get/insert/update/patch/move/delete.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.StandIn;

namespace Google.Apis.Calendar.v3
{
    /// <summary>
    /// Unlike the library's class, it does not derive from BaseClientService and has only four
    /// resources; the library also has Acl, Channels, Freebusy and Settings.
    /// </summary>
    public class CalendarService
    {
        public CalendarService(BaseClientService.Initializer initializer)
        {
            Events = new EventsResource(initializer);
            CalendarList = new CalendarListResource(initializer);
            Calendars = new CalendarsResource(initializer);
            Colors = new ColorsResource(initializer);
        }

        public virtual EventsResource Events { get; }
        public virtual CalendarListResource CalendarList { get; }
        public virtual CalendarsResource Calendars { get; }
        public virtual ColorsResource Colors { get; }

        /// <summary>
        /// Holds three of the library's scope strings; the library's Scope also has others, such as
        /// Calendar for full access.
        /// </summary>
        public class Scope
        {
            public static string CalendarReadonly = "https://www.googleapis.com/auth/calendar.readonly";
            public static string CalendarEvents = "https://www.googleapis.com/auth/calendar.events";
            public static string CalendarSettingsReadonly = "https://www.googleapis.com/auth/calendar.settings.readonly";
        }
    }

    public abstract class CalendarBaseServiceRequest<TResponse> : StandInRequest<TResponse>
    {
        protected CalendarBaseServiceRequest(BaseClientService.Initializer initializer) : base(initializer, "calendar")
        {
        }

        internal GoogleApiException Fail(HttpStatusCode status, string message) => Error("calendar", status, message);

        internal CalendarListEntry CalendarOf(AccountData data, string calendarId)
        {
            return data.Calendars.FirstOrDefault(c => calendarId == "primary" ? c.Primary == true : c.Id == calendarId)
                   ?? throw Fail(HttpStatusCode.NotFound, "Not Found");
        }

        internal List<StoredEvent> EventsOf(AccountData data, CalendarListEntry cal) =>
            data.Events.TryGetValue(cal.Id, out var list) ? list : data.Events[cal.Id] = new List<StoredEvent>();
    }

    public class CalendarListResource
    {
        private readonly BaseClientService.Initializer initializer;

        public CalendarListResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        public virtual ListRequest List() => new(initializer);

        public class ListRequest : CalendarBaseServiceRequest<CalendarList>
        {
            public ListRequest(BaseClientService.Initializer initializer) : base(initializer)
            {
            }

            /// <summary>
            /// Answers every calendar in one response with no page or sync token, and the request
            /// offers none of the library's list parameters such as MaxResults, PageToken or
            /// ShowHidden.
            /// </summary>
            internal override CalendarList Answer(AccountData data) =>
                new() { Items = data.Calendars, Kind = "calendar#calendarList", ETag = $"\"{data.Seq}\"" };
        }
    }

    public class CalendarsResource
    {
        private readonly BaseClientService.Initializer initializer;

        public CalendarsResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        public virtual GetRequest Get(string calendarId) => new(initializer, calendarId);

        public class GetRequest : CalendarBaseServiceRequest<Data.Calendar>
        {
            private readonly string calendarId;

            public GetRequest(BaseClientService.Initializer initializer, string calendarId) : base(initializer) => this.calendarId = calendarId;

            internal override Data.Calendar Answer(AccountData data)
            {
                var cal = CalendarOf(data, calendarId);
                return new Data.Calendar
                {
                    Id = cal.Id, Summary = cal.Summary, Description = cal.Description, Location = cal.Location,
                    TimeZone = cal.TimeZone, Kind = "calendar#calendar", ETag = cal.ETag
                };
            }
        }
    }

    public class ColorsResource
    {
        private readonly BaseClientService.Initializer initializer;

        public ColorsResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        public virtual GetRequest Get() => new(initializer);

        /// <summary>Google's fixed palettes: calendar colours 1–24 and event colours 1–11.</summary>
        public class GetRequest : CalendarBaseServiceRequest<Colors>
        {
            private static readonly string[] CalendarColors =
            {
                "#ac725e", "#d06b64", "#f83a22", "#fa573c", "#ff7537", "#ffad46", "#42d692", "#16a765",
                "#7bd148", "#b3dc6c", "#fbe983", "#fad165", "#92e1c0", "#9fe1e7", "#9fc6e7", "#4986e7",
                "#9a9cff", "#b99aff", "#c2c2c2", "#cabdbf", "#cca6ac", "#f691b2", "#cd74e6", "#a47ae2"
            };

            private static readonly string[] EventColors =
            {
                "#a4bdfc", "#7ae7bf", "#dbadff", "#ff887c", "#fbd75b", "#ffb878", "#46d6db", "#e1e1e1",
                "#5484ed", "#51b749", "#dc2127"
            };

            public GetRequest(BaseClientService.Initializer initializer) : base(initializer)
            {
            }

            internal override Colors Answer(AccountData data) => new()
            {
                Kind = "calendar#colors",
                UpdatedRaw = "2012-02-14T00:00:00.000Z",
                Calendar__ = Palette(CalendarColors, "#1d1d1d"),
                Event__ = Palette(EventColors, "#1d1d1d")
            };

            private static IDictionary<string, ColorDefinition> Palette(string[] backgrounds, string foreground) =>
                backgrounds.Select((b, i) => (b, i)).ToDictionary(p => (p.i + 1).ToString(),
                    p => new ColorDefinition { Background = p.b, Foreground = foreground });
        }
    }
}
