/*
 * Shared navigation logic for a calendar grid of cells (days, months, years or decade ranges) that
 * scrolls by rows and pages within a min/max date range. All state lives in NavigatorState: the
 * first visible date (Origin), the leftover pixel scroll (Delta), leading blank cells, min/max
 * dates, the calendar system and the owning control. Subclasses supply the cell step (AddCell),
 * origin clamping, item comparison and the layout. ScrollToRow and ScrollToView move or settle
 * Origin, then recompute the focused period, button states and layout, and raise the scrolled
 * event. UpdateInfo then rewrites every item's date, text, blackout, disabled, selection and
 * out-of-scope flags from the new Origin.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Editors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Base for the per-display-mode navigators; date arithmetic here clamps to a min/max limit and
    /// reports how much of a step could not be applied.
    /// </summary>
    internal abstract class NavigatorBase
    {
        /// <summary>
        /// Passed to the ArgumentOutOfRangeException thrown when any date of a Multiple or Range
        /// selection is a blackout date.
        /// </summary>
        private string blackoutDateExceptionForSelectedDates = "SelectedDates value is not valid";
        /// <summary>
        /// Passed to the ArgumentOutOfRangeException thrown when the Single selection is a blackout
        /// date.
        /// </summary>
        private string blackoutDateExceptionMessage = "SelectedDate value is not valid";
        /// <summary>
        /// Shared state read and written by every method here; ScrollToRow, GetYear, GetMonth and
        /// GetMonthDiff dereference it without a null check, so it must be set before they run.
        /// </summary>
        public NavigatorState NavigatorState
        { get; set; }

        /// <summary>
        /// Nullable result, so an override can return null for a key it does not handle.
        /// </summary>
        protected internal abstract DateTimeOffset? GetNavigationDate(DateTimeOffset current, VirtualKey key);

        protected internal abstract void ScrollNext(bool down);

        /// <summary>
        /// Turns pixel scrolling into whole-row moves from offset; a positive delta moves toward
        /// earlier rows, a negative one toward later rows, and the part of a row left over stays in
        /// NavigatorState.Delta.
        /// </summary>
        public void ScrollToRow(DateTimeOffset offset, double delta = 0)
        {
            // Accumulated before the ItemHeight check, so scroll arriving before layout is not
            // lost.
            NavigatorState.Delta += delta;
            // A zero item height would make the row divisions below divide by zero.
            if (GetView().ItemHeight == 0)
            {
                return;
            }

            int count, daysCount, cellCount;
            DateTimeOffset dateOffset;
            int failedCount;
            // Scrolling forward: if the last cell of the current page already reaches the max
            // date, the pending scroll is dropped.
            if (NavigatorState.Delta < 0)
            {
                cellCount = GetView().ColumnCount * GetView().RowCount;
                dateOffset = AddCell(NavigatorState.Origin, cellCount, out failedCount);
                if (dateOffset.IsGreaterThanOrEqualTo(GetMaxDate(false).Date))
                {
                    NavigatorState.Delta = 0;
                }
            }

            count = 0;

            // Each pass consumes one row of positive delta. Example with ItemHeight 40 and Delta
            // 50: count becomes -2 and Delta -30, so the grid moves up two rows and the -30 is
            // kept as a partial-row offset.
            while (NavigatorState.Delta >= 0)
            {
                // At the min date, or while leading blank cells are shown, there is no earlier row
                // to reveal, so backward scrolling stops.
                if (NavigatorState.Origin.Date <= GetMinDate(false).Date || NavigatorState.InitialBlankCount != 0)
                {
                    NavigatorState.Delta = 0;
                    break;
                }

                count -= 1;
                NavigatorState.Delta -= GetView().ItemHeight;
            }

            // Handles the negative remainder: with Delta -90 and ItemHeight 40 the loop does not
            // run, Ceiling(-2.25) is -2, so count becomes 2 (two rows forward).
            count -= (int)Math.Ceiling(NavigatorState.Delta / GetView().ItemHeight);
            // A row holds ColumnCount cells, so the row count becomes a cell count.
            daysCount = GetView().ColumnCount * count;

            // Keeps only the part of a row; -90 % 40 leaves -10.
            NavigatorState.Delta %= GetView().ItemHeight;

            if (count != 0)
            {
                // Only when the full move succeeded is the blank-cell correction applied; a
                // clamped move keeps the clamped date.
                offset = AddCell(offset, daysCount, out failedCount);
                if (failedCount == 0)
                {
                    FixOriginForMinMaxRange();
                    if (NavigatorState.InitialBlankCount != 0)
                    {
                        // Steps back over the leading blank cells; cellCount is reused only as a
                        // discard for the failure count.
                        offset = AddCell(offset, -NavigatorState.InitialBlankCount, out cellCount);
                    }
                }
            }

            // Order matters: Origin must be final before FocusedOrigin and the button states are
            // computed from it, and both must be set before layout and the event.
            NavigatorState.Origin = offset;
            FixOriginForMinMaxRange();
            NavigatorState.FocusedOrigin = GetFocusedOrigin();
            SetNavigationButtonVisibility();
            GetView().InvalidateLayout();
            NavigatorState.RaiseViewScrolled(NavigatorState);
        }

        /// <summary>
        /// Adds delta years in the calendar system, clamped to the max (forward) or min (backward)
        /// date; systemLimit true uses the calendar's supported range instead of the control's
        /// MinDate/MaxDate. failed is 0 on success; otherwise offset becomes the limit itself.
        /// </summary>
        internal DateTimeOffset AddYears(DateTimeOffset offset, int delta, out int failed, bool minMaxFilter = false, bool systemLimit = true)
        {
            if (delta > 0)
            {
                var maxDate = GetMaxDate(systemLimit);
                int diff = GetYear(maxDate) - GetYear(offset);

                // Example: offset year 2020, max year 2025, delta 8 gives diff 5, so offset
                // becomes the max date and failed is 3 (2 when minMaxFilter is set).
                if (diff >= delta && TryAddYears(ref offset, delta))
                {
                    failed = 0;
                }
                else
                {
                    offset = maxDate;
                    failed = delta - (diff + (minMaxFilter ? 1 : 0));
                }
            }
            else
            {
                var minDate = GetMinDate(systemLimit);
                int diff = GetYear(offset) - GetYear(minDate);
                // diff must be positive, so an offset in the min date's year always snaps to the
                // min date; with delta 0 that also yields failed 0.
                if (diff > 0 && diff >= -delta && TryAddYears(ref offset, delta))
                {
                    failed = 0;
                }
                else
                {
                    offset = minDate;
                    failed = -delta - diff;
                }
            }

            return offset;
        }

        /// <summary>
        /// Day-level version of AddYears; diff is the whole days of the TimeSpan between offset and
        /// the limit, and the result keeps only the date part of offset.
        /// </summary>
        internal DateTimeOffset AddDays(DateTimeOffset offset, int delta, out int failed, bool minMaxFilter = false, bool systemLimit = true)
        {
            if (delta > 0)
            {
                var maxDate = GetMaxDate(systemLimit);
                int diff = (maxDate - offset).Days;

                // A null NavigatorState or a limit not after offset falls to the clamp branch.
                if (NavigatorState != null && diff > 0 && diff >= delta)
                {
                    offset = NavigatorState.SysCalendar.AddDays(offset.Date, delta);
                    failed = 0;
                }
                else
                {
                    offset = maxDate;
                    // Example: diff 3, delta 5 gives failed 2 (1 with minMaxFilter), and offset
                    // becomes the max date.
                    failed = delta - (diff + (minMaxFilter ? 1 : 0));
                }
            }
            else
            {
                var minDate = GetMinDate(systemLimit);
                int diff = (offset - minDate).Days;

                if (NavigatorState != null && diff >= -delta)
                {
                    offset = NavigatorState.SysCalendar.AddDays(offset.Date, delta).ToLocalDate();
                    failed = 0;
                }
                else
                {
                    offset = minDate;
                    // Going back, failed is delta - diff, so a clamped backward move gives a
                    // negative count: delta -10 with diff 4 yields -14.
                    failed = delta - diff;
                }
            }

            return offset;
        }

        /// <summary>
        /// Month-level version of AddYears; diff is counted in calendar months through
        /// GetMonthDiff, so months with unequal lengths or years with more than twelve months are
        /// handled by the calendar system.
        /// </summary>
        internal DateTimeOffset AddMonths(DateTimeOffset offset, int delta, out int failed, bool minMaxFilter = false, bool systemLimit = true)
        {
            if (delta > 0)
            {
                var maxDate = GetMaxDate(systemLimit);
                int diff = GetMonthDiff(maxDate, offset);

                // diff must be positive, so an offset already in the max date's month snaps to the
                // max date.
                if (diff > 0 && diff >= delta && TryAddMonths(ref offset, delta))
                {
                    failed = 0;
                }
                else
                {
                    offset = maxDate;
                    failed = delta - (diff + (minMaxFilter ? 1 : 0));
                }
            }
            else
            {
                var minDate = GetMinDate(systemLimit);
                int diff = GetMonthDiff(offset, minDate);
                if (diff > 0 && diff >= -delta && TryAddMonths(ref offset, delta))
                {
                    failed = 0;
                }
                else
                {
                    offset = minDate;
                    failed = delta - diff;
                }
            }

            return offset;
        }

        protected internal abstract bool Compare(CalendarItemInfo info, DateTimeOffset? date);

        protected internal abstract bool IsBeyondMinMaxDate(CalendarItemInfo info);

        protected internal abstract bool Compare(CalendarItemInfo info, DateTimeOffsetCollection dates);

        protected internal abstract RangeSelectionState GetRangeSelectionState(CalendarItemInfo info);

        protected internal abstract void CalculateDateAndPosition(ref DateTimeOffset origin, ref int position, int count);

        protected internal abstract void ToggleOutOfScope(ref int segment);

        protected internal abstract string GetHeaderDisplayText();

        protected internal abstract void UpdateRangeSelection();

        protected internal abstract void UpdateItemDisplayText();

        protected internal abstract CalendarItemsLayout GetView();

        protected internal abstract void SetDisplayDate(DateTimeOffset? displayDate, CalendarHeaderInfo headerInfo);

        protected internal abstract void NavigateToParentView(Microsoft.UI.Xaml.Controls.Control header);

        /// <summary>
        /// With systemLimit, returns the calendar's earliest supported date. Otherwise it first
        /// raises NavigatorState.MinDate to that date if it is earlier (a lasting side effect) and
        /// returns MinDate, falling back to the supported minimum when MinDate is null.
        /// </summary>
        internal DateTimeOffset GetMinDate(bool systemLimit = false)
        {
            if (NavigatorState != null & systemLimit)
            {
                return NavigatorState.SysCalendar.GetMinSupportedDateTime();
            }

            if (NavigatorState != null)
            {
                var minValue = NavigatorState.SysCalendar.GetMinSupportedDateTime();
                if (minValue > NavigatorState.MinDate)
                {
                    NavigatorState.MinDate = NavigatorState.SysCalendar.GetMinSupportedDateTime();
                }
            }

            return NavigatorState?.MinDate == null ? NavigatorState.SysCalendar.GetMinSupportedDateTime() : (DateTimeOffset)NavigatorState?.MinDate;
        }

        /// <summary>
        /// Mirror of GetMinDate for the upper limit; the non-system path reads MaxDate.Value, so
        /// MaxDate must have a value whenever NavigatorState is set.
        /// </summary>
        internal DateTimeOffset GetMaxDate(bool systemLimit = false)
        {
            if (NavigatorState != null & systemLimit)
            {
                return NavigatorState.SysCalendar.GetMaxSupportedDateTime();
            }

            if (NavigatorState != null)
            {
                var maxValue = NavigatorState.SysCalendar.GetMaxSupportedDateTime();
                if (maxValue.IsLesserThan(NavigatorState.MaxDate.Value.Date))
                {
                    NavigatorState.MaxDate = NavigatorState.SysCalendar.GetMaxSupportedDateTime();
                }
            }

            return NavigatorState?.MaxDate == null ? NavigatorState.SysCalendar.GetMaxSupportedDateTime() : (DateTimeOffset)NavigatorState?.MaxDate;
        }

        /// <summary>
        /// Year number in the calendar system of SysCalendar, taken from the date part only, so it
        /// need not be a Gregorian year.
        /// </summary>
        internal int GetYear(DateTimeOffset offset)
        {
            return NavigatorState.SysCalendar.GetYear(offset.Date);
        }

        internal int GetMonth(DateTimeOffset offset)
        {
            return NavigatorState.SysCalendar.GetMonth(offset.Date);
        }

        /// <summary>
        /// A cell counts as blackout if it is already flagged or if its date matches any entry of
        /// the control's BlackoutDates.
        /// </summary>
        internal bool IsBlackout(CalendarItemInfo info)
        {
            if (info.IsBlackout)
            {
                return true;
            }

            var dates = NavigatorState?.Calendar?.BlackoutDates;

            if (dates != null && dates.Any(date => date.IsEqualTo(info.Date)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selection is cleared first so a cell that leaves the range loses the Selected flag;
        /// DateInfo is reassigned because Remove and Add return the updated value.
        /// </summary>
        internal void UpdateRangeSelection(CalendarItemInfo item)
        {
            item.DateInfo = item.DateInfo.Remove(CalendarDateInfo.Selected);
            RangeSelectionState state = GetRangeSelectionState(item);
            if (state != RangeSelectionState.None)
            {
                item.RangeSelectionState = state;
                item.DateInfo = item.DateInfo.Add(CalendarDateInfo.Selected);
            }
            else
                item.DateInfo = item.DateInfo.Remove(CalendarDateInfo.Selected);
        }

        /// <summary>
        /// Keyboard step in cells: PageUp/Left -1, Up one row back, PageDown/Right +1, Down one row
        /// forward, any other key 0. With 7 columns, Down gives 7.
        /// </summary>
        internal int GetCellCount(VirtualKey key)
        {
            int count = 0;

            switch (key)
            {
                case VirtualKey.PageUp:
                case VirtualKey.Left:
                    count = -1;
                    break;
                case VirtualKey.Up:
                    count = -GetView().ColumnCount;
                    break;
                case VirtualKey.PageDown:
                case VirtualKey.Right:
                    count = 1;
                    break;
                case VirtualKey.Down:
                    count = GetView().ColumnCount;
                    break;
                default:
                    break;
            }

            return count;
        }

        /// <summary>
        /// False for a null date or when the control has no blackout collection; otherwise a linear
        /// scan by IsEqualTo.
        /// </summary>
        internal bool IsBlackOutDate(DateTimeOffset? selectedDate)
        {
            DateTimeOffsetCollection blackoutDates = NavigatorState?.Calendar?.BlackoutDates;

            if (selectedDate != null && blackoutDates != null)
                foreach (DateTimeOffset date in blackoutDates)
                    if (date.IsEqualTo(selectedDate.Value))
                        return true;

            return false;
        }

        /// <summary>
        /// True as soon as any listed date is a blackout date; a null list or an empty blackout
        /// collection yields false.
        /// </summary>
        internal bool IsBlackOutDate(List<DateTimeOffset> dates)
        {
            DateTimeOffsetCollection blackoutDates = NavigatorState?.Calendar?.BlackoutDates;

            if (blackoutDates !=null && dates != null && blackoutDates.Count > 0)
            {
                foreach (DateTimeOffset date in dates)
                    if (IsBlackOutDate(date))
                        return true;
            }                    

            return false;
        }


        /// <summary>
        /// Throws ArgumentOutOfRangeException when the current selection for the active selection
        /// mode contains a blackout date; mode None is not checked.
        /// </summary>
        internal void ValidateBlackOutDate()
        {
            if (NavigatorState?.Calendar?.SelectionMode == CalendarSelectionMode.Single)
            {
                if (IsBlackOutDate(NavigatorState.Calendar.SelectedDate))
                    throw new ArgumentOutOfRangeException(blackoutDateExceptionMessage);
            }
            else if (NavigatorState?.Calendar?.SelectionMode == CalendarSelectionMode.Multiple)
            {
                if (IsBlackOutDate(NavigatorState.Calendar.SelectedDates?.ToList()))
                    throw new ArgumentOutOfRangeException(blackoutDateExceptionForSelectedDates);
            }
            else if (NavigatorState?.Calendar?.SelectionMode == CalendarSelectionMode.Range)
            {
                // A range is checked only when HasRange is true, and then only at its start and
                // end dates.
                DateTimeOffsetRange range = NavigatorState.Calendar.SelectedRange;
                if (range != null && range.HasRange())
                {
                    if (IsBlackOutDate(range.StartDate) || IsBlackOutDate(range.EndDate))
                        throw new ArgumentOutOfRangeException(blackoutDateExceptionForSelectedDates);
                }
            }
        }

        /// <summary>
        /// Year-range cells show start and end text joined by "-" and a line break; every other
        /// cell shows the localized text of its own date.
        /// </summary>
        internal void UpdateItemDisplayText(CalendarItemInfo itemInfo)
        {
            if (itemInfo is CalendarYearRangeItemInfo)
            {
                CalendarYearRangeItemInfo yearItem = itemInfo as CalendarYearRangeItemInfo;

                if (yearItem != null && NavigatorState != null)
                {
                    yearItem.DisplayText = NavigatorState.GetLocalizedText(yearItem.StartDate, itemInfo.ItemType);
                    yearItem.DisplayText += "-\n" + NavigatorState?.GetLocalizedText(yearItem.EndDate, itemInfo.ItemType);
                }
            }
            else if (NavigatorState != null)
            {
                itemInfo.DisplayText = NavigatorState.GetLocalizedText(itemInfo.Date, itemInfo.ItemType);
            }
        }

        /// <summary>
        /// Refreshes every visible item from Origin. Month, Year and Decade modes use their own
        /// item lists; any other mode leaves items null and the Decades list of the century
        /// navigator is used.
        /// </summary>
        internal void UpdateInfo()
        {
            ObservableCollection<CalendarItemInfo> items = null;

            int i = 0;

            switch (NavigatorState?.Calendar?.DisplayMode)
            {
                case CalendarDisplayMode.Month:
                    items = NavigatorState.MonthNavigator.Dates;
                    // With week numbers shown, indexing starts past the first NumberOfWeeksInView
                    // + 1 items, so those items are not treated as date cells.
                    i = NavigatorState.Calendar.ShowWeekNumbers ? NavigatorState.Calendar.NumberOfWeeksInView + 1 : 0;
                    break;
                case CalendarDisplayMode.Year:
                    items = NavigatorState.YearNavigator.Months;
                    break;
                case CalendarDisplayMode.Decade:
                    items = NavigatorState.DecadeNavigator.Years;
                    break;
            }

            // The whole refresh is skipped when the century navigator has no Decades list, in
            // every display mode.
            if (NavigatorState?.CenturyNavigator?.Decades != null)
            {
                int count = items != null ? items.Count : NavigatorState.CenturyNavigator.Decades.Count;
                int segment = 0;

                int position = 0;
                // The subclass sets the starting segment; segment grows each time
                // CalculateDateAndPosition returns 0, and only items in segment 1 are in scope.
                ToggleOutOfScope(ref segment);

                for (; i < count; i++)
                {
                    var date = NavigatorState.Origin;
                    int val = 0;
                    // position counts items from 0 regardless of where i starts, so the offset
                    // from Origin stays aligned with the visible cells.
                    CalculateDateAndPosition(ref date, ref val, position++);

                    if (val == 0)
                    {
                        segment++;
                    }

                    var info = items != null ? items[i] : NavigatorState.CenturyNavigator.Decades[i];

                    var itemInfo = info as CalendarYearRangeItemInfo;
                    if (itemInfo != null && NavigatorState != null)
                    {
                        var year = NavigatorState.SysCalendar.GetYear(date.Date);
                        // End of the decade holding the start year: year 2023 gives 2029, minus
                        // 2023 leaves 6, so EndDate is 6 years after StartDate.
                        var getEndYear = (year / 10 * 10) + 10 - 1;
                        getEndYear -= year;
                        itemInfo.StartDate = date;
                        itemInfo.EndDate = AddYears(date, getEndYear, out _);
                    }

                    // Text and flags are rebuilt only when the cell now shows a different date;
                    // blackout is reset first so the stale value does not affect the early
                    // selection update.
                    if (!info.Date.IsEqualTo(date))
                    {
                        info.IsBlackout = false;
                        info.Remove(CalendarDateInfo.Disabled);
                        info.Date = date;
                        info.DisplayText = string.Empty;
                        UpdateItemDisplayText(info);
                        UpdateCalendarItemSelection(info);
                    }

                    // Blackout is recomputed before the final selection update because
                    // UpdateSelection throws for a selected blackout cell in Month mode.
                    info.IsBlackout = IsBlackout(info);

                    if (IsBeyondMinMaxDate(info))
                    {
                        info.Add(CalendarDateInfo.Disabled);
                    }
                    else
                    {
                        info.Remove(CalendarDateInfo.Disabled);
                    }

                    UpdateCalendarItemSelection(info);

                    // Cells outside segment 1 belong to a neighbouring period and get OutOfScope.
                    if (segment == 1)
                    {
                        info.Remove(CalendarDateInfo.OutOfScope);
                    }
                    else
                    {
                        info.Add(CalendarDateInfo.OutOfScope);
                    }
                }
            }
        }

        /// <summary>
        /// Steps Origin (and FocusedOrigin) forward by cellDelta cells while the next step stays at
        /// or before inputDate. With a one-day cell, origin Jan 1, cellDelta 7 and inputDate Jan
        /// 20, Origin ends at Jan 15, because Jan 22 would pass the input.
        /// </summary>
        internal void UpdateOrigin(DateTimeOffset inputDate, int cellDelta)
        {
            if (NavigatorState != null)
            {
                DateTimeOffset dateTimeOffset = AddCell(NavigatorState.Origin, cellDelta, out _);
                while (inputDate.IsGreaterThanOrEqualTo(dateTimeOffset))
                {
                    NavigatorState.Origin = NavigatorState.FocusedOrigin = dateTimeOffset;
                    dateTimeOffset = AddCell(NavigatorState.Origin, cellDelta, out _);
                }
            }
        }

        /// <summary>
        /// Settles the current Origin without scrolling: the partial-row delta is dropped, the
        /// origin is re-clamped and buttons and layout are refreshed; the scrolled event is raised
        /// even when no view exists.
        /// </summary>
        protected internal virtual void ScrollToView(DateTimeOffset offset)
        {
            if (NavigatorState != null)
            {
                NavigatorState.Delta = 0;

                if (GetView() != null)
                {
                    FixOriginForMinMaxRange();
                    SetNavigationButtonVisibility();
                    GetView().InvalidateLayout();
                }

                NavigatorState.RaiseViewScrolled(NavigatorState);
            }
        }

        protected abstract void FixOriginForMinMaxRange();

        /// <summary>
        /// Moves by cells in the subclass's unit; a nonzero failedCount means the move was clamped.
        /// systemLimit false limits to the control's MinDate/MaxDate.
        /// </summary>
        protected abstract DateTimeOffset AddCell(DateTimeOffset offset, int cellDelta, out int failedCount, bool systemLimit = true);

        /// <summary>
        /// Calendar months from smaller to greater, adding each full year's own month count.
        /// Example with 12-month years, greater March 2024, smaller November 2022: 3 + 12 + (12 -
        /// 11) = 16. Arguments in the wrong year order are swapped and the result negated; within
        /// one year it is a plain subtraction, possibly negative.
        /// </summary>
        private int GetMonthDiff(DateTimeOffset greater, DateTimeOffset smaller)
        {
            int diff;
            bool isNegative = false;
            if (GetYear(greater) == GetYear(smaller))
            {
                return GetMonth(greater) - GetMonth(smaller);
            }
            else if (GetYear(greater) < GetYear(smaller))
            {
                var temp = greater;
                greater = smaller;
                smaller = temp;
                isNegative = true;
            }

            diff = GetMonth(greater);
            for (int i = GetYear(greater) - 1; i > GetYear(smaller); i--)
            {
                diff += NavigatorState.SysCalendar.GetMonthsInYear(i);
            }

            diff += NavigatorState.SysCalendar.GetMonthsInYear(GetYear(smaller)) - GetMonth(smaller);

            if (!isNegative)
            {
                return diff;
            }
            else
            {
                return -diff;
            }
        }

        /// <summary>
        /// Picks the period (month, year, decade or century) that fills most of the visible cells
        /// and returns its start. maxUnfocusedCount is the page size minus leading blanks;
        /// origionOffset is how many cells of origin's own period remain on the page.
        /// </summary>
        private DateTimeOffset GetFocusedOrigin()
        {
            int maxUnfocusedCount = GetView().RowCount * GetView().ColumnCount;
            maxUnfocusedCount -= NavigatorState.InitialBlankCount;
            DateTimeOffset origin = NavigatorState.Origin;

            DateTimeOffset firstRangeOrigin = default(DateTimeOffset), secondRangeOrigin = default(DateTimeOffset);
            int origionOffset = 0, firstRangeCount = 0, secondRangeCount = 0;

            int delta;

            switch (NavigatorState.Calendar.DisplayMode)
            {
                case CalendarDisplayMode.Month:
                    origionOffset = NavigatorState.SysCalendar.GetDaysInMonth(GetYear(origin), GetMonth(origin));
                    origionOffset -= NavigatorState.SysCalendar.GetDayOfMonth(origin.Date);
                    // Jumping origionOffset + 1 days lands on the first day of the next month.
                    // Example: 42 cells, origin Jan 28: offset 3, first Feb 1 (28 days), second
                    // Mar 1; 3 + 28 < 42 but 3 + 28 + 31 >= 42, and 28 > 42 - 28 - 3 = 11, so Feb
                    // 1 is returned.
                    firstRangeOrigin = AddDays(origin, origionOffset + 1, out delta);
                    secondRangeOrigin = AddMonths(firstRangeOrigin, 1, out delta);
                    firstRangeCount = NavigatorState.SysCalendar.GetDaysInMonth(GetYear(firstRangeOrigin), GetMonth(firstRangeOrigin));
                    secondRangeCount = NavigatorState.SysCalendar.GetDaysInMonth(GetYear(secondRangeOrigin), GetMonth(secondRangeOrigin));
                    break;
                case CalendarDisplayMode.Year:
                    firstRangeOrigin = AddYears(origin, 1, out delta);
                    secondRangeOrigin = AddYears(firstRangeOrigin, 1, out delta);
                    origionOffset = NavigatorState.SysCalendar.GetMonthsInYear(GetYear(origin));
                    origionOffset -= GetMonth(origin);
                    firstRangeCount = NavigatorState.SysCalendar.GetMonthsInYear(GetYear(firstRangeOrigin));
                    secondRangeCount = NavigatorState.SysCalendar.GetMonthsInYear(GetYear(secondRangeOrigin));
                    break;

                case CalendarDisplayMode.Decade:
                    {
                        var year = GetYear(origin);
                        // Moves origin back to the start of its decade: year 2023 gives offset 7
                        // and a step of -3 years to 2020; the next ranges start at 2030 and 2040.
                        origionOffset = ((year / 10 * 10) + 10) - year;
                        origin = AddYears(origin, origionOffset - 10, out delta);
                        firstRangeOrigin = AddYears(origin, 10, out delta);
                        secondRangeOrigin = AddYears(firstRangeOrigin, 10, out delta);
                        firstRangeCount = 10;
                        secondRangeCount = 10;
                    }
                    break;

                case CalendarDisplayMode.Century:
                    {
                        var year = GetYear(origin);
                        // Year 2023 gives offset 77, so origin moves back 23 years to 2000;
                        // dividing by 10 turns the remaining years into decade cells (7).
                        origionOffset = ((year / 100 * 100) + 100) - year;
                        origin = AddYears(origin, origionOffset - 100, out delta);
                        firstRangeOrigin = AddYears(origin, 100, out delta);
                        secondRangeOrigin = AddYears(firstRangeOrigin, 100, out delta);
                        origionOffset /= 10;
                        firstRangeCount = 10;
                        secondRangeCount = 10;
                    }
                    break;

                default:
                    break;
            }

            // Origin's period fills the page by itself.
            if (origionOffset >= maxUnfocusedCount)
            {
                return origin;
            }
            else if (origionOffset + firstRangeCount >= maxUnfocusedCount)
            {
                // Origin's period and the next share the page; the one with more visible cells
                // wins.
                if (origionOffset > (maxUnfocusedCount - origionOffset))
                {
                    return origin;
                }
                else
                {
                    return firstRangeOrigin;
                }
            }
            else if (origionOffset + firstRangeCount + secondRangeCount >= maxUnfocusedCount)
            {
                // The right side is how many cells of the second range are visible, so the first
                // range wins only if it shows more.
                if (firstRangeCount > (maxUnfocusedCount - firstRangeCount - origionOffset))
                {
                    return firstRangeOrigin;
                }
                else
                {
                    return secondRangeOrigin;
                }
            }
            else
            {
                return secondRangeOrigin;
            }
        }

        /// <summary>
        /// Previous is enabled when one cell back fits, next when a full page forward fits, both
        /// within the control's MinDate/MaxDate.
        /// </summary>
        private void SetNavigationButtonVisibility()
        {
            if (NavigatorState != null)
            {
                NavigatorState.PreviousScrollButtonEnabled = GetNavigationButtonVisibility(false);
                NavigatorState.NextScrollButtonEnabled = GetNavigationButtonVisibility(true);
            }
        }

        private bool GetNavigationButtonVisibility(bool next)
        {
            int delta;
            var cellCount = next ? GetView().RowCount * GetView().ColumnCount : -1;
            // The moved date is discarded; only whether the step was clamped matters.
            AddCell(NavigatorState.Origin, cellCount, out delta, false);
            return delta == 0;
        }

        /// <summary>
        /// Returns false and leaves offset unchanged when the calendar call throws
        /// ArgumentException; on success offset holds the local date of the result.
        /// </summary>
        private bool TryAddYears(ref DateTimeOffset offset, int delta)
        {
            try
            {
                offset = NavigatorState.SysCalendar.AddYears(offset.Date, delta).ToLocalDate();
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private bool TryAddMonths(ref DateTimeOffset offset, int delta)
        {
            try
            {
                offset = NavigatorState.SysCalendar.AddMonths(offset.Date, delta).ToLocalDate();
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// In Range mode the cell is unselected first and its range state is reapplied; in Single
        /// and Multiple modes the subclass Compare decides.
        /// </summary>
        private void UpdateCalendarItemSelection(CalendarItemInfo info)
        {
            switch (NavigatorState?.Calendar?.SelectionMode)
            {
                case CalendarSelectionMode.None:
                    info.UnSelect();
                    break;
                case CalendarSelectionMode.Single:
                    UpdateSelection(info, Compare(info, NavigatorState?.Calendar?.SelectedDate));
                    break;
                case CalendarSelectionMode.Multiple:
                    UpdateSelection(info, Compare(info, NavigatorState?.Calendar?.SelectedDates));
                    break;
                case CalendarSelectionMode.Range:
                    info.UnSelect();
                    UpdateRangeSelection(info);
                    break;
            }
        }

        /// <summary>
        /// Selecting a blackout cell is rejected only in Month display with Single or Multiple
        /// selection; in other display modes the cell is selected anyway.
        /// </summary>
        private void UpdateSelection(CalendarItemInfo info, bool isSelect)
        {
            if (isSelect)
            {
                if (info.IsBlackout)
                {
                    if (NavigatorState?.Calendar != null)
                    {
                        var calendar = NavigatorState?.Calendar;
                        if(calendar != null && calendar.DisplayMode == CalendarDisplayMode.Month)
                        {
                            switch(calendar.SelectionMode)
                            {
                                case CalendarSelectionMode.Single : throw new ArgumentOutOfRangeException(blackoutDateExceptionMessage);
                                case CalendarSelectionMode.Multiple: throw new ArgumentOutOfRangeException(blackoutDateExceptionForSelectedDates);
                            }
                        }
                    }
                }
                info.Select();
            }
            else
            {
                info.UnSelect();
            }
        }
    }
}
