// Stand-in for Google's sign-in (OAuth 2.0) service: starts SignInServer on this machine.
// dotnet run --project stubs/SignIn -- --port 47813 --email someone@example.com
// The port must be the one in the app's client_secrets.json (auth_uri, token_uri).
using SignIn;

var port = 47813;
var email = "user@example.com";
for (var i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    if (args[i] == "--email") email = args[i + 1];
}

using var server = new SignInServer(port, email);
server.Start();
Console.WriteLine($"Sign-in stand-in on http://127.0.0.1:{port}/ signing in {email}; Ctrl+C stops it.");
await Task.Delay(Timeout.Infinite);
