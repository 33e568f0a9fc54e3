using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using System.Windows.Input;
using Syncfusion.Licensing;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;

namespace Syncfusion.Core.WinUI
{
    /// <summary>
    /// Helper class to validate Syncfusion licensing for WinUI 3 applications.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public class LicenseHelper
    {
        /// <summary>
        /// Indicates whether the application must be quit.
        /// </summary>
        private static bool shouldQuit;

        /// <summary>
        /// The dialog shown when the application must be quit.
        /// </summary>
        private static ContentDialog quitDialog;

        /// <summary>
        /// The dialog shown for trial or unlicensed usage.
        /// </summary>
        private static ContentDialog trialDialog;

        /// <summary>
        /// Validates the Syncfusion license for the application.
        /// </summary>
        /// <param name="xamlRoot">The XamlRoot for the license dialog.</param>
        /// <param name="isInternalDependentControl">Indicates if this is an internal dependent control (optional).</param>
        [DebuggerStepThrough]
        public async static void ValidateLicense(Microsoft.UI.Xaml.XamlRoot xamlRoot, bool isInternalDependentControl = false)
        {
            // Every call overwrites the shared shouldQuit flag with the latest check result.
            string licenseType = FusionLicenseProvider.GetLicenseType(Platform.WinUI, out shouldQuit, isInternalDependentControl);

            // The trial dialog is built once per process, because trialDialog is never reset. An
            // empty license type or a null xamlRoot shows nothing.
            if (!shouldQuit && !String.IsNullOrEmpty(licenseType) && xamlRoot != null && trialDialog == null)
            {
                trialDialog = new ContentDialog
                {
                    Title = "Syncfusion® License",
                    Content = licenseType,
                    PrimaryButtonText = "Claim license",
                    PrimaryButtonCommand = new LicenseEnforcementCommand { uriToNavigate = FusionLicenseProvider.ClaimLicenseKeyURL },
                    SecondaryButtonText = "Cancel",
                    XamlRoot = xamlRoot
                };
                // Only one ContentDialog can be open at a time and ShowAsync fails otherwise, so
                // any open quit dialog is hidden first.
                if (quitDialog != null)
                {
                    quitDialog.Hide();
                }
                await trialDialog.ShowAsync();
            }
            // Also shown at most once. Unlike the trial branch, xamlRoot is not checked here.
            if (shouldQuit && quitDialog == null)
            {
                quitDialog = new ContentDialog
                {
                    Title = "Syncfusion® License",
                    Content = licenseType,
                    PrimaryButtonText = "Claim license",
                    PrimaryButtonCommand = new LicenseEnforcementCommand { uriToNavigate = FusionLicenseProvider.ClaimLicenseKeyURL, shouldQuit = true },
                    SecondaryButtonText = "Quit",
                    SecondaryButtonCommand = new LicenseEnforcementCommand { shouldQuit = true },
                    XamlRoot = xamlRoot
                };
                quitDialog.Closing += Dialog_Closing;
                // Hides the trial dialog, since it would otherwise block this dialog from showing.
                if (trialDialog != null)
                {
                    trialDialog.Hide();
                }
                await quitDialog.ShowAsync();
            }
        }

        /// <summary>
        /// Prevents closing the dialog box. Required for Quit button in this mode of license enforcement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void Dialog_Closing(ContentDialog sender, ContentDialogClosingEventArgs args)
        {
            // Cancelling every close keeps the quit dialog on screen, so Escape and both buttons
            // leave it open and the app ends only through the button commands.
            args.Cancel = true;
        }

        /// <summary>
        /// Represents an Attempt to Enforce Licensing.
        /// </summary>
        private class LicenseEnforcementCommand : ICommand
        {
            /// <summary>
            /// Gets or sets if the app must be quit.
            /// </summary>
            internal bool shouldQuit = false;

            /// <summary>
            /// Gets or sets the Uri to Navigate to.
            /// </summary>
            internal string uriToNavigate = null;

            /// <summary>
            /// Event raised when the Validity of the command changes.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Returns True always.
            /// </summary>
            /// <param name="parameter"></param>
            /// <returns></returns>
            public bool CanExecute(object parameter)
            {
                // Always enabled, so CanExecuteChanged is never raised.
                return true;
            }

            /// <summary>
            /// Performs license enforcement as directed after opening claim license link.
            /// </summary>
            /// <param name="parameter"></param>
            [DebuggerStepThrough]
            public async void Execute(object parameter)
            {
                // A null address means the command only quits. A malformed address makes the Uri
                // constructor throw.
                if(uriToNavigate != null)
                {
                    var uri = new Uri(uriToNavigate);
                    await Launcher.LaunchUriAsync(uri);
                }

                if (shouldQuit)
                {
                    // Awaiting here lets Execute return to the button before Exit runs.
                    await Task.Delay(10);
                    Application.Current.Exit();
                }
            }
        }
    }
}
