using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using H.NotifyIcon.Core;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Astral.WinUI.Views;

/// <summary>
/// The notification-area icon: a left click toggles the mini calendar; its menu shows or hides the
/// main window, opens the calendar or exits. The icon's clicks arrive on its own message thread and
/// are passed to the UI thread.
/// </summary>
public partial class TrayIconView : ObservableObject, IDisposable
{
    private readonly TrayIconWithContextMenu trayIcon;
    private readonly DispatcherQueue dispatcher;

    [ObservableProperty]
    public partial bool IsWindowVisible { get; set; } = true;

    public TrayIconView(DispatcherQueue dispatcher)
    {
        this.dispatcher = dispatcher;
        trayIcon = new TrayIconWithContextMenu("Astral")
        {
            // No icon art is in the tree: the system's application icon stands in.
            Icon = LoadIcon(IntPtr.Zero, IdiApplication),
            ToolTip = "Astral",
            ContextMenu = new PopupMenu
            {
                Items =
                {
                    new PopupMenuItem("Show/hide window", (s, e) => OnUiThread(ShowHideWindowCommand)),
                    new PopupMenuItem("Mini calendar", (s, e) => OnUiThread(ToggleMiniWindowCommand)),
                    new PopupMenuItem("Show calendar", (s, e) => OnUiThread(ShowCalCommand)),
                    new PopupMenuItem("Exit", (s, e) => OnUiThread(ExitApplicationCommand)),
                }
            }
        };
        trayIcon.MessageWindow.MouseEventReceived += (s, e) =>
        {
            if (e.MouseEvent == MouseEvent.IconLeftMouseUp)
            {
                OnUiThread(ToggleMiniWindowCommand);
            }
        };
        trayIcon.Create();
    }

    private void OnUiThread(System.Windows.Input.ICommand command) => dispatcher.TryEnqueue(() => command.Execute(null));

    private static App CurrentApp => Application.Current as App;

    [RelayCommand]
    private void ShowHideWindow()
    {
        if (IsWindowVisible)
        {
            CurrentApp.Window.AppWindow.Hide();
        }
        else
        {
            CurrentApp.Window.BringToFront();
        }
    }

    [RelayCommand]
    private void ToggleMiniWindow() => CurrentApp.ToggleMiniWindow();

    [RelayCommand]
    private void ShowCal()
    {
        CurrentApp.Window.BringToFront();
        CurrentApp.Window.NavigateToCalendar();
    }

    [RelayCommand]
    private async Task ExitApplication()
    {
        await Task.Yield();
        Dispose();
        CurrentApp.Exit();
    }

    public void Dispose() => trayIcon.Dispose();

    private const int IdiApplication = 32512;

    [DllImport("user32.dll")]
    private static extern IntPtr LoadIcon(IntPtr hInstance, nint lpIconName);
}
