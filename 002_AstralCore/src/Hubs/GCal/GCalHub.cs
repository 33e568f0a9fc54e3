/*
 * Acts as an in-memory cache in front of GCalClient for any number of Google accounts. It keeps
 * calendar lists, a color palette, per-calendar event lists and per-calendar sync tokens in
 * dictionaries keyed by account id or by a calendar dictionary key. Read methods answer from these
 * caches. GetCalendarList, GetColors and GetEvents call the API only when an entry is missing,
 * stale or explicitly broken, then fold the results back in. Events and sync tokens are saved and
 * loaded together through CalendarEventStore, and the disk load runs once, guarded by
 * LoadedEvents, before GetEvents or getEventsCache read the cache.
 */
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Clients;
using Astral.Core.Data;
using Astral.Core.Data.Events;
using Astral.Core.GoogOAuth;
using Astral.Core.Storage;
using Astral.Data.Log;
using Astral.Data.Storage;
using Astral.Data.Utils;
using Astral.WinUI.Helpers;
using Google.Apis.Calendar.v3.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Astral.Data.Google;

namespace Astral.Core.Hubs.GCal;
//we are a data store for our clients to use
//we mostly need to be a go-between based for pulling values from cache and getting them from the API
public class GCalHub : IGCalHub
{
    /// <summary>
    /// Single API client created in the constructor and shared by every remote call in this hub.
    /// </summary>
    private readonly GCalClient calClient;
    
    public EventHandler<List<GoogleEvent>> GoogleEventsUpdated;


    public GCalHub()
    {
        calClient = new GCalClient();
    }

    /// <summary>
    /// Set to true after the first LoadCalEventsFromDisk attempt, whether it succeeded or not. This
    /// stops GetEvents and getEventsCache from loading again, which would replace newer in-memory
    /// caches with the disk copy.
    /// </summary>
    public bool LoadedEvents { get; private set; } = false;


    //cache cooldown of 24 hours for the calendar list
    public TimeSpan CalListRefreshTimeSpan = TimeSpan.FromDays(1);

    //cache cooldown of 10 minutes for events
    public TimeSpan CalendarRefreshTimeSpan = TimeSpan.FromMinutes(10);

    //cache cooldown of 1 week for event colors
    public TimeSpan ColorsRefreshTimeSpan = TimeSpan.FromDays(7);

    /// <summary>
    /// Time the color palette was last fetched; MinValue makes the first GetColors call treat the
    /// cache as stale.
    /// </summary>
    private DateTimeOffset colorsLU { get; set; } = DateTimeOffset.MinValue;
    /// <summary>
    /// Cached palette; it starts empty, and GetColors treats an empty or null Event__ collection as
    /// a cache miss.
    /// </summary>
    private Colors colors { get; set; } = new Colors();

    /// <summary>
    /// Display color per calendar dictionary key, filled by GetCalendarList and read by
    /// GetCachedCalColor.
    /// </summary>
    private Dictionary<string, string> cachedColorDict { get; set; } = new();

    /// <summary>
    /// Calendars for all accounts in one list; GetCalendarList replaces one account's entries as a
    /// group after each successful fetch.
    /// </summary>
    private List<SavedCalendarEntry> calList { get; set; } = new();

    /// <summary>
    /// Last-updated stamps keyed by calendar dictionary key; RemoveAccount clears entries per
    /// calendar.
    /// </summary>
    private Dictionary<string, DateTimeOffset> calListLuDict { get; set; } = new();

    /// <summary>
    /// Time each account's calendar list was last fetched; a missing key is read as MinValue, so
    /// that account's list counts as stale.
    /// </summary>
    private Dictionary<Guid, DateTimeOffset> accountLUDict { get; set; } = new();

    /// <summary>
    /// Time each calendar's events were last merged by updateEventCache.
    /// </summary>
    private Dictionary<string, DateTimeOffset> eventsLUDictionary { get; set; } = new();

    /// <summary>
    /// Sync token per calendar dictionary key, handed back to the client on the next GetEvents so
    /// only changes come back; saved and loaded together with the event cache.
    /// </summary>
    private Dictionary<string, string> eventsSyncTokenDictionary { get; set; } = new();

    //this is a list of all the fetched events, it is invalidated when refetched on a per calendar basis
    private Dictionary<string, List<GoogleEvent>> cachedEventsDictionary { get; set; } = new();

    /// <summary>
    /// Does nothing when no accounts are stored; otherwise it loads the accounts first and then
    /// asks CalUICore to reload events, passing true.
    /// </summary>
    public async Task UpdateAllEvents()
    {
        if (AstrlHb.Inst.GAccts.HasStoredAccounts())
        {
            await AstrlHb.Inst.GAccts.GetAccounts();
            await CalUICore.Inst.LoadEvents(true);
        }
    }

    /// <summary>
    /// Looks up the calendar by dictionary key in calList; an unknown key or a null TimeZone yields
    /// an empty string.
    /// </summary>
    public string GetCalendarTZ(string calDictId)
    {
        var cal = calList.FirstOrDefault(c => c.DictId == calDictId);
        return cal?.TimeZone ?? string.Empty;
    }

    /// <summary>
    /// Writes the event cache and the sync tokens in one call so a later load restores tokens that
    /// match the events; a false result is only logged.
    /// </summary>
    public async Task SaveCalEventsToDisk()
    {
        var result =
            await CalendarEventStore.SaveEventsAsync(cachedEventsDictionary, eventsSyncTokenDictionary);
        if (result == false)
        {
            Logger.Log(Sentry.SentryLevel.Error, $"Calendar events save failure", null);
        }
    }

