using System;
using System.Linq;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Hubs;
using Astral.Data.Log;
using Windows.ApplicationModel.Background;
using Windows.Storage;

namespace BackgroundTasks;

/// <summary>
/// The background task AdvancedPage registers (entry point UIConsts.BackgroundTaskEntryPoint):
/// syncs the calendars and puts the next event within 24 hours on the lock screen. LocalSettings
/// keep whether it runs and when it last synced.
/// </summary>
public sealed class BgSyncRunner : IBackgroundTask
{
    public async void Run(IBackgroundTaskInstance taskInstance)
    {
        var deferral = taskInstance.GetDeferral();
        var settings = ApplicationData.Current.LocalSettings.Values;
        try
        {
            settings[UIConsts.AppSettingsBackgroundKey] = true;
            await AstrlHb.Inst.GCal.UpdateAllEvents();

            var calIds = AstrlHb.Inst.GAccts.Accounts
                .SelectMany(a => AstrlHb.Inst.GCal.GetCachedCalendarList(a.LocalStorageId))
                .Where(c => c.Visible)
                .Select(c => c.DictId)
                .ToList();
            var next = await AstrlHb.Inst.GCal.GetNextEventWithin24HBackground(calIds);
            if (next != null)
            {
                AstrlHb.Inst.Notify.SetLockScreenEvent(new EventCommon(next));
            }

            settings[UIConsts.AppSettingsBackgroundLastSyncKey] = DateTimeOffset.Now.ToString("o");
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }
        finally
        {
            settings[UIConsts.AppSettingsBackgroundKey] = false;
            deferral.Complete();
        }
    }
}
