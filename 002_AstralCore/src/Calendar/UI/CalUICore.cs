using System.Collections.ObjectModel;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data;
using Astral.Core.Data.Events;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs;
using Astral.Core.Hubs.GCal;
using Astral.Core.Popups;
using Astral.Core.ViewModels.Events;
using Astral.Data;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Log;
using Astral.Data.Storage;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Calendar.UI;

/// <summary>
/// The calendar state every view shares: the week rows, the calendar list, the selected and edited
/// events. Syncs run through here, and the views follow its events.
/// </summary>
public partial class CalUICore : ObservableObject
{
    public static CalUICore Inst { get; } = new();

    public event EventHandler<EventDetailPaneArgs> DetailPaneAction;
    public event EventHandler<EventDetailPaneArgs> EventSelected;
    public event EventHandler<MonthlySettingsVisArgs> MonthlySettingsOpenToggle;
    public event EventHandler<SyncEventArgs> EventsUpdated;
    public event EventHandler MiniRefreshRequested;

    /// <summary>
    /// Navigation the window shell carries out: bringing the main window up, opening the editor.
    /// </summary>
    public event EventHandler<AstralNavArgs> NavigationRequested;
    public event EventHandler MiniCalCloseRequested;

    private readonly SemaphoreSlim syncLock = new(1, 1);

    /// <summary>
    /// Rows of the month view: UIConsts.WeeksRangeTotal weeks starting UIConsts.WeeksBeforeToday
    /// weeks before this one.
    /// </summary>
    public List<CalendarWeek> Weeks { get; private set; } = new();

    /// <summary>
    /// The rows of the mini month: the same week objects for the weeks around today.
    /// </summary>
    public ObservableCollection<object> MiniWeeks { get; } = new();

    public ObservableCollection<GCalEntryVM> CalendarLists { get; } = new();

