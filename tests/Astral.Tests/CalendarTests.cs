using System.Globalization;
using Syncfusion.UI.Xaml.Calendar;
using Windows.System;

namespace Astral.Tests;

// SfCalendar and its CalendarItemsLayout views are WinRT objects, so these tests drive the
// navigators and their shared NavigatorState without a calendar or views.
public class CalendarTests
{
    /// <summary>
    /// Every date is midnight at offset zero, so the expected values are the same instants whatever
    /// the machine's zone.
    /// </summary>
    private static DateTimeOffset D(int year, int month, int day) => new(year, month, day, 0, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// No calendar behind the state; the limits 10 Jan 2000 to 20 Jun 2030 are the edges the
    /// min/max test probes.
    /// </summary>
    private static NavigatorState State() => new(null) { MinDate = D(2000, 1, 10), MaxDate = D(2030, 6, 20) };

    [Fact]
    public void MonthCellsRunFromTheOriginAndAutoTakesTheCultureFirstDay()
    {
        var culture = CultureInfo.CurrentUICulture;
        // CurrentUICulture is process-wide, so it is put back in finally even when an assertion
        // fails.
        try
        {
            // The automatic first day follows CurrentUICulture: Monday for de-DE, Sunday for
            // en-US.
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal(DayOfWeek.Monday, State().GetFirstDayOfWeek());
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal(DayOfWeek.Sunday, State().GetFirstDayOfWeek());
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }

        // A January 2025 view starting on Sunday 29 December: three leading days, then the 1st
        // at position 0, where a new month segment starts.
        var state = State();
        state.Origin = D(2024, 12, 29);
        state.FocusedOrigin = D(2025, 1, 1);
        int segment = 0, position = 0;
        state.MonthNavigator.ToggleOutOfScope(ref segment);
        Assert.Equal(0, segment);
        var date = state.Origin;
        // The last argument counts cells from Origin, not from the previous date, and position is
        // the day's index in its month: 29 Dec + 2 = 31 Dec at 30, + 3 = 1 Jan at 0, + 34 = 1 Feb
        // at 0.
        state.MonthNavigator.CalculateDateAndPosition(ref date, ref position, 2);
        Assert.Equal((D(2024, 12, 31), 30), (date, position));
        state.MonthNavigator.CalculateDateAndPosition(ref date, ref position, 3);
        Assert.Equal((D(2025, 1, 1), 0), (date, position));
        state.MonthNavigator.CalculateDateAndPosition(ref date, ref position, 34);
        Assert.Equal((D(2025, 2, 1), 0), (date, position));
    }

    [Fact]
    public void NextAndPreviousCrossTheYearBoundary()
    {
        var state = State();
        Assert.Equal(D(2025, 1, 15), state.MonthNavigator.GetNavigationDate(D(2024, 12, 15), VirtualKey.PageDown));
        Assert.Equal(D(2024, 12, 15), state.MonthNavigator.GetNavigationDate(D(2025, 1, 15), VirtualKey.PageUp));
        Assert.Equal(D(2025, 1, 1), state.MonthNavigator.GetNavigationDate(D(2024, 12, 31), VirtualKey.Right));
        // In the year view a cell is a month, so Right from December lands on 1 January of the
        // next year.
        Assert.Equal(D(2025, 1, 1), state.YearNavigator.GetNavigationDate(D(2024, 12, 1), VirtualKey.Right));
        Assert.Equal(D(2023, 12, 1), state.YearNavigator.GetNavigationDate(D(2024, 12, 1), VirtualKey.PageUp));
        // The decade view pages by ten years; Home goes to 1 January of the decade's first year
        // (2019 to 2010).
        Assert.Equal(D(2029, 12, 1), state.DecadeNavigator.GetNavigationDate(D(2019, 12, 1), VirtualKey.PageDown));
        Assert.Equal(D(2010, 1, 1), state.DecadeNavigator.GetNavigationDate(D(2019, 1, 1), VirtualKey.Home));
    }

    [Fact]
    public void MinAndMaxDatesDisableTheDatesOutside()
    {
        var state = State();
        bool Beyond(NavigatorBase navigator, DateTimeOffset date) => navigator.IsBeyondMinMaxDate(new CalendarItemInfo { Date = date });
        Assert.True(Beyond(state.MonthNavigator, D(2000, 1, 9)));
        Assert.False(Beyond(state.MonthNavigator, D(2000, 1, 10)));
        Assert.True(Beyond(state.MonthNavigator, D(2030, 6, 21)));
        // The year view compares whole months: 1 Jun 2030 shares MaxDate's month and stays in
        // range, 1 Jul does not.
        Assert.False(Beyond(state.YearNavigator, D(2030, 6, 1)));
        Assert.True(Beyond(state.YearNavigator, D(2030, 7, 1)));
        Assert.True(Beyond(state.DecadeNavigator, D(1999, 12, 31)));

        // Keys stop at the limits.
        Assert.Equal(D(2030, 6, 20), state.MonthNavigator.GetNavigationDate(D(2030, 6, 15), VirtualKey.PageDown));
        // PageUp would give 25 Dec 1999, so it stops at MinDate, 10 Jan 2000.
        Assert.Equal(D(2000, 1, 10), state.MonthNavigator.GetNavigationDate(D(2000, 1, 25), VirtualKey.PageUp));

        var outside = new CalendarItemInfo { Date = D(1999, 5, 5) };
        // CanSelect also refuses dates outside MinDate..MaxDate.
        Assert.False(state.CanSelect(outside));
    }

    [Fact]
    public void BlackoutAndDisabledDatesAreNotSelectable()
    {
        var state = State();
        var info = new CalendarItemInfo { Date = D(2025, 3, 4) };
        Assert.True(state.CanSelect(info));

        // Blackout blocks selection only; the date can still be navigated to.
        info.IsBlackout = true;
        Assert.True(info.DateInfo.Contains(CalendarDateInfo.Blackout));
        Assert.False(state.CanSelect(info));
        Assert.True(state.CanNavigate(info));

        // Clearing IsBlackout removes just that flag, so Disabled is left alone and also blocks
        // navigation.
        info.IsBlackout = false;
        info.Add(CalendarDateInfo.Disabled);
        Assert.Equal(CalendarDateInfo.Disabled, info.DateInfo);
        Assert.False(state.CanNavigate(info));

        info.Remove(CalendarDateInfo.Disabled);
        info.Select();
        // Compare matches the day and ignores the time: 15:00 on 4 March still counts.
        Assert.True(state.MonthNavigator.Compare(info, D(2025, 3, 4).AddHours(15)));
        Assert.Equal(CalendarDateInfo.Selected, info.DateInfo);
    }
}
