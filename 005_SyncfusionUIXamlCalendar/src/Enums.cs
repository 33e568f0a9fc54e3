using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Specifies the date info of the states of current date.
    /// </summary>
    [Flags]
    public enum CalendarDateInfo
    {
        /// <summary>
        /// Specifies normal state in a cell.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Specifies out of range cell state.
        /// </summary>
        OutOfScope = 1,

        /// <summary>
        /// Specifies today cell state.
        /// </summary>
        Today = 2,

        /// <summary>
        ///  Specifies selected cell state.
        /// </summary>
        Selected = 4,

        /// <summary>
        ///  Specifies blackout cell state.
        /// </summary>
        Blackout = 8,

        /// <summary>
        ///  Specifies disabled cell state.
        /// </summary>
        Disabled = 16
    }

    /// <summary>
    /// Specifies the display type for <see cref="SfCalendar"/>.
    /// </summary>
    public enum CalendarDisplayMode
    {
        /// <summary>
        /// Specifies date displayed in <see cref="SfCalendar"/>.
        /// </summary>
        Month,

        /// <summary>
        /// Specifies month displayed in <see cref="SfCalendar"/>.
        /// </summary>
        Year,

        /// <summary>
        /// Specifies year displayed in <see cref="SfCalendar"/>.
        /// </summary>
        Decade,

        /// <summary>
        /// Specifies decade displayed in <see cref="SfCalendar"/>.
        /// </summary>
        Century
    }

    /// <summary>
    /// Specifies the mode of cell displayed.
    /// </summary>
    public enum CalendarItemType
    {
        /// <summary>
        /// Specifies the cell is displayed as day cell.
        /// </summary>
        Day,
        /// <summary>
        /// Specifies the cell is displayed as month cell.
        /// </summary>
        Month,

        /// <summary>
        /// Specifies the cell is displayed as year cell. 
        /// </summary>
        Year,

        /// <summary>
        /// Specifies the cell is displayed as decade cell.
        /// </summary>
        Decade,

        /// <summary>
        /// Specifies the cell is displayed as week day cell.
        /// </summary>
        Week,

        /// <summary>
        /// Specifies the cell is displayed as week number cell.
        /// </summary>
        WeekNumber
    }

    /// <summary>
    /// Specifies the selection mode of days in SfCalendar.
    /// </summary>
    public enum CalendarSelectionMode
    {
        /// <summary>
        /// Specifies none of the days are selected.
        /// </summary>
        None,

        /// <summary>
        /// Specifies only single date is selected.
        /// </summary>
        Single,

        /// <summary>
        /// Specifies multiple dates are selected.
        /// </summary>
        Multiple,

        /// <summary>
        /// Specifies range of dates are selected.
        /// </summary>
        Range
    }

    /// <summary>
    /// Specifies the start of the week day.
    /// </summary>
    public enum FirstDayOfWeek
    {
        /// <summary>
        /// Specifies first day of week in local machine time zone is used to positioning the start day of week.
        /// </summary>
        Auto,

        /// <summary>
        /// Specifies first day of week as Sunday.
        /// </summary>
        Sunday,

        /// <summary>
        /// Specifies first day of week as Monday.
        /// </summary>
        Monday,

        /// <summary>
        /// Specifies first day of week as Tuesday.
        /// </summary>
        Tuesday,

        /// <summary>
        /// Specifies first day of week as Wednesday.
        /// </summary>
        Wednesday,

        /// <summary>
        /// Specifies first day of week as Thursday.
        /// </summary>
        Thursday,

        /// <summary>
        /// Specifies first day of week as Friday.
        /// </summary>
        Friday,

        /// <summary>
        /// Specifies first day of week as Saturday.
        /// </summary>
        Saturday
    }

    /// <summary>
    /// Specifies the visibility of out-of-scope cell.
    /// </summary>
    public enum OutOfScopeVisibility
    {
        /// <summary>
        /// Specifies the cell is enabled.
        /// </summary>
        Enabled,

        /// <summary>
        /// Specifies the cell is disabled.
        /// </summary>
        Disabled,

        /// <summary>
        /// Specifies the cells are hidden.
        /// </summary>
        Hidden
    }

    /// <summary>
    /// Specifies the position of the preset buttons.
    /// </summary>
    public enum PresetPosition
    {
        /// <summary>
        /// Specifies preset button displayed in left side of SfCalendar footer.
        /// </summary>
        Start,

        /// <summary>
        /// Specifies preset button displayed in right side of SfCalendar footer.
        /// </summary>
        End
    }

    /// <summary>
    /// Specifies the range selection state.
    /// </summary>
    enum RangeSelectionState
    {
        /// <summary>
        /// Specifies the cell has range selection start value.
        /// </summary>
        Start,

        /// <summary>
        /// Specifies the cell has range selection End value.
        /// </summary>
        End,

        /// <summary>
        /// Specifies the cell has range selection value.
        /// </summary>
        InRange,

        /// <summary>
        /// Specifies the cell has range selection start and End value.
        /// </summary>
        StartAndEnd,

        /// <summary>
        /// Specifies the cell has no range selection value.
        /// </summary>
        None
    }

    /// <summary>
    /// Specifies the selection highlight mode.
    /// </summary>
    public enum SelectionHighlightMode
    {
        /// <summary>
        /// Specifies the selection highlight with filled appearance.
        /// </summary>
        Filled,

        /// <summary>
        /// Specifies the selection highlight with outline appearance.
        /// </summary>
        Outline
    }

    /// <summary>
    /// Specifies the selection highlight shape.
    /// </summary>
    public enum SelectionShape
    {
        /// <summary>
        /// Specifies the highlight shape as circle.
        /// </summary>
        Circle,

        /// <summary>
        /// Specifies the highlight shape as rectangle.
        /// </summary>
        Rectangle
    }
}
