/*
 * Wraps one Google Calendar event record and turns its raw start, end, recurrence, attendee,
 * reminder and color fields into values the calendar UI binds to. Most members are getters
 * recomputed on each access from the wrapped data. The attendees, combined reminders, event hash,
 * calendar color and calendar name are computed once and cached in private fields, so later edits
 * to data do not reach them. Calendar-level lookups (time zone, default reminders, color, name) go
 * through the hub's cached calendar for the event's account and calendar ids. The date getters
 * build on each other: StartDateTime, EndDateTime and ActualEndDateTime feed IsMultiDay and
 * IsFullDayEvent, which choose the formatted date text.
 */
using Astral.Core.Helpers;
using Astral.Core.Hubs;
using Astral.Data;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Log;
using Astral.Data.Storage;
using Astral.Data.Utils;
using Astral.WinUI.Helpers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Google.Apis.Calendar.v3.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using WinUIEx;
using Colors = Microsoft.UI.Colors;
using DateTimeOffset = System.DateTimeOffset;
using EventCommon = Astral.Core.Calendar.UI.Events.EventCommon;
using Point = Windows.Foundation.Point;
using WindowsFoundation = Windows.Foundation;

namespace Astral.Core.Calendar.UI.Events
{
    public class EventCommon : ObservableObject
    {
        /// <summary>
        /// The wrapped event that every getter reads through; assigning a new one does not clear
        /// the cached fields below.
        /// </summary>
        public GoogleEvent data;

        public string GoogleCalLink => data.HtmlLink;

        private string eventHash;
        public string EventHash
        {
            get
            {
                if (string.IsNullOrEmpty(eventHash))
                {
                    // Computed from the event id on first use and kept; an empty result is
                    // recomputed on the next access.
                    eventHash = MiscUtils.SHA1Hash(data.Id);
                }
                return eventHash;
            }
        }

        public EventCommon()
        {

            // Empty start, end and reminder objects let members that dereference data.Start,
            // data.End or data.Reminders find an object instead of null.
            data = new GoogleEvent
            {
                End = new EventDateTime(),
                Start = new EventDateTime(),
                Reminders = new Event.RemindersData(),
            };
        }

        public EventCommon(GoogleEvent data)
        {
            // Must be assigned first, because GAccountId and CalId below read from data.
            this.data = data;

            string tz = data.Start.TimeZone;
            if (string.IsNullOrEmpty(tz))
            {
                // With no zone on the event itself, falls back to the zone of the whole calendar,
                // looked up by the combined account and calendar key.
                string calId = CalendarHelpers.GetDictCalId(GAccountId, CalId);
                tz = AstrlHb.Inst.GCal.GetCalendarTZ(calId);
            }

            //if the entire calendar is in the same TZ, use that if not event TZ
            if (!string.IsNullOrEmpty(tz))
            {
                try
                {
                    // An id the system does not know throws; timeZone then stays null and the
                    // event is flagged as having an ambiguous zone instead of failing
                    // construction.
                    timeZone = TimeZoneInfo.FindSystemTimeZoneById(tz);
                }
                catch (Exception ex)
                {
                    Logger.CaptureException(ex);
                    HasAmbiguousTZ = true;
                }
            }
        }

        private List<GoogleAttendee> attendees;
        public List<GoogleAttendee> Attendees
        {
            get
            {
                if (attendees == null)
                {
                    if (data.Attendees?.Count > 0)
                    {
                        // Each raw attendee is wrapped once and the list is kept, so repeated
                        // bindings reuse the same objects.
                        attendees = data.Attendees.Select(a => new GoogleAttendee(a)).ToList();
                    }
                    else
                    {
                        // An empty list rather than null lets HasAttendees and CanEdit use Count
                        // and Any without checks.
                        attendees = new();
                    }
                }
                return attendees;
            }
        }

        //if true, setup the attendee view
        public bool HasAttendees
        {
            get
            {
                // An event whose only attendee is the user returns false, so the attendee view is
                // shown only when someone else is involved.
                return Attendees.Count > 1 || (Attendees.Count == 1 && !Attendees[0].IsSelf);
            }
        }