    public async Task LoadCalEventsFromDisk()
    {
        var loadStatus = await CalendarEventStore.LoadEventsAsync();
        // On success both dictionaries are replaced wholesale, with null collections swapped for
        // empty ones so later lookups and ContainsKey calls have a dictionary to work on.
        if (loadStatus.Status == true)
        {
            cachedEventsDictionary = loadStatus.Events ?? new Dictionary<string, List<GoogleEvent>>();
            eventsSyncTokenDictionary = loadStatus.SyncTokenDict ?? new Dictionary<string, string>();
        }
        else
        {
            Logger.Log(Sentry.SentryLevel.Error, $"Problem loading cal events from disk", loadStatus);
        }

        // Marked loaded even after a failed load, so the failure is not retried and the caches
        // stay as they were.
        LoadedEvents = true;
    }

    /// <summary>
    /// Returns the account's calendars. It refetches from the API when none are cached for the
    /// account or the last fetch is older than CalListRefreshTimeSpan. A missing account or a
    /// failed call gives AccountError with an empty list.
    /// </summary>
    public async Task<(CalendarOpsResult status, List<SavedCalendarEntry> cals)>
        GetCalendarList(Guid gAccountId)
    {
        var cals = new List<SavedCalendarEntry>();
        var result = CalendarOpsResult.UnknownError;

        //lets get our calendar list
        var gAccount =
            await AstrlHb.Inst.GAccts.GetAccount(gAccountId);
        if (gAccount != null)
        {
            //only pull cal list if cals don't exist or otherwise stale
            var hasCals = calList.Any(c => c.GAccountId == gAccountId);
            // A missing stamp becomes MinValue, so its age always exceeds the refresh span and the
            // list is refetched.
            var lastUpdated = accountLUDict.ContainsKey(gAccountId)
                ? accountLUDict[gAccountId]
                : DateTimeOffset.MinValue;
            // Example: with the default one-day span, a list fetched 25 hours ago is refetched,
            // while one fetched 3 hours ago is served from calList.
            var requireUpdate = hasCals == false ||
                                DateTimeOffset.UtcNow.Subtract(lastUpdated) > CalListRefreshTimeSpan;

            if (requireUpdate)
            {
                var (callResult, calendarList) = await calClient.GetCalendarList(gAccount);
                if (callResult == GCalClientResult.Ok)
                {
                    // First calendar flagged Primary; used further down to fill in a missing
                    // account email and account color.
                    SavedCalendarEntry primaryCal = default;

                    var orderIndex = 0;
                    // Calendars whose Id contains either substring are skipped and never reach
                    // calList or cachedColorDict. orderIndex counts only the kept calendars,
                    // giving 0, 1, 2 and so on in API order.
                    foreach (var cal in calendarList.Items.Where(c =>
                                 c.Id.Contains("holiday@group.v.calendar.google.com") == false &&
                                 c.Id.Contains("addressbook#contacts") == false))
                    {
                        // Visibility is carried over from a cached entry with the same account and
                        // Id, so a refresh does not reset a hidden calendar; new calendars default
                        // to visible.
                        var tcal = calList.FirstOrDefault(c => c.Id == cal.Id && c.GAccountId == gAccountId);
                        var visible = true;
                        if (tcal != null)
                        {
                            visible = tcal.Visible;
                        }

                        var calVm = new SavedCalendarEntry(cal, orderIndex++, visible, gAccountId);
                        // Only the first calendar flagged Primary is kept if more than one is
                        // flagged.
                        if (primaryCal == null)
                        {
                            if (calVm.Entry.Primary == true)
                            {
                                primaryCal = calVm;
                            }
                        }

                        cals.Add(calVm);
                        // Indexes the helper's color table with the calendar's Color value; a null
                        // Modern entry falls back to the default calendar color.
                        cachedColorDict[calVm.DictId] =
                            GoogleColorHelper.CalendarColorDict[calVm.Color]?.Modern ??
                            GoogleColorHelper.DefaultGoogleCalColor;
                    }

                    // Tracks whether account data was filled in, so UpdateAccount runs at most
                    // once per refresh.
                    var savedData = false;
                    // An account with no email takes the primary calendar's Id, or a fixed label
                    // when there is no primary calendar.
                    if (string.IsNullOrEmpty(gAccount.Data.AccountInfo.Email))
                    {
                        if (primaryCal != null)
                        {
                            //often the Id is the email address so roll with it
                            gAccount.Data.AccountInfo.Email = primaryCal.Id;
                        }
                        else
                        {
                            gAccount.Data.AccountInfo.Email = "Google Account";
                        }

                        savedData = true;
                    }

                    // The account color is set only while empty, from the primary calendar's
                    // color, and stays empty when there is no primary calendar.
                    if (string.IsNullOrEmpty(gAccount.CalColor) && primaryCal != null)
                    {
                        gAccount.CalColor = GoogleColorHelper.CalendarColorDict[primaryCal.Color]?.Modern ??
                                            GoogleColorHelper.DefaultGoogleCalColor;
                        savedData = true;
                    }

                    if (savedData)
                    {
                        await AstrlHb.Inst.GAccts.UpdateAccount(gAccount);
                    }

                    //get existing from in-memory cache for the user
                    foreach (var existingCal in calList.Where(c => c.GAccountId == gAccountId).ToList())
                    {
                        // The ToList copy in the loop header lets entries be removed from calList
                        // while iterating. Removal happens only after a successful fetch, so a
                        // failed call leaves the old list in place.
                        calList.Remove(existingCal);
                    }

                    // Replacing the account's entries instead of merging means calendars deleted
                    // on the server also drop out of the cache.
                    calList.AddRange(cals);
                    // The stamp is written after the swap, so calls within the refresh window
                    // return this list without calling the API.
                    accountLUDict[gAccountId] = DateTimeOffset.UtcNow;

                    result = CalendarOpsResult.Ok;
                }
                else
                {
                    result = CalendarOpsResult.AccountError;
                }
            }
            else
            {
                //we return the saved cals
                cals = calList.Where(c => c.GAccountId == gAccountId).ToList();
                result = CalendarOpsResult.Ok;
            }
        }
        else
        {
            result = CalendarOpsResult.AccountError;
        }

        return new ValueTuple<CalendarOpsResult, List<SavedCalendarEntry>>(result, cals);
    }