    [ObservableProperty]
    public partial double ControlWidth { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasSelectedEventVis))]
    public partial EventCommon SelectedEvent { get; set; }

    public Visibility HasSelectedEventVis => SelectedEvent != null ? Visibility.Visible : Visibility.Collapsed;

    [ObservableProperty]
    public partial EventEditVM SelectedEditEvent { get; set; }

    [ObservableProperty]
    public partial DateOnly DaySelected { get; set; }

    [ObservableProperty]
    public partial List<CalendarEvent> DaySelectedEvents { get; set; } = new();

    public PageEnum CurrentPage { get; set; }

    public double MonthlyMiniStoredVerticalOffset { get; set; }

    private CalUICore()
    {
        BuildWeeks();
        AstrlHb.Inst.Settings.PrefsChanged += Settings_PrefsChanged;
    }

    private async void Settings_PrefsChanged(object sender, PrefsChangedArgs e)
    {
        if (e.PrefsChanged == PrefTypeEnum.StartOfWeek)
        {
            BuildWeeks();
            await RefreshWeekEvents();
            EventsUpdated?.Invoke(this, new SyncEventArgs { SyncTime = DateTimeOffset.Now, Calendars = CalendarLists.ToList() });
            MiniRefreshRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    partial void OnControlWidthChanged(double value)
    {
        foreach (var date in Weeks.SelectMany(w => w.CalendarDates))
        {
            date.SetControlSize(value, UIConsts.WeekRowHeight);
        }
    }

    private void BuildWeeks()
    {
        var today = DateTime.Today;
        var startOfWeek = AstrlHb.Inst.Settings.StartOfWeek;
        var thisWeek = today.AddDays(-(((int)today.DayOfWeek - (int)startOfWeek + 7) % 7));
        Weeks = Enumerable.Range(0, UIConsts.WeeksRangeTotal)
            .Select(i => new CalendarWeek(new DateTimeOffset(thisWeek.AddDays(7 * (UIConsts.WeeksBeforeToday + i))),
                ControlWidth, UIConsts.WeekRowHeight))
            .ToList();

        MiniWeeks.Clear();
        foreach (var week in Weeks.Skip(UIConsts.MiniAgendaWeeksBefore - UIConsts.WeeksBeforeToday)
                     .Take(UIConsts.MiniAgendaWeeksAfter - UIConsts.MiniAgendaWeeksBefore))
        {
            MiniWeeks.Add(week);
        }
    }

    /// <summary>
    /// Fills every week row from the event cache, with the calendars that are shown.
    /// </summary>
    private async Task RefreshWeekEvents()
    {
        var cals = CalendarLists.Where(c => c.ShowCalendar).ToList();
        var firstDay = Weeks[0].WeekStartDT;
        var lastDay = Weeks[^1].WeekStartDT.AddDays(UIConsts.DaysInWeek).AddTicks(-1);
        // Laid out once over the whole span, the columns tell which weeks each event touches.
        var spanEvents = await AstrlHb.Inst.GCal.GetCachedEvents(cals, firstDay, lastDay);
        var weekEvents = Weeks.Select(_ => new List<CalendarEvent>()).ToList();
        foreach (var ev in spanEvents)
        {
            for (var w = ev.StartColumn / UIConsts.DaysInWeek; w <= ev.EndColumn / UIConsts.DaysInWeek && w < Weeks.Count; w++)
            {
                weekEvents[w].Add(new CalendarEvent(ev.data, ev.CalColor, Weeks[w].WeekStart, Weeks[w].WeekEnd));
            }
        }

        for (var w = 0; w < Weeks.Count; w++)
        {
            Weeks[w].SetEvents(weekEvents[w]);
        }
    }

    /// <summary>
    /// Every event as one item, outside any week, for the sync notices.
    /// </summary>
    private static CalendarEvent ToSyncEvent(GoogleEvent ev, string calColor) =>
        new(ev, calColor, DateOnly.MinValue, DateOnly.MaxValue);

    /// <summary>
    /// Syncs the calendars and events of the given accounts (all when null), saves the cache,
    /// refills the week rows, reschedules reminders and raises EventsUpdated. With getDelta only
    /// the changes since the last sync are fetched; a calendar whose sync token has expired is
    /// loaded again in full. breakCache drops the cached events first.
    /// </summary>
    public async Task LoadEvents(bool getDelta, bool breakCache = false, List<Guid> accountIds = null)
    {
        await syncLock.WaitAsync();
        try
        {
            var gCal = AstrlHb.Inst.GCal;
            // The disk cache (with its sync tokens) must be in before the first fetch.
            if (!gCal.LoadedEvents)
            {
                await gCal.LoadCalEventsFromDisk();
            }

            await AstrlHb.Inst.GAccts.GetAccounts();
            accountIds ??= AstrlHb.Inst.GAccts.Accounts.Select(a => a.LocalStorageId).ToList();

            var args = new SyncEventArgs { SyncTime = DateTimeOffset.Now, IsDelta = getDelta };
            foreach (var accountId in accountIds)
            {
                var (status, cals) = await gCal.GetCalendarList(accountId);
                if (status != CalendarOpsResult.Ok)
                {
                    continue;
                }

                UpdateCalendarList(accountId, cals);
                foreach (var cal in cals)
                {
                    var calColor = gCal.GetCachedCalColor(cal.DictId);
                    var res = await gCal.GetEvents(accountId, cal.Id, calColor, null, getDelta, breakCache);
                    if (res.result == CalendarOpsResult.ResetSyncError)
                    {
                        // The sync token was refused as stale: reload the whole calendar.
                        res = await gCal.GetEvents(accountId, cal.Id, calColor, null, false, true);
                        args.IsDelta = false;
                    }

                    if (res.result == CalendarOpsResult.Ok && getDelta)
                    {
                        foreach (var ev in res.events)
                        {
                            var old = res.oldUpdatedEvents.FirstOrDefault(o => o.Id == ev.Id);
                            if (ev.IsDeleted)
                            {
                                if (old != null)
                                {
                                    args.Removed.Add(ToSyncEvent(old, calColor));
                                }
                            }
                            else if (old != null)
                            {
                                args.Updated.Add(ToSyncEvent(ev, calColor));
                            }
                            else
                            {
                                args.Added.Add(ToSyncEvent(ev, calColor));
                            }
                        }
                    }
                }
            }

            if (!args.IsDelta)
            {
                args.Removed.Clear();
                args.Added.Clear();
                args.Updated.Clear();
            }

            args.Calendars = CalendarLists.ToList();
            await gCal.SaveCalEventsToDisk();
            await RefreshWeekEvents();
            ResetAllNotifications(false);

            EventsUpdated?.Invoke(this, args);
            MiniRefreshRequested?.Invoke(this, EventArgs.Empty);
        }
        finally
        {
            syncLock.Release();
        }
    }

    /// <summary>
    /// Brings the account's entries in CalendarLists in line with its fetched calendars.
    /// </summary>
    private void UpdateCalendarList(Guid accountId, List<SavedCalendarEntry> cals)
    {
        foreach (var stale in CalendarLists.Where(c => c.GAccountId == accountId && cals.All(s => s.DictId != c.DictId)).ToList())
        {
            CalendarLists.Remove(stale);
        }

        foreach (var cal in cals)
        {
            var existing = CalendarLists.FirstOrDefault(c => c.DictId == cal.DictId);
            if (existing != null)
            {
                existing.UpdateCalendarEntry(cal);
            }
            else
            {
                CalendarLists.Add(new GCalEntryVM(cal));
            }
        }
    }

    /// <summary>
    /// Puts events changed here (e.g. an RSVP, already written to the cache) into the week rows
    /// and tells the views.
    /// </summary>
    public async Task AddEvents(List<GoogleEvent> events)
    {
        await RefreshWeekEvents();
        EventsUpdated?.Invoke(this, new SyncEventArgs
        {
            SyncTime = DateTimeOffset.Now,
            IsDelta = true,
            Updated = events.Select(e => ToSyncEvent(e, AstrlHb.Inst.GCal.GetCachedCalColor(e.DictCalId))).ToList(),
            Calendars = CalendarLists.ToList()
        });
        MiniRefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Rebuilds the scheduled reminders from the cached events and puts the next event on the
    /// lock screen. Toasts and tiles are a Windows platform (elsewhere there is nothing to do);
    /// where it fails the error is logged.
    /// </summary>
    public void ResetAllNotifications(bool includingSnoozes)
    {
        if (!OperatingSystem.IsWindows())
        {
            return;
        }

        try
        {
            var notify = AstrlHb.Inst.Notify;
            notify.ClearAllNotifications(includingSnoozes);
            notify.UpdateLocalEventNotifications(AstrlHb.Inst.GCal.GetCachedEvents());

            var next = AstrlHb.Inst.GCal.GetNextEventWithin24H();
            if (next != null)
            {
                notify.SetLockScreenEvent(new EventCommon(next));
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }
    }

    public void SetSelectedEvent(EventCommon selectedEvent, PageEnum location, object anchor = null)
    {
        CurrentPage = location;
        SelectedEvent = selectedEvent;
        EventSelected?.Invoke(anchor ?? this, new EventDetailPaneArgs { Action = EventDetailAction.Open, Location = location });
    }

    /// <summary>
    /// Closing the pane clears the selection.
    /// </summary>
    public void FireDetailPaneAction(EventDetailPaneArgs args)
    {
        if (args.Action == EventDetailAction.Close)
        {
            SelectedEvent = null;
        }

        DetailPaneAction?.Invoke(this, args);
    }

    public void SetEditEvent(EventCommon editEvent)
    {
        SelectedEditEvent = editEvent as EventEditVM ?? new EventEditVM(editEvent.data, false);
    }

    /// <summary>
    /// Starts the editor on a new event.
    /// </summary>
    public void SetCreatedEvent(GoogleEvent newEvent, bool restoreMainWindow)
    {
        SelectedEditEvent = new EventEditVM(newEvent, true);
        NavigationRequested?.Invoke(this, new AstralNavArgs { NavTo = PageEnum.CreateEvent, RestoreMainWindow = restoreMainWindow });
    }

    public void SetNewDaySelected(DateOnly date, List<CalendarEvent> dayEvents)
    {
        DaySelected = date;
        DaySelectedEvents = dayEvents ?? new();
    }

    /// <summary>
    /// Asks before deleting the event (or its whole series) on the server.
    /// </summary>
    public async Task DeleteEvent(XamlRoot root, EventCommon ev, PageEnum location, bool series)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = root,
            Title = series ? "Delete every event in the series?" : "Delete this event?",
            Content = ev.EventName,
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            await RemoveEvent(ev, location, series);
        }
    }

    /// <summary>
    /// Deletes the event (or series) on the server, then from the cache, the week rows, the
    /// reminders and the detail pane. Returns whether the server deleted it.
    /// </summary>
    public async Task<bool> RemoveEvent(EventCommon ev, PageEnum location, bool series)
    {
        var gCal = AstrlHb.Inst.GCal;
        var deleted = series ? await gCal.DeleteEventSeries(ev) : await gCal.DeleteEvent(ev);
        if (!deleted)
        {
            MainWindowVM.Inst.FirePopupNotification(this, new PopupNotifEventArgs
            {
                Title = "Sorry, we had a problem deleting that event",
                Type = InfoBarSeverity.Error
            });
            return false;
        }

        // A series is cached as its single instances.
        var removed = series
            ? (await gCal.GetCachedEvents(ev.data.DictCalId)).Where(e => e.RecurringEventId == ev.EventId).ToList()
            : new List<GoogleEvent> { ev.data };
        foreach (var e in removed)
        {
            gCal.RemoveEvent(e);
        }

        if (OperatingSystem.IsWindows())
        {
            AstrlHb.Inst.Notify.RemoveLocalEventNotifications(removed);
        }

        await gCal.SaveCalEventsToDisk();
        await RefreshWeekEvents();

        if (SelectedEvent != null && removed.Any(e => e.Id == SelectedEvent.EventId))
        {
            FireDetailPaneAction(new EventDetailPaneArgs { Action = EventDetailAction.Close, Location = location });
        }

        var calColor = gCal.GetCachedCalColor(ev.data.DictCalId);
        EventsUpdated?.Invoke(this, new SyncEventArgs
        {
            SyncTime = DateTimeOffset.Now,
            IsDelta = true,
            Removed = removed.Select(e => ToSyncEvent(e, calColor)).ToList(),
            Calendars = CalendarLists.ToList()
        });
        MiniRefreshRequested?.Invoke(this, EventArgs.Empty);
        MainWindowVM.Inst.FirePopupNotification(this, new PopupNotifEventArgs
        {
            Title = series ? "Deleted the series" : "Deleted the event",
            Type = InfoBarSeverity.Success
        });
        return true;
    }

    /// <summary>
    /// Runs Google's sign-in for a new account, then syncs its calendars.
    /// </summary>
    public async Task AddGoogleAccount()
    {
        var gAccts = AstrlHb.Inst.GAccts;
        var (result, accountId) = await gAccts.AddNewAccountFlow();
        gAccts.ShowNewAuthResultPopups(result);
        if (result == GOAuthHelpers.AuthorizeResultEnum.Success && await gAccts.GetAccount(accountId) != null)
        {
            await LoadEvents(false, false, new List<Guid> { accountId });
        }
    }

    /// <summary>
    /// Takes a removed account's calendars and events out of the views. Its cache is cleared by
    /// GCalHub.RemoveAccount afterwards.
    /// </summary>
    public async Task RemoveAccountCalendars(Guid gAccountId)
    {
        foreach (var cal in CalendarLists.Where(c => c.GAccountId == gAccountId).ToList())
        {
            CalendarLists.Remove(cal);
        }

        await RefreshWeekEvents();

        if (SelectedEvent?.GAccountId == gAccountId)
        {
            FireDetailPaneAction(new EventDetailPaneArgs { Action = EventDetailAction.Close, Location = CurrentPage });
        }

        var gCal = AstrlHb.Inst.GCal;
        EventsUpdated?.Invoke(this, new SyncEventArgs
        {
            SyncTime = DateTimeOffset.Now,
            IsDelta = true,
            Removed = gCal.GetCachedEvents().Where(e => e.GAccountId == gAccountId)
                .Select(e => ToSyncEvent(e.data, gCal.GetCachedCalColor(e.data.DictCalId))).ToList(),
            Calendars = CalendarLists.ToList()
        });
        MiniRefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    public void CloseMiniCal()
    {
        MiniCalCloseRequested?.Invoke(this, EventArgs.Empty);
    }

    public void RequestMainWindowOpen()
    {
        NavigationRequested?.Invoke(this, new AstralNavArgs { RestoreMainWindow = true });
    }

    /// <summary>
    /// Syncs now and then every UIConsts.SyncRefreshPeriodMin minutes until cancelled. Started
    /// from the UI thread, the syncs resume there, so the views' handlers run on it.
    /// </summary>
    public async Task RunPeriodicSync(CancellationToken cancel = default)
    {
        using var timer = new PeriodicTimer(TimeSpan.FromMinutes(UIConsts.SyncRefreshPeriodMin));
        do
        {
            try
            {
                await AstrlHb.Inst.GCal.UpdateAllEvents();
            }
            catch (Exception ex)
            {
                Logger.CaptureException(ex);
            }
        } while (await timer.WaitForNextTickAsync(cancel));
    }
}
