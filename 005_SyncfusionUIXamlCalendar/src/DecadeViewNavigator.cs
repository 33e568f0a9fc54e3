/*
 * Drives the decade view of the calendar, where each cell is one year and a page covers ten years.
 * SetView links a layout to this navigator and switches it to decade mode. The shared
 * NavigatorState holds Origin (the grid's starting year) and FocusedOrigin (the start of the
 * focused decade). Keyboard navigation, scrolling, header text and blank-cell counts all read and
 * update these two values. Years holds the cell items walked by the range-selection and
 * display-text passes. Dispose clears the items, drops the state and disposes the layout, after
 * which null checks turn many methods into no-ops.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Windows.System;
using Microsoft.UI.Xaml.Controls;
namespace Syncfusion.UI.Xaml.Calendar
{
    internal class DecadeViewNavigator : NavigatorBase, IDisposable
    {
        internal ObservableCollection<CalendarItemInfo> Years
        {
            get;
            set;
        }

        private CalendarItemsLayout decadeView;

        public DecadeViewNavigator()
        {
            this.Years = new ObservableCollection<CalendarItemInfo>();
        }

        public void Dispose()
        {
            if (this.Years != null)
            {
                this.Years.Clear();
                this.Years = null;
            }

            if (this.NavigatorState != null)
                this.NavigatorState = null;

            if (this.decadeView != null)
            {
                this.decadeView.Dispose();
                this.decadeView = null;
            }

            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Must run before view-dependent calls. Scrolling and origin fixing do nothing, and
        /// GetView falls back, while no layout is set.
        /// </summary>
        internal void SetView(CalendarItemsLayout decade)
        {
            this.decadeView = decade;
            this.decadeView.SetNavigator(this);
            this.decadeView.SetView(CalendarDisplayMode.Decade);
        }
        
        protected internal override void SetDisplayDate(DateTimeOffset? displayDate, CalendarHeaderInfo headerInfo)
        {
            // Forwards only when no current cell already holds the requested date, so a date
            // already in view causes no re-navigation. A null date or a disposed navigator does
            // nothing.
            if (this.Years != null && displayDate != null && !this.Years.Any(date => date.Date.IsEqualTo(displayDate.Value.Date)))
            {
                this.NavigatorState?.SetDisplayDate(displayDate.Value, headerInfo);
            }
        }

        protected internal override DateTimeOffset? GetNavigationDate(DateTimeOffset current, VirtualKey key)
        {
            // delta comes from GetCellCount for the key. Arrow keys move that many years and page
            // keys ten times as many.
            int delta = this.GetCellCount(key);
            switch (key)
            {
                case VirtualKey.Up:
                case VirtualKey.Down:
                case VirtualKey.Left:
                case VirtualKey.Right:
                    return this.AddYears(current, delta, out _, systemLimit: false);
                case VirtualKey.PageUp:
                case VirtualKey.PageDown:
                    return this.AddYears(current, delta * 10, out _, systemLimit: false);
                case VirtualKey.Home:
                case VirtualKey.End:
                    {
                        // Home and End jump within the current decade. For year 2037 the decade
                        // starts at 2030, so Home moves by -7 years and End by 2039 - 2037 = 2.
                        int currentValue = this.NavigatorState.SysCalendar.GetYear(current.Date);
                        int firstValue = (currentValue / 10) * 10;
                        delta = key == VirtualKey.Home ? firstValue - currentValue : firstValue + 9 - currentValue;
                        return this.AddYears(current, delta, out _, systemLimit: false);
                    }
                // Any other key produces no navigation target.
                default:
                    return null;
            }
        }

        protected internal override void CalculateDateAndPosition(ref DateTimeOffset origin, ref int position, int count)
        {
            // The new origin is count years after the state's Origin; the incoming value of the
            // origin parameter is ignored.
            origin = this.AddYears(this.NavigatorState.Origin, count, out _, systemLimit: true);
            // position is the year's index within its decade; for example, 2043 gives 3.
            position = this.NavigatorState.SysCalendar.GetYear(origin.Date) % 10;
        }

        protected internal override void ToggleOutOfScope(ref int segment)
        {
            if (this.NavigatorState != null)
            {
                // The segment changes only when Origin is not a decade start: it becomes 1 when
                // the focused decade begins at Origin, and 0 otherwise. A decade-aligned Origin
                // leaves segment as passed.
                if(this.NavigatorState.SysCalendar.GetYear(this.NavigatorState.Origin.Date)%10 != 0)
                    segment = this.NavigatorState.FocusedOrigin.IsEqualTo(this.NavigatorState.Origin) ? 1 : 0;
            }
        }

        protected internal override string GetHeaderDisplayText()
        {
            if (this.NavigatorState == null)
                return string.Empty;

            var sysCalendar = this.NavigatorState.SysCalendar;
            var focusedYear = sysCalendar.GetYear(this.NavigatorState.FocusedOrigin.Date);
            // The header runs from the focused year to the last year of its decade. A focused year
            // of 2030 gives 2039 and an offset of nine, producing the localized text for 2030 -
            // 2039.
            var decadeLastYear = ((focusedYear / 10) * 10) + 9;
            var value = decadeLastYear - focusedYear;
            var lastYear = this.AddYears(this.NavigatorState.FocusedOrigin, value, out _, systemLimit: true);
            return this.NavigatorState.GetLocalizedText(this.NavigatorState.FocusedOrigin, CalendarItemType.Year) + " - "
               + this.NavigatorState.GetLocalizedText(lastYear, CalendarItemType.Year);
        }

        protected internal override void UpdateRangeSelection()
        {
            if (this.Years != null)
            {
                foreach (var year in this.Years)
                    this.UpdateRangeSelection(year);
            }
        }

        protected internal override void UpdateItemDisplayText()
        {
            if (this.Years != null)
            {
                foreach (var year in this.Years)
                    this.UpdateItemDisplayText(year);
            }
        }

        protected internal override CalendarItemsLayout GetView()
        {
            // Without a linked layout, a new empty layout is returned on every call and is not
            // stored.
            return this.decadeView != null ? this.decadeView : new CalendarItemsLayout();
        }

        protected internal override void ScrollNext(bool down)
        {
            if (this.decadeView != null && this.NavigatorState != null)
            {
                var cellDelta = down ? 1 : -1;
                // With at least ten cells a whole decade fits, so the page moves ten years from
                // the focused decade. Smaller layouts instead shift Origin by one screenful of
                // cells through ScrollToRow.
                if (this.decadeView.RowCount * this.decadeView.ColumnCount >= 10) //If the row and column in Layout is custom
                {
                    this.ScrollToView((this.AddYears(this.NavigatorState.FocusedOrigin, (10 * cellDelta), out _, systemLimit: true)));
                }
                else
                {
                    this.ScrollToRow((this.AddYears(this.NavigatorState.Origin, (this.decadeView.RowCount * this.decadeView.ColumnCount * cellDelta), out _, systemLimit: true)));
                }
            }
        }

        protected internal override void ScrollToView(DateTimeOffset offset)
        {
            var sourceOffset = offset;
            // These two steps give the year's offset inside its decade. For example, 2037 gives 7,
            // so FocusedOrigin becomes the decade start 2030.
            var yearInDecade = this.GetYear(offset) / 10 * 10;
            yearInDecade = this.GetYear(offset) - yearInDecade;
            this.NavigatorState.FocusedOrigin = this.AddYears(offset, -yearInDecade, out _, systemLimit: true);
            // Origin is pulled back so that year y always sits in column (y - 1) modulo
            // ColumnCount. With four columns and a focused year of 2030, 2029 % 4 = 1, so Origin
            // becomes 2029, whose column is 0.
            var value = this.GetYear(this.NavigatorState.FocusedOrigin) - 1;
            if (this.decadeView != null)
            {
                var tempValue = value % this.decadeView.ColumnCount;
                this.NavigatorState.Origin = this.AddYears(this.NavigatorState.FocusedOrigin, -tempValue, out _, systemLimit: true);
                // Layouts of two rows or fewer then let UpdateOrigin adjust Origin again from the
                // requested date.
                if (this.decadeView.RowCount <= 2)
                {
                    this.UpdateOrigin(sourceOffset, this.decadeView.ColumnCount);
                }
            }
            // The base handling runs only after FocusedOrigin and Origin have been set.
            base.ScrollToView(offset);
        }

        protected internal override bool Compare(CalendarItemInfo info, DateTimeOffset? date)
        {
            if (date != null)
            {
                // Only years are compared, so any date in the same year matches regardless of
                // month and day.
                if (date.Value.Year == info.Date.Year)
                    return true;
            }
            return false;
        }

        protected internal override bool IsBeyondMinMaxDate(CalendarItemInfo info)
        {
            var minDate = this.GetMinDate();
            var maxDate = this.GetMaxDate();
            // Whole years are compared, so a cell counts as inside when its year equals the
            // minimum or maximum date's year, even if its date lies just outside.
            if (info.Date.Year < minDate.Year || info.Date.Year > maxDate.Year)
            {
                return true;
            }
            return false;
        }

        protected internal override bool Compare(CalendarItemInfo info, Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection dates)
        {
            // A null or empty collection matches nothing; otherwise any date sharing the cell's
            // year is a match.
            if (dates != null && dates.Count > 0 && dates.Any(item => item.Date.Year == info.Date.Year))
                return true;

            return false;
        }

        /// <summary>
        /// The start and end years get their own states, or StartAndEnd when they share a year. Any other
        /// year is InRange only when its date falls inside the selected range.
        /// </summary>
        protected internal override RangeSelectionState GetRangeSelectionState(CalendarItemInfo info)
        {
            var type = RangeSelectionState.None;
            var selectedRange = (this.NavigatorState?.Calendar)?.SelectedRange;
            if (selectedRange != null)
            {
                if (selectedRange.StartDate != null)
                {
                    if (info.Date.Year == selectedRange.StartDate.GetValueOrDefault().Year)
                        type = RangeSelectionState.Start;
                }

                // A start match survives the else branch, because InRange is only chosen when the
                // state is still None. With no end date set, only the IsInRange test can give
                // InRange.
                if (selectedRange.EndDate != null && info.Date.Year == selectedRange.EndDate.GetValueOrDefault().Year)
                    type = type == RangeSelectionState.Start ? RangeSelectionState.StartAndEnd : RangeSelectionState.End;
                else
                    type = type == RangeSelectionState.None && info.Date.IsInRange(selectedRange) ? RangeSelectionState.InRange : type;
            }
            return type;
        }

        protected internal override void NavigateToParentView(Control header)
        {
            if (this.NavigatorState != null)
                this.NavigatorState.NavigateTo(this.NavigatorState.FocusedOrigin, CalendarDisplayMode.Century, header);
        }
        
        protected override DateTimeOffset AddCell(DateTimeOffset offset, int cellDelta, out int failedCount, bool systemLimit = true)
        {
            // One cell is one year here, so the cell delta goes straight to AddYears and its
            // failed count is reported back.
            offset = this.AddYears(offset, cellDelta, out failedCount, false, systemLimit);
            return offset;
        }

        protected override void FixOriginForMinMaxRange()
        {
            if (this.decadeView != null && this.NavigatorState != null)
            {
                //Reset values
                this.NavigatorState.InitialBlankCount = 0;
                this.NavigatorState.LastBlankCount = 0;

                // Uses the same column rule as ScrollToView: the number of blank cells before
                // Origin is (year - 1) modulo ColumnCount.
                var year = this.GetYear(this.NavigatorState.Origin) - 1;

                //Fill the initial blank years required to set origin at first row first column.
                this.NavigatorState.InitialBlankCount = year % this.decadeView.ColumnCount;

                //Fill the last blank years required to fill the remaining cells of the view.
                int count = (this.decadeView.ColumnCount * (this.decadeView.RowCount + 1)) - this.NavigatorState.InitialBlankCount;
                // Requests one row more than the layout has, minus the leading blanks. Years that
                // AddYears cannot add under the min/max filter become trailing blanks. For
                // example, four columns, three rows and an Origin of 2030 give one leading blank
                // and a request of 15 years.
                this.AddYears(this.NavigatorState.Origin, count, out int unaddedYears, minMaxFilter: true);
                this.NavigatorState.LastBlankCount = unaddedYears;
            }
        }
    }
}
