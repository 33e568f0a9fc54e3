using Astral.Core.Hubs;
using Astral.Data.Google;

namespace Astral.Core.Calendar.UI.Events;

/// <summary>
/// An event as a line of the agenda lists, which group events by day.
/// </summary>
public class AgendaEvent : EventCommon
{
    public AgendaEvent(GoogleEvent data) : base(data)
    {
    }

    /// <summary>
    /// All-day and multi-day events are filled with their colour; timed ones only show a dot.
    /// </summary>
    public string AgendaEventBackground => IsFullOrMultiDay ? ColorClassic : "Transparent";

    public string AgendaEventForeground => MultiDayTextColor;

    /// <summary>
    /// The day is given by the group header, so a timed event shows its times only.
    /// </summary>
    public string AgendaDetailedDateText
    {
        get
        {
            if (IsFullDayEvent)
            {
                return "All day";
            }

            if (IsMultiDay)
            {
                return DetailedDateText;
            }

            var hourRule = AstrlHb.Inst.Settings.Use24HrDisplay ? "HH:mm" : "h:mm tt";
            return $"{StartDateTime.ToString(hourRule)} - {ActualEndDateTime.ToString(hourRule)}";
        }
    }
}
