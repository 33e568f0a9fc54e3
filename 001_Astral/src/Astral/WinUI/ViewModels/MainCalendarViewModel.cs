using System;
using Astral.Core.Calendar.UI;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The month view's header: the month and year in view and the filter text.
/// </summary>
public partial class MainCalendarViewModel : ObservableObject
{
    [ObservableProperty]
    public partial int MonthDisplay { get; set; } = DateTime.Today.Month;

    [ObservableProperty]
    public partial int YearDisplay { get; set; } = DateTime.Today.Year;

    [ObservableProperty]
    public partial string FilterText { get; set; } = string.Empty;

    /// <summary>
    /// Shows the month of the middle of the week in the second visible row.
    /// </summary>
    public void SetCurrentVerticalOffset(double offset, double rowHeight)
    {
        var weeks = CalUICore.Inst.Weeks;
        if (weeks.Count == 0)
        {
            return;
        }

        var middle = weeks[Math.Clamp((int)(offset / rowHeight) + 1, 0, weeks.Count - 1)].WeekStartDT.AddDays(3);
        MonthDisplay = middle.Month;
        YearDisplay = middle.Year;
    }
}
