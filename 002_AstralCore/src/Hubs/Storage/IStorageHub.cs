using Astral.Data.Models;

namespace Astral.Core.Hubs.Storage;

/// <summary>
///     Access to stored user data.
/// </summary>
public interface IStorageHub
{
    /// <summary>
    /// The contract alone does not say what is returned when no preferences are stored.
    /// </summary>
    PrefDataModel GetPrefs();
}
