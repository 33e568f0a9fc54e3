/*
 * Schedules Windows toast reminders for calendar events and pushes an event's details to the
 * lock-screen tile. All toasts for one event share a Group equal to the SHA-1 hash of its id, and
 * each Tag is a kind prefix plus the reminder's minute offset, so removals can target one event
 * and spare or include snoozes. UpdateLocalEventNotifications refreshes the cached schedule
 * snapshot, then calls GenEventReminderNotify for each event starting inside the look-ahead
 * window. That method first unschedules the event's whole group and then adds one toast per popup
 * reminder. SnoozeNotification looks up a cached event by id and reschedules it as a single snooze
 * toast.
 */
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Data.Utils;
using Google.Apis.Calendar.v3.Data;
using Microsoft.Toolkit.Uwp.Notifications;
using Newtonsoft.Json.Linq;
using Sentry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Windows.UI.Notifications;
using Event = Google.Apis.Calendar.v3.Data.Event;
using Astral.Data;
using Astral.Data.Log;
using Astral.Data.Google; 

namespace Astral.Core.Hubs
{
    public class NotificationHub
    {
        /// <summary>
        /// Tag prefixes that the removal filters match with StartsWith; a full tag looks like
        /// "issnooze.0" or "normal.30".
        /// </summary>
        public const string IsSnoozeNotif = "issnooze";
        public const string IsNormalNotif = "normal";

        /// <summary>
        /// Argument keys written into each toast, and onto the snooze button, so activation
        /// handling can read which event, tag and action a toast belongs to.
        /// </summary>
        public const string SnoozeIdentifier = "snoozeselected";
        public const string EventIdIdentifier = "eventId";
        public const string ActionIdentifier = "action";
        public const string ToastTagIdentifier = "toasttag";

        public const string SnoozeSelectArg = "snooze";

        public const string ActionReminder = "eventReminder";

        /// <summary>
        /// Id of the snooze selection box; its input value is the chosen item id, a minute count
        /// held as a string such as "15".
        /// </summary>
        public const string SnoozeDelayId = "snoozedelay";

        ToastNotifierCompat _notifier;
        /// <summary>
        /// Created on first use and then reused for every schedule read, add and removal.
        /// </summary>
        ToastNotifierCompat notifier
        {
            get
            {
                if (_notifier == null)
                {
                    _notifier = ToastNotificationManagerCompat.CreateToastNotifier();
                }

                return _notifier;
            }
        }

        /// <summary>
        /// Shared snapshot of scheduled toasts. It is filled only when read and is not updated
        /// after removals or additions, so it can list toasts that are already gone.
        /// </summary>
        IReadOnlyList<Windows.UI.Notifications.ScheduledToastNotification> scheduledToasts;

        public NotificationHub()
        {

        }

        public bool SetLockScreenEvent(EventCommon ev)
        {
            bool success = false;
            try
            {

                // The three lock-screen detail lines hold the name, the date text and the
                // location, which becomes empty when null.
                var tileContent = new Microsoft.Toolkit.Uwp.Notifications.TileContent()
                {
                    Visual = new Microsoft.Toolkit.Uwp.Notifications.TileVisual()
                    {
                        LockDetailedStatus1 = ev.EventName,
                        LockDetailedStatus2 = ev.DetailedDateText,
                        LockDetailedStatus3 = ev.Location ?? string.Empty,
                        TileWide = new Microsoft.Toolkit.Uwp.Notifications.TileBinding()
                    }
                };

                var notification = new Windows.UI.Notifications.TileNotification(tileContent.GetXml());

                Windows.UI.Notifications.TileUpdateManager.CreateTileUpdaterForApplication().Update(notification);
            }
            catch (Exception ex)
            {
                // Failures are sent to the logger and not rethrown.
                Logger.CaptureException(ex);
            }

            return success;
        }

        public IReadOnlyList<Windows.UI.Notifications.ScheduledToastNotification> GetAllScheduledNotifs()
        {
            return notifier.GetScheduledToastNotifications();
        }

        public void ClearAllNotifications(bool includingSnoozes = true)
        {
            // Fetches a fresh list and also stores it in the shared snapshot.
            scheduledToasts = notifier.GetScheduledToastNotifications();

            foreach (ScheduledToastNotification n in scheduledToasts)
            {
                if (!includingSnoozes)
                {
                    // When snoozes are kept, a null tag gives null != false, which is true, so
                    // untagged toasts are kept too; "issnooze.0" is kept and "normal.15" is
                    // removed.
                    if (n.Tag?.StartsWith(NotificationHub.IsSnoozeNotif) != false)
                    {
                        continue;
                    }
                }

                notifier.RemoveFromSchedule(n);
            }
        }

