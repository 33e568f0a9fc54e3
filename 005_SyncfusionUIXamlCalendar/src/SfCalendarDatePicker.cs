/*
 * Lets the user pick a nullable date either by typing into a masked text box or by choosing it in
 * a calendar shown in a dropdown flyout. Dependency properties hold all state; their change
 * callbacks check blackout dates, MinDate/MaxDate and the range the active calendar supports, then
 * push values into DateTimeHandlerValue and refresh its display text. Internal changes go through
 * SetSelectedDate, which raises the cancellable SelectedDateChanging; the SelectedDate callback
 * then validates, formats the text, raises SelectedDateChanged and the automation event, and
 * mirrors the value into the popup calendar. Text box events are hooked only after the
 * ContentPresenter loads, and the calendar is resolved and filled with settings each time the
 * flyout opens.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Editors;
using Windows.Foundation.Collections;
using Windows.Globalization;
using Windows.System;
using Windows.UI.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using CalendarAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.CalendarAutomationPeer;
using CalendarDatePickerAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.CalendarDatePickerAutomationPeer;
using RoutedEventArgs = Microsoft.UI.Xaml.RoutedEventArgs;
using Syncfusion.Core.WinUI;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Represents a control that enables users to select a date value from the popup calendar with appropriate mask settings. 
    /// </summary>
    public class SfCalendarDatePicker : DateTimePickerBase
    {
        #region  Dependency Property Registration

        /// <summary>
        /// Identifies the <see cref="DropDownWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DropDownWidthProperty =
            DependencyProperty.Register(
            "DropDownWidth",
            typeof(double),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(double.NaN));

        /// <summary>
        /// Identifies the <see cref="SelectedDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register(
            "SelectedDate",
            typeof(object),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(null, OnSelectedDateChanged));

        /// <summary>
        /// Identifies the <see cref="MinDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinDateProperty =
            DependencyProperty.Register(
            "MinDate",
            typeof(DateTimeOffset),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(new DateTimeOffset(1921, 1, 1, DateTimeOffset.Now.Hour, DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset), OnMinMaxDateChanged));

        /// <summary>
        /// Identifies the <see cref="MaxDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDateProperty =
            DependencyProperty.Register(
            "MaxDate",
            typeof(DateTimeOffset),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(new DateTimeOffset(2121, 12, 31, DateTimeOffset.Now.Hour, DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset), OnMinMaxDateChanged));

        /// <summary>
        /// Identifies the <see cref="DisplayDateFormat"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayDateFormatProperty =
            DependencyProperty.Register(
            "DisplayDateFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("d", OnFormatStringChanged));

        /// <summary>
        /// Identifies the <see cref="PlaceholderText"/> dependency property
        /// </summary>
        public static readonly DependencyProperty PlaceholderTextProperty =
            DependencyProperty.Register(
            "PlaceholderText",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("Select a date", OnPlaceHolderTextChanged));

        /// <summary>
        /// Identifies the <see cref="DisplayMode"/> dependency property
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty =
            DependencyProperty.Register(
            "DisplayMode",
            typeof(CalendarDisplayMode),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(CalendarDisplayMode.Month));

        /// <summary>
        /// Identifies the <see cref="CalendarIdentifier"/> dependency property
        /// </summary>
        public static readonly DependencyProperty CalendarIdentifierProperty =
            DependencyProperty.Register(
            "CalendarIdentifier",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("GregorianCalendar", OnCalendarIdentifierChanged));

        /// <summary>
        /// Identifies the <see cref="FirstDayOfWeek"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FirstDayOfWeekProperty =
            DependencyProperty.Register(
            "FirstDayOfWeek",
            typeof(FirstDayOfWeek),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.FirstDayOfWeek.Auto));

        /// <summary>
        /// Identifies the <see cref="MaxDisplayMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDisplayModeProperty =
            DependencyProperty.Register(
            "MaxDisplayMode",
            typeof(CalendarDisplayMode),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(CalendarDisplayMode.Century, OnMinMaxDisplayModeChanged));

        /// <summary>
        /// Identifies the <see cref="MinDisplayMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinDisplayModeProperty =
            DependencyProperty.Register(
            "MinDisplayMode",
            typeof(CalendarDisplayMode),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(CalendarDisplayMode.Month, OnMinMaxDisplayModeChanged));

        /// <summary>
        /// Identifies the <see cref="NumberOfWeeksInView"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty NumberOfWeeksInViewProperty =
            DependencyProperty.Register(
            "NumberOfWeeksInView",
            typeof(int),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(6));

        /// <summary>
        /// Identifies the <see cref="MonthHeaderFormat"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MonthHeaderFormatProperty =
            DependencyProperty.Register(
            "MonthHeaderFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("month year"));

        /// <summary>
        /// Identifies the <see cref="MonthFormat"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MonthFormatProperty =
            DependencyProperty.Register(
            "MonthFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("{month.abbreviated}"));

        /// <summary>
        /// Identifies the <see cref="DayFormat"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DayFormatProperty =
            DependencyProperty.Register(
            "DayFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("{day.integer}"));

        /// <summary> 
        /// Identifies the <see cref="OutOfScopeVisibility"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty OutOfScopeVisibilityProperty =
            DependencyProperty.Register(
            "OutOfScopeVisibility",
            typeof(OutOfScopeVisibility),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.OutOfScopeVisibility.Enabled));

        /// <summary> 
        /// Identifies the <see cref="SelectionHighlightMode"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty SelectionHighlightModeProperty =
            DependencyProperty.Register(
            "SelectionHighlightMode",
            typeof(SelectionHighlightMode),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.SelectionHighlightMode.Outline));

        /// <summary> 
        /// Identifies the <see cref="SelectionShape"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty SelectionShapeProperty =
            DependencyProperty.Register(
            "SelectionShape",
            typeof(SelectionShape),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.SelectionShape.Circle));

        /// <summary> 
        /// Identifies the <see cref="DayOfWeekFormat"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty DayOfWeekFormatProperty =
            DependencyProperty.Register(
            "DayOfWeekFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("{dayofweek.abbreviated(2)}"));

        /// <summary>
        /// Identifies the <see cref="BlackoutDates"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BlackoutDatesProperty =
            DependencyProperty.Register(
            "BlackoutDates",
            typeof(DateTimeOffsetCollection),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(null, OnBlackoutDatesChanged));

        /// <summary> 
        /// Identifies the <see cref="ShowWeekNumbers"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty ShowWeekNumbersProperty =
            DependencyProperty.Register(
            "ShowWeekNumbers",
            typeof(bool),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(false));

        /// <summary> 
        /// Identifies the <see cref="WeekNumberRule"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty WeekNumberRuleProperty =
            DependencyProperty.Register(
            "WeekNumberRule",
            typeof(CalendarWeekRule),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata(CalendarWeekRule.FirstDay));

        /// <summary> 
        /// Identifies the <see cref="WeekNumberFormat"/> dependency property. 
        /// </summary> 
        public static readonly DependencyProperty WeekNumberFormatProperty =
            DependencyProperty.Register(
            "WeekNumberFormat",
            typeof(string),
            typeof(SfCalendarDatePicker),
            new PropertyMetadata("#"));

        #endregion

        #region Private Fields
        /// <summary>
        /// Read back in OnApplyTemplate from the flyout that AttachFlyout attached; it stays null
        /// before the template is applied or when the attached flyout is of another type.
        /// </summary>
        private DropDownFlyout flyout;
        /// <summary>
        /// Name of the grid inside the flyout presenter whose FlowDirection is made to match
        /// rootBorder when the presenter loads.
        /// </summary>
        private const string AcceptDismissHostGridName = "AcceptDismissHostGrid";
        /// <summary>
        /// Template part looked up by name in the visual tree; when no button of that name exists,
        /// no clear handler is hooked.
        /// </summary>
        private const string ClearButtonName = "ClearButton";
        /// <summary>
        /// Null until the flyout first opens, when OnFlyoutOpening takes it from the flyout
        /// content. Every use therefore checks for null, and changes made while it is null reach it
        /// later through UpdateCalendarProperties.
        /// </summary>
        private SfCalendar sfCalendar;
        /// <summary>
        /// Holds the date before the latest change or clear; UpdatePreviousValue puts it back when
        /// a null date has to be replaced.
        /// </summary>
        private DateTimeOffset? previousValue;
        /// <summary>
        /// The BorderElement template part; UpdateFlowDirection and OnFlowDirectionChanged set its
        /// FlowDirection, and the flyout's accept and dismiss grid copies it.
        /// </summary>
        private Border rootBorder;
        /// <summary>
        /// Message of the ArgumentOutOfRangeException that IsBlackOutDate throws when called with
        /// throwError set.
        /// </summary>
        private string blackoutDateExceptionMessage = "SelectedDate value is not valid";
        /// <summary>
        /// Message of the InvalidOperationException thrown by ValidateDisplayMode.
        /// </summary>
        private string minDisplayModeException = "MinDisplayMode should not be greater than MaxDisplayMode.";
        /// <summary>
        /// Token returned when InitializeValues registers the AllowNull change callback.
        /// </summary>
        private long allowNullValueToken;
        /// <summary>
        /// Token returned when InitializeValues registers the EditMode change callback.
        /// </summary>
        private long editModeToken;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfCalendarDatePicker"/> class.
        /// </summary>
        public SfCalendarDatePicker()
        {
            // Selects the default style for this type, which supplies the template parts looked up
            // later.
            DefaultStyleKey = typeof(SfCalendarDatePicker);
            // Creates the flyout with a calendar as its content before any template exists;
            // OnApplyTemplate reads the same flyout back.
            AttachFlyout();
            // Created in the constructor, so it exists before XAML property setters run; callbacks
            // such as OnFormatStringChanged and SetSelectedDate use it without a null check.
            DateTimeHandlerValue = new DateTimeHandler();
            // The Language value feeds right-to-left detection in UpdateFlowDirection, so a change
            // re-runs the full calendar identifier handling.
            this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, new DependencyPropertyChangedCallback(OnLanguageChanged));
            // An explicit FlowDirection overrides what UpdateFlowDirection chose for rootBorder.
            this.RegisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, new DependencyPropertyChangedCallback(OnFlowDirectionChanged));
            // OnLoaded validates the license and calls InitializeValues again, since the control
            // may load after its template was applied.
            this.Loaded += OnLoaded;
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised when <see cref="SelectedDate"/> attempts to change. 
        /// </summary>
        public event EventHandler<DateChangingEventArgs> SelectedDateChanging;

        /// <summary>
        /// Raised after the changes are made on <see cref="SelectedDate" />. 
        /// </summary>
        public event EventHandler<SelectedDateChangedEventArgs> SelectedDateChanged;

        /// <summary> 
        /// Raised when an item is loaded to the UI virtualization control. 
        /// </summary> 
        public event EventHandler<CalendarItemPreparedEventArgs> CalendarItemPrepared;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the width of the pop-up <see cref="SfCalendar"/>.
        /// </summary>
        public double DropDownWidth
        {
            // NaN is the "not set" value checked with double.IsNaN when the dropdown presenter
            // loads.
            get { return (double)GetValue(SfCalendarDatePicker.DropDownWidthProperty); }
            set { SetValue(SfCalendarDatePicker.DropDownWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets the date that is selected in a pop-up <see cref="SfCalendar"/>.
        /// </summary>
        [TypeConverter(typeof(SfDateTimeOffSetConverter))]
        public DateTimeOffset? SelectedDate
        {
            get { return (DateTimeOffset?)GetValue(SelectedDateProperty); }
            // Setting this directly skips SelectedDateChanging; OnSelectedDateChanged still checks
            // blackout dates and throws for a match, and it still clamps the value into range.
            set { SetValue(SelectedDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum date that is selectable in the <see cref="SfCalendarDatePicker"/>.
        /// </summary>
        [TypeConverter(typeof(SfDateTimeOffSetConverter))]
        public DateTimeOffset MinDate
        {
            get { return (DateTimeOffset)GetValue(MinDateProperty); }
            // Assigning runs OnMinMaxDateChanged, which moves MaxDate up to this value when its
            // day falls after MaxDate's day.
            set { SetValue(MinDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximum date that is selectable in the <see cref="SfCalendarDatePicker"/>.
        /// </summary>
        public DateTimeOffset MaxDate
        {
            get { return (DateTimeOffset)GetValue(MaxDateProperty); }
            // Assigning runs OnMinMaxDateChanged, which moves MinDate down to this value when its
            // day falls before MinDate's day.
            set { SetValue(MaxDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format in which the selected date is displayed.
        /// </summary>
        public string DisplayDateFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.DisplayDateFormatProperty); }
            // Changing it reformats the text box right away through OnFormatStringChanged.
            set { SetValue(SfCalendarDatePicker.DisplayDateFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text to display when the <see cref="SelectedDate"/> is null.
        /// </summary>
        public string PlaceholderText
        {
            get { return (string)GetValue(SfCalendarDatePicker.PlaceholderTextProperty); }
            // Copied to the text box when one exists, and copied again once the text box is found
            // in OnContentPresenterLoaded.
            set { SetValue(SfCalendarDatePicker.PlaceholderTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the display mode that determines the initial display selection of the <see cref="CalendarView"/> that appears when 
        /// the <see cref="SfCalendarDatePicker"/> dropdown is opened.
        /// </summary>
        public CalendarDisplayMode DisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(SfCalendarDatePicker.DisplayModeProperty); }
            // Clamped between MinDisplayMode and MaxDisplayMode by ValidateDisplayMode, and
            // updated from the calendar whenever the user scrolls its view.
            set { SetValue(SfCalendarDatePicker.DisplayModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the calendar identifier that specifies the calendar that is used to interpret <see cref="DateTimeOffset"/> values.
        /// </summary>
        public string CalendarIdentifier
        {
            get { return (string)GetValue(CalendarIdentifierProperty); }
            // Compared with CalendarIdentifiers.Gregorian to decide whether typed edits are
            // allowed.
            set { SetValue(CalendarIdentifierProperty, value); }
        }

        /// <summary>
        /// Gets or sets the first day of the week.
        /// </summary>
        public FirstDayOfWeek FirstDayOfWeek
        {
            get { return (FirstDayOfWeek)GetValue(SfCalendarDatePicker.FirstDayOfWeekProperty); }
            // Copied to the popup calendar only as the flyout opens.
            set { SetValue(SfCalendarDatePicker.FirstDayOfWeekProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format in which the day of week is displayed.
        /// </summary>
        public string DayOfWeekFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.DayOfWeekFormatProperty); }
            // Like most calendar appearance properties here, it has no change callback and reaches
            // the popup calendar only through UpdateCalendarProperties when the flyout opens.
            set { SetValue(SfCalendarDatePicker.DayOfWeekFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum possible display mode selection.
        /// </summary>
        public CalendarDisplayMode MinDisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(SfCalendarDatePicker.MinDisplayModeProperty); }
            // Must not exceed MaxDisplayMode; assigning a larger value throws from
            // ValidateDisplayMode.
            set { SetValue(SfCalendarDatePicker.MinDisplayModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximum possible display mode selection.
        /// </summary>
        public CalendarDisplayMode MaxDisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(SfCalendarDatePicker.MaxDisplayModeProperty); }
            // Lowering it below MinDisplayMode throws; lowering it below DisplayMode pulls
            // DisplayMode down with it.
            set { SetValue(SfCalendarDatePicker.MaxDisplayModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format in which the day values are displayed within calendar.
        /// </summary>
        public string DayFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.DayFormatProperty); }
            // Passed unchanged to the calendar; the picker does not interpret it.
            set { SetValue(SfCalendarDatePicker.DayFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format in which the month values are displayed within calendar.
        /// </summary> 
        public string MonthFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.MonthFormatProperty); }
            // Passed unchanged to the calendar; the picker does not interpret it.
            set { SetValue(SfCalendarDatePicker.MonthFormatProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the format in which the month and year values will be displayed in month view. 
        /// </summary> 
        public string MonthHeaderFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.MonthHeaderFormatProperty); }
            // Passed unchanged to the calendar when the flyout opens.
            set { SetValue(SfCalendarDatePicker.MonthHeaderFormatProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the visibility of the dates in the adjacent months around the current month. 
        /// </summary> 
        public OutOfScopeVisibility OutOfScopeVisibility
        {
            get { return (OutOfScopeVisibility)GetValue(SfCalendarDatePicker.OutOfScopeVisibilityProperty); }
            // Passed unchanged to the calendar when the flyout opens.
            set { SetValue(SfCalendarDatePicker.OutOfScopeVisibilityProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the selection appearance of the <see cref="SfCalendar"/>. 
        /// </summary> 
        public SelectionHighlightMode SelectionHighlightMode
        {
            get { return (SelectionHighlightMode)GetValue(SfCalendarDatePicker.SelectionHighlightModeProperty); }
            // Passed unchanged to the calendar when the flyout opens.
            set { SetValue(SfCalendarDatePicker.SelectionHighlightModeProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the shape of a selected date in the <see cref="SfCalendar"/>. 
        /// </summary> 
        public SelectionShape SelectionShape
        {
            get { return (SelectionShape)GetValue(SfCalendarDatePicker.SelectionShapeProperty); }
            // Passed unchanged to the calendar when the flyout opens.
            set { SetValue(SfCalendarDatePicker.SelectionShapeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of weeks that will be shown in view of the month display mode.
        /// </summary>
        public int NumberOfWeeksInView
        {
            get { return (int)GetValue(SfCalendarDatePicker.NumberOfWeeksInViewProperty); }
            // Has no callback, so a change while the dropdown is open reaches the calendar only on
            // the next opening.
            set { SetValue(SfCalendarDatePicker.NumberOfWeeksInViewProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collection of dates that are not selectable.
        /// </summary>
        public DateTimeOffsetCollection BlackoutDates
        {
            get { return (DateTimeOffsetCollection)GetValue(BlackoutDatesProperty); }
            // The same collection instance is shared with the popup calendar, both on opening and
            // in OnBlackoutDatesChanged.
            set { SetValue(SfCalendarDatePicker.BlackoutDatesProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the value that indicates whether the week number will be shown in month view. 
        /// </summary> 
        public bool ShowWeekNumbers
        {
            get { return (bool)GetValue(SfCalendarDatePicker.ShowWeekNumbersProperty); }
            // Copied to the calendar together with WeekNumberFormat and WeekNumberRule when the
            // flyout opens.
            set { SetValue(SfCalendarDatePicker.ShowWeekNumbersProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the calendar week rule which defines the first week of the year. 
        /// </summary> 
        public CalendarWeekRule WeekNumberRule
        {
            get { return (CalendarWeekRule)GetValue(SfCalendarDatePicker.WeekNumberRuleProperty); }
            // Default FirstDay, a CalendarWeekRule value from System.Globalization.
            set { SetValue(SfCalendarDatePicker.WeekNumberRuleProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the format in which the week numbers will be shown. 
        /// </summary> 
        public string WeekNumberFormat
        {
            get { return (string)GetValue(SfCalendarDatePicker.WeekNumberFormatProperty); }
            // Passed unchanged to the calendar when the flyout opens.
            set { SetValue(SfCalendarDatePicker.WeekNumberFormatProperty, value); }
        }
        #endregion

        #region Internal method

        /// <summary>
        /// This method will updating the selected date property on selected date changing.
        /// </summary>
        internal void SetSelectedDate(DateTimeOffset? oldValue, DateTimeOffset? newValue)
        {
            // Compares the old and new values as nullable DateTimeOffset. If they are equal,
            // nothing happens: no SelectedDateChanging, no write and no SelectedDateChanged.
            // Every internal change of the date should go through this method so that
            // SelectedDateChanging can veto it. The exceptions are the clear paths, which call
            // SetValue directly.
            if (oldValue == newValue)
                return;
            // The changing event is built and raised only when a handler is attached.
            if (SelectedDateChanging != null)
            {
                // The handler sees both the proposed and the current value and can veto the change
                // through Cancel.
                DateChangingEventArgs eventargs = new DateChangingEventArgs() { NewDate = newValue, OldDate = oldValue };
                SelectedDateChanging(this, eventargs);
                // On veto, UpdateValues resets the handler's CurrentDate to the unchanged
                // SelectedDate and UpdateDisplayText redraws the text, so typed or picked input
                // reverts on screen.
                if (eventargs.Cancel)
                {
                    // Resets DateTimeHandlerValue to the unchanged SelectedDate and current
                    // bounds.
                    UpdateValues();
                    DateTimeHandlerValue.UpdateDisplayText();
                    return;
                }
            }
            // This check follows the changing event, so a handler can be told of a change to null
            // that is then dropped without SelectedDateChanged.
            if (newValue == null && !AllowNull)
                return;

            // Runs OnSelectedDateChanged, which may clamp the value again and re-enter this
            // method.
            SelectedDate = newValue;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Invoked whenever application code or internal processes call <see cref="FrameworkElement.ApplyTemplate"/>.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // The 'as' cast yields null when the attached flyout was replaced by a flyout of
            // another type; every later use checks for null.
            this.flyout = Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout;
            // Flow direction is applied to this border rather than to the whole control.
            rootBorder = this.GetTemplateChild("BorderElement") as Border;
            // Registers the AllowNull and EditMode callbacks and waits for the ContentPresenter to
            // load before the text box is used.
            InitializeValues();
            // Runs the calendar identifier logic now that rootBorder exists, so flow direction and
            // range clamping apply to the templated parts.
            OnCalendarIdentiferChanged();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Invoked when the accept button in the DropDown is clicked.
        /// </summary>
        protected override void OnAcceptButtonClicked()
        {
            // The calendar is null when the dropdown was never opened; then no date is taken from
            // it.
            if (this.sfCalendar != null)
            {
                // Goes through SetSelectedDate, so a SelectedDateChanging handler can still refuse
                // the picked date.
                SetSelectedDate(this.SelectedDate, this.sfCalendar.SelectedDate);
            }
            // In None mode the text box stays read-only, so only the selection highlight is
            // cleared.
            if (EditMode == DateTimeEditMode.None)
            {
                this.MaskTextBox.SelectionLength = 0;
                return;
            }
            else if (EditMode == DateTimeEditMode.TextBox)
            {
                // In TextBox mode the base helper manages focus and the method ends without
                // reselecting a field.
                DateTimePickerBase.UpdateTextBoxFocus(this.MaskTextBox);
                return;
            }
            // In All mode the handler reselects the current date field in the text box.
            this.DateTimeHandlerValue.HandleSelection();
        }

        /// <summary> 
        /// Returns class-specific <see cref="AutomationPeer"/> subclass to call the appropriate event peers for the <see cref="SfCalendarDatePicker"/>. 
        /// </summary> 
        /// <returns>A class-specific <see cref="AutomationPeer"/> subclass to call the appropriate event peers for the <see cref="SfCalendarDatePicker"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The automation peer is the picker specific type; RaiseSelectedDateChangedEvent later
            // casts whatever peer exists.
            return new CalendarDatePickerAutomationPeer(this);
        }

        /// <summary>
        /// This method will update the values to calendar popup calendar and themes based on DatePicker related properties.
        /// </summary>
        protected override void UpdateValues()
        {
            // Until OnContentPresenterLoaded finds the text box, callbacks only store their
            // values; OnContentPresenterLoaded calls this again once the box exists.
            if (MaskTextBox == null)
                return;
            base.UpdateValues();
            // Pushes the picker's properties into the handler that parses and formats the text box
            // contents.
            DateTimeHandlerValue.FormatString = DisplayDateFormat;
            DateTimeHandlerValue.CalendarIdentifier = CalendarIdentifier;
            // The clock identifier is fixed here and does not follow any property of the picker.
            DateTimeHandlerValue.ClockIdentifier = ClockIdentifiers.TwelveHour;
            // The handler's current date always restarts from SelectedDate here; the cancel path
            // in SetSelectedDate and the blackout path in UpdateDateOnLostFocus depend on this
            // reset.
            DateTimeHandlerValue.CurrentDate = SelectedDate;
            DateTimeHandlerValue.MaxDate = MaxDate;
            DateTimeHandlerValue.MinDate = MinDate;
        }

        /// <summary>
        /// Creates a new flyout to show the calendar on user interaction.
        /// </summary>
        protected override void AttachFlyout()
        {
            // ShouldConstrainToRootBounds false lets the popup extend beyond the bounds of the
            // window root.
            var flyout = new DropDownFlyout() { ShouldConstrainToRootBounds = false };
            // The calendar content starts with a zero border; OnFlyoutOpening later resolves it as
            // sfCalendar.
            flyout.Content = new SfCalendar() { BorderThickness = new Thickness(0) };
            // Stored as the attached flyout so OnApplyTemplate can read it back with
            // GetAttachedFlyout.
            Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase.SetAttachedFlyout(this, flyout);
        }

        /// <summary>
        /// Clearing the references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when called with disposing true.
            if (disposing)
            {
                // Detaches text box, clear button, content presenter and flyout handlers while the
                // references still exist.
                this.UnHookEvents();
                // After the first opening the resolved calendar is disposed; before it, the
                // calendar is still only the flyout content, which the else branch disposes.
                if (sfCalendar != null)
                {
                    sfCalendar.Dispose();
                    sfCalendar = null;
                }
                else if (this.flyout != null && this.flyout.Content is SfCalendar)
                {
                    (this.flyout.Content as SfCalendar)?.Dispose();
                }

                // References are cleared so the presenter, border and flyout content are no longer
                // held by this control.
                if (this.FlyoutPresenter != null)
                {
                    this.FlyoutPresenter = null;
                }
                if (this.rootBorder != null)
                {
                    this.rootBorder = null;
                }
                if (this.flyout != null)
                {
                    if (this.flyout.Content != null)
                    {
                        this.flyout.Content = null;
                    }
                    this.flyout = null;
                }
            }
            // The base class performs its own cleanup after these references are cleared.
            base.Dispose(disposing);
        }

        #endregion

        #region Events and Private Methods

        #region Property Changed Methods

        /// <summary>
        /// Static callback that forwards to the instance method, which clamps dates and sets flow
        /// direction and read-only state.
        /// </summary>
        private static void OnCalendarIdentifierChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfCalendarDatePicker)?.OnCalendarIdentiferChanged();
        }

        /// <summary>
        /// Runs after the value is already stored, so every step here sees the new SelectedDate.
        /// </summary>
        private static void OnSelectedDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfCalendarDatePicker datePicker = sender as SfCalendarDatePicker;
            if (datePicker != null)
            {
                // The 'as' conversion yields null for a null value as well as for any value that
                // is not a DateTimeOffset.
                var previous = args.OldValue as DateTimeOffset?;
                var current = args.NewValue as DateTimeOffset?;
                // Kept so UpdatePreviousValue can restore it when null is not allowed.
                datePicker.previousValue = previous;
                // Throws ArgumentOutOfRangeException when the new date is a blackout date; the
                // value has already been stored by then.
                datePicker.IsBlackOutDate(current, true);
                // Clamping calls SetSelectedDate, which re-enters this callback with the clamped
                // value before the steps below run for the original value.
                datePicker.ValidateMinMax();
                // For null this either empties the text or, when AllowNull is false, writes the
                // current date and selects it.
                datePicker.FormatValue(current);
                datePicker.UpdateValues();
                // SelectedDateChanged is raised only when a handler exists and the value actually
                // differs.
                if (datePicker.SelectedDateChanged != null)
                {
                    if (previous != current)
                    {
                        SelectedDateChangedEventArgs eventargs = new SelectedDateChangedEventArgs(previous, current);
                        datePicker.SelectedDateChanged(sender, eventargs);
                    }
                }
                // Display text is refreshed only for a non-null date; a null date leaves whatever
                // FormatValue put in the text box.
                if (datePicker.SelectedDate != null)
                {
                    datePicker.DateTimeHandlerValue.UpdateDisplayText();
                }
                // Notifies UI Automation clients of the new value.
                datePicker.RaiseSelectedDateChangedEvent(current);
                // Keeps the open or previously opened calendar in step with the picker.
                if (datePicker.sfCalendar != null)
                {
                    datePicker.sfCalendar.SelectedDate = current;
                }
            }
        }

        /// <summary>
        /// Shared by MinDate and MaxDate; args.Property tells which bound changed.
        /// </summary>
        private static void OnMinMaxDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfCalendarDatePicker datePicker = sender as SfCalendarDatePicker;
            if (datePicker != null)
            {
                // A new bound that equals a blackout date throws ArgumentOutOfRangeException.
                datePicker.IsBlackOutDate((DateTimeOffset?)args.NewValue, true);
                // Only date parts are compared. If MaxDate is set to a day before MinDate, MinDate
                // becomes that MaxDate; that assignment re-enters this callback for MinDate, where
                // the days are now equal, so nothing more changes.
                if (args.Property == SfCalendarDatePicker.MaxDateProperty)
                {
                    if (datePicker.MaxDate.Date < datePicker.MinDate.Date)
                        datePicker.MinDate = datePicker.MaxDate;
                }
                // Mirror rule: a MinDate whose day is after MaxDate's day drags MaxDate up to it.
                if (args.Property == SfCalendarDatePicker.MinDateProperty)
                {
                    if (datePicker.MinDate.Date > datePicker.MaxDate.Date)
                        datePicker.MaxDate = datePicker.MinDate;
                }
                // Clamps SelectedDate into the new range, which may raise SelectedDateChanging and
                // SelectedDateChanged.
                datePicker.ValidateMinMax();
                // Hands the new bounds to DateTimeHandlerValue.
                datePicker.UpdateValues();
            }
        }

        /// <summary>
        /// Reformats the text with the new DisplayDateFormat and redraws the handler's display
        /// text.
        /// </summary>
        private static void OnFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SfCalendarDatePicker datePicker = obj as SfCalendarDatePicker;
            if (datePicker != null)
            {
                // FormatValue reads DisplayDateFormat, which already holds the new value.
                datePicker.FormatValue(datePicker.SelectedDate);
                datePicker.UpdateValues();
                datePicker.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Only the text box's placeholder changes; nothing else depends on it.
        /// </summary>
        private static void OnPlaceHolderTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SfCalendarDatePicker datePicker = obj as SfCalendarDatePicker;
            if (datePicker != null)
            {
                if (datePicker.MaskTextBox != null)
                    datePicker.MaskTextBox.PlaceholderText = datePicker.PlaceholderText;
            }
        }

        /// <summary>
        /// Moves the item change subscription from the old collection to the new one and checks the
        /// selected date against it.
        /// </summary>
        private static void OnBlackoutDatesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfCalendarDatePicker dp = sender as SfCalendarDatePicker;
            DateTimeOffsetCollection oldCollection = args.OldValue as DateTimeOffsetCollection;
            DateTimeOffsetCollection newCollection = args.NewValue as DateTimeOffsetCollection;
            if (dp != null)
            {
                // Unsubscribing stops item changes in a replaced collection from re-checking the
                // date.
                if (oldCollection != null)
                {
                    oldCollection.CollectionChanged -= dp.OnBlackOutItemCollectionChanged;
                }

                // Without an opened calendar the collection is handed over later by
                // UpdateCalendarProperties.
                if (dp.sfCalendar != null)
                {
                    dp.sfCalendar.BlackoutDates = newCollection;
                }

                if (newCollection != null)
                {
                    newCollection.CollectionChanged += dp.OnBlackOutItemCollectionChanged;
                    // An empty collection cannot contain the date, so the check is skipped;
                    // otherwise a SelectedDate in the new collection throws.
                    if (newCollection.Any())
                    {
                        dp.IsBlackOutDate(dp.SelectedDate, true);
                    }
                }
            }
        }

        /// <summary>
        /// Static callback shared by MinDisplayMode and MaxDisplayMode.
        /// </summary>
        private static void OnMinMaxDisplayModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as SfCalendarDatePicker)?.ValidateDisplayMode();
        }

        /// <summary>
        /// Keeps MinDisplayMode no greater than MaxDisplayMode and DisplayMode between them.
        /// </summary>
        private void ValidateDisplayMode()
        {
            // Because each assignment is validated on its own, a new MinDisplayMode above the
            // current MaxDisplayMode throws even if MaxDisplayMode is about to be raised.
            if (this.MinDisplayMode > this.MaxDisplayMode)
            {
                throw new InvalidOperationException(minDisplayModeException);
            }

            // DisplayMode below the allowed range is pulled up to the minimum.
            if (this.DisplayMode < this.MinDisplayMode)
            {
                this.DisplayMode = this.MinDisplayMode;
            }

            // DisplayMode above the allowed range is pulled down to the maximum.
            if (this.DisplayMode > this.MaxDisplayMode)
            {
                this.DisplayMode = this.MaxDisplayMode;
            }
        }

        #endregion

        #region Calendar identifier method

        /// <summary>
        /// Language affects right-to-left detection, so the whole identifier routine runs again.
        /// </summary>
        private void OnLanguageChanged(DependencyObject sender, DependencyProperty dp)
        {
            OnCalendarIdentiferChanged();
        }

        /// <summary>
        /// Applies CalendarIdentifier and Language: read-only state, flow direction, and clamping
        /// of SelectedDate, MinDate and MaxDate to the supported range.
        /// </summary>
        private void OnCalendarIdentiferChanged()
        {
            // When GetCalendar yields null, nothing below runs and all settings keep their
            // previous state.
            var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            if (calendar == null)
                return;
            if (this.MaskTextBox != null)
            {
                // Typed input is allowed only for the Gregorian calendar; other calendars allow
                // picking from the dropdown only.
                var isGregorian = this.CalendarIdentifier == CalendarIdentifiers.Gregorian;
                this.MaskTextBox.IsReadOnly = !isGregorian;
            }
            // Flow direction is decided from the resolved calendar type and the culture.
            this.UpdateFlowDirection(calendar);
            //Info : Adding this code to prevent crash while switching from hebrew to hijri calendar
            if (this.SelectedDate != null)
            {
                // A selected date before the calendar's first supported date is moved up to it
                // through SetSelectedDate, which a changing handler can veto.
                if (calendar.GetMinSupportedDateTime().IsGreaterThan(this.SelectedDate.Value.Date))
                {
                    SetSelectedDate(this.SelectedDate, calendar.GetMinSupportedDateTime());
                }
            }
            // Checked again because the block above may already have changed SelectedDate.
            if (this.SelectedDate != null)
            {
                if (calendar.GetMaxSupportedDateTime().IsLesserThan(this.SelectedDate.Value.Date))
                {
                    SetSelectedDate(this.SelectedDate, calendar.GetMaxSupportedDateTime());
                }
            }

            // The bounds are narrowed only, never widened; each assignment runs
            // OnMinMaxDateChanged.
            if (calendar.GetMinSupportedDateTime().IsGreaterThan(MinDate.Date))
            {
                MinDate = calendar.GetMinSupportedDateTime();
            }

            if (calendar.GetMaxSupportedDateTime().IsLesserThan(MaxDate.Date))
            {
                MaxDate = calendar.GetMaxSupportedDateTime();
            }

            // Pushes the clamped values to the handler and redraws the text in the new calendar.
            UpdateValues();
            DateTimeHandlerValue.UpdateDisplayText();
        }

        /// <summary>
        /// Chooses rootBorder's flow direction from the calendar type and the culture named by
        /// Language.
        /// </summary>
        private void UpdateFlowDirection(System.Globalization.Calendar calendar)
        {
            // A FlowDirection set locally on the control wins: ReadLocalValue returns UnsetValue
            // only when no local value exists.
            if (rootBorder == null || this.ReadLocalValue(FrameworkElement.FlowDirectionProperty) != DependencyProperty.UnsetValue)
                return;
            // Right-to-left applies for the Hebrew, Hijri, UmAlQura and Persian calendars, or for
            // any culture whose TextInfo reads right to left.
            var isRtl = calendar is HebrewCalendar || calendar is HijriCalendar ||
                         calendar is UmAlQuraCalendar || calendar is PersianCalendar ||
                         CultureInfo.GetCultureInfo(this.Language).TextInfo.IsRightToLeft;
            // Otherwise the border follows the control's own FlowDirection.
            rootBorder.FlowDirection = isRtl ? FlowDirection.RightToLeft : this.FlowDirection;
        }

        /// <summary>
        /// Copies an explicit FlowDirection change onto rootBorder, replacing the direction
        /// UpdateFlowDirection chose.
        /// </summary>
        private void OnFlowDirectionChanged(DependencyObject sender, DependencyProperty dp)
        {
            if (rootBorder != null)
            {
                rootBorder.FlowDirection = this.FlowDirection;
            }
        }

        #endregion
        /// <summary>
        /// Turning AllowNull off while the date is null replaces the null with the previous value,
        /// or with the current date clamped to range.
        /// </summary>
        private void OnAllowNullValueChanged(object d, DependencyProperty e)
        {
            SfCalendarDatePicker datePicker = d as SfCalendarDatePicker;
            if (datePicker != null)
            {
                if (datePicker.SelectedDate == null && !datePicker.AllowNull)
                    datePicker.UpdatePreviousValue();
                // Refreshes the handler's state, since AllowNull may change how empty text is
                // treated.
                datePicker.UpdateValues();

            }
        }

        /// <summary>
        /// Makes the text box read-only in None mode and editable otherwise.
        /// </summary>
        private void OnEditModeChanged(object d, DependencyProperty e)
        {
            SfCalendarDatePicker datePicker = d as SfCalendarDatePicker;
            if (datePicker != null && datePicker.MaskTextBox != null)
            {
                // Unlike OnContentPresenterLoaded, this looks only at EditMode and not at
                // CalendarIdentifier.
                var isEditable = datePicker.EditMode != DateTimeEditMode.None;
                datePicker.MaskTextBox.IsReadOnly = !isEditable;
                datePicker.UpdateValues();
            }
        }

        /// <summary>
        /// Any add, remove or reset in BlackoutDates re-checks the date and throws when
        /// SelectedDate is now blacked out.
        /// </summary>
        private void OnBlackOutItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IsBlackOutDate(this.SelectedDate, true);
        }
        /// <summary>
        /// Steps the selected date field up or down with the mouse wheel.
        /// </summary>
        private void MaskTextBoxOnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            // Works only in All mode, with keyboard focus in the box and the box editable.
            if (this.EditMode != DateTimeEditMode.All || this.MaskTextBox.FocusState == FocusState.Unfocused ||
                this.MaskTextBox.IsReadOnly)
                return;
            // Delta zero or above counts as Up: for example 120 steps up and -120 steps down.
            VirtualKey virtualKey = e.GetCurrentPoint(this.MaskTextBox).Properties.MouseWheelDelta >= 0 ? VirtualKey.Up : VirtualKey.Down;
            if (!e.Handled)
            {
                // The event is marked handled only when the handler actually changed a field, so
                // an unchanged wheel can still scroll a parent.
                e.Handled = DateTimeHandlerValue.HandleUpDownKey(virtualKey == VirtualKey.Up);
            }
        }

        /// <summary>
        /// Unhooks first, so calling this on every content presenter load leaves a single
        /// subscription of each handler.
        /// </summary>
        private void HookEvents()
        {
            UnHookEvents();
            base.DropDownClosed += OnDropDownClosed;
            base.HookTextBoxEvents();
            if (MaskTextBox != null)
            {
                this.MaskTextBox.PreviewKeyDown += this.MaskTextBoxOnPreviewKeyDown;
                this.MaskTextBox.PointerWheelChanged += this.MaskTextBoxOnPointerWheelChanged;
                this.MaskTextBox.LostFocus += this.TextBoxOnLostFocus;
                // Passing true asks for PointerPressed even after the TextBox has already marked
                // the event handled.
                this.MaskTextBox.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler(this.MaskTextBoxOnPointerPressed), true);
            }
            // The clear button is searched anew in the visual tree; without one, clearing relies
            // only on keyboard paths.
            var button = Core.VisualTree.FindDescendantByName(this, ClearButtonName) as Button;
            if (button != null)
            {
                button.Click += ClearButtonOnClick;
            }
            if (this.flyout != null)
            {
                // The calendar is resolved and configured on each opening, not once at startup.
                this.flyout.Opening += OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Initializes Flyout events
        /// </summary>
        private void OnFlyoutOpening(object sender, object e)
        {
            // Nothing to configure when the flyout has no content.
            if (this.flyout?.Content == null)
                return;
            // Commits any typed text first, so the calendar opens on the date the user has just
            // entered.
            this.UpdateDateOnLostFocus();
            // The content is either the calendar itself, as AttachFlyout creates it, or a
            // container that holds a calendar somewhere below.
            sfCalendar = this.flyout.Content as SfCalendar;
            if (sfCalendar == null && this.flyout.Content is DependencyObject)
            {
                sfCalendar = Core.VisualTree.FindDescendant<SfCalendar>(this.flyout.Content as DependencyObject);
            }
            if (sfCalendar != null)
            {
                // GetChild returns the presenter hosting the flyout content; its Loaded event sets
                // sizes and flow direction.
                this.FlyoutPresenter = this.flyout.GetChild();
                if (this.FlyoutPresenter != null)
                {
                    // Removing before adding keeps one subscription per handler across repeated
                    // openings.
                    this.FlyoutPresenter.Loaded -= this.OnFlyoutPresenterLoaded;
                    this.FlyoutPresenter.KeyUp -= this.OnFlyoutPresenterKeyUp;
                    this.FlyoutPresenter.Loaded += this.OnFlyoutPresenterLoaded;
                    this.FlyoutPresenter.KeyUp += this.OnFlyoutPresenterKeyUp;
                }
                // Only a locally set FlowDirection is forced onto the calendar.
                if (this.ReadLocalValue(FrameworkElement.FlowDirectionProperty) != DependencyProperty.UnsetValue)
                    sfCalendar.FlowDirection = this.FlowDirection;
                if (this.CalendarItemPrepared != null)
                {
                    // The user's CalendarItemPrepared handler is attached straight to the
                    // calendar's ItemPrepared, so the calendar is the sender; remove-then-add
                    // keeps it single.
                    sfCalendar.ItemPrepared -= this.CalendarItemPrepared;
                    sfCalendar.ItemPrepared += this.CalendarItemPrepared;
                }

                // Copies every calendar setting from the picker before the calendar is shown.
                UpdateCalendarProperties();
                // Calendar selections flow back through OnCalendarSelectedDateChanged;
                // OnDropDownClosed removes this handler again.
                sfCalendar.SelectedDateChanged -= this.OnCalendarSelectedDateChanged;
                sfCalendar.SelectedDateChanged += this.OnCalendarSelectedDateChanged;
                // Paired with the removal in OnDropDownClosed, which keeps one ViewScrolled
                // subscription per open dropdown.
                sfCalendar.ViewScrolled += this.OnCalendarViewChanged;
            }
        }

        /// <summary>
        /// The method to be call while opening flyout to update that value to calendar.
        /// </summary>
        private void UpdateCalendarProperties()
        {
            // Copies picker settings to the calendar; called on each opening because most of them
            // have no change callbacks.
            if (this.sfCalendar != null)
            {
                // Language and identifier are set before the date bounds, so the bounds are read
                // in the intended calendar.
                this.sfCalendar.Language = this.Language;
                this.sfCalendar.CalendarIdentifier = this.CalendarIdentifier;
                this.sfCalendar.MinDate = this.MinDate;
                this.sfCalendar.MaxDate = this.MaxDate;
                this.sfCalendar.DisplayMode = this.DisplayMode;
                this.sfCalendar.FirstDayOfWeek = this.FirstDayOfWeek;
                this.sfCalendar.DayOfWeekFormat = this.DayOfWeekFormat;
                // If the calendar's current minimum is above the new maximum, the minimum is
                // lowered first; otherwise the maximum goes first, so raising the minimum never
                // passes it. Either order keeps a valid range valid after each single write.
                if (this.sfCalendar.MinDisplayMode > this.MaxDisplayMode)
                {
                    this.sfCalendar.MinDisplayMode = this.MinDisplayMode;
                    this.sfCalendar.MaxDisplayMode = this.MaxDisplayMode;
                }
                else
                {
                    this.sfCalendar.MaxDisplayMode = this.MaxDisplayMode;
                    this.sfCalendar.MinDisplayMode = this.MinDisplayMode;
                }
                this.sfCalendar.NumberOfWeeksInView = this.NumberOfWeeksInView;
                this.sfCalendar.DayFormat = this.DayFormat;
                this.sfCalendar.MonthHeaderFormat = this.MonthHeaderFormat;
                this.sfCalendar.MonthFormat = this.MonthFormat;
                this.sfCalendar.OutOfScopeVisibility = this.OutOfScopeVisibility;
                this.sfCalendar.SelectionShape = this.SelectionShape;
                this.sfCalendar.SelectionHighlightMode = this.SelectionHighlightMode;
                // The picker and calendar share the same collection instance.
                this.sfCalendar.BlackoutDates = this.BlackoutDates;
                this.sfCalendar.ShowWeekNumbers = this.ShowWeekNumbers;
                this.sfCalendar.WeekNumberFormat = this.WeekNumberFormat;
                this.sfCalendar.WeekNumberRule = this.WeekNumberRule;
                // Only a non-null date is pushed, and SetDisplayDate brings the view to that date.
                if (this.SelectedDate != null)
                {
                    this.sfCalendar.SelectedDate = this.SelectedDate;
                    this.sfCalendar.SetDisplayDate(this.sfCalendar.SelectedDate.Value);
                }
            }
        }

        /// <summary>
        /// Sizes the dropdown and aligns the flow direction of its buttons once the presenter is in
        /// the tree.
        /// </summary>
        private void OnFlyoutPresenterLoaded(object sender, RoutedEventArgs e)
        {
            // The accept and dismiss grid follows rootBorder, so its buttons mirror in
            // right-to-left calendars.
            var acceptDismissHostGrid = Core.VisualTree.FindDescendantByName(this.FlyoutPresenter, AcceptDismissHostGridName) as Grid;
            if (acceptDismissHostGrid != null && rootBorder != null)
            {
                acceptDismissHostGrid.FlowDirection = rootBorder.FlowDirection;
            }
            if (sfCalendar != null)
            {
                // NaN DropDownWidth keeps the calendar's own Width; presenter and calendar always
                // end up with the same width.
                var dropdownWidth = double.IsNaN(this.DropDownWidth) ? sfCalendar.Width : this.DropDownWidth;
                this.FlyoutPresenter.Width = sfCalendar.Width = dropdownWidth;
                if (!double.IsNaN(this.DropDownHeight))
                {
                    // For example, a DropDownHeight of 300 gives the calendar 259 when
                    // ShowDropDownButton is true, and 300 when it is false.
                    var height = this.ShowDropDownButton ? DropDownHeight - 41 : DropDownHeight;
                    sfCalendar.Height = height;
                }
            }
            // Resets the control's visual state to Normal once the dropdown has loaded.
            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Removes the calendar and presenter handlers added on opening, so a closed calendar
        /// cannot change the date.
        /// </summary>
        private void OnDropDownClosed(object sender, EventArgs e)
        {
            if (sfCalendar != null)
            {
                sfCalendar.SelectedDateChanged -= this.OnCalendarSelectedDateChanged;
                sfCalendar.ViewScrolled -= this.OnCalendarViewChanged;
                if (this.CalendarItemPrepared != null)
                {
                    sfCalendar.ItemPrepared -= this.CalendarItemPrepared;
                }
            }
            if (this.FlyoutPresenter != null)
            {
                this.FlyoutPresenter.KeyUp -= this.OnFlyoutPresenterKeyUp;
                FlyoutPresenter.Loaded -= OnFlyoutPresenterLoaded;
            }
            // Normal is restored only when focus has left the text box; a focused box keeps its
            // focused look.
            if (this.MaskTextBox != null && this.MaskTextBox.FocusState == FocusState.Unfocused)
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        /// <summary>
        /// Runs on every Loaded event, including when the control re-enters the tree.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Validates the license against this control's XamlRoot before anything else runs.
            LicenseHelper.ValidateLicense(this.XamlRoot, true);
            InitializeValues();
        }

        /// <summary>
        /// Called from both OnApplyTemplate and OnLoaded; registers the AllowNull and EditMode
        /// callbacks and waits for the ContentPresenter to load.
        /// </summary>
        private void InitializeValues()
        {
            this.allowNullValueToken = this.RegisterPropertyChangedCallback(DateTimePickerBase.AllowNullProperty, new DependencyPropertyChangedCallback(this.OnAllowNullValueChanged));
            this.editModeToken = this.RegisterPropertyChangedCallback(DateTimePickerBase.EditModeProperty, new DependencyPropertyChangedCallback(this.OnEditModeChanged));
            // The first ContentPresenter in the template signals when the text box exists; the
            // handler is removed first so repeated calls keep one subscription.
            var contentPresenter = Core.VisualTree.FindDescendant<ContentPresenter>(this);
            if (contentPresenter != null)
            {
                contentPresenter.Loaded -= this.OnContentPresenterLoaded;
                contentPresenter.Loaded += this.OnContentPresenterLoaded;
            }
        }

        /// <summary>
        /// Finishes setup once the text box exists: placeholder, read-only state, text, event
        /// hooks, handler values, range clamping and visual state.
        /// </summary>
        private void OnContentPresenterLoaded(object sender, RoutedEventArgs e)
        {
            // An existing MaskTextBox is reused; otherwise the first TextBox below this control is
            // taken.
            this.MaskTextBox = this.MaskTextBox ?? Core.VisualTree.FindDescendant<TextBox>(this);
            if (this.MaskTextBox != null)
            {
                this.MaskTextBox.PlaceholderText = this.PlaceholderText;
                var isGregorian = this.CalendarIdentifier == CalendarIdentifiers.Gregorian;
                // Typing is allowed only when EditMode is not None and the calendar is Gregorian.
                var isEditableTextBox = this.EditMode != DateTimeEditMode.None && isGregorian;
                this.MaskTextBox.IsReadOnly = !isEditableTextBox;
                // Formatting first writes the text, and for null with AllowNull off it selects the
                // current date.
                FormatValue(SelectedDate);
                // Handlers are hooked after the text is set, and UnHookEvents inside HookEvents
                // removes earlier subscriptions.
                HookEvents();
                UpdateValues();
                // Clamping runs after UpdateValues, so any correction passes through
                // SetSelectedDate with the handler already filled.
                ValidateMinMax();
                UpdateVisualState();
                this.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Clears the date when nulls are allowed, and empties the text in TextBox mode.
        /// </summary>
        private void ClearButtonOnClick(object sender, RoutedEventArgs e)
        {
            // Remembered so UpdatePreviousValue can bring the date back if a null later has to be
            // replaced.
            previousValue = this.SelectedDate;
            if (this.AllowNull)
            {
                // Uses SetValue directly, so SelectedDateChanging is not raised for a clear; with
                // AllowNull off the date stays.
                this.SetValue(SelectedDateProperty, null);
            }
            // In TextBox mode the text is emptied even when AllowNull is off;
            // UpdateDateOnLostFocus later decides what that empty text means.
            if (this.EditMode == DateTimeEditMode.TextBox)
                this.MaskTextBox.Text = string.Empty;
            // Keeps the handler's display text equal to what the box shows.
            DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
        }

        /// <summary>
        /// Reverses HookEvents and also drops the ContentPresenter Loaded handler added by
        /// InitializeValues.
        /// </summary>
        private void UnHookEvents()
        {
            base.DropDownClosed -= OnDropDownClosed;
            var contentPresenter = Core.VisualTree.FindDescendant<ContentPresenter>(this);
            if (contentPresenter != null)
            {
                contentPresenter.Loaded -= this.OnContentPresenterLoaded;
            }
            base.UnHookTextBoxEvents();
            if (MaskTextBox != null)
            {
                this.MaskTextBox.PreviewKeyDown -= this.MaskTextBoxOnPreviewKeyDown;
                this.MaskTextBox.PointerWheelChanged -= this.MaskTextBoxOnPointerWheelChanged;
                this.MaskTextBox.LostFocus -= this.TextBoxOnLostFocus;
                // A fresh delegate removes the earlier one because delegates to the same method on
                // the same target compare equal.
                this.MaskTextBox.RemoveHandler(UIElement.PointerPressedEvent, new PointerEventHandler(this.MaskTextBoxOnPointerPressed));
            }
            var button = Core.VisualTree.FindDescendantByName(this, ClearButtonName) as Button;
            if (button != null)
            {
                button.Click -= ClearButtonOnClick;
            }
            if (this.flyout != null)
            {
                this.flyout.Opening -= OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Clamps SelectedDate into MinDate..MaxDate and then into the range the active calendar
        /// supports; a null date is left alone.
        /// </summary>
        private void ValidateMinMax()
        {
            if (this.SelectedDate != null)
            {
                var value = this.SelectedDate.Value;
                // The calendar may be null, in which case only the user bounds are checked.
                var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);

                // The user bounds are checked first; the calendar range is checked only when the
                // date already lies within them.
                if (value.IsLesserThan(MinDate))
                {
                    // Re-enters OnSelectedDateChanged, which calls this method again with the
                    // clamped date; a vetoing SelectedDateChanging handler leaves the old date.
                    SetSelectedDate(this.SelectedDate, MinDate); 
                } 
                else if (value.IsGreaterThan(MaxDate))
                {
                    SetSelectedDate(this.SelectedDate, MaxDate);
                }
                else if (calendar != null)
                {
                    if (value.IsLesserThan(calendar.GetMinSupportedDateTime()))
                    {
                        SetSelectedDate(this.SelectedDate, calendar.GetMinSupportedDateTime()); 
                    }
                    else if (value.IsGreaterThan(calendar.GetMaxSupportedDateTime()))
                    {
                        SetSelectedDate(this.SelectedDate, calendar.GetMaxSupportedDateTime());
                    }
                }
            }
        }

        /// <summary>
        /// Writes the text box from a date, replacing a null with an empty text or with the current
        /// date, depending on AllowNull.
        /// </summary>
        private void FormatValue(DateTimeOffset? value)
        {
            // No text box yet means nothing to write; OnContentPresenterLoaded calls this again
            // later.
            if (MaskTextBox == null)
                return;
            // IsValidDate returns an array whose first element is a success flag and whose second
            // is the parsed date.
            object[] setDate = null;
            // The date is rendered with the current UI culture's format info and parsed back by
            // the handler to check it.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
                setDate = this.DateTimeHandlerValue.IsValidDate(value.Value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat));
            // A null date has no text to format, so AllowNull decides the result.
            if (value == null)
            {
                if (this.AllowNull)
                {
                    this.MaskTextBox.Text = string.Empty;
                    // When SelectedDate is already null the values match and SetSelectedDate does
                    // nothing.
                    SetSelectedDate(this.SelectedDate, null);
                }
                else
                {
                    // With nulls not allowed the current date and time is shown and selected; the
                    // callback then clamps it into MinDate..MaxDate.
                    this.MaskTextBox.Text = DateTime.Now.ToString(this.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
                    SetSelectedDate(this.SelectedDate, DateTimeOffset.Now);
                }
            }
            else if (setDate != null && (bool)setDate[0])
            {
                var valueDate = (DateTimeOffset)setDate[1];
                // Displays the parsed date with DisplayDateFormat in the current UI culture.
                this.MaskTextBox.Text = valueDate.ToString(this.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
            }
        }

        /// <summary>
        /// Commits the typed text, then restores the Normal state unless the dropdown presenter is
        /// loaded.
        /// </summary>
        private void TextBoxOnLostFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateDateOnLostFocus();
            // While the dropdown is showing, focus moving into it must not drop the focused look.
            if (this.FlyoutPresenter != null && this.FlyoutPresenter.IsLoaded)
            {
                return;
            }
            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Turns the text box contents into SelectedDate according to EditMode and AllowNull, then
        /// redraws and syncs the calendar.
        /// </summary>
        private void UpdateDateOnLostFocus()
        {
            // Parses the raw text; the result may be null or hold a failure flag.
            var setDate = this.DateTimeHandlerValue.IsValidDate(this.MaskTextBox.Text);
            // Treats a null result, an empty array or a first element that is not a bool as
            // invalid.
            var isValid = (setDate?.FirstOrDefault() ?? false) as bool? ?? false;
            // TextBox mode with valid, non-empty text takes the typed date.
            if (this.EditMode == DateTimeEditMode.TextBox && !string.IsNullOrEmpty(this.MaskTextBox.Text) &&
                isValid)
            {
                // The parsed date is the second element; DateTimeOffset.MinValue stands in when it
                // is missing or of another type.
                var date = (setDate?.ElementAtOrDefault(1) ?? DateTimeOffset.MinValue) as DateTimeOffset? ?? DateTimeOffset.MinValue;
                // A typed blackout date is ignored silently here, since throwError is false; the
                // old date stays.
                if (!IsBlackOutDate(date, false))
                {
                    // Out-of-range typing is clamped, not rejected: a typed date before MinDate
                    // selects MinDate.
                    if (date.IsLesserThan(this.MinDate))
                        SetSelectedDate(this.SelectedDate, this.MinDate);
                    else if (date.IsGreaterThan(this.MaxDate))
                        SetSelectedDate(this.SelectedDate, this.MaxDate);
                    else
                        SetSelectedDate(this.SelectedDate, date);
                }
            }
            else if (string.IsNullOrEmpty(this.MaskTextBox.Text) && this.AllowNull)
            {
                SetSelectedDate(this.SelectedDate, null);
            }
            else if (this.EditMode == DateTimeEditMode.All)
            {
                this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
                // A blackout date is not committed; UpdateValues instead resets the handler to the
                // unchanged SelectedDate.
                if (!IsBlackOutDate(DateTimeHandlerValue.CurrentDate, false))
                {
                    SetSelectedDate(this.SelectedDate, DateTimeHandlerValue.CurrentDate);
                }
                else
                {
                    UpdateValues();
                }
            }
            // A null date always leaves an empty text box.
            if (SelectedDate == null)
            {
                MaskTextBox.Text = string.Empty;
                DateTimeHandlerValue.DisplayText = MaskTextBox.Text;
            }
            // Validates and redraws the fields once more after any change above.
            DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
            DateTimeHandlerValue.UpdateDisplayText();
            // An already resolved calendar is kept in step with the final date and bounds.
            if (this.sfCalendar != null)
            {
                this.sfCalendar.SelectedDate = this.SelectedDate;
                this.sfCalendar.MinDate = this.MinDate;
                this.sfCalendar.MaxDate = this.MaxDate;
            }
        }

        /// <summary>
        /// Returns true when the date equals any blackout date; with throwError it throws
        /// ArgumentOutOfRangeException instead.
        /// </summary>
        private bool IsBlackOutDate(DateTimeOffset? date, bool throwError)
        {
            // A null date or a null collection can never match.
            if (date != null && BlackoutDates != null)
            {
                // Stops at the first match, so duplicate blackout entries behave like one.
                foreach (DateTimeOffset blackoutDate in this.BlackoutDates)
                {
                    if (blackoutDate.IsEqualTo(date.Value))
                    {
                        if (throwError)
                            throw new ArgumentOutOfRangeException(blackoutDateExceptionMessage);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Routes keys by EditMode: TextBox mode commits on Enter or Tab, and All mode edits the
        /// date field by field.
        /// </summary>
        private void MaskTextBoxOnPreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (EditMode == DateTimeEditMode.TextBox)
            {
                // Enter and Tab commit the typed text; Tab is not marked handled, so focus still
                // moves.
                if (e.Key == VirtualKey.Enter || e.Key == VirtualKey.Tab)
                {
                    UpdateDateOnLostFocus();
                    return;
                }
            }
            // Field editing runs only in All mode while the box accepts input.
            if (EditMode == DateTimeEditMode.All && !this.MaskTextBox.IsReadOnly)
            {
                // With the whole text selected and nulls allowed, Back or Delete clears the date.
                if (!string.IsNullOrEmpty(MaskTextBox.SelectedText) && MaskTextBox.SelectedText.Length == MaskTextBox.Text.Length
                    && this.AllowNull
                   )
                {
                    if (e.Key == VirtualKey.Back || e.Key == VirtualKey.Delete)
                    {
                        // Uses SetValue directly, so SelectedDateChanging is not raised.
                        SetValue(SelectedDateProperty, null);
                        e.Handled = true;
                        return;
                    }
                }
                // The key is converted to a short and passed to GetKeyCode; the result holds the
                // typed character first and a bool flag second.
                var keyValue = this.DateTimeHandlerValue.GetKeyCode(Convert.ToInt16(e.Key, CultureInfo.CurrentUICulture.DateTimeFormat));
                char keyCode = (char)keyValue[0];
                var isNumberMatched = (bool)keyValue[1];


                // A digit typed over a fully selected text starts a fresh edit.
                if (Regex.IsMatch(keyCode.ToString(CultureInfo.CurrentUICulture), "[0-9]{1,}") && MaskTextBox.SelectedText.Length == MaskTextBox.Text.Length)
                {
                    // With no date, or with nulls not allowed, an empty box first gets a starting
                    // date and its first field selected.
                    if (this.SelectedDate == null || !this.AllowNull)
                    {
                        if (string.IsNullOrEmpty(MaskTextBox.Text))
                        {
                            // Restores the previous date, or the current date clamped to range.
                            UpdatePreviousValue();
                            this.DateTimeHandlerValue.SelectionStart = 0;
                            this.DateTimeHandlerValue.HandleSelection();
                        }
                    }
                    // Validates the current field for this key, then calls HandleLeftRightKey with
                    // true.
                    this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                    this.DateTimeHandlerValue.HandleLeftRightKey(true);
                }
                // With a date present, digits are checked against the mask, and the returned flag
                // decides whether the TextBox sees the key.
                if (!string.IsNullOrEmpty(keyCode.ToString(CultureInfo.CurrentUICulture)) && Regex.IsMatch(keyCode.ToString(CultureInfo.CurrentUICulture), "[0-9]{1,}"))
                {
                    if (this.SelectedDate != null && !string.IsNullOrEmpty(MaskTextBox.Text))
                    {
                        e.Handled = this.DateTimeHandlerValue.MatchWithMask(keyCode.ToString());
                    }
                }
                else
                {
                    // Non-digit keys go to the handler, whose result decides whether the TextBox
                    // sees them.
                    e.Handled = this.DateTimeHandlerValue.HandlePreviewKeyDown(e, keyCode.ToString());
                    // Over a fully selected text, a matched key without Ctrl or Shift also
                    // validates the field.
                    if (!string.IsNullOrEmpty(this.MaskTextBox.SelectedText) && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length && isNumberMatched &&
                        !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down) &&
                        !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down))
                    {
                        // The only case skipped is Down while the menu key is held.
                        if (!e.KeyStatus.IsMenuKeyDown || e.Key != VirtualKey.Down)
                        {
                            this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                            this.DateTimeHandlerValue.HandleLeftRightKey(true);
                        }
                    }
                }
                // A null date with nulls allowed keeps the box empty and swallows the key, except
                // Tab so focus can leave.
                if (this.SelectedDate == null && this.AllowNull && e.Key != VirtualKey.Tab)
                {
                    this.MaskTextBox.Text = string.Empty;
                    DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
                    e.Handled = true;
                }
                // Ctrl+Tab is swallowed and reselects the current field instead of moving focus.
                if (DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down)
                    && (e.Key == VirtualKey.Tab))
                {
                    this.DateTimeHandlerValue.HandleSelection();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Gives a null date a value: the remembered previous date when there is one, else the
        /// current date clamped into MinDate..MaxDate.
        /// </summary>
        private void UpdatePreviousValue()
        {
            if (this.previousValue != null)
            {
                SetSelectedDate(this.SelectedDate, this.previousValue);
            }
            else
            {
                var value = DateTimeOffset.Now;
                // For example, if the current date lies after MaxDate, MaxDate is selected.
                if (value.IsLesserThan(MinDate))
                    SetSelectedDate(this.SelectedDate, MinDate);
                else if (value.IsGreaterThan(MaxDate))
                    SetSelectedDate(this.SelectedDate, MaxDate);
                else
                    SetSelectedDate(this.SelectedDate, value);
            }
            // The display text is refreshed only when nulls are not allowed.
            if (!this.AllowNull)
            {
                this.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// In All mode a click validates the fields while keeping the caret where the user clicked.
        /// </summary>
        private void MaskTextBoxOnPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (EditMode != DateTimeEditMode.All || MaskTextBox.IsReadOnly)
                return;
            if (this.MaskTextBox != null && !string.IsNullOrEmpty(MaskTextBox.Text))
            {
                // SelectionStart is saved and restored around validation so the click position
                // survives it.
                var selectionStart = this.MaskTextBox.SelectionStart;
                this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
                this.MaskTextBox.SelectionStart = selectionStart;
            }
        }

        /// <summary>
        /// Without submit buttons, picking a date in the calendar commits it and closes the
        /// dropdown; with them, the accept button or Enter commits.
        /// </summary>
        private void OnCalendarSelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            if (this.sfCalendar != null && !this.ShowSubmitButtons)
            {
                SetSelectedDate(this.SelectedDate, this.sfCalendar.SelectedDate);
                this.CloseDropDown();
            }
        }

        /// <summary>
        /// Copies the calendar's display mode back after scrolling, so the next opening starts in
        /// the same mode; ValidateDisplayMode does not run because DisplayMode has no callback.
        /// </summary>
        private void OnCalendarViewChanged(object sender, CancelEventArgs e)
        {
            if (this.sfCalendar != null && this.DisplayMode != this.sfCalendar.DisplayMode)
            {
                this.DisplayMode = this.sfCalendar.DisplayMode;
            }
        }

        /// <summary>
        /// With submit buttons, Enter commits the calendar's selection; the dropdown is not closed
        /// here.
        /// </summary>
        private void OnFlyoutPresenterKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (this.sfCalendar != null && (e.Key == VirtualKey.Enter && this.ShowSubmitButtons))
            {
                SetSelectedDate(this.SelectedDate, this.sfCalendar.SelectedDate);
            }
        }

        /// <summary>
        /// Raises the automation event only when a client listens and the element's peer is a
        /// CalendarAutomationPeer.
        /// </summary>
        void RaiseSelectedDateChangedEvent(DateTimeOffset? newValue)
        {
            // UIAutomation event notification
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // FromElement returns the peer created through OnCreateAutomationPeer, or null
                // when none exists.
                var peer = FrameworkElementAutomationPeer.FromElement(this);
                if (peer != null)
                {
                    // The cast decides which peer type receives the notification; any other peer
                    // type gets no event.
                    var eventpeer = peer as CalendarAutomationPeer;
                    if (eventpeer != null)
                    {
                        eventpeer.RaiseSelectedDateChangedEvent(newValue);
                    }
                }
            }
        }
        #endregion
    }
}
