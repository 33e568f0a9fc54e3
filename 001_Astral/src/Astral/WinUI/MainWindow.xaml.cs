/*
 * Hosts the app's pages in a frame and maps string tags to page types. It shows the view model's
 * popup notices in an info bar and keeps the tray icon told whether the window is visible. At
 * construction it opens the startup calendar view when accounts are stored, else the welcome page.
 * Closing only hides the window while the tray setting is on, unless CloseForExit set the exiting
 * flag first. Navigate skips a non-event page that is already shown. It shows event pages afresh,
 * replacing their back-stack entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Astral.Core.Hubs;
using Astral.Core.Popups;
using Astral.Data;
using Astral.Data.Enums;
using Astral.WinUI.Pages;
using Astral.WinUI.Pages.Calendar;
using Astral.WinUI.Views;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI;

/// <summary>
/// The main window: navigation between the screens, the info bar for popup notices, the tray
/// icon, and closing to the tray when the settings say so.
/// </summary>
public sealed partial class MainWindow : Window
{
    /// <summary>
    /// The page of each navigation tag (PageEnum names, and "Advanced", which has none).
    /// </summary>
    private static readonly Dictionary<string, Type> Pages = new()
    {
        [nameof(PageEnum.EditEvent)] = typeof(EditEventPage),
        [nameof(PageEnum.CreateEvent)] = typeof(CreateEventPage),
        [nameof(PageEnum.ViewEvent)] = typeof(EventViewPage),
        [nameof(PageEnum.Test)] = typeof(TestPage),
        [nameof(PageEnum.MonthView)] = typeof(MonthlyViewPage),
        [nameof(PageEnum.WkView)] = typeof(WeeklyCalPage),
        [nameof(PageEnum.AgndView)] = typeof(AgendaPage),
        [nameof(PageEnum.CreateUser)] = typeof(WelcomePage),
        [nameof(PageEnum.Settings)] = typeof(SettingsPage),
        [nameof(PageEnum.AddCalAccount)] = typeof(AccountsPage),
        [nameof(PageEnum.HelpPage)] = typeof(HelpPage),
        ["Advanced"] = typeof(AdvancedPage),
        [nameof(PageEnum.ViewLogs)] = typeof(ViewLogsPage),
        [nameof(PageEnum.Attribution)] = typeof(AttributionPage),
    };

    /// <summary>
    /// The pages of the event chosen last (CalUICore), shown afresh when they are shown already.
    /// </summary>
    private static readonly Type[] EventPages = { typeof(EditEventPage), typeof(CreateEventPage), typeof(EventViewPage) };

    public MainWindowVM viewModel { get; } = MainWindowVM.Inst;
    /// <summary>
    /// The tray setting is read at each close, so a change applies to the next close without
    /// restarting.
    /// </summary>
    public Core.Hubs.SettingsHub settings { get; } = AstrlHb.Inst.Settings;

    /// <summary>
    /// It is disposed only when the window really closes.
    /// </summary>
    private readonly TrayIconView trayIcon;
    /// <summary>
    /// This is set only by CloseForExit, and lets Closing go through even when the tray setting
    /// would hide the window.
    /// </summary>
    private bool exiting;

    public MainWindow()
    {
        InitializeComponent();
        Title = "Astral";
        trayIcon = new TrayIconView(DispatcherQueue);
        viewModel.PopupNotificationRequested += ViewModel_PopupNotificationRequested;
        AppWindow.Closing += AppWindow_Closing;
        // The visibility is passed on for every AppWindow change, including the Hide in
        // AppWindow_Closing.
        AppWindow.Changed += (sender, e) => trayIcon.IsWindowVisible = sender.IsVisible;

        if (Content is FrameworkElement root)
        {
            // The XamlRoot is handed to the accounts hub once the root has loaded, since
            // Content.XamlRoot is not set before then.
            root.Loaded += (sender, e) => AstrlHb.Inst.GAccts.RootElement = Content.XamlRoot;
        }

        // The startup page is chosen once here. The welcome page opens when no account is stored.
        if (AstrlHb.Inst.GAccts.HasStoredAccounts())
        {
            NavigateToCalendar();
        }
        else
        {
            // "CreateUser" equals nameof(PageEnum.CreateUser), the key of WelcomePage.
            Navigate("CreateUser");
        }
    }

    private void AppWindow_Closing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        if (!exiting && settings.CloseMinimizesToSysTray)
        {
            // Cancelling keeps the window and process alive, and the tray icon stays to bring it
            // back.
            args.Cancel = true;
            sender.Hide();
        }
        else
        {
            // The tray icon is disposed here because the window really closes.
            trayIcon.Dispose();
        }
    }

    /// <summary>
    /// Closes the window even when closing would only hide it (exit from the tray).
    /// </summary>
    public void CloseForExit()
    {
        // The flag must be set before Close, so the Closing handler sees it.
        exiting = true;
        Close();
    }

    private void ViewModel_PopupNotificationRequested(object sender, PopupNotifEventArgs e)
    {
        // The bar is filled through the window's DispatcherQueue, whatever thread raised the
        // request.
        DispatcherQueue.TryEnqueue(() =>
        {
            // A null title or description is shown as empty text.
            popupBar.Title = e.Title ?? string.Empty;
            popupBar.Message = e.Description ?? string.Empty;
            popupBar.Severity = e.Type;
            popupBar.IsOpen = true;
        });
    }

    internal bool Navigate(string tag, object parameter = null)
    {
        // An unknown tag returns false and leaves the frame as it is.
        if (!Pages.TryGetValue(tag, out var page))
        {
            return false;
        }

        var shown = contentFrame.SourcePageType == page;
        // E.g. Navigate("MonthView") while the month view shows does nothing and returns true.
        // With a parameter, or for an event page, the page is navigated to again.
        if (shown && parameter == null && !EventPages.Contains(page))
        {
            return true;
        }

        // A page shown afresh takes the place of the old one in the back stack.
        var navigated = contentFrame.Navigate(page, parameter);
        // E.g. with back stack [Month] and EventViewPage showing, navigating to ViewEvent pushes
        // the old event page, giving [Month, EventView]. The removal restores [Month], so Back
        // returns to the month view, not to the previous event.
        if (navigated && shown)
        {
            contentFrame.BackStack.RemoveAt(contentFrame.BackStack.Count - 1);
        }

        return navigated;
    }

    private void NavView_ItemInvoked(NavigationView sender, NavigationViewItemInvokedEventArgs args)
    {
        if (args.InvokedItemContainer?.Tag is string tag)
        {
            if (tag == nameof(PageEnum.CreateEvent))
            {
                // The create item doesn't navigate here; it hands a new event to CalUICore.
                Core.Calendar.UI.CalUICore.Inst.SetCreatedEvent(NewEventAtNextHour(), false);
            }
            else
            {
                Navigate(tag);
            }
        }
    }

    private static Data.Google.GoogleEvent NewEventAtNextHour()
    {
        // Start is the next whole hour, e.g. 14:35 gives 15:00 and an end of 16:00. At 23:10, Hour
        // + 1 = 24 rolls to midnight of the next day.
        var start = DateTime.Now.Date.AddHours(DateTime.Now.Hour + 1);
        return new Data.Google.GoogleEvent
        {
            Start = new Google.Apis.Calendar.v3.Data.EventDateTime { DateTimeDateTimeOffset = start },
            End = new Google.Apis.Calendar.v3.Data.EventDateTime { DateTimeDateTimeOffset = start.AddHours(1) }
        };
    }

    private void NavView_BackRequested(NavigationView sender, NavigationViewBackRequestedEventArgs args) => GoBack();

    public void BringToFront()
    {
        AppWindow.Show();
        // The presenter is restored only when the window is minimized.
        if (AppWindow.Presenter is OverlappedPresenter { State: OverlappedPresenterState.Minimized } presenter)
        {
            presenter.Restore();
        }

        Activate();
    }

    /// <summary>
    /// Opens the selected event on its own page; inMainWindow also brings the window up (from the
    /// mini calendar).
    /// </summary>
    public void NavigateToEventView(bool inMainWindow)
    {
        if (inMainWindow)
        {
            BringToFront();
        }

        Navigate(nameof(PageEnum.ViewEvent));
    }

    public void NavigateToEventEdit() => Navigate(nameof(PageEnum.EditEvent));

    /// <summary>
    /// The calendar view chosen as startup view in the settings.
    /// </summary>
    public void NavigateToCalendar()
    {
        // Any startup view but Weekly or Agenda opens the month view.
        Navigate(AstrlHb.Inst.LocalStore.GetPrefs().StartupView switch
        {
            StartupViewEnum.Weekly => nameof(PageEnum.WkView),
            StartupViewEnum.Agenda => nameof(PageEnum.AgndView),
            _ => nameof(PageEnum.MonthView)
        });
    }

    public void NavigateToSettings() => Navigate(nameof(PageEnum.Settings));

    public void GoBack()
    {
        if (contentFrame.CanGoBack)
        {
            contentFrame.GoBack();
        }
        else
        {
            // With an empty back stack, Back opens the startup calendar view, so it always lands
            // on a page.
            NavigateToCalendar();
        }
    }

    public async Task ShowMessageDialogAsync(string content, string title)
    {
        // The dialog uses the window's XamlRoot so it shows in this window.
        var dialog = new ContentDialog
        {
            XamlRoot = Content.XamlRoot,
            Title = title,
            Content = content,
            CloseButtonText = "OK"
        };
        // Completes only when the dialog is closed.
        await dialog.ShowAsync();
    }
}
