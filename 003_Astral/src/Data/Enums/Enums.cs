/*
 * Enumerations shared across the app for preferences, navigation targets, view sizes, event
 * responses, window and background choices, notifications and edit state. Several declare alias
 * members that reuse an existing value, so the two names compare equal and cannot be told apart at
 * run time.
 */
using System.ComponentModel;
using Google.Apis.Calendar.v3;

namespace Astral.Data.Enums
{
    public enum EventCreateEditEnum
    {
        Create,
        Edit
    }

  /// <summary>
  /// Each real member is a distinct power of two, so values can be combined with bitwise OR into
  /// one mask. LoggingMode and Use24Hr are aliases of LoggingEnabled and Use24HrDisplay, not new
  /// bits.
  /// </summary>
  public enum PrefTypeEnum
  {
    None = 0,
    LoggedIn = 1,
    DisplayName = 2,
    Name = 4,
    DarkMode = 8,
    AppStyle = 16,
    FadePastEvents = 32,
    StartOfWeek = 64,
    OpenEventAction = 128,
    MinimizeToSysTray = 256,
    StartupView = 512,
    WeeklyStartupView = 1024,
    AcrylicOpacity = 2048,
    Use24HrDisplay = 4096,
    DefaultCreateCal = 8192,
    LoggingEnabled = 16384,
    LoggingMode = LoggingEnabled,
    Use24Hr = Use24HrDisplay,
    Theme = 32768,
  }

  public enum PageEnum
  {
    Default,
    CreateUser,
    UserLogin,
    Settings,
    AddCalAccount,
    CreateEvent,
    EditEvent,
    ViewEvent,
    Agenda,
    WeeklyCalendar,
    HelpPage,
    ExternalLocation,
    Attribution,
    MonthlyCalendar,
    Test,
    MiniCal,
    ViewLogs,
    Cal,
    AgndView,
    MonthView,
    WkView,
    AgendaSegCal
  }

  public enum StartupViewEnum
  {
    Monthly,
    Weekly,
    Agenda
  }

  /// <summary>
  /// Unknown is -1, so the sized members start at 0 (Large 0, Medium 1, Small 2), and the three
  /// View names are aliases of those.
  /// </summary>
  public enum WeeklyViewEnum
  {
    Unknown = -1,
    Large,
    Medium,
    Small,
    WeekView = Large,
    MediumView = Medium,
    MiniView = Small
  }

  public enum SubscriptionSource
  {
    Apple,
    Android,
    Stripe
  }

  public enum EventResponseEnum
  {
    NotInvited = -1,
    NeedsAction,
    Declined,
    Tentative,
    Accepted,
    Confirmed
  }

  public enum OpenEventActionEnum
  {
    OpenInSidePane,
    OpenInPopup,
    OpenInNewWindow
  }

  public enum EventEditScreenEnum
  {
    SidePane,
    MainWindow,
    NewWindow
  }

  public enum BackgroundTypeEnum
  {
    Mica,
    Acrylic,
    ThemeColor,
    CustomColor,
    Color = CustomColor
  }

  public enum MonthlyPaneViewType
  {
    None,
    EventView,
    MonthlySettings,
    Events = EventView
  }

  public enum NotificationEventEnum
  {
    Basic,
    Warning,
    Error,
    Success,
    InputRequired
  }

  /// <summary>
  /// Whether an edited item still matches what was loaded; anything above None has changes.
  /// </summary>
  public enum Virgin
  {
    None,
    Dirty
  }
}
