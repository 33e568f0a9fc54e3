using System;
using Astral.Core;
using Astral.Core.Calendar;
using Astral.Core.Calendar.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using static Astral.WinUI.ViewModels.WelcomeViewModel;

namespace Astral.WinUI.Pages;

/// <summary>
/// The welcome page for the app
/// </summary>
public sealed partial class WelcomePage : Page
{
    public Astral.WinUI.ViewModels.WelcomeViewModel PageModel { get; set; }
        = new Astral.WinUI.ViewModels.WelcomeViewModel();

    /// <summary>
    /// Constructor for welcome page
    /// </summary>
    public WelcomePage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Adds a google account, or cancels the one being added
    /// </summary>
    private async void AddGoogleAccount_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The same button starts and cancels: a click during an add cancels it instead of
            // starting another.
            if (!PageModel.AddingAccount)
            {
                // Set before the await so a second click takes the cancel branch and the labels
                // show Cancel.
                PageModel.AddingAccount = true;
                this.AccountLoader.Visibility = Visibility.Visible;

                await CalUICore.Inst.AddGoogleAccount();

                // Checks for any account, not only a new one; with none, the user stays here.
                if (Core.Hubs.AstrlHb.Inst.GAccts.Accounts.Count > 0)
                {
                    // Navigate to the calendar view
                    // Had to go to the app first to navigate to window, that instance of window then navigated
                    (Astral.WinUI.App.Current as App).Window.NavigateToCalendar();
                }
            }
            else
            {
                Core.Hubs.AstrlHb.Inst.GAccts.CancelExistingAddAccount();
            }
        }
        catch (Exception ex)
        {
            // Logged rather than rethrown, since an exception escaping an async void handler would
            // crash the app.
            Astral.Data.Log.Logger.CaptureException(ex);
        }
        finally
        {
            PageModel.AddingAccount = false;
            this.AccountLoader.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Opens the lock screen settings
    /// </summary>
    private async void OpenLockSettings_Click(object sender, RoutedEventArgs e)
    {
        // Open the lock screen settings
        await Launcher.LaunchUriAsync(new Uri("ms-settings:lockscreen"));
    }

    /// <summary>
    /// Goes to the settings page
    /// </summary>
    private void GoToSettings_Click(object sender, RoutedEventArgs e)
    {
        (Microsoft.UI.Xaml.Application.Current as App).Window.NavigateToSettings();
    }
}
