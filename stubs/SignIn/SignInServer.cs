// Stand-in for Google's sign-in (OAuth 2.0) service: the authorization endpoint (the consent page) and the
// token endpoint. It listens on 127.0.0.1 only, approves every authorization request at once for the email it
// was told (or the request's login_hint) by redirecting to the redirect_uri with a code, and answers the token
// endpoint for the authorization_code and refresh_token grants with fresh tokens. Refuse makes it answer as a
// user who pressed "Cancel" on the consent page (error=access_denied).
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

namespace SignIn;

public sealed class SignInServer : IDisposable
{
    private readonly HttpListener listener = new();
    private readonly ConcurrentDictionary<string, (string Email, string Scope)> codes = new();
    private readonly ConcurrentDictionary<string, string> grantedScopes = new();

    public string Email { get; }

    public bool Refuse { get; set; }

    public SignInServer(int port, string email)
    {
        Email = email;
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
    }

    public void Start()
    {
        listener.Start();
        _ = Task.Run(Serve);
    }

    public void Dispose() => listener.Close();

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }

            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        var response = context.Response;
        try
        {
            if (context.Request.Url!.AbsolutePath.EndsWith("/token"))
            {
                using var reader = new StreamReader(context.Request.InputStream);
                var (status, body) = Token(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                var bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body));
                response.StatusCode = status;
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes);
            }
            else
            {
                response.Redirect(Authorize(context.Request.QueryString));
            }
        }
        finally
        {
            response.Close();
        }
    }

    // The consent page: approves (or, with Refuse, denies) at once.
    private string Authorize(System.Collections.Specialized.NameValueCollection query)
    {
        var target = new StringBuilder(query["redirect_uri"]);
        target.Append(target.ToString().Contains('?') ? '&' : '?');
        if (Refuse)
        {
            target.Append("error=access_denied");
        }
        else
        {
            var email = string.IsNullOrEmpty(query["login_hint"]) ? Email : query["login_hint"]!;
            var scope = query["scope"] ?? "";
            if (query["include_granted_scopes"] == "true")
                scope = grantedScopes.AddOrUpdate(email, scope, (_, old) => Join(old, scope));
            else
                grantedScopes[email] = scope;
            var code = "4/" + Guid.NewGuid().ToString("N");
            codes[code] = (email, scope);
            target.Append("code=").Append(Uri.EscapeDataString(code));
        }

        if (query["state"] != null)
            target.Append("&state=").Append(Uri.EscapeDataString(query["state"]!));
        return target.ToString();
    }

    private (int, Dictionary<string, object>) Token(System.Collections.Specialized.NameValueCollection form)
    {
        (string Email, string Scope) grant;
        var withRefreshToken = true;
        switch (form["grant_type"])
        {
            case "authorization_code" when form["code"] != null && codes.TryRemove(form["code"]!, out grant):
                break;
            case "refresh_token" when TryReadRefreshToken(form["refresh_token"], out grant):
                withRefreshToken = false;
                break;
            default:
                return (400, new() { ["error"] = "invalid_grant", ["error_description"] = "Bad Request" });
        }

        var answer = new Dictionary<string, object>
        {
            // The Google stand-in (stubs/Google) reads the account from the email after the last '.'.
            ["access_token"] = "ya29." + Guid.NewGuid().ToString("N") + "." + Base64Url(grant.Email),
            ["expires_in"] = 3599,
            ["token_type"] = "Bearer",
            ["scope"] = grant.Scope,
            ["id_token"] = IdToken(grant.Email, form["client_id"] ?? "")
        };
        // Google gives a refresh token with the code exchange only; a refresh keeps the one the client has.
        if (withRefreshToken)
            answer["refresh_token"] = "1//" + Guid.NewGuid().ToString("N") + "." +
                                      Base64Url(grant.Email + "\n" + grant.Scope);
        return (200, answer);
    }

    // The refresh token carries its grant, so the stand-in can be restarted without signing everyone out.
    private static bool TryReadRefreshToken(string? token, out (string Email, string Scope) grant)
    {
        grant = default;
        var dot = token?.IndexOf('.') ?? -1;
        if (dot < 0 || !token!.StartsWith("1//")) return false;
        try
        {
            var encoded = token[(dot + 1)..].Replace('-', '+').Replace('_', '/');
            var parts = Encoding.UTF8.GetString(Convert.FromBase64String(
                encoded + new string('=', (4 - encoded.Length % 4) % 4))).Split('\n');
            if (parts.Length != 2) return false;
            grant = (parts[0], parts[1]);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    private static string IdToken(string email, string clientId)
    {
        var header = Base64Url(JsonSerializer.Serialize(new { alg = "none", typ = "JWT" }));
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var payload = Base64Url(JsonSerializer.Serialize(new
        {
            iss = "https://accounts.google.com", aud = clientId, sub = email,
            email, email_verified = true, iat = now, exp = now + 3599
        }));
        return header + "." + payload + ".";
    }

    private static string Join(string a, string b) =>
        string.Join(' ', (a + " " + b).Split(' ', StringSplitOptions.RemoveEmptyEntries).Distinct());

    private static string Base64Url(string text) =>
        Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
