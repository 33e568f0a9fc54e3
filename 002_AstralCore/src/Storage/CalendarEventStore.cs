using System.IO;
using Astral.Data;
using Astral.Data.Google;
using Astral.Data.Log;
using Newtonsoft.Json;

namespace Astral.Core.Storage;

/// <summary>
/// The events cache with the sync token of each calendar, kept as JSON in DataConsts.CalendarFileName in the
/// app's local data folder.
/// </summary>
public static class CalendarEventStore
{
    public class LoadResult
    {
        [JsonIgnore]
        public bool Status { get; set; }

        public Dictionary<string, List<GoogleEvent>> Events { get; set; }

        public Dictionary<string, string> SyncTokenDict { get; set; }
    }

    private static string FilePath => Path.Combine(LocalDataFolder.Path, DataConsts.CalendarFileName);

    public static async Task<bool> SaveEventsAsync(Dictionary<string, List<GoogleEvent>> events,
        Dictionary<string, string> syncTokens)
    {
        try
        {
            Directory.CreateDirectory(LocalDataFolder.Path);
            var json = JsonConvert.SerializeObject(new LoadResult { Events = events, SyncTokenDict = syncTokens });
            await File.WriteAllTextAsync(FilePath, json);
            return true;
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
            return false;
        }
    }

    /// <summary>
    /// Status is false when the file is missing or can't be read.
    /// </summary>
    public static async Task<LoadResult> LoadEventsAsync()
    {
        try
        {
            var result = JsonConvert.DeserializeObject<LoadResult>(await File.ReadAllTextAsync(FilePath));
            if (result != null)
            {
                result.Status = true;
                return result;
            }
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }

        return new LoadResult();
    }
}
