using Astral.Data.Enums;

namespace Astral.Data.Models;

/// <summary>
/// The user's preferences as stored (JSON). A new instance holds the defaults the settings hub
/// starts from.
/// </summary>
public class PrefDataModel
{
    public float AcrylicOpacity { get; set; } = 50;
    public BackgroundTypeEnum AppStyle { get; set; } = BackgroundTypeEnum.Mica;
    public string CustomColor { get; set; } = "#00B7C3";
    public PrefDefaultCal DefaultCreateCalendar { get; set; } = new();
    public string DisplayName { get; set; } = "";
    public string Email { get; set; } = "";
    public bool FadePastEvents { get; set; } = true;
    public bool LoggedIn { get; set; }
    public bool LoggingEnabled { get; set; }
    public bool MinToSysTray { get; set; } = true;
    public OpenEventActionEnum OpenEventAction { get; set; } = OpenEventActionEnum.OpenInSidePane;
    public DayOfWeek StartOfWeek { get; set; } = DayOfWeek.Sunday;
    public StartupViewEnum StartupView { get; set; } = StartupViewEnum.Monthly;
    public bool Use24HrDisplay { get; set; }
    public WeeklyViewEnum WeeklyStartupView { get; set; } = WeeklyViewEnum.Medium;
}

/// <summary>
/// The calendar new events go to when UseSpecificDefaultCal is set.
/// </summary>
public class PrefDefaultCal
{
    public string DefaultCalendarId { get; set; } = "";
    public Guid DefaultGAccountId { get; set; }
    public bool UseSpecificDefaultCal { get; set; }
}
