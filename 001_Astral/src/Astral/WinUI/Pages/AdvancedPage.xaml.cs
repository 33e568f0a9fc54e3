/*
 * Debug tools page for notifications, background tasks and Google permissions, with each button
 * handler calling into the shared AstrlHb.Inst hub. The notification handlers read cached calendar
 * events from the GCal service and schedule, list or clear toast notifications through the Notify
 * service. The background task handlers register or remove a task named by syncTaskName, then call
 * LoadTasks so the status text matches the current registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs;
using Google.Apis.Calendar.v3.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.Background;
using Event = Google.Apis.Calendar.v3.Data.Event;
using EventReminder = Google.Apis.Calendar.v3.Data.EventReminder;
using GEvent = Astral.Data.Google.GoogleEvent;

namespace Astral.WinUI.Pages;

public sealed partial class AdvancedPage : Page
{
    private string syncTaskName = "BgSyncRunner";

    public AdvancedPage()
    {
        InitializeComponent();
        LoadTasks();
    }

    private async void ClearNotif_Click(object sender, RoutedEventArgs e)
    {
        AstrlHb.Inst.Notify.ClearAllNotifications(true);
        await (Application.Current as App)?.Window.ShowMessageDialogAsync("all notifications cleared", "");
    }

    private async void GetNotif_Click(object sender, RoutedEventArgs e)
    {
        // Notifications are sorted by delivery time so the debug output reads in firing order.
        var notifs = AstrlHb.Inst.Notify.GetAllScheduledNotifs().OrderBy(n => n.DeliveryTime).ToList();
        var events = AstrlHb.Inst.GCal.GetCachedEvents();

        var outputs = new List<string>();
        foreach (var notif in notifs)
        {
            // A notification's Group holds the event hash, which links it back to its cached
            // calendar event; unmatched notifications fall back to showing their Tag.
            var eve = events.FirstOrDefault(o => notif.Group == o.EventHash);
            if (eve is not null)
                outputs.Add($"{eve.EventName}:{eve.EventId}:{notif.DeliveryTime:f}");
            else
                outputs.Add($"{notif.Tag}:{notif.DeliveryTime}");
        }

        // Aggregate throws on an empty sequence, so an empty list is checked first; two entries
        // become "A\r\nB".
        debugBox.Text = outputs.Count > 0 ? outputs.Aggregate((a, b) => a + "\r\n" + b) : "";
    }

    private async void SetAllNotif_Click(object sender, RoutedEventArgs e)
    {
        var cached = AstrlHb.Inst.GCal.GetCachedEvents();
        // handle next 7 days only
        DateTimeOffset endDate = DateTimeOffset.Now.AddDays(UIConsts.DaysAheadToSetNotifications);
        // Both bounds are strict, so an event starting exactly now or exactly at endDate is
        // skipped.
        var events = cached.Where(d => d.StartDateTime > DateTimeOffset.Now && d.StartDateTime < endDate).ToList();
        AstrlHb.Inst.Notify.UpdateLocalEventNotifications(events);
        await (Application.Current as App)?.Window.ShowMessageDialogAsync("Notifications Set", "");
    }

    private void CreateNewNotif_Click(object sender, RoutedEventArgs e)
    {
        var notif = AstrlHb.Inst.Notify;
        // Starts ten seconds from now with a zero-minute popup override, so the reminder falls at
        // the event start and can be seen almost at once.
        var google_event = new GEvent
        {
            Id = "61i3icr164s3ab9i6gs36b9kc5gj6bb168p3ibb2c5h3ccpnclimad3664", Summary = "Test Event",
            Description = "Description", Start = new EventDateTime { DateTimeDateTimeOffset = DateTimeOffset.Now.AddSeconds(10) },
            Reminders = new Event.RemindersData { UseDefault = false, Overrides = [new EventReminder { Method = "popup", Minutes = 0 }] }
        };

        notif.GenEventReminderNotify(new EventCommon(google_event), false, null);
    }

    #region Handlers

    private async void RegisterButton_Click(object sender, RoutedEventArgs e)
    {
        var builder = new BackgroundTaskBuilder { Name = syncTaskName, TaskEntryPoint = UIConsts.BackgroundTaskEntryPoint };
        // Passing false for oneShot makes the task fire on every session connect, not just the
        // first.
        builder.SetTrigger(new SystemTrigger(SystemTriggerType.SessionConnected, false));
        builder.Register();

        LoadTasks();
    }

    private void UnregisterButton_Click(object sender, RoutedEventArgs e)
    {
        // Every registration with this name is removed, and true also cancels any instance that is
        // running.
        foreach (var item in BackgroundTaskRegistration.AllTasks)
            if (item.Value.Name == syncTaskName)
                item.Value.Unregister(true);

        LoadTasks();
    }

    private void LoadTasks()
    {
        // The text reports the sync task name whenever any background task is registered.
        if (BackgroundTaskRegistration.AllTasks.Count == 0)
        {
            InfoBGTask.Text = "No BG Tasks Registered";
            return;
        }

        InfoBGTask.Text = "Bg Task Registered: " + syncTaskName;
    }

    #endregion

    private async void ReqAdditionalPerms_Click(object sender, RoutedEventArgs e)
    {
        // The extra scope is requested for the first loaded Google account, keyed by its local
        // storage id and email.
        var gacct = AstrlHb.Inst.GAccts.Accounts.First();
        var scopes = new List<string> { "https://www.googleapis.com/auth/contacts.readonly" };
        await GOAuthHelpers.GetAdditionalScope(gacct.LocalStorageId, scopes, null, gacct.Email);
    }
}
