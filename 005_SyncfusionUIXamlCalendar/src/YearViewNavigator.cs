/*
 * Drives the calendar's year view, where each cell is one month. SetView binds a layout and
 * switches it to Year mode, and the other methods read and update the shared NavigatorState
 * (Origin, FocusedOrigin, blank counts, calendar). Key presses become dates through
 * GetNavigationDate, and scrolling flows through ScrollNext into ScrollToView or ScrollToRow.
 * Months holds the shown items, which are matched to dates by year and month only for selection,
 * range state and display text. Dispose releases the collection, the state and the layout.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Windows.System;
using Microsoft.UI.Xaml.Controls;
namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Navigator for the year view, where each cell is one month and a page spans the months of
    /// one year.
    /// </summary>
    internal class YearViewNavigator : NavigatorBase, IDisposable
    {
        internal ObservableCollection<CalendarItemInfo> Months
        {
            get;
            set;
        }

        private CalendarItemsLayout yearView;

        public YearViewNavigator()
        {
            this.Months = new ObservableCollection<CalendarItemInfo>();
        }

        public void Dispose()
        {
            // Each reference is checked so that a second Dispose call, or a call before SetView,
            // does nothing harmful.
            if (this.Months != null)
            {
                this.Months.Clear();
                this.Months = null;
            }

            if (this.NavigatorState != null)
                this.NavigatorState = null;

            if (this.yearView != null)
            {
                this.yearView.Dispose();
                this.yearView = null;
            }

            GC.SuppressFinalize(this);
        }

        internal void SetView(CalendarItemsLayout year)
        {
            this.yearView = year;
            this.yearView.SetNavigator(this);
            this.yearView.SetView(CalendarDisplayMode.Year);
        }

        protected internal override void SetDisplayDate(DateTimeOffset? displayDate, CalendarHeaderInfo headerInfo)
        {
            // The state is moved only when the date's month is not already among the shown months,
            // so the view does not jump needlessly.
            if (this.Months != null && displayDate != null && !this.Months.Any(month => this.Compare(month, displayDate)))
            {
                this.NavigatorState?.SetDisplayDate(displayDate.Value, headerInfo);
            }
        }

        /// <summary>
        /// Arrow keys move by the cell count for the key, page keys by a year per cell, and
        /// Home/End go to the first or last month of the current year.
        /// </summary>
        protected internal override DateTimeOffset? GetNavigationDate(DateTimeOffset current, VirtualKey key)
        {
            // GetCellCount gives the step for arrows and page keys; Home and End replace it below.
            int delta = this.GetCellCount(key);
            switch (key)
            {
                case VirtualKey.Up:
                case VirtualKey.Down:
                case VirtualKey.Left:
                case VirtualKey.Right:
                    return this.AddMonths(current, delta, out _, false, false);
                case VirtualKey.PageUp:
                case VirtualKey.PageDown:
                    return this.AddYears(current, delta, out _, false, false);
                case VirtualKey.Home:
                case VirtualKey.End:
                    {
                        int month = this.GetMonth(current);
                        // For example, with the current month May, Home gives 1 - 5 = -4
                        // (January), and End in a twelve-month year gives 12 - 5 = 7 (December).
                        delta = key == VirtualKey.Home ? 1 - month : this.NavigatorState.SysCalendar.GetMonthsInYear(this.GetYear(current)) - month;
                        return this.AddMonths(current, delta, out _, false, false);
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Position is the month's place within its year, so January starts a new segment.
        /// </summary>
        protected internal override void CalculateDateAndPosition(ref DateTimeOffset origin, ref int position, int count)
        {
            origin = this.AddMonths(this.NavigatorState.Origin, count, out _, false, true);
            // For example, an origin in March gives position 2.
            position = this.GetMonth(origin) - 1;
        }

        protected internal override void ToggleOutOfScope(ref int segment)
        {
            if (this.NavigatorState != null)
            {
                // This only adjusts the segment when the origin is not January, meaning the page
                // does not start on a year boundary; the segment is then 1 if the focused origin
                // equals the origin, else 0.
                if (this.GetMonth(this.NavigatorState.Origin) != 1)
                    segment = this.NavigatorState.FocusedOrigin.IsEqualTo(this.NavigatorState.Origin) ? 1 : 0;
            }
        }

        protected internal override string GetHeaderDisplayText()
        {
            if (this.NavigatorState == null)
                return string.Empty;

            return this.NavigatorState.GetLocalizedText(this.NavigatorState.FocusedOrigin, CalendarItemType.Year);
        }

        protected internal override void UpdateRangeSelection()
        {
            if (this.Months != null)
            {
                foreach (var month in this.Months)
                    this.UpdateRangeSelection(month);
            }
        }

        protected internal override void UpdateItemDisplayText()
        {
            if (this.Months != null)
            {
                foreach (var month in this.Months)
                    this.UpdateItemDisplayText(month);
            }
        }

        protected internal override CalendarItemsLayout GetView()
        {
            // Before SetView, each call returns a new unbound layout, not a stored one.
            return this.yearView != null ? this.yearView : new CalendarItemsLayout();
        }

        /// <summary>
        /// A layout of twelve or more cells moves a whole year; smaller layouts scroll by one page
        /// of cells from the origin.
        /// </summary>
        protected internal override void ScrollNext(bool down)
        {
            if (this.yearView != null && this.NavigatorState != null)
            {
                var cellDelta = down ? 1 : -1;
                // For example, a 3 by 4 layout has 12 cells and moves a full year from the focused
                // origin. A 2 by 3 layout has 6 cells and shifts the origin by six months.
                if (this.yearView.RowCount * this.yearView.ColumnCount >= 12)
                {
                    this.ScrollToView(this.AddYears(this.NavigatorState.FocusedOrigin, cellDelta, out _, false, true));
                }
                else
                {
                    this.ScrollToRow(this.AddMonths(this.NavigatorState.Origin, this.yearView.RowCount * this.yearView.ColumnCount * cellDelta, out _, false, true));
                }
            }
        }

        /// <summary>
        /// The focused origin is the first month of the offset's year, which also starts the view.
        /// </summary>
        protected internal override void ScrollToView(DateTimeOffset offset)
        {
            if (this.NavigatorState == null)
                return;

            // For example, an offset in May adds 1 - 5 = -4 months, which gives January of the
            // same year.
            this.NavigatorState.FocusedOrigin = this.AddMonths(offset, 1 - this.GetMonth(offset), out _, false, true);
            this.NavigatorState.Origin = this.NavigatorState.FocusedOrigin;
            // Layouts of at most two rows cannot show a whole year, so the origin is also set
            // through UpdateOrigin with the column count.
            if (this.yearView != null && this.yearView.RowCount <= 2)
            {
                this.UpdateOrigin(offset, this.yearView.ColumnCount);
            }

            base.ScrollToView(offset);
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffset? date)
        {
            // Day and time are ignored; a null date never matches.
            return date != null && date.Value.Year == info.Date.Year && date.Value.Month == info.Date.Month;
        }

        /// <summary>
        /// Whole months are compared, so a month only partly inside the min/max limits stays
        /// enabled.
        /// </summary>
        protected internal override bool IsBeyondMinMaxDate(CalendarItemInfo info)
        {
            var minDate = this.GetMinDate();
            var maxDate = this.GetMaxDate();
            // Year × 12 + month gives each month one increasing index. A min date partway through
            // a month has the same index as that month's cell, so the cell stays enabled.
            var month = (info.Date.Year * 12) + info.Date.Month;
            return month < (minDate.Year * 12) + minDate.Month || month > (maxDate.Year * 12) + maxDate.Month;
        }

        protected internal override bool Compare(CalendarItemInfo info, Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection dates)
        {
            // A null collection matches nothing.
            return dates != null && dates.Any(date => this.Compare(info, date));
        }

        protected internal override RangeSelectionState GetRangeSelectionState(CalendarItemInfo info)
        {
            var type = RangeSelectionState.None;
            var selectedRange = this.NavigatorState?.Calendar?.SelectedRange;
            if (selectedRange != null)
            {
                // When start and end fall in the same month, the second check turns Start into
                // StartAndEnd.
                if (this.Compare(info, selectedRange.StartDate))
                    type = RangeSelectionState.Start;

                if (this.Compare(info, selectedRange.EndDate))
                    type = type == RangeSelectionState.Start ? RangeSelectionState.StartAndEnd : RangeSelectionState.End;
                else
                    type = type == RangeSelectionState.None && info.Date.IsInRange(selectedRange) ? RangeSelectionState.InRange : type;
            }
            return type;
        }

        protected internal override void NavigateToParentView(Control header)
        {
            // Moves up to the decade view at the focused origin.
            if (this.NavigatorState != null)
                this.NavigatorState.NavigateTo(this.NavigatorState.FocusedOrigin, CalendarDisplayMode.Decade, header);
        }

        /// <summary>
        /// For this view one cell is one month.
        /// </summary>
        protected override DateTimeOffset AddCell(DateTimeOffset offset, int cellDelta, out int failedCount, bool systemLimit = true)
        {
            return this.AddMonths(offset, cellDelta, out failedCount, false, systemLimit);
        }

        /// <summary>
        /// The months of a row keep their columns, and months past the limit become trailing
        /// blanks.
        /// </summary>
        protected override void FixOriginForMinMaxRange()
        {
            if (this.yearView != null && this.NavigatorState != null)
            {
                // For example, with 3 columns, an origin in April gives (4 - 1) % 3 = 0 leading
                // blanks, and one in May gives 1.
                this.NavigatorState.InitialBlankCount = (this.GetMonth(this.NavigatorState.Origin) - 1) % this.yearView.ColumnCount;
                // For example, 3 columns, 4 rows and 1 leading blank give 3 × 5 - 1 = 14 months to
                // try.
                int count = (this.yearView.ColumnCount * (this.yearView.RowCount + 1)) - this.NavigatorState.InitialBlankCount;
                this.AddMonths(this.NavigatorState.Origin, count, out int failed, true);
                // The count that AddMonths reports as failed becomes the trailing blanks.
                this.NavigatorState.LastBlankCount = failed;
            }
        }
    }
}
