/*
 * Drives the century view, in which each cell is a decade item. One cell step is 10 years and one
 * page is 100 years, and all date movement goes through AddYears. It is paired with a
 * CalendarItemsLayout through SetView, which gives the layout this navigator and the Century mode.
 * Scrolling and blank-count methods then read the layout's RowCount and ColumnCount and write
 * Origin, FocusedOrigin and the blank counts into the shared NavigatorState, which the layout
 * reads during measure and arrange. Comparisons, range-selection states and min/max checks treat a
 * decade as the inclusive span from its StartDate year to its EndDate year.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Editors;
using DateTimeOffset = System.DateTimeOffset;
using Windows.System;

namespace Syncfusion.UI.Xaml.Calendar
{
    internal class CenturyViewNavigator : NavigatorBase, IDisposable
    {
        private CalendarItemsLayout centuryView;

        #region internal Properties

        /// <summary>
        /// The decade items currently generated for this view; Dispose clears it and sets it to
        /// null.
        /// </summary>
        internal ObservableCollection<CalendarYearRangeItemInfo> Decades { get; set; }

        #endregion

        #region Constructor
        public CenturyViewNavigator()
        {
            this.Decades = new ObservableCollection<CalendarYearRangeItemInfo>();
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            if (Decades != null)
            {
                this.Decades.Clear();
                this.Decades = null;
            }

            if (NavigatorState != null)
            {
                NavigatorState = null;
            }

            if (centuryView != null)
            {
                // The layout's Dispose would also clear NavigatorState on this navigator, which
                // has already been cleared above.
                centuryView.Dispose();
                centuryView = null;
            }

            GC.SuppressFinalize(this);
        }
        #endregion

        #region Internal Methods

        internal void SetView(CalendarItemsLayout century)
        {
            this.centuryView = century;
            // This links both ways: the layout reads this navigator's state, and this navigator
            // reads the layout's row and column counts.
            centuryView.SetNavigator(this);
            centuryView.SetView(CalendarDisplayMode.Century);
        }

        #endregion

        #region Overrides

        protected internal override void SetDisplayDate(DateTimeOffset? displayDate, CalendarHeaderInfo headerInfo)
        {
            // The display date is forwarded only when no decade item already carries that date.
            if (this.Decades != null &&
                displayDate != null &&
                !this.Decades.Any(date => date.Date.IsEqualTo(displayDate.Value.Date)))
            {
                this.NavigatorState?.SetDisplayDate(displayDate.Value, headerInfo);
            }
        }

        protected internal override DateTimeOffset? GetNavigationDate(DateTimeOffset current, VirtualKey key)
        {
            int cellCount = this.GetCellCount(key);

            switch (key)
            {
               case VirtualKey.Left:
               case VirtualKey.Up:
               case VirtualKey.Right:
               case VirtualKey.Down:
                    // Arrow keys move by cellCount decades.
                    return AddYears(current, cellCount * 10, out _, false, false);
                case VirtualKey.PageUp:
                case VirtualKey.PageDown:
                    // Page keys move by cellCount centuries.
                    return AddYears(current, cellCount * 100, out _, false, false);
                case VirtualKey.Home:
                case VirtualKey.End:
                    int i = this.NavigatorState.SysCalendar.GetYear(current.Date);
                    // Home goes to the century's first year and End to the start of its last
                    // decade: for 2047, start is 2000, so Home adds -47 and End adds 43, reaching
                    // 2090.
                    int start = (i / 100) * 100;
                    i = key == VirtualKey.Home ? start - i : start + 90 - i;
                    return AddYears(current, i, out _, false, false);
            }

            // Any other key gives no navigation date.
            return null;
        }

        protected internal override void CalculateDateAndPosition(ref DateTimeOffset origin, ref int position, int count)
        {
			if (this.NavigatorState != null)
			{
                System.Globalization.Calendar calendar = this.NavigatorState.SysCalendar;

                int currentYear = calendar.GetYear(this.NavigatorState.Origin.Date);
                // This adds count decades to the origin year and rounds down to a decade: an
                // origin of 2003 with count 2 gives 2020, so the origin moves by 17 years and
                // position becomes 20.
                int year = ((currentYear + (count * 10)) / 10) * 10;
                year -= currentYear;

                origin = AddYears(this.NavigatorState.Origin, year, out _, false, true);

                // The position is the year's offset within its century.
                position = (this.NavigatorState.SysCalendar.GetYear(origin.Date)) % 100;
			}
        }

        protected internal override void ToggleOutOfScope(ref int segment)
        {
            if (this.NavigatorState != null)
            {
                // When the origin year is not a century start, the segment depends on whether the
                // focused origin equals the origin.
                if (this.NavigatorState.SysCalendar.GetYear(this.NavigatorState.Origin.Date) % 100 != 0)
                {
                    segment = this.NavigatorState.FocusedOrigin.IsEqualTo(this.NavigatorState.Origin) ? 1 : 0;
                }
            }
        }

        protected internal override string GetHeaderDisplayText()
        {
            if (this.NavigatorState == null)
            {
                return string.Empty;
            }

            System.Globalization.Calendar calendar = this.NavigatorState.SysCalendar;

            int currentYear = calendar.GetYear(this.NavigatorState.FocusedOrigin.Date);
            // The header runs from the focused origin year to the century's last year: from 2000
            // the end is 2099.
            int year = ((currentYear / 100) * 100) + 99;
            year -= currentYear;

            DateTimeOffset next = AddYears(this.NavigatorState.FocusedOrigin, year, out _, false, true);

            return this.NavigatorState.GetLocalizedText(this.NavigatorState.FocusedOrigin, CalendarItemType.Year) +
                   " - " + this.NavigatorState.GetLocalizedText(next, CalendarItemType.Year);
        }

        protected internal override void UpdateRangeSelection()
        {
            if (this.Decades != null)
            {
                foreach (CalendarYearRangeItemInfo date in this.Decades)
                {
                    this.UpdateRangeSelection(date);
                }
            }
        }

        protected internal override void UpdateItemDisplayText()
        {
            if (this.Decades != null)
            {
                foreach (CalendarYearRangeItemInfo date in this.Decades)
                {
                    this.UpdateItemDisplayText(date);
                }
            }
        }

        protected internal override CalendarItemsLayout GetView()
        {
            if (this.centuryView != null)
            {
                return this.centuryView;
            }

            // Without a registered layout, each call returns a new layout with default values that
            // this navigator does not keep.
            return new CalendarItemsLayout();
        }

        protected internal override void ScrollNext(bool down)
        {
            if (this.centuryView != null && this.NavigatorState != null)
            {
                int factor = down ? 1 : -1;
                // When the grid holds at least 10 cells, a whole century is shown and scrolling
                // jumps by 100 years. Otherwise it moves by as many decades as the grid holds: 2
                // rows of 4 columns move 80 years.
                if (this.centuryView.RowCount * this.centuryView.ColumnCount >= 10)
                {
                    this.ScrollToView(this.AddYears(this.NavigatorState.FocusedOrigin, 100 * factor, out _, false, true));
                }
                else
                {
                    this.ScrollToRow(this.AddYears(this.NavigatorState.Origin, (this.centuryView.RowCount * this.centuryView.ColumnCount) * 10 * factor, out _, false, true), 0);
                }
            }
        }

        protected internal override void ScrollToView(DateTimeOffset offset)
        {
            DateTimeOffset currentDate = offset; 
            int year = this.GetYear(offset);
            // FocusedOrigin becomes the start of the offset's century: 2047 gives 2000.
            year = (year / 100) * 100;
            year = this.GetYear(offset) - year;
            if (this.NavigatorState != null)
            {
                this.NavigatorState.FocusedOrigin = this.AddYears(offset, -year, out _, false, true);
                int currentYear = this.GetYear(this.NavigatorState.FocusedOrigin) / 10;
                if (this.centuryView != null)
                {
                    // The origin moves back so the first decade of the century falls in its usual
                    // column: with 3 columns, decade 200 has remainder 2, so the origin becomes
                    // 1980.
                    int initialCount = currentYear % centuryView.ColumnCount;
                    this.NavigatorState.Origin = this.AddYears(this.NavigatorState.FocusedOrigin, -initialCount * 10, out _, false, true);
                    // Layouts of two rows or fewer also pass the requested date and column count
                    // to UpdateOrigin.
                    if (centuryView.RowCount <= 2)
                    {
                        this.UpdateOrigin(currentDate, this.centuryView.ColumnCount);
                    }
                }

                base.ScrollToView(offset);
            }
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffset? date)
        {
            var yearRangeInfo = info as CalendarYearRangeItemInfo;

            if (date != null && yearRangeInfo != null)
            {
                // Inclusive on both ends, and it uses the DateTimeOffset Year rather than
                // SysCalendar.
                if (date.Value.Year >= yearRangeInfo.StartDate.Year)
                {
                    if (date.Value.Year <= yearRangeInfo.EndDate.Year)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected internal override bool IsBeyondMinMaxDate(CalendarItemInfo info)
        {
            DateTimeOffset start = this.GetMinDate();
            DateTimeOffset end = this.GetMaxDate();

            var yearInfo = info as CalendarYearRangeItemInfo;

            if (yearInfo != null)
            {
                DateTimeOffset startDate = yearInfo.StartDate;
                DateTimeOffset endDate = yearInfo.EndDate;

                // A decade is beyond the limits only when it lies entirely after the max year or
                // entirely before the min year; a partial overlap is not.
                if (startDate.Year > end.Year || endDate.Year < start.Year)
                {
                    return true;
                }
            }

            return false;
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffsetCollection dates)
        {
            CalendarYearRangeItemInfo yearRangeInfo =
                info as CalendarYearRangeItemInfo;

            // Matches when any date in the collection falls inside the decade's year span.
            if (dates != null && dates.Count > 0 && yearRangeInfo != null &&
                dates.Any(
                    item =>
                    item.Date.Year >= yearRangeInfo.StartDate.Year &&
                    item.Date.Year <= yearRangeInfo.EndDate.Year))
            {
                return true;
            }

            return false;
        }

        protected internal override RangeSelectionState GetRangeSelectionState(CalendarItemInfo info)
        {
            // When info is not a decade item, the lifted comparisons below are false, so only the
            // final InRange check can apply.
            var itemInfo = info as CalendarYearRangeItemInfo;

            RangeSelectionState state = RangeSelectionState.None;

            DateTimeOffsetRange range = this.NavigatorState?.Calendar?.SelectedRange;

            if (range != null)
            {
                // A decade containing the range start gets Start. If it also holds the range end
                // it becomes InRange; one holding only the end becomes End.
                if (range.StartDate != null && range.StartDate.GetValueOrDefault().Year >= itemInfo?.StartDate.Year)
                {
                    if (range.StartDate.GetValueOrDefault().Year <= itemInfo.EndDate.Year)
                    {
                        state = RangeSelectionState.Start;
                    }
                }

                if (range.EndDate != null && range.EndDate.GetValueOrDefault().Year >= itemInfo?.StartDate.Year)
                {
                    if (range.EndDate.GetValueOrDefault().Year <= itemInfo.EndDate.Year)
                    {
                        state = state == RangeSelectionState.None
                            ? RangeSelectionState.End
                            : RangeSelectionState.InRange;
                        return state;
                    }
                }

                // Only reached when the range end is not in this decade, so it never overrides End or the
                // InRange above.
                state = state == RangeSelectionState.None && info.Date.IsInRange(range) ? RangeSelectionState.InRange : state;
            }

            return state;
        }

        protected internal override void NavigateToParentView(Control header)
        {
            // Once reached top most view, Stop navigation to avoid exceptions.
        }

        protected override DateTimeOffset AddCell(DateTimeOffset offset, int cellDelta, out int failedCount, bool systemLimit = true)
        {
            // One cell is 10 years; failedCount is passed on from AddYears.
            offset = this.AddYears(offset, cellDelta * 10, out failedCount, false, systemLimit);
            return offset;
        }

        protected override void FixOriginForMinMaxRange()
        {
            if (this.centuryView != null && this.NavigatorState != null)
            {
                // The blank counts are reset before they are recomputed from the current origin.
                this.NavigatorState.InitialBlankCount = 0;
                this.NavigatorState.LastBlankCount = 0;

                int currentYear = this.GetYear(this.NavigatorState.Origin) / 10;
                // The leading blanks are the origin's decade index modulo the column count: decade
                // 201 with 4 columns gives 1.
                this.NavigatorState.InitialBlankCount = currentYear % this.centuryView.ColumnCount;
                // This counts the cells from the origin to the end of the RowCount + 1 rows that
                // the layout spans.
                int lastYearBlankCount = (this.centuryView.ColumnCount * (this.centuryView.RowCount + 1)) - this.NavigatorState.InitialBlankCount;

                this.AddYears(this.NavigatorState.Origin, lastYearBlankCount * 10, out int retVal, true, true);
                // The out value from AddYears, divided by 10, becomes the number of trailing blank
                // decades.
                this.NavigatorState.LastBlankCount = retVal / 10;
            }
        }

        #endregion
    }
}
