// Stands in for Google.Apis.Calendar.v3.EventsResource (not served) and the events part of Google's Calendar
// API server, working on the account's store (GoogleStore). Every change takes the account's next sequence
// number; a sync token remembers the number it was issued at, so a list with it returns what changed since.
// Deleted events stay stored with status "cancelled".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.StandIn;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Google.Apis.Calendar.v3
{
    /// <summary>
    /// Offers only seven of the library's event requests; the library's EventsResource also has
    /// Instances, Import, QuickAdd and Watch, and its requests take parameters such as SendUpdates
    /// that this stub lacks.
    /// </summary>
    public class EventsResource
    {
        private readonly BaseClientService.Initializer initializer;

        public EventsResource(BaseClientService.Initializer initializer) => this.initializer = initializer;

        public virtual ListRequest List(string calendarId) => new(initializer, calendarId);
        public virtual GetRequest Get(string calendarId, string eventId) => new(initializer, calendarId, eventId);
        public virtual InsertRequest Insert(Event body, string calendarId) => new(initializer, body, calendarId);
        public virtual UpdateRequest Update(Event body, string calendarId, string eventId) => new(initializer, body, calendarId, eventId);
        public virtual PatchRequest Patch(Event body, string calendarId, string eventId) => new(initializer, body, calendarId, eventId);
        public virtual DeleteRequest Delete(string calendarId, string eventId) => new(initializer, calendarId, eventId);
        public virtual MoveRequest Move(string calendarId, string eventId, string destination) => new(initializer, calendarId, eventId, destination);

        public abstract class EventRequest<TResponse> : CalendarBaseServiceRequest<TResponse>
        {
            protected EventRequest(BaseClientService.Initializer initializer, string calendarId, string eventId) : base(initializer)
            {
                CalendarId = calendarId;
                EventId = eventId;
            }

            public virtual string CalendarId { get; }
            public virtual string EventId { get; }

            /// <summary>The stored event, or an instance of a stored series, made a stored exception when asked to.</summary>
            internal StoredEvent Find(AccountData data, CalendarListEntry cal, bool materialize)
            {
                var events = EventsOf(data, cal);
                var found = events.FirstOrDefault(e => e.Event.Id == EventId);
                if (found == null && EventId?.IndexOf('_') > 0)
                {
                    var master = events.FirstOrDefault(e => e.Event.Id == EventId[..EventId.IndexOf('_')]);
                    var instance = master == null ? null : Recurrences.Expand(master.Event, cal, null, null).FirstOrDefault(i => i.Id == EventId);
                    if (instance != null)
                    {
                        found = new StoredEvent { Seq = master.Seq, Event = instance };
                        if (materialize)
                        {
                            events.Add(found);
                        }
                    }
                }

                return found ?? throw Fail(HttpStatusCode.NotFound, "Not Found");
            }

            internal Event Stamp(AccountData data, StoredEvent stored, Event ev)
            {
                ev.Updated(stored.Seq = data.Next());
                stored.Event = ev;
                return ev;
            }
        }

        /// <summary>
        /// Has only some of the library's list parameters: Q, OrderBy, UpdatedMin and ICalUID are
        /// missing, and without a sync token the items always come sorted by start.
        /// </summary>
        public class ListRequest : CalendarBaseServiceRequest<Events>
        {
            public ListRequest(BaseClientService.Initializer initializer, string calendarId) : base(initializer) => CalendarId = calendarId;

            public virtual string CalendarId { get; }
            public virtual bool? SingleEvents { get; set; }
            public virtual int? MaxResults { get; set; }
            public virtual string PageToken { get; set; }
            public virtual string SyncToken { get; set; }
            public virtual bool? ShowDeleted { get; set; }
            public virtual DateTimeOffset? TimeMinDateTimeOffset { get; set; }
            public virtual DateTimeOffset? TimeMaxDateTimeOffset { get; set; }

            internal override Events Answer(AccountData data)
            {
                var cal = CalendarOf(data, CalendarId);
                var stored = EventsOf(data, cal);
                var tokens = data.SyncTokens.TryGetValue(cal.Id, out var t) ? t : data.SyncTokens[cal.Id] = new Dictionary<string, long>();
                IEnumerable<StoredEvent> chosen;
                if (!string.IsNullOrEmpty(SyncToken))
                {
                    if (TimeMinDateTimeOffset != null || TimeMaxDateTimeOffset != null)
                    {
                        throw Fail(HttpStatusCode.BadRequest, "Sync token cannot be used with other request parameters.");
                    }

                    if (!tokens.TryGetValue(SyncToken, out var since))
                    {
                        throw Fail(HttpStatusCode.Gone, "Sync token is no longer valid, a full sync is required.");
                    }

                    chosen = stored.Where(e => e.Seq > since).OrderBy(e => e.Seq);
                }
                else
                {
                    chosen = stored.Where(e => ShowDeleted == true || e.Event.Status != "cancelled");
                }

                var items = new List<Event>();
                var exceptionIds = stored.Select(e => e.Event.Id).ToHashSet();
                foreach (var e in chosen)
                {
                    if (SingleEvents == true && e.Event.Recurrence?.Count > 0)
                    {
                        items.AddRange(Recurrences.Expand(e.Event, cal, TimeMinDateTimeOffset, TimeMaxDateTimeOffset)
                            .Where(i => !exceptionIds.Contains(i.Id)));
                    }
                    else if (Recurrences.Overlaps(e.Event, cal, TimeMinDateTimeOffset, TimeMaxDateTimeOffset))
                    {
                        items.Add(e.Event);
                    }
                }

                if (string.IsNullOrEmpty(SyncToken))
                {
                    items = items.OrderBy(i => Recurrences.StartOf(i, cal)).ToList();
                }

                // The page token here is the item offset as a decimal string, and int.Parse throws
                // a FormatException on any other text, whereas the API's page tokens are opaque
                // strings.
                var offset = string.IsNullOrEmpty(PageToken) ? 0 : int.Parse(PageToken);
                var size = Math.Clamp(MaxResults ?? 250, 1, 2500);
                var result = new Events
                {
                    Items = items.Skip(offset).Take(size).ToList(), Summary = cal.Summary, TimeZone = cal.TimeZone,
                    Kind = "calendar#events", ETag = $"\"{data.Seq}\""
                };
                if (offset + size < items.Count)
                {
                    result.NextPageToken = (offset + size).ToString();
                }
                else
                {
                    result.NextSyncToken = GoogleStore.NewId();
                    tokens[result.NextSyncToken] = data.Seq;
                }

                return result;
            }
        }

        public class GetRequest : EventRequest<Event>
        {
            public GetRequest(BaseClientService.Initializer initializer, string calendarId, string eventId) : base(initializer, calendarId, eventId)
            {
            }

            internal override Event Answer(AccountData data) => Find(data, CalendarOf(data, CalendarId), false).Event;
        }

        public class InsertRequest : CalendarBaseServiceRequest<Event>
        {
            private readonly Event body;

            public InsertRequest(BaseClientService.Initializer initializer, Event body, string calendarId) : base(initializer)
            {
                this.body = body;
                CalendarId = calendarId;
            }

            public virtual string CalendarId { get; }
            public virtual int? ConferenceDataVersion { get; set; }

            internal override Event Answer(AccountData data)
            {
                var cal = CalendarOf(data, CalendarId);
                var events = EventsOf(data, cal);
                var ev = GoogleStore.Copy<Event>(body);
                ev.Check(this);
                if (!string.IsNullOrEmpty(ev.Id) && events.Any(e => e.Event.Id == ev.Id))
                {
                    throw Fail(HttpStatusCode.Conflict, "The requested identifier already exists.");
                }

                ev.Id = string.IsNullOrEmpty(ev.Id) ? GoogleStore.NewId() : ev.Id;
                ev.ICalUID ??= ev.Id + "@google.com";
                ev.CreatedRaw = GoogleStore.Now;
                ev.Creator = new Event.CreatorData { Email = data.Email, Self = true };
                ev.Organizer = new Event.OrganizerData { Email = cal.Id, DisplayName = cal.Summary, Self = cal.Primary == true };
                ev.Status ??= "confirmed";
                ev.Sequence ??= 0;
                ev.Reminders ??= new Event.RemindersData { UseDefault = true };
                ev.AddConference(ConferenceDataVersion);
                var stored = new StoredEvent();
                ev.Updated(stored.Seq = data.Next());
                stored.Event = ev;
                events.Add(stored);
                return ev;
            }
        }

        /// <summary>Replaces the whole event; the server's own fields are kept.</summary>
        public class UpdateRequest : EventRequest<Event>
        {
            private readonly Event body;

            public UpdateRequest(BaseClientService.Initializer initializer, Event body, string calendarId, string eventId) : base(initializer, calendarId, eventId) => this.body = body;

            public virtual int? ConferenceDataVersion { get; set; }

            internal override Event Answer(AccountData data)
            {
                var stored = Find(data, CalendarOf(data, CalendarId), true);
                var ev = GoogleStore.Copy<Event>(body);
                ev.Check(this);
                ev.KeepServerFields(stored.Event);
                ev.Status ??= "confirmed";
                ev.AddConference(ConferenceDataVersion);
                return Stamp(data, stored, ev);
            }
        }

        /// <summary>Changes only the fields the body sets (an explicit null clears one).</summary>
        public class PatchRequest : EventRequest<Event>
        {
            private readonly Event body;

            public PatchRequest(BaseClientService.Initializer initializer, Event body, string calendarId, string eventId) : base(initializer, calendarId, eventId) => this.body = body;

            public virtual int? ConferenceDataVersion { get; set; }

            internal override Event Answer(AccountData data)
            {
                var stored = Find(data, CalendarOf(data, CalendarId), true);
                var serializer = JsonSerializer.Create(GoogleStore.Json);
                var merged = JObject.FromObject(stored.Event, serializer);
                merged.Merge(JObject.FromObject(body, serializer),
                    new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
                var ev = merged.ToObject<Event>(serializer);
                ev.Check(this);
                ev.KeepServerFields(stored.Event);
                ev.AddConference(ConferenceDataVersion);
                return Stamp(data, stored, ev);
            }
        }

        /// <summary>Answers an empty body; the event stays stored as cancelled.</summary>
        public class DeleteRequest : EventRequest<string>
        {
            public DeleteRequest(BaseClientService.Initializer initializer, string calendarId, string eventId) : base(initializer, calendarId, eventId)
            {
            }

            internal override string Answer(AccountData data)
            {
                var stored = Find(data, CalendarOf(data, CalendarId), true);
                if (stored.Event.Status == "cancelled")
                {
                    throw Fail(HttpStatusCode.Gone, "Resource has been deleted");
                }

                stored.Event.Status = "cancelled";
                Stamp(data, stored, stored.Event);
                return "";
            }
        }

        /// <summary>Moves the event to another calendar; the source calendar keeps it as cancelled.</summary>
        public class MoveRequest : EventRequest<Event>
        {
            public MoveRequest(BaseClientService.Initializer initializer, string calendarId, string eventId, string destination) : base(initializer, calendarId, eventId) => Destination = destination;

            public virtual string Destination { get; }

            internal override Event Answer(AccountData data)
            {
                var stored = Find(data, CalendarOf(data, CalendarId), false);
                var target = CalendarOf(data, Destination);
                if (stored.Event.Status == "cancelled")
                {
                    throw Fail(HttpStatusCode.NotFound, "Not Found");
                }

                if (stored.Event.RecurringEventId != null)
                {
                    throw Fail(HttpStatusCode.BadRequest, "Cannot change the organizer of an instance.");
                }

                var moved = GoogleStore.Copy<Event>(stored.Event);
                moved.Organizer = new Event.OrganizerData { Email = target.Id, DisplayName = target.Summary, Self = target.Primary == true };
                var targetEvents = EventsOf(data, target);
                targetEvents.RemoveAll(e => e.Event.Id == moved.Id);
                var copy = new StoredEvent();
                targetEvents.Add(copy);
                stored.Event.Status = "cancelled";
                Stamp(data, stored, stored.Event);
                return Stamp(data, copy, moved);
            }
        }
    }
}
