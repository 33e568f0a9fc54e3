/*
 * Backs the page that lists the user's Google calendar accounts and lets them add, remove,
 * reauthorize or resync one. Each handler calls into the CalUICore and AstrlHb singletons, then
 * refreshes the list through the view model's UpdateViewModelAccounts. The view model's
 * LoadingAccounts flag marks busy work: add and resync set it and clear it in a finally block, so
 * it resets even on failure. Row buttons find their account through the sender's DataContext.
 */
using Astral.Core;
using Astral.Core.Calendar;
using Astral.Core.Calendar.UI;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs;
using Astral.Data;
using Astral.Data.Google;
using Astral.Data.Log;
using Astral.WinUI.ViewModels;
using CommunityToolkit.WinUI;
using Google.Apis.Calendar.v3.Data;
using H.NotifyIcon;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Calendar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Windows.Foundation;
using Windows.UI;
using static Astral.Core.Hubs.AstrlHb;
using DataContextChangedEventArgs = Microsoft.UI.Xaml.DataContextChangedEventArgs;

namespace Astral.WinUI.Pages;

public sealed partial class AccountsPage : Page
{
	private AccountsPageViewModel PageModel { get; set; }

	public AccountsPage()
	{
		// Set before InitializeComponent so the page's bindings have a model from the start.
		this.PageModel = new AccountsPageViewModel();
		this.InitializeComponent();
	}

	private async void AddGoogleAcct_Click(object sender, RoutedEventArgs e)
	{
		// Ignores repeat clicks while a load or add is already running.
		if (this.PageModel.LoadingAccounts) return;

		this.PageModel.LoadingAccounts = true;
		try {
			// Count > 1 means two or more accounts exist, so with 2 accounts the dialog shows and
			// nothing is added.
			if (this.PageModel.Accounts.Count > 1) {
				var contentDialog = new ContentDialog();
				contentDialog.Content = "Currently there is a two calendar account limit while in Alpha testing - after we move to Beta, we'll be removing the account cap. Sorry for the inconvenience!";
				contentDialog.Title = "Reached two account limit";
				contentDialog.XamlRoot = this.XamlRoot;
				contentDialog.CloseButtonText = "Ok";

				await contentDialog.ShowAsync();
				return;
			}

			await CalUICore.Inst.AddGoogleAccount();
			(Microsoft.UI.Xaml.Application.Current as App).Window.BringToFront();
			await this.PageModel.UpdateViewModelAccounts();
		} catch (Exception ex) {
			Astral.Data.Log.Logger.CaptureException(ex);
		} finally { this.PageModel.LoadingAccounts = false; }
	}

	private async void Page_Loaded(object sender, RoutedEventArgs e)
	{
		await this.PageModel.UpdateViewModelAccounts();
	}
	
	private async void Remove_Tapped(object sender, RoutedEventArgs e)
	{
		var account = (sender as FrameworkElement).DataContext as GoogleAccount;
		// The id is read before the dialog opens and used for every removal step.
		var accountId = account.LocalStorageId;

		var confDlg = new ContentDialog();
		confDlg.XamlRoot = this.XamlRoot;
		confDlg.Title = $"Remove {account.Email}";
		confDlg.Content = "This will remove the account and all calendars from Astral.";
		confDlg.CloseButtonText = "Cancel";
		confDlg.PrimaryButtonText = "Remove Account";

		var btnRes = await confDlg.ShowAsync();
		// Only the primary button removes. Cancel or dismiss skips this block but still refreshes
		// the list below.
		if (btnRes == ContentDialogResult.Primary) {
			await AstrlHb.Inst.GAccts.RemoveAccount(accountId, account.Email);
			await CalUICore.Inst.RemoveAccountCalendars(accountId);
			await AstrlHb.Inst.GCal.RemoveAccount(accountId);
			CalUICore.Inst.ResetAllNotifications(true);
		}

		await this.PageModel.UpdateViewModelAccounts();
	}

	private async void FixAccount_Tapped(object sender, RoutedEventArgs e)
	{
		var acctToFix = (sender as FrameworkElement).DataContext as GoogleAccount;

		// The result is shown as popups, and the list is refreshed whatever it was.
		var reauthRes = await AstrlHb.Inst.GAccts.PromptToReauthorizeAccount(acctToFix, true);
		AstrlHb.Inst.GAccts.ShowReauthResultPopups(reauthRes, acctToFix.Email);

		await this.PageModel.UpdateViewModelAccounts();
	}

	private async void ReSyncAccount_Tapped(object sender, RoutedEventArgs e)
	{
		var acctToResync = (sender as FrameworkElement).DataContext as GoogleAccount;

		this.PageModel.LoadingAccounts = true;
		try {
			// The calendar list is fetched first, then events are reloaded for this account's id
			// only.
			await AstrlHb.Inst.GCal.GetCalendarList(acctToResync.LocalStorageId);
			await CalUICore.Inst.LoadEvents(false, true, new List<Guid> { acctToResync.LocalStorageId });
		} catch (Exception ex) {
			Astral.Data.Log.Logger.CaptureException(ex);
		} finally { this.PageModel.LoadingAccounts = false; }
	}
}
