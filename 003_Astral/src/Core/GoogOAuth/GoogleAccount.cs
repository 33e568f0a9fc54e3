/*
 * Wraps a stored Google account record as an observable object for data binding, exposing its
 * tokens, storage id, email and contacts-permission check as read-only pass-through properties
 * with empty or default fallbacks. The constructor copies the stored status and token issue time
 * into observable properties. UpdateCreds swaps in a new token response, re-reads the status from
 * Data and stamps the current UTC time, while UpdateStatus sets only the status. Setting Data also
 * notifies Email, and setting AccountCredStatus also notifies CredStatusIcon.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Astral.Data.Google;
using Google.Apis.Auth.OAuth2.Responses;

namespace Astral.Core.GoogOAuth;

public partial class GoogleAccount:ObservableObject
{
    [ObservableProperty]
    public DateTimeOffset lastUpdated;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(CredStatusIcon))]
    public GoogleStoredAccount.GoogleCredStatus accountCredStatus;

    public string CredStatusIcon {
        get
        {
            switch (AccountCredStatus)
            {
                case GoogleStoredAccount.GoogleCredStatus.Valid:
                    break;
                case GoogleStoredAccount.GoogleCredStatus.NeedsRefresh:
                    break;
                case GoogleStoredAccount.GoogleCredStatus.Invalid:
                    break;
                default:
                    break;
            }
            return "";
        }
    }
    #region Exposed Props from GoogleStoredAccount
    public string AccessToken
    {
        get { return Data?.AuthData?.AccessToken ?? string.Empty; }
    }

    public string RefreshToken => Data?.AuthData?.RefreshToken ?? string.Empty;

    public Guid LocalStorageId
    {
        get { return Data?.AccountInfo?.LocalStorageId ?? Guid.Empty; }
    }

    public string Email
    {
        get { return Data?.AccountInfo?.Email ?? string.Empty; }
    }

    public bool HasPeoplePermission
    {
        get
        {
            // Unlike the other pass-throughs, this dereferences Data and AuthData without
            // fallbacks, so both must be set. Scope is the token's scope string, so Contains is a
            // substring match against the read-only contacts scope URL.
            return Data!.AuthData!.Scope.Contains(Google.Apis.PeopleService.v1.PeopleServiceService.Scope.ContactsReadonly);
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Email))]
    public partial GoogleStoredAccount Data { get; set; }

    [ObservableProperty]
    public partial string CalColor { get; set; } = "#bbb";

    /// <summary>
    /// Falls back to Invalid when Data is null; AccountCredStatus is the separate observable copy
    /// that the methods below update.
    /// </summary>
    public GoogleStoredAccount.GoogleCredStatus Status { get => Data?.Status ?? GoogleStoredAccount.GoogleCredStatus.Invalid; }
    #endregion

    #region Constructor and Methods
    public GoogleAccount(GoogleStoredAccount creds)
    {
        // creds and its AuthData must be non-null, since both are dereferenced here without
        // checks.
        Data = creds;
        AccountCredStatus = Data.Status;
        LastUpdated = Data.AuthData.IssuedUtc;
    }

    public void UpdateStatus(GoogleStoredAccount.GoogleCredStatus status)
    {
        AccountCredStatus = status;
    }

    public void UpdateCreds(TokenResponse credentials)
    {
        Data.AuthData = credentials;
        AccountCredStatus = Data.Status;
        // Uses the local update time rather than the token's IssuedUtc, which the constructor
        // uses.
        LastUpdated = DateTimeOffset.UtcNow;
    }
    #endregion
}
