/*
 * Holds the user's preferences as observable properties for UI binding, filled once from the
 * StorageHub passed to the constructor. Each Set method first updates its bound property and then
 * writes the value through AstrlHb.Inst.LocalStore. When that write returns true, it raises
 * PrefsChanged with the PrefTypeEnum of the changed setting, and it returns the write's result
 * either way. UpdateCalendarList refreshes the Google accounts, rebuilds the writable, visible
 * calendars grouped by account email, and re-selects the stored default calendar. The remaining
 * members are derived views of these properties: week offset, visibilities, style flags and the
 * parsed theme color.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Data;
using Astral.Core.Data.Events;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs.Storage;
using Astral.Data.Enums;
using Astral.Data.Log;
using Astral.Data.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Helpers;
using Windows.UI;

namespace Astral.Core.Hubs;

/// Container for storing settings data.
public partial class SettingsHub : ObservableObject
{
   
   [ObservableProperty, NotifyPropertyChangedFor(nameof(StartOfWeekOffset))]
   private DayOfWeek startOfWeek;

   /// <summary>
   /// Exposes StartOfWeek as its enum number, so Sunday is 0 and Monday is 1; setting 3 stores
   /// Wednesday. The setter goes through StartOfWeek, so that property's generated notification
   /// also refreshes this one.
   /// </summary>
   public int StartOfWeekOffset
   {
      get => (int)StartOfWeek;
      set => StartOfWeek = (DayOfWeek)value;
   }

   [ObservableProperty, NotifyPropertyChangedFor(nameof(ShowDisplayNameChanges))]
   private string displayName = "";
   
   [ObservableProperty, NotifyPropertyChangedFor(nameof(ShowDisplayNameChanges))]
   private string editDisplayName = "";

   [ObservableProperty] private int openEventAction;

   /// <summary>
   /// Visible only while the edited text differs from the saved name, e.g. "abc" against "abcd";
   /// both source properties notify this one when they change.
   /// </summary>
   public Microsoft.UI.Xaml.Visibility ShowDisplayNameChanges => 
      DisplayName == EditDisplayName
         ? Microsoft.UI.Xaml.Visibility.Collapsed
         : Microsoft.UI.Xaml.Visibility.Visible;
   
   [ObservableProperty]
   private bool loggingEnabled;

   /// <summary>
   /// The stored default-create-calendar record. SetDefaultCreateCal changes it in place and writes
   /// the whole record back, and UpdateCalendarList reads its account and calendar ids.
   /// </summary>
   private PrefDefaultCal PrefCal { get; set; }
   
   [ObservableProperty]
   private GCalEntryVM selectedCalendar;
   
   [ObservableProperty]
   private bool useSpecificDefaultCal;

   [ObservableProperty]
   private string email = "";
   [ObservableProperty]
   private bool loggedIn;
   [ObservableProperty] 
   private string name = "";
   [ObservableProperty]
   private bool darkMode = true;

   /// <summary>
   /// Stores a BackgroundTypeEnum value as an int for index-based binding; both style flags below
   /// are notified when it changes.
   /// </summary>
   [ObservableProperty, NotifyPropertyChangedFor(nameof(ColorPickerEnabled)),
      NotifyPropertyChangedFor(nameof(AcrylicAdjustEnabled))]
   private int appStyle;

   /// <summary>
   /// Each flag is true only when AppStyle equals that enum member's value, so other styles leave
   /// both false.
   /// </summary>
   public bool ColorPickerEnabled => AppStyle == (int)BackgroundTypeEnum.Color;
   public bool AcrylicAdjustEnabled => AppStyle == (int)BackgroundTypeEnum.Acrylic;   
   
   [ObservableProperty]
   private float acrylicOpacity = 50;
   [ObservableProperty]
   private string colorTheme = UIConsts.DefaultColorTheme;
   [ObservableProperty]
   private bool closeMinimizesToSysTray = true;
   
   [ObservableProperty]
   private bool fadePastEvents = true;
   [ObservableProperty]
   private bool use24HrDisplay;
   
   [ObservableProperty]
   private int startupViewIndex; 
   [ObservableProperty]
   private int weeklyStartupViewIndex = 1;

   /// <summary>
   /// Leaves every property at its field initializer and reads no stored preferences.
   /// </summary>
   public SettingsHub()
   {
   }
   
   /// <summary>
   /// Copies each stored preference into its bound property, casting enums to int where the UI
   /// binds by index. Property notifications fire here, but PrefsChanged does not, since only the
   /// Set methods raise it.
   /// </summary>
   public SettingsHub(StorageHub localStore)
   {
      //Load in Prefs
      PrefDataModel prefs = localStore.GetPrefs();
      DisplayName = prefs.DisplayName;
      Email = prefs.Email;
      LoggedIn = prefs.LoggedIn;
      AppStyle = (int)prefs.AppStyle;
      FadePastEvents = prefs.FadePastEvents;
      OpenEventAction = (int)prefs.OpenEventAction;
      ColorTheme = prefs.CustomColor;
      CloseMinimizesToSysTray = prefs.MinToSysTray;
      WeeklyStartupViewIndex = (int)prefs.WeeklyStartupView;
      StartupViewIndex = (int)prefs.StartupView;
      AcrylicOpacity = prefs.AcrylicOpacity;
      Use24HrDisplay = prefs.Use24HrDisplay;
      PrefCal = prefs.DefaultCreateCalendar;
      // Mirrors the record's flag so the UI can bind to it directly.
      UseSpecificDefaultCal = PrefCal.UseSpecificDefaultCal;
      StartOfWeek = prefs.StartOfWeek;
      LoggingEnabled = prefs.LoggingEnabled;
   }
   
   /// <summary>
   /// Raised with a null sender, only after a successful store write; the args name which
   /// preference changed.
   /// </summary>
   public event EventHandler<PrefsChangedArgs>? PrefsChanged;

   public ObservableCollection<IGrouping<string, GCalEntryVM>> GroupedCalendarList { get; set; } = new();

   /// <summary>
   /// Clears the list first so repeated calls do not stack duplicate groups. It awaits the account
   /// refresh before building the lookup so newly loaded accounts are included.
   /// </summary>
   public async Task UpdateCalendarList()
   {
      GroupedCalendarList.Clear();
      var googleAccounts = AstrlHb.Inst.GAccts;
      await googleAccounts.GetAccounts();

      // Maps account storage id to email. ToDictionary throws on a duplicate id, and the
      // grouping's indexer throws KeyNotFoundException for a calendar whose GAccountId is absent.
      var accountDict = googleAccounts.Accounts.ToDictionary(a => a.LocalStorageId, a => a.Email);
      //anonymous method to get a dictionary to easily convert gguid to email

      foreach (IGrouping<string, GCalEntryVM> group in CalUICore.Inst.CalendarLists.Where(c => c.CanWrite && c.ShowCalendar)
                  .GroupBy(c => accountDict[c.GAccountId]))
      {
         // Each group is keyed by an account email; two writable, shown calendars of the same
         // account land in one group.
         GroupedCalendarList.Add(group);
      }
      // A match needs both the stored account id and the calendar id. When nothing matches,
      // SelectedCalendar keeps whatever value it already had.
      GCalEntryVM? defCal = CalUICore.Inst.CalendarLists.Where(c => c.GAccountId == PrefCal.DefaultGAccountId)
         .ToList()
         .FirstOrDefault(l => l.Id == PrefCal.DefaultCalendarId);
      if (defCal != null) SelectedCalendar = defCal;
   }
   
   /// <summary>
   /// The bound property changes before the write, so it still holds the new value when the store
   /// write fails and false is returned.
   /// </summary>
   public bool SetLoggingEnabled(bool loggingEnabled)
   {
      bool success = false;
      LoggingEnabled = loggingEnabled;

      if (AstrlHb.Inst.LocalStore.SetLoggingEnabled(loggingEnabled))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.LoggingMode });
      }

      return success;
   }

   /// <summary>
   /// Updates the bound flag and all three fields of PrefCal, then persists the whole record in one
   /// call.
   /// </summary>
   public bool SetDefaultCreateCal(bool useSpecificDefaultCal, Guid gAccountId, string calId)
   {
      bool success = false;
      
      UseSpecificDefaultCal = useSpecificDefaultCal;
      PrefCal.UseSpecificDefaultCal = useSpecificDefaultCal;
      PrefCal.DefaultCalendarId = calId;
      PrefCal.DefaultGAccountId = gAccountId;

      if (AstrlHb.Inst.LocalStore.SetDefaultCreateCal(PrefCal))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.DefaultCreateCal });
      }

      return success;
   }

   public bool SetAppStyle(BackgroundTypeEnum newStyle)
   {
      bool success = false;
      // Reports PrefTypeEnum.Theme, the same type SetColorTheme uses, so listeners see style and
      // color changes alike.
      AppStyle = (int)newStyle;

      if (AstrlHb.Inst.LocalStore.SetAppStyle(newStyle))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.Theme });
      }

      return success;
   }

   public bool SetMinimizeToSysTray(bool minToSysTray)
   {
      bool success = false;
      CloseMinimizesToSysTray = minToSysTray;
      
      if (AstrlHb.Inst.LocalStore.SetMinToSysTray(minToSysTray))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.MinimizeToSysTray });
      }
      
      return success;
   }

   /// <summary>
   /// Only DisplayName changes; EditDisplayName is untouched, so ShowDisplayNameChanges is
   /// recomputed from both values.
   /// </summary>
   public bool SetDisplayName(string newDisplayName)
   {
      bool success = false;
      DisplayName = newDisplayName;
      
      //update the local store
      if (AstrlHb.Inst.LocalStore.SetDisplayName(newDisplayName))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.DisplayName });
      }

      return success;
   }
   
   
   public bool SetFadePastEvents(bool fadePastEvents)
   {
      bool success = false;
      FadePastEvents = fadePastEvents;
      
      //update the local store
      if (AstrlHb.Inst.LocalStore.SetFadePastEvents(fadePastEvents))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.FadePastEvents });
      }

      return success;
   }
   
   public bool SetUse24HrDisplay(bool use24HrDisplay)
   {
      bool success = false;
      Use24HrDisplay = use24HrDisplay;
      
      //update the local store
      if (AstrlHb.Inst.LocalStore.SetUse24HrDisplay(use24HrDisplay))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.Use24Hr });
      }

      return success;
   }

   /// <summary>
   /// The new day also updates StartOfWeekOffset through its notification.
   /// </summary>
   public bool SetStartOfWeek(DayOfWeek startOfWeek)
   {
      bool success = false;
      StartOfWeek = startOfWeek;
      
      if (AstrlHb.Inst.LocalStore.SetStartOfWeek(startOfWeek))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.StartOfWeek });
      }

      return success;
   }
   
   public bool SetAcrylicOpacity(float opacity)
   {
      bool success = false;
      AcrylicOpacity = opacity;

      if (AstrlHb.Inst.LocalStore.SetAcrylicOpacity(opacity))
      {
         // Written only after the store accepted the value.
         Logger.Log($"set acrylic opacity to {AcrylicOpacity}");
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.AcrylicOpacity });
      }

      return success;
   }

   /// <summary>
   /// ThemeColor parses this string each time it is read.
   /// </summary>
   public bool SetColorTheme(string customColor)
   {
      bool success = false;
      ColorTheme = customColor;

      if (AstrlHb.Inst.LocalStore.SetColorTheme(customColor))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.Theme });
      }

      return success;
   }
   
   /// <summary>
   /// Visible when LoggedIn is true, otherwise Collapsed.
   /// </summary>
   public Microsoft.UI.Xaml.Visibility LoggedInVis => LoggedIn ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

   public bool SetOpenEventAction(OpenEventActionEnum openEventAction)
   {
      bool success = false;
      OpenEventAction = (int)openEventAction;

      if (AstrlHb.Inst.LocalStore.SetOpenEventAction(openEventAction))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.OpenEventAction });
      }

      return success;
   }
   
   /// <summary>
   /// The enum's number becomes the bound index, e.g. an enum value of 2 selects index 2.
   /// </summary>
   public bool SetStartupView(StartupViewEnum startupView)
   {
      bool success = false;
      StartupViewIndex = (int)startupView;
      
      //update the local store
      if (AstrlHb.Inst.LocalStore.SetStartupView(startupView))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.StartupView });
      }

      return success;
   }
   /// <summary>
   /// Same pattern as SetStartupView, but for the weekly view enum.
   /// </summary>
   public bool SetWeeklyStartupView(WeeklyViewEnum weeklyStartupView)
   {
      bool success = false;
      WeeklyStartupViewIndex = (int)weeklyStartupView;
      
      //update the local store
      if (AstrlHb.Inst.LocalStore.SetWeeklyStartupView(weeklyStartupView))
      {
         success = true;
         PrefsChanged?.Invoke(null, new PrefsChangedArgs { PrefsChanged = PrefTypeEnum.WeeklyStartupView });
      }

      return success;
   }

   /// <summary>
   /// Parses the stored color string with ColorHelper.ToColor; a null ColorTheme falls back to
   /// UIConsts.DefaultColorTheme.
   /// </summary>
   public Color ThemeColor => ColorHelper.ToColor(ColorTheme ?? UIConsts.DefaultColorTheme);
}
