/*
 * Wraps the Google Calendar API for one account at a time: listing calendars, reading colours, and
 * reading, listing, creating, updating, patching, moving and deleting events. Each public method
 * builds a fresh CalendarService from the account's access token, runs one request (or, for event
 * listing, a chain of paged requests) and returns a GCalClientResult together with the response
 * object. Failures never escape as exceptions. Google API errors are turned into a result code by
 * the base class's HandleGCalException. Any other exception is passed to Logger.CaptureException
 * and leaves the result at UnknownError with a null or empty payload.
 */
using Astral.Core.Calendar.UI.Events;
using Astral.Core.GoogOAuth;
using Astral.Data.Google;
using Astral.Data.Log;
using Google;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using GGEvent = Google.Apis.Calendar.v3.Data.Event;

namespace Astral.Core.Clients;

/// <summary>
/// Holds no state between calls apart from the constant application name, so one instance can serve
/// several accounts.
/// </summary>
public class GCalClient : GBaseClient
{
    /// <summary>
    /// Sent as the ApplicationName on every service this client builds.
    /// </summary>
    private const string AppName = "Astral";

    public GCalClient()
    {
    }

    /// <summary>
    /// The access token is used as it is, with no refresh step here, so callers must supply an
    /// account whose token is still current. A new service is built for each call rather than
    /// cached, so a token that changes on the account takes effect on the next request.
    /// </summary>
    private CalendarService CreateCalService(GoogleAccount gAccount)
    {
        var credential = GoogleCredential.FromAccessToken(gAccount.AccessToken);
        return new CalendarService(new BaseClientService.Initializer
        {
            HttpClientInitializer = credential,
            ApplicationName = AppName,
            GZipEnabled = true
        });
    }

    public async Task<(GCalClientResult res, CalendarList? calendarList)> GetCalendarList(GoogleAccount gAccount)
    {
        // Starts as UnknownError so that a non-API exception, which only gets logged, still leaves
        // the caller with a failure code.
        var result = GCalClientResult.UnknownError;
        CalendarList? calendarList = null;
        try
        {
            var service = CreateCalService(gAccount);
            // Issues a single List call and returns only the first page of the calendar list that
            // the API sends back.
            calendarList = await service.CalendarList.List().ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, calendarList);
    }

    /// <summary>
    /// The fully qualified Calendar type is used because Calendar would otherwise be ambiguous with
    /// other namespaces this file imports.
    /// </summary>
    public async Task<(GCalClientResult res, Google.Apis.Calendar.v3.Data.Calendar? calendar)> GetCalendar(GoogleAccount gAccount, string calId)
    {
        var result = GCalClientResult.UnknownError;
        Google.Apis.Calendar.v3.Data.Calendar? calendar = null;
        try
        {
            var service = CreateCalService(gAccount);
            calendar = await service.Calendars.Get(calId).ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, calendar);
    }

    public async Task<(GCalClientResult res, Colors? colors)> GetColorMapping(GoogleAccount gAccount)
    {
        var result = GCalClientResult.UnknownError;
        Colors? colors = null;
        try
        {
            var service = CreateCalService(gAccount);
            // Colors.Get takes no calendar id; it fetches the palette for the account, which
            // callers use to resolve colour ids on calendars and events.
            colors = await service.Colors.Get().ExecuteAsync();
            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }
        return (result, colors);
    }

    public async Task<(GCalClientResult result, GGEvent? googleEvent)> MoveEvent(GoogleAccount gAccount, string currentCalId, string eventId, string targetCalId)
    {
        var result = GCalClientResult.UnknownError;
        GGEvent? eventToReturn = null;
        try
        {
            var calService = CreateCalService(gAccount);
            // Move takes the event out of currentCalId and places it in targetCalId. The returned
            // event reflects its new calendar.
            var eventEditReq = calService.Events.Move(currentCalId, eventId, targetCalId);
            eventToReturn = await eventEditReq.ExecuteAsync();

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, eventToReturn);
    }
    
    public async Task<(GCalClientResult res, GGEvent? googleEvent)> GetSingleEvent(GoogleAccount gAccount, string calId, string eventId)
    {
        var result = GCalClientResult.UnknownError;
        GGEvent? eventToReturn = null;
        try
        {
            var calService = CreateCalService(gAccount);
            var eventEditReq = calService.Events.Get(calId, eventId);
            eventToReturn = await eventEditReq.ExecuteAsync();

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, eventToReturn);
    }

    /// <summary>
    /// Sends a full replacement of the event built from the edit view model, so any field left out
    /// of the built event is cleared on the server rather than kept.
    /// </summary>
    public async Task<(GCalClientResult res, GGEvent? googleEvent)> UpdateEvent(GoogleAccount gAccount, EventEditVM updatedEvent)
    {
        var result = GCalClientResult.UnknownError;
        GGEvent? eventToReturn = null;
        try
        {
            var calService = CreateCalService(gAccount);
            // The event body comes from the view model, while the calendar and event ids for the
            // request path come from its CalId and EventId.
            var googEvent = updatedEvent.GetUpdatedGoogleEvent(true);
            var eventEditReq = calService.Events.Update(googEvent, updatedEvent.CalId, updatedEvent.EventId);
            if (updatedEvent.EditAddGoogleMeet)
            {
                // Version 1 lets the API act on the conference data in the request body. Without
                // it, a request to add a Meet link is not applied.
                eventEditReq.ConferenceDataVersion = 1;
            }

            eventToReturn = await eventEditReq.ExecuteAsync();

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, eventToReturn);
    }