        public bool CanEdit
        {
            get
            {
                // A null GuestsCanModify counts as false, so editing then depends on the user
                // being both self and organizer.
                if (data.GuestsCanModify == true)
                {
                    return true;
                }
                else
                {
                    return Attendees.Any(a => a.IsSelf && a.IsOrganizer);
                }
            }
        }

        private List<Google.Apis.Calendar.v3.Data.EventReminder> allNotifs;
        public List<Google.Apis.Calendar.v3.Data.EventReminder> AllNotifications
        {
            get
            {
                if (allNotifs == null)
                {
                    // Per-event overrides go in first, then the calendar defaults when UseDefault
                    // is set, and the whole list is sorted afterwards.
                    allNotifs = new();
                    if (data.Reminders != null)
                    {
                        if (data.Reminders.Overrides?.Count > 0)
                        {
                            foreach (var r in data.Reminders.Overrides)
                            {
                                // Inside this getter allNotifs is already non-null, so the
                                // property returns that same list and the add lands in it.
                                AllNotifications.Add(r);
                            }
                        }

                        //if we have calendar level defaults then grab them
                        if (data.Reminders.UseDefault == true)
                        {
                            // Defaults come from the cached calendar; with no cached calendar or
                            // no defaults, only the overrides remain.
                            var cal = AstrlHb.Inst.GCal.GetCachedCalendar(GAccountId, CalId);
                            if (cal?.DefaultReminders?.Count > 0)
                            {
                                foreach (var r in cal.DefaultReminders)
                                {
                                    AllNotifications.Add(r);
                                }
                            }
                        }
                    }

                    //order it
                    allNotifs = allNotifs.OrderBy(n => n.Minutes.Value).ToList();
                }

                return allNotifs;
            }
        }

        public bool HasNotifications => AllNotifications.Count > 0;

        public bool HasDesc => !string.IsNullOrEmpty(data?.Description);

        /// <summary>
        /// True when the user is among the attendees, so there is an RSVP to show.
        /// </summary>
        public bool HasInviteStatus => EventResponseStatus != EventResponseEnum.Confirmed;

