/*
 * Keeps an observable in-memory list of Google accounts in step with a local account store, and
 * handles refreshing tokens, prompting the user to log in again, and adding and removing accounts.
 * Loading is lazy. RefreshAccounts rebuilds the list from gAcctsStore and sets gotAccounts once
 * any stored account exists. GetAccounts, GetAccount, HasStoredAccounts and GetAccountName read
 * that flag to choose between the store and memory. Token work goes through GOAuthHelpers, and new
 * credentials are written back through UpdateAccount, which also drops other entries with the same
 * email. Re-login dialogs attach to RootElement, are throttled per account, and report outcomes as
 * pop-ups through MainWindowVM.Inst.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Clients;
using Astral.Core.GoogOAuth;
using Astral.Core.Popups;
using Astral.Core.Storage;
using Astral.Data;
using Astral.Data.Google;
using Astral.Data.Google.DataModel;
using Astral.Data.Log;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Calendar.v3;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBePrivate.Global

namespace Astral.Core.Hubs;

public class GoogleAccountsHub
{
    /// <summary>
    /// Maps an account's LocalStorageId to the time its fix-account dialog was last allowed; only
    /// CanShowFixAccount reads or writes it, and nothing in this class removes entries.
    /// </summary>
    private readonly Dictionary<Guid, DateTimeOffset> fixAccountLastShown = new();
    /// <summary>
    /// Passed to GOAuthHelpers.AuthorizeAccount when adding an account; AddNewAccountFlow then
    /// reads the token back from it, keyed by the new Guid's string form.
    /// </summary>
    private readonly GLibraryDataStore extGAcctsStore;
    /// <summary>
    /// Holds the GoogleStoredAccount records keyed by Guid that Accounts mirrors; GetAllData
    /// returns them as a dictionary.
    /// </summary>
    private readonly GADataStore gAcctsStore;

    /// <summary>
    /// Used as the XamlRoot of the re-login ContentDialog and passed to RefreshToken, so it should
    /// be set before any refresh or prompt runs, since a WinUI ContentDialog needs a XamlRoot to
    /// show.
    /// </summary>
    public XamlRoot RootElement { get; set; }

    /// <summary>
    /// Methods here check for an existing LocalStorageId before adding, so each id appears at most
    /// once through these paths.
    /// </summary>
    public ObservableCollection<GoogleAccount> Accounts = new();

    public GoogleAccountsHub()
    {
        extGAcctsStore = GLibraryDataStore.CreateStoreSync();
        gAcctsStore = new GADataStore();
    }

    public void CancelExistingAddAccount()
    {
        GOAuthHelpers.CancelAddAccount();
    }

    public bool HasStoredAccounts()
    {
        // Before the list is loaded, the store is asked directly, so callers can check for
        // accounts without triggering refreshes or dialogs. Example: with two stored accounts and
        // no load yet this is true; after a load and two RemoveAccount calls it reads the empty
        // list and is false.
        if (!gotAccounts)
        {
            var gaccounts = gAcctsStore.GetAllData();

            return gaccounts.Count > 0;
        }

        return Accounts.Count > 0;
    }

    /// <summary>
    /// Set only by RefreshAccounts and only when the store holds at least one account; an empty
    /// store leaves it false, so GetAccounts tries again on each call.
    /// </summary>
    private bool gotAccounts { get; set; }

    public bool CanShowFixAccount(Guid gAccountId)
    {
        var can = true;
        // Allowed when there is no earlier showing or the last one is more than
        // UIConsts.MinutesBetweenAccountFixDialog minutes ago. Example: if the constant were 30,
        // calls at minutes 0, 20 and 31 return true, false, true, and the false call does not move
        // the timestamp.
        if (fixAccountLastShown.TryGetValue(gAccountId, out var lastShown))
        {
            can = DateTimeOffset.Now.Subtract(lastShown).TotalMinutes > UIConsts.MinutesBetweenAccountFixDialog;
        }

        if (can)
        {
            // The time is recorded as soon as permission is given, so asking consumes the slot
            // even if no dialog ends up shown.
            fixAccountLastShown[gAccountId] = DateTimeOffset.Now;
        }

        return can;
    }

    public string GetAccountName(Guid GAccountId)
    {
        var name = "";
        // Never touches the store, so an unknown id and a list that has not been loaded both give
        // "".
        if (gotAccounts)
        {
            name = Accounts.FirstOrDefault(a => a.LocalStorageId == GAccountId)?.Email ?? "";
        }

        return name;
    }

    //MAIN FUNCTIONS
    public async Task GetAccounts()
    {
        // Loads only once; while gotAccounts is true this does nothing, so call RefreshAccounts
        // directly to reload.
        if (!gotAccounts)
        {
            await RefreshAccounts();
        }
    }

    public async Task<GoogleAccount?> GetAccount(Guid accountId)
    {
        GoogleAccount computedGAccount = null;
        // The first use triggers a full load. After that, an id missing from memory is taken from
        // the store and added without any token refresh, and a listed account that is not
        // GoodStanding goes through RefreshAccount.
        if (!gotAccounts)
        {
            await RefreshAccounts();
        }
        else
        {
            var accntFromMem = Accounts.FirstOrDefault(a => a.LocalStorageId == accountId);
            if (accntFromMem == null)
            {
                var accountsDict = gAcctsStore.GetAllData();
                if (accountsDict.TryGetValue(accountId, out var storedAccount))
                {
                    computedGAccount = new GoogleAccount(storedAccount);
                    Accounts.Add(computedGAccount);
                }
            }
            else
            {
                if (accntFromMem.Status != GoogleStoredAccount.GoogleCredStatus.GoodStanding)
                {
                    await RefreshAccount(accntFromMem);
                }
            }
        }

        // Looked up again so every branch, including the full reload, returns the instance held in
        // Accounts, or null if the id is neither listed nor stored.
        computedGAccount = Accounts.FirstOrDefault(a => a.LocalStorageId == accountId);

        return computedGAccount;
    }

    public async Task RefreshAccount(GoogleAccount account)
    {
        // Branches on Status. NeedsRefresh tries the refresh token, NeedsAuthorization goes
        // straight to a throttled login prompt, and any other status only makes sure the account
        // is listed.
        if (account.Status == GoogleStoredAccount.GoogleCredStatus.NeedsRefresh)
        {
            // The invalidate flag separates a permanent failure from a transient one; a transient
            // failure only logs and leaves the stored token alone, so a later call retries.
            var (success, creds, invalidate) =
                await GOAuthHelpers.RefreshToken(account.LocalStorageId, account.RefreshToken,
                    GoogleScopes.AlmostAllScopes,
                    account.Email, RootElement);

            if (success)
            {
                //refresh worked, store the new creds away
                account.UpdateCreds(creds);
                await UpdateAccount(account);
            }
            else if (invalidate)
            {
                //refresh failed for a permanent reason
                account.Data.AuthData.RefreshToken = null;
                // Saved before the prompt so the cleared refresh token is stored even if the user
                // cancels the dialog.
                await UpdateAccount(account);
                // The prompt result is discarded here, so no result pop-up follows, unlike the
                // NeedsAuthorization branch.
                await PromptToReauthorizeAccount(account, force: false);
                Logger.Log(Sentry.SentryLevel.Warning,
                    $"Refresh failed, need to invalidate account for key {account.LocalStorageId}");
            }
            else
            {
                Logger.Log(Sentry.SentryLevel.Warning,
                    $"Refresh failed for key {account.LocalStorageId}");
            }
        }
        else if (account.Status == GoogleStoredAccount.GoogleCredStatus.NeedsAuthorization)
        {
            //prompt to reauth account
            var promptResult = await PromptToReauthorizeAccount(account);
            // The re-login prompt here uses the default force false, so it is throttled as well.
            // A throttled or cancelled prompt comes back as UnknownError and shows no pop-up.
            if (promptResult != GOAuthHelpers.AuthorizeResultEnum.UnknownError)
                AstrlHb.Inst.GAccts.ShowReauthResultPopups(promptResult, account.Email);
        }

        // UpdateAccount may already have added this account, so it is added only if still absent.
        if (!Accounts.Any(a => a.LocalStorageId == account.LocalStorageId))
            Accounts.Add(account);
    }

    public async Task RefreshAccounts()
    {
        // Cleared before awaiting any refresh or dialog, so bound UI sees accounts come back one
        // at a time; if the store is empty the list stays empty and gotAccounts keeps its earlier
        // value.
        Accounts.Clear();

        var gaccounts = gAcctsStore.GetAllData();
        if (gaccounts.Count > 0)
        {
            gotAccounts = true;

            // Accounts are handled one after another, so at most one prompt from this loop is open
            // at a time.
            foreach (var storedAccount in gaccounts)
            {
                var account = new GoogleAccount(storedAccount.Value);
                if (account.Status == GoogleStoredAccount.GoogleCredStatus.NeedsRefresh)
                {
                    var (success, creds, invalidate) =
                        await GOAuthHelpers.RefreshToken(storedAccount.Key, account.RefreshToken,
                            GoogleScopes.AlmostAllScopes,
                            account.Email, RootElement);

                    if (success)
                    {
                        //refresh worked, store the new creds away
                        account.UpdateCreds(creds);
                        await UpdateAccount(account);
                    }
                    else if (invalidate)
                    {
                        //refresh failed for a permanent reason
                        account.Data.AuthData.RefreshToken = null;
                        await UpdateAccount(account);

                        await PromptToReauthorizeAccount(account, force: false);
                        Logger.Log(Sentry.SentryLevel.Warning,
                            $"Refresh failed, need to invalidate account for key {storedAccount.Key}");
                    }
                    else
                    {
                        Logger.Log(Sentry.SentryLevel.Warning,
                            $"Refresh failed for key {storedAccount.Key}");
                    }
                }
                else if (account.Status == GoogleStoredAccount.GoogleCredStatus.NeedsAuthorization)
                {
                    //prompt to reauth account
                    var promptResult = await PromptToReauthorizeAccount(account);
                    if (promptResult != GOAuthHelpers.AuthorizeResultEnum.UnknownError)
                        AstrlHb.Inst.GAccts.ShowReauthResultPopups(promptResult, account.Email);
                }
                

                // A successful or invalidating refresh has already run UpdateAccount, which may
                // have added this account and removed an older account with the same email.
                if (!Accounts.Any(a => a.LocalStorageId == account.LocalStorageId))
                    Accounts.Add(account);
            }
        }
    }

    /// <summary>
    /// Returns false only when something throws; removals done before the exception stay in effect.
    /// </summary>
    public async Task<bool> UpdateAccount(GoogleAccount account)
    {
        var success = false;
        try
        {
            // If the id is listed, that instance keeps its place and takes the new Data; otherwise
            // the passed instance is added.
            var existing = Accounts.FirstOrDefault(a => a.LocalStorageId == account.LocalStorageId);
            if (existing == null)
                Accounts.Add(account);
            else
                existing.Data = account.Data;

            //remove any others of that email
            var othersOfThisEmail = Accounts.Where(a =>
                a.Email == account.Email && a.LocalStorageId != account.LocalStorageId).ToList();
            // Keeps one LocalStorageId per email. Example: if ids A and B both carry email E,
            // updating B removes A from both the list and the store, then stores B.
            if (othersOfThisEmail.Count > 0)
            {
                foreach (var other in othersOfThisEmail)
                {
                    Accounts.Remove(other);
                    await gAcctsStore.DeleteAsync(other.LocalStorageId);
                }
            }

            await gAcctsStore.StoreAsync(account.LocalStorageId, account.Data);

            success = true;
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return success;
    }

    public async Task<GOAuthHelpers.AuthorizeResultEnum> PromptToReauthorizeAccount(GoogleAccount account,
        bool force = false)
    {
        // UnknownError is returned when the dialog is throttled, when the user does not choose
        // Login, and when anything throws.
        var result = GOAuthHelpers.AuthorizeResultEnum.UnknownError;
        var gAcctId = account.LocalStorageId;
        try
        {
            // CanShowFixAccount runs before force is checked, so even a forced prompt records the
            // time whenever the throttle allows it; the throttle state used is the one on
            // AstrlHb.Inst.GAccts.
            if (AstrlHb.Inst.GAccts.CanShowFixAccount(gAcctId) || force)
            {
                ContentDialog LoginExpiredDialog = new ContentDialog();
                LoginExpiredDialog.XamlRoot = RootElement;
                LoginExpiredDialog.Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style;
                LoginExpiredDialog.Title = "Account Login Expired";
                LoginExpiredDialog.Content =
                    $"The account login for {account.Email} expired, you'll need to re-login to keep getting calendar updates.";
                LoginExpiredDialog.PrimaryButtonText = "Login";
                LoginExpiredDialog.CloseButtonText = "Cancel";
                LoginExpiredDialog.DefaultButton = ContentDialogButton.Primary;
                // The Cancel button and any other dismissal give a non-Primary result and leave
                // the result as UnknownError.
                var ldResult = await LoginExpiredDialog.ShowAsync();
                //check result of the dialog
                if (ldResult == ContentDialogResult.Primary)
                {
                    result = await ReAuthorizeExistingAcctFlow(account);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return result;
    }

    public async Task<GOAuthHelpers.AuthorizeResultEnum> ReAuthorizeExistingAcctFlow(GoogleAccount account)
    {
        // Only Success with non-null credentials yields Success; every other outcome from
        // AuthorizeAccount, AccessDenied included, comes back as UnknownError.
        var result = GOAuthHelpers.AuthorizeResultEnum.UnknownError;

        //get the credentials
        var (authResult, creds) = await GOAuthHelpers.AuthorizeAccount(account.LocalStorageId,
            GoogleScopes.AlmostAllScopes,
            null,
            account.Email);
        if (authResult == GOAuthHelpers.AuthorizeResultEnum.Success)
        {
            if (creds != null)
            {
                //store the account stuff away
                var storedAcct = new GoogleStoredAccount {AccountInfo = account.Data.AccountInfo, AuthData = creds.Token};
                // The new record keeps the old AccountInfo with the fresh token. It is stored here
                // and again inside UpdateAccount, which also replaces the listed instance's Data
                // and removes other accounts with the same email.
                await gAcctsStore.StoreAsync(account.LocalStorageId, storedAcct);
                var appendedAcct = new GoogleAccount(storedAcct);
                await UpdateAccount(appendedAcct);
                result = GOAuthHelpers.AuthorizeResultEnum.Success;
            }
        }

        return result;
    }

    public async Task<(GOAuthHelpers.AuthorizeResultEnum AuthResult, Guid NewAcctId)> AddNewAccountFlow()
    {
        var authResult = GOAuthHelpers.AuthorizeResultEnum.UnknownError;

        // The returned Guid is this new one even when nothing gets stored, and this method never
        // adds to Accounts.
        var acctId = Guid.NewGuid();
        var acctIdStr = acctId.ToString();

        //get the credentials
        try
        {
            var (result, creds) = await GOAuthHelpers.AuthorizeAccount(acctId,
                GoogleScopes.AlmostAllScopes,
                extGAcctsStore,
                "");
            authResult = result;
            if (authResult == GOAuthHelpers.AuthorizeResultEnum.Success)
            {
                // A missing token yields an empty string, which fails both checks and turns a
                // successful authorization into AccessDenied; Contains is a plain substring test
                // on the granted scope string.
                var permissions = creds?.Token?.Scope ?? string.Empty;
                if (permissions.Contains(CalendarService.Scope.CalendarReadonly) &&
                    permissions.Contains(CalendarService.Scope.CalendarEvents)
                   )
                {
                    //account setup, store the account stuff away
                    var userId = creds.UserId;


                    var newAcctInfo = new GoogleAccountInfoModel
                    {
                        LocalStorageId = acctId
                    };

                    // The token is read back from extGAcctsStore under the Guid string that
                    // AuthorizeAccount was given, not taken from creds.
                    var tokens = await extGAcctsStore.GetAsync<TokenResponse>(acctIdStr);
                    var storedAcct = new GoogleStoredAccount {AccountInfo = newAcctInfo, AuthData = tokens};
                    // The email is the primary calendar's id, as GCalHub gives it on a calendar load.
                    var (_, calendarList) = await new GCalClient().GetCalendarList(new GoogleAccount(storedAcct));
                    // Email stays null when the calendar list is null or no calendar is marked
                    // Primary.
                    newAcctInfo.Email = calendarList?.Items.FirstOrDefault(c => c.Primary == true)?.Id;
                    // Compares only against accounts already in memory; on a match nothing is
                    // stored, yet the result stays Success.
                    var existingWithMail = Accounts
                        .FirstOrDefault(a => a.Data.AccountInfo.Email == newAcctInfo.Email);
                    if (existingWithMail == null)
                    {
                        await gAcctsStore.StoreAsync(acctId, storedAcct);
                    }
                }
                else
                {
                    authResult = GOAuthHelpers.AuthorizeResultEnum.AccessDenied;
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception, including one from the calendar list call after a successful
            // authorization, is reported as UnknownError.
            authResult = GOAuthHelpers.AuthorizeResultEnum.UnknownError;
            Logger.CaptureException(ex);
        }

        return (authResult, acctId);
    }

    public async Task<bool> RemoveAccount(Guid accountId, string email)
    {
        var success = false;
        // Matches on id or email and removes only the first match; when nothing is listed it
        // returns false without touching the store, even if the id is stored there.
        var existing = Accounts.FirstOrDefault(a => a.LocalStorageId == accountId || a.Email == email);
        if (existing != null)
        {
            Accounts.Remove(existing);
            await gAcctsStore.DeleteAsync(existing.LocalStorageId);
            success = true;
        }

        return success;
    }

    public void ShowAuthPermissionsError(string accountEmail = "new")
    {
        // When no email is passed, the default "new" fills the account slot in the title.
        MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
        {
            Title = $"We had an issue getting info from your {accountEmail} account",
            Description =
                "Please make sure to check both boxes to allow event and calendar permissions.",
            Type = InfoBarSeverity.Error
        });
    }

    public void ShowNewAuthResultPopups(GOAuthHelpers.AuthorizeResultEnum reauthResult)
    {
        // AccessDenied is what AddNewAccountFlow returns when a calendar scope was not granted, so
        // that branch repeats the permissions hint; any other non-success result gets a title
        // only.
        if (reauthResult == GOAuthHelpers.AuthorizeResultEnum.Success)
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"Added account successfully!",
                Description = "",
                Type = InfoBarSeverity.Success
            });
        } else if (reauthResult == GOAuthHelpers.AuthorizeResultEnum.AccessDenied)
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"We had an issue adding your Google account :(",
                Description =
                    "Please make sure to check both boxes to allow event and calendar permissions.",
                Type = InfoBarSeverity.Error
            });
        }
        else
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"We had an issue adding your Google account :(",
                Description = "",
                Type = InfoBarSeverity.Error
            });
        }
    }
    
    public void ShowReauthResultPopups(GOAuthHelpers.AuthorizeResultEnum reauthResult, string accountEmail)
    {
        // Uses the same three-way split for an existing account; the NeedsAuthorization branches
        // call it only when the prompt result is not UnknownError.
        if (reauthResult == GOAuthHelpers.AuthorizeResultEnum.Success)
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"Fixed {accountEmail} account",
                Description = "",
                Type = InfoBarSeverity.Success
            });
        } else if (reauthResult == GOAuthHelpers.AuthorizeResultEnum.AccessDenied)
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"We had an issue reauthorizing your {accountEmail} account",
                Description =
                    "Please make sure to check both boxes to allow event and calendar permissions.",
                Type = InfoBarSeverity.Error
            });
        }
        else
        {
            MainWindowVM.Inst.FirePopupNotification(null, new PopupNotifEventArgs
            {
                Title = $"We had an issue reauthorizing your {accountEmail} account",
                Description = "",
                Type = InfoBarSeverity.Error
            });
        }
    }
}
