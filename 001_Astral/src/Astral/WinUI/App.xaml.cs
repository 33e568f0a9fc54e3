using System;
using System.Threading;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Data.Events;
using Astral.Core.Hubs;
using Astral.Data.Enums;
using Astral.Data.Log;
using Astral.WinUI.Mini;
using Microsoft.UI.Xaml;

namespace Astral.WinUI;

/// <summary>
/// Starts the main window and the periodic sync, and carries out the navigation requests of the
/// core (main window up, editor, mini calendar closed).
/// </summary>
public partial class App : Application
{
    public MainWindow Window { get; set; }

    public MiniWin MiniWindow { get; private set; }

    private readonly CancellationTokenSource syncCancel = new();

    public App()
    {
        InitializeComponent();
        UnhandledException += (sender, e) => Logger.CaptureException(e.Exception);
        // The help page's saved logging switch applies from the start.
        Logger.LocalLoggingEnabled = AstrlHb.Inst.Settings.LoggingEnabled;
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Window = new MainWindow();
        CalUICore.Inst.NavigationRequested += Core_NavigationRequested;
        CalUICore.Inst.MiniCalCloseRequested += (sender, e) => MiniWindow?.Hide();
        // The event page is left, as its back button does, when its event is closed or deleted.
        CalUICore.Inst.DetailPaneAction += (sender, e) =>
        {
            if (e.Action == EventDetailAction.Close && e.Location == PageEnum.ViewEvent)
            {
                Window.GoBack();
            }
        };
        // A hidden mini window would keep the process running after the main window closed.
        Window.Closed += (sender, e) => MiniWindow?.Close();
        Window.Activate();

        // Started on the UI thread, so each sync's view updates come back to it.
        _ = CalUICore.Inst.RunPeriodicSync(syncCancel.Token);
    }

    private void Core_NavigationRequested(object sender, AstralNavArgs e)
    {
        if (e.RestoreMainWindow)
        {
            Window.BringToFront();
        }

        if (e.NavTo == PageEnum.CreateEvent)
        {
            Window.Navigate(nameof(PageEnum.CreateEvent));
        }
    }

    /// <summary>
    /// Shows the main window, opening the event with the given id when there is one. Called from
    /// toast activations, which arrive off the UI thread.
    /// </summary>
    public void BringToFront(string eventId)
    {
        Window.DispatcherQueue.TryEnqueue(() =>
        {
            var ev = string.IsNullOrEmpty(eventId) ? null : AstrlHb.Inst.GCal.GetCachedEvent(eventId);
            if (ev != null)
            {
                CalUICore.Inst.SetSelectedEvent(new EventCommon(ev), PageEnum.Cal);
                Window.NavigateToEventView(false);
            }

            Window.BringToFront();
        });
    }

    /// <summary>
    /// The tray's mini calendar: created on first use, then shown or hidden.
    /// </summary>
    public void ToggleMiniWindow()
    {
        MiniWindow ??= new MiniWin();
        if (MiniWindow.Visible)
        {
            MiniWindow.Hide();
        }
        else
        {
            MiniWindow.ShowNearTray();
        }
    }

    public void Exit()
    {
        syncCancel.Cancel();
        Window.CloseForExit();
        Current.Exit();
    }
}