    /// <summary>
    /// Unlike UpdateEvent, this sends only the fields set on eventUpdates, so unset fields keep
    /// their current server values.
    /// </summary>
    public async Task<(GCalClientResult res, GGEvent? googleEvent)> PatchEvent(GoogleAccount gAccount, GoogleEvent eventUpdates, string calId, string eventId, bool addingConf)
    {
        var result = GCalClientResult.UnknownError;
        GGEvent? eventToReturn = null;
        try
        {
            var calService = CreateCalService(gAccount);
            var eventEditReq = calService.Events.Patch(eventUpdates, calId, eventId);
            if (addingConf)
            {
                eventEditReq.ConferenceDataVersion = 1;
            }

            eventToReturn = await eventEditReq.ExecuteAsync();

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, eventToReturn);
    }

    /// <summary>
    /// Runs in one of two modes. A full fetch is bounded by a time window; an incremental fetch
    /// starts from a saved sync token. It returns the mapped events and the sync token for the next
    /// incremental call.
    /// </summary>
    public async Task<(GCalClientResult result, List<GoogleEvent> events, string syncToken)> GetEvents(GoogleAccount gAccount, string calendarId, DateTimeOffset? timeMin = null, string syncToken = "")
    {
        var result = GCalClientResult.UnknownError;
        var returnSyncToken = "";
        var eventList = new List<GoogleEvent>();
        // With no timeMin given, the window starts 1092 days (3 × 364) before now.
        timeMin ??= DateTimeOffset.Now.AddDays(-3 * 364);
        try
        {
            var calService = CreateCalService(gAccount);
            // The calendar id is passed as is; the library encodes it when building the path.
            // Mapped events keep the same id.
            var eventReq = calService.Events.List(calendarId);
            // Asks the API to expand recurring events into their individual instances.
            eventReq.SingleEvents = true;
            eventReq.MaxResults = 2000;
            // The sync-token branch sets no time bounds, and ShowDeleted is turned on so that
            // cancelled events come back in the delta and can be removed locally.
            if (!string.IsNullOrEmpty(syncToken))
            {
                eventReq.SyncToken = syncToken;
                eventReq.ShowDeleted = true;
            }
            else
            {
                eventReq.TimeMinDateTimeOffset = timeMin;
                // The window spans 2184 days from timeMin. With the default start of now minus
                // 1092 days, it ends about 1092 days after now.
                eventReq.TimeMaxDateTimeOffset = timeMin.Value.AddDays(6 * 364);
            }

            var hasMoreItems = false;
            do
            {
                // Re-executes the same request object each time. Only its PageToken changes
                // between iterations, so the filters set above apply to every page.
                var events = await eventReq.ExecuteAsync();
                if (events.Items.Count > 0)
                {
                    var mappedEvents = EventMapper.MapEventsToGoogleEvents(events.Items);
                    foreach (var mappedEvent in mappedEvents)
                    {
                        // Each mapped event is tagged with the owning account's local id and the
                        // calendar it was listed from, because the API items carry neither.
                        mappedEvent.GAccountId = gAccount.LocalStorageId;
                        mappedEvent.CalId = calendarId;
                    }

                    eventList.AddRange(mappedEvents);

                }
                if (!string.IsNullOrEmpty(events.NextPageToken))
                {
                    eventReq.PageToken = events.NextPageToken;
                    hasMoreItems = true;
                    // Pauses one second between page requests, so a calendar spanning many pages
                    // takes at least that many seconds to fetch.
                    await Task.Delay(1000);
                }
                else
                {
                    hasMoreItems = false;
                    // The API supplies the next sync token only on the last page, so it is
                    // captured here and nowhere else.
                    returnSyncToken = events.NextSyncToken;
                }
            } while (hasMoreItems);

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            // HTTP 410 Gone means the supplied sync token was rejected. The token is logged before
            // the general handling maps the error.
            if (ex.HttpStatusCode == HttpStatusCode.Gone)
            {
                Logger.Log("Events sync token not valid anymore, sync token used: " + syncToken);
            }
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        // On failure, eventList may still hold events from pages read before the error, while the
        // returned sync token stays empty.
        return (result, eventList, returnSyncToken);
    }

    internal async Task<(GCalClientResult res, GGEvent? googleEvent)> CreateEvent(GoogleAccount gAccount, EventEditVM creatingEvent)
    {
        var result = GCalClientResult.UnknownError;
        GGEvent? createdEvent = null;
        try
        {
            var calService = CreateCalService(gAccount);
            // The target calendar comes from EditCalId, the calendar chosen in the edit form,
            // rather than from CalId.
            var eventEditReq = calService.Events.Insert(creatingEvent.ToGoogleEvent(), creatingEvent.EditCalId);
            if (creatingEvent.EditAddGoogleMeet)
            {
                eventEditReq.ConferenceDataVersion = 1;
            }

            createdEvent = await eventEditReq.ExecuteAsync();

            result = GCalClientResult.Ok;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, createdEvent);
    }

    internal async Task<GCalClientResult> DeleteEvent(GoogleAccount gAccount, EventCommon selectedEvent)
    {
        var result = GCalClientResult.UnknownError;
        try
        {
            var calService = CreateCalService(gAccount);
            var eventDeleteReq = calService.Events.Delete(selectedEvent.CalId, selectedEvent.EventId);
            var rerturnValue = await eventDeleteReq.ExecuteAsync();
            // Any non-empty response string is reported as EventCreationFailed. An empty or null
            // response counts as success.
            result = string.IsNullOrEmpty(rerturnValue) ? GCalClientResult.Ok : GCalClientResult.EventCreationFailed;
        }
        catch (GoogleApiException ex)
        {
            result = HandleGCalException(ex);
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

}