    /// <summary>
    /// Builds the dictionary key from account and calendar id and returns the cached Summary; an
    /// uncached calendar or a null Summary gives an empty string.
    /// </summary>
    public string GetCachedCalendarName(Guid gAccountId, string calId)
    {
        var calDictId = CalendarHelpers.GetDictCalId(gAccountId, calId);
        var cal = calList.FirstOrDefault(c => c.DictId == calDictId);

        return cal?.Summary ?? "";
    }

    /// <summary>
    /// Unknown keys fall back to the default calendar color instead of returning null.
    /// </summary>
    public string GetCachedCalColor(string calDictId)
    {
        var foundColor = cachedColorDict.TryGetValue(calDictId, out var color);

        return foundColor ? color : GoogleColorHelper.DefaultGoogleCalColor;
    }

    /// <summary>
    /// Fetches the palette when the cache has no event colors or the last fetch is older than
    /// CalListRefreshTimeSpan. There is one palette field for all accounts, so a fetch for any
    /// account fills it for every account.
    /// </summary>
    public async Task<(CalendarOpsResult status, Colors? colors)> GetColors(Guid gAccountId)
    {
        var result = CalendarOpsResult.UnknownError;
        Colors? col = null;
        var gAccount = await AstrlHb.Inst.GAccts.GetAccount(gAccountId);
        // The null-conditional chain makes a null palette or a null Event__ count as a miss, as an
        // empty one does.
        if (colors?.Event__?.Any() != true ||
            DateTimeOffset.UtcNow.Subtract(colorsLU) > CalListRefreshTimeSpan)
        {
            // The deconstructed colors local hides the field of the same name, which is why the
            // cache write below goes through this.colors.
            var (callResult, colors) = await calClient.GetColorMapping(gAccount);
            if (callResult == GCalClientResult.Ok)
            {
                col = colors;
                //update cache
                this.colors = col;
                colorsLU = DateTimeOffset.UtcNow;
                // A failed call leaves the result as UnknownError with null colors and keeps the
                // old palette and timestamp.
                result = CalendarOpsResult.Ok;
            }
        }
        else
        {
            // Served from the cache.
            col = colors;
            result = CalendarOpsResult.Ok;
        }

        return new(result, col);
    }


    /// <summary>
    /// Merges one sync result into a calendar's cache and records its token and time. Every
    /// incoming event whose Id is already cached removes the cached copy, and the removed copies
    /// are returned. Incoming events flagged IsDeleted are not added back, so a deletion only
    /// removes. Example: cache {A, B} with incoming {B', C, A deleted} leaves the cache {B', C} and
    /// returns [B, A].
    /// </summary>
    private async Task<List<GoogleEvent>> updateEventCache(string dictCalId, string syncToken,
        List<GoogleEvent> eventList)
    {
        var deletedEvents = new List<GoogleEvent>();
        //cache event list
        eventsLUDictionary[dictCalId] = DateTimeOffset.UtcNow;
        eventsSyncTokenDictionary[dictCalId] = syncToken;

        if (cachedEventsDictionary.ContainsKey(dictCalId))
        {
            var pastEvents = cachedEventsDictionary[dictCalId];
            foreach (var newEvent in eventList)
            {
                var oldEvent = pastEvents.FirstOrDefault(e => e.Id == newEvent.Id);
                if (oldEvent != null)
                {
                    // Removal works on the same list instance stored in the dictionary, so the
                    // cache changes in place.
                    pastEvents.Remove(oldEvent);
                    deletedEvents.Add(oldEvent);
                }
            }

            //add non-deleted events
            pastEvents.AddRange(eventList.Where(e => !e.IsDeleted));

            //replace dict val
            cachedEventsDictionary[dictCalId] = pastEvents;
        }
        else
        {
            // First sync for this calendar: only non-deleted events are kept, and no replaced
            // events are reported.
            cachedEventsDictionary[dictCalId] = eventList.Where(e => !e.IsDeleted).ToList();
        }

        return deletedEvents;
    }

    /// <summary>
    /// A missing key returns an empty string rather than null; GetEvents sends null instead only
    /// when breaking the cache.
    /// </summary>
    private string getEventsSyncToken(string dictCalId)
    {
        if (eventsSyncTokenDictionary.ContainsKey(dictCalId))
        {
            return eventsSyncTokenDictionary[dictCalId];
        }

        return string.Empty;
    }

    /// <summary>
    /// Makes sure the disk cache is loaded once. It then returns the cached list for the key
    /// itself, not a copy, or a new empty list that is not stored.
    /// </summary>
    private async Task<List<GoogleEvent>> getEventsCache(string dictCalId)
    {
        if (!LoadedEvents)
        {
            await LoadCalEventsFromDisk();
        }

        if (cachedEventsDictionary?.ContainsKey(dictCalId) == true)
        {
            return cachedEventsDictionary[dictCalId];
        }

        return new List<GoogleEvent>();
    }

