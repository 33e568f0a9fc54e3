using System.IO;
using System.Net.Http;
using System.Threading;
using Astral.Data.Log;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;
using Microsoft.UI.Xaml;
using Newtonsoft.Json.Linq;

namespace Astral.Core.GoogOAuth;

/// <summary>
/// Google sign-in through the installed-app authorization-code flow. The client id and the authorization and
/// token URIs come from client_secrets.json beside the app (Google's installed-app format).
/// </summary>
public static class GOAuthHelpers
{
    public enum AuthorizeResultEnum
    {
        Success,
        AccessDenied,
        UnknownError
    }

    private const string ClientSecretsFile = "client_secrets.json";

    private static CancellationTokenSource addAccountCts = new();

    public static void CancelAddAccount()
    {
        addAccountCts.Cancel();
    }

    /// <summary>
    /// Signs in in the browser; the tokens are kept under the account id in the store (none when it is null).
    /// </summary>
    public static async Task<(AuthorizeResultEnum result, UserCredential creds)> AuthorizeAccount(Guid accountId,
        List<string> scopes, IDataStore? store, string email)
    {
        return await Authorize(accountId, scopes, store, email, false);
    }

    /// <summary>
    /// Asks for more scopes on top of those already granted and keeps the new tokens with the account.
    /// </summary>
    public static async Task GetAdditionalScope(Guid accountId, List<string> scopes, IDataStore? store, string email)
    {
        var (result, creds) = await Authorize(accountId, scopes, store, email, true);
        if (result == AuthorizeResultEnum.Success)
        {
            var account = await Hubs.AstrlHb.Inst.GAccts.GetAccount(accountId);
            if (account != null)
            {
                account.UpdateCreds(creds.Token);
                await Hubs.AstrlHb.Inst.GAccts.UpdateAccount(account);
            }
        }
    }

    /// <summary>
    /// invalidate is true when the sign-in service refused the refresh token for good (revoked or expired).
    /// </summary>
    public static async Task<(bool success, TokenResponse creds, bool invalidate)> RefreshToken(Guid accountId,
        string refreshToken, List<string> scopes, string email, XamlRoot root)
    {
        try
        {
            var creds = await CreateFlow(scopes, null, email, false)
                .RefreshTokenAsync(accountId.ToString(), refreshToken, CancellationToken.None);
            return (true, creds, false);
        }
        catch (TokenResponseException ex)
        {
            Logger.CaptureException(ex);
            return (false, null, ex.Error?.Error == "invalid_grant");
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
            return (false, null, false);
        }
    }

    private static async Task<(AuthorizeResultEnum result, UserCredential creds)> Authorize(Guid accountId,
        List<string> scopes, IDataStore? store, string email, bool includeGranted)
    {
        var result = AuthorizeResultEnum.UnknownError;
        UserCredential creds = null;
        addAccountCts = new CancellationTokenSource();
        try
        {
            var app = new AuthorizationCodeInstalledApp(CreateFlow(scopes, store, email, includeGranted),
                new BrowserCodeReceiver());
            creds = await app.AuthorizeAsync(accountId.ToString(), addAccountCts.Token);
            result = AuthorizeResultEnum.Success;
        }
        catch (TokenResponseException ex) when (ex.Error?.Error == "access_denied")
        {
            result = AuthorizeResultEnum.AccessDenied;
        }
        catch (OperationCanceledException)
        {
            // the user cancelled the sign-in
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return (result, creds);
    }

    private static GoogleAuthorizationCodeFlow CreateFlow(IEnumerable<string> scopes, IDataStore? store,
        string email, bool includeGranted)
    {
        var installed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, ClientSecretsFile)))
            ["installed"]!;
        return new GoogleAuthorizationCodeFlow(new FlowInitializer((string)installed["auth_uri"],
            (string)installed["token_uri"])
        {
            ClientSecrets = new ClientSecrets
            {
                ClientId = (string)installed["client_id"], ClientSecret = (string?)installed["client_secret"]
            },
            Scopes = scopes,
            DataStore = store,
            LoginHint = string.IsNullOrEmpty(email) ? null : email,
            IncludeGrantedScopes = includeGranted ? true : null
        });
    }

    private class FlowInitializer : GoogleAuthorizationCodeFlow.Initializer
    {
        public FlowInitializer(string authUri, string tokenUri) : base(authUri, tokenUri, null)
        {
        }
    }

    /// <summary>
    /// Opens the sign-in page in the browser on Windows. Elsewhere (tests) there is no browser: the page is
    /// requested here, and the sign-in service's redirect brings the code to the local receiver.
    /// </summary>
    private class BrowserCodeReceiver : LocalServerCodeReceiver
    {
        private static readonly HttpClient browser = new();

        protected override bool OpenBrowser(string url)
        {
            if (OperatingSystem.IsWindows())
                return base.OpenBrowser(url);

            _ = browser.GetAsync(url);
            return true;
        }
    }
}
