/*
 * Holds a time-of-day marker labelled by the 24-hour display setting.
 */
using Astral.Core.Hubs;

namespace Astral.Core.ViewModels;

public class WeeklyDemarkTime(TimeOnly time)
{
    public TimeOnly Time { get; set; } = time;

    /// <summary>
    /// For example, 14:00 shows as "14:00", or as "2PM" in 12-hour mode.
    /// </summary>
    public string TimeString
        => AstrlHb.Inst.Settings.Use24HrDisplay
            ? Time.ToString("HH:mm")
            : Time.ToString("htt");
}
