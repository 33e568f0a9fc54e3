// Stands in for the parts of Google's Calendar server that read event times: time-range overlap and the
// expansion of a recurring event (RRULE/EXDATE/RDATE lines, read with Ical.Net) into its single instances,
// with Google's instance ids (<series id>_<UTC start> or _<date>), recurringEventId and originalStartTime.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.StandIn;

namespace Google.Apis.Calendar.v3
{
    internal static class Recurrences
    {
        private const int MaxInstances = 1000;

        private static TimeZoneInfo Zone(string id)
        {
            try
            {
                return string.IsNullOrEmpty(id) ? TimeZoneInfo.Utc : TimeZoneInfo.FindSystemTimeZoneById(id);
            }
            catch (TimeZoneNotFoundException)
            {
                return TimeZoneInfo.Utc;
            }
        }

        private static DateTimeOffset At(EventDateTime time, CalendarListEntry cal)
        {
            if (time?.DateTimeDateTimeOffset is { } dto)
            {
                return dto;
            }

            var date = DateTime.Parse(time?.Date ?? throw new InvalidOperationException("no time"));
            return new DateTimeOffset(date, Zone(cal.TimeZone).GetUtcOffset(date));
        }

        internal static DateTimeOffset StartOf(Event ev, CalendarListEntry cal) => At(ev.Start, cal);

        internal static bool Overlaps(Event ev, CalendarListEntry cal, DateTimeOffset? min, DateTimeOffset? max) =>
            (min == null || At(ev.End ?? ev.Start, cal) > min) && (max == null || At(ev.Start, cal) < max);

        internal static IEnumerable<Event> Expand(Event master, CalendarListEntry cal, DateTimeOffset? min, DateTimeOffset? max)
        {
            var allDay = master.Start.DateTimeRaw == null;
            var start = At(master.Start, cal);
            var length = At(master.End ?? master.Start, cal) - start;
            var tzId = master.Start.TimeZone ?? cal.TimeZone;
            var zone = Zone(tzId);
            var dtStart = allDay
                ? $"DTSTART;VALUE=DATE:{start:yyyyMMdd}"
                : $"DTSTART;TZID={tzId ?? "UTC"}:{TimeZoneInfo.ConvertTime(start, zone):yyyyMMdd'T'HHmmss}";
            var text = $"BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nUID:{master.Id}\r\n{dtStart}\r\n{string.Join("\r\n", master.Recurrence)}\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n";
            var until = max ?? start.AddYears(10);
            foreach (var occurrence in Ical.Net.Calendar.Load(text).GetOccurrences(null, null).Take(MaxInstances))
            {
                var when = occurrence.Period.StartTime;
                var instanceStart = allDay
                    ? new DateTimeOffset(when.Value.Date, zone.GetUtcOffset(when.Value.Date))
                    : TimeZoneInfo.ConvertTime(new DateTimeOffset(when.AsUtc, TimeSpan.Zero), zone);
                if (instanceStart >= until)
                {
                    yield break;
                }

                if (min != null && instanceStart + length <= min)
                {
                    continue;
                }

                var instance = GoogleStore.Copy<Event>(master);
                instance.Recurrence = null;
                instance.RecurringEventId = master.Id;
                instance.Id = master.Id + "_" + (allDay ? $"{instanceStart:yyyyMMdd}" : $"{instanceStart.UtcDateTime:yyyyMMdd'T'HHmmss'Z'}");
                instance.Start = Time(instanceStart, allDay, master.Start.TimeZone);
                instance.End = Time(instanceStart + length, allDay, master.End?.TimeZone);
                instance.OriginalStartTime = Time(instanceStart, allDay, master.Start.TimeZone);
                yield return instance;
            }
        }

        private static EventDateTime Time(DateTimeOffset at, bool allDay, string timeZone) => allDay
            ? new EventDateTime { Date = $"{at:yyyy-MM-dd}" }
            : new EventDateTime { DateTimeDateTimeOffset = at, TimeZone = timeZone };

        internal static void Updated(this Event ev, long seq)
        {
            ev.UpdatedRaw = GoogleStore.Now;
            ev.ETag = $"\"{seq}\"";
            ev.Kind = "calendar#event";
            // Google's htmlLink carries an encoded eid built from the event and calendar ids, but
            // this stub appends the bare event id.
            ev.HtmlLink = "https://www.google.com/calendar/event?eid=" + ev.Id;
        }

        internal static void Check(this Event ev, CalendarBaseServiceRequest<Event> request)
        {
            if (ev.Start == null || ev.End == null || (ev.Start.Date == null && ev.Start.DateTimeRaw == null) ||
                (ev.End.Date == null && ev.End.DateTimeRaw == null))
            {
                throw request.Fail(HttpStatusCode.BadRequest, "Missing time.");
            }

            if (ev.Recurrence?.Count > 0 && ev.Start.Date == null && string.IsNullOrEmpty(ev.Start.TimeZone))
            {
                throw request.Fail(HttpStatusCode.BadRequest, "Missing time zone definition for start time.");
            }
        }

        internal static void KeepServerFields(this Event ev, Event stored)
        {
            ev.Id = stored.Id;
            ev.ICalUID = stored.ICalUID;
            ev.CreatedRaw = stored.CreatedRaw;
            ev.Creator = stored.Creator;
            ev.Organizer = stored.Organizer;
            ev.RecurringEventId = stored.RecurringEventId;
            ev.OriginalStartTime = stored.OriginalStartTime;
            ev.Sequence = (stored.Sequence ?? 0) + 1;
            ev.HangoutLink ??= stored.HangoutLink;
        }

        /// <summary>With conferenceDataVersion 1, a create request in the body gets the event a Meet link.</summary>
        internal static void AddConference(this Event ev, int? conferenceDataVersion)
        {
            if (conferenceDataVersion == 1 && ev.ConferenceData?.CreateRequest != null && ev.HangoutLink == null)
            {
                var code = GoogleStore.NewId();
                ev.HangoutLink = $"https://meet.google.com/{code[..3]}-{code[3..7]}-{code[7..10]}";
                ev.ConferenceData.ConferenceId = ev.HangoutLink[24..];
                ev.ConferenceData.EntryPoints = new List<EntryPoint> { new() { EntryPointType = "video", Uri = ev.HangoutLink, Label = ev.HangoutLink[8..] } };
                ev.ConferenceData.CreateRequest = null;
            }
            else if (ev.ConferenceData != null)
            {
                ev.ConferenceData.CreateRequest = null;
            }
        }
    }
}
