/*
 * Drives the month view of a calendar: it places days in a grid, works out where keyboard keys and
 * scrolling move focus, builds the header text and marks days within the selected range. SetView
 * attaches a CalendarItemsLayout, and that layout's RowCount and ColumnCount then set how far a
 * scroll moves and how many blank cells there are. Position is shared through NavigatorState:
 * Origin is the first grid cell, FocusedOrigin is the first day of the focused month, and
 * InitialBlankCount and LastBlankCount count the padding cells. Dates holds the item infos that
 * the bulk update methods walk through. Dispose drops all of this, so later calls fall through
 * their null checks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Calendar
{
    internal class MonthViewNavigator : NavigatorBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Set only by SetView and cleared by Dispose; its RowCount and ColumnCount drive scrolling
        /// and blank-cell counts.
        /// </summary>
        private CalendarItemsLayout monthView;
        #endregion

        #region Ctor
        public MonthViewNavigator():base()
        {
            // Starts empty; Dispose sets it to null, which is why every member that reads Dates
            // checks for null first.
            this.Dates = new ObservableCollection<CalendarItemInfo>();
        }
        #endregion

        #region Properties
        internal ObservableCollection<CalendarItemInfo> Dates { get; set; }
        #endregion

        #region Public Members
        public void Dispose()
        {
            // After this runs, members that guard on Dates, NavigatorState or monthView do nothing
            // or return null.
            if (this.Dates != null)
            {
                this.Dates.Clear();
                this.Dates = null;
            }

            if (this.NavigatorState != null)
            {
                this.NavigatorState = null;
            }

            if (this.monthView != null)
            {
                this.monthView.Dispose();
                this.monthView = null;
            }

            GC.SuppressFinalize(this);
        }

        internal void SetView(CalendarItemsLayout month)
        {
            // Replaces any earlier layout without disposing it, then registers this navigator with
            // the new one and puts it in month mode.
            this.monthView = month;
            this.monthView.SetNavigator(this);
            this.monthView.SetView(CalendarDisplayMode.Month);
        }
        #endregion

        #region Protected internal Members

        protected internal override void SetDisplayDate(DateTimeOffset? displayDate, CalendarHeaderInfo headerInfo)
        {
            // Forwards only when the date matches none of the items in Dates; a null date or null
            // Dates does nothing.
            if (this.Dates != null && displayDate.HasValue && !this.Dates.Any(date => (date.Date.IsEqualTo(displayDate.Value))))
            {
                this.NavigatorState?.SetDisplayDate(displayDate.Value, headerInfo);
            }
        }

        protected internal override DateTimeOffset? GetNavigationDate(DateTimeOffset current, VirtualKey key)
        {
            // With no active navigator there is no target, so the key does not move focus.
            if (this.NavigatorState?.ActiveNavigator == null)
            {
                return null;
            }

            // The base class gives this count; it is a day offset for arrow keys and a month
            // offset for PageUp and PageDown.
            var cellCount = this.GetCellCount(key);
            int failedCount;
            int days, day, month, year;
            switch (key)
            {
                case VirtualKey.Up:
                case VirtualKey.Down:
                case VirtualKey.Left:
                case VirtualKey.Right:

                    // A blackout target is not focused; GetKeyBoardFocusedDate keeps stepping a
                    // day at a time in the key's direction until it finds a day that is not
                    // blacked out.
                    if (this.NavigatorState.ActiveNavigator.IsBlackOutDate(current.AddDays(cellCount)))
                    {
                        return this.GetKeyBoardFocusedDate(current.AddDays(cellCount), key);
                    }
                    return this.AddDays(current, cellCount, out failedCount, false, false);
                case VirtualKey.PageUp:
                case VirtualKey.PageDown:
                    return this.AddMonths(current, cellCount, out failedCount, false, false);
                case VirtualKey.Home:
                case VirtualKey.End:
                    day = this.NavigatorState.SysCalendar.GetDayOfMonth(current.Date);
                    month = this.NavigatorState.SysCalendar.GetMonth(current.Date);
                    year = this.NavigatorState.SysCalendar.GetYear(current.Date);
                    // Home on the 17th gives 1 - 17 = -16, which lands on the 1st; End on the 17th
                    // of a 30-day month gives 30 - 17 = 13, which lands on the 30th.
                    days = key == VirtualKey.Home ? (1 - day) : (this.NavigatorState.SysCalendar.GetDaysInMonth(year, month) - day);
                    return this.AddDays(current, days, out failedCount, false, false);
                default:
                    return null;
            }
        }

        protected internal override void CalculateDateAndPosition(ref DateTimeOffset origin, ref int position, int count)
        {
            // The block runs only when NavigatorState is present.
            if (this.NavigatorState?.Origin != null)
            {
                int failedCount;
                origin = this.AddDays(this.NavigatorState.Origin, count, out failedCount);
                // This is the zero-based day of the month: an origin that falls on the 5th gives
                // position 4.
                position = this.NavigatorState.SysCalendar.GetDayOfMonth(origin.Date) - 1;
            }
        }

        protected internal override void ToggleOutOfScope(ref int segment)
        {
            if (this.NavigatorState != null)
            {
                // This applies only when the grid starts with days from the month before (Origin
                // is not the 1st). Segment becomes 1 when the focused month starts at Origin and 0
                // otherwise; in all other cases segment stays as passed.
                if (this.NavigatorState.SysCalendar.GetDayOfMonth(this.NavigatorState.Origin.Date) > 1)
                {
                    segment = this.NavigatorState.FocusedOrigin.IsEqualTo(this.NavigatorState.Origin) ? 1 : 0;
                }
            }
        }

        protected internal override string GetHeaderDisplayText()
        {
            if (NavigatorState?.Calendar != null)
            {
                // Formats the first day of the focused month with the calendar's
                // MonthHeaderFormat.
                return this.NavigatorState.GetLocalizedText(this.NavigatorState.FocusedOrigin, null, this.NavigatorState.Calendar.MonthHeaderFormat);
            }
            return null;
        }

        protected internal override void UpdateRangeSelection()
        {
            if (this.Dates != null)
            {
                foreach (var info in this.Dates)
                {
                    this.UpdateRangeSelection(info);
                }
            }
        }

        protected internal override void UpdateItemDisplayText()
        {
            if (this.Dates != null)
            {
                foreach (var info in this.Dates)
                {
                    this.UpdateItemDisplayText(info);
                }
            }
        }

        protected internal override CalendarItemsLayout GetView()
        {
            if (this.monthView != null)
            {
                return this.monthView;
            }
            // This fallback layout is not stored, so each call without SetView returns a new
            // instance.
            return new CalendarItemsLayout();
        }

        protected internal override void ScrollNext(bool down)
        {
            if (this.monthView != null)
            {
                if (this.NavigatorState != null)
                {
                    var delta = down ? 1 : -1; int failedCount;
                    // Six or more rows scroll a whole month. Five rows move Origin by four weeks,
                    // so with 7 columns that is 28 days and one row stays in view. Fewer rows move
                    // by a full page: 3 rows × 7 columns is 21 days.
                    if (this.monthView.RowCount >= 6)
                    {
                        this.ScrollToView(this.AddMonths(this.NavigatorState.FocusedOrigin, delta, out failedCount));
                    }
                    else if (this.monthView.RowCount == 5)
                    {
                        this.ScrollToRow(this.AddDays(this.NavigatorState.Origin, (4 * this.monthView.ColumnCount) * delta, out failedCount));
                    }
                    else
                    {
                        this.ScrollToRow(this.AddDays(this.NavigatorState.Origin, (this.monthView.RowCount * this.monthView.ColumnCount) * delta, out failedCount));
                    }
                }
            }
        }

        protected internal override void ScrollToView(DateTimeOffset offset)
        {
            var originOffset = offset;
            if (this.NavigatorState != null)
            {
                // Snaps to the 1st: for the 17th, offsetDay is 16, so FocusedOrigin becomes the
                // 1st.
                var offsetDay = this.NavigatorState.SysCalendar.GetDayOfMonth(offset.Date) - 1; int failedCount;
                this.NavigatorState.FocusedOrigin = offset = this.AddDays(offset, -offsetDay, out failedCount);
                // These are the days of the previous month shown before the 1st. If the 1st is a
                // Tuesday (2) and weeks start on Monday (1), there is 1 leading cell. If weeks
                // start on Wednesday (3), the result is -1 + 7 = 6.
                var leadingCellCount = (int)offset.DayOfWeek - (int)this.NavigatorState.GetFirstDayOfWeek();
                if (leadingCellCount < 0 && this.monthView != null)
                {
                    leadingCellCount = leadingCellCount + this.monthView.ColumnCount;
                }
                this.NavigatorState.Origin = this.AddDays(this.NavigatorState.FocusedOrigin, -leadingCellCount, out failedCount);
                // Short grids get the date from before snapping, because they do not show a whole
                // month; the base scroll then gets the 1st.
                if (this.monthView != null && this.monthView.RowCount <= 5)
                {
                    this.UpdateOrigin(originOffset, this.monthView.ColumnCount);
                }
                base.ScrollToView(offset);
            }
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffset? date)
        {
            if (date.HasValue && (date.Value.IsEqualTo(info.Date)))
            {
                return true;
            }
            return false;
        }

        protected internal override bool IsBeyondMinMaxDate(CalendarItemInfo info)
        {
            // The comparisons are strict, so the min and max dates themselves count as inside the
            // range.
            var minDate = GetMinDate(); var maxDate = GetMaxDate();

            if (info.Date.IsLesserThan(minDate) || info.Date.IsGreaterThan(maxDate))
            {
                return true;
            }
            return false;
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffsetCollection dates)
        {
            if (dates != null && (dates.Count > 0) && dates.Any(date => date.IsEqualTo(info.Date)))
            {
                return true;
            }
            return false;
        }

        protected internal override RangeSelectionState GetRangeSelectionState(CalendarItemInfo info)
        {
            // The start date gives Start. The end date gives End, or StartAndEnd when it is also
            // the start. For any other date, a true IsInRange replaces the state with InRange, and
            // that includes a state already set to Start.
            var state = RangeSelectionState.None;
            var range = this.NavigatorState?.Calendar?.SelectedRange;
            if (range != null)
            {
                if (range.StartDate.HasValue)
                {
                    if (info.Date.IsEqualTo(range.StartDate.Value))
                        state = RangeSelectionState.Start;
                }
                if (range.EndDate.HasValue && info.Date.IsEqualTo(range.EndDate.Value))
                    state = state == RangeSelectionState.None ? RangeSelectionState.End : RangeSelectionState.StartAndEnd;
                else
                    state = info.Date.IsInRange(range) ? RangeSelectionState.InRange : state;
            }
            return state;
        }

        protected internal override void NavigateToParentView(Control header)
        {
            // Moves up to the year view, centred on the focused month.
            this.NavigatorState?.NavigateTo(this.NavigatorState.FocusedOrigin, CalendarDisplayMode.Year, header);
        }
        #endregion

        #region Private Methods

        #region Overrides
        protected override DateTimeOffset AddCell(DateTimeOffset offset, int cellDelta, out int failedCount, bool systemLimit = true)
        {
            // In this view each cell is one day, so moving by cells is moving by days; systemLimit
            // is passed through.
            offset = this.AddDays(offset, cellDelta, out failedCount, false, systemLimit);
            return offset;
        }

        protected override void FixOriginForMinMaxRange()
        {
            if (NavigatorState != null)
            {
                // The counts are reset first, so they stay zero when no layout is attached.
                this.NavigatorState.InitialBlankCount = 0;
                this.NavigatorState.LastBlankCount = 0;
            }
            if (this.monthView != null && this.NavigatorState != null)
            {
                int failedCount;
                var firstDayOfWeek = this.NavigatorState.GetFirstDayOfWeek();
                if (this.NavigatorState.Origin.DayOfWeek != firstDayOfWeek)
                {
                    // The number of blank cells before Origin, wrapped by the column count; it
                    // uses the same weekday arithmetic as ScrollToView.
                    this.NavigatorState.InitialBlankCount = (int)this.NavigatorState.Origin.DayOfWeek - (int)firstDayOfWeek;
                    if (this.NavigatorState.InitialBlankCount < 0)
                        this.NavigatorState.InitialBlankCount = this.NavigatorState.InitialBlankCount + this.monthView.ColumnCount;
                }
                // One row more than is visible, less the leading blanks: 7 × (6 + 1) - 2 = 47
                // days. The returned date is discarded, and only the failed count is kept as
                // LastBlankCount.
                var cellCount = this.monthView.ColumnCount * (this.monthView.RowCount + 1) - this.NavigatorState.InitialBlankCount;
                this.AddDays(this.NavigatorState.Origin, cellCount, out failedCount, true);
                this.NavigatorState.LastBlankCount = failedCount;
            }
        }
        #endregion

        #region Navigation based on logic
        // Get date for keyboard navigation
        private DateTimeOffset? GetKeyBoardFocusedDate(DateTimeOffset date, VirtualKey key)
        {
            // Up and Left step back by one day, and Down and Right step forward by one day; other
            // keys leave the date unchanged before the blackout check.
            switch (key)
            {
                case VirtualKey.Right:
                    date = date.AddDays(1);
                    break;
                case VirtualKey.Left:
                    date = date.AddDays(-1);
                    break;
                case VirtualKey.Up:
                    date = date.AddDays(-1);
                    break;
                case VirtualKey.Down:
                    date = date.AddDays(1);
                    break;
                default:
                    break;
            }

            // Recursion ends at the first day that is not a blackout, or right away when there is
            // no active navigator.
            if (this.NavigatorState?.ActiveNavigator != null && (this.NavigatorState.ActiveNavigator.IsBlackOutDate(date)))
            {
                return this.GetKeyBoardFocusedDate(date, key);
            }
            else
            {
                return date;
            }
        }
        #endregion

        #endregion
    }
}
