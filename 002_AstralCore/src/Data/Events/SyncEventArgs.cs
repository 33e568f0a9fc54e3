/*
 * Carries one calendar sync result: removed, added and updated events, involved calendars, sync
 * time and a delta flag.
 */
using Astral.Core.Calendar.UI.Events;

namespace Astral.Core.Data.Events;

public class SyncEventArgs : EventArgs
{
    public DateTimeOffset SyncTime { get; set; }
    public List<CalendarEvent> Removed { get; set; } = [];
    public List<CalendarEvent> Added { get; set; } = [];
    public List<CalendarEvent> Updated { get; set; } = [];
    public List<GCalEntryVM> Calendars { get; set; } = [];

    public bool IsDelta { get; set; }

    /// <summary>
    /// Only the three event lists count, so a sync that reports only calendars has no changes.
    /// </summary>
    public bool HasChanges => Removed.Count > 0 || Added.Count > 0 || Updated.Count > 0;
}
