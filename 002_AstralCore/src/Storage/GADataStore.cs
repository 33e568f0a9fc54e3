/*
 * Keeps the signed-in accounts in a dictionary keyed by account id. It is loaded from StoreLoader
 * on first use, and the whole dictionary is written back after each store or delete. Reads hand
 * out a copy.
 */
using Astral.Core.Storage.Loaders;
using Astral.Data.Google;

namespace Astral.Core.Storage;

/// <summary>
/// The signed-in Google accounts with their tokens, kept in the packaged app's settings through StoreLoader.
/// </summary>
public class GADataStore
{
    private Dictionary<Guid, GoogleStoredAccount>? accounts;

    private Dictionary<Guid, GoogleStoredAccount> Accounts =>
        accounts ??= StoreLoader<Dictionary<Guid, GoogleStoredAccount>>.Load();

    public Dictionary<Guid, GoogleStoredAccount> GetAllData()
    {
        // The copy is shallow: callers cannot add or remove entries this way, but they share the
        // account objects.
        return new Dictionary<Guid, GoogleStoredAccount>(Accounts);
    }

    public Task StoreAsync(Guid accountId, GoogleStoredAccount account)
    {
        Accounts[accountId] = account;
        StoreLoader<Dictionary<Guid, GoogleStoredAccount>>.Save(Accounts);
        return Task.CompletedTask;
    }

    public Task DeleteAsync(Guid accountId)
    {
        // Removing an unknown id changes nothing, yet the dictionary is still saved.
        Accounts.Remove(accountId);
        StoreLoader<Dictionary<Guid, GoogleStoredAccount>>.Save(Accounts);
        return Task.CompletedTask;
    }
}
