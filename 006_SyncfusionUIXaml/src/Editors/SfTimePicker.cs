using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Globalization;
using Windows.System;
using Windows.UI.Core;
using Syncfusion.Core.WinUI;
using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Core;
using TimePickerAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.TimePickerAutomationPeer;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The core UI control represents time with various time formats. This control allows user to select time.
    /// </summary>
    public class SfTimePicker : DateTimePickerBase
    {
        #region Fields

        #region public Fields

        /// <summary>
        /// Specifies the time to selected time changing event pass as argument.
        /// </summary>
        public event EventHandler<TimeChangingEventArgs> SelectedTimeChanging;

        /// <summary>
        /// Specifies the selected time change event.
        /// </summary>
        public event EventHandler<SelectedDateTimeChangedEventArgs> SelectedTimeChanged;

        /// <summary>
        /// Specifies the DateTimeFieldPrepared event, when datetimefield prepared to drop down list.
        /// </summary>
        public event EventHandler<DateTimeFieldPreparedEventArgs> TimeFieldPrepared;

        /// <summary>
        /// Specifies the DateTimeFieldItemPrepared event, when DateTimeField Item to be prepared to drop down list.
        /// </summary>
        public event EventHandler<DateTimeFieldItemPreparedEventArgs> TimeFieldItemPrepared;

        #endregion

        #region Dependency Property Fields

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="SelectedTime"/> property.
        /// </summary>
        public static readonly DependencyProperty SelectedTimeProperty =
            DependencyProperty.Register(
                nameof(SelectedTime),
                typeof(object),
                typeof(SfTimePicker),
                new PropertyMetadata(null, OnSelectedTimeChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="MinTime"/> property.
        /// </summary>
        public static readonly DependencyProperty MinTimeProperty =
            DependencyProperty.Register(
                nameof(MinTime),
                typeof(DateTimeOffset),
                typeof(SfTimePicker),
                new PropertyMetadata(new DateTimeOffset(1921, 1, 1, DateTimeOffset.Now.Hour, DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset), OnMinMaxTimeChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="MaxTime"/> property.
        /// </summary>
        public static readonly DependencyProperty MaxTimeProperty =
            DependencyProperty.Register(
                nameof(MaxTime),
                typeof(DateTimeOffset),
                typeof(SfTimePicker),
                new PropertyMetadata(
                    new DateTimeOffset(
                        2121,
                        12,
                        31,
                        DateTimeOffset.Now.Hour,
                        DateTimeOffset.Now.Minute,
                        DateTimeOffset.Now.Second,
                        DateTimeOffset.Now.Offset),
                    OnMinMaxTimeChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="DisplayTimeFormat"/> property.
        /// </summary>
        public static readonly DependencyProperty DisplayTimeFormatProperty =
            DependencyProperty.Register(
                nameof(DisplayTimeFormat),
                typeof(string),
                typeof(SfTimePicker),
                new PropertyMetadata("hh:mm tt", OnFormatStringChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="VisibleItemsCount"/> property.
        /// </summary>
        public static readonly DependencyProperty VisibleItemsCountProperty =
            DependencyProperty.Register(
                nameof(VisibleItemsCount),
                typeof(int),
                typeof(SfTimePicker),
                new PropertyMetadata(7, OnVisibleItemsCountChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ShowColumnHeaders"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowColumnHeadersProperty =
            DependencyProperty.Register(
                nameof(ShowColumnHeaders),
                typeof(bool),
                typeof(SfTimePicker),
                new PropertyMetadata(true));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ItemHeight"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register(
                nameof(ItemHeight),
                typeof(double),
                typeof(SfTimePicker),
                new PropertyMetadata(40d));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ItemWidth"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(
                nameof(ItemWidth),
                typeof(double),
                typeof(SfTimePicker),
                new PropertyMetadata(80d));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="MinItemWidth"/> property.
        /// </summary>
        public static readonly DependencyProperty MinItemWidthProperty =
            DependencyProperty.Register(
                nameof(MinItemWidth),
                typeof(double),
                typeof(SfTimePicker),
                new PropertyMetadata(0d));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="MaxItemWidth"/> property.
        /// </summary>
        public static readonly DependencyProperty MaxItemWidthProperty =
            DependencyProperty.Register(
                nameof(MaxItemWidth),
                typeof(double),
                typeof(SfTimePicker),
                new PropertyMetadata(double.PositiveInfinity));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="DropDownHeaderTemplate"/> property.
        /// </summary>
        public static readonly DependencyProperty DropDownHeaderTemplateProperty =
            DependencyProperty.Register(
                nameof(DropDownHeaderTemplate),
                typeof(DataTemplate),
                typeof(SfTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="DropDownHeader"/> property.
        /// </summary>
        public static readonly DependencyProperty DropDownHeaderProperty =
            DependencyProperty.Register(
                nameof(DropDownHeader),
                typeof(object),
                typeof(SfTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ShowDropDownHeader"/> property.
        /// </summary>
        public static readonly DependencyProperty ShowDropDownHeaderProperty =
            DependencyProperty.Register(
                nameof(ShowDropDownHeader),
                typeof(bool),
                typeof(SfTimePicker),
                new PropertyMetadata(false));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="PlaceholderText"/> property.
        /// </summary>
        public static readonly DependencyProperty PlaceholderTextProperty =
            DependencyProperty.Register(
                nameof(PlaceholderText),
                typeof(string),
                typeof(SfTimePicker),
                new PropertyMetadata("Select a time", OnPlaceHolderTextChanged));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ItemTemplate"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(
                nameof(ItemTemplate),
                typeof(DataTemplate),
                typeof(SfTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ItemContainerStyle"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register(
                nameof(ItemContainerStyle),
                typeof(Style),
                typeof(SfTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ItemTemplateSelector"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(
                nameof(ItemTemplateSelector),
                typeof(DataTemplateSelector),
                typeof(SfTimePicker),
                new PropertyMetadata(null));

        /// <summary>
        /// Specifies the DependencyProperty for <see cref="BlackoutTimes"/> property.
        /// </summary>
        public static readonly DependencyProperty BlackoutTimesProperty =
            DependencyProperty.Register(
                nameof(BlackoutTimes),
                typeof(DateTimeOffsetCollection),
                typeof(SfTimePicker),
                new PropertyMetadata(null, OnBlackoutTimesChanged));


        /// <summary>
        /// Specifies the DependencyProperty for <see cref="ClockIdentifier"/> property.
        /// </summary>
        public static readonly DependencyProperty ClockIdentifierProperty =
            DependencyProperty.Register(
                nameof(ClockIdentifier),
                typeof(string),
                typeof(SfTimePicker),
                new PropertyMetadata(ClockIdentifiers.TwelveHour, OnClockIdentifierChanged));

        #endregion Dependency Property Fields

        #region Private Fields

        /// <summary>
        /// Specifies the language property.
        /// </summary>
        long languageProperty;

        /// <summary>
        /// Specifies the flow direction property.
        /// </summary>
        long flowDirectionProperty;

        /// <summary>
        /// Specifies the allow null property.
        /// </summary>
        long allowNullValueProperty;

        /// <summary>
        /// Specifies the EditMode property.
        /// </summary>
        long editModeProperty;

        /// <summary>
        /// Specifies the Previous value of selected time.
        /// </summary>
        private DateTimeOffset? previousValue = null;

        /// <summary>
        /// Specifies the invalid format string exception message.
        /// </summary>
        private string invalidFormatStringExceptionMessage = "SfTimePicker FormatString must contain time format(H/h/m/s/t etc.,";

        #endregion Private Fields

        #endregion Fields

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfTimePicker"/> class.
        /// </summary>
        public SfTimePicker()
        {
            this.DefaultStyleKey = typeof(SfTimePicker);
            this.AttachFlyout();
            this.DateTimeHandlerValue = new DateTimeHandler();
            this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, OnLanguageChanged);
            this.RegisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, OnFlowDirectionChanged);
            this.Loaded += this.OnLoaded;
            this.GotFocus += this.OnGotFocus;
        }

        #endregion Ctor

        #region Properties

        #region Dependency property

        /// <summary>
        /// Gets or sets the SelectedTime value.
        /// </summary>
        [TypeConverter(typeof(NullableConverter<DateTimeOffset>))]
        public DateTimeOffset? SelectedTime
        {
            get
            {
                return (DateTimeOffset?)(this).GetValue(SfTimePicker.SelectedTimeProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.SelectedTimeProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the value for duration that is allowed to select in Time.
        /// </summary>
        public DateTimeOffset MinTime
        {
            get
            {
                return (DateTimeOffset)(this).GetValue(SfTimePicker.MinTimeProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.MinTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value for duration that is allowed to select in Time.
        /// </summary>
        public DateTimeOffset MaxTime
        {
            get
            {
                return (DateTimeOffset)(this).GetValue(SfTimePicker.MaxTimeProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.MaxTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the date time format to be used when the value of the DateTimePicker loses focus.
        /// </summary>
        public string DisplayTimeFormat
        {
            get { return (string)(this).GetValue(SfTimePicker.DisplayTimeFormatProperty); }
            set { (this).SetValue(SfTimePicker.DisplayTimeFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of items that are visible in each part of the SfTimePicker.
        /// </summary>
        public int VisibleItemsCount
        {
            get
            {
                return (int)(this).GetValue(SfTimePicker.VisibleItemsCountProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.VisibleItemsCountProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value to show or hide the column headers specifying the units of the date/time control.
        /// </summary>
        public bool ShowColumnHeaders
        {
            get
            {
                return (bool)(this).GetValue(SfTimePicker.ShowColumnHeadersProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.ShowColumnHeadersProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of each item in the DateTimePicker.
        /// </summary>
        public double ItemWidth
        {
            get
            {
                return (double)(this).GetValue(SfTimePicker.ItemWidthProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.ItemWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum width of each item in the DateTimePicker.
        /// </summary>
        public double MinItemWidth
        {
            get
            {
                return (double)(this).GetValue(SfTimePicker.MinItemWidthProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.MinItemWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum width of each item in the DateTimePicker.
        /// </summary>
        public double MaxItemWidth
        {
            get
            {
                return (double)(this).GetValue(SfTimePicker.MaxItemWidthProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.MaxItemWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the height of each item in the DateTimePicker.
        /// </summary>
        public double ItemHeight
        {
            get
            {
                return (double)(this).GetValue(SfTimePicker.ItemHeightProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.ItemHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header template of drop down list.
        /// </summary>
        public DataTemplate DropDownHeaderTemplate
        {
            get { return (DataTemplate)(this).GetValue(SfTimePicker.DropDownHeaderTemplateProperty); }
            set { (this).SetValue(SfTimePicker.DropDownHeaderTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header content of drop down list.
        /// </summary>
        public object DropDownHeader
        {
            get { return (object)(this).GetValue(SfTimePicker.DropDownHeaderProperty); }
            set { (this).SetValue(SfTimePicker.DropDownHeaderProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value to show or hide the DropDownHeader.
        /// </summary>
        public bool ShowDropDownHeader
        {
            get
            {
                return (bool)(this).GetValue(SfTimePicker.ShowDropDownHeaderProperty);
            }

            set
            {
                (this).SetValue(SfTimePicker.ShowDropDownHeaderProperty, value);
            }
        }
        
       

        /// <summary>
        /// Gets or sets the Text to be displayed when there is no user input.
        /// </summary>
        public string PlaceholderText
        {
            get
            {
                return (string)GetValue(SfTimePicker.PlaceholderTextProperty);
            }
            set
            {
                SetValue(SfTimePicker.PlaceholderTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the item ControlTemplate of drop down list.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)(this).GetValue(SfTimePicker.ItemTemplateProperty); }
            set { (this).SetValue(SfTimePicker.ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the item style of drop down list.
        /// </summary>
        public Style ItemContainerStyle
        {
            get { return (Style)(this).GetValue(SfTimePicker.ItemContainerStyleProperty); }
            set { (this).SetValue(SfTimePicker.ItemContainerStyleProperty, value); }
        }

        /// <summary> 
        /// Gets or sets the item template selector of drop down list.
        /// </summary>
        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)(this).GetValue(SfTimePicker.ItemTemplateSelectorProperty); }
            set { (this).SetValue(SfTimePicker.ItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collection of blackout date.
        /// </summary>
        public DateTimeOffsetCollection BlackoutTimes
        {
            get { return (DateTimeOffsetCollection)(this).GetValue(SfTimePicker.BlackoutTimesProperty); }
            set { (this).SetValue(SfTimePicker.BlackoutTimesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of hours per day.
        /// </summary>
        public string ClockIdentifier
        {
            get
            {
                return (string)(this).GetValue(ClockIdentifierProperty);
            }

            set
            {
                (this).SetValue(ClockIdentifierProperty, value);
            }
        }

        #endregion Dependency property

        #region Internal Properties

        /// <summary>
        /// Sets the time based on the old and new time values.
        /// </summary>
        /// <param name="oldValue">The previous value before the change.</param>
        /// <param name="newValue">The new value to set.</param>
        internal void SetSelectedTime(DateTimeOffset? oldValue, DateTimeOffset? newValue)
        {
            // Check if the new value is different from the old value.
            if (oldValue != newValue)
            {
                // If the SelectedTimeChanging event is assigned, raise the event.
                if (this.SelectedTimeChanging != null)
                {
                    TimeChangingEventArgs timeChangingEventArgs = new TimeChangingEventArgs()
                    {NewTime = newValue, OldTime = oldValue};
                    this.SelectedTimeChanging(this, timeChangingEventArgs);

                    // If the event is canceled, update the values and return.
                    if (timeChangingEventArgs.Cancel)
                    {
                        // On cancel, SelectedTime is never written. The handler and text are
                        // refreshed from the current SelectedTime so that any typed or spun value
                        // is shown as rejected.
                        this.UpdateValues();
                        this.DateTimeHandlerValue.UpdateDisplayText();
                        return;
                    }
                }

                // Set the SelectedTime property to the new value.
                this.SelectedTime = newValue;
            }
        }
        #endregion Internal Properties
        #endregion

        #region OverrideMethod

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate.
        /// In simplest terms, this means the method is called just before a UI element displays in an application.
        /// For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // The values are initialized before base.OnApplyTemplate, and the clock handling
            // rewrites the format and clamps the range for the current Language.
            this.InitializeValues();
            this.OnClockIdentiferChanged();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Returns class-specific System.Windows.Automation.Peers.AutomationPeer subclass to process.
        /// </summary>
        /// <returns> Returns new System.Windows.Automation.Peers.AutomationPeer subclass to use with this System.Windows.UIElement.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new TimePickerAutomationPeer(this);
        }

        /// <summary>
        /// Called when the DropDown ok button is clicked.
        /// </summary>
        protected override void OnAcceptButtonClicked()
        {
            DateTimeSpinnerBase spinner = this.GetDateTimeSpinner();
            // A blocked spinner item is never committed, but the focus and selection handling
            // below still runs.
            if (spinner != null && !spinner.IsSelectedItemBlocked())
            {
                this.SetSelectedTime(this.SelectedTime, spinner.SelectedDateTime);
            }
            // The text box state after acceptance depends on EditMode: no selection when read-only
            // (None), focus in Normal mode, and field selection in Mask mode.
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

        /// <summary>
        /// Attach the dropdown flyout.
        /// </summary>
        protected override void AttachFlyout()
        {
            base.AttachFlyout();
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        protected override void UpdateValues()
        {
            // Before the template is applied there is nothing to sync, so the base update is also
            // skipped.
            if (this.MaskTextBox == null)
            {
                return;
            }

            base.UpdateValues();
            // The handler copies these values on every update. CurrentDate must follow
            // SelectedTime, or the next edit starts from a stale value.
            this.DateTimeHandlerValue.FormatString = this.DisplayTimeFormat;
            this.DateTimeHandlerValue.CurrentDate = this.SelectedTime;
            this.DateTimeHandlerValue.ClockIdentifier = this.ClockIdentifier;
            this.DateTimeHandlerValue.CalendarIdentifier = CalendarIdentifiers.Gregorian;
            this.DateTimeHandlerValue.MaxDate = this.MaxTime;
            this.DateTimeHandlerValue.MinDate = this.MinTime;
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        /// <param name="disposing">A value indicating whether the instance is disposing. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Events are unhooked while MaskTextBox is still set, because it is set to null
                // just below.
                this.UnHookEvents();
                this.UnregisterPropertyChangedCallback(FrameworkElement.LanguageProperty, this.languageProperty);
                this.UnregisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, this.flowDirectionProperty);
                this.UnregisterPropertyChangedCallback(DateTimePickerBase.AllowNullProperty, this.allowNullValueProperty);
                this.UnregisterPropertyChangedCallback(DateTimePickerBase.EditModeProperty, this.editModeProperty);
                var spinner = this.GetDateTimeSpinner();
                var flyout = this.GetFlyout();
                if (spinner != null)
                {
                    spinner.Dispose();
                }

                if (this.DateTimeHandlerValue != null)
                {
                    this.DateTimeHandlerValue = null;
                }

                if (this.MaskTextBox != null)
                {
                    this.MaskTextBox = null;
                }

                if (FlyoutPresenter != null)
                {
                    FlyoutPresenter = null;
                }

                if (flyout != null)
                {
                    if (flyout.Content != null)
                    {
                        flyout.Content = null;
                    }

                    flyout = null;
                }

                if (this.previousValue.HasValue)
                {
                    this.previousValue = null;
                }

                // Clearing the public events drops all subscriber references held by this control.
                if (this.SelectedTimeChanged != null)
                {
                    this.SelectedTimeChanged = null;
                }

                if (this.SelectedTimeChanging != null)
                {
                    this.SelectedTimeChanging = null;
                }

                if (this.TimeFieldItemPrepared != null)
                {
                    this.TimeFieldItemPrepared = null;
                }

                if (this.TimeFieldPrepared != null)
                {
                    this.TimeFieldPrepared = null;
                }

                this.Loaded -= this.OnLoaded;
                this.GotFocus -= this.OnGotFocus;
            }

            base.Dispose(disposing);
        }

        #endregion OverrideMethod

        #region PrivateMethods

        #region EventHandler

        /// <summary>
        /// Called when property value of SelectedTime has been changed.
        /// </summary>
        /// <param name="sender">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnSelectedTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker picker = sender as SfTimePicker;
            if (picker != null)
            {
                // This runs before any state is updated, so a blocked value throws while
                // previousValue and the display still hold the old value.
                picker.IsBlackOutTime((DateTimeOffset?)args.NewValue, true);
                // This may call SetSelectedTime and replace the value, which runs this callback
                // again nested inside the current call.
                picker.ValidateCurrentTime();
                var oldValue = args.OldValue as DateTimeOffset?;
                var newValue = args.NewValue as DateTimeOffset?;
                // This keeps the last value so that typing into an emptied box, or turning
                // AllowNull off, can restore it through UpdatePreviousValue.
                picker.previousValue = oldValue;
                picker.FormatValue((DateTimeOffset?)args.NewValue);
                picker.UpdateValues();
                // If a nested call replaced newValue, for example by clamping it to MinTime,
                // SelectedTime no longer equals newValue. The outer call then skips the Changed
                // event, so only the final value is reported.
                if (picker.SelectedTimeChanged != null && picker.SelectedTime == newValue)
                {
                    SelectedDateTimeChangedEventArgs changedEventArgs = new SelectedDateTimeChangedEventArgs()
                    {NewDateTime = newValue, OldDateTime = oldValue};
                    picker.SelectedTimeChanged(sender, changedEventArgs);
                }

                if (picker.SelectedTime != null)
                {
                    picker.DateTimeHandlerValue.UpdateDisplayText();
                }

                // The automation event is raised on every pass, including the nested and
                // superseded ones.
                picker.RaiseTimeChangedEvent(newValue);
            }
        }

        /// <summary>
        /// Called when property value of MinTime and MaxTime has been changed.
        /// </summary>
        /// <param name="sender">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnMinMaxTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker picker = sender as SfTimePicker;
            if (picker != null)
            {
                // The new bound itself is checked against the blackout list and throws if it is
                // blocked.
                picker.IsBlackOutTime(args.NewValue as DateTimeOffset?, true);

                if (args.Property == SfTimePicker.MaxTimeProperty)
                {
                    // The comparison uses DateTime, so the offsets are ignored and only the
                    // wall-clock values are compared.
                    if (picker.MaxTime.DateTime < picker.MinTime.DateTime)
                    {
                        // If the MaxTime is set to a value less than the MinTime, 
                        // then MinTime is updated to become the MaxTime value.
                        picker.MinTime = picker.MaxTime;
                    }
                }

                if (args.Property == SfTimePicker.MinTimeProperty)
                {
                    if (picker.MinTime.DateTime > picker.MaxTime.DateTime)
                    {
                        // If the MinTime is set to a value greater than the MaxTime, 
                        // then MaxTime is updated to become the MinTime value.
                        picker.MaxTime = picker.MinTime;
                    }
                }

                // The selected value is clamped into the new range after both bounds are
                // consistent.
                picker.ValidateCurrentTime();
                picker.UpdateValues();
            }
        }

        /// <summary>
        /// Called when property value of DisplayTimeFormat has been changed.
        /// </summary>
        /// <param name="obj">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker picker = obj as SfTimePicker;
            if (picker != null)
            {
                // ContainTimeFormat may itself set DisplayTimeFormat, so this callback can run
                // nested inside itself. A format with no hour, minute, second or 12-hour meridiem
                // field is rejected here, before any display update.
                if(!picker.ContainTimeFormat())
                {
                    throw new InvalidCastException(picker.invalidFormatStringExceptionMessage);
                }

                picker.FormatValue(picker.SelectedTime);
                picker.UpdateValues();
                picker.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Called when property value of VisibleItemsCount has been changed.
        /// </summary>
        /// <param name="obj">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnVisibleItemsCountChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker? picker = obj as SfTimePicker;
            var spinner = picker?.GetDateTimeSpinner();
            // The spinner height is reset to auto so that it re-measures for the new count, but
            // only when DropDownHeight is itself auto.
            if (picker != null && double.IsNaN(picker.DropDownHeight) && spinner != null)
            {
                spinner.Height = double.NaN;
            }
        }

        /// <summary>
        /// Called when property value of PlaceholderText has been changed.
        /// </summary>
        /// <param name="obj">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnPlaceHolderTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker picker = obj as SfTimePicker;
            if (picker != null && picker.MaskTextBox != null)
            {
                picker.MaskTextBox.PlaceholderText = picker.PlaceholderText;
            }
        }

        /// <summary>
        /// Called when property value of BlackoutTimes has been changed.
        /// </summary>
        /// <param name="sender">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnBlackoutTimesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SfTimePicker picker = sender as SfTimePicker;
            DateTimeOffsetCollection oldBlackoutDates = args.OldValue as DateTimeOffsetCollection;
            DateTimeOffsetCollection newBlackOutDates = args.NewValue as DateTimeOffsetCollection;
            if (picker != null)
            {
                if (oldBlackoutDates != null)
                {
                    oldBlackoutDates.CollectionChanged -= picker.OnBlackOutItemCollectionChanged;
                }

                if (newBlackOutDates != null)
                {
                    newBlackOutDates.CollectionChanged += picker.OnBlackOutItemCollectionChanged;
                    if (newBlackOutDates.Any())
                    {
                        picker.IsBlackOutTime(picker.SelectedTime, true);
                    }
                }
            }
        }

        /// <summary>
        /// Called when property value of ClockIdentifier has been changed.
        /// </summary>
        /// <param name="sender">SfTimePicker sender.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnClockIdentifierChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var control = sender as SfTimePicker;
            control?.OnClockIdentiferChanged();
        }

        /// <summary>
        /// Called when language property value of <see cref="SfTimePicker"/> has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="dp">The dependency property.</param>
        private void OnLanguageChanged(DependencyObject sender, DependencyProperty dp)
        {
            this.OnClockIdentiferChanged();
        }

        /// <summary>
        /// Called when clock identifier property value of <see cref="SfTimePicker"/> has been changed.
        /// </summary>
        private void OnClockIdentiferChanged()
        {
            System.Globalization.Calendar calendar = DateTimeHandler.GetCalendar(CalendarIdentifiers.Gregorian);
            // The return value is ignored here. The call is made to rewrite DisplayTimeFormat for
            // the current clock, for example dropping "tt" after a switch to 24-hour.
            this.ContainTimeFormat();

            if (calendar != null)
            {
                this.UpdateFlowDirection(calendar);

                // Values outside the Gregorian calendar's supported range are pulled to its edge.
                // A bound is only moved when its date lies outside that range.
                if (this.SelectedTime != null && (calendar.MinSupportedDateTime > this.SelectedTime.Value.DateTime))
                {
                    this.SetSelectedTime(SelectedTime, new DateTimeOffset(calendar.MinSupportedDateTime));
                }
                else if (this.SelectedTime != null && (calendar.MaxSupportedDateTime < this.SelectedTime.Value.DateTime))
                {
                    this.SetSelectedTime(SelectedTime, new DateTimeOffset(calendar.MaxSupportedDateTime));
                }

                // MinTime is compared by its UTC date, so only the day decides whether the bound
                // is replaced.
                if (calendar.MinSupportedDateTime > this.MinTime.UtcDateTime.Date)
                {
                    this.MinTime = (DateTimeOffset)calendar.MinSupportedDateTime;
                }

                if (calendar.MaxSupportedDateTime < this.MaxTime.UtcDateTime.Date)
                {
                    this.MaxTime = (DateTimeOffset)calendar.MaxSupportedDateTime;
                }
            }

            this.UpdateValues();
            this.DateTimeHandlerValue.UpdateDisplayText();
        }

        /// <summary>
        /// Update flow direction when the culture is right to left or based on Calendar flow direction.
        /// </summary>
        /// <param name="calendar">Calendar identifier type.</param>
        private void UpdateFlowDirection(System.Globalization.Calendar calendar)
        {
            Border? border = this.GetRootBorder();
            // An explicit FlowDirection set on this control always wins over the calendar or
            // culture rule.
            if (border == null || this.ReadLocalValue(FlowDirectionProperty) != DependencyProperty.UnsetValue)
            {
                return;
            }

            // Right-to-left is forced for these calendars, or for a right-to-left Language, when
            // no FlowDirection has been set locally.
            if (calendar is HebrewCalendar ||
                calendar is HijriCalendar || calendar is UmAlQuraCalendar ||
                calendar is PersianCalendar ||
                CultureInfo.GetCultureInfo(this.Language).TextInfo.IsRightToLeft)
            {
                border.FlowDirection = FlowDirection.RightToLeft;
            }
            else
            {
                border.FlowDirection = this.FlowDirection;
            }
        }

        /// <summary>
        /// Update the flow direction within the control when it changed.
        /// </summary>
        /// <param name="sender">SfDateTimePickerBase sender.</param>
        /// <param name="dp">Dependency property.</param>
        private void OnFlowDirectionChanged(DependencyObject sender, DependencyProperty dp)
        {
            Border? border = this.GetRootBorder();
            if (border != null)
            {
                border.FlowDirection = this.FlowDirection;
            }
        }

        /// <summary>
        /// Return value which indicate if format string contain Time field.
        /// </summary>
        /// <returns>Value which indicate if format string contain Time field.</returns>
        private bool ContainTimeFormat()
        {
            bool isTimeField = false;
            string? timeFormatString = null;
            bool isMeridiem = false;
            ObservableCollection<DateTimeProperties> property =
                DateTimeHandler.CreateDateTimePattern(this.DisplayTimeFormat);

            for (int index = 0; index < property.Count; index++)
            {
                // A meridiem field is only noted when the clock is 24-hour, so that its trailing
                // separator can be trimmed below. In 12-hour mode, "tt" counts as a time field
                // instead.
                if (this.ClockIdentifier == ClockIdentifiers.TwentyFourHour &&
                    property[index].DateTimeField == DateTimeField.Meridiem)
                {
                    isMeridiem = true;
                }

                if (property[index].DateTimeField == DateTimeField.Hour12 ||
                    property[index].DateTimeField == DateTimeField.Hour24 ||
                    property[index].DateTimeField == DateTimeField.Minute ||
                    property[index].DateTimeField == DateTimeField.Second ||
                    (this.ClockIdentifier == ClockIdentifiers.TwelveHour &&
                     property[index].DateTimeField == DateTimeField.Meridiem))
                {
                    isTimeField = true;
                    timeFormatString += property[index].Pattern.Replace("%", string.Empty, StringComparison.Ordinal);

                    // Each time field takes the first literal (Others) that appears anywhere after
                    // it, not only the one right next to it. With "hh:mm tt" in 12-hour mode, hh
                    // takes ":", mm takes " ", and tt finds nothing more, so the result is "hh:mm
                    // tt" again.
                    for (int innerIndex = 0; innerIndex < property.Count; innerIndex++)
                    {
                        DateTimeProperties timePickerProperty = property[innerIndex];
                        if (innerIndex > index &&
                            timePickerProperty.DateTimeField ==
                            DateTimeField.Others)
                        {
                            timeFormatString += timePickerProperty.Content;
                            break;
                        }
                    }
                }
            }

            if (timeFormatString != null)
            {
                property = DateTimeHandler.CreateDateTimePattern(timeFormatString);
            }

            // In 24-hour mode, "HH:mm tt" becomes "HH:mm " because tt is skipped but mm still took
            // the space. This step strips the trailing literal, which leaves "HH:mm".
            if (property.Any() && isMeridiem)
            {
                var lastProperty = property[property.Count - 1];
                if (lastProperty.DateTimeField == DateTimeField.Others)
                {
                    timeFormatString = timeFormatString?.Substring(0, timeFormatString.Length - lastProperty.Content.Length);
                }
            }

            // If the format has no time field, timeFormatString stays null and DisplayTimeFormat
            // is left as it is. The caller then sees false and throws.
            if (!string.IsNullOrEmpty(timeFormatString))
            {
                this.DisplayTimeFormat = timeFormatString;
            }

            // The format is rewritten even when this returns false, but only when at least one
            // time field was found.
            return isTimeField;
        }

        /// <summary>
        /// Called when blackout time item collection changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">NotifyCollectionChangedEventArgs.</param>
        private void OnBlackOutItemCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            this.IsBlackOutTime(this.SelectedTime, true);
        }

        /// <summary>
        /// Called when pointer wheel has been changed in mask text box.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Pointer routed event args.</param>
        private void MaskTextBoxOnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            // The wheel steps a field only in editable Mask mode while the box has focus.
            // Otherwise the event is left to scroll the page.
            if (this.EditMode != DateTimeEditMode.Mask || this.MaskTextBox.FocusState == FocusState.Unfocused ||
                this.MaskTextBox.IsReadOnly)
            {
                return;
            }

            var mouseWheelDelta = e.GetCurrentPoint(MaskTextBox).Properties.MouseWheelDelta;
            var key = VirtualKey.Up;
            // A positive wheel delta steps up and a negative one steps down. The event is marked
            // handled only when the handler actually changes a field.
            if (mouseWheelDelta < 0)
            {
                key = VirtualKey.Down;
            }

            if (!e.Handled)
            {
                e.Handled = this.DateTimeHandlerValue.HandleUpDownKey(key == VirtualKey.Up);
            }
        }

        /// <summary>
        /// Called when got focus happens on TimePicker.
        /// </summary>
        /// <param name="sender">TimePicker sender.</param>
        /// <param name="e">Routed event args.</param>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateVisualState();
        }

        /// <summary>
        /// Hook events.
        /// </summary>
        private void HookEvents()
        {
            // Unhooking first keeps hooking idempotent, because the content presenter can load
            // more than once.
            this.UnHookEvents();
            this.DropDownClosed += this.OnDropDownClosed;
            this.HookTextBoxEvents();
            if (this.MaskTextBox != null)
            {
                this.MaskTextBox.PreviewKeyDown += this.MaskTextBoxOnPreviewKeyDown;
                this.MaskTextBox.PointerWheelChanged +=
                    this.MaskTextBoxOnPointerWheelChanged;

                this.MaskTextBox.LostFocus += this.TextBoxOnLostFocus;

                this.MaskTextBox.ContextMenuOpening += this.MaskTextBoxOnContextMenuOpening;

                // The last argument is true so that these handlers still run after the TextBox
                // marks the pointer events handled.
                this.MaskTextBox.AddHandler(PointerPressedEvent, new PointerEventHandler(this.OnMaskTextBoxPointerPressed), true);

                this.MaskTextBox.AddHandler(PointerReleasedEvent, new PointerEventHandler(this.MaskTextBoxOnPointerReleased), true);
            }

            Button deleteButton = this.GetDeleteButton();
            if (deleteButton != null)
            {
                deleteButton.Click += this.DeleteButtonOnClick;
            }

            DropDownFlyout? flyout = this.GetFlyout();
            if (flyout != null)
            {
                flyout.Opening += this.OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Called when content presenter loaded.
        /// </summary>
        /// <param name="sender">Content presenter sender.</param>
        /// <param name="e">Routed event args.</param>
        private void OnContentPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (this.MaskTextBox == null)
            {
                // The template's text box is looked up once and then reused on every later load.
                this.MaskTextBox = this.FindDescendant<TextBox>();
            }

            if (this.MaskTextBox == null)
            {
                return;
            }

            this.MaskTextBox.PlaceholderText = this.PlaceholderText;
            this.MaskTextBox.IsReadOnly = this.EditMode == DateTimeEditMode.None;
            // The order matters: the text is formatted and the handler is filled before events are
            // hooked, so the initial setup raises no text-box handlers.
            this.FormatValue(this.SelectedTime);
            this.UpdateValues();
            this.HookEvents();
            this.ValidateCurrentTime();
            this.UpdateVisualState();
            this.DateTimeHandlerValue.UpdateDisplayText();
        }

        /// <summary>
        /// Called when flyout or drop down opening.
        /// </summary>
        /// <param name="sender">DropDownFlyout sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFlyoutOpening(object? sender, object e)
        {
            DropDownFlyout? flyout = this.GetFlyout();
            if (flyout?.Content == null)
            {
                return;
            }

            // Pending text is committed before the spinner is filled, so the drop-down opens on
            // the value that was just typed.
            this.UpdateDateTimeOnLostFocus();

            DateTimeSpinnerBase? spinner = this.GetDateTimeSpinner();
            if (spinner != null)
            {
                Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(spinner, "timepicker");
                FlyoutPresenter = flyout.GetChild() as FlyoutPresenter;
                if (FlyoutPresenter != null)
                {
                    FlyoutPresenter.FindDescendant<ScrollViewer>()
                        ?.SetValue(AutomationProperties.NameProperty, "timepicker");
                    AutomationProperties.SetName(FlyoutPresenter, "timepicker");
                    // These handlers are removed when the drop-down closes, which keeps to one
                    // subscription per open.
                    FlyoutPresenter.Loaded += this.OnFlyoutPresenterLoaded;
                    FlyoutPresenter.KeyUp += this.OnFlyoutPresenterKeyUp;
                }

                // The spinner inherits FlowDirection only when it was set locally. Otherwise it
                // keeps its own layout.
                if (this.ReadLocalValue(FlowDirectionProperty) != DependencyProperty.UnsetValue)
                {
                    spinner.FlowDirection = this.FlowDirection;
                }

                if (this.TimeFieldItemPrepared != null)
                {
                    // These handlers are attached to the spinner only if they are assigned at the
                    // moment of opening, and they are removed again in OnDropDownClosed.
                    spinner.DateTimeFieldItemPrepared += this.TimeFieldItemPrepared;
                }

                if (this.TimeFieldPrepared != null)
                {
                    spinner.DateTimeFieldPrepared += this.TimeFieldPrepared;
                }

                spinner.Language = this.Language;
                spinner.CalendarIdentifier = CalendarIdentifiers.Gregorian;
                spinner.ClockIdentifier = this.ClockIdentifier;
                spinner.ShowColumnHeaders = this.ShowColumnHeaders;
                spinner.ItemHeight = this.ItemHeight;
                spinner.ItemWidth = this.ItemWidth;
                spinner.MinItemWidth = this.MinItemWidth;
                spinner.MaxItemWidth = this.MaxItemWidth;
                spinner.ShowHeader = this.ShowDropDownHeader;
                spinner.Header = this.DropDownHeader;
                spinner.HeaderTemplate = this.DropDownHeaderTemplate;
                spinner.VisibleItemsCount = this.VisibleItemsCount;
                spinner.ItemTemplate = this.ItemTemplate;
                spinner.ItemContainerStyle = this.ItemContainerStyle;
                spinner.ItemTemplateSelector = this.ItemTemplateSelector;
                spinner.BlackoutDates = this.BlackoutTimes;
                spinner.MinDateTime = this.MinTime;
                spinner.MaxDateTime = this.MaxTime;
                spinner.DisplayDateTimeFormat = this.DisplayTimeFormat;
                // An empty value opens the spinner on the current time. SelectedTime itself stays
                // null until the user accepts.
                spinner.SelectedDateTime = this.SelectedTime.HasValue ? this.SelectedTime : DateTimeOffset.Now;
                // This subscription is paired with the removal in OnDropDownClosed, so each open
                // adds exactly one handler.
                spinner.SelectedDateTimeChanged += this.OnDateTimeSpinnerSelectedDateTimeChanged;
            }
        }

        /// <summary>
        /// Called when flyout presenter loaded.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Routed event args.</param>
        private void OnFlyoutPresenterLoaded(object sender, RoutedEventArgs e)
        {
            Border? rootPanel = this.GetRootBorder();
            Border? presenterBorder = FlyoutPresenter?.FindDescendant<Border>();
            if (presenterBorder != null && rootPanel != null)
            {
                presenterBorder.FlowDirection = rootPanel.FlowDirection;
            }

            DateTimeSpinnerBase? spinner = this.GetDateTimeSpinner();
            if (spinner != null)
            {
                // The flyout is sized to the spinner, so a spinner whose Width is auto (NaN) also
                // makes the presenter width auto.
                FlyoutPresenter.Width = spinner.Width;
            }

            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Called when drop down closed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments.</param>
        private void OnDropDownClosed(object? sender, EventArgs e)
        {
            DateTimeSpinnerBase? spinner = this.GetDateTimeSpinner();
            if (spinner != null)
            {
                spinner.SelectedDateTimeChanged -= this.OnDateTimeSpinnerSelectedDateTimeChanged;
                // Handlers attached after opening were never added, so removing them here has no
                // effect.
                if (this.TimeFieldItemPrepared != null)
                {
                    spinner.DateTimeFieldItemPrepared -= this.TimeFieldItemPrepared;
                }

                if (this.TimeFieldPrepared != null)
                {
                    spinner.DateTimeFieldPrepared -= this.TimeFieldPrepared;
                }
            }

            if (FlyoutPresenter != null)
            {
                FlyoutPresenter.Loaded -= this.OnFlyoutPresenterLoaded;
                FlyoutPresenter.KeyUp -= this.OnFlyoutPresenterKeyUp;
            }

            // The focus visual state is kept only while the text box is still focused.
            if (this.MaskTextBox != null && this.MaskTextBox.FocusState == FocusState.Unfocused)
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        /// <summary>
        /// Called when delete button been clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Routed event args.</param>
        private void DeleteButtonOnClick(object sender, RoutedEventArgs e)
        {
            // The value is saved before clearing, so that typing into the empty box can bring it
            // back through UpdatePreviousValue.
            this.previousValue = this.SelectedTime;
            // With AllowNull off, the value is kept. In Normal mode only the text is blanked, and
            // the lost-focus logic later restores it.
            if (this.AllowNull)
            {
                this.SetValue(SfTimePicker.SelectedTimeProperty, null);
            }

            if (this.EditMode == DateTimeEditMode.Normal)
            {
                this.MaskTextBox.Text = string.Empty;
            }

            this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
        }

        /// <summary>
        /// Unhook events.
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
                // These removals must match the AddHandler calls in HookEvents, which use the same
                // event and method.
                this.MaskTextBox.RemoveHandler(PointerPressedEvent, new PointerEventHandler(this.OnMaskTextBoxPointerPressed));

                this.MaskTextBox.RemoveHandler(PointerReleasedEvent,
                    new PointerEventHandler(this.MaskTextBoxOnPointerReleased));

                // The delete button is unhooked only while a text box exists, whereas HookEvents
                // attaches it whatever the text box state.
                Button deleteButton = this.GetDeleteButton();
                if (deleteButton != null)
                {
                    deleteButton.Click -= this.DeleteButtonOnClick;
                }
            }

            DropDownFlyout? flyout = this.GetFlyout();
            if (flyout != null)
            {
                flyout.Opening -= this.OnFlyoutOpening;
            }
        }

        /// <summary>
        /// Called when the <see cref="SfTimePicker"/> is loaded.
        /// </summary>
        /// <param name="sender">SfTimePicker sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, true);
            this.InitializeValues();
        }

        /// <summary>
        /// Initialize the projection controls values when initialization of control is completed.
        /// </summary>
        private void InitializeValues()
        {
            // Each registration overwrites the stored token, and Dispose unregisters only the last
            // stored token for each property. The constructor also registers Language and
            // FlowDirection callbacks, whose tokens are not kept.
            this.languageProperty = this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, this.OnLanguageChanged);
            this.flowDirectionProperty = this.RegisterPropertyChangedCallback(
                FrameworkElement.FlowDirectionProperty,
                this.OnFlowDirectionChanged);
            this.allowNullValueProperty = this.RegisterPropertyChangedCallback(
                DateTimePickerBase.AllowNullProperty,
                this.OnAllowNullValueChanged);
            this.editModeProperty = this.RegisterPropertyChangedCallback(
                DateTimePickerBase.EditModeProperty,
                this.OnEditModeChanged);

            ContentPresenter? presenter = this.GetContentPresenter();
            if (presenter == null)
            {
                return;
            }

            if (presenter != null)
            {
                // Removing before adding keeps a single Loaded handler, because this runs both
                // from OnApplyTemplate and from Loaded.
                presenter.Loaded -= this.OnContentPresenterLoaded;
                presenter.Loaded += this.OnContentPresenterLoaded;
            }
        }

        /// <summary>
        /// Gets the content presenter.
        /// </summary>
        /// <returns>Returns the content presenter.</returns>
        private ContentPresenter? GetContentPresenter()
        {
            return this.FindDescendant<ContentPresenter>();
        }

        /// <summary>
        /// Gets the delete button.
        /// </summary>
        /// <returns>Returns the delete button.</returns>
        private Button? GetDeleteButton()
        {
            return this.FindDescendantByName<Button>("ClearButton");
        }

        /// <summary>
        /// Get the DateTime spinner.
        /// </summary>
        /// <returns>Returns the DateTime spinner.</returns>
        private DateTimeSpinnerBase? GetDateTimeSpinner()
        {
            DropDownFlyout? flyout = this.GetFlyout();
            DateTimeSpinnerBase? spinner = flyout?.Content as DateTimeSpinnerBase;
            if (spinner == null)
            {
                // The flyout content may be the spinner itself or a container that holds one.
                if (flyout?.Content is DependencyObject)
                {
                    spinner = (flyout.Content as DependencyObject)?.FindDescendant<DateTimeSpinnerBase>();
                }
            }

            return spinner;
        }

        /// <summary>
        /// Gets the time picker root border.
        /// </summary>
        /// <returns>Returns the TimePicker root border.</returns>
        private Border? GetRootBorder()
        {
            return this.FindDescendant<Border>();
        }

        /// <summary>
        /// Gets the flyout view.
        /// </summary>
        /// <returns>Returns flyout view.</returns>
        private DropDownFlyout? GetFlyout()
        {
            return FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout;
        }

        /// <summary>
        /// Call when AllowNull value changed.
        /// </summary>
        /// <param name="d">SfDateTimePickerBase sender</param>
        /// <param name="e">Dependency property changed event args.</param>
        private void OnAllowNullValueChanged(object d, DependencyProperty e)
        {
            SfTimePicker sender = d as SfTimePicker;
            if (sender != null)
            {
                // Turning AllowNull off while the value is empty restores the previous value, or
                // the current time clamped to the range.
                if (!sender.SelectedTime.HasValue && !sender.AllowNull)
                {
                    sender.UpdatePreviousValue();
                }

                sender.UpdateValues();
            }
        }

        /// <summary>
        /// Called when Edit mode value changed.
        /// </summary>
        /// <param name="d">SfDateTimePickerBase sender</param>
        /// <param name="e">Dependency property changed event args.</param>
        private void OnEditModeChanged(object d, DependencyProperty e)
        {
            SfTimePicker sender = d as SfTimePicker;
            if (sender != null && sender.MaskTextBox != null)
            {
                if (sender.EditMode == DateTimeEditMode.None)
                {
                    sender.MaskTextBox.IsReadOnly = true;
                }
                else
                {
                    sender.MaskTextBox.IsReadOnly = false;
                }

                sender.UpdateValues();
            }
        }

        /// <summary>
        /// Format the TimePicker value.
        /// </summary>
        /// <param name="value">Current selected time value.</param>
        private void FormatValue(DateTimeOffset? value)
        {
            // Before the template supplies the text box, formatting is deferred until
            // OnContentPresenterLoaded.
            if (this.MaskTextBox == null)
            {
                return;
            }

            object[] parsedValue = null;
            // The value is formatted through the handler's parse so that the text follows
            // DisplayTimeFormat. If that parse fails, the text is left unchanged.
            if (!string.IsNullOrEmpty(value?.ToString()))
            {
                parsedValue = this.DateTimeHandlerValue.IsValidDate(
                    value.Value.DateTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat));
            }

            // A null value is resolved here: with AllowNull on, the text is cleared; with
            // AllowNull off, the current time is shown and stored. Either way SetSelectedTime
            // runs, which raises Changing and then re-enters the property callback.
            if (value == null)
            {
                if (this.AllowNull)
                {
                    this.MaskTextBox.Text = string.Empty;
                    this.SetSelectedTime(this.SelectedTime, null);
                }
                else
                {
                    this.MaskTextBox.Text =
                        DateTime.Now.ToString(
                            this.DisplayTimeFormat,
                            CultureInfo.CurrentUICulture.DateTimeFormat);
                    this.SetSelectedTime(this.SelectedTime, DateTimeOffset.Now);
                }
            }
            else if (parsedValue != null && (bool)parsedValue[0])
            {
                DateTimeOffset? parseTime = (DateTimeOffset)parsedValue[1];
                this.MaskTextBox.Text =
                    parseTime.Value.ToString(
                        this.DisplayTimeFormat,
                        CultureInfo.CurrentUICulture.DateTimeFormat);
            }
        }

        /// <summary>
        /// Called when text box lost focus.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Routed event args.</param>
        private void TextBoxOnLostFocus(object sender, RoutedEventArgs e)
        {
            this.UpdateDateTimeOnLostFocus();

            // While the drop-down is open, focus has moved into it, so the visual state is kept.
            if (FlyoutPresenter != null && FlyoutPresenter.IsLoaded)
            {
                return;
            }

            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// Update the specified time within the minimum and maximum time.
        /// </summary>
        /// <param name="parsedDate">Entered time.</param>
        /// <returns>Returns datetime.</returns>
        private DateTimeOffset UpdateDateWithinRange(DateTimeOffset parsedDate)
        {
            DateTimeOffset updatedTime;

            // An in-range SelectedTime wins over the parsed date, so typing in the box changes
            // only the time of day and never the stored date.
            if (this.SelectedTime != null && this.MinTime <= this.SelectedTime && this.MaxTime >= this.SelectedTime)
            {
                updatedTime = this.SelectedTime.Value;
            }
            else if (this.MinTime > parsedDate)
            {
                updatedTime = this.MinTime;
            }
            else if (this.MaxTime < parsedDate)
            {
                updatedTime = this.MaxTime;
            }
            else
            {
                updatedTime = parsedDate;
            }

            // The result keeps the date of the in-range SelectedTime, or of the clamped bound, or
            // of the parsed value, and takes the hour through millisecond from the parsed text.
            // For example, with SelectedTime null, MinTime on 1921-01-01 and typed text parsed as
            // today 10:30, neither bound applies, so today's date is used with 10:30. The DateTime
            // has an unspecified kind, so the implicit conversion to DateTimeOffset gives it the
            // local offset.
            return new DateTime(
                updatedTime.Year,
                updatedTime.Month,
                updatedTime.Day,
                parsedDate.Hour,
                parsedDate.Minute,
                parsedDate.Second,
                parsedDate.Millisecond);
        }

        /// <summary>
        /// Update DateTime based on mask value on lost focus and Validate it.
        /// </summary>
        private void UpdateDateTimeOnLostFocus()
        {

            object[] parsedValue = this.DateTimeHandlerValue.IsValidDate(this.MaskTextBox.Text);
            if (parsedValue != null)
            {
                bool isValidDateTime = (bool)parsedValue[0];
                // This branch only covers Normal edit mode with non-empty text that parses. Mask
                // mode is handled by the later branch.
                if ((bool)parsedValue[0] && !string.IsNullOrEmpty(this.MaskTextBox.Text) && this.EditMode == DateTimeEditMode.Normal && isValidDateTime)
                {
                    DateTimeOffset updatedDate = this.UpdateDateWithinRange((DateTimeOffset)parsedValue[1]);

                    if (this.SelectedTime != null)
                    {
                        // The range helper returns the local offset, so the offset of the current
                        // SelectedTime is put back. Without this, a value set with another offset
                        // would shift to a different instant.
                        updatedDate = new DateTimeOffset(updatedDate.DateTime,
                            this.SelectedTime.Value.Offset);
                    }

                    if (!this.IsBlackOutTime(updatedDate, false))
                    {
                        // If a value is already selected, an out-of-range entry reverts the
                        // handler to that value instead of clamping it. Clamping to MinTime or
                        // MaxTime only happens when nothing is selected.
                        if (this.SelectedTime != null && (updatedDate < this.MinTime || updatedDate > this.MaxTime))
                        {
                            this.DateTimeHandlerValue.CurrentDate = this.SelectedTime;
                        }
                        else if (updatedDate < this.MinTime)
                        {
                            this.SetSelectedTime(this.SelectedTime, this.MinTime);
                        }
                        else if (updatedDate > this.MaxTime)
                        {
                            this.SetSelectedTime(this.SelectedTime, this.MaxTime);
                        }
                        else
                        {
                            this.SetSelectedTime(this.SelectedTime, updatedDate);
                        }
                    }
                }
                else if (string.IsNullOrEmpty(this.MaskTextBox.Text) && this.AllowNull)
                {
                    this.SetSelectedTime(this.SelectedTime, null);
                }
                else if (this.EditMode == DateTimeEditMode.Mask)
                {
                    // In Mask mode, the handler's CurrentDate already holds the edited fields, so
                    // it is validated and then committed. Nothing is re-parsed from the text.
                    this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);

                    // A blocked time is not committed. UpdateValues then pushes SelectedTime back
                    // into the handler, which discards the edit.
                    if (!this.IsBlackOutTime(this.DateTimeHandlerValue.CurrentDate, false))
                    {
                        if (this.SelectedTime != null &&
                            (this.DateTimeHandlerValue.CurrentDate < this.MinTime ||
                             this.DateTimeHandlerValue.CurrentDate > this.MaxTime))
                        {
                            this.DateTimeHandlerValue.CurrentDate = this.SelectedTime;
                        }
                        else
                        {
                            this.SetSelectedTime(this.SelectedTime, this.DateTimeHandlerValue.CurrentDate);
                        }
                    }
                    else
                    {
                        this.UpdateValues();
                    }
                }
            }

            // An empty value always shows empty text, even if parsing left stale characters in the
            // box.
            if (this.SelectedTime == null)
            {
                this.MaskTextBox.Text = string.Empty;
                this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
            }

            this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
            this.DateTimeHandlerValue.UpdateDisplayText();

            // The spinner is synced here because this also runs when the drop-down opens, so it
            // shows the value that was just committed from the text.
            DateTimeSpinnerBase spinner = this.GetDateTimeSpinner();
            if (spinner != null)
            {
                if (this.SelectedTime != null)
                {
                    spinner.SelectedDateTime = this.SelectedTime;
                }

                spinner.MinDateTime = this.MinTime;
                spinner.MaxDateTime = this.MaxTime;
            }
        }

        /// <summary>
        /// Return a value which indicate date value is blackoutdate.
        /// </summary>
        /// <param name="selectedDateTime">Current selected date.</param>
        /// <param name="throwError">Value which indicate whether throw the exception.</param>
        /// <returns>Return true if its blackout time else false.</returns>
        private bool IsBlackOutTime(DateTimeOffset? selectedDateTime, bool throwError)
        {
            string exceptionMessage = "SelectedTime value is not valid";
            // Contains uses DateTimeOffset equality, which compares the UTC instant to the tick. A
            // blackout entry only matches a value with the same date and exact time; a matching
            // time of day alone is not enough.
            if (selectedDateTime != null && this.BlackoutTimes != null &&
                this.BlackoutTimes.Any() &&
                this.BlackoutTimes.Contains(selectedDateTime.Value))
            {
                // Property-change callbacks pass true, so a blocked value set in code throws.
                // Lost-focus paths pass false and just skip the commit.
                if (throwError)
                {
                    throw new ArgumentOutOfRangeException(exceptionMessage);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Validate current time if it is set out of range value or not.
        /// </summary>
        private void ValidateCurrentTime()
        {
            // An empty value is valid only when AllowNull is true.
            if (this.SelectedTime == null && this.AllowNull)
            {
                return;
            }

            DateTimeOffset? dateTimeValue = this.SelectedTime;

            System.Globalization.Calendar calendar = DateTimeHandler.GetCalendar(CalendarIdentifiers.Gregorian);

            // With AllowNull off, an empty value is filled with the current time, clamped to
            // MinTime or MaxTime if needed.
            if (this.SelectedTime == null)
            {
                dateTimeValue = DateTimeOffset.Now;
            }

            // The comparison uses the full DateTimeOffset, so a value is out of range by date as
            // well as by time of day.
            if (dateTimeValue < this.MinTime)
            {
                this.SetSelectedTime(this.SelectedTime, this.MinTime);
            }
            else if (dateTimeValue > this.MaxTime)
            {
                this.SetSelectedTime(this.SelectedTime, this.MaxTime);
            }
            else if (dateTimeValue != null && calendar != null)
            {
                if (dateTimeValue.Value.DateTime < calendar.MinSupportedDateTime)
                {
                    this.SetSelectedTime(this.SelectedTime, new DateTimeOffset(calendar.MinSupportedDateTime));
                }
                else if (dateTimeValue.Value.DateTime > calendar.MaxSupportedDateTime)
                {
                    this.SetSelectedTime(this.SelectedTime, 
                        new DateTimeOffset(calendar.MaxSupportedDateTime));
                }
            }

            // This is reached only when AllowNull is false, because an empty value with AllowNull
            // on returns early. It fills the empty value with the computed one.
            if (this.SelectedTime == null)
            {
                this.SetSelectedTime(this.SelectedTime, dateTimeValue);
            }
        }

        /// <summary>
        /// Called when mask textbox preview key down occurs in time picker.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Key routed event args.</param>
        private void MaskTextBoxOnPreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (this.EditMode == DateTimeEditMode.Normal)
            {
                // In Normal mode, Enter and Tab commit the typed text at once, without waiting for
                // lost focus.
                if ((e.Key == VirtualKey.Enter) || (e.Key == VirtualKey.Tab))
                {
                    this.UpdateDateTimeOnLostFocus();
                }
            }

            if (this.EditMode == DateTimeEditMode.Mask && !this.MaskTextBox.IsReadOnly)
            {
                // With the whole text selected and AllowNull on, Back or Delete clears the value.
                // The key is marked handled so that the text box does not also edit the text.
                if (!string.IsNullOrEmpty(this.MaskTextBox.SelectedText) && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length)
                {
                    if ((e.Key == VirtualKey.Back || e.Key == VirtualKey.Delete) && this.AllowNull)
                    {
                        this.SetValue(SelectedTimeProperty, null);
                        e.Handled = true;
                        return;
                    }
                }

                object[] keyCodes = this.DateTimeHandlerValue.GetKeyCode(Convert.ToInt16(e.Key, CultureInfo.CurrentUICulture.DateTimeFormat));
                char info = (char)keyCodes[0];
                bool isSpecialKey = (bool)keyCodes[1];
                // A digit typed over a fully selected box starts a fresh edit. An empty box is
                // first refilled from previousValue or the current time, so the mask has fields to
                // type into.
                if (Regex.IsMatch(info.ToString(), "[0-9]{1,}")
                    && this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length)
                {
                    if (this.SelectedTime == null || this.AllowNull == false)
                    {
                        if (string.IsNullOrEmpty(this.MaskTextBox.Text))
                        {
                            // Update previous value before start editing datetime fields.
                            this.UpdatePreviousValue();
                            this.DateTimeHandlerValue.SelectionStart = 0;
                            this.DateTimeHandlerValue.HandleSelection();
                        }
                    }

                    this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                    this.DateTimeHandlerValue.HandleLeftRightKey(true);
                }

                // A digit is matched against the mask only when a value and text exist. When the
                // box is empty, the null handling below takes over.
                if (!string.IsNullOrEmpty(info.ToString()) && Regex.IsMatch(info.ToString(), "[0-9]{1,}"))
                {
                    if (this.SelectedTime != null && !string.IsNullOrEmpty(this.MaskTextBox.Text))
                    {
                        e.Handled = this.DateTimeHandlerValue.MatchWithMask(info.ToString());
                    }
                }
                else
                {
                    e.Handled = this.DateTimeHandlerValue.HandlePreviewKeyDown(e, info.ToString());
                    if ((!string.IsNullOrEmpty(this.MaskTextBox.SelectedText) &&
                        this.MaskTextBox.SelectedText.Length == this.MaskTextBox.Text.Length) &&
                        isSpecialKey && !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(
                            CoreVirtualKeyStates.Down) && !DateTimeHandler.GetVirtualKeyStates(VirtualKey.Shift).HasFlag(
                            CoreVirtualKeyStates.Down))
                    {
                        if (!e.KeyStatus.IsMenuKeyDown || e.Key != VirtualKey.Down)
                        {
                            this.DateTimeHandlerValue.ValidateDateTimeField(e.Key);
                            this.DateTimeHandlerValue.HandleLeftRightKey(true);
                        }
                    }
                }

                // While the value stays null with AllowNull on, every key except Tab is swallowed
                // and the box is kept empty. Tab is let through so that focus can still leave.
                if (this.SelectedTime == null && this.AllowNull && e.Key != VirtualKey.Tab)
                {
                    this.MaskTextBox.Text = string.Empty;
                    this.DateTimeHandlerValue.DisplayText = this.MaskTextBox.Text;
                    e.Handled = true;
                }

                // Ctrl+Tab moves the field selection inside the mask instead of moving focus.
                if (DateTimeHandler.GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down) && e.Key == VirtualKey.Tab)
                {
                    this.DateTimeHandlerValue.HandleSelection();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Update SelectedDate value based on previous value.
        /// </summary>
        private void UpdatePreviousValue()
        {
            // The previous value is reused as it is, without range clamping here. Clamping happens
            // in the property-change callback that follows.
            if (this.previousValue != null)
            {
                this.SetSelectedTime(this.SelectedTime, this.previousValue);
            }
            else
            {
                DateTimeOffset? dateTimeValue = DateTimeOffset.Now;

                if (dateTimeValue < this.MinTime)
                {
                    this.SetSelectedTime(this.SelectedTime, this.MinTime);
                }
                else if (dateTimeValue > this.MaxTime)
                {
                    this.SetSelectedTime(this.SelectedTime, this.MaxTime);
                }
                else
                {
                    this.SetSelectedTime(this.SelectedTime, dateTimeValue);
                }
            }

            // With AllowNull on, the display is refreshed elsewhere, because the key handling may
            // still blank the text.
            if (!this.AllowNull)
            {
                this.DateTimeHandlerValue.UpdateDisplayText();
            }
        }

        /// <summary>
        /// Raise SelectedTime changed automation event.
        /// </summary>
        /// <param name="newValue">Changed date value.</param>
        private void RaiseTimeChangedEvent(DateTimeOffset? newValue)
        {
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                // The peer is created only when an automation client is listening. Any other peer
                // type is ignored.
                var peer = FrameworkElementAutomationPeer.FromElement(this);
                if (peer != null)
                {
                    TimePickerAutomationPeer automationPeer = peer as TimePickerAutomationPeer;
                    automationPeer?.RaiseTimeChangedEvent(newValue);
                }
            }
        }

        /// <summary>
        /// Called when pointer pressed on mask text box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">RoutedEventArgs.</param>
        private void OnMaskTextBoxPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            switch (this.EditMode)
            {
                case DateTimeEditMode.Mask:
                    if (this.MaskTextBox != null && !string.IsNullOrEmpty(this.MaskTextBox.Text))
                    {
                        // Field validation can move the caret, so the click position is restored
                        // afterwards.
                        var position = this.MaskTextBox.SelectionStart;
                        this.DateTimeHandlerValue.ValidateDateTimeField(VirtualKey.None);
                        this.MaskTextBox.SelectionStart = position;
                    }

                    break;
                default:
                    // In read-only mode, a press on the text box closes an open drop-down, and a
                    // release opens a closed one.
                    if (this.MaskTextBox.IsReadOnly)
                    {
                        DropDownFlyout? flyout = this.GetFlyout();
                        if (flyout != null && flyout.IsOpen)
                        {
                            this.CloseDropDown();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Called when the date time spinner selected value changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnDateTimeSpinnerSelectedDateTimeChanged(object sender, SelectedDateTimeChangedEventArgs e)
        {
            // With submit buttons shown, a spinner change waits for the accept button or Enter.
            // Without them, each change is committed at once.
            DateTimeSpinnerBase spinner = this.GetDateTimeSpinner();
            if (spinner != null && !this.ShowSubmitButtons)
            {
                this.SetSelectedTime(this.SelectedTime, spinner.SelectedDateTime);
            }
        }

        /// <summary>
        /// Called when key up occurs on flyout presenter.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Key routed event args.</param>
        private void OnFlyoutPresenterKeyUp(object sender, KeyRoutedEventArgs e)
        {
            DateTimeSpinnerBase spinner = this.GetDateTimeSpinner();
            // Enter commits only in submit-button mode, and only when the highlighted item is not
            // a blocked time.
            if (spinner != null && e.Key == VirtualKey.Enter && this.ShowSubmitButtons && !spinner.IsSelectedItemBlocked())
            {
                this.SetSelectedTime(this.SelectedTime, spinner.SelectedDateTime);
            }
        }

        /// <summary>
        /// Called when mask text box context menu opening.
        /// </summary>
        /// <param name="sender">TextBox sender.</param>
        /// <param name="e">Context menu event args.</param>
        private void MaskTextBoxOnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The context menu is suppressed in read-only mode, so that no cut or paste is
            // offered.
            if (this.MaskTextBox.IsReadOnly)
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }
        
        /// <summary>
        /// Call when user select datetime range when editmode is None.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event Arguments.</param>
        private void MaskTextBoxOnPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.MaskTextBox.IsReadOnly)
            {
                DropDownFlyout? flyout = this.GetFlyout();
                if (flyout != null && !flyout.IsOpen)
                {
                    this.OpenDropDown();
                }
            }
        }
        #endregion EventHandler
        #endregion PrivateMethods
    }
}
