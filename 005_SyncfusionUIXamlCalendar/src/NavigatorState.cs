/*
 * Holds the state shared by a calendar's four view navigators (month, year, decade and century)
 * and rebuilds the cells of the active view after a scroll. The constructor creates the
 * navigators, points each one back at this object, makes the month navigator active and puts both
 * origins at today's local midnight. NavigateTo records the focused date and then changes the
 * display mode. SetDisplayDate scrolls the active navigator and then refreshes the header.
 * RaiseViewScrolled resizes and restyles the active view's items before the calendar is told of
 * the scroll. CanNavigate and CanSelect decide which cells respond, and GetLocalizedText supplies
 * the cell and week-number text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Editors;
using Windows.Foundation;
using Windows.Globalization;
using Windows.Globalization.DateTimeFormatting;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// The state the four navigators and their layouts share: the calendar, the origin of the view
    /// (its top-left cell), the blank cells at its ends and the scroll delta.
    /// </summary>
    internal class NavigatorState
    {
        internal NavigatorState(SfCalendar calendar)
        {
            this.Calendar = calendar;
            // Week numbers are always counted on this Gregorian calendar, whatever the control's
            // CalendarIdentifier is.
            this.SysCalendar = new GregorianCalendar();
            this.MonthNavigator = new MonthViewNavigator() { NavigatorState = this };
            this.YearNavigator = new YearViewNavigator() { NavigatorState = this };
            this.DecadeNavigator = new DecadeViewNavigator() { NavigatorState = this };
            this.CenturyNavigator = new CenturyViewNavigator() { NavigatorState = this };
            this.ActiveNavigator = this.MonthNavigator;
            // Now.Date drops the time of day, and ToLocalDate then attaches the local offset that
            // applies at that midnight.
            this.Origin = this.FocusedOrigin = DateTimeOffset.Now.Date.ToLocalDate();
        }

        internal SfCalendar Calendar { get; set; }

        internal System.Globalization.Calendar SysCalendar { get; set; }

        internal NavigatorBase ActiveNavigator { get; set; }

        internal MonthViewNavigator MonthNavigator { get; set; }

        internal YearViewNavigator YearNavigator { get; set; }

        internal DecadeViewNavigator DecadeNavigator { get; set; }

        internal CenturyViewNavigator CenturyNavigator { get; set; }

        internal DateTimeOffset Origin { get; set; }

        internal DateTimeOffset FocusedOrigin { get; set; }

        internal DateTimeOffset? KeyboardFocusedDate { get; set; }

        internal DateTimeOffset? ProgrammaticFocusedDate { get; set; }

        internal DateTimeOffset? MinDate { get; set; }

        internal DateTimeOffset? MaxDate { get; set; }

        internal double Delta { get; set; }

        internal int InitialBlankCount { get; set; }

        internal int LastBlankCount { get; set; }

        internal Size MinSize { get; set; }

        internal double WeekNamesRowHeight { get; set; }

        internal bool NextScrollButtonEnabled { get; set; }

        internal bool PreviousScrollButtonEnabled { get; set; }

        internal NavigatorBase GetNavigator(CalendarDisplayMode mode)
        {
            // Any mode other than Year, Decade or Century falls back to the month navigator.
            switch (mode)
            {
                case CalendarDisplayMode.Year:
                    return this.YearNavigator;
                case CalendarDisplayMode.Decade:
                    return this.DecadeNavigator;
                case CalendarDisplayMode.Century:
                    return this.CenturyNavigator;
                default:
                    return this.MonthNavigator;
            }
        }

        /// <summary>
        /// A cell can be clicked when it is a date cell within MinDate and MaxDate that is not
        /// disabled, and not an out-of-scope cell shown disabled.
        /// </summary>
        internal bool CanNavigate(CalendarItemInfo info)
        {
            // A null cell is never navigable, and neither are week-name and week-number cells.
            // When there is no active navigator, the min/max check does not block the cell.
            return info != null && info.ItemType != CalendarItemType.Week && info.ItemType != CalendarItemType.WeekNumber
                && !info.DateInfo.Contains(CalendarDateInfo.Disabled)
                && !(info.DateInfo.Contains(CalendarDateInfo.OutOfScope) && info.OutOfScopeVisibility == OutOfScopeVisibility.Disabled)
                && !(this.ActiveNavigator?.IsBeyondMinMaxDate(info) ?? false);
        }

        /// <summary>
        /// A blackout date is never selected.
        /// </summary>
        internal bool CanSelect(CalendarItemInfo info)
        {
            // A cell counts as blackout either by its own IsBlackout flag or by the active
            // navigator's blackout check.
            return this.CanNavigate(info) && !info.IsBlackout && !(this.ActiveNavigator?.IsBlackOutDate(info.Date) ?? false);
        }

        /// <summary>
        /// Auto takes the first day of week of the calendar's language.
        /// </summary>
        internal System.DayOfWeek GetFirstDayOfWeek()
        {
            // Without a calendar this is treated as Auto, so the culture is looked up with a null
            // language and identifier.
            var firstDayOfWeek = this.Calendar?.FirstDayOfWeek ?? FirstDayOfWeek.Auto;
            if (firstDayOfWeek == FirstDayOfWeek.Auto)
            {
                return DateTimeHandler.GetCultureInfo(this.Calendar?.Language, this.Calendar?.CalendarIdentifier).DateTimeFormat.FirstDayOfWeek;
            }

            // The cast subtracts one, so a FirstDayOfWeek value of 1 becomes
            // System.DayOfWeek.Sunday (0) and 7 becomes Saturday (6).
            return (System.DayOfWeek)((int)firstDayOfWeek - 1);
        }

        /// <summary>
        /// Formats a date with the calendar's format for the item type (Windows date formatter
        /// templates such as "{day.integer}" or "month year"), in its language and calendar system.
        /// A week number uses WeekNumberFormat as a number format.
        /// </summary>
        internal string GetLocalizedText(DateTimeOffset date, CalendarItemType? itemType, string format = null)
        {
            if (this.Calendar == null)
                return string.Empty;

            // A null item type, or one not listed below, keeps the format argument the caller
            // passed.
            switch (itemType)
            {
                case CalendarItemType.Day:
                    format = this.Calendar.DayFormat;
                    break;
                case CalendarItemType.Month:
                    format = this.Calendar.MonthFormat;
                    break;
                case CalendarItemType.Year:
                case CalendarItemType.Decade:
                    // A decade cell is formatted like a year cell, so it shows the full year of
                    // its own date.
                    format = "{year.full}";
                    break;
                case CalendarItemType.Week:
                    format = this.Calendar.DayOfWeekFormat;
                    break;
                case CalendarItemType.WeekNumber:
                    // The week number is returned directly and never reaches the Windows formatter
                    // below. It uses the calendar's WeekNumberRule and the resolved first day of
                    // week.
                    var week = this.SysCalendar.GetWeekOfYear(date.Date, this.Calendar.WeekNumberRule, this.GetFirstDayOfWeek());
                    return week.ToString(this.Calendar.WeekNumberFormat, CultureInfo.CurrentUICulture);
            }

            // With no Language set, the application's language list is used.
            var languages = string.IsNullOrEmpty(this.Calendar.Language) ? ApplicationLanguages.Languages : new List<string>() { this.Calendar.Language };
            // The current geographic region and a twelve-hour clock are passed; the clock only
            // shows in formats that include hours.
            var formatter = new DateTimeFormatter(format, languages, new GeographicRegion().CodeTwoLetter, this.Calendar.CalendarIdentifier, ClockIdentifiers.TwelveHour);
            return formatter.Format(date);
        }

        /// <summary>
        /// Moves to another view level with the given date in view. The calendar keeps the level
        /// within its MinDisplayMode and MaxDisplayMode.
        /// </summary>
        internal void NavigateTo(DateTimeOffset date, CalendarDisplayMode displayMode, Control header)
        {
            // The check uses the enum order, so a mode outside MinDisplayMode..MaxDisplayMode
            // changes nothing, not even the focused date.
            if (this.Calendar == null || displayMode < this.Calendar.MinDisplayMode || displayMode > this.Calendar.MaxDisplayMode)
                return;

            // Both focused dates are set before DisplayMode is assigned, so they are already in
            // place when the mode change is handled.
            this.FocusedOrigin = date;
            this.ProgrammaticFocusedDate = date;
            this.Calendar.DisplayMode = displayMode;
            header?.Focus(FocusState.Programmatic);
        }

        internal void SetDisplayDate(DateTimeOffset date, CalendarHeaderInfo headerInfo)
        {
            this.ActiveNavigator?.ScrollToView(date);
            // The header is filled only after ScrollToView has run, from FocusedOrigin and the
            // navigator's header text. A null headerInfo leaves just the scroll.
            if (headerInfo != null && this.ActiveNavigator != null)
            {
                headerInfo.Date = this.FocusedOrigin;
                headerInfo.DisplayText = this.ActiveNavigator.GetHeaderDisplayText();
            }
        }

        /// <summary>
        /// Called after each scroll: brings the cells of the active view in line with the new
        /// origin, then lets the calendar refresh its header and raise ViewScrolled.
        /// </summary>
        internal void RaiseViewScrolled(NavigatorState state)
        {
            if (this.Calendar == null || this.ActiveNavigator == null)
                return;

            // The item collections are brought up to date before OnViewScrolled, so the calendar
            // sees the new cells.
            this.UpdateItems();
            this.Calendar.OnViewScrolled();
        }

        /// <summary>
        /// The view shows RowCount + 1 rows (the last one is scrolled in) less the blank cells; in
        /// month view with week numbers one week-number cell per row comes first.
        /// </summary>
        private void UpdateItems()
        {
            var view = this.ActiveNavigator.GetView();
            // For example, 7 columns and 6 rows with 3 leading and 2 trailing blanks give 7 × 7 −
            // 3 − 2 = 44 cells.
            int count = (view.ColumnCount * (view.RowCount + 1)) - this.InitialBlankCount - this.LastBlankCount;
            switch (this.Calendar.DisplayMode)
            {
                case CalendarDisplayMode.Month:
                    // One week-number cell per week in view plus one, matching the extra
                    // scrolled-in row. For example, 6 weeks give 7 cells; with week numbers hidden
                    // there are none.
                    int weeks = this.Calendar.ShowWeekNumbers ? this.Calendar.NumberOfWeeksInView + 1 : 0;
                    // The list is rebuilt when its size is off, or when week numbers have just
                    // been turned on with an unchanged total, in which case the first item is
                    // still a day cell.
                    if (this.MonthNavigator.Dates.Count != weeks + count || (weeks > 0 && this.MonthNavigator.Dates[0].ItemType != CalendarItemType.WeekNumber))
                    {
                        this.MonthNavigator.Dates.Clear();
                        for (int i = 0; i < weeks + count; i++)
                            this.MonthNavigator.Dates.Add(new CalendarItemInfo() { ItemType = i < weeks ? CalendarItemType.WeekNumber : CalendarItemType.Day });
                    }

                    for (int i = 0; i < weeks; i++)
                    {
                        var info = this.MonthNavigator.Dates[i];
                        // Each week-number cell takes the date of the first cell of its row:
                        // Origin plus i × ColumnCount − InitialBlankCount days. For example, with
                        // 7 columns and 3 blanks, row 2 takes Origin + 11.
                        info.Date = this.MonthNavigator.AddDays(this.Origin, (i * view.ColumnCount) - this.InitialBlankCount, out _);
                        info.DisplayText = this.GetLocalizedText(info.Date, CalendarItemType.WeekNumber);
                    }

                    this.UpdateItems(this.MonthNavigator.Dates);
                    break;
                case CalendarDisplayMode.Year:
                    // The year, decade and century views keep their existing cells and only trim
                    // or append to reach the count. Decade cells are CalendarYearRangeItemInfo
                    // objects.
                    Resize(this.YearNavigator.Months, count, () => new CalendarItemInfo() { ItemType = CalendarItemType.Month });
                    this.UpdateItems(this.YearNavigator.Months);
                    break;
                case CalendarDisplayMode.Decade:
                    Resize(this.DecadeNavigator.Years, count, () => new CalendarItemInfo() { ItemType = CalendarItemType.Year });
                    this.UpdateItems(this.DecadeNavigator.Years);
                    break;
                case CalendarDisplayMode.Century:
                    Resize(this.CenturyNavigator.Decades, count, () => new CalendarYearRangeItemInfo() { ItemType = CalendarItemType.Decade });
                    this.UpdateItems(this.CenturyNavigator.Decades);
                    break;
            }

            // This runs last, once the active collection has its final size and display settings.
            this.ActiveNavigator.UpdateInfo();
        }

        private void UpdateItems<T>(ObservableCollection<T> items) where T : CalendarItemInfo
        {
            foreach (var info in items)
            {
                // The calendar's display settings are copied into every cell. CanNavigate later
                // reads OutOfScopeVisibility from the cell itself.
                info.SelectionHighlightMode = this.Calendar.SelectionHighlightMode;
                info.SelectionShape = this.Calendar.SelectionShape;
                info.OutOfScopeVisibility = this.Calendar.OutOfScopeVisibility;
            }
        }

        private static void Resize<T>(ObservableCollection<T> items, int count, Func<T> create)
        {
            // Items are removed from the end, so the leading cells keep their objects. A count of
            // zero or less empties the list, and the second loop then adds nothing.
            while (items.Count > count && items.Count > 0)
                items.RemoveAt(items.Count - 1);
            while (items.Count < count)
                items.Add(create());
        }
    }
}