        public void GetCurrentNotifSchedule()
        {
            try
            {
                scheduledToasts = notifier.GetScheduledToastNotifications();
            }
            catch (Exception ex)
            {
                // On failure the previous snapshot stays in place.
                Logger.CaptureException(ex);
            }
        }

        /// <summary>
        /// Returns false only when an exception is caught.
        /// </summary>
        public bool RemoveLocalEventNotifications(List<GoogleEvent> events)
        {
            bool success = true;

            try
            {
                GetCurrentNotifSchedule();

                List<ScheduledToastNotification> eventNotifsToRemove = new List<ScheduledToastNotification>();

                foreach (Event e in events)
                {
                    // Uses the same SHA-1 hashing of the id as GenEventReminderNotify, so the
                    // group values match.
                    string toastEventGroupHash = MiscUtils.SHA1Hash(e.Id);

                    // Only non-snooze toasts are taken; a null tag gives null == false, which is
                    // false, so untagged toasts are left as well.
                    IEnumerable<Windows.UI.Notifications.ScheduledToastNotification> toRemoveNotifs = scheduledToasts.Where(t => t.Group == toastEventGroupHash && t.Tag?.StartsWith(IsSnoozeNotif) == false);
                    eventNotifsToRemove.AddRange(toRemoveNotifs);
                }

                // Removal happens after all matches are collected, working from a copied list.
                foreach (ScheduledToastNotification ss in eventNotifsToRemove.ToList())
                {
                    notifier.RemoveFromSchedule(ss);
                }
            }
            catch (Exception ex)
            {
                Logger.CaptureException(ex);
                success = false;
            }

            return success;
        }