    /// <summary>
    /// Flattens every cached calendar into EventCommon wrappers, with no date filter and no disk
    /// load.
    /// </summary>
    public List<EventCommon> GetCachedEvents()
    {
        var allEvents = new List<EventCommon>();
        foreach (var calKvp in cachedEventsDictionary)
        {
            allEvents.AddRange(calKvp.Value.Select(e => new EventCommon(e)));
        }

        return allEvents;
    }

    /// <summary>
    /// Delegates to getEventsCache, so the first call may trigger the disk load.
    /// </summary>
    public async Task<List<GoogleEvent>> GetCachedEvents(string dictCalId)
    {
        return await getEventsCache(dictCalId);
    }

    /// <summary>
    /// Returns events from the given calendars that overlap the range, each built with that
    /// calendar view model's color and the range's start and end dates. Calendars with no cache
    /// entry are skipped, and no disk load is triggered.
    /// </summary>
    public async Task<List<CalendarEvent>> GetCachedEvents(List<GCalEntryVM> calendars, DateTimeOffset startDt,
        DateTimeOffset endDt)
    {
        var allEvents = new List<CalendarEvent>();
        var colWidth = CalUICore.Inst.ControlWidth / 7d;
        // Dates come from each offset's own Date part, dropping the time of day and the offset.
        var startDate = DateOnly.FromDateTime(startDt.Date);
        var endDate = DateOnly.FromDateTime(endDt.Date);
        foreach (var cal in calendars)
        {
            if (cachedEventsDictionary.TryGetValue(cal.DictId, out var events))
            {
                var calEvents = events
                    .Where(e => DateTimeUtils.EventOverlapsDateRange(e, startDt, endDt))
                    .Select(ev => new CalendarEvent(ev, cal.Color, startDate, endDate));
                allEvents.AddRange(calEvents);
            }
        }

        return allEvents;
    }

    /// <summary>
    /// Covers one day, from midnight to TimeOnly.MaxValue on that date, so events touching any part
    /// of the day are included.
    /// </summary>
    public async Task<List<WeeklyViewEvent>> GetCachedWeeklyViewEvents(List<GCalEntryVM> calendars,
        DateOnly date)
    {
        var allEvents = new List<WeeklyViewEvent>();
        var colWidth = CalUICore.Inst.ControlWidth / 7d;
        var startDateTime = date.ToDateTime(TimeOnly.MinValue);
        var endDateTime = date.ToDateTime(TimeOnly.MaxValue);
        foreach (var cal in calendars)
        {
            if (cachedEventsDictionary.TryGetValue(cal.DictId, out var events))
            {
                var calEvents = events
                    .Where(e => DateTimeUtils.EventOverlapsDateRange(e, startDateTime, endDateTime))
                    .Select(ev => new WeeklyViewEvent(ev));
                allEvents.AddRange(calEvents);
            }
        }

        return allEvents;
    }

    /// <summary>
    /// Same as the one-day overload, but from the start of startDate to the last tick of endDate,
    /// so the end date is inclusive; for example, the 3rd to the 5th covers three full days.
    /// </summary>
    public async Task<List<WeeklyViewEvent>> GetCachedWeeklyViewEvents(List<GCalEntryVM> calendars,
        DateOnly startDate, DateOnly endDate)
    {
        var allEvents = new List<WeeklyViewEvent>();
        var colWidth = CalUICore.Inst.ControlWidth / 7d;
        var startDateTime = startDate.ToDateTime(TimeOnly.MinValue);
        var endDateTime = endDate.ToDateTime(TimeOnly.MaxValue);
        foreach (var cal in calendars)
        {
            if (cachedEventsDictionary.TryGetValue(cal.DictId, out var events))
            {
                var calEvents = events
                    .Where(e =>
                        DateTimeUtils.EventOverlapsDateRange(e, startDateTime, endDateTime))
                    .Select(ev => new WeeklyViewEvent(ev));
                allEvents.AddRange(calEvents);
            }
        }

        return allEvents;
    }

    /// <summary>
    /// Scans every cached calendar, not a chosen subset, and wraps events overlapping the range as
    /// EventCommon.
    /// </summary>
    public List<EventCommon> GetCachedAgendaEvents(DateTimeOffset startDt, DateTimeOffset endDt)
    {
        var allEvents = new List<EventCommon>();
        var colWidth = CalUICore.Inst.ControlWidth / 7d;
        var startDate = DateOnly.FromDateTime(startDt.Date);
        var endDate = DateOnly.FromDateTime(endDt.Date);
        foreach (var calKvp in cachedEventsDictionary)
        {
            //find our cal list to get DictVM so we can add a Color
            var dictVm = CalUICore.Inst.CalendarLists.FirstOrDefault(c => c.DictId == calKvp.Key);

            var calEvents = calKvp.Value
                .Where(e =>
                    DateTimeUtils.EventOverlapsDateRange(e, startDt, endDt))
                .Select(ev => new EventCommon(ev));

            allEvents.AddRange(calEvents);
        }

        return allEvents;
    }

    /// <summary>
    /// Drops both the events and the sync token for a calendar, so the next GetEvents fetch for it
    /// starts without a token; eventsLUDictionary is left as it is.
    /// </summary>
    private async Task ClearEventsCache(string dictCalId)
    {
        if (cachedEventsDictionary.ContainsKey(dictCalId))
        {
            cachedEventsDictionary.Remove(dictCalId);
        }

        if (eventsSyncTokenDictionary.ContainsKey(dictCalId))
        {
            eventsSyncTokenDictionary.Remove(dictCalId);
        }
    }

