using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Syncfusion.UI.Xaml.Core;
using Syncfusion.Core.WinUI;
using Windows.Globalization;
using Windows.System;
using Windows.UI.Core;
using DatePickerAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.DatePickerAutomationPeer;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The <see cref="SfDatePicker" /> control displays a date from a list of dates.
    /// </summary>
    public class SfDatePicker : DateTimePickerBase
    {
        private DateTimeOffset? previousValue;

        private long languageProperty;

        private long flowDirectionProperty;

        private long allowNullValueProperty;

        private long editModeProperty;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfDatePicker" /> class.
        /// </summary>
        public SfDatePicker()
        {
            this.DefaultStyleKey = typeof(SfDatePicker);

            AttachFlyout();

            DateTimeHandlerValue = new DateTimeHandler();

            this.Loaded += OnLoaded;
            this.GotFocus += OnGotFocus;
        }

        #endregion

        #region Events
        /// <summary>
        /// Occurs when the <see cref="SelectedDate"/> is changing.
        /// </summary>
        public event EventHandler<DateChangingEventArgs> SelectedDateChanging;

        /// <summary>
        /// Occurred when the selected date value was changed in the control <see cref="SfDatePicker"/>.
        /// </summary>
        public event EventHandler<SelectedDateTimeChangedEventArgs> SelectedDateChanged;

        /// <summary>
        /// Occurs when the date picker field has been prepared.
        /// </summary>
        public event EventHandler<DateTimeFieldPreparedEventArgs> DateFieldPrepared;

        /// <summary>
        /// Occurs when the field item of the date picker has been prepared.
        /// </summary>
        public event EventHandler<DateTimeFieldItemPreparedEventArgs> DateFieldItemPrepared;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the currently selected date.
        /// </summary>
        /// <value>The currently selected date.</value>
        public DateTimeOffset? SelectedDate
        {
            get => (DateTimeOffset?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        /// <summary>
        /// Gets or sets the minimum date.
        /// </summary>
        /// <value>The minimum date.</value>
        public DateTimeOffset MinDate
        {
            get => (DateTimeOffset)GetValue(MinDateProperty);
            set => SetValue(MinDateProperty, value);
        }

        /// <summary>
        /// Gets or sets the maximum date.
        /// </summary>
        /// <value>The maximum date.</value>
        public DateTimeOffset MaxDate
        {
            get => (DateTimeOffset)GetValue(MaxDateProperty);
            set => SetValue(MaxDateProperty, value);
        }

        /// <summary>
        /// Gets or sets the date display format.
        /// </summary>
        /// <value>The date display format.</value>
        public string DisplayDateFormat
        {
            get => (string)GetValue(DisplayDateFormatProperty);
            set => SetValue(DisplayDateFormatProperty, value);
        }

        /// <summary>
        /// Gets or sets the day format when drop down opens.
        /// </summary>
        /// <value> The value which holds the day format.</value>
        /// <remarks> The default value is "{}{day.integer}".</remarks>
        public string DayFormat
        {
            get => (string)GetValue(DayFormatProperty);
            set => SetValue(DayFormatProperty, value);
        }

        /// <summary>
        /// Gets or sets the month format when drop down opens.
        /// </summary>
        /// <value> The value which holds the month format.</value>
        /// <remarks> The default value is "{}{month.abbreviated}".</remarks>
        public string MonthFormat
        {
            get => (string)GetValue(MonthFormatProperty);
            set => SetValue(MonthFormatProperty, value);
        }

        /// <summary>
        /// Gets or sets the year format when drop down opens.
        /// </summary>
        /// <value> The value which holds the year format.</value>
        /// <remarks> The default value is "{}{year.full}".</remarks>
        public string YearFormat
        {
            get => (string)GetValue(YearFormatProperty);
            set => SetValue(YearFormatProperty, value);
        }

        /// <summary>
        ///Gets or sets the number of items that will be displayed in the drop-down list, at any given time.
        /// </summary>
        public int VisibleItemsCount
        {
            get => (int)GetValue(VisibleItemsCountProperty);
            set => SetValue(VisibleItemsCountProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show column headers].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [month column] should be shown; otherwise, <c>false</c>.
        /// </value>
        public bool ShowColumnHeaders
        {
            get => (bool)GetValue(ShowColumnHeadersProperty);
            set => SetValue(ShowColumnHeadersProperty, value);
        }

        /// <summary>
        /// Gets or sets the width of the items at an time. 
        /// </summary>
        /// <value>
        /// The width of the items.
        /// </value>
        public double ItemWidth
        {
            get => (double)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        /// <summary>
        /// Gets or sets the minimum width of the items.
        /// </summary> 
        public double MinItemWidth
        {
            get => (double)GetValue(MinItemWidthProperty);
            set => SetValue(MinItemWidthProperty, value);
        }

        /// <summary>
        ///Gets or sets the maximum width of the items.
        /// </summary> 
        public double MaxItemWidth
        {
            get => (double)GetValue(MaxItemWidthProperty);
            set => SetValue(MaxItemWidthProperty, value);
        }

        /// <summary>
        /// Gets or sets the height of the items at an time.
        /// </summary>
        /// <value>
        /// The height of the items.
        /// </value>
        public double ItemHeight
        {
            get => (double)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        /// <summary>
        /// Gets or sets the template used to display the content of the control's header.
        /// </summary>
        public DataTemplate DropDownHeaderTemplate
        {
            get => (DataTemplate)GetValue(DropDownHeaderTemplateProperty);
            set => SetValue(DropDownHeaderTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the content for the control's header.
        /// </summary>
        public object DropDownHeader
        {
            get => GetValue(DropDownHeaderProperty);
            set => SetValue(DropDownHeaderProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [Show Header] should be shown; otherwise, <c>false</c>.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [Show Header] should be shown; otherwise, <c>false</c>.
        /// </value>
        public bool ShowDropDownHeader
        {
            get => (bool)GetValue(ShowDropDownHeaderProperty);
            set => SetValue(ShowDropDownHeaderProperty, value);
        }


        /// <summary>
        /// Gets or sets the Placeholder text for the <see cref="SfDatePicker"/>.
        /// </summary>
        /// <value>
        /// The value which holds placeholder text.
        /// </value>
        /// <remarks> The default value is "Select a date".</remarks>
        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        /// <summary>
        /// Gets or sets the data template used to visualize a column's items.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Style"/> that is used when rendering the item container.
        /// </summary>
        public Style ItemContainerStyle
        {
            get => (Style)GetValue(ItemContainerStyleProperty);
            set => SetValue(ItemContainerStyleProperty, value);
        }

        /// <summary>
        /// Gets or sets the data template selector used to visualize the items of the drop-down portion.
        /// </summary>
        public DataTemplateSelector ItemTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty);
            set => SetValue(ItemTemplateSelectorProperty, value);
        }

        /// <summary>
        /// Gets or sets the blackout dates in the <see cref="SfDatePicker"/>. 
        /// </summary>
        public DateTimeOffsetCollection BlackoutDates
        {
            get => (DateTimeOffsetCollection)GetValue(BlackoutDatesProperty);
            set => SetValue(BlackoutDatesProperty, value);
        }

        /// <summary>
        /// Gets or sets the current calendar type used by the DatePicker.
        /// </summary>
        /// <remarks>The default value is GregorianCalendar.</remarks>
        /// <example>This example sets the calendar to GregorianCalendar.
        /// <code lang="c#">
        /// datePicker.CalendarIdentifier = Windows.Globalization.CalendarIdentifiers.Gregorian;
        /// </code>
        /// <code lang="xaml">
        /// <![CDATA[
        ///     <syncfusion:SfDatePicker x:Name="datePicker"
        ///                          CalendarIdentifier=" Windows.Globalization.CalendarIdentifiers.Gregorian" />
        ///]]>
        /// </code>
        /// 
        /// N> Supported Calendar Identifiers are Gregorian, Hebrew, Hijri, Japanese, Korean, Persian, Taiwan, Thai, UmAlQura
        /// </example>
        public string CalendarIdentifier
        {
            get => (string)GetValue(CalendarIdentifierProperty);
            set => SetValue(CalendarIdentifierProperty, value);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Overrides to add the check whether <see cref="SelectedDate"/> is null.
        /// </summary>
        /// <param name="oldValue">The old datetime value.</param>
        /// <param name="newValue">The new datetime value.</param>
        internal void SetSelectedDate(DateTimeOffset? oldValue, DateTimeOffset? newValue)
        {
            // Equal values, including two nulls, are ignored, so no changing event fires and no
            // write occurs.
            if (oldValue == newValue)
            {
                return;
            }

            // The changing event runs only when someone subscribed. It is the one chance to veto a
            // new date before the property is written.
            if (this.SelectedDateChanging != null)
            {
                DateChangingEventArgs dateEventArgs = new DateChangingEventArgs
                {
                    NewDate = newValue,
                    OldDate = oldValue
                };

                this.SelectedDateChanging(this, dateEventArgs);

                // On cancel the handler state and text are rebuilt from the unchanged property.
                // Any typed or spun value shown to the user is reverted to the current
                // SelectedDate.
                if (dateEventArgs.Cancel)
                {
                    this.UpdateValues();
                    this.DateTimeHandlerValue.UpdateDisplayText();
                    return;
                }
            }

            // Writing the property triggers OnSelectedDateChanged, which validates, formats and
            // raises SelectedDateChanged.
            this.SelectedDate = newValue;
        }

        /// <summary>
        /// Overrides to customize the action while applying the template.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // Callbacks and the presenter hook must exist before the calendar settings are applied
            // to the template parts.
            this.InitializeValues();
            this.OnCalendarIdentiferChanged();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Overrides to customize the UI Automation peer for <see cref="SfDatePicker"/>.
        /// </summary>
        /// <returns>The automation peer for <see cref="SfDatePicker"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new DatePickerAutomationPeer(this);
        }

        /// <summary>
        /// Overrides to add the check whether selected item is blacked out item and to update previous item.
        /// </summary>
        protected override void OnAcceptButtonClicked()
        {
            DateTimeSpinnerBase dateTimeSpinner = this.GetDateTimeSpinner();

            // A blocked spinner item is never committed, but the focus and selection handling
            // below still runs.
            if (dateTimeSpinner != null && !dateTimeSpinner.IsSelectedItemBlocked())
            {
                this.SetSelectedDate(this.SelectedDate, dateTimeSpinner.SelectedDateTime);
            }

            // After committing, the text box is restored to match the edit mode: no selection when
            // read-only, focus for Normal, field selection for Mask.
            if (this.EditMode == DateTimeEditMode.None)
            {
                this.MaskTextBox.SelectionLength = 0;
            }
            else if (this.EditMode == DateTimeEditMode.Normal)
            {
                UpdateTextBoxFocus(this.MaskTextBox);
            }
            else
            {
                this.DateTimeHandlerValue.HandleSelection();
            }
        }

        /// <inheritdoc/>
        protected override void UpdateValues()
        {
            // Before the template supplies a text box there is nothing to sync, so the handler
            // keeps its old settings.
            if (MaskTextBox == null)
            {
                return;
            }

            base.UpdateValues();

            this.DateTimeHandlerValue.FormatString = this.DisplayDateFormat;
            this.DateTimeHandlerValue.CurrentDate = this.SelectedDate;
            this.DateTimeHandlerValue.CalendarIdentifier = this.CalendarIdentifier;
            // The date picker always uses the twelve-hour clock identifier. Only the date part is
            // shown.
            this.DateTimeHandlerValue.ClockIdentifier = ClockIdentifiers.TwelveHour;
            this.DateTimeHandlerValue.MaxDate = this.MaxDate;
            this.DateTimeHandlerValue.MinDate = this.MinDate;
        }

        /// <inheritdoc/>
        protected override void AttachFlyout()
        {
            base.AttachFlyout();
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Events are unhooked while the text box and flyout are still reachable. The
                // references are cleared afterwards.
                this.UnHookEvents();
                UnregisterPropertyChangedCallback(LanguageProperty, this.languageProperty);
                UnregisterPropertyChangedCallback(FlowDirectionProperty, this.flowDirectionProperty);
                UnregisterPropertyChangedCallback(AllowNullProperty, this.allowNullValueProperty);
                UnregisterPropertyChangedCallback(EditModeProperty, this.editModeProperty);
                var dateTimeSpinnerBase = this.GetDateTimeSpinner();
                var flyout = this.GetFlyout();
                if (dateTimeSpinnerBase != null)
                {
                    dateTimeSpinnerBase.Dispose();
                }

                if (this.DateTimeHandlerValue != null)
                {
                    this.DateTimeHandlerValue = null;
                }

                if (this.MaskTextBox != null)
                {
                    this.MaskTextBox = null;
                }

                if (this.FlyoutPresenter != null)
                {
                    this.FlyoutPresenter = null;
                }

                if (flyout != null)
                {
                    if (flyout.Content != null)
                    {
                        flyout.Content = null;
                    }

                    flyout = null;
                }

                if (this.previousValue != null)
                {
                    this.previousValue = null;
                }

                if (this.SelectedDateChanged != null)
                {
                    this.SelectedDateChanged = null;
                }

                if (this.SelectedDateChanging != null)
                {
                    this.SelectedDateChanging = null;
                }

                if (this.DateFieldItemPrepared != null)
                {
                    this.DateFieldItemPrepared = null;
                }

                if (this.DateFieldPrepared != null)
                {
                    this.DateFieldPrepared = null;
                }

                this.Loaded -= this.OnLoaded;
                this.GotFocus -= this.OnGotFocus;
            }

            // The base class is disposed last, after this class has released its own handlers and
            // parts.
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Called when selecteddate has changed.
        /// </summary>
        /// <param name="sender">The dateTimePicker whose SelectedDate is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new date values.</param>
        private static void OnSelectedDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = sender as SfDatePicker;
            if (dateTimePicker != null)
            {
                // The blackout check runs before anything else and throws for a blocked date. When
                // it throws, the min/max clamping, display update and change notifications below
                // never run for that value.
                dateTimePicker.IsBlackOutDate((DateTimeOffset?)args.NewValue, true);
                // Clamping can call SetSelectedDate and so re-enter this callback with the clamped
                // value. The nested call then runs the rest of this method for the clamped date
                // first.
                dateTimePicker.MinMaxValidate();

                DateTimeOffset? oldValue = args.OldValue as DateTimeOffset?;
                DateTimeOffset? newValue = args.NewValue as DateTimeOffset?;

                // previousValue keeps the last committed date. UpdatePreviousValue restores it
                // when the field is emptied but a value is required.
                dateTimePicker.previousValue = oldValue;
                dateTimePicker.FormatValue(newValue);
                dateTimePicker.UpdateValues();

                if (dateTimePicker.SelectedDateChanged != null)
                {
                    // After a nested clamp the property no longer equals newValue. This outer pass
                    // then skips raising SelectedDateChanged, so subscribers are told only about
                    // the value that stuck.
                    if (dateTimePicker.SelectedDate == newValue)
                    {
                        SelectedDateTimeChangedEventArgs e = new SelectedDateTimeChangedEventArgs
                        {
                            NewDateTime = newValue,
                            OldDateTime = oldValue
                        };

                        dateTimePicker.SelectedDateChanged(sender, e);
                    }
                }

                // With a null date the display text is left as is, so an empty text box is not
                // refilled.
                if (dateTimePicker.SelectedDate != null)
                {
                    dateTimePicker.DateTimeHandlerValue.UpdateDisplayText();
                }

                // The accessibility notification is raised on every pass, including the outer pass
                // after a clamp.
                dateTimePicker.RaiseDateChangedEvent(newValue);
            }
        }

        /// <summary>
        /// Called when min-max date is changed.
        /// </summary>
        /// <param name="sender">The dateTimePicker whose min-max date is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnMinMaxDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = sender as SfDatePicker;
            if (dateTimePicker != null)
            {
                // MinDate and MaxDate go through the same blackout check as SelectedDate. A min or
                // max that falls on a blackout day throws.
                dateTimePicker.IsBlackOutDate((DateTimeOffset?)args.NewValue, true);
                // GetCalendar may return something other than a System.Globalization.Calendar. In
                // that case the calendar-range clamp is skipped.
                var calendar = DateTimeHandler.GetCalendar(dateTimePicker.CalendarIdentifier) as System.Globalization.Calendar;

                if (calendar != null)
                {
                    // Bounds are pulled inside the range the active calendar can represent. Each
                    // assignment re-enters this callback through the property system.
                    if (calendar.MinSupportedDateTime > dateTimePicker.MinDate.UtcDateTime.Date)
                    {
                        dateTimePicker.MinDate = calendar.MinSupportedDateTime;
                    }

                    if (calendar.MaxSupportedDateTime < dateTimePicker.MaxDate.UtcDateTime.Date)
                    {
                        dateTimePicker.MaxDate = calendar.MaxSupportedDateTime;
                    }
                }

                // Only the bound that was just set wins a crossing. Setting MaxDate below MinDate
                // drags MinDate down to it, and the reverse below drags MaxDate up. For example,
                // with Min 2000-01-01, setting Max to 1999-06-01 makes Min 1999-06-01.
                if (args.Property == MaxDateProperty)
                {
                    if (dateTimePicker.MaxDate.Date < dateTimePicker.MinDate.Date)
                    {
                        dateTimePicker.MinDate = dateTimePicker.MaxDate;
                    }
                }

                if (args.Property == MinDateProperty)
                {
                    if (dateTimePicker.MinDate.Date > dateTimePicker.MaxDate.Date)
                    {
                        dateTimePicker.MaxDate = dateTimePicker.MinDate;
                    }
                }

                // After the bounds settle, a selected date outside them is clamped.
                dateTimePicker.MinMaxValidate();

                dateTimePicker.UpdateValues();
            }
        }

        /// <summary>
        /// Called when format string changed.
        /// </summary>
        /// <param name="obj">The dateTimePicker whose format string is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = obj as SfDatePicker;
            if (dateTimePicker != null)
            {
                dateTimePicker.FormatValue(dateTimePicker.SelectedDate);
                dateTimePicker.UpdateValues();
                dateTimePicker.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Called when day format is changed.
        /// </summary>
        /// <param name="obj">The dateTimePicker whose day format string is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnDayFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = obj as SfDatePicker;
            if (dateTimePicker != null)
            {
                dateTimePicker.InvokeDateFieldPreparedEvent(DateTimeField.Day);
            }
        }

        /// <summary>
        /// Called when month format is changed.
        /// </summary>
        /// <param name="obj">The dateTimePicker whose month format string is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnMonthFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = obj as SfDatePicker;
            if (dateTimePicker != null)
            {
                dateTimePicker.InvokeDateFieldPreparedEvent(DateTimeField.Month);
            }
        }

        /// <summary>
        /// Called when year format is changed.
        /// </summary>
        /// <param name="obj">The dateTimePicker whose year format string is changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnYearFormatChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = obj as SfDatePicker;
            if (dateTimePicker != null)
            {
                dateTimePicker.InvokeDateFieldPreparedEvent(DateTimeField.Year);
            }
        }

        /// <summary>
        /// Called when visible items count has changed.
        /// </summary>
        /// <param name="obj">The dateTimePicker whose visible item count has changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnVisibleItemsCountChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Only an automatic drop-down height is reset, so the spinner re-measures for the new
            // item count. A fixed DropDownHeight is respected.
            var datePicker = obj as SfDatePicker;
            var dateTimeSpinner = datePicker?.GetDateTimeSpinner();
            if (datePicker != null && double.IsNaN(datePicker.DropDownHeight) && dateTimeSpinner != null)
            {
                dateTimeSpinner.Height = double.NaN;
            }
        }

        /// <summary>
        /// Called when PlaceHolderText is changed.
        /// </summary>
        /// <param name="obj">The datepicker whose placeHolderText Changed.</param>
        /// <param name="args">The dependency property argument which hold the old and new value.</param>
        private static void OnPlaceHolderTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var dateTimePicker = obj as SfDatePicker;
            if (dateTimePicker != null && dateTimePicker.MaskTextBox != null)
            {
                dateTimePicker.MaskTextBox.PlaceholderText = dateTimePicker.PlaceholderText;
            }
        }

        /// <summary>
        /// Called when blackout date collection changed.
        /// </summary>
        /// <param name="sender">The DateTimePicker whose blackout collection is changed.</param>
        /// <param name="args">The dependency property args which hold the old and new date.</param>
        private static void OnBlackoutDatesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfDatePicker datePicker = sender as SfDatePicker;
            DateTimeOffsetCollection oldValue = args.OldValue as DateTimeOffsetCollection;
            DateTimeOffsetCollection newValue = args.NewValue as DateTimeOffsetCollection;
            if (datePicker != null)
            {
                // The old collection is detached so that its later edits no longer revalidate this
                // control.
                if (oldValue != null)
                {
                    oldValue.CollectionChanged -= datePicker.OnBlackOutItemCollectionChanged;
                }

                if (newValue != null)
                {
                    newValue.CollectionChanged += datePicker.OnBlackOutItemCollectionChanged;
                    // An empty new collection cannot block anything, so the check is skipped. A
                    // non-empty one throws at once when it blocks the current date.
                    if (newValue.Any())
                    {
                        datePicker.IsBlackOutDate(datePicker.SelectedDate, true);
                    }
                }
            }
        }

        /// <summary>
        /// Called when CalendarIdentifier property is changed.
        /// </summary>
        /// <param name="sender">The DateTimePicker whose CalendarIdentifier chagned.</param>
        /// <param name="args">The dependency property's new and old values.</param>
        private static void OnCalendarIdentifierChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfDatePicker)?.OnCalendarIdentiferChanged();
        }

        /// <summary>
        /// Called when language has been changed.
        /// </summary>
        /// <param name="sender">The depedency object.</param>
        /// <param name="dp">The dependency property.</param>
        private void OnLanguageChanged(DependencyObject sender, DependencyProperty dp)
        {
            this.OnCalendarIdentiferChanged();
        }

        /// <summary>
        /// Called when calendar identifier is changed.
        /// </summary>
        private void OnCalendarIdentiferChanged()
        {
            // Unknown identifiers yield no calendar, and the whole update is then skipped, leaving
            // the editing state as it was.
            var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier) as System.Globalization.Calendar;
            if (calendar == null)
            {
                return;
            }

            if (this.MaskTextBox != null)
            {
                // Typing is allowed only for Gregorian. For other calendars the text box becomes
                // read-only, and the date is chosen through the drop-down.
                if (this.CalendarIdentifier != CalendarIdentifiers.Gregorian)
                {
                    this.MaskTextBox.IsReadOnly = true;
                }
                else
                {
                    this.MaskTextBox.IsReadOnly = false;
                }
            }

            // Flow direction is set before any clamping, so it follows the new calendar even if no
            // date changes.
            this.UpdateFlowDirection(calendar);

            // The selected date is pulled into the calendar's supported range before the bounds
            // are tightened. Each SetSelectedDate can still be vetoed by SelectedDateChanging.
            if (this.SelectedDate.HasValue)
            {
                if (calendar.MinSupportedDateTime > this.SelectedDate.Value.Date)
                {

                    this.SetSelectedDate(SelectedDate, calendar.MinSupportedDateTime);

                }
            }

            if (this.SelectedDate.HasValue)
            {
                if (calendar.MaxSupportedDateTime < this.SelectedDate.Value.Date)
                {

                    this.SetSelectedDate(SelectedDate, calendar.MaxSupportedDateTime);
                }
            }

            // Bounds are clamped to the calendar only when they lie outside it. Bounds already
            // inside are kept as they are.
            if (calendar.MinSupportedDateTime > this.MinDate.UtcDateTime.Date)
            {
                this.MinDate = calendar.MinSupportedDateTime;
            }

            if (calendar.MaxSupportedDateTime < this.MaxDate.UtcDateTime.Date)
            {
                this.MaxDate = calendar.MaxSupportedDateTime;
            }

            // The handler must see the new calendar before the text is regenerated. Otherwise the
            // old calendar would format the display.
            this.UpdateValues();
            this.DateTimeHandlerValue.UpdateDisplayText();
        }

        /// <summary>
        /// Update the flow direction of the flyout and textbox.
        /// </summary>
        /// <param name="calendar">The calendar name.</param>
        private void UpdateFlowDirection(System.Globalization.Calendar calendar)
        {
            var border = GetRootBorder();
            // An explicitly set FlowDirection always wins. Automatic right-to-left applies only
            // while the property has no local value.
            if (border != null && this.ReadLocalValue(FlowDirectionProperty) == DependencyProperty.UnsetValue)
            {
                // These calendars, or a right-to-left UI language, force a right-to-left layout of
                // the root border even under a left-to-right parent.
                if (calendar is System.Globalization.HebrewCalendar ||
                    calendar is System.Globalization.HijriCalendar ||
                    calendar is System.Globalization.UmAlQuraCalendar ||
                    calendar is System.Globalization.PersianCalendar ||
                    System.Globalization.CultureInfo.GetCultureInfo(this.Language).TextInfo.IsRightToLeft)
                {
                    border.FlowDirection = FlowDirection.RightToLeft;
                }
                else
                {
                    border.FlowDirection = this.FlowDirection;
                }
            }
        }

        /// <summary>
        /// Called when FlowDirection property is changed
        /// </summary>
        /// <param name="sender">The DateTimePicker.</param>
        /// <param name="dp">The dependency property.</param>
        private void OnFlowDirectionChanged(DependencyObject sender, DependencyProperty dp)
        {
            // Setting FlowDirection directly overrides any direction picked automatically from the
            // calendar or language.
            var border = this.GetRootBorder();
            if (border != null)
            {
                border.FlowDirection = this.FlowDirection;
            }
        }

        /// <summary>
        /// Called when blackout items count item has changed.
        /// </summary>
        /// <param name="sender">The blackout item collection.</param>
        /// <param name="e">The event arguments.</param>
        private void OnBlackOutItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Below code is added as a fix for updating SelectedDate with an appropriate value but controls displays the error value on displaying a collection that throws an exception.
            // To avoid that condition, calling below method, since it will revert the value which is going to be displayed instead of actual value.
            this.IsBlackOutDate(SelectedDate, true);
        }

        /// <summary>
        /// Called when pointer wheel changed.
        /// </summary>
        /// <param name="sender">The mask textbox.</param>
        /// <param name="e">The pointer wheel args.</param>
        private void MaskTextBoxOnPointerWheelChanged(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            // The wheel steps a field only in Mask mode while the box is focused and editable. A
            // positive delta steps up, and a negative one steps down.
            if (this.EditMode != DateTimeEditMode.Mask || this.MaskTextBox.FocusState == FocusState.Unfocused || this.MaskTextBox.IsReadOnly)
            {
                return;
            }

            var value = e.GetCurrentPoint(this.MaskTextBox).Properties.MouseWheelDelta;

            var key = VirtualKey.Up;

            if (value < 0)
            {
                key = VirtualKey.Down;
            }

            // An event already handled elsewhere is not applied twice.
            if (!e.Handled)
            {
                e.Handled = this.DateTimeHandlerValue.HandleUpDownKey(key == VirtualKey.Up ? true : false);
            }
        }

        /// <summary>
        /// Raises the date changed event of the automation peer.
        /// </summary>
        /// <param name="newValue">The new date time value.</param>
        private void RaiseDateChangedEvent(DateTimeOffset? newValue)
        {
            // The peer is looked up only when an accessibility client listens, so ordinary date
            // changes pay nothing for it.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                AutomationPeer peer = FrameworkElementAutomationPeer.FromElement(this);
                if (peer != null)
                {
                    DatePickerAutomationPeer datePickerPeer = peer as DatePickerAutomationPeer;
                    if (datePickerPeer != null)
                    {
                        datePickerPeer.RaiseDateChangedEvent(newValue);
                    }
                }
            }
        }

        /// <summary>
        /// Hook the events
        /// </summary>
        private void HookEvents()
        {
            var flyout = this.GetFlyout();

            //Unhooking previous events is required while applying style from the other control.
            this.UnHookEvents();

            this.DropDownClosed += this.OnDropDownClosed;
            this.HookTextBoxEvents();
            if (this.MaskTextBox != null)
            {
                this.MaskTextBox.PreviewKeyDown += this.MaskTextBoxOnPreviewKeyDown;
                this.MaskTextBox.PointerWheelChanged += this.MaskTextBoxOnPointerWheelChanged;
                this.MaskTextBox.LostFocus += this.TextBoxOnLostFocus;
                this.MaskTextBox.ContextMenuOpening += this.MaskTextBoxOnContextMenuOpening;
                // Registered with handledEventsToo, so these handlers run even though the text box
                // marks pointer events handled itself.
                this.MaskTextBox.AddHandler(UIElement.PointerPressedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(this.MaskTextBoxOnPointerPressed), true);
                this.MaskTextBox.AddHandler(UIElement.PointerReleasedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(this.MaskTextBoxOnPointerReleased), true);
            }

            var deleteButton = GetDeleteButton();
            if (deleteButton != null)
            {
                deleteButton.Click += DeleteButtonOnClick;
            }

            if (flyout != null)
            {
                flyout.Opening += this.OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Called when content presenter loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnContentPresenterLoaded(object sender, RoutedEventArgs e)
        {
            // The text box is found on first load and reused afterwards. Dispose clears it.
            if (this.MaskTextBox == null)
            {
                this.MaskTextBox = VisualTree.FindDescendant<TextBox>(this);
            }

            if (this.MaskTextBox == null)
            {
                return;
            }

            this.MaskTextBox.PlaceholderText = this.PlaceholderText;
            // Editing is blocked when EditMode is None or when the calendar is not Gregorian,
            // matching OnEditModeChanged and OnCalendarIdentiferChanged.
            this.MaskTextBox.IsReadOnly = this.EditMode == DateTimeEditMode.None || this.CalendarIdentifier != CalendarIdentifiers.Gregorian ? true : false;
            this.FormatValue(this.SelectedDate);
            // Events are hooked only after the box exists. HookEvents first unhooks, so repeated
            // loads do not duplicate handlers.
            this.HookEvents();
            this.UpdateValues();
            // Range validation runs after UpdateValues, so any clamp sees a fully configured
            // handler.
            this.MinMaxValidate();
            this.UpdateVisualState();
            this.DateTimeHandlerValue.UpdateDisplayText();
        }

        /// <summary>
        /// Called when flyout opening.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnFlyoutOpening(object sender, object e)
        {
            var dropDownFlyout = this.GetFlyout();

            if (dropDownFlyout?.Content == null)
            {
                return;
            }

            // Pending typed text is committed before the spinner is filled, so the drop-down opens
            // on what the user typed.
            this.UpdateDateTimeOnLostFocus();

            var dateTimeSpinner = this.GetDateTimeSpinner();

            if (dateTimeSpinner != null)
            {
                // The same automation name is applied to the spinner, its scroll viewer and the
                // presenter, so screen readers announce the drop-down consistently.
                AutomationProperties.SetName(dateTimeSpinner, "datepicker");

                this.FlyoutPresenter = dropDownFlyout.GetChild();
                if (this.FlyoutPresenter != null)
                {
                    var scrollViewer = VisualTree.FindDescendant<ScrollViewer>(this.FlyoutPresenter);
                    if (scrollViewer != null)
                    {
                        AutomationProperties.SetName(scrollViewer, "datepicker");
                    }

                    AutomationProperties.SetName(this.FlyoutPresenter, "datepicker");

                    // These handlers are removed in OnDropDownClosed. Each opening re-adds them,
                    // and that pairing keeps them from stacking.
                    this.FlyoutPresenter.Loaded += this.OnFlyoutPresenterLoaded;
                    this.FlyoutPresenter.KeyUp += this.OnFlyoutPresenterKeyUp;
                }

                // The spinner's direction is forced only when the picker's FlowDirection was set
                // explicitly. Otherwise the spinner inherits its direction.
                if (this.ReadLocalValue(FlowDirectionProperty) != DependencyProperty.UnsetValue)
                {
                    dateTimeSpinner.FlowDirection = this.FlowDirection;
                }

                // The user's item-prepared delegate is forwarded as captured now. Handlers added
                // while open reach the spinner only at the next opening.
                if (this.DateFieldItemPrepared != null)
                {
                    dateTimeSpinner.DateTimeFieldItemPrepared += this.DateFieldItemPrepared;
                }

                dateTimeSpinner.DateTimeFieldPrepared += this.OnDateTimeSpinnerDateTimeFieldPrepared;
                dateTimeSpinner.Language = this.Language;
                dateTimeSpinner.CalendarIdentifier = this.CalendarIdentifier;
                dateTimeSpinner.ClockIdentifier = ClockIdentifiers.TwelveHour;
                // The spinner validates bounds by date only, so the time part of MinDate and
                // MaxDate does not reject same-day items.
                dateTimeSpinner.MinMaxDateValidationMode = MinMaxDateValidationMode.Date;
                dateTimeSpinner.ShowColumnHeaders = this.ShowColumnHeaders;
                dateTimeSpinner.ItemHeight = this.ItemHeight;
                dateTimeSpinner.ItemWidth = this.ItemWidth;
                dateTimeSpinner.MinItemWidth = this.MinItemWidth;
                dateTimeSpinner.MaxItemWidth = this.MaxItemWidth;
                dateTimeSpinner.ShowHeader = this.ShowDropDownHeader;
                dateTimeSpinner.Header = this.DropDownHeader;
                dateTimeSpinner.HeaderTemplate = this.DropDownHeaderTemplate;
                dateTimeSpinner.MinDateTime = this.MinDate;
                dateTimeSpinner.MaxDateTime = this.MaxDate;
                dateTimeSpinner.VisibleItemsCount = this.VisibleItemsCount;
                dateTimeSpinner.DisplayDateTimeFormat = this.DisplayDateFormat;
                dateTimeSpinner.ItemTemplate = this.ItemTemplate;
                dateTimeSpinner.ItemContainerStyle = this.ItemContainerStyle;
                dateTimeSpinner.ItemTemplateSelector = this.ItemTemplateSelector;
                // The spinner shares the same collection instance, so later additions apply to it
                // without reassignment.
                dateTimeSpinner.BlackoutDates = this.BlackoutDates;
                if (this.SelectedDate.HasValue)
                {
                    dateTimeSpinner.SelectedDateTime = this.SelectedDate;
                }
                else
                {
                    // With no selection the spinner opens on today, but SelectedDate stays null
                    // until the user accepts or, without submit buttons, scrolls.
                    dateTimeSpinner.SelectedDateTime = DateTimeOffset.Now;
                }

                // Subscribed last so that the setup assignments above do not raise selection
                // changes through this handler.
                dateTimeSpinner.SelectedDateTimeChanged += this.OnDateTimeSpinnerSelectedDateTimeChanged;
            }
        }

        /// <summary>
        /// Called when date time field is prepared.
        /// </summary>
        /// <param name="sender">The dateTime spinner.</param>
        /// <param name="e">The event arguments.</param>
        private void OnDateTimeSpinnerDateTimeFieldPrepared(object sender, DateTimeFieldPreparedEventArgs e)
        {
            var dateTimeSpinner = sender as DateTimeSpinnerBase;
            if (dateTimeSpinner != null)
            {
                this.UpdateDateTimeColumnFormat(dateTimeSpinner, e.Column, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Update the column format.
        /// </summary>
        /// <param name="dateTimeSpinner">DateTime spinner whose date time field is passed as an parameter.</param>
        /// <param name="column">Column whose format need to be changed.</param>
        /// <param name="columnIndex">Column index.</param>
        private void UpdateDateTimeColumnFormat(DateTimeSpinnerBase dateTimeSpinner, DateTimeSpinnerColumn column, int columnIndex)
        {
            if (column.Field == DateTimeField.Day)
            {
                // The leading "{}" is a markup escape used in the defaults. It is stripped, so
                // "{}{day.integer}" becomes "{day.integer}" before the column sees it.
                column.Format = this.DayFormat.Replace("{}", string.Empty, StringComparison.Ordinal);
            }
            else if (column.Field == DateTimeField.Month)
            {
                column.Format = this.MonthFormat.Replace("{}", string.Empty, StringComparison.Ordinal);
            }
            else if (column.Field == DateTimeField.Year)
            {
                column.Format = this.YearFormat.Replace("{}", string.Empty, StringComparison.Ordinal);
            }

            // The user's handler runs after the default format is set and before SetFormater. A
            // handler can therefore override the column's format.
            if (this.DateFieldPrepared != null)
            {
                DateTimeFieldPreparedEventArgs e = new DateTimeFieldPreparedEventArgs
                {
                    Column = column,
                    ColumnIndex = columnIndex,
                };

                this.DateFieldPrepared(dateTimeSpinner, e);
            }

            dateTimeSpinner.SetFormater(column);
        }

        /// <summary>
        /// Invokes when date field prepared event happens.
        /// </summary>
        /// <param name="dateField">Date Field whose event is happened.</param>
        private void InvokeDateFieldPreparedEvent(DateTimeField dateField)
        {
            var dateTimeSpinner = this.GetDateTimeSpinner();
            if (dateTimeSpinner != null)
            {
                // Only columns whose field matches are reformatted, so changing DayFormat leaves
                // month and year columns alone.
                foreach (var column in dateTimeSpinner.Columns)
                {
                    DateTimeSpinnerColumn dateTimeSpinnerColumn = column as DateTimeSpinnerColumn;
                    if (dateTimeSpinnerColumn != null)
                    {
                        if (dateTimeSpinnerColumn.Field == dateField)
                        {
                            this.UpdateDateTimeColumnFormat(dateTimeSpinner, dateTimeSpinnerColumn, dateTimeSpinner.Columns.IndexOf(dateTimeSpinnerColumn));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when flyout presenter loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnFlyoutPresenterLoaded(object sender, RoutedEventArgs e)
        {
            var rootBorder = this.GetRootBorder();
            // The flyout's first border takes the root border's direction, which may have been
            // forced right-to-left by the calendar.
            var child = VisualTree.FindDescendant<Border>(this.FlyoutPresenter);
            if (child != null && rootBorder != null)
            {
                child.FlowDirection = rootBorder.FlowDirection;
            }

            var dateTimeSpinner = this.GetDateTimeSpinner();

            if (dateTimeSpinner != null)
            {
                // The presenter is sized to the spinner so the drop-down fits its columns.
                this.FlyoutPresenter.Width = dateTimeSpinner.Width;
            }


            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Called when drop down closed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnDropDownClosed(object sender, EventArgs e)
        {
            var dateTimeSpinner = this.GetDateTimeSpinner();
            if (dateTimeSpinner != null)
            {
                dateTimeSpinner.SelectedDateTimeChanged -= this.OnDateTimeSpinnerSelectedDateTimeChanged;
                if (this.DateFieldItemPrepared != null)
                {
                    dateTimeSpinner.DateTimeFieldItemPrepared -= this.DateFieldItemPrepared;
                }

                dateTimeSpinner.DateTimeFieldPrepared -= this.OnDateTimeSpinnerDateTimeFieldPrepared;
            }

            if (this.FlyoutPresenter != null)
            {
                this.FlyoutPresenter.KeyUp -= this.OnFlyoutPresenterKeyUp;
                this.FlyoutPresenter.Loaded -= this.OnFlyoutPresenterLoaded;
            }
            // The normal visual state is restored only if focus has not returned to the text box.
            if (this.MaskTextBox != null && this.MaskTextBox.FocusState == FocusState.Unfocused)
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        /// <summary>
        /// Called when control loaded.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, true);
            this.InitializeValues();
        }

        /// <summary>
        /// Called when control has gotfocus.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateVisualState();
        }

        /// <summary>
        /// Initializes the values for language , flowdirection and allow null and editmode.
        /// </summary>
        private void InitializeValues()
        {
            // Each call registers new callbacks and overwrites the stored tokens. This runs from
            // both OnApplyTemplate and Loaded, so only the last tokens are unregistered in
            // Dispose.
            this.languageProperty = this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, new DependencyPropertyChangedCallback(this.OnLanguageChanged));
            this.flowDirectionProperty = this.RegisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, new DependencyPropertyChangedCallback(this.OnFlowDirectionChanged));
            this.allowNullValueProperty = this.RegisterPropertyChangedCallback(DateTimePickerBase.AllowNullProperty, new DependencyPropertyChangedCallback(this.OnAllowNullValueChanged));
            this.editModeProperty = this.RegisterPropertyChangedCallback(DateTimePickerBase.EditModeProperty, new DependencyPropertyChangedCallback(this.OnEditModeChanged));
            ContentPresenter myContentPresenter = this.GetContentPresenter();
            if (myContentPresenter == null)
            {
                return;
            }

            if (myContentPresenter != null)
            {
                // Removing before adding keeps one handler when initialization runs more than
                // once.
                myContentPresenter.Loaded -= this.OnContentPresenterLoaded;
                myContentPresenter.Loaded += this.OnContentPresenterLoaded;
            }
        }

        /// <summary>
        /// Gets ContentPresenter variable in dateTimePicker.
        /// </summary>
        /// <returns>The content presenter variable.</returns>
        private ContentPresenter GetContentPresenter()
        {
            return VisualTree.FindDescendant<ContentPresenter>(this);
        }

        /// <summary>
        /// Gets the datetimespinner by looking into flyout.
        /// </summary>
        /// <returns>The dateTime spinner present inside the drop down.</returns>
        private DateTimeSpinnerBase GetDateTimeSpinner()
        {
            var flyout = this.GetFlyout();
            // The spinner may be the flyout content itself or nested inside it.
            var dateTimeSpinner = flyout?.Content as DateTimeSpinnerBase;
            if (dateTimeSpinner == null)
            {
                if (flyout?.Content is DependencyObject)
                {
                    dateTimeSpinner = VisualTree.FindDescendant<DateTimeSpinnerBase>(flyout.Content as DependencyObject);
                }
            }

            return dateTimeSpinner;
        }

        /// <summary>
        /// Gets the delete button from the control's template.
        /// </summary>
        /// <returns>The delete button that was found in the control's template.</returns>
        private Button GetDeleteButton()
        {
            return VisualTree.FindDescendantByName<Button>(this, "ClearButton");
        }

        /// <summary>
        /// Gets the root border decendant from the currrent control.
        /// </summary>
        /// <returns>Returns rootborder from the current control.</returns>
        private Border GetRootBorder()
        {
            // This takes the first Border in the template, and flow direction changes are applied
            // to it.
            return VisualTree.FindDescendant<Border>(this);
        }

        /// <summary>
        /// Called when allow null value is changed true/false.
        /// </summary>
        /// <param name="d">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnAllowNullValueChanged(object d, DependencyProperty e)
        {
            var dateTimePicker = d as SfDatePicker;
            if (dateTimePicker != null)
            {
                // Turning AllowNull off while the value is null fills in a date immediately, so a
                // required value is never left empty.
                if (!dateTimePicker.SelectedDate.HasValue && !dateTimePicker.AllowNull)
                {
                    dateTimePicker.UpdatePreviousValue();
                }

                dateTimePicker.UpdateValues();
            }
        }

        /// <summary>
        /// Get the attached flyout.
        /// </summary>
        /// <returns>The attached drop-down flyout.</returns>
        private DropDownFlyout GetFlyout()
        {
            return FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout;
        }

        /// <summary>
        /// Called when EditMode has changed.
        /// </summary>
        /// <param name="d">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnEditModeChanged(object d, DependencyProperty e)
        {
            var dateTimePicker = d as SfDatePicker;
            if (dateTimePicker != null && dateTimePicker.MaskTextBox != null)
            {
                // A read-only box here can be made editable again even under a non-Gregorian
                // calendar. OnCalendarIdentiferChanged reapplies read-only only when the calendar
                // changes.
                if (dateTimePicker.EditMode == DateTimeEditMode.None)
                {
                    dateTimePicker.MaskTextBox.IsReadOnly = true;
                }
                else
                {
                    dateTimePicker.MaskTextBox.IsReadOnly = false;
                }

                dateTimePicker.UpdateValues();
            }
        }

        /// <summary>
        /// Called when delete button clicked.
        /// </summary>
        /// <param name="sender">The delete button.</param>
        /// <param name="e">The event arguments.</param>
        private void DeleteButtonOnClick(object sender, RoutedEventArgs e)
        {
            // The cleared date is remembered so that a later required value can restore it.
            this.previousValue = this.SelectedDate;
            // Without AllowNull the value is kept, and only Normal mode empties the text. The
            // display text then follows whatever the box shows.
            if (this.AllowNull)
            {
                this.SetValue(SelectedDateProperty, null);
            }

            if (this.EditMode == DateTimeEditMode.Normal)
            {
                this.MaskTextBox.Text = string.Empty;
            }

            this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
        }

        /// <summary>
        /// Unhooks the events.
        /// </summary>
        private void UnHookEvents()
        {
            this.DropDownClosed -= this.OnDropDownClosed;
            this.UnHookTextBoxEvents();

            if (this.MaskTextBox != null)
            {
                this.MaskTextBox.PreviewKeyDown -= this.MaskTextBoxOnPreviewKeyDown;
                this.MaskTextBox.PointerWheelChanged -= this.MaskTextBoxOnPointerWheelChanged;
                this.MaskTextBox.LostFocus -= this.TextBoxOnLostFocus;
                this.MaskTextBox.ContextMenuOpening -= this.MaskTextBoxOnContextMenuOpening;
                // A new delegate over the same method is removed here, because delegate equality
                // compares the target and the method.
                this.MaskTextBox.RemoveHandler(UIElement.PointerPressedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(this.MaskTextBoxOnPointerPressed));
                this.MaskTextBox.RemoveHandler(UIElement.PointerReleasedEvent, new Microsoft.UI.Xaml.Input.PointerEventHandler(this.MaskTextBoxOnPointerReleased));
                // The clear button is unhooked only when the text box exists. HookEvents hooks it
                // regardless.
                var deleteButton = this.GetDeleteButton();
                if (deleteButton != null)
                {
                    deleteButton.Click -= DeleteButtonOnClick;
                }
            }

            var flyout = this.GetFlyout();

            if (flyout != null)
            {
                flyout.Opening -= this.OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Validates the min-max date.
        /// </summary>
        private void MinMaxValidate()
        {
            // Null selections are left alone, because a missing value has no range to violate.
            if (this.SelectedDate.HasValue)
            {
                DateTimeOffset current = this.SelectedDate.Value;
                var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier) as System.Globalization.Calendar;

                // Control bounds are checked before the calendar's supported range. A date below
                // MinDate becomes MinDate, time and offset included, not just its date part.
                if (current.Date < this.MinDate.Date)
                {

                    this.SetSelectedDate(SelectedDate, this.MinDate);

                }
                else if (current.Date > this.MaxDate.Date)
                {

                    this.SetSelectedDate(SelectedDate, this.MaxDate);

                }
                else if (calendar != null)
                {
                    if (current.Date < calendar.MinSupportedDateTime)
                    {

                        this.SetSelectedDate(SelectedDate, calendar.MinSupportedDateTime);

                    }
                    else if (current.Date > calendar.MaxSupportedDateTime)
                    {

                        this.SetSelectedDate(SelectedDate, calendar.MaxSupportedDateTime);
                    }
                }
            }
        }

        /// <summary>
        /// Format value according to the format string assigned.
        /// </summary>
        /// <param name="value">The value which given as format string.</param>
        private void FormatValue(DateTimeOffset? value)
        {
            if (this.MaskTextBox == null)
            {
                return;
            }

            object[] dateValues = null;
            // A null value has an empty ToString(), so no parse is attempted for it.
            if (!string.IsNullOrEmpty(value?.ToString()))
            {
                // The value is written out with the current UI culture and parsed back by the
                // handler. The resulting array holds a success flag at index 0 and the parsed date
                // at index 1.
                dateValues = this.DateTimeHandlerValue.IsValidDate(value.Value.DateTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat));
            }

            // For null input, AllowNull decides between an empty box and today's date. Without
            // AllowNull a cleared value is replaced by now, through the changing event.
            if (value == null)
            {
                if (this.AllowNull)
                {

                    this.MaskTextBox.Text = string.Empty;
                    this.SetSelectedDate(SelectedDate, null);
                }
                else
                {
                    // The text uses DisplayDateFormat, which defaults to "d", the culture's short
                    // date pattern, e.g. 3/14/2025 for en-US.
                    this.MaskTextBox.Text = DateTime.Now.ToString(this.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
                    this.SetSelectedDate(SelectedDate, DateTimeOffset.Now);
                }
            }
            else
            {
                // When parsing fails, the existing text is kept unchanged.
                if (dateValues != null && (bool)dateValues[0])
                {
                    DateTimeOffset currentDate = (DateTimeOffset)dateValues[1];
                    this.MaskTextBox.Text = currentDate.ToString(this.DisplayDateFormat, CultureInfo.CurrentUICulture.DateTimeFormat);
                }
            }
        }

        /// <summary>
        /// Called when text box loses focus.
        /// </summary>
        /// <param name="sender">The TextBox which is focused out.</param>
        /// <param name="e">The event arguments.</param>
        private void TextBoxOnLostFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateDateTimeOnLostFocus();

            // While the drop-down presenter is loaded, the focused visual state is kept, because
            // focus moved into the flyout.
            if (this.FlyoutPresenter != null && this.FlyoutPresenter.IsLoaded)
            {
                return;
            }

            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Updates the DateTime Picker value based on the current EditMode when focus is lost.
        /// </summary>
        private void UpdateDateTimeOnLostFocus()
        {
            // Typed text is parsed first, and the branches below depend on both the parse result
            // and EditMode.
            var dateValue = this.DateTimeHandlerValue.IsValidDate(this.MaskTextBox.Text);
            // Only Normal mode commits free-typed text here. Mask mode is handled further down
            // through the handler's own CurrentDate.
            if (dateValue != null && (bool)dateValue[0] && this.EditMode == DateTimeEditMode.Normal && !string.IsNullOrEmpty(this.MaskTextBox.Text) && (bool)dateValue[0])
            {
                DateTimeOffset nextDate = (DateTimeOffset)dateValue[1];

                // A blocked typed date is dropped silently. The text is rebuilt from SelectedDate
                // later in this method.
                if (!this.IsBlackOutDate(nextDate, false))
                {
                    // With a date already selected, out-of-range input is discarded, and the
                    // handler is reset to the committed value. Only from an empty state is
                    // out-of-range input clamped to the nearest bound.
                    if (this.SelectedDate != null && (nextDate < this.MinDate || nextDate > this.MaxDate))
                    {
                        this.DateTimeHandlerValue.CurrentDate = this.SelectedDate;
                    }
                    else
                    {
                        if (nextDate < this.MinDate)
                        {
                            this.SetSelectedDate(SelectedDate, this.MinDate);
                        }
                        else if (nextDate > this.MaxDate)
                        {
                            this.SetSelectedDate(SelectedDate, this.MaxDate);
                        }
                        else
                        {
                            this.SetSelectedDate(SelectedDate, nextDate);
                        }
                    }
                }

            }
            else if (dateValue != null && string.IsNullOrEmpty(this.MaskTextBox.Text) && this.AllowNull)
            {
                this.SetSelectedDate(SelectedDate, null);
            }
            else if (dateValue != null && this.EditMode == DateTimeEditMode.Mask)
            {
                // Mask mode first lets the handler normalise its fields, then commits the
                // handler's date, not the raw text.
                this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);

                if (!this.IsBlackOutDate(this.DateTimeHandlerValue.CurrentDate, false))
                {
                    if (this.SelectedDate != null &&
                        (this.DateTimeHandlerValue.CurrentDate < this.MinDate || this.DateTimeHandlerValue.CurrentDate > this.MaxDate))
                    {
                        this.DateTimeHandlerValue.CurrentDate = this.SelectedDate;
                    }
                    else
                    {
                        this.SetSelectedDate(SelectedDate, this.DateTimeHandlerValue.CurrentDate);
                    }
                }
                else
                {
                    // In Mask mode a blocked date is not committed. The handler state is refreshed
                    // from the current value instead.
                    this.UpdateValues();
                }

            }

            // A null selection always leaves an empty box, whatever was typed.
            if (this.SelectedDate == null)
            {
                this.MaskTextBox.Text = string.Empty;
                this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
            }

            this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
            this.DateTimeHandlerValue.UpdateDisplayText();

            // An open spinner is kept in step with the committed value and bounds. Without a
            // selection the spinner keeps its own date.
            var dateTimeSpinner = this.GetDateTimeSpinner();
            if (dateTimeSpinner != null)
            {
                if (this.SelectedDate != null)
                {
                    dateTimeSpinner.SelectedDateTime = this.SelectedDate;
                }

                dateTimeSpinner.MinDateTime = this.MinDate;
                dateTimeSpinner.MaxDateTime = this.MaxDate;
            }
        }

        /// <summary>
        /// Whether the given date is blackout date.
        /// </summary>
        /// <param name="selectedDateTime">The selected date value.</param>
        /// <param name="throwError">The value which decides to throw error if blackoutdate is found.</param>
        /// <returns><c>true</c> if the date is a blackout date; otherwise, <c>false</c>.</returns>
        private bool IsBlackOutDate(DateTimeOffset? selectedDateTime, bool throwError)
        {
            string errorMessage = "SelectedDate value is not valid";
            // A null date, a null collection or an empty collection never counts as blocked.
            if (selectedDateTime != null && this.BlackoutDates != null && this.BlackoutDates.Any())
            {
                // A blackout entry can match the UTC calendar day of the value or the exact offset
                // value. Entries with another time of day or offset are caught by the loop below,
                // which compares only the Date parts, so 10 March 09:00 matches an entry stored as
                // 10 March 00:00.
                if (this.BlackoutDates.Contains(selectedDateTime.Value.UtcDateTime.Date) || this.BlackoutDates.Contains(selectedDateTime.Value))
                {
                    if (throwError)
                    {
                        // With throwError set, a blacked-out value ends the operation with an
                        // exception instead of a result. The property-changed callbacks pass true,
                        // so assigning a blocked SelectedDate, MinDate or MaxDate throws out of
                        // the setter.
                        throw new ArgumentOutOfRangeException(errorMessage);
                    }

                    // With throwError false the caller only learns the answer. The lost-focus path
                    // uses this to keep typed blocked dates from being committed.
                    return true;
                }
                else
                {
                    // This is the fallback for entries whose time of day or offset differs from
                    // the value. Only the Date components are compared, so one entry blocks the
                    // whole local day.
                    foreach (DateTimeOffset time in this.BlackoutDates)
                    {
                        if (time.Date == selectedDateTime.Value.Date)
                        {
                            if (throwError)
                            {
                                throw new ArgumentOutOfRangeException(errorMessage);
                            }

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Called when key is preview key down.
        /// </summary>
        /// <param name="sender">The object.</param>
        /// <param name="e">KeyEventArgs parameter.</param>
        private void MaskTextBoxOnPreviewKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // If EditMode is set as Normal then it will validate the date on Enter Key or Tab Key pressed
            if (this.EditMode == DateTimeEditMode.Normal)
            {
                // In Normal mode Enter and Tab commit the typed text at once. Tab still moves
                // focus, since the event is not handled.
                if (e.Key == VirtualKey.Enter || e.Key == VirtualKey.Tab)
                {

                    this.UpdateDateTimeOnLostFocus();
                    return;
                }
            }

            if (this.EditMode == DateTimeEditMode.Mask && this.MaskTextBox.IsReadOnly == false)
            {
                // With the whole text selected and nulls allowed, Delete or Backspace clears the
                // value outright, before the per-field handling below.
                if (!string.IsNullOrEmpty(this.MaskTextBox.SelectedText) && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length)
                {
                    if ((e.Key == VirtualKey.Delete || e.Key == VirtualKey.Back) && this.AllowNull)
                    {
                        this.SetValue(SelectedDateProperty, null);
                        e.Handled = true;
                        return;
                    }
                }

                // GetKeyCode returns the character for the key at index 0 and a flag at index 1
                // saying whether the key should replace a full selection.
                var getKeyDetails = this.DateTimeHandlerValue.GetKeyCode(Convert.ToInt16(e.Key, CultureInfo.CurrentUICulture.DateTimeFormat));
                var value = (char)getKeyDetails[0];
                var removeSelection = (bool)getKeyDetails[1];

                // Numbers
                if (Regex.IsMatch(value.ToString(), "[0-9]{1,}") && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length)
                {
                    if (SelectedDate == null || this.AllowNull == false)
                    {
                        if (string.IsNullOrEmpty(this.MaskTextBox.Text))
                        {
                            this.UpdatePreviousValue();
                            this.DateTimeHandlerValue.SelectionStart = 0;
                            this.DateTimeHandlerValue.HandleSelection();
                        }
                    }

                    // Unless the format has exactly one day, month or year field, the typed digit
                    // is validated, and the caret moves to the next field.
                    if (this.DateTimeHandlerValue.DateTimeProperties?.Count != 1 || (this.DateTimeHandlerValue.DateTimeProperties[0].DateTimeField != DateTimeField.Year
                        && this.DateTimeHandlerValue.DateTimeProperties[0].DateTimeField != DateTimeField.Month && this.DateTimeHandlerValue.DateTimeProperties[0].DateTimeField != DateTimeField.Day))
                    {
                        this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                        this.DateTimeHandlerValue.HandleLeftRightKey(true);
                    }
                }

                if (!string.IsNullOrEmpty(value.ToString()) && Regex.IsMatch(value.ToString(), "[0-9]{1,}"))
                {
                    // With no date or no text the digit is not matched against the mask, and the
                    // key keeps its default handling.
                    if (this.SelectedDate != null && !string.IsNullOrEmpty(this.MaskTextBox.Text))
                    {
                        e.Handled = this.DateTimeHandlerValue.MatchWithMask(value.ToString());
                    }
                }
                else
                {
                    e.Handled = this.DateTimeHandlerValue.HandlePreviewKeyDown(e, value.ToString());

                    if (!string.IsNullOrEmpty(this.MaskTextBox.SelectedText) && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length
                       && removeSelection && !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down)
                       && !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down))
                    {
                        //40 is the hot key to open drpdown. Taking hot key also uses this event.
                        // So first check the key count is greater than 1 or not
                        // Then validate whether toggle button clicked with 40 key
                        if (!e.KeyStatus.IsMenuKeyDown || e.Key != Windows.System.VirtualKey.Down)
                        {
                            this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                            this.DateTimeHandlerValue.HandleLeftRightKey(true);
                        }
                    }
                }

                // While the value is null and nulls are allowed, every key except Tab is
                // swallowed, and the box stays empty. Tab is left to move focus.
                if (this.SelectedDate == null && this.AllowNull && e.Key != VirtualKey.Tab)
                {
                    this.MaskTextBox.Text = string.Empty;
                    this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
                    e.Handled = true;
                }

                // Ctrl+Tab moves between date fields and does not leave the control.
                if (DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down) && e.Key == VirtualKey.Tab)
                {
                    this.DateTimeHandlerValue.HandleSelection();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Updates the previous value.
        /// </summary>
        private void UpdatePreviousValue()
        {
            // Restores the last committed date when known. Otherwise it uses now, clamped into
            // MinDate..MaxDate. For example, with MaxDate 2020-12-31 and a later clock, the value
            // becomes MaxDate.
            if (this.previousValue != null)
            {
                this.SetSelectedDate(SelectedDate, this.previousValue);
            }
            else
            {
                var now = DateTimeOffset.Now;
                if (now < this.MinDate)
                {
                    this.SetSelectedDate(SelectedDate, this.MinDate);
                }
                else if (now > this.MaxDate)
                {
                    this.SetSelectedDate(SelectedDate, this.MaxDate);
                }
                else
                {
                    this.SetSelectedDate(SelectedDate, now);
                }
            }

            if (!this.AllowNull)
            {
                this.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Called when the masktextbox's context menu opening.
        /// </summary>
        /// <param name="sender">The masktextbox.</param>
        /// <param name="e">The contextmenu args.</param>
        private void MaskTextBoxOnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (this.MaskTextBox.IsReadOnly)
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        /// <summary>
        /// Called when masktextbox'spointer is released.
        /// </summary>
        /// <param name="sender">The masktextbox.</param>
        /// <param name="e">The event args.</param>
        private void MaskTextBoxOnPointerReleased(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            // A read-only box opens the drop-down on release, so tapping it acts like the
            // drop-down button.
            if (this.MaskTextBox.IsReadOnly)
            {
                var flyout = this.GetFlyout();
                if (flyout != null)
                {
                    if (!flyout.IsOpen)
                    {
                        this.OpenDropDown();
                    }
                }
            }
        }

        /// <summary>
        /// Called when the pointer is pressed in masktextbox.
        /// </summary>
        /// <param name="sender">The masktextbox.</param>
        /// <param name="e">The eent args.</param>
        private void MaskTextBoxOnPointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            // Outside Mask mode a press on a read-only box closes an open drop-down. The release
            // handler then decides whether to open it again.
            if (this.EditMode != DateTimeEditMode.Mask)
            {
                if (this.MaskTextBox.IsReadOnly)
                {
                    var flyout = this.GetFlyout();
                    if (flyout != null)
                    {
                        if (flyout.IsOpen)
                        {
                            this.CloseDropDown();
                        }
                    }
                }

                return;
            }

            if (this.MaskTextBox != null && !string.IsNullOrEmpty(this.MaskTextBox.Text))
            {
                // Field validation can move the caret, so the caret position from the click is put
                // back afterwards.
                var selectionStartIndex = this.MaskTextBox.SelectionStart;
                this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
                this.MaskTextBox.SelectionStart = selectionStartIndex;
            }
        }

        /// <summary>
        /// Called when selected date time has changed in dateTime spinner inside drop down.
        /// </summary>
        /// <param name="sender">The dateTimeSpinner.</param>
        /// <param name="e">The event arguments.</param>
        private void OnDateTimeSpinnerSelectedDateTimeChanged(object sender, SelectedDateTimeChangedEventArgs e)
        {
            DateTimeSpinnerBase dateTimeSpinner = this.GetDateTimeSpinner();
            // Without submit buttons every spinner movement commits immediately. With them,
            // commits wait for accept or Enter.
            if (dateTimeSpinner != null && this.ShowSubmitButtons == false)
            {
                this.SetSelectedDate(SelectedDate, dateTimeSpinner.SelectedDateTime);
            }
        }

        /// <summary>
        /// Invokes when the key is pressed.
        /// </summary>
        /// <param name="sender">The flyout presenter.</param>
        /// <param name="e">Event args.</param>
        private void OnFlyoutPresenterKeyUp(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            DateTimeSpinnerBase dateTimeSpinner = this.GetDateTimeSpinner();
            // Enter commits only in submit-button mode and only for an unblocked item. This
            // mirrors OnAcceptButtonClicked.
            if (dateTimeSpinner != null && e.Key == VirtualKey.Enter && this.ShowSubmitButtons && !dateTimeSpinner.IsSelectedItemBlocked())
            {
                this.SetSelectedDate(SelectedDate, dateTimeSpinner.SelectedDateTime);
            }
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// Identifies the <see cref="SelectedDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register(
                "SelectedDate",
                typeof(object),
                typeof(SfDatePicker),
                new PropertyMetadata(null, new PropertyChangedCallback(OnSelectedDateChanged)));

        /// <summary>
        /// Identifies the <see cref="MinDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinDateProperty =
            DependencyProperty.Register(
                "MinDate",
                typeof(DateTimeOffset),
                typeof(SfDatePicker),
                new PropertyMetadata(new DateTimeOffset(1921, 1, 1, DateTimeOffset.Now.Hour, DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset), new PropertyChangedCallback(OnMinMaxDateChanged)));

        /// <summary>
        /// Identifies the <see cref="MaxDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDateProperty =
            DependencyProperty.Register(
                "MaxDate",
                typeof(DateTimeOffset),
                typeof(SfDatePicker),
                new PropertyMetadata(new DateTimeOffset(2121, 12, 31, DateTimeOffset.Now.Hour, DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset), new PropertyChangedCallback(OnMinMaxDateChanged)));

        /// <summary>
        /// Identifies the <see cref="DisplayDateFormat"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DisplayDateFormatProperty =
            DependencyProperty.Register(
                "DisplayDateFormat",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata("d", new PropertyChangedCallback(OnFormatStringChanged)));

        /// <summary>
        /// Identifies the dependency property for <see cref="DayFormat"/> property.
        /// </summary>
        public static readonly DependencyProperty DayFormatProperty =
            DependencyProperty.Register(
                "DayFormat",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata("{}{day.integer}", new PropertyChangedCallback(OnDayFormatStringChanged)));

        /// <summary>
        /// Identifies the dependency property for <see cref="MonthFormat"/>  property.
        /// </summary>
        public static readonly DependencyProperty MonthFormatProperty =
            DependencyProperty.Register(
                "MonthFormat",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata("{}{month.abbreviated}", new PropertyChangedCallback(OnMonthFormatStringChanged)));

        /// <summary>
        /// Identifies the dependency property for <see cref="YearFormat"/>  property.
        /// </summary>
        public static readonly DependencyProperty YearFormatProperty =
            DependencyProperty.Register(
                "YearFormat",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata("{}{year.full}", new PropertyChangedCallback(OnYearFormatChanged)));

        /// <summary>
        /// Identifies the dependency property for <see cref="VisibleItemsCount"/>  property.
        /// </summary>
        public static readonly DependencyProperty VisibleItemsCountProperty =
            DependencyProperty.Register(
                "VisibleItemsCount",
                typeof(int),
                typeof(SfDatePicker),
                new PropertyMetadata(7, new PropertyChangedCallback(OnVisibleItemsCountChanged)));

        /// <summary>
        /// Identifies the <see cref="ShowColumnHeaders"/>  property.
        /// </summary>
        public static readonly DependencyProperty ShowColumnHeadersProperty =
            DependencyProperty.Register(
                "ShowColumnHeaders",
                typeof(bool),
                typeof(SfDatePicker),
                new PropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="ItemHeight"/>  property.
        /// </summary>
        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register(
                "ItemHeight",
                typeof(double),
                typeof(SfDatePicker),
                new PropertyMetadata(40.0));

        /// <summary>
        /// Identifies the <see cref="ItemWidth"/>  property.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(
                "ItemWidth",
                typeof(double),
                typeof(SfDatePicker),
                new PropertyMetadata(80.0));

        /// <summary>
        /// Identifies the <see cref="MinItemWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinItemWidthProperty =
            DependencyProperty.Register(
                "MinItemWidth",
                typeof(double),
                typeof(SfDatePicker),
                new PropertyMetadata(0d));

        /// <summary>
        /// Identifies the <see cref="MaxItemWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxItemWidthProperty =
            DependencyProperty.Register(
                "MaxItemWidth",
                typeof(double),
                typeof(SfDatePicker),
                new PropertyMetadata(double.PositiveInfinity));


        /// <summary>
        /// Identifies the <see cref="DropDownHeaderTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DropDownHeaderTemplateProperty =
            DependencyProperty.Register("DropDownHeaderTemplate", typeof(DataTemplate), typeof(SfDatePicker), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="DropDownHeader"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DropDownHeaderProperty =
            DependencyProperty.Register("DropDownHeader", typeof(object), typeof(SfDatePicker), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ShowDropDownHeader"/>  property.
        /// </summary>
        public static readonly DependencyProperty ShowDropDownHeaderProperty =
            DependencyProperty.Register(
                "ShowDropDownHeader",
                typeof(bool),
                typeof(SfDatePicker),
                new PropertyMetadata(false));

        /// <summary>
        /// Identifies the <see cref="PlaceholderText"/>  property.
        /// </summary>
        public static readonly DependencyProperty PlaceholderTextProperty =
            DependencyProperty.Register(
                "PlaceholderText",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata("Select a date", new PropertyChangedCallback(OnPlaceHolderTextChanged)));

        /// <summary>
        /// Identifies the <see cref="ItemTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(
                "ItemTemplate",
                typeof(DataTemplate),
                typeof(SfDatePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ItemContainerStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register(
                nameof(ItemContainerStyle),
                typeof(Style),
                typeof(SfDatePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ItemTemplateSelector"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(
                "ItemTemplateSelector",
                typeof(DataTemplateSelector),
                typeof(SfDatePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="BlackoutDates"/>  property.
        /// </summary>
        public static readonly DependencyProperty BlackoutDatesProperty =
            DependencyProperty.Register(
                "BlackoutDates",
                typeof(DateTimeOffsetCollection),
                typeof(SfDatePicker),
                new PropertyMetadata(null, new PropertyChangedCallback(OnBlackoutDatesChanged)));

        /// <summary>
        /// Identifies the <see cref="CalendarIdentifier"/>  property.
        /// </summary>
        public static readonly DependencyProperty CalendarIdentifierProperty =
            DependencyProperty.Register(
                "CalendarIdentifier",
                typeof(string),
                typeof(SfDatePicker),
                new PropertyMetadata(CalendarIdentifiers.Gregorian, new PropertyChangedCallback(OnCalendarIdentifierChanged)));
        #endregion
    }
}
