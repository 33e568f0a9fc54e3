namespace Astral.Core.Data;

/// <summary>
///     Provides configuration values for connections.
/// </summary>
public interface IAppConfigConnectionFactory
{
    /// <summary>
    /// All four values are plain strings. The contract sets no format and no null rule.
    /// </summary>
    string GetDbConnectionString();

    string GetGoogleIdentityKey();

    string GetAuthDomain();

    string GetAstralServerUrl();
}