        /// <summary>
        /// Only absolute http or https addresses count; a bare host name with no scheme is not
        /// absolute and is treated as a place.
        /// </summary>
        public bool IsUrlLocation => Uri.TryCreate(data?.Location, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

        /// <summary>
        /// A web location is opened as is; any other place is looked up on a map.
        /// </summary>
        public string PopupLocationUrl => IsUrlLocation ? data.Location : $"https://www.google.com/maps/search/?api=1&query={Uri.EscapeDataString(data?.Location ?? "")}";

        /// <summary>
        /// The zone is shown for timed events whose zone differs from the user's.
        /// </summary>
        public bool ShowTimeZoneData => !IsFullDayEvent && timeZone?.HasSameRules(MainWindowVM.Inst.CurrentTZ) == false;

        public bool HasLocation
        {
            get
            {
                return !string.IsNullOrEmpty(data?.Location);
            }
        }

        public bool IsRecurringInstance
        {
            get
            {
                return !string.IsNullOrEmpty(data?.RecurringEventId);
            }
        }

        public bool IsRecurringSeries
        {
            get
            {
                // A series master carries recurrence lines, while a single instance instead
                // carries RecurringEventId.
                return data.Recurrence?.Count > 0;
            }
        }


        public string RecurringSeriesId
        {
            get
            {
                return data.RecurringEventId;
            }
        }

        public string RRule
        {
            get
            {
                // Non-series events give an empty string; a series with no matching line gives
                // null from FirstOrDefault.
                if (!IsRecurringSeries)
                {
                    return string.Empty;
                }
                return data.Recurrence?.FirstOrDefault(r => r.StartsWith("RRULE:"));
            }
        }

        public string ExDate
        {
            get
            {
                if (!IsRecurringSeries)
                {
                    return string.Empty;
                }
                return data.Recurrence?.FirstOrDefault(r => r.StartsWith("EXDATE:"));
            }
        }

        public string ShortEventName
        {
            get
            {
                // Summaries longer than 20 characters keep their first 20 and gain "...", so a
                // 25-character summary becomes 23 characters.
                if (data?.Summary?.Length > 20)
                {
                    return data.Summary[..20] + "...";
                }
                else
                {
                    return data?.Summary;
                }
            }

        }

        public string HangoutLink
        {
            get
            {
                // Without an event link this falls back to the Meet start page; HasHangoutLink
                // tells the two cases apart.
                return data.HangoutLink ?? "https://meet.google.com";
            }
        }

        public bool HasHangoutLink
        {
            get
            {
                return !string.IsNullOrEmpty(data.HangoutLink);
            }
        }

        public string EventName
        {
            get
            {
                return data?.Summary;
            }
        }

        public string EventDesc
        {
            get
            {
                return data?.Description;
            }
        }

        public string EventDescNoTags
        {
            get
            {
                string descWithTags = data?.Description ?? string.Empty;
                if (!string.IsNullOrEmpty(descWithTags))
                {
                    // Markup tags are removed by the shared regex so the description can be shown
                    // as plain text.
                    return MiscUtils.StripTagRegex().Replace(descWithTags, string.Empty);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public Guid GAccountId
        {
            get
            {
                return data.GAccountId;
            }
        }

        public string CalId
        {
            get
            {
                return data.CalId;
            }
        }

        public string Location
        {
            get
            {
                return data.Location;
            }
        }


        public EventResponseEnum EventResponseStatus
        {
            get
            {
                // Only the attendee flagged as the user decides the status; with no such attendee
                // the event counts as Confirmed, the value HasInviteStatus compares against.
                var myAttendee = data.Attendees?.FirstOrDefault(a => a.Self == true);
                if (myAttendee != null)
                {
                    return EnumUtils.ConvertResponseStatusToEnum(myAttendee.ResponseStatus);
                }
                else
                {
                    return EventResponseEnum.Confirmed;
                }
            }

        }

        public string EventId
        {
            get
            {
                return data.Id;
            }
        }

        public int EventDayLength
        {
            get
            {
                var startDate = StartDateTime.ToDateOnly();
                var endDate = EndDateTime.ToDateOnly();

                // Counts days inclusively using EndDateTime, which pulls midnight ends back one
                // minute: an all-day event dated Monday with Google's exclusive end on Tuesday
                // ends Monday 23:59, giving 1 day.
                return (endDate.DayNumber - startDate.DayNumber) + 1;
            }
        }

        public DateOnly StartDate
        {
            get
            {
                DateOnly? startDate;
                // Timed starts use the local calendar date; date-only starts parse the stored date
                // string; a missing start gives DateOnly.MinValue.
                if (data.Start?.DateTimeDateTimeOffset.HasValue == true)
                {
                    startDate = DateOnly.FromDateTime(data.Start.DateTimeDateTimeOffset.Value.LocalDateTime);
                }
                else
                {
                    startDate = data.Start != null ? DateOnly.Parse(data.Start.Date) : DateOnly.MinValue;
                }

                return startDate.Value;
            }
        }
        /// <summary>
        /// Some events like Reminders only show a start that is the same time as the end are routinely 12AM and with no Date stored (indicating no actual time attached)
        /// </summary>
        public bool IsMidnightNoTime
        {
            get
            {
                // All three checks are needed: a zero-length span, a start exactly at midnight,
                // and no date-only value on the start.
                if (StartDateTime == ActualEndDateTime
                    && StartDateTime.TimeOfDay == TimeSpan.Zero
                    && string.IsNullOrEmpty(data.Start.Date))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsMultiDay
        {
            get
            {
                // A change of date usually means multi-day, e.g. 22:00 Monday to 02:00 Tuesday.
                if (StartDateTime.Date != EndDateTime.Date)
                {
                    // A span of exactly 24 hours starting at midnight is one day, not multi-day.
                    if (EndDateTime.Subtract(StartDateTime).TotalHours == 24 && StartDateTime.TimeOfDay == TimeSpan.Zero)
                    {
                        return false;
                    }
                    else
                    {
                        // A zero-length midnight marker with no time is never treated as
                        // multi-day.
                        return !IsMidnightNoTime;
                    }
                }
                return false;
            }
        }

        public bool IsFullDayEvent
        {
            get
            {
                // Events with no timed end that are not multi-day are date-only and count as
                // full-day; otherwise only an exact 24 hours from midnight qualifies.
                if (data.End?.DateTimeDateTimeOffset.HasValue == true || IsMultiDay)
                {
                    // Uses ActualEndDateTime, not EndDateTime, so the minute removed there does
                    // not spoil the check: 00:00 Monday to 00:00 Tuesday is exactly 24 hours and
                    // counts as full-day, while 09:00 to 10:00 does not.
                    if (ActualEndDateTime.Subtract(StartDateTime).TotalHours == 24 && StartDateTime.TimeOfDay == TimeSpan.Zero)
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
        }

        public bool IsFullOrMultiDay
        {
            get
            {
                return IsMultiDay || IsFullDayEvent;
            }
        }

        /// <summary>
        /// Gets when an event actually ends if its multi day and end is 12AM (for display purposes). This date is NOT for calculation purposes
        /// </summary>
        public DateTimeOffset ActualEndDateTime
        {
            get
            {
                DateTimeOffset result;
                if (!string.IsNullOrEmpty(data.End.DateTimeRaw))
                {
                    // The raw end string is parsed and shown in local time; unlike EndDateTime, no
                    // minute is removed.
                    result = DateTimeOffset.Parse(data.End.DateTimeRaw).ToLocalTime();
                }
                else //all day event, no real time is provided for the end date
                {
                    // A date-only end parses to midnight of that date, which is the day after the
                    // last covered day.
                    result = data.End != null ? DateTimeOffset.Parse(data.End.Date) : DateTimeOffset.MinValue;
                }

                return result;
            }
        }

        public DateTimeOffset StartDateTime
        {
            get
            {
                DateTimeOffset result;
                if (data.Start.DateTimeDateTimeOffset.HasValue)
                {
                    // LocalDateTime gives a local clock time, which turns back into an offset
                    // value using the local offset.
                    result = data.Start.DateTimeDateTimeOffset.Value.LocalDateTime;
                }
                else //all day event, no real time is provided for the start date
                {
                    result = data.Start != null ? DateTimeOffset.Parse(data.Start.Date) : DateTimeOffset.MinValue;
                }

                return result;
            }
        }

        public DateTimeOffset EndDateTime
        {
            get
            {
                DateTimeOffset result;
                if (data.End?.DateTimeDateTimeOffset.HasValue == true)
                {
                    result = data.End.DateTimeDateTimeOffset.Value.LocalDateTime;
                    //if event ends at 12AM then sub 1 min for ease of calculation
                    if (result.TimeOfDay == TimeSpan.Zero)
                    {
                        // A midnight end is moved to 23:59 of the previous day, so date
                        // comparisons place the end on the last day actually covered.
                        result = result.AddMinutes(-1);
                    }
                }
                else //all day event, no real time is provided for the end date
                {
                    //if event ends at 12AM then sub 1 min for ease of calculation
                    if (data.End != null)
                    {
                        var dt = DateTimeOffset.Parse(data.End.Date);
                        // A date-only end equal to the start is kept as a zero-length event;
                        // otherwise an end date of Wednesday becomes Tuesday 23:59.
                        result = dt == StartDateTime ? dt : dt.AddMinutes(-1);
                    }
                    else
                    {
                        result = DateTimeOffset.MinValue;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Picks one of three layouts: full-day shows only the month and day; multi-day shows two
        /// dates, with times unless both ends fall at midnight; anything else shows the start date
        /// and time and only the end time. With the 12-hour setting in the current year, 9:00 to
        /// 10:30 gives "&lt;month&gt; &lt;day&gt;, 9:00 AM to 10:30 AM".
        /// </summary>
        private string GetDetailedDateText(bool includeTzDiff)
        {
            //gather data
            bool eventIsInDiffTZ = includeTzDiff && timeZone?.HasSameRules(MainWindowVM.Inst.CurrentTZ) == false;
            bool addLocalTime = false;
            bool use24HrDisplay = AstrlHb.Inst.Settings.Use24HrDisplay;
            string detailText;
            // The year is shown only when the start falls in another year; the end's year is not
            // checked.
            bool sameYear = StartDate.Year == DateTimeOffset.Now.Year;

            //determine output
            if (IsFullDayEvent)
            {
                // The "M" standard format gives the culture's month and day pattern.
                detailText = $"{StartDateTime:M} (all day)";
            }
            else if (IsMultiDay)
            {
                // When both ends fall at midnight only dates are shown, and EndDateTime is used so
                // the last covered day appears rather than the exclusive end.
                if (StartDateTime.TimeOfDay == TimeSpan.Zero && ActualEndDateTime.TimeOfDay == TimeSpan.Zero)
                {
                    detailText = sameYear ? $"{StartDateTime:MMMM d} to {EndDateTime:MMMM d}" : $"{StartDateTime:MMMM d, yyyy} to {EndDateTime:MMMM d, yyyy}";
                }
                else
                {
                    addLocalTime = true;

                    string dateRule = string.Empty;

                    if (sameYear)
                    {
                        dateRule = use24HrDisplay ? "MMMM d, HH:mm" : "MMMM d, h:mm tt";
                    }
                    else
                    {
                        dateRule = use24HrDisplay ? "MMMM d, yyyy HH:mm" : "MMMM d, yyyy h:mm tt";
                    }

                    detailText = $"{StartDateTime.ToString(dateRule)} to {ActualEndDateTime.ToString(dateRule)}";
                }
            }
            else
            {
                addLocalTime = true;

                string dateRule = string.Empty;
                string hourRule = use24HrDisplay ? "HH:mm" : "h:mm tt";

                if (sameYear)
                {
                    dateRule = use24HrDisplay ? "MMMM d, HH:mm" : "MMMM d, h:mm tt";
                }
                else
                {
                    dateRule = use24HrDisplay ? "MMMM d, yyyy HH:mm" : "MMMM d, yyyy h:mm tt";
                }

                detailText = $"{StartDateTime.ToString(dateRule)} to {ActualEndDateTime.ToString(hourRule)}";
            }

            // The note is added only when the caller asks for it, the zone differs, and times are
            // actually shown.
            if (eventIsInDiffTZ && addLocalTime)
            {
                detailText += " (local time)";
            }

            return detailText;
        }

        /// <summary>
        /// Plain text without the local-time note.
        /// </summary>
        public string DetailedDateText => GetDetailedDateText(false);

        /// <summary>
        /// Adds the local-time note when the event's zone has rules different from the user's
        /// current zone.
        /// </summary>
        public string DetailedDateTextTZ => GetDetailedDateText(true);

        /// <summary>
        /// Set by the constructor when the event or calendar zone id could not be resolved.
        /// </summary>
        protected bool HasAmbiguousTZ = false;
        /// <summary>
        /// Null when no zone id was found or it could not be resolved; comparisons against it use
        /// ?. with == false, so null behaves as the same zone.
        /// </summary>
        protected TimeZoneInfo timeZone;
        public string TimeZoneText
        {
            get
            {
                return timeZone?.DisplayName ?? "";
            }
        }

        public string TenativeColor
        {
            get
            {
                if (!string.IsNullOrEmpty(data.ColorId))
                {
                    // ColorId must be a numeric key present in the event color table; the Classic
                    // shade is used here.
                    int colorId = int.Parse(data.ColorId);
                    return GoogleColorHelper.EventColorDict[colorId].Classic;
                }
                else if (!string.IsNullOrEmpty(CalColor))
                {
                    // Without an event color, a faded form of the calendar color is used.
                    return GoogleColorHelper.GetFadedColor(CalColor);
                }
                return "#fff";
            }
        }

        /// <summary>
        /// Cached calendar color; being protected internal, subclasses and the assembly can preset
        /// it and skip the lookup.
        /// </summary>
        protected internal string calColor;
        public string CalColor
        {
            get
            {
                if (string.IsNullOrEmpty(calColor))
                {
                    var cal = AstrlHb.Inst.GCal.GetCachedCalendar(GAccountId, CalId);
                    if (cal != null)
                    {
                        // The calendar's color key is mapped to its Modern variant; with no cached
                        // calendar the default calendar color is used instead.
                        var newColor = GoogleColorHelper.CalendarColorDict[cal.Color];
                        calColor = newColor.Modern;
                    }
                    else
                    {
                        calColor = GoogleColorHelper.DefaultGoogleCalColor;
                    }
                }
                return calColor;
            }
        }

        private string calendarName;
        public string CalendarName
        {
            get
            {
                if (string.IsNullOrEmpty(calendarName))
                {
                    var cal = AstrlHb.Inst.GCal.GetCachedCalendar(GAccountId, CalId);
                    if (cal != null)
                    {
                        calendarName = cal.Summary;
                    }
                    else
                    {
                        // An empty name is stored, but since the check is IsNullOrEmpty the lookup
                        // runs again on every access until a name is found.
                        calendarName = "";
                    }
                }
                return calendarName;
            }
        }

        public string MultiDayTextColor
        {
            get
            {
                // Past events shown faded get the darker grey text; all others get the light one.
                return useFaded ? "#999" : "#eee";
            }
        }

        public Color MultiDayTextColorObj
        {
            get
            {
                return HexColorConverter.ConvertFromHex(useFaded ? "#999" : "#eee");
            }
        }

        public string ColorClassic
        {
            get
            {
                if (!string.IsNullOrEmpty(data.ColorId))
                {
                    int colorId = int.Parse(data.ColorId);
                    var colors = GoogleColorHelper.EventColorDict[colorId];

                    // Uses the Modern faded or adjusted variants despite the property's name.
                    return useFaded ? colors.ModernFaded : colors.ModernAdjusted;
                }
                else if (!string.IsNullOrEmpty(CalColor))
                {
                    return useFaded ? GoogleColorHelper.GetFadedColor(CalColor) : CalColor;
                }
                return "#fff";
            }
        }

        public Color ColorDarkObj
        {
            get
            {
                // The dark shade is derived from ColorClassic, so it also follows the fading rule.
                return HexColorConverter.ConvertFromHex(GoogleColorHelper.GetDarkColor(ColorClassic));
            }
        }

        public Color ColorClassicObj
        {
            get
            {
                return HexColorConverter.ConvertFromHex(ColorClassic);
            }
        }

        protected bool useFaded
        {
            get
            {
                // Recomputed on each access against the current time, so an event becomes faded
                // once it has ended, measured by its displayed end, and only when the setting is
                // on.
                return (ActualEndDateTime < DateTimeOffset.Now && AstrlHb.Inst.Settings.FadePastEvents);
            }
        }

        public string Color
        {
            get
            {
                if (!string.IsNullOrEmpty(data.ColorId))
                {
                    int colorId = int.Parse(data.ColorId);
                    var colors = GoogleColorHelper.EventColorDict[colorId];

                    // Past events use the extra-faded variant here, a stronger fade than
                    // ColorClassic uses.
                    return useFaded ? colors.ModernExtraFaded : colors.Modern;
                }
                else if (!string.IsNullOrEmpty(CalColor))
                {
                    return useFaded ? GoogleColorHelper.GetFadedColor(CalColor) : CalColor;
                }
                return "#fff";
            }
        }

        public string OriginalColor
        {
            get
            {
                // Same lookup as Color but ignores fading, so it always gives the full event or
                // calendar color.
                if (!string.IsNullOrEmpty(data.ColorId))
                {
                    int colorId = int.Parse(data.ColorId);
                    var colors = GoogleColorHelper.EventColorDict[colorId];

                    return colors.Modern;
                }
                else if (!string.IsNullOrEmpty(CalColor))
                {
                    return CalColor;
                }
                return "#fff";
            }
        }
    }
}
