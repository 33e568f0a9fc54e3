using Astral.Data.Google;

namespace Astral.Core.Calendar.UI.Events;

/// <summary>
/// An event as a block in the week view's hour columns.
/// </summary>
public class WeeklyViewEvent : EventCommon
{
    public WeeklyViewEvent(GoogleEvent data) : base(data)
    {
    }
}
