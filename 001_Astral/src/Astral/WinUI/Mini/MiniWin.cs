using System;
using Astral.Core.Calendar.UI.Consts;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using WinUIEx;

namespace Astral.WinUI.Mini;

/// <summary>
/// The mini calendar's window: borderless, fixed size, not in the task switcher, kept on top and
/// placed above the notification area. It hides when it loses focus.
/// </summary>
public sealed class MiniWin : Window
{
    private const double WindowHeight = 720;

    public MiniWin()
    {
        Content = new MiniPage();
        Title = "Astral";

        this.SetIsResizable(false);
        this.SetIsMaximizable(false);
        this.SetIsMinimizable(false);
        this.SetIsShownInSwitchers(false);
        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.IsAlwaysOnTop = true;
            presenter.SetBorderAndTitleBar(true, false);
        }

        Activated += (sender, e) =>
        {
            if (e.WindowActivationState == WindowActivationState.Deactivated)
            {
                Hide();
            }
        };
    }

    public void Hide() => AppWindow.Hide();

    /// <summary>
    /// Shows the window at the bottom right of the work area, where the tray icon is.
    /// </summary>
    public void ShowNearTray()
    {
        var workArea = DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Nearest).WorkArea;
        double scale = this.GetDpiForWindow() / 96d;
        double width = UIConsts.MiniTrayWidth + 16;
        this.MoveAndResize(workArea.X / scale + workArea.Width / scale - width, workArea.Y / scale + workArea.Height / scale - WindowHeight,
            width, WindowHeight);
        AppWindow.Show();
        Activate();
    }
}
