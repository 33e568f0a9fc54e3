/*
 * Builds a spinner date and time picker whose columns come from the DisplayDateTimeFormat pattern,
 * one DateTimeSpinnerColumn with a string items source per recognized day, month, year, hour,
 * minute, second, meridiem or day-name token. Changes to the selected value, range, calendar,
 * clock or language clamp the value and realign each column through UpdateSelectedIndex. User
 * spins reach OnSelectionChanged or OnAnimationCompleted, which store a candidate in
 * modifiedDateTimeOnSelection and commit it only when it passes the range, blackout and
 * blocked-item checks. ItemPrepared builds each realized item's date from that candidate, then
 * enables, reformats and styles the item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Windows.Globalization;
using Windows.Globalization.DateTimeFormatting;
using Microsoft.UI.Xaml;
using Windows.System;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Point = Windows.Foundation.Point;
using Calendar = System.Globalization.Calendar;
using Windows.System.Threading;
using Microsoft.UI.Xaml.Controls;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Editors;


namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the DateTimeSpinnerBase to be rendered on the UI.
    /// </summary>
    public partial class DateTimeSpinnerBase : SpinnerView
    {
        #region Fields

        #region Private Properties

        /// <summary>
        /// Candidate value built while the user spins. GetDateTime and GetSpinnerItemDateTimeOffset
        /// seed it from SelectedDateTime when it is null and build item dates by replacing one
        /// field of it. OnSelectionChanged and OnAnimationCompleted overwrite it with the chosen
        /// item's date before committing. OnSelectedDateTimeChanged resets it to the committed
        /// value, and Unloaded clears it. UpdateSpinnerItemVisibility does nothing while it is
        /// null.
        /// </summary>
        private DateTimeOffset? modifiedDateTimeOnSelection;

        /// <summary>
        /// Found in OnApplyTemplate by walking up to an ancestor named ContentPanel and searching
        /// it for OkButton, so it stays null when the spinner is not hosted in such a panel; every
        /// use checks for null. Its IsEnabled follows whether the candidate passes the blackout,
        /// blocked-item and range checks, and Unloaded turns it back on.
        /// </summary>
        private Button okButton;

        /// <summary>
        /// Calendar resolved from CalendarIdentifier. It converts between real DateTime values and
        /// the calendar's own year, month and day numbers, and it supplies days per month and the
        /// supported range used for clamping. It is resolved again in the constructor, on Loaded,
        /// in GenerateSpinnerColumn and in OnCalendarIdentiferChanged.
        /// </summary>
        private System.Globalization.Calendar calendar;

        /// <summary>
        /// One formatter per field type, built by SetFormater from the column format, the control's
        /// Language, the home region, the calendar and the clock; ConvertDisplayTextBasedOnCulture
        /// renders item text with it. UpdateFormatter nulls all six and rebuilds only those whose
        /// field has a column, so a formatter is null when no column of its field exists.
        /// </summary>
        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter dayFormater;

        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter monthFormater;

        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter yearFormater;

        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter hourFormater;

        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter minuteFormater;

        private Windows.Globalization.DateTimeFormatting.DateTimeFormatter secondFormater;

        /// <summary>
        /// Specifies whether to enable items source modification since it may break the date values stored in to items
        /// </summary>
        private Dictionary<DateTimeField, bool> itemsSourceModifiedColumnList = new Dictionary<DateTimeField, bool>();

        /// <summary>
        /// Template part ColumnsGridBorder. UpdateFlowDirection sets its FlowDirection from the
        /// calendar and language, and OnFlowDirectionChanged copies the control's own FlowDirection
        /// onto it. OnApplyTemplate must fetch it before calling OnCalendarIdentiferChanged,
        /// because UpdateFlowDirection returns while it is null.
        /// </summary>
        private Border columnsGridBorder;
       
        /// <summary>
        /// Culture from DateTimeHandler for the current Language and calendar. It supplies the day
        /// names, month names and AM/PM designators used to build the name and meridiem lists and
        /// also to match the selected value against them, so both steps need the same instance;
        /// GenerateSpinnerColumn refreshes it together with the calendar.
        /// </summary>
        private CultureInfo cultureInfo;

        /// <summary>
        /// Token returned by RegisterPropertyChangedCallback in the Loaded handler; Unloaded and
        /// Dispose pass it back to remove the Language callback. The flow-direction token below
        /// works the same way.
        /// </summary>
        private long languageProperty;
       
        private long flowDirectionProperty;

        #endregion
        #region DependencyProperty Register

        /// <summary>
        /// The DependencyProperty for <see cref="MinDateTime"/> property.
        /// </summary>
        public static readonly DependencyProperty MinDateTimeProperty =
            DependencyProperty.Register("MinDateTime", typeof(DateTimeOffset), typeof(DateTimeSpinnerBase), new PropertyMetadata(new DateTimeOffset(1921, 1, 1, DateTimeOffset.Now.Hour,
                DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset),
                    new PropertyChangedCallback(OnMinMaxDateChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="MaxDateTime"/> property.
        /// </summary>
        public static readonly DependencyProperty MaxDateTimeProperty =
            DependencyProperty.Register("MaxDateTime", typeof(DateTimeOffset), typeof(DateTimeSpinnerBase), new PropertyMetadata(new DateTimeOffset(2121, 12, 31, DateTimeOffset.Now.Hour,
                DateTimeOffset.Now.Minute, DateTimeOffset.Now.Second, DateTimeOffset.Now.Offset),
                    new PropertyChangedCallback(OnMinMaxDateChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="SelectedDateTime"/> property.
        /// </summary>
        public static readonly DependencyProperty SelectedDateTimeProperty =
            DependencyProperty.Register("SelectedDateTime", typeof(object), typeof(DateTimeSpinnerBase), new PropertyMetadata(DateTimeOffset.Now,
                new PropertyChangedCallback(OnSelectedDateTimeChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="DisplayDateTimeFormat"/> property.
        /// </summary>
        public static readonly DependencyProperty DisplayDateTimeFormatProperty =
            DependencyProperty.Register("DisplayDateTimeFormat", typeof(string), typeof(DateTimeSpinnerBase), new PropertyMetadata("{}{month.abbreviated}{day.integer}{year.full}",
                new PropertyChangedCallback(OnFormatStringChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="BlackoutDates"/> property.
        /// </summary>
        public static readonly DependencyProperty BlackoutDatesProperty =
            DependencyProperty.Register("BlackoutDates", typeof(DateTimeOffsetCollection), typeof(DateTimeSpinnerBase), new PropertyMetadata(null,
                    new PropertyChangedCallback(OnBlackoutDatesChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="ItemTemplate"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(DateTimeSpinnerBase), new PropertyMetadata(null,
                    new PropertyChangedCallback(OnItemTemplateSelectorChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="ItemContainerStyle"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(DateTimeSpinnerBase), new PropertyMetadata(null,
                new PropertyChangedCallback(OnItemContainerStyleChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="ItemTemplateSelector"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(DateTimeSpinnerBase), new PropertyMetadata(null,
                    new PropertyChangedCallback(OnItemTemplateSelectorChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="CalendarIdentifier"/> property.
        /// </summary>
        public static readonly DependencyProperty CalendarIdentifierProperty =
            DependencyProperty.Register("CalendarIdentifier", typeof(string), typeof(DateTimeSpinnerBase), new PropertyMetadata(CalendarIdentifiers.Gregorian,
                    new PropertyChangedCallback(OnCalendarIdentifierChanged)));

        /// <summary>
        /// The DependencyProperty for <see cref="MinMaxDateValidationMode"/> property.
        /// </summary>
        internal static readonly DependencyProperty MinMaxDateValidationModeProperty = DependencyProperty.Register("MinMaxDateValidationMode",
            typeof(MinMaxDateValidationMode), typeof(DateTimeSpinnerBase), new PropertyMetadata(MinMaxDateValidationMode.DateTime));

        /// <summary>
        /// The DependencyProperty for <see cref="ClockIdentifier"/> property.
        /// </summary>
        internal static readonly DependencyProperty ClockIdentifierProperty = DependencyProperty.Register("ClockIdentifier",
             typeof(string), typeof(DateTimeSpinnerBase), new PropertyMetadata(ClockIdentifiers.TwelveHour, new PropertyChangedCallback(OnCalendarIdentifierChanged)));
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeSpinnerBase"/> class.
        /// </summary>
        public DateTimeSpinnerBase()
        {
            this.DefaultStyleKey = typeof(DateTimeSpinnerBase);
            // Calendar and culture are resolved here so that methods reading them, such as
            // GetDateTimeBasedOnCalendar when a property callback reaches it, already have them
            // before the control loads.
            this.calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            this.cultureInfo = DateTimeHandler.GetCultureInfo(this.Language, this.CalendarIdentifier);
            // A Language change reruns OnCalendarIdentiferChanged, which resolves calendar and
            // culture again and rebuilds every column. A FlowDirection change is copied onto the
            // columns border.
            this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, new DependencyPropertyChangedCallback(this.OnLanguageChanged));
            this.RegisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, new DependencyPropertyChangedCallback(this.OnFlowDirectionChanged));
            // Loaded registers the property callbacks again and keeps their tokens. Unloaded
            // removes those callbacks, clears the candidate value and re-enables the OK button.
            this.Loaded += this.OnDateTimeSpinnerBaseLoaded;
            this.Unloaded += this.OnDateTimeSpinnerBaseUnLoaded;
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when the date and time was changed.
        /// </summary>
        public event EventHandler<SelectedDateTimeChangedEventArgs> SelectedDateTimeChanged;

        /// <summary>
        /// Occurs when the DateTimeField was prepared.
        /// </summary>
        public event EventHandler<DateTimeFieldPreparedEventArgs> DateTimeFieldPrepared;

        /// <summary>
        /// Occurs when the dateTimeField item was prepared.
        /// </summary>
        public event EventHandler<DateTimeFieldItemPreparedEventArgs> DateTimeFieldItemPrepared;
        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets or sets the SelectedDateTime.
        /// </summary>
        /// <value> A value of type <see cref="System.DateTimeOffset"/>, which represents the current date and time.</value>
        public DateTimeOffset? SelectedDateTime
        {
            get
            {
                // The property is registered with type object, so the boxed value is cast back to
                // a nullable DateTimeOffset; a stored null reads as null.
                return (DateTimeOffset?)GetValue(SelectedDateTimeProperty);
            }

            set
            {
                // Assigning runs OnSelectedDateTimeChanged. That callback clamps the value through
                // ValidateDate, realigns every column's selection, and may assign the property
                // again with a clamped or adjusted value.
                SetValue(SelectedDateTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum date and time of the DateTimeSpinnerBase.
        /// </summary>
        /// <value> A value of type <see cref="System.DateTimeOffset"/>, which specifies the maximum date and time of the DateTimeSpinnerBase.</value>
        public DateTimeOffset MaxDateTime
        {
            get
            {
                return (DateTimeOffset)GetValue(MaxDateTimeProperty);
            }

            set
            {
                // Assigning runs OnMinMaxDateChanged. If MinDateTime would lie after this value it
                // is pulled down to it, the year list is rebuilt and SelectedDateTime is clamped
                // into the new range.
                SetValue(MaxDateTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum date and time of the DateTimeSpinnerBase.
        /// </summary>
        /// <value> A value of type <see cref="System.DateTimeOffset"/>, which specifies the minimum date and time of the DateTimeSpinnerBase.</value>
        public DateTimeOffset MinDateTime
        {
            get
            {
                return (DateTimeOffset)GetValue(MinDateTimeProperty);
            }

            set
            {
                // Assigning runs OnMinMaxDateChanged; a value later than MaxDateTime drags
                // MaxDateTime up to it, so the range never ends before it starts.
                SetValue(MinDateTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DisplayDateTimeFormat.
        /// </summary>
        /// <value> A value of type string. It specifies the display format of the DateTimeSpinnerBase.</value>
        public string DisplayDateTimeFormat
        {
            get
            {
                return (string)GetValue(DisplayDateTimeFormatProperty);
            }

            set
            {
                // Any change regenerates all columns from the new pattern through
                // GenerateSpinnerColumn, dropping the old columns and any items sources that
                // handlers replaced.
                SetValue(DisplayDateTimeFormatProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ItemTemplate.
        /// </summary>
        /// <value> A value of type <see cref="DataTemplate"/>. It represents the DataTemplate to load the DateTimeSpinnerBase.</value>
        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ItemTemplateProperty);
            }

            set
            {
                // A change resolves the template of every realized item again; a template set on a
                // column still takes priority over this one in UpdateTemplate.
                SetValue(ItemTemplateProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ItemContainerStyle.
        /// </summary>
        /// <value> A value of type <see cref="Style"/>. It represents the style applied for the each Item in the DateTimeSpinnerBase.</value>
        public Style ItemContainerStyle
        {
            get
            {
                return (Style)GetValue(ItemContainerStyleProperty);
            }

            set
            {
                // A change resolves the style of every realized item again; a column's own style
                // or style selector still takes priority in UpdateStyle.
                SetValue(ItemContainerStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ItemTemplateSelector.
        /// </summary>
        /// <value> A value of type <see cref="DataTemplateSelector"/>. It represents the template selector of the DateTimeSpinnerBase.</value>
        public DataTemplateSelector ItemTemplateSelector
        {
            get
            {
                return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty);
            }

            set
            {
                SetValue(ItemTemplateSelectorProperty, value);
            }
        }

        /// <summary>
        /// Gets and sets the blackout dates.
        /// Due to technical constrictions, a DateTimeOffsetCollection class was created.
        /// </summary>
        public DateTimeOffsetCollection BlackoutDates
        {
            get
            {
                return (DateTimeOffsetCollection)GetValue(BlackoutDatesProperty);
            }

            set
            {
                // OnBlackoutDatesChanged subscribes to CollectionChanged on a new collection and
                // unsubscribes from the previous one, so in-place edits also reach the control.
                SetValue(BlackoutDatesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the calendar to show in the DateTimeSpinnerBase.
        /// </summary>
        public string CalendarIdentifier
        {
            get
            {
                return (string)GetValue(CalendarIdentifierProperty);
            }

            set
            {
                // A change resolves calendar and culture again through OnCalendarIdentiferChanged,
                // which clamps SelectedDateTime, MinDateTime and MaxDateTime into the new
                // calendar's supported range and regenerates the columns.
                SetValue(CalendarIdentifierProperty, value);
            }
        }

        #endregion
        #region Internal Properties

        /// <summary>
        /// MinMaxDateValidationMode is used to specify, whether the date or both date and time is taken to validate.
        /// </summary>
        internal MinMaxDateValidationMode MinMaxDateValidationMode
        {
            get
            {
                // No change callback is registered, so a new mode applies only from the next
                // IsBlackOutDate or IsMinMaxRange call, for example at the next item preparation
                // or selection.
                return (MinMaxDateValidationMode)this.GetValue(MinMaxDateValidationModeProperty);
            }

            set
            {
                this.SetValue(MinMaxDateValidationModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the clockIdentifier.
        /// </summary>
        internal string ClockIdentifier
        {
            get
            {
                return (string)this.GetValue(ClockIdentifierProperty);
            }

            set
            {
                // Shares the calendar-identifier callback, so switching between 12-hour and
                // 24-hour regenerates the columns. GenerateSpinnerColumn maps integer hour
                // patterns to Hour12 or Hour24 from this value, and SetFormater passes it to the
                // hour formatter.
                this.SetValue(ClockIdentifierProperty, value);
            }
        }
        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Invalidates the field after changing the DateTimeSpinnerBase items.
        /// </summary>
        /// <param name="field">The columns need to be refreshed.</param>
        public void InvalidateFields(DateTimeField field)
        {
            // Runs ItemPrepared again for each realized item of every column bound to the given
            // field. Enable and blackout state, display text, style, template and the
            // DateTimeFieldItemPrepared event are then applied again. Nothing happens when no
            // columns exist.
            if (this.Columns == null || !this.Columns.Any())
            {
                return;
            }

            // Refresh all fields
            for (int i = 0; i < this.Columns.Count; i++)
            {
                // Columns of another type, and columns without a realized panel, are skipped. The
                // loop index i is passed on because ItemPrepared looks up the column by position.
                DateTimeSpinnerColumn column = this.Columns[i] as DateTimeSpinnerColumn;

                if (column != null && column.Field == field && column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem item in column.ColumnView.SpinnerPanel.Children)
                    {
                        // Only items that already went through UpdateDataContext carry a
                        // DateTimeFieldItemInfo.
                        var itemInfo = item.DataContext as DateTimeFieldItemInfo;

                        if (itemInfo != null)
                        {
                            this.ItemPrepared(i, itemInfo, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for item prepared in <see cref="SpinnerView"/>.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="spinnerItemInfo">The spinner item info.</param>
        /// <param name="element">The element.</param>
        public override void ItemPrepared(int index, ISpinnerItemInfo spinnerItemInfo, SpinnerItem element)
        {
            var fieldItemInfo = spinnerItemInfo as DateTimeFieldItemInfo;

            // Returns quietly for items that are not date-time items, for a null element and when
            // no columns exist.
            if (fieldItemInfo == null || element == null || !this.Columns.Any() || this.Columns.Count < index)
            {
                return;
            }

            var column = this.Columns[index] as DateTimeSpinnerColumn;

            if (column == null)
            {
                return;
            }
            // State is reset before validation so that a container previously disabled or marked
            // for blackout navigation starts clean; only the checks below can turn it off again.
            fieldItemInfo.IsEnabled = true;
            element.AllowNavigationOnBlackout = false;
            element.IsEnabled = true;
            // LogicalIndex is the item's position in the column's items source;
            // ValidateSpinnerItem builds the item's date from it.
            int selectedIndex = element.LogicalIndex;

            bool isValidSpinnerItem = true;

            // The result has three slots. The first says whether the item's date lies within the
            // min/max and calendar range. The second says whether the item stays enabled; it is
            // false only for a blacked-out Day or Minute item. The third is the item's date. For
            // example, with SelectedDateTime on 2024-05-03 and a blackout on 2024-05-10 at the
            // same time of day, the Day item at index 9 yields 2024-05-10 and comes back valid but
            // disabled.
            var result = this.ValidateSpinnerItem(column, fieldItemInfo.DisplayText, selectedIndex);

            if (result != null && result[0] != null)
            {
                isValidSpinnerItem = (bool)result[0];

                fieldItemInfo.IsEnabled = (bool)result[1];

                fieldItemInfo.DateTime = result[2] as DateTimeOffset?;
            }

            // Only Day, Minute and Month items are marked for blackout navigation when their date
            // is out of range or disabled. Items of other fields keep the false value set above.
            if (fieldItemInfo.Field == DateTimeField.Day || fieldItemInfo.Field == DateTimeField.Minute || fieldItemInfo.Field == DateTimeField.Month)
            {
                if (!(isValidSpinnerItem && fieldItemInfo.IsEnabled))
                {
                    element.AllowNavigationOnBlackout = true;
                }
            }

            // The item text is rendered again from the item's date with the field's formatter;
            // nothing changes when no date was built.
            this.ConvertDisplayTextBasedOnCulture(ref fieldItemInfo, column, fieldItemInfo.DateTime, element);

            // Style is applied before the template, and both follow the same column-first
            // priority.
            this.UpdateStyle(column, element);

            this.UpdateTemplate(column, element);

            // A handler may change IsEnabled on the item info, so the Day, Minute and Month check
            // runs again afterwards to mark items the handler disabled.
            if (this.DateTimeFieldItemPrepared != null)
            {
                var dateTimeFieldItemPreparedEventArgs = new DateTimeFieldItemPreparedEventArgs
                {
                    Element = element,
                    ItemInfo = fieldItemInfo
                };

                this.DateTimeFieldItemPrepared(this, dateTimeFieldItemPreparedEventArgs);

                if (fieldItemInfo.Field == DateTimeField.Day || fieldItemInfo.Field == DateTimeField.Minute || fieldItemInfo.Field == DateTimeField.Month)
                {
                    if (!fieldItemInfo.IsEnabled)
                    {
                        element.AllowNavigationOnBlackout = true;
                    }
                }
            }

            // Applies to items not yet loaded whose date is blacked out or disabled. When that
            // date equals the selected value, or falls on the same calendar day, the item is
            // marked for blackout navigation and the OK button is disabled, so the current
            // selection cannot be confirmed.
            if (this.SelectedDateTime.HasValue && fieldItemInfo.DateTime != null && !element.IsLoaded)
            {// Concept Of BlackOut Date
                if (this.IsBlackOutDate(fieldItemInfo.DateTime) || !fieldItemInfo.IsEnabled)
                {
                    if (this.SelectedDateTime == fieldItemInfo.DateTime ||
                        this.SelectedDateTime.Value.Date == fieldItemInfo.DateTime.Value.Date)
                    {
                        element.AllowNavigationOnBlackout = true;
                        if (this.okButton != null)
                        {
                            this.okButton.IsEnabled = false;
                        }
                    }
                }
            }

            // The column's own ItemPrepared receives the item once its enabled state, text, style
            // and template are settled.
            column.ItemPrepared(fieldItemInfo, element);

            // Puts the first column's view into LeftSelectionBorder and the last column's into
            // RightSelectionBorder; middle columns are left alone. With a single column only the
            // left state applies, because the first branch wins. This runs on every item
            // preparation.
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (i == 0)
                {
                    VisualStateManager.GoToState(this.Columns[i].ColumnView, "LeftSelectionBorder", false);
                }
                else if (i == this.Columns.Count - 1)
                {
                    VisualStateManager.GoToState(this.Columns[i].ColumnView, "RightSelectionBorder", false);
                }
            }
        }

        /// <summary>
        /// Event handler for SelectionChanged in <see cref="SpinnerView"/>.
        /// </summary>
        /// <param name="eventArgs"> Specifies the events arguments of the selection.</param>
        public override void OnSelectionChanged(SpinnerItemSelectionChangedEventArgs eventArgs)
        {
            // Selections made before the control has loaded, or coming from a column without
            // realized items, are ignored.
            if (!this.IsLoaded || eventArgs == null
                || eventArgs.SpinnerColumn == null
                || eventArgs.SpinnerColumn.ColumnView == null
                || eventArgs.SpinnerColumn.ColumnView.SpinnerPanel == null
                || !eventArgs.SpinnerColumn.ColumnView.SpinnerPanel.Children.Any())
            {
                return;
            }

            DateTimeSpinnerColumn column = eventArgs.SpinnerColumn as DateTimeSpinnerColumn;

            // Only columns generated from a recognized field with a format take part.
            if (column == null || !column.Field.HasValue || string.IsNullOrEmpty(column.Format))
            {
                return;
            }

            // When a DateTimeFieldPrepared handler replaced this column's items, positions no
            // longer map to values, so the date is built by parsing the item text at NewIndex.
            // Otherwise the date ItemPrepared already built for the visible item at NewIndex is
            // reused. If no visible item has that index, the previous candidate stays.
            if (this.itemsSourceModifiedColumnList.Count > 0 && this.itemsSourceModifiedColumnList.ContainsKey(column.Field.Value))
            {
                this.modifiedDateTimeOnSelection = this.GetSpinnerItemDateTimeOffset(column, null, eventArgs.NewIndex);
            }
            else
            {
                foreach (DateTimeSpinnerColumn spinnerColumn in this.Columns)
                {
                    if (column == spinnerColumn && spinnerColumn.ColumnView != null && spinnerColumn.ColumnView.SpinnerPanel != null)
                    {
                        foreach (SpinnerItem item in spinnerColumn.ColumnView.SpinnerPanel.Children)
                        {
                            if (item.LogicalIndex == eventArgs.NewIndex && item.Visibility == Visibility.Visible)
                            {
                                var itemInfo = item.DataContext as DateTimeFieldItemInfo;
                                if (itemInfo != null)
                                {
                                    this.modifiedDateTimeOnSelection = itemInfo.DateTime;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Without a candidate nothing is committed and the base class is not notified. While
            // the panel reports CanAnimateItem, the commit is left to OnAnimationCompleted, which
            // applies the same checks.
            if (!this.modifiedDateTimeOnSelection.HasValue || column.ColumnView.SpinnerPanel.CanAnimateItem)
            {
                return;
            }

            // The candidate is committed only when it is not blacked out, lies within range, no
            // selected item is blocked and it differs from the current value. Assigning it resets
            // the candidate to the committed value through OnSelectedDateTimeChanged.
            if (!this.IsBlackOutDate(this.modifiedDateTimeOnSelection) && this.IsMinMaxRange(this.modifiedDateTimeOnSelection) && !this.IsSelectedItemBlocked()
                && this.SelectedDateTime != this.modifiedDateTimeOnSelection)
            {
                this.SelectedDateTime = this.modifiedDateTimeOnSelection;
                this.UpdateSpinnerItemVisibility(false);
            }
            else
            {
                // Otherwise every realized item is prepared again against the candidate, and the
                // columns are realigned to it without writing SelectedDateTime. The selected items
                // and the OK button are then disabled if the candidate fails the checks. The same
                // path runs when the candidate equals the current value, which then only refreshes
                // the state.
                this.UpdateSpinnerItemVisibility(true);
                this.UpdateSelectedIndex(false, this.modifiedDateTimeOnSelection);
                this.UpdateSpinnerItemVisibility(false);
            }

            base.OnSelectionChanged(eventArgs);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Occurs when the Animation is complted in the spinner items panel.
        /// </summary>
        /// <param name="spinnerPanel">The spinner panel in which the animation was complted.</param>
        internal override void OnAnimationCompleted(SpinnerItemsPanel spinnerPanel)
        {
            // Every realized item is prepared again first. Item dates are built from the
            // candidate, so a change in one column alters the dates, and with them the enabled
            // state, of items in the other columns.
            this.UpdateSpinnerItemVisibility(true);

            // Same commit rule as OnSelectionChanged: a new candidate is committed only when it
            // passes the blackout, blocked-item and range checks.
            if (this.modifiedDateTimeOnSelection.HasValue && !this.IsBlackOutDate(this.modifiedDateTimeOnSelection) && this.SelectedDateTime != this.modifiedDateTimeOnSelection
                && !this.IsSelectedItemBlocked() && this.IsMinMaxRange(this.modifiedDateTimeOnSelection))
            {
                this.SelectedDateTime = this.modifiedDateTimeOnSelection;
                this.UpdateSpinnerItemVisibility(false);
            }
            else
            {
                // Otherwise the columns are realigned to the candidate without writing
                // SelectedDateTime, and the selected items and OK button show whether it is valid.
                this.UpdateSelectedIndex(false, this.modifiedDateTimeOnSelection);
                this.UpdateSpinnerItemVisibility(false);
            }

            base.OnAnimationCompleted(spinnerPanel);
        }

        /// <summary>
        /// Updates the item data context.
        /// </summary>
        /// <param name="spinnerItem">The spinner item.</param>
        /// <param name="columnView">The column view.</param>
        internal override void UpdateDataContext(SpinnerItem spinnerItem, SpinnerColumnView columnView)
        {
            if (spinnerItem == null || columnView == null)
            {
                return;
            }

            // Style, template and enabled state are cleared so nothing carries over from the
            // item's previous content; ItemPrepared resolves them again at the end.
            spinnerItem.ContentTemplate = null;
            spinnerItem.Style = null;
            spinnerItem.IsEnabled = true;
            DateTimeField field = DateTimeField.Others;
            
            var column = columnView.Column as DateTimeSpinnerColumn;

            // A negative LogicalIndex gets empty text instead of reading the items source.
            object displayText = string.Empty;
            
            if (spinnerItem.LogicalIndex >= 0)
            {
                displayText = columnView.Column.ItemsSource.ElementAt(spinnerItem.LogicalIndex);
            }

            if (column != null)
            {
                if (column.Field.HasValue)
                {
                    field = column.Field.Value;
                }
            }
            
            // DateTime starts null; ItemPrepared builds it from the item's position and the
            // candidate value.
            var value = new DateTimeFieldItemInfo
            {
                DateTime = null,
                Field = field,
                DisplayText = displayText.ToString(),
                IsEnabled = spinnerItem.IsEnabled
            };
            
            spinnerItem.DataContext = value;
            
            // The column's position is looked up by reference in Columns.
            ItemPrepared(this.Columns.IndexOf(columnView.Column), value, spinnerItem);
        }

        /// <summary>
        /// Determines whether the selected items got blocked or not.
        /// </summary>
        /// <returns>Returns whether is selected items got blocked.</returns>
        internal bool IsSelectedItemBlocked()
        {
            // Decides whether the current selection includes a blocked item, skipping DayName
            // columns. The first pass returns true as soon as a selected item's info is disabled,
            // such as a blacked-out Day or Minute. The second pass looks at the item controls: it
            // returns false at the first enabled selected item, and true only when every selected
            // item it finds is disabled. With no selected items at all the result is false.
            bool result = false;

            foreach (DateTimeSpinnerColumn column in this.Columns)
            {
                if ((column.Field.HasValue && column.Field != DateTimeField.DayName) && column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem item in column.ColumnView.SpinnerPanel.Children)
                    {
                        var info = item.DataContext as DateTimeFieldItemInfo;

                        if (info != null && item.IsSelected && !info.IsEnabled)
                        {
                            return true;
                        }
                    }
                }
            }

            foreach (DateTimeSpinnerColumn column in this.Columns)
            {
                if ((column.Field.HasValue && column.Field != DateTimeField.DayName) && column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem item in column.ColumnView.SpinnerPanel.Children)
                    {
                        if (item.DataContext is DateTimeFieldItemInfo && item.IsSelected)
                        {
                            if (item.IsEnabled)
                            {
                                return false;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the formatter for the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="column">The column to set the formater.</param>
        internal void SetFormater(DateTimeSpinnerColumn column)
        {
            // A default GeographicRegion is the user's home region; its two-letter code is passed
            // to each formatter.
            Windows.Globalization.GeographicRegion geographicRegion = new Windows.Globalization.GeographicRegion();
            string geographicRegionCode = geographicRegion.CodeTwoLetter;
            string clockIdentifier = this.ClockIdentifier;

            // A 24-hour field or an H or HH format forces the 24-hour clock whatever
            // ClockIdentifier says, so hour text renders as 0 to 23.
            if (column.Field == DateTimeField.Hour24 || column.Format == "H" || column.Format == "HH")
            {
                clockIdentifier = ClockIdentifiers.TwentyFourHour;
            }

            // Only one formatter per field type is kept, so with two columns of the same field the
            // later one wins. Month and MonthName share the month formatter. DayName and Meridiem
            // get none, because their text comes from culture name lists.
            if (column.Field == DateTimeField.Day)
            {
                this.dayFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
            else if (column.Field == DateTimeField.Month || column.Field == DateTimeField.MonthName)
            {
                this.monthFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
            else if (column.Field == DateTimeField.Year)
            {
                this.yearFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
            else if (column.Field == DateTimeField.Hour12 || column.Field == DateTimeField.Hour24)
            {
                this.hourFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
            else if (column.Field == DateTimeField.Minute)
            {
                this.minuteFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
            else if (column.Field == DateTimeField.Second)
            {
                this.secondFormater = new Windows.Globalization.DateTimeFormatting.DateTimeFormatter(DateTimeHandler.GetValidFormat(column.Format), new string[] { this.Language }, geographicRegionCode, this.CalendarIdentifier, clockIdentifier);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when Apply temlate for DateTimeSpinnerBase.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            this.columnsGridBorder = this.GetTemplateChild("ColumnsGridBorder") as Border;
            // The OK button is outside this control's template; it is searched for inside an
            // ancestor named ContentPanel.
            Grid contentPanel = Syncfusion.UI.Xaml.Core.VisualTree.FindAscendantByName(this, "ContentPanel") as Grid;
            if (contentPanel != null)
            {
                this.okButton = Syncfusion.UI.Xaml.Core.VisualTree.FindDescendantByName(contentPanel, "OkButton") as Button;
            }
            // Columns are generated first. OnCalendarIdentiferChanged then resolves the calendar
            // again, sets the border's flow direction now that the border is known, clamps the
            // values and generates the columns a second time.
            this.GenerateSpinnerColumn();
            this.OnCalendarIdentiferChanged();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Creates an object that implements <see cref="AutomationPeer"/> for this <see cref="DateTimeSpinnerBase"/>.
        /// </summary>
        /// <returns>An instance of <see cref="Microsoft.UI.Xaml.Automation.Peers.AutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // RaiseSelectedDateTimeChangedEvent looks for this peer type to report value changes
            // to automation clients.
            return new DateTimeSpinnerBaseAutomationPeer(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref= "SpinnerView"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release
        /// only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            //Unsubscribe Events 
            this.Loaded -= this.OnDateTimeSpinnerBaseLoaded;
            // The callbacks are removed with the tokens saved in the Loaded handler.
            this.Unloaded -= this.OnDateTimeSpinnerBaseUnLoaded;
            this.UnregisterPropertyChangedCallback(FrameworkElement.LanguageProperty, languageProperty);
            this.UnregisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, flowDirectionProperty);

            // Cached objects, template parts and the candidate value are released together with
            // all event subscribers.
            if (this.itemsSourceModifiedColumnList != null)
            {
                this.itemsSourceModifiedColumnList.Clear();
                this.itemsSourceModifiedColumnList = null;
            }

            if (this.calendar != null)
            {
                this.calendar = null;
            }

            if (this.cultureInfo != null)
            {
                this.cultureInfo = null;
            }

            if (this.dayFormater != null)
            {
                this.dayFormater = null;
            }

            if (this.monthFormater != null)
            {
                this.monthFormater = null;
            }

            if (this.yearFormater != null)
            {
                this.yearFormater = null;
            }

            if (this.hourFormater != null)
            {
                this.hourFormater = null;
            }

            if (this.minuteFormater != null)
            {
                this.minuteFormater = null;
            }

            if (this.secondFormater != null)
            {
                this.secondFormater = null;
            }

            if (this.okButton != null)
            {
                this.okButton = null;
            }

            if (this.modifiedDateTimeOnSelection != null)
            {
                this.modifiedDateTimeOnSelection = null;
            }

            // Setting an event field to null removes every subscriber at once.
            if (this.DateTimeFieldItemPrepared != null)
            {
                this.DateTimeFieldItemPrepared = null;
            }

            if (this.DateTimeFieldPrepared != null)
            {
                this.DateTimeFieldPrepared = null;
            }

            if (this.SelectedDateTimeChanged != null)
            {
                this.SelectedDateTimeChanged = null;
            }

            if (this.columnsGridBorder != null)
            {
                this.columnsGridBorder = null;
            }
            base.Dispose(disposing);
        }
        #endregion
        #region NewEventHandlers
        #region Private NewEventHandler
        /// <summary>
        /// Processes the OnSelectedDateTimeChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnSelectedDateTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            DateTimeSpinnerBase view = sender as DateTimeSpinnerBase;

            view.IsBlackOutDate((DateTimeOffset?)args.NewValue);

            // ValidateDate may assign SelectedDateTime again with a clamped value, which re-enters
            // this callback. That nested call handles the clamped value fully before this one
            // continues.
            view.ValidateDate();

            // Both values are read with as, so a value of another type becomes null.
            DateTimeOffset? oldDateTimeOffset = args.OldValue as DateTimeOffset?;
            DateTimeOffset? newDateTimeOffset = args.NewValue as DateTimeOffset?;

            // Comparing with the current property value suppresses the event for a value that was
            // replaced while this call ran. For example, with MaxDateTime on 2121-12-31, assigning
            // 2200-01-01 is clamped to the maximum by ValidateDate. The nested call raises the
            // event with old 2200-01-01 and new 2121-12-31, and this outer call raises nothing.
            if (view.SelectedDateTimeChanged != null && view.SelectedDateTime == newDateTimeOffset)
            {
                var selectedDateTimeChangedEventArgs = new SelectedDateTimeChangedEventArgs
                {
                    NewDateTime = newDateTimeOffset,
                    OldDateTime = oldDateTimeOffset
                };

                view.SelectedDateTimeChanged(view, selectedDateTimeChangedEventArgs);
            }

            // The candidate is reset to the committed value so the next spin starts from it.
            view.modifiedDateTimeOnSelection = view.SelectedDateTime;

            // Realigns every column with the new value. With updateDate true it may assign
            // SelectedDateTime again when a column could only show a substitute value.
            view.UpdateSelectedIndex(true, view.SelectedDateTime);

            // Realized items are prepared again only after load, since their enabled state depends
            // on the new value.
            if (view.Columns != null && view.Columns.Any() && view.IsLoaded)
            {
                view.ValidateSpinnerPanel();
            }
            // The automation notification is raised on every call with the value this call
            // received, whatever the check used for SelectedDateTimeChanged decided.
            view.RaiseSelectedDateTimeChangedEvent((DateTimeOffset?)args.NewValue);
        }

        /// <summary>
        /// Processes the OnMinMaxDateChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnMinMaxDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var view = sender as DateTimeSpinnerBase;

            view.IsBlackOutDate((DateTimeOffset?)args.NewValue);

            // A fresh calendar is resolved here instead of using the cached field.
            var calendar = DateTimeHandler.GetCalendar(view.CalendarIdentifier);

            if (calendar != null)
            {
                // A minimum earlier than the calendar supports is raised to its first supported
                // instant; that assignment re-enters this callback.
                if (calendar.MinSupportedDateTime > view.MinDateTime.UtcDateTime)
                {
                    view.MinDateTime = (DateTimeOffset)calendar.MinSupportedDateTime;
                }

                if (calendar.MaxSupportedDateTime < view.MinDateTime.UtcDateTime)
                {
                    view.MaxDateTime = (DateTimeOffset)calendar.MaxSupportedDateTime;
                }
            }

            // Keeps MinDateTime no later than MaxDateTime by moving the other bound, comparing
            // clock times and ignoring offsets. For example, with Min 2000-01-01 and Max
            // 2010-01-01, setting Min to 2020-05-05 also sets Max to 2020-05-05. Setting Max to
            // 1990-01-01 instead would pull Min down to 1990-01-01.
            if (args.Property == MinDateTimeProperty)
            {
                if (view.MaxDateTime.DateTime < view.MinDateTime.DateTime)
                {
                    view.MaxDateTime = view.MinDateTime;
                }
            }

            if (args.Property == MaxDateTimeProperty)
            {
                if (view.MinDateTime.DateTime > view.MaxDateTime.DateTime)
                {
                    view.MinDateTime = view.MaxDateTime;
                }
            }

            // SelectedDateTime is clamped into the possibly changed range before the columns are
            // touched.
            view.ValidateDate();

            if (view.Columns == null || !view.Columns.Any())
            {
                return;
            }

            // Only the Year column's items depend on the range, so it alone is rebuilt.
            // DateTimeFieldPrepared is raised again so handlers can replace the new list, which
            // also updates whether the year field counts as replaced.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                DateTimeSpinnerColumn column = view.Columns[i] as DateTimeSpinnerColumn;

                if (column != null && column.Field != null && column.Field.HasValue)
                {
                    // Update Year range based on min and max
                    if (column.Field.Value == DateTimeField.Year)
                    {
                        column.ItemsSource = view.GetYears(column.Format);
                        view.InvokeDateTimeFieldPrepared(column, i);
                    }
                }
            }

            // Positions in the year list shift with the minimum, so each column's selection is
            // worked out again.
            view.UpdateSelectedIndex(true, view.SelectedDateTime);

            if (view.IsLoaded)
            {
                view.ValidateSpinnerPanel();
            }
        }

        /// <summary>
        /// Processes the OnFormatStringChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="obj">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnFormatStringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as DateTimeSpinnerBase).GenerateSpinnerColumn();
        }

        /// <summary>
        /// Processes the OnBlackoutDatesChanged operation in the <see cref="DateTimeSpinnerBase"/>.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnBlackoutDatesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var view = sender as DateTimeSpinnerBase;
            var oldValue = args.OldValue as DateTimeOffsetCollection;
            var newValue = args.NewValue as DateTimeOffsetCollection;

            // The subscription moves from the old collection to the new one so later in-place
            // edits are observed.
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= view.OnBlackOutItemCollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += view.OnBlackOutItemCollectionChanged;

                // Realized items are checked again only when the new collection has entries and
                // the control has loaded; otherwise items update at their next preparation.
                if (newValue.Any())
                {
                    view.IsBlackOutDate(view.SelectedDateTime);

                    // Revalidate selected item
                    if (view.Columns != null && view.Columns.Any() && view.IsLoaded)
                    {
                        view.ValidateSpinnerPanel();
                    }
                }
            }
        }

        /// <summary>
        /// Processes the OnItemTemplateSelectorChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="d">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private static void OnItemTemplateSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // ItemTemplate and ItemTemplateSelector share this callback; UpdateTemplate decides
            // which one applies to each realized item.
            DateTimeSpinnerBase dateTimeSpinnerBase = d as DateTimeSpinnerBase;
            foreach (DateTimeSpinnerColumn column in dateTimeSpinnerBase.Columns)
            {
                if (column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem item in column.ColumnView.SpinnerPanel.Children)
                    {
                        dateTimeSpinnerBase.UpdateTemplate(column, item);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the OnItemContainerStyleChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="d">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private static void OnItemContainerStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Resolves the style of every realized item in every column again after
            // ItemContainerStyle changes.
            DateTimeSpinnerBase dateTimeSpinnerBase = d as DateTimeSpinnerBase;
            foreach (DateTimeSpinnerColumn column in dateTimeSpinnerBase.Columns)
            {
                if (column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem item in column.ColumnView.SpinnerPanel.Children)
                    {
                        dateTimeSpinnerBase.UpdateStyle(column, item);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the OnCalendarIdentifierChanged operation in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event data.</param>
        private static void OnCalendarIdentifierChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as DateTimeSpinnerBase).OnCalendarIdentiferChanged();
        }
        #endregion
        #endregion

        #region Private Methods

        /// <summary>
        /// Selects an item in the specified column whose value matches with the given input.
        /// </summary>
        /// <param name="collection">Specifies the collection.</param>
        /// <param name="value">Specifies the value.</param>
        /// <param name="isUpdateDateTime">Allow to update the date time value of this component.</param>
        /// <param name="spinnerColumn">Specifies the spinner column.</param>
        /// <returns>The index of spinner field.</returns>
        private static int FindSelectedItemIndex(IEnumerable<object> collection, string value, ref bool isUpdateDateTime, DateTimeSpinnerColumn spinnerColumn)
        {
            // Returns the index of value in collection. It tries the exact text, then for numbers
            // below ten the text without leading zeros, then the text with one leading zero. For
            // example, 5 in a list of 01 to 12 is found as 05 at index 4. A collection that is not
            // a list gives -1.
            int selectedIndex = -1;

            if (collection != null && collection is IList)
            {
                var items = collection as IList;

                var numberFormatInfo = new NumberFormatInfo();

                selectedIndex = items.IndexOf(value);

                if (selectedIndex < 0 && Regex.IsMatch(value, "[0-9]{1,}") && int.Parse(value, numberFormatInfo) < 10)
                {
                    selectedIndex = items.IndexOf(int.Parse(value, numberFormatInfo).ToString(numberFormatInfo));
                }
               
                if (selectedIndex < 0 && Regex.IsMatch(value, "[0-9]{1,}") && int.Parse(value, numberFormatInfo) < 10)
                {
                    selectedIndex = items.IndexOf("0" + value);
                }

                // When a number is still not found, the search steps down from value minus one to
                // 0, in plain and zero-padded form, and sets isUpdateDateTime because the shown
                // value differs from the requested one. For example, 31 in a 28-entry day list
                // lands on 28 at index 27. If nothing down to 0 matches, the column's current
                // SelectedIndex is returned with isUpdateDateTime set.
                if (selectedIndex == -1 && int.TryParse(value, out selectedIndex))
                {
                    selectedIndex--;

                    while (selectedIndex != -1)
                    {
                        int newIndex = items.IndexOf(selectedIndex.ToString(numberFormatInfo));

                        if (newIndex == -1)
                        {
                            newIndex = items.IndexOf("0" + selectedIndex.ToString(numberFormatInfo));
                        }

                        if (newIndex != -1 && newIndex >= 0 && newIndex < items.Count)
                        {
                            isUpdateDateTime = true;

                            return newIndex;
                        }

                        selectedIndex--;
                    }

                    if (!isUpdateDateTime)
                    {
                        selectedIndex = spinnerColumn.SelectedIndex;
                        isUpdateDateTime = true;
                    }
                }
            }

            return selectedIndex;
        }

        /// <summary>
        /// Gets the hours from the specified field and pattern.
        /// </summary>
        /// <param name="field">Specifies the DateTime field.</param>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The observable collection of DateTime fields.</returns>
        private static ObservableCollection<string> GetHours(DateTimeField? field, string pattern)
        {
            // Hour24 lists 0 to 23 and Hour12 lists 1 to 12. Single digits get a leading zero
            // unless the pattern is one of the unpadded forms, so an hh pattern gives 01 to 12
            // while %h gives 1 to 12. GetDateTime relies on this layout: an Hour24 index is the
            // hour, and an Hour12 index plus one is the hour.
            var hours = new ObservableCollection<string>();
            var numberFormatInfo = new NumberFormatInfo();
            var start = (field == DateTimeField.Hour24) ? 0 : 1;
            var end = (field == DateTimeField.Hour24) ? 24 : 13;

            for (int i = start; i < end; i++)
            {
                if (i.ToString(numberFormatInfo).Length > 1 || pattern == "%h" ||
                    pattern == "%H" || pattern == "{hour.integer}")
                {
                    hours.Add(i.ToString(numberFormatInfo));
                }
                else
                {
                    hours.Add("0" + i.ToString(numberFormatInfo));
                }
            }

             return hours;
        }

        /// <summary>
        /// Gets the minutes or seconds from the specified pattern.
        /// </summary>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The collection of mintues or seconds.</returns>
        private static ObservableCollection<string> GetMinutesOrSeconds(string pattern)
        {
            // Sixty entries from 0 to 59, zero-padded below ten unless the pattern is an unpadded
            // minute or second form. Index and value are the same, which GetDateTime relies on for
            // Minute and Second.
            var minutes = new ObservableCollection<string>();
            var numberFormatInfo = new NumberFormatInfo();

            for (int i = 0; i < 60; i++)
            {
                if (i.ToString(numberFormatInfo).Length > 1 || pattern == "%s" ||
                    pattern == "{second.integer}" || pattern == "%m" || pattern == "{minute.integer}")
                {
                    minutes.Add(i.ToString(numberFormatInfo));
                }
                else
                {
                    minutes.Add("0" + i.ToString(numberFormatInfo));
                }
            }

            return minutes;
        }

        /// <summary>
        /// Gets the years from the specified pattern.
        /// </summary>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The oberservable collection of years.</returns>
        private ObservableCollection<string> GetYears(string pattern)
        {
            var years = new ObservableCollection<string>();
            var numberFormatInfo = new NumberFormatInfo();

            // Start and end come from the cached calendar and are clamped to the years that a
            // fresh calendar for the same identifier supports.
            var cultureCalendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            int start = this.calendar.GetYear(this.MinDateTime.DateTime);
            int end = this.calendar.GetYear(this.MaxDateTime.DateTime);

            if (start < cultureCalendar.GetYear(cultureCalendar.MinSupportedDateTime))
            {
                start = cultureCalendar.GetYear(cultureCalendar.MinSupportedDateTime);
            }

            if (end > cultureCalendar.GetYear(cultureCalendar.MaxSupportedDateTime))
            {
                end = cultureCalendar.GetYear(cultureCalendar.MaxSupportedDateTime);
            }

            // Full-year patterns list every year from the minimum to the maximum as four digits.
            // With the default range of 1921 to 2121 that is 201 entries, and GetDateTime maps
            // index i back to MinDateTime's year plus i.
            if (pattern.ToLower(CultureInfo.CurrentUICulture) == "yyyy" || pattern.ToLower(CultureInfo.CurrentUICulture) == "yyy" ||
                 pattern == "{year.full}" || pattern == "{year.full(2)}" || pattern == "{year.abbreviated(4)}" || pattern == "{year.full(4)}")
            {
                for (int i = start; i <= end; i++)
                {
                    years.Add(i.ToString("D4", numberFormatInfo));
                }

                return years;
            }

            // Other patterns list 100 two-digit values whatever the range: 00 to 99 for yy and the
            // abbreviated forms, and 0 to 99 otherwise. When a two-digit item is turned back into
            // a year, the century is taken from the candidate value.
            start = 0;
            end = 99;

            if ((pattern.ToLower(CultureInfo.CurrentUICulture) == "yy" || pattern == "{year.abbreviated(2)}" || pattern == "{year.abbreviated}"))
            {
                for (int i = start; i <= end; i++)
                {
                    years.Add(i.ToString("D2", numberFormatInfo));
                }
            }
            else
            {
                for (int i = start; i <= end; i++)
                {
                    years.Add(i.ToString(numberFormatInfo));
                }
            }

            return years;
        }

        /// <summary>
        /// Gets the days from the specified pattern.
        /// </summary>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <param name="selectedDateTime">The selected date and time.</param>
        /// <returns>The observable collection of days.</returns>
        private ObservableCollection<string> GetDays(string pattern, DateTime selectedDateTime)
        {
            var days = new ObservableCollection<string>();
            var numberFormatInfo = new NumberFormatInfo();

            int start = 1;
            // The date passed in holds calendar year and month numbers, so the count is the
            // calendar's own month length. For Gregorian February 2024 the list has 29 entries: 01
            // to 29 for dd, and 1 to 29 for %d or {day.integer}.
            int end = this.calendar.GetDaysInMonth(selectedDateTime.Year, selectedDateTime.Month);

            for (int i = start; i <= end; i++)
            {
                if (i.ToString(numberFormatInfo).Length > 1 || pattern == "%d" || pattern == "{day.integer}")
                {
                    days.Add(i.ToString(numberFormatInfo));
                }
                else
                {
                    days.Add("0" + i.ToString(numberFormatInfo));
                }
            }
            return days;
        }

        /// <summary>
        /// Gets the day names from the specified pattern.
        /// </summary>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The observable collection of day names.</returns>
        private ObservableCollection<string> GetDayNames(string pattern)
        {
            string[] dayNames = null;
            // Abbreviated names for ddd and the abbreviated dayofweek patterns, full names
            // otherwise. The culture's arrays start with Sunday, and UpdateSelectedIndex finds the
            // selected day by name, not by position.
            if (pattern == "ddd" || pattern == "{dayofweek.abbreviated}" || pattern == "{dayofweek.abbreviated(3)}")
            {
                dayNames = this.cultureInfo.DateTimeFormat.AbbreviatedDayNames;
            }
            else
            {
                dayNames = this.cultureInfo.DateTimeFormat.DayNames;
            }

            var dayNameCollection = new ObservableCollection<string>();

            foreach (string name in dayNames)
            {
                dayNameCollection.Add(name);
            }

            return dayNameCollection;
        }

        /// <summary>
        /// Gets the months from the specified pattern.
        /// </summary>
        /// <param name="field">Specifies the DateTimeField.</param>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The observable collection of months.</returns>
        private ObservableCollection<string> GetMonths(DateTimeField? field, string pattern)
        {
            // MonthName columns get culture names. Numeric columns always list 1 to 12,
            // zero-padded unless the pattern is %M or {month.integer}, and in GetDateTime the
            // index plus one is the month number.
            if (field.HasValue && field.Value == DateTimeField.MonthName)
            {
                return this.GetMonthNames(pattern);
            }

            var monthCollection = new ObservableCollection<string>();
            var numberFormatInfo = new NumberFormatInfo();

            int start = 1;
            int end = 12;

            for (int i = start; i <= end; i++)
            {
                if (i.ToString(numberFormatInfo).Length > 1 || pattern == "%M" || pattern == "{month.integer}")
                {
                    monthCollection.Add(i.ToString(numberFormatInfo));
                }
                else
                {
                    monthCollection.Add("0" + i.ToString(numberFormatInfo));
                }
            }

            return monthCollection;
        }

        /// <summary>
        /// Gets the month names from the pattern.
        /// </summary>
        /// <param name="pattern">Specifies the pattern.</param>
        /// <returns>The observable collection of month names.</returns>
        private ObservableCollection<string> GetMonthNames(string pattern)
        {
            string[] monthNames = null;
            if (pattern == "MMM" || pattern == "{month.abbreviated}" || pattern == "{month.abbreviated(3)}")
            {
                monthNames = cultureInfo.DateTimeFormat.AbbreviatedMonthNames;
            }
            else
            {
                monthNames = cultureInfo.DateTimeFormat.MonthNames;
            }

            var monthNameCollection = new ObservableCollection<string>();

            // The culture's month arrays have 13 slots. The last is empty for 12-month calendars
            // and is dropped, so a Gregorian culture yields 12 names.
            foreach (string monthname in monthNames)
            {
                if (!string.IsNullOrEmpty(monthname))
                {
                    monthNameCollection.Add(monthname);
                }
            }

            return monthNameCollection;
        }

        /// <summary>
        /// Gets the meridiem value.
        /// </summary>
        /// <returns>The meridiem value.</returns>
        private ObservableCollection<string> GetMeridiem()
        {
            // Two entries, the AM and PM designators in upper case. UpdateSelectedIndex
            // upper-cases the tt text of the selected time so the two match, and GetDateTime
            // compares only first letters.
            return new ObservableCollection<string>() { cultureInfo.DateTimeFormat.AMDesignator.ToUpper(), cultureInfo.DateTimeFormat.PMDesignator.ToUpper() };
        }

        /// <summary>
        /// Handles the calendar identifier changed event of DateTimeSpinnerBase.
        /// </summary>
        private void OnCalendarIdentiferChanged()
        {
            this.calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            
            // An identifier that DateTimeHandler cannot resolve leaves everything as it was,
            // including the existing columns.
            if (this.calendar == null)
            {
                return;
            }
            
            this.cultureInfo = DateTimeHandler.GetCultureInfo(this.Language, this.CalendarIdentifier);

            this.UpdateFlowDirection(this.calendar);

            // Columns are cleared before the clamping below, so the property callbacks it triggers
            // find no columns and skip their per-column work. GenerateSpinnerColumn rebuilds the
            // columns at the end.
            this.Columns.Clear();

            // SelectedDateTime, MinDateTime and MaxDateTime are each clamped into the calendar's
            // supported range, compared in UTC; each assignment runs its property callback.
            if (this.calendar.MinSupportedDateTime > this.SelectedDateTime.Value.UtcDateTime)
            {
                this.SelectedDateTime = (DateTimeOffset)this.calendar.MinSupportedDateTime;
            }

            if (this.calendar.MaxSupportedDateTime < this.SelectedDateTime.Value.UtcDateTime)
            {
                this.SelectedDateTime = (DateTimeOffset)this.calendar.MaxSupportedDateTime;
            }

            if (this.calendar.MinSupportedDateTime > this.MinDateTime.UtcDateTime)
            {
                this.MinDateTime = (DateTimeOffset)this.calendar.MinSupportedDateTime;
            }

            if (this.calendar.MaxSupportedDateTime < this.MaxDateTime.UtcDateTime)
            {
                this.MaxDateTime = (DateTimeOffset)this.calendar.MaxSupportedDateTime;
            }

            this.GenerateSpinnerColumn();
        }

        /// <summary>
        /// Determines whether the System draws text from Right To Left based upon the calendar.
        /// </summary>
        /// <param name="calendar">Specifies the calendar.</param>
        private void UpdateFlowDirection(System.Globalization.Calendar calendar)
        {
            // A FlowDirection set locally on the control wins, and nothing can be set until the
            // template supplies the border.
            if (this.columnsGridBorder == null || this.ReadLocalValue(FrameworkElement.FlowDirectionProperty) != DependencyProperty.UnsetValue)
            {
                return;
            }

            // Hebrew, Hijri, UmAlQura and Persian calendars, or a right-to-left Language, lay out
            // the columns right to left; every other case is left to right.
            if (calendar is HebrewCalendar || calendar is HijriCalendar || calendar is UmAlQuraCalendar || calendar is PersianCalendar || CultureInfo.GetCultureInfo(this.Language).TextInfo.IsRightToLeft)
            {
                this.columnsGridBorder.FlowDirection = FlowDirection.RightToLeft;
            }
            else
            {
                this.columnsGridBorder.FlowDirection = FlowDirection.LeftToRight;
            }
        }

        /// <summary>
        /// Handles the language changed event of the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="dp">The dependency property.</param>
        private void OnLanguageChanged(DependencyObject sender, DependencyProperty dp)
        {
            // A Language change affects names, designators, formatters and possibly text
            // direction, so the whole calendar path runs again.
            this.OnCalendarIdentiferChanged();
        }

        /// <summary>
        /// Handles the flow direction changed event of the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="dp">The dependency property.</param>
        private void OnFlowDirectionChanged(DependencyObject sender, DependencyProperty dp)
        {
            // An explicit FlowDirection overrides the calendar-based direction on the columns
            // border.
            if (this.columnsGridBorder != null)
            {
                this.columnsGridBorder.FlowDirection = this.FlowDirection;
            }
        }

        /// <summary>
        /// Handles the BlackoutDates item collection changed event of the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The collection changed event data.</param>
        private void OnBlackOutItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.IsBlackOutDate(this.SelectedDateTime);
        }

        /// <summary>
        /// Handles the loaded event of the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void OnDateTimeSpinnerBaseLoaded(object sender, RoutedEventArgs e)
        {
            // Callbacks are registered on every load because Unloaded removes them; the tokens are
            // kept for that removal.
            this.languageProperty = this.RegisterPropertyChangedCallback(FrameworkElement.LanguageProperty, new DependencyPropertyChangedCallback(this.OnLanguageChanged));
            this.flowDirectionProperty = this.RegisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, new DependencyPropertyChangedCallback(this.OnFlowDirectionChanged));

            // Calendar and culture are refreshed in case Language changed while its callback was
            // removed.
            this.calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            this.cultureInfo = DateTimeHandler.GetCultureInfo(this.Language, this.CalendarIdentifier);
            
            // Unloaded clears the candidate, so on a reload the columns are realigned to
            // SelectedDateTime. When a candidate already exists, for instance one seeded by
            // GetDateTime during item preparation, this step is skipped.
            if (this.modifiedDateTimeOnSelection == null)
            {
                this.UpdateSelectedIndex(true, this.SelectedDateTime);
            }

            foreach (var item in this.Columns)
            {
                var column = item as DateTimeSpinnerColumn;
                if (column != null)
                {
                    // The day name follows from the date chosen in the other columns, so the
                    // DayName column's view is disabled; ValidateSpinnerItem also reports its
                    // items as invalid.
                    if (column.Field != null && column.Field.HasValue && item.ColumnView != null && column.Field == DateTimeField.DayName)
                    {
                        item.ColumnView.IsEnabled = false;
                    }
                }
            }

            // Refreshes the selected items' enabled state and the OK button against the candidate
            // without preparing items again.
            this.UpdateSpinnerItemVisibility(false);           
        }

        /// <summary>
        /// Handles the unloaded event of the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The routed event data.</param>
        private void OnDateTimeSpinnerBaseUnLoaded(object sender, RoutedEventArgs e)
        {
            this.UnregisterPropertyChangedCallback(FrameworkElement.LanguageProperty, languageProperty);
            this.UnregisterPropertyChangedCallback(FrameworkElement.FlowDirectionProperty, flowDirectionProperty);
            // The candidate is dropped so a reopened picker starts from SelectedDateTime. The OK
            // button is turned back on in case a blocked selection had disabled it.
            this.modifiedDateTimeOnSelection = null;

            if (this.okButton != null && !this.okButton.IsEnabled)
            {
                this.okButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Generates the spinner columns based on the format identifiers.
        /// </summary>
        private void GenerateSpinnerColumn()
        {
            if (this.Columns != null)
            {
                this.Columns.Clear();
                // New columns get fresh items sources, so the record of sources replaced by
                // handlers is cleared along with the old columns.
                this.itemsSourceModifiedColumnList.Clear();
            }

            bool hasHour24Field = false;
            var dateTimeFieldProperties = new ObservableCollection<DateTimeProperties>();
            // The format is parsed into one entry per token; entries whose field is Others produce
            // no column.
            var displayDateTimeFieldProperties = DateTimeHandler.CreateDateTimePattern(this.DisplayDateTimeFormat);

            this.calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);
            this.cultureInfo = DateTimeHandler.GetCultureInfo(this.Language, this.CalendarIdentifier);

            foreach (DateTimeProperties properties in displayDateTimeFieldProperties)
            {
                if (properties.DateTimeField != DateTimeField.Others)
                {
                    dateTimeFieldProperties.Add(properties);
                }

                // Concept of dateTime format
                if (properties.Pattern != null)
                {
                    // Integer hour patterns are mapped by ClockIdentifier: 24-hour gives Hour24,
                    // and 12-hour gives Hour12 unless the parser already chose Hour24. The entry
                    // was added to the list before this step, but the list holds the same object,
                    // so the new field still drives the column.
                    if (DateTimeHandler.GetValidFormat(properties.Pattern) == "{hour.integer}" ||
                        DateTimeHandler.GetValidFormat(properties.Pattern) == "{hour.integer(2)}")
                    {
                        if (this.ClockIdentifier == ClockIdentifiers.TwentyFourHour)
                        {
                            properties.DateTimeField = DateTimeField.Hour24;
                        }
                        else if (this.ClockIdentifier == ClockIdentifiers.TwelveHour &&

                            properties.DateTimeField != DateTimeField.Hour24)
                        {
                            properties.DateTimeField = DateTimeField.Hour12;
                        }
                    }
                }

                // The Hour24 flag is gathered over the whole pattern before any column is built,
                // so a Meridiem token is dropped even when it comes before the hour.
                if (properties.DateTimeField == DateTimeField.Hour24)
                {
                    hasHour24Field = true;
                }
            }

            if (dateTimeFieldProperties != null && dateTimeFieldProperties.Any())
            {// Columns genaration based on the pattern
                // Without a selected value no columns are built, because the Day list and every
                // selection need a date.
                if (this.SelectedDateTime != null)
                {
                    for (int i = 0; i < dateTimeFieldProperties.Count; i++)
                    {
                        bool isValid = true;
                        var properties = dateTimeFieldProperties[i];
                        var dateTimeSpinnerColumn = new DateTimeSpinnerColumn();
                        if (properties.DateTimeField == DateTimeField.Day)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Day");
                        }
                        else if (properties.DateTimeField == DateTimeField.DayName)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("DayName");
                        }
                        else if (properties.DateTimeField == DateTimeField.Month || properties.DateTimeField == DateTimeField.MonthName)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Month");
                        }
                        else if (properties.DateTimeField == DateTimeField.Year)
                        {
                            // The year and meridiem columns are set not to loop; the other columns
                            // leave ShouldLoop as DateTimeSpinnerColumn sets it.
                            dateTimeSpinnerColumn.ShouldLoop = false;
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Year");
                        }
                        else if (properties.DateTimeField == DateTimeField.Hour12 || properties.DateTimeField == DateTimeField.Hour24)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Hour");
                        }
                        else if (properties.DateTimeField == DateTimeField.Minute)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Minutes");
                        }
                        else if (properties.DateTimeField == DateTimeField.Second)
                        {
                            dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Seconds");
                        }
                        else if (properties.DateTimeField == DateTimeField.Meridiem)
                        {
                            // A Meridiem column is built only when no Hour24 field is present.
                            if (!hasHour24Field)
                            {
                                dateTimeSpinnerColumn.ShouldLoop = false;
                                dateTimeSpinnerColumn.Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Meridiem");
                            }
                            else
                            {
                                isValid = false;
                            }
                        }

                        if (isValid)
                        {
                            dateTimeSpinnerColumn.Field = properties.DateTimeField;
                            dateTimeSpinnerColumn.Format = properties.Pattern;

                            // The default items are set before DateTimeFieldPrepared is raised, so
                            // a handler can inspect or replace them; a replacement is detected by
                            // reference.
                            this.UpdateItemSource(dateTimeSpinnerColumn);

                            // ColumnIndex is the position among parsed fields, which runs ahead of
                            // the position in Columns once a Meridiem field has been skipped.
                            this.InvokeDateTimeFieldPrepared(dateTimeSpinnerColumn, i);

                            this.Columns.Add(dateTimeSpinnerColumn);
                        }
                    }

                    // DayName columns whose view already exists are disabled here; the Loaded
                    // handler repeats this.
                    foreach (DateTimeSpinnerColumn spinnerColumn in this.Columns)
                    {
                        if (spinnerColumn.Field != null && spinnerColumn.Field.HasValue && spinnerColumn.Field == DateTimeField.DayName && spinnerColumn.ColumnView != null)
                        {
                            spinnerColumn.ColumnView.IsEnabled = false;
                        }
                    }

                    // Selects each column's item for the current value; a substitute pick may
                    // write back to SelectedDateTime.
                    this.UpdateSelectedIndex(true, this.SelectedDateTime);
                }
            }

            // Formatters are rebuilt for the new columns even when none were created, which leaves
            // all of them null.
            this.UpdateFormatter();
        }

        /// <summary>
        /// Raises the SelectedDateTimeChanged event in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="newValue">Specifies the new value.</param>
        private void RaiseSelectedDateTimeChangedEvent(DateTimeOffset? newValue)
        {
            // Nothing is done unless an automation client listens for property changes and this
            // control's peer is a DateTimeSpinnerBaseAutomationPeer.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                AutomationPeer peer = FrameworkElementAutomationPeer.FromElement(this);
                if (peer != null)
                {
                    DateTimeSpinnerBaseAutomationPeer dateTimeSpinnerBaseAutomationPeer = peer as DateTimeSpinnerBaseAutomationPeer;
                    if (dateTimeSpinnerBaseAutomationPeer != null)
                    {
                        dateTimeSpinnerBaseAutomationPeer.RaiseSelectedDateTimeChangedEvent(newValue);
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the the item source of the column in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="column">Specifies the column.</param>
        private void UpdateItemSource(DateTimeSpinnerColumn column)
        {
            // The Day list depends on the selected month in the current calendar, so it is sized
            // from the selected value converted to calendar numbers. The other lists depend only
            // on format, range or culture.
            if (column.Field == DateTimeField.Day)
            {
                column.ItemsSource = this.GetDays(column.Format, this.GetDateTimeBasedOnCalendar(this.SelectedDateTime.Value.DateTime));
            }
            else if (column.Field == DateTimeField.DayName)
            {
                column.ItemsSource = this.GetDayNames(column.Format);
            }
            else if (column.Field == DateTimeField.Month || column.Field == DateTimeField.MonthName)
            {
                column.ItemsSource = this.GetMonths(column.Field, column.Format);
            }
            else if (column.Field == DateTimeField.Year)
            {
                column.ItemsSource = this.GetYears(column.Format);
            }
            else if (column.Field == DateTimeField.Hour12 || column.Field == DateTimeField.Hour24)
            {
                column.ItemsSource = GetHours(column.Field, column.Format);
            }
            else if (column.Field == DateTimeField.Minute)
            {
                column.ItemsSource = GetMinutesOrSeconds(column.Format);
            }
            else if (column.Field == DateTimeField.Second)
            {
                column.ItemsSource = GetMinutesOrSeconds(column.Format);
            }
            else if (column.Field == DateTimeField.Meridiem)
            {
                column.ItemsSource = GetMeridiem();
            }
        }

        /// <summary>
        /// Updates the selected index in the spinnerColumns of DateTimeSpinnerBase.
        /// </summary>
        /// <param name="updateDate">Specifies whether to update the date.</param>
        /// <param name="selectedDateTime">Specifies the selected date and time.</param>
        private void UpdateSelectedIndex(bool updateDate, DateTimeOffset? selectedDateTime)
        {
            if (this.Columns == null || !this.Columns.Any() || !selectedDateTime.HasValue)
            {
                return;
            }

            // Works in calendar numbers: the year, month, day and time of the value as the current
            // calendar counts them.
            DateTime dateTime = this.GetDateTimeBasedOnCalendar(selectedDateTime.Value.DateTime);

            for (int i = 0; i < this.Columns.Count; i++)
            {
                var column = this.Columns[i] as DateTimeSpinnerColumn;

                if (column != null)
                {
                    int selectedIndex = -1;
                    bool isUpdateDateTime = false;
                    var numberFormatInfo = new NumberFormatInfo();
                    bool updateLayout = false;

                    if (column.Field == DateTimeField.Day)
                    {
                        // When the Day list's length no longer matches the selected month, for
                        // example 31 entries after moving to a 28-day month, it is resized only if
                        // a realized item shows one of the last two entries or no items are
                        // realized yet. Otherwise the list keeps its old length for now.
                        if (column.ItemsSource.Count() != this.GetDays(column.Format, dateTime).Count)
                        {
                            if (column.ColumnView != null && column.ColumnView.SpinnerPanel != null && column.ColumnView.SpinnerPanel.Children.Any())
                            {
                                foreach (SpinnerItem child in column.ColumnView.SpinnerPanel.Children)
                                {
                                    if (child.LogicalIndex > (column.ItemsSource.Count() - 3))
                                    {
                                        updateLayout = true;
                                    }
                                }
                            }
                            else
                            {
                                updateLayout = true;
                            }

                            if (updateLayout)
                            {
                                // An observable list is edited in place, trimming from the end or
                                // appending unpadded numbers; growing from 28, for example,
                                // appends 29, 30 and 31. A list of any other type is replaced.
                                if (column.ItemsSource is ObservableCollection<string>)
                                {
                                    int modifiedDayCount = this.calendar.GetDaysInMonth(dateTime.Year, dateTime.Month);

                                    if (column.ItemsSource.Count() > modifiedDayCount)
                                    {
                                        for (int j = column.ItemsSource.Count() - 1; j >= modifiedDayCount; j--)
                                        {
                                            (column.ItemsSource as ObservableCollection<string>).RemoveAt(j);
                                        }
                                    }
                                    else
                                    {
                                        for (int j = column.ItemsSource.Count() + 1; j <= modifiedDayCount; j++)
                                        {
                                            (column.ItemsSource as ObservableCollection<string>).Add(j.ToString(numberFormatInfo));
                                        }
                                    }
                                }
                                else
                                {
                                    column.ItemsSource = this.GetDays(column.Format, dateTime);
                                }
                            }

                            // If a handler had replaced the Day list, the default list for the new
                            // month is put back before the handler is asked again below.
                            if (this.itemsSourceModifiedColumnList.Any())
                            {
                                if (this.itemsSourceModifiedColumnList.ContainsKey(column.Field.Value))
                                {
                                    column.ItemsSource = this.GetDays(column.Format, dateTime);
                                }
                            }
                        }

                        // Raised on every pass for the Day column, so a handler can supply a list
                        // for the new month; whether the source was replaced is recorded again.
                        this.InvokeDateTimeFieldPrepared(column, i);

                        int selectedMonthDaysCount = this.calendar.GetDaysInMonth(dateTime.Year, dateTime.Month);

                        // The day is already within the month because the calendar conversion
                        // clamps it. FindSelectedItemIndex matches numbers below ten in either
                        // padded form.
                        if (dateTime.Day > selectedMonthDaysCount)
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, selectedMonthDaysCount.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                        }
                        else
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Day.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                        }
                    }
                    else if (column.Field == DateTimeField.DayName)
                    {
                        // Day names are matched by text, in the same abbreviated or full form the
                        // list was built with.
                        if (column.Format == "ddd" || column.Format == "{dayofweek.abbreviated}" || column.Format == "{dayofweek.abbreviated(3)}")
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, this.cultureInfo.DateTimeFormat.GetAbbreviatedDayName(dateTime.DayOfWeek), ref isUpdateDateTime, column);
                        }
                        else
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, this.cultureInfo.DateTimeFormat.GetDayName(dateTime.DayOfWeek), ref isUpdateDateTime, column);
                        }
                    }
                    else if (column.Field == DateTimeField.Month)
                    {
                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Month.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                    }
                    else if (column.Field == DateTimeField.MonthName)
                    {
                        if (column.Format == "MMM" || column.Format == "{month.abbreviated}" || column.Format == "{month.abbreviated(3)}")
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, this.cultureInfo.DateTimeFormat.GetAbbreviatedMonthName(dateTime.Month), ref isUpdateDateTime, column);
                        }
                        else
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, this.cultureInfo.DateTimeFormat.GetMonthName(dateTime.Month), ref isUpdateDateTime, column);
                        }
                    }
                    else if (column.Field == DateTimeField.Year)
                    {
                        // Full-year lists hold four-digit text, so the year is formatted to four
                        // digits before matching.
                        if (column.Format.ToLower(this.cultureInfo) == "yyyy" || column.Format.ToLower(this.cultureInfo) == "yyy" || column.Format == "{year.full}" ||
                        column.Format == "{year.full(2)}" || column.Format == "{year.abbreviated(4)}" || column.Format == "{year.full(4)}")
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Year.ToString("D4", numberFormatInfo), ref isUpdateDateTime, column);
                        }
                        else
                        {
                            selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Year.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                        }
                    }
                    else if (column.Field == DateTimeField.Hour12)
                    {
                        int selectedHour = -1;

                        // Converts a 24-hour value to the 12-hour list: 13 to 23 lose 12 and 0
                        // becomes 12. So 0 maps to 12, 15 to 3, and 12 stays 12.
                        selectedHour = (dateTime.Hour > 12 && (dateTime.Hour - 12) > 0) ? (dateTime.Hour - 12) : dateTime.Hour;

                        if (selectedHour == 0)
                        {
                            selectedHour = 12;
                        }

                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, selectedHour.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                    }
                    else if (column.Field == DateTimeField.Hour24)
                    {
                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Hour.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                    }
                    else if (column.Field == DateTimeField.Minute)
                    {
                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Minute.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                    }
                    else if (column.Field == DateTimeField.Second)
                    {
                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.Second.ToString(numberFormatInfo), ref isUpdateDateTime, column);
                    }
                    else if (column.Field == DateTimeField.Meridiem)
                    {
                        // The tt designator is upper-cased to match the upper-cased list entries.
                        selectedIndex = FindSelectedItemIndex(column.ItemsSource, dateTime.ToString("tt", this.cultureInfo.DateTimeFormat).ToUpper(), ref isUpdateDateTime, column);
                    }

                    // An index past the end is pulled back to the last item, and -1 keeps the
                    // column's current selection.
                    if (selectedIndex > (column.ItemsSource.Count() - 1))
                    {
                        selectedIndex = column.ItemsSource.Count() - 1;
                    }

                    column.SelectedIndex = (selectedIndex > -1 && selectedIndex <= (column.ItemsSource.Count() - 1)) ? selectedIndex : column.SelectedIndex;
                    
                    // The panel is redrawn only when the Day list was resized.
                    if (column.ColumnView != null && column.ColumnView.SpinnerPanel != null && updateLayout)
                    {
                        column.ColumnView.SpinnerPanel.RefreshPanel(false);
                    }

                    // When FindSelectedItemIndex had to pick a substitute and the caller allows
                    // updates, the date shown by the column is built from its item text and
                    // assigned to SelectedDateTime, which re-enters OnSelectedDateTimeChanged. A
                    // date outside the range, blacked out or outside the calendar is not assigned,
                    // and the loop moves to the next column.
                    if (isUpdateDateTime && updateDate)
                    {
                        var newDateTime = this.GetSpinnerItemDateTimeOffset(column, null, column.SelectedIndex);

                        if (newDateTime.HasValue && column.SelectedItem != null)
                        {                            
                            // Check min and max date   
                            if (!this.IsMinMaxRange(newDateTime) || this.IsBlackOutDate(newDateTime))
                            {
                                continue;
                            }

                            if (newDateTime.Value.DateTime < this.calendar.MinSupportedDateTime)
                            {
                                continue;
                            }

                            if (newDateTime.Value.DateTime > this.calendar.MaxSupportedDateTime)
                            {
                                continue;
                            }
                        }

                        this.SelectedDateTime = newDateTime;                    
                    }
                }
            }
        }

        /// <summary>
        /// Validates the date based on culture.
        /// </summary>
        private void ValidateDate()
        {
            // Clamps SelectedDateTime. MinDateTime is checked first, then MaxDateTime, and only
            // when both pass, the calendar's supported range; each assignment re-enters
            // OnSelectedDateTimeChanged. A null value is treated as the current time, clamped the
            // same way and assigned as is when in range, so with the default range, setting null
            // ends with the current moment selected.
            var selectedDateTime = this.SelectedDateTime;
            var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);

            if (selectedDateTime == null)
            {
                selectedDateTime = DateTimeOffset.Now;
            }

            if (selectedDateTime < this.MinDateTime)
            {
                this.SelectedDateTime = this.MinDateTime;
            }
            else if (selectedDateTime > this.MaxDateTime)
            {
                this.SelectedDateTime = this.MaxDateTime;
            }
            else if (calendar != null)
            {
                if (selectedDateTime.Value.DateTime < calendar.MinSupportedDateTime)
                {
                    this.SelectedDateTime = (DateTimeOffset)calendar.MinSupportedDateTime;
                }
                else if (selectedDateTime.Value.DateTime > calendar.MaxSupportedDateTime)
                {
                    this.SelectedDateTime = (DateTimeOffset)calendar.MaxSupportedDateTime;
                }
            }

            if (this.SelectedDateTime == null)
            {
                this.SelectedDateTime = selectedDateTime;
            }
        }

        /// <summary>
        /// Validates the SpinnerPanel children.
        /// </summary>
        private void ValidateSpinnerPanel()
        {
            // Prepares every visible realized item again so its date, enabled state and text
            // follow the current candidate and settings; collapsed items are skipped.
            if (this.Columns != null && this.Columns.Any())
            {
                foreach (var spinnerColumn in this.Columns)
                {
                    var column = spinnerColumn as DateTimeSpinnerColumn;

                    if (column.ColumnView != null) 
                    {
                      if (column.ColumnView.SpinnerPanel != null) 
                        {
                            foreach (SpinnerItem child in column.ColumnView.SpinnerPanel.Children)
                                {
                                    var itemInfo = child.DataContext as DateTimeFieldItemInfo;

                                    if (itemInfo != null && child.Visibility == Visibility.Visible)
                                    {
                                        this.ItemPrepared(this.Columns.IndexOf(column), itemInfo, child);
                                    }
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the SpinnerItem.
        /// </summary>
        /// <param name="column">Specifies the spinner column. </param>
        /// <param name="itemContent">Specifies the item content. </param>
        /// <param name="selectedIndex">Specifies the selected index. </param>
        /// <returns>The modified selectedDateTime. </returns>
        private object[] ValidateSpinnerItem(SpinnerColumn column, object itemContent, int selectedIndex)
        {
            DateTimeOffset? dateTime = null;

            var spinnerColumn = column as DateTimeSpinnerColumn;

            // Returns the slots valid, enabled and date. Missing content, a column of another type
            // or a column without a field counts as valid and enabled with no date.
            if (itemContent == null || spinnerColumn == null || spinnerColumn.Field == null)
            {
                return new object[] { true, true, dateTime };
            }

            // DayName items are reported invalid but enabled, because that column is not chosen
            // directly.
            if (spinnerColumn.Field == DateTimeField.DayName)
            { 
                return new object[] { false, true, dateTime };
            } 

            // The item's date is the candidate value with this column's field replaced by the item
            // at selectedIndex.
            dateTime = this.GetDateTime(spinnerColumn, itemContent.ToString(), selectedIndex);

            if (dateTime.HasValue)
            {
                // A date outside the min/max or calendar range is invalid but stays enabled.
                if (!this.IsMinMaxRange(dateTime) || dateTime.Value.DateTime < this.calendar.MinSupportedDateTime || dateTime.Value.DateTime > this.calendar.MaxSupportedDateTime)
                {
                    return new object[] { false, true, dateTime };
                }
            }

            // A blacked-out date disables only Day and Minute items; items of other fields stay
            // valid and enabled here.
            if (this.IsBlackOutDate(dateTime))
            {
                // Concept of blackoutdate
                if (spinnerColumn.Field == DateTimeField.Day || spinnerColumn.Field == DateTimeField.Minute)
                {
                    return new object[] { true, false, dateTime };
                }
            }

            return new object[] { true, true, dateTime };
        }

        /// <summary>
        /// Gets the DateTime based on the spinnerColumn and selected item.
        /// </summary>
        /// <param name="spinnerColumn">Specifies the spinner column. </param>
        /// <param name="selectedItem">Specifies the selected item. </param>
        /// <param name="selectedIndex">Specifies the selected index. </param>
        /// <returns>The modified selectedDateTime. </returns>
        private DateTimeOffset? GetDateTime(DateTimeSpinnerColumn spinnerColumn, string selectedItem, int selectedIndex)
        {
            // Builds the date an item would produce by replacing one field of the candidate value,
            // working in calendar numbers. Returns null when nothing is selected; on first use the
            // candidate is seeded from SelectedDateTime.
            if (this.SelectedDateTime == null)
            {
                return null;
            }

            if (this.SelectedDateTime != null && this.modifiedDateTimeOnSelection == null)
            {
                this.modifiedDateTimeOnSelection = this.SelectedDateTime;
            }

            // A valid index takes precedence over the text passed in.
            if (spinnerColumn.ItemsSource != null && selectedIndex >= 0 && selectedIndex < spinnerColumn.ItemsSource.Count())
            {
                selectedItem = spinnerColumn.ItemsSource.ElementAt(selectedIndex).ToString();
            }

            if (selectedItem == null || this.modifiedDateTimeOnSelection == null)
            {
                return null;
            }

            // A replaced items source makes positions meaningless, so parsing the item text takes
            // over.
            if (this.itemsSourceModifiedColumnList.Count > 0)
            {
                if (this.itemsSourceModifiedColumnList.ContainsKey(spinnerColumn.Field.Value))
                {
                    return this.GetSpinnerItemDateTimeOffset(spinnerColumn, selectedItem, selectedIndex);
                }
            }

            var date = this.GetDateTimeBasedOnCalendar(this.modifiedDateTimeOnSelection.Value.DateTime);
            int selectedDay = date.Day;
            int selectedHour = date.Hour;
            DateTime minDate = this.MinDateTime.DateTime;
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();

            // Minute, Second and Hour24 lists start at 0, so their index is the value; the other
            // lists start at 1, so the index is raised by one. For example, Day index 14 means day
            // 15, and Month index 2 means month 3.
            selectedIndex = spinnerColumn.Field == DateTimeField.Minute
                || spinnerColumn.Field == DateTimeField.Second
                || spinnerColumn.Field == DateTimeField.Hour24 ? selectedIndex : selectedIndex + 1;

            if (spinnerColumn != null)
            {
                if (spinnerColumn.Field == DateTimeField.Day)
                {
                    // The day is capped at the month's length and applied as a difference.
                    // selectedDay is updated because the date is rebuilt from it below.
                    var totalDaysInMonth = this.calendar.GetDaysInMonth(date.Year, date.Month);
                    var selectedDate = Math.Min(totalDaysInMonth, selectedIndex);
                    date = date.AddDays(selectedDate - date.Day);
                    selectedDay = date.Day;
                }
                else if (spinnerColumn.Field == DateTimeField.Month || spinnerColumn.Field == DateTimeField.MonthName)
                {
                    // The month is capped at the months in the year and applied as a difference.
                    // AddMonths can shorten the day, so selectedDay is read again.
                    var totalMonthCount = this.calendar.GetMonthsInYear(date.Year);
                    var selectedMonthValue = Math.Min(totalMonthCount, selectedIndex);
                    date = date.AddMonths(selectedMonthValue - date.Month);
                    selectedDay = date.Day;
                }
                else if (spinnerColumn.Field == DateTimeField.Year)
                {
                    // For two-digit year lists the century comes from the candidate: with a
                    // candidate in 2024, index 5 (item 05) becomes 2005. The last index, 99, would
                    // give a three-digit suffix after the increment, so it is stepped back to
                    // yield 2099.
                    if (selectedItem.Length != 4 && !(spinnerColumn.Format.ToLower(CultureInfo.CurrentUICulture) == "yyyy" || spinnerColumn.Format.ToLower(CultureInfo.CurrentUICulture) == "yyy" ||
                        spinnerColumn.Format == "{year.full}" || spinnerColumn.Format == "{year.full(2)}" || spinnerColumn.Format == "{year.abbreviated(4)}" || spinnerColumn.Format == "{year.full(4)}"))
                    {
                        if (selectedIndex == spinnerColumn.ItemsSource.Count())
                        {
                            selectedIndex--;
                            selectedIndex = Convert.ToInt32(date.Year.ToString(numberFormatInfo).Substring(0, 2) + selectedIndex.ToString("D2", numberFormatInfo), numberFormatInfo);
                        }
                        else
                        {
                            selectedIndex = Convert.ToInt32(date.Year.ToString(numberFormatInfo).Substring(0, 2) + selectedIndex.ToString("D2", numberFormatInfo), numberFormatInfo) - 1;
                        }
                    }
                    else
                    {
                        // Full-year lists start at the minimum year, so after the increment, the
                        // index plus that year minus one gives the year. With a minimum in 1921,
                        // index 0 gives 1921 and index 103 gives 2024.
                        selectedIndex += this.calendar.GetYear(minDate) - 1;
                    }

                    date = date.AddYears(selectedIndex - date.Year);
                }
                else if (spinnerColumn.Field == DateTimeField.Hour12)
                {
                    // The 12-hour item sets the hour, and then the candidate's meridiem decides
                    // the final value. Under PM, 1 to 11 become 13 to 23 and 12 stays 12; under
                    // AM, 12 becomes 0. For example, with a candidate at 3 PM, item 7 gives 19.
                    date = date.AddHours(selectedIndex - date.Hour);
                    selectedHour = date.Hour;
                    if (!string.IsNullOrEmpty(this.modifiedDateTimeOnSelection.Value.ToString("tt", this.cultureInfo.DateTimeFormat)))
                    {
                        var selectedMeridiem = this.modifiedDateTimeOnSelection.Value.ToString("tt", this.cultureInfo.DateTimeFormat)[0];
                        if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.PMDesignator) && this.cultureInfo.DateTimeFormat.PMDesignator[0] == selectedMeridiem)
                        {
                            selectedHour = Convert.ToInt32(selectedHour, numberFormatInfo) + 12 == 24 ? 12 : Convert.ToInt32(selectedHour, numberFormatInfo) + 12;
                        }
                        else
                        {
                            selectedHour = Convert.ToInt32(selectedHour, numberFormatInfo) - 12 == 0 ? 0 : Convert.ToInt32(selectedHour, numberFormatInfo);
                        }
                    }
                }
                else if (spinnerColumn.Field == DateTimeField.Hour24)
                {
                    date = date.AddHours(selectedIndex - date.Hour);
                    selectedHour = date.Hour;
                }
                else if (spinnerColumn.Field == DateTimeField.Minute)
                {
                    date = date.AddMinutes(selectedIndex - date.Minute);
                }
                else if (spinnerColumn.Field == DateTimeField.Second)
                {
                    date = date.AddSeconds(selectedIndex - date.Second);
                }
                else if (spinnerColumn.Field == DateTimeField.Meridiem)
                {
                    // Only the first letters of the item and the designators are compared,
                    // ignoring case. AM moves an afternoon hour back by 12 and PM moves a morning
                    // hour forward by 12, so 9 under PM gives 21.
                    if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.AMDesignator) && this.cultureInfo.DateTimeFormat.AMDesignator.ToLower(this.cultureInfo)[0] == selectedItem.ToLower(this.cultureInfo)[0])
                    {
                        selectedHour = selectedHour >= 12 ? selectedHour - 12 : selectedHour;
                    }
                    else if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.PMDesignator) && this.cultureInfo.DateTimeFormat.PMDesignator.ToLower(this.cultureInfo)[0] == selectedItem.ToLower(this.cultureInfo)[0])
                    {
                        selectedHour = selectedHour < 12 ? selectedHour + 12 : selectedHour;
                    }
                }
            }
             
            // The day is capped again because a month or year change can shorten the month; day 31
            // moving into a 30-day month becomes 30.
            var totalDaysCount = this.calendar.GetDaysInMonth(date.Year, date.Month);

            if (selectedDay > totalDaysCount)
            {
                selectedDay = totalDaysCount;
            }

            // The calendar turns its own year, month and day numbers back into a real DateTime;
            // milliseconds are kept from the candidate.
            date = this.calendar.ToDateTime(date.Year, date.Month, selectedDay, selectedHour, date.Minute, date.Second, this.modifiedDateTimeOnSelection.Value.Millisecond);

            // Concept of MinMax date
            if (date.ToUniversalTime() <= DateTimeOffset.MinValue.UtcDateTime)
            {
                // Values at or beyond the DateTimeOffset limits in UTC are returned as those
                // limits instead of being given the candidate's offset.
                return DateTimeOffset.MinValue.UtcDateTime;
            }
            else if (date.ToUniversalTime() >= DateTimeOffset.MaxValue.UtcDateTime)
            {
                return DateTimeOffset.MaxValue.UtcDateTime;
            }

            // The candidate's offset is reused for the new value.
            return new DateTimeOffset(date, this.modifiedDateTimeOnSelection.Value.Offset);
        }

        /// <summary>
        /// Gets the date time based on the the calendar.
        /// </summary>
        /// <param name="dateTime">Specifies the DateTime.</param>
        /// <returns>Returns the new DateTime.</returns>
        private DateTime GetDateTimeBasedOnCalendar(DateTime dateTime)
        {
            // Reads the value's year, month, day and time as the current calendar counts them and
            // packs them into a DateTime. The result's Year, Month and Day are therefore calendar
            // numbers, not a real date, and GetDays, UpdateSelectedIndex and GetDateTime feed them
            // back to calendar methods. Milliseconds are dropped; for Gregorian the result equals
            // the input without milliseconds.
            int selectedMonth = this.calendar.GetMonth(dateTime);
            int selectedDay = this.calendar.GetDayOfMonth(dateTime);
            int selectedYear = this.calendar.GetYear(dateTime);
            int selectedHour = this.calendar.GetHour(dateTime);
            int selectedMinute = this.calendar.GetMinute(dateTime);
            int selectedSecond = this.calendar.GetSecond(dateTime);

            int selectedMonthDaysCount = this.calendar.GetDaysInMonth(selectedYear, selectedMonth);

            // The day is capped at the calendar month's length.
            if (selectedDay > selectedMonthDaysCount)
            {
                selectedDay = selectedMonthDaysCount;
            }

            return new DateTime(selectedYear, selectedMonth, selectedDay, selectedHour, selectedMinute, selectedSecond);
        }

        /// <summary>
        /// Converts the display text in the fieldItemInfo based on the culture.
        /// </summary>
        /// <param name="fieldItemInfo">Specifies the fieldItemInfo.</param>
        /// <param name="column">Specifies the spinner column. </param>
        /// <param name="dateTime">Specifies the DateTime. </param>
        /// <param name="spinnerItem">Specifies the spinner item. </param>
        private void ConvertDisplayTextBasedOnCulture(ref DateTimeFieldItemInfo fieldItemInfo, DateTimeSpinnerColumn column, DateTimeOffset? dateTime, SpinnerItem spinnerItem)
        {
            // With no date, no field or no format, the item keeps the text it got from the items
            // source.
            if (dateTime == null || fieldItemInfo == null || column == null || !column.Field.HasValue || string.IsNullOrEmpty(column.Format))
            {
                return;
            }

            // Day names, month names and designators already come from culture lists and keep
            // their text.
            if (column.Field == DateTimeField.DayName || column.Field == DateTimeField.Meridiem || column.Field == DateTimeField.MonthName)
            {
                return;
            }

            if (spinnerItem.DataContext != null && fieldItemInfo.DisplayText != null)
            {
                // Dates outside the calendar's supported range keep their raw text.
                if (dateTime.Value.DateTime < this.calendar.MinSupportedDateTime || dateTime.Value.DateTime > this.calendar.MaxSupportedDateTime)
                {
                    return;
                }

                // Each numeric field renders the item's date with that field's formatter, so a day
                // item whose date is 2024-05-15 shows the day part of that date in the control's
                // language and calendar.
                if (column.Field == DateTimeField.Day)
                {
                    fieldItemInfo.DisplayText = this.dayFormater.Format(dateTime.Value.DateTime);
                }
                else if (column.Field == DateTimeField.Month)
                {
                    fieldItemInfo.DisplayText = this.monthFormater.Format(dateTime.Value.DateTime);
                }
                else if (column.Field == DateTimeField.Year)
                {
                    fieldItemInfo.DisplayText = this.yearFormater.Format(dateTime.Value.DateTime);
                }
                else if (column.Field == DateTimeField.Hour12 || column.Field == DateTimeField.Hour24)
                {
                    fieldItemInfo.DisplayText = this.hourFormater.Format(dateTime.Value.DateTime);
                }
                else if (column.Field == DateTimeField.Minute)
                {
                    fieldItemInfo.DisplayText = this.minuteFormater.Format(dateTime.Value.DateTime);
                }
                else if (column.Field == DateTimeField.Second)
                {
                    fieldItemInfo.DisplayText = this.secondFormater.Format(dateTime.Value.DateTime);
                }
            }
        }

        /// <summary>
        /// Fires the  DateTimeFieldPrepared event in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="spinnerColumn">Specifies the spinner column.</param>
        /// <param name="columnIndex">Specifies the column index.</param>
        private void InvokeDateTimeFieldPrepared(DateTimeSpinnerColumn spinnerColumn, int columnIndex)
        {
            var column = new DateTimeFieldPreparedEventArgs()
            {
                Column = spinnerColumn,
                ColumnIndex = columnIndex
            };

            // The items source reference is captured before the event so a handler's replacement
            // can be detected by comparing references. Changing the existing list in place does
            // not count as a replacement.
            var itemSource = spinnerColumn.ItemsSource;

            if (this.DateTimeFieldPrepared != null)
            {
                this.DateTimeFieldPrepared(this, column);
            }

            // A replaced source adds the field to the dictionary, which switches selection and
            // item dates to parsing item text; keeping the original source removes the field
            // again.
            if (spinnerColumn.Field.HasValue)
            {
                if (itemSource != spinnerColumn.ItemsSource)
                {
                    if (!this.itemsSourceModifiedColumnList.ContainsKey(spinnerColumn.Field.Value))
                    {
                        this.itemsSourceModifiedColumnList.Add(spinnerColumn.Field.Value, true);
                    }
                }

                if (itemSource == spinnerColumn.ItemsSource)
                {
                    if (this.itemsSourceModifiedColumnList.ContainsKey(spinnerColumn.Field.Value))
                    {
                        this.itemsSourceModifiedColumnList.Remove(spinnerColumn.Field.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the new day value when the process is ongoing in the DateTimeSpinnerBase.
        /// </summary>
        /// <param name="spinnerColumn">Specifies the spinner column.</param>
        /// <param name="selectedItem">Specifies the selected item.</param>
        /// <param name="selectedIndex">Specifies the selected index.</param>
        /// <returns>The newDate value.</returns>
        private DateTimeOffset? GetSpinnerItemDateTimeOffset(DateTimeSpinnerColumn spinnerColumn, string selectedItem, int selectedIndex)
        {
            // Builds the date for a column whose items cannot be mapped by position: the item text
            // is parsed and replaces one field of the candidate value, which is read in Gregorian
            // numbers. Returns null without a selected value or without item text.
            DateTimeOffset? newDateTime = null;

            if (this.SelectedDateTime == null)
            {
                return null;
            }

            if (this.SelectedDateTime != null && this.modifiedDateTimeOnSelection == null)
            {
                this.modifiedDateTimeOnSelection = this.SelectedDateTime;
            }

            int selectedMonth = this.modifiedDateTimeOnSelection.Value.Month;
            int selectedDay = this.modifiedDateTimeOnSelection.Value.Day;
            int selectedYear = this.modifiedDateTimeOnSelection.Value.Year;
            int selectedHour = this.modifiedDateTimeOnSelection.Value.Hour;
            int selectedMinute = this.modifiedDateTimeOnSelection.Value.Minute;
            int selectedSecond = this.modifiedDateTimeOnSelection.Value.Second;
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();

            if (spinnerColumn.ItemsSource != null && selectedIndex >= 0 && selectedIndex < spinnerColumn.ItemsSource.Count())
            {
                selectedItem = spinnerColumn.ItemsSource.ElementAt(selectedIndex).ToString();
            }

            if (selectedItem == null || this.modifiedDateTimeOnSelection == null)
            {
                return null;
            }

            if (spinnerColumn != null)
            {
                if (spinnerColumn.Field == DateTimeField.Day)
                {
                    selectedDay = Convert.ToInt32(selectedItem, numberFormatInfo);
                }
                else if (spinnerColumn.Field == DateTimeField.Month)
                {
                    selectedMonth = Convert.ToInt32(selectedItem, numberFormatInfo);
                }
                else if (spinnerColumn.Field == DateTimeField.MonthName)
                {
                    // Month names are looked up case-insensitively in the same abbreviated or full
                    // array the list was built from; the array position plus one is the month.
                    var monthNames = (spinnerColumn.Format == "MMM" || spinnerColumn.Format == "{month.abbreviated}" || spinnerColumn.Format == "{month.abbreviated(3)}") ? this.cultureInfo.DateTimeFormat.AbbreviatedMonthNames : this.cultureInfo.DateTimeFormat.MonthNames;
                    selectedMonth = Array.FindIndex(monthNames, m => m.Equals(selectedItem, StringComparison.OrdinalIgnoreCase)) + 1;
                }
                else if (spinnerColumn.Field == DateTimeField.Year)
                {
                    // Four-character text or a full-year format is taken as the year itself.
                    // Shorter text gets the candidate's century, so 07 with a candidate in 2024
                    // becomes 2007.
                    if (selectedItem.Length == 4 || spinnerColumn.Format.ToLower(this.cultureInfo) == "yyyy" || spinnerColumn.Format.ToLower(this.cultureInfo) == "yyy" ||
                        spinnerColumn.Format == "{year.full}" || spinnerColumn.Format == "{year.full(2)}" || spinnerColumn.Format == "{year.abbreviated(4)}" || spinnerColumn.Format == "{year.full(4)}")
                    {
                        selectedYear = Convert.ToInt32(selectedItem, numberFormatInfo);
                    }
                    else
                    {
                        int year = Convert.ToInt32(selectedItem, numberFormatInfo);
                        selectedYear = Convert.ToInt32(this.modifiedDateTimeOnSelection.Value.Year.ToString(numberFormatInfo).Substring(0, 2) + year.ToString("D2", numberFormatInfo), numberFormatInfo);
                    }
                }
                else if (spinnerColumn.Field == DateTimeField.Hour12)
                {
                    // Same meridiem rule as GetDateTime: under a PM candidate 7 becomes 19 and 12
                    // stays 12, and under AM 12 becomes 0.
                    selectedHour = Convert.ToInt32(selectedItem, numberFormatInfo);
                    if (!string.IsNullOrEmpty(this.modifiedDateTimeOnSelection.Value.ToString("tt", this.cultureInfo.DateTimeFormat)))
                    {
                        var selectedMeridiem = this.modifiedDateTimeOnSelection.Value.ToString("tt", this.cultureInfo.DateTimeFormat)[0];
                        if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.PMDesignator) && this.cultureInfo.DateTimeFormat.PMDesignator[0] == selectedMeridiem)
                        {
                            selectedHour = Convert.ToInt32(selectedItem, numberFormatInfo) + 12 == 24 ? 12 : Convert.ToInt32(selectedItem, numberFormatInfo) + 12;
                        }
                        else
                        {
                            selectedHour = Convert.ToInt32(selectedItem, numberFormatInfo) - 12 == 0 ? 0 : Convert.ToInt32(selectedItem, numberFormatInfo);
                        }
                    }
                }
                else if (spinnerColumn.Field == DateTimeField.Hour24)
                {
                    selectedHour = Convert.ToInt32(selectedItem, numberFormatInfo);
                }
                else if (spinnerColumn.Field == DateTimeField.Minute)
                {
                    selectedMinute = Convert.ToInt32(selectedItem, numberFormatInfo);
                }
                else if (spinnerColumn.Field == DateTimeField.Second)
                {
                    selectedSecond = Convert.ToInt32(selectedItem, numberFormatInfo);
                }
                else if (spinnerColumn.Field == DateTimeField.Meridiem)
                {
                    if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.AMDesignator) && this.cultureInfo.DateTimeFormat.AMDesignator.ToLower(this.cultureInfo)[0] == selectedItem.ToLower(this.cultureInfo)[0])
                    {
                        selectedHour = selectedHour >= 12 ? selectedHour - 12 : selectedHour;
                    }
                    else if (!string.IsNullOrEmpty(this.cultureInfo.DateTimeFormat.PMDesignator) && this.cultureInfo.DateTimeFormat.PMDesignator.ToLower(this.cultureInfo)[0] == selectedItem.ToLower(this.cultureInfo)[0])
                    {
                        selectedHour = selectedHour < 12 ? selectedHour + 12 : selectedHour;
                    }
                }
            }

            // The day is capped at the Gregorian month length; 31 moved into April, for example,
            // becomes 30.
            var totalDaysCount = System.DateTime.DaysInMonth(selectedYear, selectedMonth);

            if (selectedDay > totalDaysCount)
            {
                selectedDay = totalDaysCount;
            }

            // The candidate's milliseconds and DateTimeKind are kept.
            DateTime actualDateTime = new DateTime(selectedYear, selectedMonth, selectedDay, selectedHour, selectedMinute, selectedSecond, this.modifiedDateTimeOnSelection.Value.Millisecond, this.modifiedDateTimeOnSelection.Value.DateTime.Kind);

            // Concept of MinMax date
            if (actualDateTime.ToUniversalTime() <= DateTimeOffset.MinValue.UtcDateTime)
            {
                // Values at or beyond the DateTimeOffset limits in UTC become those limits; other
                // values take the candidate's offset.
                newDateTime = DateTimeOffset.MinValue.UtcDateTime;
            }
            else if (actualDateTime.ToUniversalTime() >= DateTimeOffset.MaxValue.UtcDateTime)
            {
                newDateTime = DateTimeOffset.MaxValue.UtcDateTime;
            }
            else
            {
                newDateTime = new DateTimeOffset(actualDateTime, this.modifiedDateTimeOnSelection.Value.Offset);
            }

            return newDateTime;
        }

        #endregion

        #region Style update helper methods

        /// <summary>
        /// Updates particular item's style from the columnview's item style.
        /// </summary>
        /// <param name="spinnerColumn">Specifies the spinner column.</param>
        /// <param name="spinnerItem">Specifies the spinner item.</param>
        private void UpdateStyle(DateTimeSpinnerColumn spinnerColumn, SpinnerItem spinnerItem)
        {
            // Picks the first style available: the column's ItemContainerStyle, then the column's
            // style selector, then the control's ItemContainerStyle, and finally the column view's
            // own item style.
            Style style = null;

            if (spinnerColumn.ItemContainerStyle != null)
            {
                style = spinnerColumn.ItemContainerStyle;
            }
            else if (spinnerColumn.ItemContainerStyleSelector != null)
            {
                // A selector that returns null falls through to the column view's style.
                style = spinnerColumn.ItemContainerStyleSelector.SelectStyle(spinnerItem.DataContext, spinnerItem);
            }
            else if (this.ItemContainerStyle != null)
            {
                style = this.ItemContainerStyle;
            }

            if (style == null)
            {
                style = spinnerColumn.ColumnView.ItemContainerStyle;
            }

            spinnerItem.SetValue(FrameworkElement.StyleProperty, style);
        }

        /// <summary>
        /// Updates particular item's template from the columnview's item style.
        /// </summary>
        /// <param name="spinnerColumn">Specifies the spinner column.</param>
        /// <param name="spinnerItem">Specifies the spinner item.</param>
        private void UpdateTemplate(DateTimeSpinnerColumn spinnerColumn, SpinnerItem spinnerItem)
        {
            // Picks the first template available: the column's template, the column's selector,
            // the control's ItemTemplate, the control's selector, and finally the column view's
            // own template. A selector that returns null also falls through to that last one.
            DataTemplate template = null;

            if (spinnerColumn.ItemTemplate != null)
            {
                template = spinnerColumn.ItemTemplate;
            }
            else if (spinnerColumn.ItemTemplateSelector != null)
            {
                template = spinnerColumn.ItemTemplateSelector.SelectTemplate(spinnerItem.DataContext, spinnerItem);
            }
            else if (this.ItemTemplate != null)
            {
                template = this.ItemTemplate;
            }
            else if (this.ItemTemplateSelector != null)
            {
                template = this.ItemTemplateSelector.SelectTemplate(spinnerItem.DataContext, spinnerItem);
            }

            if (template == null)
            {
                template = spinnerColumn.ColumnView.ItemTemplate;
            }

            spinnerItem.SetValue(SpinnerItem.ContentTemplateProperty, template);
        }

        /// <summary>
        /// Selects the blackout dates.
        /// </summary>
        /// <param name="selectedDateTime">Specifies the selected date.</param>
        /// <returns>A value indicating whether the selected date is present in the blackout days.</returns>
        private bool IsBlackOutDate(DateTimeOffset? selectedDateTime)
        {
            // Nothing is blacked out without a value or without entries.
            if (selectedDateTime != null && this.BlackoutDates != null && this.BlackoutDates.Any())
            {
                // The value, passed through GetDateTimeBasedOnCalendar, must equal an entry as a
                // whole, time of day included.
                if (this.BlackoutDates.Contains(this.GetDateTimeBasedOnCalendar(selectedDateTime.Value.DateTime)))
                {
                    return true;
                }

                // In Date mode an entry also matches when only the calendar dates agree, so
                // 2024-05-10 at 08:00 is blacked out by an entry for 2024-05-10 at midnight.
                if (this.MinMaxDateValidationMode == MinMaxDateValidationMode.Date)
                {
                    foreach (DateTimeOffset item in this.BlackoutDates)
                    {
                        if (item.Date == selectedDateTime.Value.Date)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Validates the MinMax range.
        /// </summary>
        /// <param name="selectedDate">Specifies the selected date.</param>
        /// <returns>A value indicating whether the selected date is present in MinMaxDateTime range.</returns>
        private bool IsMinMaxRange(DateTimeOffset? selectedDate)
        {
            // A null value counts as in range.
            if (selectedDate.HasValue)
            {
                DateTimeOffset date = selectedDate.Value;
                var calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);

                // In Date mode the dates alone are compared with MinDateTime and MaxDateTime
                // first. The clock-time comparison against both bounds and against the calendar's
                // supported range follows in either mode, ignoring offsets.
                if (this.MinMaxDateValidationMode == MinMaxDateValidationMode.Date)
                {
                    if (date.Date < this.MinDateTime.Date || date.Date > this.MaxDateTime.Date)
                    {
                        return false;
                    }
                }

                if (date.DateTime < this.MinDateTime.DateTime || date.DateTime > this.MaxDateTime.DateTime || date.DateTime < calendar.MinSupportedDateTime || date.DateTime > calendar.MaxSupportedDateTime)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
        #region Update Spinner Item Visibility

        /// <summary>
        /// Updates the spinner item visibility.
        /// </summary>
        /// <param name="canValidateSpinnerItem">Specifies whether the spiner items can be validated.</param>
        private void UpdateSpinnerItemVisibility(bool canValidateSpinnerItem)
        {
            // Without a candidate there is nothing to check.
            if (this.modifiedDateTimeOnSelection == null)
            {
                return;
            }

            bool isSelectedItemBlocked = false;
           
            // Preparing the items again first makes every item's enabled state match the current
            // candidate.
            if (canValidateSpinnerItem)
            {
                // Invalidate based on the daytime value
                this.ValidateSpinnerPanel();
            }
            
            // First pass: any selected item whose info is disabled marks the selection as blocked.
            foreach (DateTimeSpinnerColumn spinnerColumn in this.Columns)
            {
                if (spinnerColumn.ColumnView != null && spinnerColumn.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem spinnerItem in spinnerColumn.ColumnView.SpinnerPanel.Children)
                    {
                        var info = spinnerItem.DataContext as DateTimeFieldItemInfo;

                        if (info != null && spinnerItem.IsSelected && !info.IsEnabled)
                        {
                            isSelectedItemBlocked = true;
                        }
                    }
                }
            }

            // Second pass: each selected item stays enabled only if its own date passes the checks
            // and no selected item anywhere is blocked. One blocked column therefore disables the
            // selected item in every column.
            foreach (DateTimeSpinnerColumn spinnerColumn in this.Columns)
            {
                if (spinnerColumn.ColumnView != null && spinnerColumn.ColumnView.SpinnerPanel != null)
                {
                    foreach (SpinnerItem spinnerItem in Syncfusion.UI.Xaml.Core.VisualTree.FindDescendant<SpinnerItemsPanel>(spinnerColumn.ColumnView).Children)
                    {
                        var info = spinnerItem.DataContext as DateTimeFieldItemInfo;

                        if (info != null && spinnerItem.IsSelected)
                        {
                            spinnerItem.IsEnabled = info.IsEnabled && !this.IsBlackOutDate(info.DateTime) && !isSelectedItemBlocked && this.IsMinMaxRange(info.DateTime);
                        }
                    }
                }
            }

            if (this.okButton != null)
            {
                // The OK button is enabled only when the candidate passes the blackout,
                // blocked-item and range checks.
                this.okButton.IsEnabled = (!this.IsBlackOutDate(this.modifiedDateTimeOnSelection) && !this.IsSelectedItemBlocked() && this.IsMinMaxRange(this.modifiedDateTimeOnSelection));
            }
        }

        /// <summary>
        /// Updates the formatter of the each column in the DateTimeSpinnerBase.
        /// </summary>
        private void UpdateFormatter()
        {
            // All formatters are cleared first so none is left over from a field that no longer
            // has a column; SetFormater then rebuilds one per column.
            this.dayFormater = null;
            this.monthFormater = null;
            this.yearFormater = null;
            this.hourFormater = null;
            this.minuteFormater = null;
            this.secondFormater = null;

            foreach (DateTimeSpinnerColumn spinner in this.Columns)
            {
                this.SetFormater(spinner);
            }
        }

        #endregion
    }
}
