using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Core;
using Syncfusion.UI.Xaml.Editors;
using System;
using System.Linq;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Drop-down flyout presenter for the <see cref="DateRangeFlyout"/> control that builds UI for the <see cref="DateRangePicker"/>.
    /// </summary>
    public class DateRangeFlyoutPresenter : DropDownFlyoutPresenter, IDisposable
    {
        #region Field

        /// <summary>
        /// Identifies the <see cref=" SelectedRange"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedRangeProperty =
            DependencyProperty.Register(nameof(SelectedRange), typeof(DateTimeOffsetRange), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(null, OnSelectedRangeChanged));

        /// <summary>
        /// Identifies the <see cref=" MinDatesCountInRange"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinDatesCountInRangeProperty =
            DependencyProperty.Register(nameof(MinDatesCountInRange), typeof(ulong), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(0UL));

        /// <summary>
        /// Identifies the <see cref=" MaxDatesCountInRange"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDatesCountInRangeProperty =
              DependencyProperty.Register(nameof(MaxDatesCountInRange), typeof(object), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref=" PresetPosition"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PresetPositionProperty =
              DependencyProperty.Register(nameof(PresetPosition), typeof(PresetPosition), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(PresetPosition.End));

        /// <summary>
        /// Identifies the <see cref=" MinDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinDateProperty =
            DependencyProperty.Register(nameof(MinDate), typeof(DateTimeOffset), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(new DateTimeOffset(1920, 1, 1, 0, 0, 0, TimeSpan.Zero)));

        /// <summary>
        /// Identifies the <see cref=" MaxDate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDateProperty =
            DependencyProperty.Register(nameof(MaxDate), typeof(DateTimeOffset), typeof(DateRangeFlyoutPresenter), new PropertyMetadata(new DateTimeOffset(2120, 12, 31, 23, 59, 59, TimeSpan.Zero)));

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DateRangeFlyoutPresenter"/> class.
        /// </summary>
        public DateRangeFlyoutPresenter()
        {
            DefaultStyleKey = typeof(DateRangeFlyoutPresenter);
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when an item in the DateRangeFlyoutPresenter is prepared.
        /// </summary>
        public event EventHandler<CalendarItemPreparedEventArgs>? ItemPrepared;

        /// <summary>
        /// Occurs when the selected date range changes.
        /// </summary>
        public event EventHandler<SelectedDateRangeChangedEventArgs>? SelectedDateRangeChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the selected range.
        /// </summary>
        public DateTimeOffsetRange? SelectedRange
        {
            get { return (DateTimeOffsetRange?)GetValue(SelectedRangeProperty); }
            set { SetValue(SelectedRangeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of minimum dates included in a range.
        /// </summary>
        public ulong MinDatesCountInRange
        {
            get { return (ulong)GetValue(MinDatesCountInRangeProperty); }
            set { SetValue(MinDatesCountInRangeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of maximum dates included in a range.
        /// </summary>
        public ulong? MaxDatesCountInRange
        {
            get { return (ulong?)GetValue(MaxDatesCountInRangeProperty); }
            set { SetValue(MaxDatesCountInRangeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimum date of DateRangePicker.
        /// </summary>
        public DateTimeOffset MinDate
        {
            get { return (DateTimeOffset)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximum date of DateRangePicker.
        /// </summary>
        public DateTimeOffset MaxDate
        {
            get { return (DateTimeOffset)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the presets view position.
        /// </summary>
        public PresetPosition PresetPosition
        {
            get { return (PresetPosition)GetValue(PresetPositionProperty); }
            set { SetValue(PresetPositionProperty, value); }
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Gets or sets the parent content presenter for the presets. 
        /// </summary>
        internal ContentPresenter? PresetsContentPresenter { get; set; }

        /// <summary>
        /// Gets or sets the parent calendar instance.
        /// </summary>
        internal SfCalendar? LeftCalendar { get; set; }

        #endregion

        #region Protected methods

        /// <summary>
        /// Performs the required actions after applying the style.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            LeftCalendar = GetTemplateChild("Calendar") as SfCalendar;
            PresetsContentPresenter = GetTemplateChild("PresetView") as ContentPresenter;
            if (LeftCalendar != null && SelectedRange != null)
            {
                // Reassign only when the ranges differ, because setting the calendar's range
                // raises its SelectedDateRangeChanged, which writes back into SelectedRange.
                if (LeftCalendar.SelectedRange == null || !SelectedRange.IsEqual(LeftCalendar.SelectedRange))
                {
                    LeftCalendar.SelectedRange = SelectedRange;
                }
            }
            // Hook always unhooks first, so applying the template again does not subscribe the
            // same handlers twice.
            Hook();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Called to dispose the resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The presets presenter is only released, not disposed; only the calendar is disposed
            // here.
            if (disposing)
            {
                if (LeftCalendar != null)
                {
                    LeftCalendar.Dispose();
                    LeftCalendar = null;
                }
                if (PresetsContentPresenter != null)
                {
                    PresetsContentPresenter = null;
                }
            }
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Performs the required actions after the <see cref="SelectedRangeProperty"/> is changed.
        /// </summary>
        /// <param name="sender">The <see cref="DependencyObject"/> instance on which <see cref="SelectedRangeProperty"/> value is changed.</param>
        /// <param name="args">The event data which contains the old and new values of a property.</param>
        private static void OnSelectedRangeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var picker = (DateRangeFlyoutPresenter)sender;
            var oldRange = args.OldValue as DateTimeOffsetRange;
            var newRange = args.NewValue as DateTimeOffsetRange;
            if (newRange is not null)
            {
                // Skipping an equal range stops the calendar from echoing the same value back
                // through OnCalendarSelectedRangeChanged.
                if (picker?.LeftCalendar != null && !newRange.IsEqual(picker.LeftCalendar.SelectedRange))
                {
                    picker.LeftCalendar.SelectedRange = newRange;
                }
            }
            else if (picker?.LeftCalendar?.SelectedRange is not null)
            {
                picker.LeftCalendar.SelectedRange = null;
            }
            // The event is raised only when both the old and new ranges are non-null, so neither
            // the first assignment nor clearing the range raises it.
            if (picker is not null && picker.SelectedDateRangeChanged is not null && oldRange is not null && newRange is not null)
            {
                SelectedDateRangeChangedEventArgs eventArgs = new(oldRange, newRange);
                picker.SelectedDateRangeChanged(picker, eventArgs);
            }

            // A null range leaves the OK button in whatever state it had last.
            if (picker?.SelectedRange != null)
            {
                VisualStateManager.GoToState(picker, picker.SelectedRange.HasRange() ? "OKButtonEnabled" : "OKButtonDisabled", false);
            }
        }

        /// <summary>
        /// Attach the required UIElement events.
        /// </summary>
        private void Hook()
        {
            UnHook();
            if (LeftCalendar != null)
            {
                LeftCalendar.SelectedDateRangeChanged += OnCalendarSelectedRangeChanged;
                LeftCalendar.ItemPrepared += OnCalendarItemPrepared;
            }
        }

        /// <summary>
        /// Detach the UIElement events.
        /// </summary>
        private void UnHook()
        {
            if (LeftCalendar != null)
            {
                LeftCalendar.SelectedDateRangeChanged -= OnCalendarSelectedRangeChanged;
                LeftCalendar.ItemPrepared -= OnCalendarItemPrepared;
            }
        }

        /// <summary>
        /// Detaching on unload means the calendar no longer calls into this presenter while it is
        /// off screen; OnLoaded attaches the handlers again.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnHook();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Hook();
            if (SelectedRange is not null)
            {
                if (SelectedRange.StartDate.HasValue)
                {
                    LeftCalendar?.SetDisplayDate(SelectedRange.StartDate.Value);
                }
            }
            if (LeftCalendar != null)
            {
                // Keep the displayed month inside MinDate..MaxDate, for example when the last
                // focused date or the range start lies outside the bounds.
                if (LeftCalendar.GetActiveNavigator()?.NavigatorState is not null)
                {
                    var currentDate = LeftCalendar.GetActiveNavigator().NavigatorState!.FocusedOrigin;
                    if (currentDate.IsGreaterThan(this.MaxDate))
                    {
                        LeftCalendar.SetDisplayDate(this.MaxDate);
                    }
                    if (currentDate.IsLesserThan(this.MinDate))
                    {
                        LeftCalendar.SetDisplayDate(this.MinDate);
                    }
                }
            }

            if (this.SelectedRange != null)
            {
                VisualStateManager.GoToState(this, this.SelectedRange.HasRange() ? "OKButtonEnabled" : "OKButtonDisabled", false);
            }

            VisualStateManager.GoToState(this, PresetPosition == PresetPosition.End ? "EndAlignment" : "StartAlignment", false);
        }

        /// <summary>
        /// Performs the required actions after the <see cref="CalendarItem"/> is loaded.
        /// </summary>
        private void OnCalendarItemPrepared(object? sender, CalendarItemPreparedEventArgs e)
        {
            // The external handler runs first; if it marks the item as a blackout date, the
            // min/max and count rules are not applied to it.
            if (ItemPrepared is not null)
            {
                ItemPrepared(this, e);
                if (e.ItemInfo.IsBlackout)
                {
                    return;
                }
            }

            // Dates outside MinDate..MaxDate are disabled and returned early, so the count limits
            // never re-enable them.
            if (LeftCalendar?.GetActiveNavigator() is not null && LeftCalendar.GetActiveNavigator().IsBeyondMinMaxDate(e.ItemInfo))
            {
                e.ItemInfo.Add(CalendarDateInfo.Disabled);
                return;
            }

            if (SelectedRange != null)
            {
                if (SelectedRange.StartDate.HasValue)
                {
                    // Count limits apply only while a start is picked and the end is still
                    // pending; once the range is complete, every in-bounds date stays selectable.
                    if (!SelectedRange.EndDate.HasValue)
                    {
                        if (MaxDatesCountInRange.HasValue || MinDatesCountInRange > 0)
                        {
                            var isOutsideCountLimits = IsOutsideCountLimits(e.ItemInfo.Date.Date);
                            if (isOutsideCountLimits)
                            {
                                e.ItemInfo.Add(CalendarDateInfo.Disabled);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs the required actions after the <see cref="SfCalendar.SelectedRangeProperty"/> is changed.
        /// </summary>
        private void OnCalendarSelectedRangeChanged(object? sender, SelectedDateRangeChangedEventArgs e)
        {
            // With both limits at zero, a single click collapses into a one-day range, for example
            // a start of 5 March becomes 5 March to 5 March.
            if (MaxDatesCountInRange.HasValue && MaxDatesCountInRange == 0 && MinDatesCountInRange == 0)
            {
                if (e.RangeStartNewValue.HasValue && !e.RangeEndNewValue.HasValue)
                {
                    this.SelectedRange = new DateTimeOffsetRange(e.RangeStartNewValue, e.RangeStartNewValue);
                    return;
                }
            }
            if (!e.RangeStartNewValue.HasValue && !e.RangeEndNewValue.HasValue)
            {
                this.SelectedRange = null;
            }
            else
            {
                this.SelectedRange = new DateTimeOffsetRange(e.RangeStartNewValue, e.RangeEndNewValue);
                // Items already prepared are not prepared again, so their enabled state is
                // recalculated here after each range change.
                if (LeftCalendar != null && (MaxDatesCountInRange != null || MinDatesCountInRange != 0))
                {
                    ValidateDayCount(LeftCalendar);
                }
            }
        }

        /// <summary>
        /// Updates the enabled state of the calendar items based on the blackout dates and the date count limits.
        /// </summary>
        private void ValidateDayCount(SfCalendar calendar)
        {
            // ToList takes a snapshot of the items before their state is changed inside the loop.
            foreach (var item in calendar.FindDescendants<CalendarItem>().ToList())
            {
                var itemInfo = item.DataContext as CalendarItemInfo;
                if (itemInfo is not null)
                {
                    var itemInfoValue = itemInfo.Date.Date;
                    // Blackout dates are not hit-test visible, so they cannot be clicked no matter
                    // what the count limits say.
                    if (calendar.BlackoutDates is not null && calendar.BlackoutDates.Contains(itemInfoValue))
                    {
                        itemInfo.IsBlackout = true;
                        item.IsHitTestVisible = false;
                    }
                    else if (SelectedRange is not null && SelectedRange.StartDate.HasValue && !SelectedRange.EndDate.HasValue ? IsOutsideCountLimits(itemInfoValue) : false)
                    {
                        itemInfo.Add(CalendarDateInfo.Disabled);
                        item.IsEnabled = false;
                    }
                    else if (calendar.GetActiveNavigator() is not null && calendar.GetActiveNavigator().IsBeyondMinMaxDate(itemInfo))
                    {
                        itemInfo.Add(CalendarDateInfo.Disabled);
                        item.IsEnabled = false;
                    }
                    else
                    {
                        // The Disabled flag is cleared once the range is complete, undoing what
                        // the pending-start pass added.
                        itemInfo.Remove(CalendarDateInfo.Disabled);
                        item.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the current date time is disabled or not.
        /// </summary>
        /// <param name="date">The value of date to be validated for selection.</param>
        /// <returns><see langword="true"/> if the current date is disabled for selection, otherwise <see langword="false"/>.</returns>
        private bool IsOutsideCountLimits(DateTime date)
        {
            // True means the date is disabled. For example, with a start of 10 March and a maximum
            // of 3, dates after 13 March or before 7 March are disabled; with a minimum of 2, 9 to
            // 11 March are disabled.
            if (SelectedRange is not null && SelectedRange.StartDate.HasValue)
            {
                var rangeStart = SelectedRange.StartDate.Value.Date;
                if (MaxDatesCountInRange.HasValue)
                {
                    if (date > rangeStart.AddDays(MaxDatesCountInRange.Value) || date < (rangeStart.AddDays(-Convert.ToInt64(MaxDatesCountInRange.Value))))
                    {
                        return true;
                    }
                }
                // Reached only when the maximum allows the date, so the minimum rule alone decides
                // the result.
                if (MinDatesCountInRange > 0)
                {
                    return date < rangeStart.AddDays(MinDatesCountInRange)
                        && date > rangeStart.AddDays(-Convert.ToInt64(MinDatesCountInRange));
                }
            }


            return false;
        }

        #endregion
    }
}