    /// <summary>
    /// Reads the stored cache from disk instead of memory, leaves the in-memory dictionaries
    /// untouched, and considers only calendars whose keys appear in activeCalIds. It returns the
    /// event with the earliest start after now across those calendars, with no upper bound on how
    /// far ahead, or null when there is none.
    /// </summary>
    public async Task<GoogleEvent?> GetNextEventWithin24HBackground(List<string> activeCalIds)
    {
        GoogleEvent nextEvent = null;
        //check local cache if we shouldn't be attempting to re-fetch 
        var loadStatus = await CalendarEventStore.LoadEventsAsync();
        if (loadStatus.Status == true)
        {
            foreach (var eventList in loadStatus.Events.Where(e => activeCalIds.Contains(e.Key))
                         .Select(e => e.Value))
            {
                var thisEvent = eventList
                    .MinBy(e =>
                    {
                        var dt = DateTimeUtils.GetStartDTO(e);
                        var isFutureEvent = dt > DateTimeOffset.Now;
                        var age = dt.Subtract(DateTimeOffset.Now);
                        return isFutureEvent ? age : TimeSpan.MaxValue;
                    });

                //right now just go for next event
                if (thisEvent != null && DateTimeUtils.GetStartDTO(thisEvent) > DateTimeOffset.Now)
                {
                    // Keeps the earliest start across calendars; on a tie the first calendar found
                    // wins.
                    if (nextEvent == null ||
                        DateTimeUtils.GetStartDTO(thisEvent) < DateTimeUtils.GetStartDTO(nextEvent))
                    {
                        nextEvent = thisEvent;
                    }
                }
            }
        }


        return nextEvent;
    }

    /// <summary>
    /// Same selection as the background variant, but over every in-memory cached calendar, with no
    /// disk read and no calendar filter.
    /// </summary>
    public GoogleEvent? GetNextEventWithin24H()
    {
        GoogleEvent nextEvent = null;
        foreach (var eventList in cachedEventsDictionary.Values)
        {
            var thisEvent = eventList
                .MinBy(e =>
                {
                    // Example: at 10:00 with starts at 09:00, 11:00 and 13:00, the keys are
                    // MaxValue, 1h and 3h, so the 11:00 event is chosen.
                    var dt = DateTimeUtils.GetStartDTO(e);
                    var isFutureEvent = dt > DateTimeOffset.Now;
                    var age = dt.Subtract(DateTimeOffset.Now);
                    return isFutureEvent ? age : TimeSpan.MaxValue;
                });

            //right now just go for next event
            if (thisEvent != null && DateTimeUtils.GetStartDTO(thisEvent) > DateTimeOffset.Now)
            {
                if (nextEvent == null ||
                    DateTimeUtils.GetStartDTO(thisEvent) < DateTimeUtils.GetStartDTO(nextEvent))
                {
                    nextEvent = thisEvent;
                }
            }
        }

        return nextEvent;
    }

    /// <summary>
    /// Replaces the cached copy with the same Id, or appends the event if it is absent, but only
    /// when the calendar already has a cache entry; otherwise nothing is stored and false is
    /// returned. The change stays in memory until SaveCalEventsToDisk runs.
    /// </summary>
    public async Task<bool> UpdateCacheWithLocalEvent(GoogleEvent updatedEvent)
    {
        var updated = false;
        //replace existing local cached event
        var dictCalId = CalendarHelpers.GetDictCalId(updatedEvent.GAccountId, updatedEvent.CalId);
        if (cachedEventsDictionary.TryGetValue(dictCalId, out var eventList))
        {
            var oldEvent = eventList.FirstOrDefault(e => e.Id == updatedEvent.Id);
            if (oldEvent != null)
            {
                eventList.Remove(oldEvent);
            }

            eventList.Add(updatedEvent);
            updated = true;
        }

        return updated;
    }

    /// <summary>
    /// Syncs one calendar with the API and returns either the changes or the full merged cache.
    /// breakCache clears that calendar's events and token and sends no token. On success the result
    /// is merged by updateEventCache. Client errors map to AccountError, ResetSyncError or
    /// UnknownError with an empty list, and the cache is left unchanged.
    /// </summary>
    public async Task<GetEventsReturnModel> GetEvents(Guid gAccountId,
        string calId, string calColor, DateTimeOffset? minTime = default,
        bool getDelta = false, bool breakCache = false)
    {
        var eventsResultStatus = CalendarOpsResult.Ok;
        var oldUpdatedEvents = new List<GoogleEvent>();
        var newUpdatedEvents = new List<GoogleEvent>();
        var list = new List<GoogleEvent>();
        var dictCalId = CalendarHelpers.GetDictCalId(gAccountId, calId);
        // The load has to come before breakCache clears anything; a first-time load afterwards
        // would replace the dictionaries and bring the cleared calendar back from disk.
        if (!LoadedEvents)
        {
            await LoadCalEventsFromDisk();
        }

        if (breakCache)
        {
            await ClearEventsCache(dictCalId);
        }

        var updatedEventsIds = new List<string>();

        var gAccount = await AstrlHb.Inst.GAccts.GetAccount(gAccountId);
        if (gAccount != null)
        {
            //only pass cache if not explicitly breaking 
            var syncToken =
                breakCache
                    ? null
                    : getEventsSyncToken(dictCalId);

            // The token from getEventsSyncToken is an empty string when this calendar has never
            // synced or its cache was cleared.
            var eventsResult =
                await calClient.GetEvents(gAccount, calId, minTime, syncToken);
            if (eventsResult.result == GCalClientResult.Ok)
            {
                // Ids of every event in the sync result, deleted ones included, are reported to
                // the caller.
                updatedEventsIds = eventsResult.events.Select(e => e.Id).ToList();

                //this sets the syncToken in the cache and deletes the events that are deleted
                oldUpdatedEvents = await updateEventCache(dictCalId, eventsResult.syncToken, eventsResult.events);

                // getDelta returns the raw sync result, which can include IsDeleted events that
                // the merge just dropped; otherwise the whole merged list for the calendar is
                // returned.
                if (getDelta == true)
                {
                    //update the cache, so just get the sync results
                    list = eventsResult.events;
                }
                else
                {
                    //get the cache and return that
                    list = await getEventsCache(dictCalId);
                }
            }
            else if (eventsResult.result == GCalClientResult.AccountError ||
                     eventsResult.result == GCalClientResult.PermissionsError)
            {
                eventsResultStatus = CalendarOpsResult.AccountError;
            }
            else if (eventsResult.result == GCalClientResult.ResyncRequired)
            {
                // The stored token is kept as it is here; calling again with breakCache true
                // discards it and fetches without a token.
                eventsResultStatus = CalendarOpsResult.ResetSyncError;
            }
            else
            {
                eventsResultStatus = CalendarOpsResult.UnknownError;
            }
        }
        else
        {
            eventsResultStatus = CalendarOpsResult.AccountError;
        }

        return new GetEventsReturnModel(eventsResultStatus, list, updatedEventsIds,
            oldUpdatedEvents, calColor);
    }

