using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Rendering;
using Astral.Data.Enums;
using Astral.Data.Google;
using Astral.Data.Utils;
using Windows.UI;

namespace Astral.Core.Calendar.UI.Events;

/// <summary>
/// An event as laid out in one week row of the month grids. The range is the week's first and
/// last day; the event is clipped to it. CalendarWeek sets Row; positions follow from the row, the
/// clipped columns and the current control width.
/// </summary>
public class CalendarEvent : EventCommon
{
    public CalendarEvent(GoogleEvent data, string calColor, DateOnly rangeStart, DateOnly rangeEnd) : base(data)
    {
        if (!string.IsNullOrEmpty(calColor))
        {
            this.calColor = calColor;
        }

        var firstDay = StartDateTime.ToDateOnly();
        // EndDateTime is pulled back a minute at midnight, so this is the last day covered.
        var lastDay = EndDateTime.ToDateOnly();
        if (lastDay < firstDay)
        {
            lastDay = firstDay;
        }

        StartColumn = Math.Max(0, firstDay.DayNumber - rangeStart.DayNumber);
        EndColumn = Math.Min(rangeEnd.DayNumber, lastDay.DayNumber) - rangeStart.DayNumber;
    }

    /// <summary>
    /// First and last day column (0-6) of the event inside the range.
    /// </summary>
    public int StartColumn { get; }
    public int EndColumn { get; }
    public int DaysInRange => EndColumn - StartColumn + 1;

    /// <summary>
    /// The line the event takes in its week row, 0 at the top.
    /// </summary>
    public int Row { get; set; }

    private static double ColWidth => CalUICore.Inst.ControlWidth / UIConsts.DaysInWeek;

    public double XAxis => StartColumn * ColWidth;
    public double YAxis => Row * RenderConsts.EventHeight;
    public double EventWidth => ColWidth;
    public double MultiDayEventWidth => DaysInRange * ColWidth;

    public double XAxisMini => StartColumn * RenderConsts.MiniDayWidth;
    public double YAxisMini => Row * RenderConsts.MiniEventHeight;
    public double MiniMultiDayEventWidth => DaysInRange * RenderConsts.MiniDayWidth;

    /// <summary>
    /// Full colour once accepted (or the user's own event), dark while unanswered or tentative,
    /// none when declined.
    /// </summary>
    public Color AllDayResponseFillColor => EventResponseStatus switch
    {
        EventResponseEnum.Declined => new Color(),
        EventResponseEnum.NeedsAction or EventResponseEnum.Tentative => ColorDarkObj,
        _ => ColorClassicObj
    };

    /// <summary>
    /// The name cut to UIConsts.Wk.ShortNameCutoff characters.
    /// </summary>
    public string Name => EventName?.Length > UIConsts.Wk.ShortNameCutoff
        ? EventName[..UIConsts.Wk.ShortNameCutoff] + "…"
        : EventName ?? string.Empty;
}