        public bool UpdateLocalEventNotifications(IEnumerable<EventCommon> events)
        {
            bool success = true;

            try
            {
                GetCurrentNotifSchedule();

                DateTimeOffset endPeriod = DateTimeOffset.Now.AddDays(UIConsts.DaysAheadToSetNotifications);

                // Bounds are strict: events already started, starting exactly now or exactly at
                // endPeriod are skipped.
                foreach (EventCommon ev in events.ToList().Where(e => e.StartDateTime > DateTimeOffset.Now && e.StartDateTime < endPeriod))
                {
                    // A failed event is only logged and does not change the returned success flag.
                    if (!GenEventReminderNotify(ev))
                    {
                        Logger.Log(SentryLevel.Error, "Could not set notification for event", ev);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.CaptureException(ex);
                success = false;
            }

            return success;
        }

        #region Notifications

        /// <summary>
        /// Returns true once every reminder has been processed; any exception returns false,
        /// possibly after some toasts were already scheduled.
        /// </summary>
        public bool GenEventReminderNotify(EventCommon calEvent, bool isSnooze = false, DateTimeOffset? snoozeTime = null)
        {
            bool success = false;

            try
            {
                // The snapshot is fetched only when none exists yet, so callers such as
                // UpdateLocalEventNotifications refresh it first.
                if (scheduledToasts == null)
                {
                    scheduledToasts = notifier.GetScheduledToastNotifications();
                }

                string arg = (isSnooze) ? IsSnoozeNotif : IsNormalNotif;

                string toastEventGroupHash = MiscUtils.SHA1Hash(calEvent.EventId);

                // Every toast in the event's group is removed, snoozes included, so a call
                // replaces the event's schedule rather than adding to it.
                foreach (ScheduledToastNotification ss in scheduledToasts.Where(t => t.Group == toastEventGroupHash).ToList())
                {
                    notifier.RemoveFromSchedule(ss);
                }

                // Item ids are minute counts; 15 is preselected.
                ToastSelectionBox selectionBox = new Microsoft.Toolkit.Uwp.Notifications.ToastSelectionBox(SnoozeDelayId)
                {
                    DefaultSelectionBoxItemId = "15",
                    Items = {
                        new ToastSelectionBoxItem
                        (
                            id: "60",
                            content: "Snooze 60 Mins"
                        ),

                        new ToastSelectionBoxItem(
                            id: "15",
                            content: "Snooze 15 Mins"
                        ),

                        new ToastSelectionBoxItem
                        (
                            id: "5",
                            content: "Snooze 5 Mins"
                        )
                    }
                };

                // The button carries the SnoozeIdentifier argument so a snooze press can be told
                // apart from a click on the toast body.
                ToastButton snoozeBtn = new ToastButton("Snooze", "");
                snoozeBtn.AddArgument(SnoozeIdentifier);

                ToastButtonDismiss dismissBtn = new ToastButtonDismiss();

                List<EventReminder> remindersToSchedule;

                if (!isSnooze)
                {
                    // Only popup reminders produce toasts. With none, nothing is scheduled, yet
                    // the method still returns true.
                    remindersToSchedule = calEvent.AllNotifications.Where(r => r.Method == "popup").ToList();
                }
                else
                {
                    // if its a snooze we only want to show a single notification reminder
                    remindersToSchedule = new List<EventReminder>();
                    remindersToSchedule.Add(new EventReminder() { Minutes = 0, Method = "popup" }); ;
                }

                bool hasDesc = !string.IsNullOrEmpty(calEvent.EventDesc);
                bool hasLoc = !string.IsNullOrEmpty(calEvent.Location);

                foreach (EventReminder r in remindersToSchedule)
                {
                    // The tag is "normal.15" or "issnooze.0": the tag filters in
                    // ClearAllNotifications and RemoveLocalEventNotifications keep the snoozes.
                    string notifTag = $"{arg}.{r.Minutes}";

                    // For an event starting at 10:00 with a 15-minute reminder, the toast is due
                    // at 9:45. A null Minutes, or a snooze with no snoozeTime, throws; the
                    // exception is caught and the method returns false.
                    DateTimeOffset timeToNotify = (!isSnooze) ? calEvent.StartDateTime.AddMinutes(-1 * r.Minutes.Value) : snoozeTime.Value;

                    // Times already past are skipped silently, for example a 60-minute reminder
                    // for an event starting in 30 minutes.
                    if (timeToNotify > DateTimeOffset.Now)
                    {
                        // the notification time is still ahead of us, so it can be scheduled
                        ToastContentBuilder notifBuilder = new ToastContentBuilder();

                        notifBuilder.SetToastScenario(ToastScenario.Reminder);

                        notifBuilder = notifBuilder.AddText(calEvent.EventName, hintMaxLines: 1);

                        if (hasDesc)
                        {
                            notifBuilder = notifBuilder.AddText(calEvent.EventDesc, hintMaxLines: 1);
                        }

                        // Body lines are the name, the optional description and the start time in
                        // the "f" full date and short time pattern.
                        Windows.UI.Notifications.ScheduledToastNotification scheduledNotif
                                    = new Windows.UI.Notifications.ScheduledToastNotification
                                    (
                                        notifBuilder.AddText(calEvent.StartDateTime.ToString("f"), hintMaxLines: 1)
                                            .AddToastInput(selectionBox)
                                            .AddButton(snoozeBtn)
                                            .AddButton(dismissBtn)
                                            .AddArgument(ActionIdentifier, ActionReminder)
                                            .AddArgument(EventIdIdentifier, calEvent.EventId)
                                            .AddArgument(ToastTagIdentifier, notifTag)
                                            .GetToastContent()
                                            .GetXml(),
                                        deliveryTime: timeToNotify
                                    );

                        scheduledNotif.Tag = notifTag;
                        scheduledNotif.Group = toastEventGroupHash;
                        // The toast expires one day after its delivery time.
                        scheduledNotif.ExpirationTime = timeToNotify.AddDays(1);

                        notifier.AddToSchedule(scheduledNotif);
                    }
                }

                success = true;
            }
            catch (Exception ex)
            {
                Logger.CaptureException(ex);
            }

            return success;
        }

        /// <summary>
        /// toastTag and isSnoozedNotif are used only in the warning log.
        /// </summary>
        public void SnoozeNotification(string eventId, string toastTag, int snoozeMins, bool isSnoozedNotif)
        {
            // Resolved from the calendar's cached events; null when the id is not cached.
            GoogleEvent matchingEvent = AstrlHb.Inst.GCal.GetCachedEvent(eventId);

            if (matchingEvent != null)
            {
                EventCommon eventCommon = new EventCommon(matchingEvent);

                // Because GenEventReminderNotify clears the event's whole group, snoozing also
                // drops that event's remaining scheduled reminders and leaves only the snooze
                // toast.
                GenEventReminderNotify(eventCommon, isSnooze: true,
                    snoozeTime: DateTimeOffset.Now.AddMinutes(snoozeMins));
            }
            else
            {
                Logger.Log(SentryLevel.Warning, "Could not find matching notification for snooze",
                    new { eventId, toastTag, snoozeMins, isSnoozedNotif });

                // Tells the user in the main window that the snooze failed, since no toast was
                // rescheduled.
                MainWindowVM.Inst.FirePopupNotification(null,
                new Popups.PopupNotifEventArgs()
                {
                    Title = "Unable to snooze",
                    Description = "Sorry, we had a problem finding that event to snooze :(",
                    Type = Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error
                });
            }
        }

        #endregion
    }
}