    /// <summary>
    /// Matches on account and raw calendar Id rather than the dictionary key; null when not cached.
    /// </summary>
    public SavedCalendarEntry? GetCachedCalendar(Guid gAccountId, string calId)
    {
        return calList.FirstOrDefault(c => c.GAccountId == gAccountId && c.Id == calId);
    }

    /// <summary>
    /// Returns a new list, so callers can change it without touching calList.
    /// </summary>
    public List<SavedCalendarEntry> GetCachedCalendarList(Guid gAccountId)
    {
        return calList.Where(c => c.GAccountId == gAccountId).ToList();
    }

    /// <summary>
    /// Removes the account's calendars along with their stamps, events and tokens, and forgets the
    /// account's calendar-list stamp. It then writes the event cache to disk so removed calendars
    /// do not return on the next load. cachedColorDict entries are not removed here.
    /// </summary>
    public async Task RemoveAccount(Guid acctIdToRemove)
    {
        // The ToList snapshot allows removing from calList inside the loop.
        var calsToDelete = calList.Where(c => c.GAccountId == acctIdToRemove).ToList();
        foreach (var calToDel in calsToDelete)
        {
            calList.Remove(calToDel);
            //delete last updated stamps
            calListLuDict.Remove(calToDel.DictId);
            eventsLUDictionary.Remove(calToDel.DictId);
            await ClearEventsCache(calToDel.DictId);
        }

        accountLUDict.Remove(acctIdToRemove);
        await SaveCalEventsToDisk();
    }

    /// <summary>
    /// Searches calendars in dictionary order and returns the first event with the Id, or null; an
    /// Id present in two calendars resolves to whichever is enumerated first.
    /// </summary>
    public GoogleEvent GetCachedEvent(string openEventId)
    {
        GoogleEvent ret = null;
        foreach (var calEventKvp in cachedEventsDictionary)
        {
            ret = calEventKvp.Value.FirstOrDefault(e => e.Id == openEventId);
            if (ret != null)
            {
                break;
            }
        }

        return ret;
    }

