// Stands in for Google.Apis.Calendar.v3.Data (not served): the resources of the Calendar API v3 with Google's
// JSON names, as the generated client library has them.
using System;
using System.Collections.Generic;
using Google.Apis.Util;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3.Data
{
    public class Event
    {
        [JsonProperty("anyoneCanAddSelf")] public virtual bool? AnyoneCanAddSelf { get; set; }
        [JsonProperty("attachments")] public virtual IList<EventAttachment> Attachments { get; set; }
        [JsonProperty("attendees")] public virtual IList<EventAttendee> Attendees { get; set; }
        [JsonProperty("attendeesOmitted")] public virtual bool? AttendeesOmitted { get; set; }
        [JsonProperty("birthdayProperties")] public virtual EventBirthdayProperties BirthdayProperties { get; set; }
        [JsonProperty("colorId")] public virtual string ColorId { get; set; }
        [JsonProperty("conferenceData")] public virtual ConferenceData ConferenceData { get; set; }
        /// <summary>
        /// Only the raw string is kept here; the library's Event also offers CreatedDateTimeOffset,
        /// which parses it as UpdatedDateTimeOffset below parses UpdatedRaw.
        /// </summary>
        [JsonProperty("created")] public virtual string CreatedRaw { get; set; }
        [JsonProperty("creator")] public virtual CreatorData Creator { get; set; }
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("end")] public virtual EventDateTime End { get; set; }
        [JsonProperty("endTimeUnspecified")] public virtual bool? EndTimeUnspecified { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
        [JsonProperty("eventType")] public virtual string EventType { get; set; }
        [JsonProperty("extendedProperties")] public virtual ExtendedPropertiesData ExtendedProperties { get; set; }
        [JsonProperty("focusTimeProperties")] public virtual EventFocusTimeProperties FocusTimeProperties { get; set; }
        [JsonProperty("gadget")] public virtual GadgetData Gadget { get; set; }
        [JsonProperty("guestsCanInviteOthers")] public virtual bool? GuestsCanInviteOthers { get; set; }
        [JsonProperty("guestsCanModify")] public virtual bool? GuestsCanModify { get; set; }
        [JsonProperty("guestsCanSeeOtherGuests")] public virtual bool? GuestsCanSeeOtherGuests { get; set; }
        [JsonProperty("hangoutLink")] public virtual string HangoutLink { get; set; }
        [JsonProperty("htmlLink")] public virtual string HtmlLink { get; set; }
        [JsonProperty("iCalUID")] public virtual string ICalUID { get; set; }
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("location")] public virtual string Location { get; set; }
        [JsonProperty("locked")] public virtual bool? Locked { get; set; }
        [JsonProperty("organizer")] public virtual OrganizerData Organizer { get; set; }
        [JsonProperty("originalStartTime")] public virtual EventDateTime OriginalStartTime { get; set; }
        [JsonProperty("outOfOfficeProperties")] public virtual EventOutOfOfficeProperties OutOfOfficeProperties { get; set; }
        [JsonProperty("privateCopy")] public virtual bool? PrivateCopy { get; set; }
        [JsonProperty("recurrence")] public virtual IList<string> Recurrence { get; set; }
        [JsonProperty("recurringEventId")] public virtual string RecurringEventId { get; set; }
        [JsonProperty("reminders")] public virtual RemindersData Reminders { get; set; }
        [JsonProperty("sequence")] public virtual int? Sequence { get; set; }
        [JsonProperty("source")] public virtual SourceData Source { get; set; }
        [JsonProperty("start")] public virtual EventDateTime Start { get; set; }
        [JsonProperty("status")] public virtual string Status { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
        [JsonProperty("transparency")] public virtual string Transparency { get; set; }
        [JsonProperty("updated")] public virtual string UpdatedRaw { get; set; }
        [JsonProperty("visibility")] public virtual string Visibility { get; set; }
        [JsonProperty("workingLocationProperties")] public virtual EventWorkingLocationProperties WorkingLocationProperties { get; set; }

        [JsonIgnore]
        public virtual DateTimeOffset? UpdatedDateTimeOffset
        {
            get => Utilities.GetDateTimeOffsetFromString(UpdatedRaw);
            set => UpdatedRaw = Utilities.GetStringFromDateTimeOffset(value);
        }

        public class CreatorData
        {
            [JsonProperty("displayName")] public virtual string DisplayName { get; set; }
            [JsonProperty("email")] public virtual string Email { get; set; }
            [JsonProperty("id")] public virtual string Id { get; set; }
            [JsonProperty("self")] public virtual bool? Self { get; set; }
        }

        public class OrganizerData
        {
            [JsonProperty("displayName")] public virtual string DisplayName { get; set; }
            [JsonProperty("email")] public virtual string Email { get; set; }
            [JsonProperty("id")] public virtual string Id { get; set; }
            [JsonProperty("self")] public virtual bool? Self { get; set; }
        }

        /// <summary>
        /// Empty in this stub, unlike the library's class with its Private__ and Shared__
        /// dictionaries, so the JSON members "private" and "shared" have no property to land in.
        /// </summary>
        public class ExtendedPropertiesData
        {
        }

        /// <summary>
        /// Empty here, while the library's class carries the gadget's fields such as Title, Link
        /// and Type.
        /// </summary>
        public class GadgetData
        {
        }

        public class RemindersData
        {
            [JsonProperty("overrides")] public virtual IList<EventReminder> Overrides { get; set; }
            [JsonProperty("useDefault")] public virtual bool? UseDefault { get; set; }
        }

        /// <summary>
        /// Empty here; the library's class has Title and Url.
        /// </summary>
        public class SourceData
        {
        }
    }

    public class EventDateTime
    {
        [JsonProperty("date")] public virtual string Date { get; set; }
        [JsonProperty("dateTime")] public virtual string DateTimeRaw { get; set; }
        [JsonProperty("timeZone")] public virtual string TimeZone { get; set; }

        [JsonIgnore]
        public virtual DateTimeOffset? DateTimeDateTimeOffset
        {
            get => Utilities.GetDateTimeOffsetFromString(DateTimeRaw);
            set => DateTimeRaw = Utilities.GetStringFromDateTimeOffset(value);
        }
    }

    /// <summary>
    /// Lacks the library's AdditionalGuests, Comment, Id and Resource fields.
    /// </summary>
    public class EventAttendee
    {
        [JsonProperty("displayName")] public virtual string DisplayName { get; set; }
        [JsonProperty("email")] public virtual string Email { get; set; }
        [JsonProperty("optional")] public virtual bool? Optional { get; set; }
        [JsonProperty("organizer")] public virtual bool? Organizer { get; set; }
        [JsonProperty("responseStatus")] public virtual string ResponseStatus { get; set; }
        [JsonProperty("self")] public virtual bool? Self { get; set; }
    }

    public class EventReminder
    {
        [JsonProperty("method")] public virtual string Method { get; set; }
        [JsonProperty("minutes")] public virtual int? Minutes { get; set; }
    }

    /// <summary>
    /// Empty here; the library's class has FileId, FileUrl, IconLink, MimeType and Title.
    /// </summary>
    public class EventAttachment
    {
    }

    /// <summary>
    /// This class and the next three are empty here, while the library's ones hold the fields of
    /// birthday, focus-time, out-of-office and working-location events.
    /// </summary>
    public class EventBirthdayProperties
    {
    }

    public class EventFocusTimeProperties
    {
    }

    public class EventOutOfOfficeProperties
    {
    }

    public class EventWorkingLocationProperties
    {
    }

    /// <summary>
    /// Lacks the library's ConferenceSolution, Parameters and Signature fields.
    /// </summary>
    public class ConferenceData
    {
        [JsonProperty("conferenceId")] public virtual string ConferenceId { get; set; }
        [JsonProperty("createRequest")] public virtual CreateConferenceRequest CreateRequest { get; set; }
        [JsonProperty("entryPoints")] public virtual IList<EntryPoint> EntryPoints { get; set; }
        [JsonProperty("notes")] public virtual string Notes { get; set; }
    }

    public class CreateConferenceRequest
    {
        [JsonProperty("requestId")] public virtual string RequestId { get; set; }
    }

    public class EntryPoint
    {
        [JsonProperty("entryPointType")] public virtual string EntryPointType { get; set; }
        [JsonProperty("label")] public virtual string Label { get; set; }
        [JsonProperty("uri")] public virtual string Uri { get; set; }
    }

    /// <summary>
    /// Lacks the library's AccessRole, DefaultReminders, Description and UpdatedRaw fields of a
    /// list response.
    /// </summary>
    public class Events
    {
        [JsonProperty("items")] public virtual IList<Event> Items { get; set; }
        [JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
        [JsonProperty("nextSyncToken")] public virtual string NextSyncToken { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
        [JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class CalendarList
    {
        [JsonProperty("items")] public virtual IList<CalendarListEntry> Items { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class CalendarListEntry
    {
        [JsonProperty("accessRole")] public virtual string AccessRole { get; set; }
        [JsonProperty("backgroundColor")] public virtual string BackgroundColor { get; set; }
        [JsonProperty("colorId")] public virtual string ColorId { get; set; }
        [JsonProperty("defaultReminders")] public virtual IList<EventReminder> DefaultReminders { get; set; }
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("foregroundColor")] public virtual string ForegroundColor { get; set; }
        [JsonProperty("hidden")] public virtual bool? Hidden { get; set; }
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("location")] public virtual string Location { get; set; }
        [JsonProperty("primary")] public virtual bool? Primary { get; set; }
        [JsonProperty("selected")] public virtual bool? Selected { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
        [JsonProperty("summaryOverride")] public virtual string SummaryOverride { get; set; }
        [JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class Calendar
    {
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("location")] public virtual string Location { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
        [JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class Colors
    {
        [JsonProperty("calendar")] public virtual IDictionary<string, ColorDefinition> Calendar__ { get; set; }
        [JsonProperty("event")] public virtual IDictionary<string, ColorDefinition> Event__ { get; set; }
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        /// <summary>
        /// Only the raw string; the library's Colors also offers UpdatedDateTimeOffset.
        /// </summary>
        [JsonProperty("updated")] public virtual string UpdatedRaw { get; set; }
        [JsonProperty("etag")] public virtual string ETag { get; set; }
    }

    public class ColorDefinition
    {
        [JsonProperty("background")] public virtual string Background { get; set; }
        [JsonProperty("foreground")] public virtual string Foreground { get; set; }
    }
}
