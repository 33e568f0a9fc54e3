/*
 * Help page that opens the lock screen settings and lets the user switch logging on or off. A
 * toggle updates both the saved setting and the Logger's static flag, so logging changes without a
 * restart.
 */
using System;
using Astral.Core.Hubs;
using Astral.Data.Log;
using Astral.WinUI.Helpers;
using Astral.WinUI.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;

namespace Astral.WinUI.Pages;

public sealed partial class HelpPage : Page
{
    private bool settingsLoaded;

    public HelpPage()
    {
        InitializeComponent();
        ViewModel = new HelpPageViewModel();
        ViewModel.LoggingToggled = AstrlHb.Inst.Settings.LoggingEnabled;
        // Set only after the initial toggle value is applied, so a Toggled event raised during
        // setup is not written back as a change.
        settingsLoaded = true;
    }

    public HelpPageViewModel ViewModel { get; set; }

    private async void Hyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
    {
        // The ms-settings scheme opens the system Settings app at its lock screen page.
        await Launcher.LaunchUriAsync(new Uri("ms-settings:lockscreen"));
    }

    private void Logs_Toggled(object sender, RoutedEventArgs e)
    {
        if (settingsLoaded)
        {
            // The saved setting and the running logger are changed together so they stay in step.
            AstrlHb.Inst.Settings.SetLoggingEnabled(loggingSwitch.IsOn);
            Logger.LocalLoggingEnabled = loggingSwitch.IsOn;
        }
    }
}
