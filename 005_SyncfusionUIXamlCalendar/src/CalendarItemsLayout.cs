/*
 * Lays out calendar cells as a grid of RowCount rows and ColumnCount columns, defaulting to 6 by
 * 7, with one extra leading column for week numbers in Month view. All sizing and positioning
 * state is shared through the navigator's NavigatorState: InitialBlankCount and LastBlankCount
 * trim the cell range, MinSize carries the Month view's size to the other views, and Delta offsets
 * every row. SetNavigator and SetView must be called before a layout pass, because measure returns
 * an empty size and arrange returns its last size until they are. Measure works out the item size,
 * sizes each child and applies pending keyboard or programmatic focus. Arrange then places each
 * child by its index in the grid.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Implements the items layout for Calendar control.
    /// </summary>
    public class CalendarItemsLayout : NonVirtualizingLayout
    {
        /// <summary>
        /// Identifies the <see cref="RowCount"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RowCountProperty =
            DependencyProperty.Register(
                "RowCount",
                typeof(int),
                typeof(CalendarItemsLayout),
                new PropertyMetadata(6));

        /// <summary>
        /// Identifies the <see cref="ColumnCount"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ColumnCountProperty =
            DependencyProperty.Register(
                "ColumnCount",
                typeof(int),
                typeof(CalendarItemsLayout),
                new PropertyMetadata(7));

        /// <summary>
        /// Supplies the shared NavigatorState; Dispose clears that state on the navigator as well.
        /// </summary>
        private NavigatorBase navigator;
        /// <summary>
        /// The display mode this layout serves, set by SetView; measure and arrange compare it with
        /// the calendar's current DisplayMode.
        /// </summary>
        private CalendarDisplayMode view;
        private Size desiredSize;
        /// <summary>
        /// Returned unchanged by ArrangeOverride when this layout's view is not the calendar's
        /// current display mode.
        /// </summary>
        private Size actualSize;

        /// <summary>
        /// The row count used by the previous measure pass, so a later pass can tell whether rows
        /// were added or removed.
        /// </summary>
        private int rowcount;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarItemsLayout"/> class.
        /// </summary>
        public CalendarItemsLayout()
        {
            // No value has been set at construction, so this captures the default of 6.
            rowcount = RowCount;
        }

        /// <summary>
        /// Gets or sets the row count.
        /// </summary>
        /// <value>The row count.</value>
        /// <remarks>
        /// The default value is 6.
        /// </remarks>
        public int RowCount
        {
            get { return (int)GetValue(RowCountProperty); }
            set { SetValue(RowCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets the column count.
        /// </summary>
        /// <value>
        /// The column count.
        /// </value>
        /// <remarks>
        /// The default value is 7.
        /// </remarks>
        public int ColumnCount
        {
            get { return (int)GetValue(ColumnCountProperty); }
            set { SetValue(ColumnCountProperty, value); }
        }

        /// <summary>
        /// Gets the width of the item.
        /// </summary>
        /// <value>
        /// The width of the item.
        /// </value>
        internal double ItemWidth { get; private set; }

        /// <summary>
        /// Gets the height of the item.
        /// </summary>
        /// <value>
        /// The height of the item.
        /// </value>
        internal double ItemHeight { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the value of NumberOfWeeksInViewChanged is true.
        /// </summary>
        internal bool IsNumberOfWeeksInViewChanged { get; set; }

        /// <summary>
        /// Sets the navigator.
        /// </summary>
        /// <param name="nav">The navigator.</param>
        internal void SetNavigator(NavigatorBase nav)
        {
            // Required before any layout pass; without a navigator MeasureOverride returns a zero
            // size.
            navigator = nav;
        }

        /// <summary>
        /// Invalidates the layout.
        /// </summary>
        internal void InvalidateLayout()
        {
            this.InvalidateMeasure();
        }

        /// <summary>
        /// Sets the view.
        /// </summary>
        /// <param name="view">The view.</param>
        internal void SetView(CalendarDisplayMode view)
        {
            this.view = view;
        }

        /// <summary>
        /// Sets the number of weeks in view.
        /// </summary>
        internal void SetNumberOfWeeksInView()
        {
            // Runs only when every navigator level is present, because each level's layout is
            // written below.
            if (navigator?.NavigatorState?.Calendar != null && navigator.NavigatorState.YearNavigator != null && navigator.NavigatorState.MonthNavigator != null
                && navigator.NavigatorState.DecadeNavigator != null && navigator.NavigatorState.CenturyNavigator != null)
            {
                // The month view shows exactly this many rows; the coarser views derive theirs
                // from it.
                int rowCount = navigator.NavigatorState.Calendar.NumberOfWeeksInView;

                navigator.NavigatorState.MonthNavigator.GetView().RowCount = rowCount;

                // Coarser views take one row fewer than the month view when it shows 3 or 4 weeks;
                // for example 3 weeks gives 2 rows of years, decades and centuries.
                if (rowCount > 2 && rowCount <= 4)
                {
                    navigator.NavigatorState.YearNavigator.GetView().RowCount = rowCount - 1;
                    navigator.NavigatorState.DecadeNavigator.GetView().RowCount = rowCount - 1;
                    navigator.NavigatorState.CenturyNavigator.GetView().RowCount = rowCount - 1;
                }
                else if (rowCount > 0 && rowCount <= 2)
                {
                    navigator.NavigatorState.YearNavigator.GetView().RowCount = rowCount;
                    navigator.NavigatorState.DecadeNavigator.GetView().RowCount = rowCount;
                    navigator.NavigatorState.CenturyNavigator.GetView().RowCount = rowCount;
                }
                else
                {
                    // This covers 5 or more weeks, and also zero or negative counts; all of them
                    // give 4 rows.
                    navigator.NavigatorState.YearNavigator.GetView().RowCount = 4;
                    navigator.NavigatorState.DecadeNavigator.GetView().RowCount = 4;
                    navigator.NavigatorState.CenturyNavigator.GetView().RowCount = 4;
                }
            }
        }

        /// <summary>
        /// Clears the resources
        /// </summary>
        internal void Dispose()
        {
            if (navigator != null)
            {
                // This clears the state object on the navigator itself, so the navigator loses it
                // too, not only this layout.
                navigator.NavigatorState = null;
                navigator = null;
            }
        }

        /// <summary>
        /// Measures the elements that are added.
        /// </summary>
        /// <param name="context">Gets or sets the <see cref="NonVirtualizingLayoutContext"/> instance.</param>
        /// <param name="availableSize">The available size.</param>
        /// <returns>
        /// Returns desired size.
        /// </returns>
        protected override Size MeasureOverride(NonVirtualizingLayoutContext context, Size availableSize)
        {
            // Without a context or shared state nothing can be measured or positioned.
            if (context == null || navigator == null || navigator.NavigatorState == null)
            {
                return new Size(0, 0);
            }

            // The week-number column is only shown in Month view, even when ShowWeekNumbers is on.
            var showWeekNumbers = navigator.NavigatorState?.Calendar != null &&
                navigator.NavigatorState.Calendar.ShowWeekNumbers && view == CalendarDisplayMode.Month;

            var rowcount = RowCount;
            var columncount = showWeekNumbers ? ColumnCount + 1 : ColumnCount;

            // Infinite space is treated as zero so the divisions below stay finite; zero item
            // sizes then trigger the first-child sizing further down.
            availableSize.Width = double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width;
            availableSize.Height = double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height;

            // A zero MinSize means no Month view measure has been recorded yet, so cells split the
            // available space evenly.
            if (navigator?.NavigatorState?.MinSize == new Size(0, 0))
            {
                this.ItemHeight = availableSize.Height / rowcount;
                this.ItemWidth = availableSize.Width / columncount;
            }
            else if (view != CalendarDisplayMode.Month)
            {
                // Non-month views have no week-names row, so they spread that row's height over
                // their own rows to match the Month view's total height; for example MinSize
                // height 300, WeekNamesRowHeight 30 and 4 rows gives 82.5 per row.
                this.ItemHeight = (navigator.NavigatorState.MinSize.Height + navigator.NavigatorState.WeekNamesRowHeight) / rowcount;
                this.ItemWidth = navigator.NavigatorState.MinSize.Width / columncount;
            }
            else
            {
                // When the month row count changes, the height that the added or removed rows used
                // is added to or taken from MinSize, so each row keeps its previous height: 4 rows
                // of 50 in a MinSize of 200, growing to 6, gives (200 + 50 × 2) / 6 = 50.
                if (this.rowcount < rowcount)
                {
                    this.ItemHeight = (navigator.NavigatorState.MinSize.Height + this.ItemHeight * (rowcount - this.rowcount)) / rowcount;
                }
                else if (this.rowcount > rowcount)
                {
                    this.ItemHeight = (navigator.NavigatorState.MinSize.Height - this.ItemHeight * (this.rowcount - rowcount)) / rowcount;
                }
                else
                {
                    this.ItemHeight = navigator.NavigatorState.MinSize.Height / rowcount;
                }

                this.ItemWidth = navigator.NavigatorState.MinSize.Width / columncount;
            }

            // Child index 0 matches grid position InitialBlankCount, so the leading blank cells
            // have no children.
            int count = navigator.NavigatorState.InitialBlankCount;
            int lastItemCount = navigator.NavigatorState.LastBlankCount;
            // With week numbers, each full row of trailing blanks also drops its week-number cell;
            // 14 blanks with 7 columns remove 16 cells.
            lastItemCount = showWeekNumbers ? lastItemCount + (lastItemCount / ColumnCount) : lastItemCount;
            // The range spans RowCount + 1 rows; with 7 columns, 6 rows and no blanks, end is 49
            // and 49 children are measured.
            int end = (columncount * (rowcount + 1)) - lastItemCount;
            // Remembered for the row-change adjustment in the next Month view measure.
            this.rowcount = rowcount;

            int childrenCount = 0;

            for (; count < end; count++)
            {
                ContentControl child = context.Children[childrenCount++] as ContentControl;
                // When there is no MinSize and the item size is still zero, the first child is
                // measured without limits and its desired size becomes the item size. Every later
                // child is then measured at that size.
                if (child != null && navigator.NavigatorState.MinSize == new Size(0, 0)
                    && this.ItemWidth == 0 && this.ItemHeight == 0)
                {
                    child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    this.ItemWidth = child.DesiredSize.Width;
                    this.ItemHeight = child.DesiredSize.Height;
                }
                else
                {
                    child?.Measure(new Size(this.ItemWidth, this.ItemHeight));
                }

                var calendarItem = child as CalendarItem;

                if (calendarItem != null)
                {
                    // Each measure pass pushes the calendar's current selection shape, and in
                    // Range mode its highlight mode, into every cell.
                    calendarItem.UpdateShape(navigator?.NavigatorState?.Calendar?.SelectionShape);
                    if (navigator?.NavigatorState?.Calendar?.SelectionMode == CalendarSelectionMode.Range)
                    {
                        calendarItem.UpdateRangeSelection(navigator.NavigatorState.Calendar.SelectionHighlightMode);
                    }
                }

                var info = child?.DataContext as CalendarItemInfo;

                // Focus is applied only by the layout of the visible display mode, and never to
                // week-number cells.
                if (info != null && view == navigator?.NavigatorState?.Calendar?.DisplayMode && info.ItemType != CalendarItemType.WeekNumber)
                {
                    if (navigator.NavigatorState.KeyboardFocusedDate != null &&
                                 navigator.Compare(info, navigator.NavigatorState.KeyboardFocusedDate))
                    {
                        // The pending keyboard date is cleared only when focus succeeds, so a
                        // failed attempt is retried on the next measure.
                        if (child != null && child.Focus(FocusState.Keyboard))
                        {
                            navigator.NavigatorState.KeyboardFocusedDate = null;
                        }
                    }
                    else if (navigator.NavigatorState.ProgrammaticFocusedDate != null &&
                             info.Date.Date == navigator.NavigatorState.ProgrammaticFocusedDate.Value.Date)
                    {
                        if (child != null && child.Focus(FocusState.Programmatic))
                        {
                            navigator.NavigatorState.ProgrammaticFocusedDate = null;
                        }
                    }
                }
            }

            // This is the full grid size: columns, including any week-number column, times rows.
            this.desiredSize = new Size(this.ItemWidth * columncount, this.ItemHeight * rowcount);

            if (view == CalendarDisplayMode.Month)
            {
                // The Month view records its size so the other views can size themselves from it.
                navigator.NavigatorState.MinSize = new Size(this.desiredSize.Width, this.desiredSize.Height);
            }
            else
            {
                // Other views report the Month view's size plus the week-names row height, which
                // keeps the control the same size when the view changes.
                this.desiredSize = new Size(navigator.NavigatorState.MinSize.Width, navigator.NavigatorState.MinSize.Height + navigator.NavigatorState.WeekNamesRowHeight);
            }

            return this.desiredSize;
        }

        /// <summary>
        /// Arranges the elements.
        /// </summary>
        /// <param name="context">Gets or sets the <see cref="NonVirtualizingLayoutContext"/> instance.</param>
        /// <param name="finalSize">The final size.</param>
        /// <returns>
        /// Returns actual size.
        /// </returns>
        /// <exception cref="ArgumentNullException">context</exception>
        protected override Size ArrangeOverride(NonVirtualizingLayoutContext context, Size finalSize)
        {
            // Unlike measure, arrange treats a null context as an error.
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            var showWeekNumbers = false;

            // While view changes, arrange will get called before measure is called.
            // Due to this additional space is rendered below/above element depending on the view's items count.
            // Returning here if the view is changed avoids this issue.
            if (view != navigator?.NavigatorState?.Calendar?.DisplayMode)
            {
                return this.actualSize;
            }

            showWeekNumbers = (navigator.NavigatorState.Calendar.ShowWeekNumbers && view == CalendarDisplayMode.Month);

            var rowcount = RowCount;
            var columncount = showWeekNumbers ? ColumnCount + 1 : ColumnCount;

            int count = navigator.NavigatorState.InitialBlankCount;
            // With week numbers, position 0 of every row holds a week-number cell, so counting
            // starts at 0 rather than at the blank count.
            count = showWeekNumbers ? 0 : count;
            var lastItemCount = navigator.NavigatorState.LastBlankCount;
            lastItemCount = showWeekNumbers ? lastItemCount + (lastItemCount / ColumnCount) : lastItemCount;
            int end = (columncount * (rowcount + 1)) - lastItemCount;

            // Extra row is added when showing week numbers, while creating visuals, so while arranging we need to add one more row count.
            int childrenCount = showWeekNumbers ? rowcount + 1 : 0;

            // Index of the next week-number child. Those children sit at the front of
            // context.Children.
            int weekNumCount = 0;

            var monthDates = navigator?.NavigatorState?.MonthNavigator?.Dates;

            // The week-number items decide how many week-number cells are visible.
            var dates = monthDates?.Where(x => x.ItemType == CalendarItemType.WeekNumber).ToList();

            if (monthDates != null)
            {
                // When out-of-scope dates are hidden, only week numbers of the month in the middle
                // of the dates list are counted. An entry dated January 1 of a different year is
                // also kept when that day is not the first day of the week.
                if (navigator?.NavigatorState.Calendar.OutOfScopeVisibility == OutOfScopeVisibility.Hidden && !this.IsNumberOfWeeksInViewChanged)
                {
                    var currentMonth = (monthDates[monthDates.Count / 2]).Date.Month;
                    int currentYear = navigator.NavigatorState.FocusedOrigin.Year;
                    DayOfWeek firstDayOfWeek = navigator.NavigatorState.GetFirstDayOfWeek();

                    var nextFirstWeek = dates?.FirstOrDefault(x => x.Date.Year != currentYear && x.Date == new DateTime(x.Date.Year, 1, 1) && x.Date.DayOfWeek != firstDayOfWeek);

                    dates = dates?.Where(x => x.Date.Month == currentMonth).ToList();

                    if (nextFirstWeek != null && dates != null && !dates.Contains(nextFirstWeek))
                    {
                        dates.Add(nextFirstWeek);
                    }
                }
            }

            if (navigator != null)
            {
                for (; count < end; count++)
                {
                    UIElement child = context.Children[childrenCount++];

                    if (showWeekNumbers)
                    {
                        // At the start of each row, the week-number child takes this cell instead.
                        // The decrement undoes the increment so the same day child is used for the
                        // next cell.
                        if (count % columncount == 0)
                        {
                            child = context.Children[weekNumCount++];
                            // Only as many week-number cells stay visible as there are week-number
                            // dates; when dates is null the comparison is false and the cell is
                            // collapsed.
                            child.Visibility = weekNumCount <= dates?.Count ? Visibility.Visible : Visibility.Collapsed;
                            childrenCount--;
                        }

                        // After the first row's week number, the position jumps past the leading
                        // blanks: with InitialBlankCount 3 the first day child lands in column 4.
                        if (count == 1)
                        {
                            count += navigator.NavigatorState.InitialBlankCount;
                        }
                    }

                    double columnWidth = finalSize.Width / columncount;
                    double rowHeight = finalSize.Height / rowcount;
                    // The cell position comes from its grid index; a 280 by 240 area with 7
                    // columns and 6 rows gives 40 by 40 cells, and index 9 is placed at x 80, y 40
                    // plus Delta.
                    double x = (count % columncount) * columnWidth;
                    double y = ((count / columncount) * rowHeight) + navigator.NavigatorState.Delta;

                    child.Arrange(new Rect(x, y, columnWidth, rowHeight));
                }
            }

            this.actualSize = new Size(finalSize.Width, finalSize.Height);
            // The returned size is one unit larger than finalSize in each direction, while
            // actualSize keeps finalSize itself.
            return new Size(this.actualSize.Width + 1, this.actualSize.Height + 1);
        }
    }
}
