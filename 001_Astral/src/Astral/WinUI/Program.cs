/*
 * Starts the WinUI app as a single instance: Main subscribes to toast activations, then checks
 * with the app lifecycle API whether this process holds the shared instance key, and a second
 * process forwards its activation there and returns without starting the UI. Toast clicks reach
 * HandleActivation either through the compat OnActivated event or through activations redirected
 * to the key holder. HandleActivation parses the toast argument string and then either snoozes the
 * notification or brings the window to the front.
 */
using System;
using System.Linq;
using System.Threading;
using Astral.Core.Hubs;
using Astral.Data.Log;
using Microsoft.Toolkit.Uwp.Notifications;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using WinRT;

namespace Astral.WinUI;

public class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        ComWrappersSupport.InitializeComWrappers();

        ToastNotificationManagerCompat.OnActivated += ToastNotificationManagerCompat_OnActivated;
        bool isRedirect = DecideRedirection();

        if (!isRedirect)
        {
            // The callback runs on the new UI thread, so the dispatcher synchronization context is
            // installed there before App is constructed, letting awaits in App resume on that
            // thread.
            Microsoft.UI.Xaml.Application.Start((p) =>
            {
                var context = new DispatcherQueueSynchronizationContext(
                    DispatcherQueue.GetForCurrentThread());
                SynchronizationContext.SetSynchronizationContext(context);
                new App();
            });
        }
    }

    private static void ToastNotificationManagerCompat_OnActivated(ToastNotificationActivatedEventArgsCompat e)
    {
        HandleActivation(e.Argument, e.UserInput);
    }

    private static void HandleActivation(string argString, Windows.Foundation.Collections.ValueSet input)
    {
        try
        {
            // Arguments are semicolon-separated tokens, either bare flags or key=value pairs;
            // "eventId=42;toasttag=t1;snoozeselected" yields eventid "42", toasttag "t1" and
            // issnooze true, while a token with two '=' signs is dropped and a missing key gives
            // an empty string.
            string[] strings = argString.Split(';');
            
            bool issnooze = strings.Any(a => a == "snoozeselected");

            var stringlist = strings
                .Select<string, string[]>(a => a.Split('='))
                .Where(s => s.Length == 2)
                .ToList();
            var eventidstring = stringlist.FirstOrDefault(a => a[0] == "eventId");
            var eventid = eventidstring != null ? eventidstring[1] : string.Empty;

            var tagstring = stringlist.FirstOrDefault(a => a[0] == "toasttag");
            var toasttag = tagstring != null ? tagstring[1] : string.Empty;
            
            bool issnoozestart = strings.Any(a => a == "issnooze");

            if (issnooze)
            {
                // TryParse writes 0 when the text is not a number, so only a missing or non-string
                // snoozedelay keeps the 15 default.
                int snoozetime = 15;
                var tbstring = input?.ContainsKey("snoozedelay") == true ? input["snoozedelay"] as string : null;
                if (tbstring != null)
                {
                    int.TryParse(tbstring, out snoozetime);
                }

                AstrlHb.Inst.Notify.SnoozeNotification(eventid, toasttag, snoozetime, issnoozestart);
            }
            else
            {
                (Microsoft.UI.Xaml.Application.Current as App).BringToFront(eventid);
            }

        }
        catch (Exception e)
        {
            // Any parse or snooze failure falls back to bringing the window forward with no event
            // id.
            Logger.CaptureException(e);
            (Microsoft.UI.Xaml.Application.Current as App).BringToFront("");
        }
    }

    static bool DecideRedirection()
    {
        bool isRedirect = false;
        AppActivationArguments args = AppInstance.GetCurrent().GetActivatedEventArgs();
        // The first process to register this key owns it and sees IsCurrent true; later processes
        // get that process's instance.
        AppInstance keyInstance = AppInstance.FindOrRegisterForKey("randomKey");

        if (keyInstance.IsCurrent)
        {
            keyInstance.Activated += OnActivated;
        }
        else
        {
            isRedirect = true;
            // RedirectActivationTo is an async method, but you must call and complete it within Main,
            // because once Main returns, your process will be terminated. It can take up to 100ms for process 
            // shutdown to complete, which is why this won't work if you redirect from OnActivated instead.
            keyInstance.RedirectActivationToAsync(args).AsTask().Wait();
        }
        return isRedirect;
    }

    static void OnActivated(object sender, AppActivationArguments args)
    {
        ExtendedActivationKind kind = args.Kind;
        try
        {
            switch (kind)
            {
                case ExtendedActivationKind.ToastNotification:
                    // Handle toast activation.
                    if (args.Data is Windows.ApplicationModel.Activation.IToastNotificationActivatedEventArgs toastArgs)
                    {
                        // No user input comes with this path, so a snooze here uses the 15
                        // default; BringToFront below then runs for every activation kind.
                        HandleActivation(toastArgs.Argument, null);
                    }
                    break;
            }
            (Microsoft.UI.Xaml.Application.Current as App).BringToFront("");
        }
        catch (Exception e)
        {
            Logger.CaptureException(e);
        }
    } 
}
