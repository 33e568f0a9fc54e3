using Astral.Core.Popups;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.Data;

/// <summary>
/// State of the main window shared with code that has no reference to it: pop-up notices and the
/// user's time zone.
/// </summary>
public partial class MainWindowVM : ObservableObject
{
    public static MainWindowVM Inst { get; } = new();

    /// <summary>
    /// Raised for every notice; the main window shows it in its info bar. May be raised off the UI
    /// thread (toast activation, background sync), so handlers marshal to their dispatcher.
    /// </summary>
    public event EventHandler<PopupNotifEventArgs> PopupNotificationRequested;

    public TimeZoneInfo CurrentTZ { get; set; } = TimeZoneInfo.Local;

    public void FirePopupNotification(object sender, PopupNotifEventArgs args)
    {
        PopupNotificationRequested?.Invoke(sender, args);
    }
}
