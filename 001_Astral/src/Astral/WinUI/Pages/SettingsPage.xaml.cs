/*
 * Binds the settings page to the shared SettingsHub and saves each control's change through the
 * hub. Each handler compares the control's new value with the hub's current one first, so a change
 * event that carries the stored value calls no Set* method. On load, the hub's calendar list is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Astral.Core.Calendar.UI;
using Astral.Core.Data;
using Astral.Core.Hubs;
using Astral.Data.Enums;
using Astral.Data.Log;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Editors;

namespace Astral.WinUI.Pages;

/// <summary>
/// The preferences of SettingsHub; each change goes through its Set* method, which saves it and
/// raises PrefsChanged.
/// </summary>
public sealed partial class SettingsPage : Page
{
    public SettingsHub ViewModel { get; set; } = AstrlHb.Inst.Settings;

    /// <summary>
    /// Every StartupViewEnum value is offered, in declaration order.
    /// </summary>
    public StartupViewEnum[] StartupViews { get; } = Enum.GetValues<StartupViewEnum>();

    public WeeklyViewEnum[] WeeklyViews { get; } = [WeeklyViewEnum.Large, WeeklyViewEnum.Medium, WeeklyViewEnum.Small];

    public DayOfWeek[] WeekDays { get; } = Enum.GetValues<DayOfWeek>();

    /// <summary>
    /// The list is taken once, when the page is built. It holds only the calendars that can be
    /// written to and are shown.
    /// </summary>
    public List<GCalEntryVM> WritableCalendars { get; } = CalUICore.Inst.CalendarLists.Where(c => c.CanWrite && c.ShowCalendar).ToList();

    public SettingsPage()
    {
        InitializeComponent();
    }

    private void StartupView_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
    {
        // The enum value is compared with StartupViewIndex, so the index must equal the enum's
        // number.
        if (e.AddedItems?.FirstOrDefault() is StartupViewEnum view && (int)view != ViewModel.StartupViewIndex)
            ViewModel.SetStartupView(view);
    }

    private void WeeklyView_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
    {
        if (e.AddedItems?.FirstOrDefault() is WeeklyViewEnum view && (int)view != ViewModel.WeeklyStartupViewIndex)
            ViewModel.SetWeeklyStartupView(view);
    }

    private void StartOfWeek_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
    {
        if (e.AddedItems?.FirstOrDefault() is DayOfWeek day && day != ViewModel.StartOfWeek)
            ViewModel.SetStartOfWeek(day);
    }

    private void Use24Hr_Toggled(object sender, RoutedEventArgs e)
    {
        if (use24HrSwitch.IsOn != ViewModel.Use24HrDisplay)
            ViewModel.SetUse24HrDisplay(use24HrSwitch.IsOn);
    }

    private void FadePastEvents_Toggled(object sender, RoutedEventArgs e)
    {
        if (fadeSwitch.IsOn != ViewModel.FadePastEvents)
            ViewModel.SetFadePastEvents(fadeSwitch.IsOn);
    }

    private void MinimizeToTray_Toggled(object sender, RoutedEventArgs e)
    {
        if (traySwitch.IsOn != ViewModel.CloseMinimizesToSysTray)
            ViewModel.SetMinimizeToSysTray(traySwitch.IsOn);
    }

    private void DefaultCalSwitch_Toggled(object sender, RoutedEventArgs e)
    {
        // When no calendar is chosen, the first writable one is used. With none at all, toggling
        // saves nothing.
        var cal = ViewModel.SelectedCalendar ?? WritableCalendars.FirstOrDefault();
        if (cal != null && defaultCalSwitch.IsOn != ViewModel.UseSpecificDefaultCal)
            ViewModel.SetDefaultCreateCal(defaultCalSwitch.IsOn, cal.GAccountId, cal.Id);
    }

    private void DefaultCal_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
    {
        // A new calendar keeps the current on/off state of the specific-default switch.
        if (e.AddedItems?.FirstOrDefault() is GCalEntryVM cal && cal != ViewModel.SelectedCalendar)
        {
            ViewModel.SelectedCalendar = cal;
            ViewModel.SetDefaultCreateCal(ViewModel.UseSpecificDefaultCal, cal.GAccountId, cal.Id);
        }
    }

    /// <summary>
    /// Picks up the saved default calendar among the synced ones.
    /// </summary>
    private async void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // This is an async void handler, so a failing refresh is caught and logged here instead of
        // escaping it.
        try
        {
            await ViewModel.UpdateCalendarList();
        }
        catch (Exception ex)
        {
            Logger.CaptureException(ex);
        }
    }
}