    /// <summary>
    /// Fetches one event straight from the API without reading or updating the cache. Exceptions
    /// are logged and give UnknownError with a null event.
    /// </summary>
    public async Task<(CalendarOpsResult status, GoogleEvent evt)>
        GetSingleEvent(Guid gAccountId, string calId, string eventId)
    {
        GoogleEvent retEvent = null;
        var result = CalendarOpsResult.UnknownError;
        try
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(gAccountId);
            if (gAccount != null)
            {
                var (clientResult, evt) = await calClient.GetSingleEvent(gAccount, calId, eventId);
                if (clientResult == GCalClientResult.Ok)
                {
                    retEvent = EventMapper.MapEventToGoogleEvent(evt);
                    // This mapper overload is given no calendar or account, so both are stamped
                    // onto the result afterwards.
                    retEvent.CalId = calId;
                    retEvent.GAccountId = gAccountId;
                    result = CalendarOpsResult.Ok;
                }
                else if (clientResult == GCalClientResult.AccountError ||
                         clientResult == GCalClientResult.PermissionsError)
                {
                    result = CalendarOpsResult.AccountError;
                }
                else if (clientResult == GCalClientResult.ResyncRequired)
                {
                    result = CalendarOpsResult.ResetSyncError;
                }
                else
                {
                    result = CalendarOpsResult.UnknownError;
                }
            }
            else
            {
                result = CalendarOpsResult.AccountError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return new ValueTuple<CalendarOpsResult, GoogleEvent>(result, retEvent);
    }

    /// <summary>
    /// Sends the view model's updated event to the API with its Google Meet flag and maps the
    /// client status onto CalendarOpsResult. The returned event stays null in every case, so
    /// callers get only a status from this overload.
    /// </summary>
    public async Task<(CalendarOpsResult status, GoogleEvent dbModel)>
        PatchEvent(EventEditVM patchedEvent, GoogleAccount gAccount,
            string originalCalId)
    {
        var result = CalendarOpsResult.UnknownError;
        GoogleEvent returnGEvent = null;
        try
        {
            var (clientStatus, clientEvent) =
                await calClient.PatchEvent(
                    gAccount, patchedEvent.GetUpdatedGoogleEvent(true),
                    patchedEvent.CalId, patchedEvent.EventId,
                    patchedEvent.EditAddGoogleMeet);
            if (clientStatus == GCalClientResult.Ok)
            {
                result = CalendarOpsResult.Ok;
            }
            else if (clientStatus == GCalClientResult.AccountError ||
                     clientStatus == GCalClientResult.PermissionsError)
            {
                result = CalendarOpsResult.AccountError;
            }
            else if (clientStatus == GCalClientResult.ResyncRequired)
            {
                result = CalendarOpsResult.ResetSyncError;
            }
            else
            {
                result = CalendarOpsResult.UnknownError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return new ValueTuple<CalendarOpsResult, GoogleEvent>(result, returnGEvent);
    }

    /// <summary>
    /// Patches an event from the cached model with the Meet flag off. On success the API event is
    /// mapped back using the account's LocalStorageId and originalCalId; failures and exceptions
    /// return null.
    /// </summary>
    public async Task<(CalendarOpsResult status, GoogleEvent dbModel)>
        PatchEvent(GoogleEvent patchedEvent, GoogleAccount gAccount,
            string originalCalId)
    {
        var result = CalendarOpsResult.UnknownError;
        GoogleEvent returnGEvent = null;
        try
        {
            var (clientStatus, clientEvent) =
                await calClient.PatchEvent(
                    gAccount, patchedEvent,
                    patchedEvent.CalId, patchedEvent.Id,
                    false);
            if (clientStatus == GCalClientResult.Ok)
            {
                result = CalendarOpsResult.Ok;
                returnGEvent = EventMapper.MapEventToGoogleEvent(clientEvent, gAccount.LocalStorageId, originalCalId);
            }
            else if (clientStatus == GCalClientResult.AccountError ||
                     clientStatus == GCalClientResult.PermissionsError)
            {
                result = CalendarOpsResult.AccountError;
            }
            else if (clientStatus == GCalClientResult.ResyncRequired)
            {
                result = CalendarOpsResult.ResetSyncError;
            }
            else
            {
                result = CalendarOpsResult.UnknownError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return new ValueTuple<CalendarOpsResult, GoogleEvent>(result, returnGEvent);
    }

    /// <summary>
    /// Applies an edit that may move the event to another calendar and may also change its fields.
    /// The move runs first; then, unless the edit only moved the event, the field patch runs and
    /// its status and event replace the move's. A failed move skips the patch.
    /// </summary>
    public async Task<(CalendarOpsResult status, GoogleEvent dbModel)>
        PatchEvent(EventEditVM selectedEditEvent)
    {
        var result = CalendarOpsResult.UnknownError;
        GoogleEvent returnGEvent = null;
        try
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(selectedEditEvent.GAccountId);
            if (gAccount != null)
            {
                var calChanged = selectedEditEvent.CalChanged;
                var onlyCalChanged = selectedEditEvent.OnlyHasMoveChanges;
                if (calChanged)
                {
                    var (moveEventResult, movedEvent) =
                        await calClient.MoveEvent(gAccount,
                            selectedEditEvent.CalId, selectedEditEvent.EventId,
                            selectedEditEvent.EditCalId);

                    // Any failed move is reported as ResetSyncError, whatever the client code was.
                    result = moveEventResult == GCalClientResult.Ok
                        ? CalendarOpsResult.Ok
                        : CalendarOpsResult.ResetSyncError;

                    if (moveEventResult == GCalClientResult.Ok)
                    {
                        returnGEvent = EventMapper.MapEventToGoogleEvent(movedEvent,
                            selectedEditEvent.GAccountId,
                            selectedEditEvent.EditCalId);

                        // Records the destination calendar on the view model's data once the move
                        // has succeeded.
                        selectedEditEvent.data.CalId = selectedEditEvent.EditCalId;
                    }
                }

                // Patch when there are non-move edits and any move succeeded. A move-only
                // edit that succeeded skips the patch and keeps the moved event as the result.
                if (onlyCalChanged == false && (calChanged == false || result == CalendarOpsResult.Ok))
                {
                    var updateResult = await PatchEvent(selectedEditEvent, gAccount,
                        selectedEditEvent.CalId);
                    result = updateResult.status;
                    returnGEvent = updateResult.dbModel;
                }
            }
            else
            {
                result = CalendarOpsResult.AccountError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return new ValueTuple<CalendarOpsResult, GoogleEvent>(result, returnGEvent);
    }


    /// <summary>
    /// Turns a recurring occurrence into its own event. It creates a new event from the view model,
    /// deletes the original only after the create succeeds, then runs an update and, when the
    /// calendar changed, a move. A failed create returns UnknownError at once with nothing deleted,
    /// and the update follows the delete whatever the delete returns.
    /// </summary>
    public async Task<CalendarOpsResult> ConvertRecurringEvent(EventEditVM selectedEditEvent)
    {
        var result = CalendarOpsResult.UnknownError;
        try
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(selectedEditEvent.GAccountId);
            if (gAccount != null)
            {
                //turn into a single event and update the one event
                selectedEditEvent.CreatingEvent = true;
                // CreatingEvent is set on the shared view model before the create and stays set
                // for the delete and update calls that follow.
                var (createResult, createEvent) =
                    await calClient.CreateEvent(gAccount,
                        selectedEditEvent);
                //deletes when successfully create converted event
                if (createResult == GCalClientResult.Ok)
                {
                    await calClient.DeleteEvent(gAccount, selectedEditEvent);
                }
                else
                {
                    return CalendarOpsResult.UnknownError;
                }

                var (updateResult, updatedEvent) =
                    await calClient.UpdateEvent(gAccount, selectedEditEvent);
                if (updateResult == GCalClientResult.Ok)
                {
                    // Without a calendar change the result is Ok; with one, the move's result
                    // decides between Ok and ResetSyncError.
                    result = selectedEditEvent.CalChanged
                        ? (await calClient.MoveEvent(gAccount,
                                  selectedEditEvent.CalId, selectedEditEvent.EventId,
                                  selectedEditEvent.EditCalId)).result == GCalClientResult.Ok
                            ? CalendarOpsResult.Ok
                            : CalendarOpsResult.ResetSyncError
                        : CalendarOpsResult.Ok;
                }
                else if (updateResult == GCalClientResult.AccountError ||
                         updateResult == GCalClientResult.PermissionsError)
                {
                    result = CalendarOpsResult.AccountError;
                }
                else if (updateResult == GCalClientResult.ResyncRequired)
                {
                    result = CalendarOpsResult.ResetSyncError;
                }
                else
                {
                    result = CalendarOpsResult.UnknownError;
                }
            }
            else
            {
                result = CalendarOpsResult.AccountError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    /// <summary>
    /// Sends a full update and then moves the event if its calendar changed; the move is skipped
    /// when the update fails, and no cache is touched.
    /// </summary>
    public async Task<CalendarOpsResult> UpdateEvent(EventEditVM selectedEditEvent)
    {
        var result = CalendarOpsResult.UnknownError;
        try
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(selectedEditEvent.GAccountId);
            if (gAccount != null)
            {
                var (updateResult, updatedEvent) =
                    await calClient.UpdateEvent(gAccount, selectedEditEvent);
                if (updateResult == GCalClientResult.Ok)
                {
                    // Same move rule as ConvertRecurringEvent: the update result is kept as Ok
                    // only if no move is needed or the move succeeds.
                    result = selectedEditEvent.CalChanged
                        ? (await calClient.MoveEvent(gAccount,
                                  selectedEditEvent.CalId, selectedEditEvent.EventId,
                                  selectedEditEvent.EditCalId)).result == GCalClientResult.Ok
                            ? CalendarOpsResult.Ok
                            : CalendarOpsResult.ResetSyncError
                        : CalendarOpsResult.Ok;
                }
                else if (updateResult == GCalClientResult.AccountError ||
                         updateResult == GCalClientResult.PermissionsError)
                {
                    result = CalendarOpsResult.AccountError;
                }
                else if (updateResult == GCalClientResult.ResyncRequired)
                {
                    result = CalendarOpsResult.ResetSyncError;
                }
                else
                {
                    result = CalendarOpsResult.UnknownError;
                }
            }
            else
            {
                result = CalendarOpsResult.AccountError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    /// <summary>
    /// Looks up the account by the view model's EditGAccountId rather than GAccountId. The created
    /// event is discarded, and only a status is returned.
    /// </summary>
    public async Task<CalendarOpsResult> CreateEvent(EventEditVM creatingEvent)
    {
        var result = CalendarOpsResult.UnknownError;
        try
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(creatingEvent.EditGAccountId);
            if (gAccount != null)
            {
                var (createResult, createEvent) =
                    await calClient.CreateEvent(gAccount, creatingEvent);
                if (createResult == GCalClientResult.Ok)
                {
                    result = CalendarOpsResult.Ok;
                }
                else if (createResult == GCalClientResult.AccountError ||
                         createResult == GCalClientResult.PermissionsError)
                {
                    result = CalendarOpsResult.AccountError;
                }
                else if (createResult == GCalClientResult.ResyncRequired)
                {
                    result = CalendarOpsResult.ResetSyncError;
                }
                else
                {
                    result = CalendarOpsResult.UnknownError;
                }
            }
            else
            {
                result = CalendarOpsResult.AccountError;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    //remove single event stays on single event
    public async Task<bool> DeleteEvent(EventCommon selectedEvent)
    {
        // Acts only when the event is not a recurring series and otherwise returns false. Success
        // is judged solely by the client result, and the in-memory cache is not updated.
        var success = false;
        if (selectedEvent.IsRecurringSeries == false)
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(selectedEvent.GAccountId);
            if (gAccount != null)
            {
                var result = await calClient.DeleteEvent(gAccount,
                    selectedEvent);
                success = result == GCalClientResult.Ok;
            }
        }

        return success;
    }

    public async Task<bool> DeleteEventSeries(EventCommon selectedEvent)
    {
        // Mirror of DeleteEvent that acts only when IsRecurringSeries is true, passing the same
        // event to the client's DeleteEvent; anything else returns false.
        var success = false;
        if (selectedEvent.IsRecurringSeries == true)
        {
            var gAccount = await AstrlHb.Inst.GAccts.GetAccount(selectedEvent.GAccountId);
            if (gAccount != null)
            {
                var result = await calClient.DeleteEvent(gAccount,
                    selectedEvent);
                success = result == GCalClientResult.Ok;
            }
        }

        return success;
    }

    /// <summary>
    /// Removes one event from the in-memory cache by calendar key and Id. An unknown calendar key
    /// makes the indexer throw KeyNotFoundException, which is caught and logged rather than passed
    /// on; an unknown Id changes nothing.
    /// </summary>
    internal void RemoveEvent(GoogleEvent delEvent)
    {
        try
        {
            var evt = cachedEventsDictionary[delEvent.DictCalId].Find(e => e.Id == delEvent.Id);
            if (evt != null)
            {
                cachedEventsDictionary[delEvent.DictCalId].Remove(evt);
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }
    }
}
