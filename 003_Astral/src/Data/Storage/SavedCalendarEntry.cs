using Astral.Data.Utils;
using Astral.WinUI.Helpers;
using Google.Apis.Calendar.v3.Data;

namespace Astral.Data.Storage;

/// <summary>
/// One calendar of an account as the app keeps it: the server's list entry plus its display order,
/// the user's visibility choice and the account it belongs to.
/// </summary>
public class SavedCalendarEntry
{
    /// <summary>
    /// Google's access roles for a calendar, lowest first.
    /// </summary>
    public enum CalendarAccess
    {
        FreeBusyReader,
        Reader,
        Writer,
        Owner
    }

    public SavedCalendarEntry(CalendarListEntry entry, int order, bool visible, Guid gAccountId)
    {
        Entry = entry;
        Order = order;
        Visible = visible;
        GAccountId = gAccountId;
    }

    public CalendarListEntry Entry { get; set; }
    public int Order { get; set; }
    public bool Visible { get; set; }
    public Guid GAccountId { get; set; }

    public string Id => Entry.Id;
    public string Summary => Entry.SummaryOverride ?? Entry.Summary;
    public string Description => Entry.Description;
    public string TimeZone => Entry.TimeZone;
    public IList<EventReminder> DefaultReminders => Entry.DefaultReminders;
    public string DictId => CalendarHelpers.GetDictCalId(GAccountId, Id);

    public CalendarAccess Access => Entry.AccessRole switch
    {
        "owner" => CalendarAccess.Owner,
        "writer" => CalendarAccess.Writer,
        "reader" => CalendarAccess.Reader,
        _ => CalendarAccess.FreeBusyReader
    };

    /// <summary>
    /// Key into GoogleColorHelper.CalendarColorDict: the entry's colour id, or the calendar colour
    /// whose classic shade is the entry's background when the id is missing or unknown.
    /// </summary>
    public int Color
    {
        get
        {
            if (int.TryParse(Entry.ColorId, out var id) && GoogleColorHelper.CalendarColorDict.ContainsKey(id))
            {
                return id;
            }

            return GoogleColorHelper.CalendarColorDict.Values
                .FirstOrDefault(c => string.Equals(c.Classic, Entry.BackgroundColor, StringComparison.OrdinalIgnoreCase))?.Id ?? 19;
        }
    }
}
