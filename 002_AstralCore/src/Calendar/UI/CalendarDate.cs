/*
 * Holds the display state of one day cell in a calendar grid: the computed labels, colors and font
 * weight a view binds to. The constructor records the cell's column, derives its horizontal offset
 * from the given width, and stamps the current date. Changes to DateStart, CurrentDate, EventCount
 * or ShowMonth raise change notifications for the properties derived from them. Month and year
 * names are shortened when the stored width is below thresholds.
 */
using Astral.Core.Calendar.UI.Consts;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.Core.Calendar.UI;

public partial class CalendarDate : ObservableObject
{
    private double totalWidth, totalHeight;
    public void SetControlSize(double width, double height)
    {
        totalWidth = width;
        totalHeight = height;
        // The width is split evenly across the week's columns, then multiplied by this cell's
        // column; for example, with 700 split over 7 columns, index 3 gives 300.
        Left = totalWidth / UIConsts.DaysInWeek * WeekIndex;
    }

    [ObservableProperty]
    public partial double Left { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Day))]
    public partial bool ShowMonth { set; get; } = false;

    public string OverflowText
    {
        get
        {
            // Counts events beyond the visible rows; with 3 rows and 5 events this gives "+2", and
            // at or below the limit it gives an empty string.
            var overflow = EventCount - UIConsts.DayEventMaxRows;
            return overflow > 0 ? $"+{overflow}" : string.Empty;
        }
    }
    public bool HasOverflowEvents => EventCount - UIConsts.DayEventMaxRows > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasOverflowEvents))]
    [NotifyPropertyChangedFor(nameof(OverflowText))]
    public partial int EventCount { set; get; } = 0;

    public void SetEventCount(int events)
    {
        EventCount = events;
    }

    public int WeekIndex { get; set; }

    /// <summary>
    /// The first day of a month gets a thicker, brighter border.
    /// </summary>
    public int IsFirstWidth => DateStart.Day != 1 ? 1 : 2;
    public string IsFirstColor => DateStart.Day != 1 ? "#22CCCCCC" : "#55CCCCCC";


    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DateColor))]
    public partial DateTimeOffset DateStart { set; get; }
    public DateOnly DateOnlyStart => DateOnly.FromDateTime(DateStart.Date);

    /// <summary>
    /// The end is 23:59 on the start's day, with the same offset.
    /// </summary>
    public DateTimeOffset DateEnd => DateStart.AddHours(23).AddMinutes(59);

    public bool IsToday => System.DateTime.Now.DayOfYear == DateStart.DayOfYear && System.DateTime.Now.Year == DateStart.Year;
    public Windows.UI.Text.FontWeight DateWeight => DateStart.Day != 1 ? Microsoft.UI.Text.FontWeights.Normal : Microsoft.UI.Text.FontWeights.Bold;

    public string EvenMonthBgColor = "#66222222";
    public string OddMonthBgColor = "#66373737";


    /// <summary>
    /// Odd and even months alternate backgrounds.
    /// </summary>
    public string DayMonthBackground => DateStart.Month % 2 != 0 ? OddMonthBgColor : EvenMonthBgColor;

    public string DayWithMonth => System.DateTime.Now.DayOfYear == DateStart.DayOfYear && System.DateTime.Now.Year == DateStart.Year
        ? $"{DateStart.ToString(totalWidth < UIConsts.CalDayTextBreakThreshold ? "MMM" : "MMMM")} {DateStart.Day} (Today)"
        : $"{DateStart.ToString(totalWidth < UIConsts.CalDayTextBreakThreshold ? "MMM" : "MMMM")} {DateStart.Day}";

    public string MiniDayWithMonth => $"{DateStart.Day}/{DateStart.ToString("MMM")}";
    public string MiniDay => $"{DateStart.Day}";

    /// <summary>
    /// The first of a month, or any day when ShowMonth is set, shows the month name, and in January
    /// the year as well; other days show the number, marked when it is today.
    /// </summary>
    public string Day => DateStart.Day == 1 || ShowMonth
    ? DateStart.Month == 1
                ? $"{DateStart.ToString(totalWidth < UIConsts.CalDayTextBreakThreshold ? "MMM" : "MMMM")} {DateStart.Day}, {DateStart.ToString(totalWidth < UIConsts.CalDayTextBreakThresholdMini ? "yy" : "yyyy")}"
                : $"{DateStart.ToString(totalWidth < UIConsts.CalDayTextBreakThreshold ? "MMM" : "MMMM")} {DateStart.Day}"
        : System.DateTime.Now.DayOfYear == DateStart.DayOfYear && System.DateTime.Now.Year == DateStart.Year
            ? $"{DateStart.Day} (Today)"
            : $"{DateStart.Day}";

    /// <summary>
    /// Days before CurrentDate are greyed.
    /// </summary>
    public string DateColor => DateStart.Date < CurrentDate.Date ? "#888" : "#fff";


    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DateColor))]
    [NotifyPropertyChangedFor(nameof(IsToday))]
    public partial DateTimeOffset CurrentDate { set; get; }

    public CalendarDate(double width, double height, int weekIndex)
    {
        // Set before SetControlSize because Left reads WeekIndex.
        WeekIndex = weekIndex;
        SetControlSize(width, height);
        CurrentDate = DateTimeOffset.Now.Date;
    }
}
