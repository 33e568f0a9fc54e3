using System.IO;
using Google.Apis.Json;
using Google.Apis.Util.Store;

namespace Astral.Core.Storage;

/// <summary>
/// The store the Google OAuth library reads and writes its tokens through: one JSON file per key and type in
/// the GoogleAuth folder of the app's local data folder.
/// </summary>
public class GLibraryDataStore : IDataStore
{
    private readonly string folder;

    private GLibraryDataStore(string folder)
    {
        this.folder = folder;
    }

    public static GLibraryDataStore CreateStoreSync()
    {
        var folder = Path.Combine(LocalDataFolder.Path, "GoogleAuth");
        Directory.CreateDirectory(folder);
        return new GLibraryDataStore(folder);
    }

    private string FileOf<T>(string key) => Path.Combine(folder, $"{typeof(T).FullName}-{key}");

    public Task StoreAsync<T>(string key, T value)
    {
        return File.WriteAllTextAsync(FileOf<T>(key), NewtonsoftJsonSerializer.Instance.Serialize(value));
    }

    public Task DeleteAsync<T>(string key)
    {
        File.Delete(FileOf<T>(key));
        return Task.CompletedTask;
    }

    public async Task<T> GetAsync<T>(string key)
    {
        var file = FileOf<T>(key);
        return File.Exists(file)
            ? NewtonsoftJsonSerializer.Instance.Deserialize<T>(await File.ReadAllTextAsync(file))
            : default;
    }

    public Task ClearAsync()
    {
        foreach (var file in Directory.GetFiles(folder))
            File.Delete(file);
        return Task.CompletedTask;
    }
}
