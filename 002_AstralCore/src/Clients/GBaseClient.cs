using System.Net;
using Astral.Data.Log;
using Google;

namespace Astral.Core.Clients;

/// <summary>
/// Shared by the Google clients: turns an API error into the result code their callers act on.
/// </summary>
public class GBaseClient
{
    /// <summary>
    /// 401 means the account's token is no longer accepted, 403 a missing permission, 404 an
    /// unknown calendar or item, 410 an expired sync token (a full sync is needed).
    /// </summary>
    protected GCalClientResult HandleGCalException(GoogleApiException ex)
    {
        Logger.Log($"Google API error {(int)ex.HttpStatusCode}: {ex.Message}");
        return ex.HttpStatusCode switch
        {
            HttpStatusCode.Unauthorized => GCalClientResult.AccountError,
            HttpStatusCode.Forbidden => GCalClientResult.PermissionsError,
            HttpStatusCode.NotFound => GCalClientResult.NotFoundError,
            HttpStatusCode.Gone => GCalClientResult.ResyncRequired,
            _ => GCalClientResult.UnknownError
        };
    }
}
