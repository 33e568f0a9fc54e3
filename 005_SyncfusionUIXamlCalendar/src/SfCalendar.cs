using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Editors;
using Windows.Foundation;
using Windows.System;
using CalendarAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.CalendarAutomationPeer;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// A month, year, decade and century calendar. The navigators and their layouts do the date
    /// work; this control holds the settings, shows the active view and turns clicks and keys into
    /// selection and navigation.
    /// </summary>
    public class SfCalendar : Control, IDisposable
    {
        #region Dependency Property Registration

        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register("SelectedDate", typeof(object), typeof(SfCalendar), new PropertyMetadata(null, OnSelectedDateChanged));

        public static readonly DependencyProperty SelectedDatesProperty =
            DependencyProperty.Register("SelectedDates", typeof(DateTimeOffsetCollection), typeof(SfCalendar), new PropertyMetadata(null, OnSelectedDatesChanged));

        public static readonly DependencyProperty SelectedRangeProperty =
            DependencyProperty.Register("SelectedRange", typeof(DateTimeOffsetRange), typeof(SfCalendar), new PropertyMetadata(null, OnSelectedRangeChanged));

        public static readonly DependencyProperty BlackoutDatesProperty =
            DependencyProperty.Register("BlackoutDates", typeof(DateTimeOffsetCollection), typeof(SfCalendar), new PropertyMetadata(null, OnViewPropertyChanged));

        public static readonly DependencyProperty CalendarIdentifierProperty =
            DependencyProperty.Register("CalendarIdentifier", typeof(string), typeof(SfCalendar), new PropertyMetadata("GregorianCalendar", OnViewPropertyChanged));

        public static readonly DependencyProperty DayOfWeekFormatProperty =
            DependencyProperty.Register("DayOfWeekFormat", typeof(string), typeof(SfCalendar), new PropertyMetadata("{dayofweek.abbreviated(2)}", OnViewPropertyChanged));

        public static readonly DependencyProperty DayFormatProperty =
            DependencyProperty.Register("DayFormat", typeof(string), typeof(SfCalendar), new PropertyMetadata("{day.integer}", OnViewPropertyChanged));

        public static readonly DependencyProperty MonthFormatProperty =
            DependencyProperty.Register("MonthFormat", typeof(string), typeof(SfCalendar), new PropertyMetadata("{month.abbreviated}", OnViewPropertyChanged));

        public static readonly DependencyProperty MonthHeaderFormatProperty =
            DependencyProperty.Register("MonthHeaderFormat", typeof(string), typeof(SfCalendar), new PropertyMetadata("month year", OnViewPropertyChanged));

        public static readonly DependencyProperty WeekNumberFormatProperty =
            DependencyProperty.Register("WeekNumberFormat", typeof(string), typeof(SfCalendar), new PropertyMetadata("#", OnViewPropertyChanged));

        public static readonly DependencyProperty MinDateProperty =
            DependencyProperty.Register("MinDate", typeof(DateTimeOffset), typeof(SfCalendar), new PropertyMetadata(new DateTimeOffset(1921, 1, 1, 0, 0, 0, DateTimeOffset.Now.Offset), OnViewPropertyChanged));

        public static readonly DependencyProperty MaxDateProperty =
            DependencyProperty.Register("MaxDate", typeof(DateTimeOffset), typeof(SfCalendar), new PropertyMetadata(new DateTimeOffset(2121, 12, 31, 0, 0, 0, DateTimeOffset.Now.Offset), OnViewPropertyChanged));

        public static readonly DependencyProperty DisplayModeProperty =
            DependencyProperty.Register("DisplayMode", typeof(CalendarDisplayMode), typeof(SfCalendar), new PropertyMetadata(CalendarDisplayMode.Month, OnDisplayModeChanged));

        public static readonly DependencyProperty MinDisplayModeProperty =
            DependencyProperty.Register("MinDisplayMode", typeof(CalendarDisplayMode), typeof(SfCalendar), new PropertyMetadata(CalendarDisplayMode.Month, OnMinMaxDisplayModeChanged));

        public static readonly DependencyProperty MaxDisplayModeProperty =
            DependencyProperty.Register("MaxDisplayMode", typeof(CalendarDisplayMode), typeof(SfCalendar), new PropertyMetadata(CalendarDisplayMode.Century, OnMinMaxDisplayModeChanged));

        public static readonly DependencyProperty FirstDayOfWeekProperty =
            DependencyProperty.Register("FirstDayOfWeek", typeof(FirstDayOfWeek), typeof(SfCalendar), new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.FirstDayOfWeek.Auto, OnViewPropertyChanged));

        public static readonly DependencyProperty NumberOfWeeksInViewProperty =
            DependencyProperty.Register("NumberOfWeeksInView", typeof(int), typeof(SfCalendar), new PropertyMetadata(6, OnViewPropertyChanged));

        public static readonly DependencyProperty OutOfScopeVisibilityProperty =
            DependencyProperty.Register("OutOfScopeVisibility", typeof(OutOfScopeVisibility), typeof(SfCalendar), new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.OutOfScopeVisibility.Enabled, OnViewPropertyChanged));

        public static readonly DependencyProperty SelectionShapeProperty =
            DependencyProperty.Register("SelectionShape", typeof(SelectionShape), typeof(SfCalendar), new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.SelectionShape.Circle, OnViewPropertyChanged));

        public static readonly DependencyProperty SelectionHighlightModeProperty =
            DependencyProperty.Register("SelectionHighlightMode", typeof(SelectionHighlightMode), typeof(SfCalendar), new PropertyMetadata(Syncfusion.UI.Xaml.Calendar.SelectionHighlightMode.Outline, OnViewPropertyChanged));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(CalendarSelectionMode), typeof(SfCalendar), new PropertyMetadata(CalendarSelectionMode.Single, OnViewPropertyChanged));

        public static readonly DependencyProperty ShowWeekNumbersProperty =
            DependencyProperty.Register("ShowWeekNumbers", typeof(bool), typeof(SfCalendar), new PropertyMetadata(false, OnViewPropertyChanged));

        public static readonly DependencyProperty WeekNumberRuleProperty =
            DependencyProperty.Register("WeekNumberRule", typeof(CalendarWeekRule), typeof(SfCalendar), new PropertyMetadata(CalendarWeekRule.FirstDay, OnViewPropertyChanged));

        #endregion

        #region Fields

        private readonly NavigatorState navigatorState;
        private readonly CalendarCommand previousCommand, nextCommand, parentCommand;
        private ItemsRepeater monthView, yearView, decadeView, centuryView, weekNamesView;
        private FrameworkElement viewsHost;
        private Button headerButton;

        #endregion

        #region Constructor

        public SfCalendar()
        {
            this.DefaultStyleKey = typeof(SfCalendar);
            this.navigatorState = new NavigatorState(this);
            this.SelectedDates = new DateTimeOffsetCollection();
            this.previousCommand = new CalendarCommand(() => this.GetActiveNavigator()?.ScrollNext(false), () => this.navigatorState.PreviousScrollButtonEnabled);
            this.nextCommand = new CalendarCommand(() => this.GetActiveNavigator()?.ScrollNext(true), () => this.navigatorState.NextScrollButtonEnabled);
            this.parentCommand = new CalendarCommand(() => this.GetActiveNavigator()?.NavigateToParentView(this.headerButton), () => this.DisplayMode < this.MaxDisplayMode);
            this.HeaderInfo = new CalendarHeaderInfo() { ScrollPrevious = this.previousCommand, ScrollNext = this.nextCommand, NavigateToParentView = this.parentCommand };
            this.Refresh();
        }

        #endregion

        #region Events

        public event EventHandler<CalendarItemPreparedEventArgs> ItemPrepared;

        public event EventHandler<SelectedDateChangedEventArgs> SelectedDateChanged;

        public event EventHandler<SelectedDateRangeChangedEventArgs> SelectedDateRangeChanged;

        public event EventHandler<CancelEventArgs> ViewScrolled;

        #endregion

        #region Public Properties

        public DateTimeOffset? SelectedDate
        {
            get { return (DateTimeOffset?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public DateTimeOffsetCollection SelectedDates
        {
            get { return (DateTimeOffsetCollection)GetValue(SelectedDatesProperty); }
            set { SetValue(SelectedDatesProperty, value); }
        }

        public DateTimeOffsetRange SelectedRange
        {
            get { return (DateTimeOffsetRange)GetValue(SelectedRangeProperty); }
            set { SetValue(SelectedRangeProperty, value); }
        }

        public DateTimeOffsetCollection BlackoutDates
        {
            get { return (DateTimeOffsetCollection)GetValue(BlackoutDatesProperty); }
            set { SetValue(BlackoutDatesProperty, value); }
        }

        public string CalendarIdentifier
        {
            get { return (string)GetValue(CalendarIdentifierProperty); }
            set { SetValue(CalendarIdentifierProperty, value); }
        }

        public string DayOfWeekFormat
        {
            get { return (string)GetValue(DayOfWeekFormatProperty); }
            set { SetValue(DayOfWeekFormatProperty, value); }
        }

        public string DayFormat
        {
            get { return (string)GetValue(DayFormatProperty); }
            set { SetValue(DayFormatProperty, value); }
        }

        public string MonthFormat
        {
            get { return (string)GetValue(MonthFormatProperty); }
            set { SetValue(MonthFormatProperty, value); }
        }

        public string MonthHeaderFormat
        {
            get { return (string)GetValue(MonthHeaderFormatProperty); }
            set { SetValue(MonthHeaderFormatProperty, value); }
        }

        public string WeekNumberFormat
        {
            get { return (string)GetValue(WeekNumberFormatProperty); }
            set { SetValue(WeekNumberFormatProperty, value); }
        }

        public DateTimeOffset MinDate
        {
            get { return (DateTimeOffset)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }

        public DateTimeOffset MaxDate
        {
            get { return (DateTimeOffset)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

        public CalendarDisplayMode DisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        public CalendarDisplayMode MinDisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(MinDisplayModeProperty); }
            set { SetValue(MinDisplayModeProperty, value); }
        }

        public CalendarDisplayMode MaxDisplayMode
        {
            get { return (CalendarDisplayMode)GetValue(MaxDisplayModeProperty); }
            set { SetValue(MaxDisplayModeProperty, value); }
        }

        public FirstDayOfWeek FirstDayOfWeek
        {
            get { return (FirstDayOfWeek)GetValue(FirstDayOfWeekProperty); }
            set { SetValue(FirstDayOfWeekProperty, value); }
        }

        public int NumberOfWeeksInView
        {
            get { return (int)GetValue(NumberOfWeeksInViewProperty); }
            set { SetValue(NumberOfWeeksInViewProperty, value); }
        }

        public OutOfScopeVisibility OutOfScopeVisibility
        {
            get { return (OutOfScopeVisibility)GetValue(OutOfScopeVisibilityProperty); }
            set { SetValue(OutOfScopeVisibilityProperty, value); }
        }

        public SelectionShape SelectionShape
        {
            get { return (SelectionShape)GetValue(SelectionShapeProperty); }
            set { SetValue(SelectionShapeProperty, value); }
        }

        public SelectionHighlightMode SelectionHighlightMode
        {
            get { return (SelectionHighlightMode)GetValue(SelectionHighlightModeProperty); }
            set { SetValue(SelectionHighlightModeProperty, value); }
        }

        public CalendarSelectionMode SelectionMode
        {
            get { return (CalendarSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool ShowWeekNumbers
        {
            get { return (bool)GetValue(ShowWeekNumbersProperty); }
            set { SetValue(ShowWeekNumbersProperty, value); }
        }

        public CalendarWeekRule WeekNumberRule
        {
            get { return (CalendarWeekRule)GetValue(WeekNumberRuleProperty); }
            set { SetValue(WeekNumberRuleProperty, value); }
        }

        /// <summary>
        /// The header the template binds to: the text of the shown period and the previous, next
        /// and parent-view commands.
        /// </summary>
        public CalendarHeaderInfo HeaderInfo { get; }

        /// <summary>
        /// The week-day names shown above the month view.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<CalendarItemInfo> WeekNames { get; } = new System.Collections.ObjectModel.ObservableCollection<CalendarItemInfo>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Brings the date into view, scrolling only when it is not shown yet.
        /// </summary>
        public void SetDisplayDate(DateTimeOffset date)
        {
            this.navigatorState.ProgrammaticFocusedDate = date;
            this.GetActiveNavigator()?.SetDisplayDate(date, this.HeaderInfo);
        }

        public void Dispose()
        {
            this.SelectedDates = null;
            this.navigatorState.MonthNavigator?.Dispose();
            this.navigatorState.YearNavigator?.Dispose();
            this.navigatorState.DecadeNavigator?.Dispose();
            this.navigatorState.CenturyNavigator?.Dispose();
            this.navigatorState.ActiveNavigator = null;
            this.navigatorState.Calendar = null;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Internal Methods

        internal NavigatorBase GetActiveNavigator()
        {
            return this.navigatorState.ActiveNavigator;
        }

        internal bool IsBlackOutDate(DateTimeOffset date)
        {
            return this.BlackoutDates != null && this.BlackoutDates.Any(blackoutDate => blackoutDate.IsEqualTo(date));
        }

        internal void RaiseItemPreparedEvent(CalendarItem item)
        {
            this.ItemPrepared?.Invoke(this, new CalendarItemPreparedEventArgs(item, item.DataContext as CalendarItemInfo));
        }

        /// <summary>
        /// Above the lowest view level a click opens the clicked period one level down; at the
        /// lowest level it selects by SelectionMode. A click on an out-of-scope cell also brings its
        /// period into view.
        /// </summary>
        internal void OnCalendarItemClicked(CalendarItem item)
        {
            var info = item?.DataContext as CalendarItemInfo;
            if (!this.navigatorState.CanNavigate(info))
                return;

            if (this.DisplayMode > this.MinDisplayMode)
            {
                this.navigatorState.NavigateTo(info.Date, this.DisplayMode - 1, null);
                return;
            }

            if (!this.navigatorState.CanSelect(info))
                return;

            switch (this.SelectionMode)
            {
                case CalendarSelectionMode.Single:
                    this.SelectedDate = info.Date;
                    break;
                case CalendarSelectionMode.Multiple:
                    var selected = this.SelectedDates?.FirstOrDefault(date => date.IsEqualTo(info.Date));
                    if (selected.HasValue && this.SelectedDates.Contains(selected.Value))
                        this.SelectedDates.Remove(selected.Value);
                    else
                        this.SelectedDates?.Add(info.Date);
                    break;
                case CalendarSelectionMode.Range:
                    var range = this.SelectedRange;
                    this.SelectedRange = range == null || range.HasRange() || !range.StartDate.HasValue
                        ? new DateTimeOffsetRange(info.Date, null)
                        : info.Date.IsLesserThan(range.StartDate.Value) ? new DateTimeOffsetRange(info.Date, range.StartDate) : new DateTimeOffsetRange(range.StartDate, info.Date);
                    break;
            }

            if (info.DateInfo.Contains(CalendarDateInfo.OutOfScope))
                this.SetDisplayDate(info.Date);
        }

        /// <summary>
        /// Called by the navigator state after each scroll of the view.
        /// </summary>
        internal void OnViewScrolled()
        {
            this.HeaderInfo.Date = this.navigatorState.FocusedOrigin;
            this.HeaderInfo.DisplayText = this.GetActiveNavigator()?.GetHeaderDisplayText();
            this.previousCommand.RaiseCanExecuteChanged();
            this.nextCommand.RaiseCanExecuteChanged();
            this.parentCommand.RaiseCanExecuteChanged();
            this.ViewScrolled?.Invoke(this, new CancelEventArgs());
        }

        #endregion

        #region Overrides

        protected override void OnApplyTemplate()
        {
            if (this.viewsHost != null)
                this.viewsHost.SizeChanged -= this.OnViewsHostSizeChanged;
            if (this.weekNamesView != null)
                this.weekNamesView.SizeChanged -= this.OnWeekNamesSizeChanged;

            base.OnApplyTemplate();
            this.headerButton = this.GetTemplateChild("HeaderButton") as Button;
            this.viewsHost = this.GetTemplateChild("ViewsHost") as FrameworkElement;
            this.weekNamesView = this.GetTemplateChild("WeekNamesView") as ItemsRepeater;
            this.monthView = this.SetView(this.GetTemplateChild("MonthView") as ItemsRepeater, this.navigatorState.MonthNavigator.Dates, layout => this.navigatorState.MonthNavigator.SetView(layout));
            this.yearView = this.SetView(this.GetTemplateChild("YearView") as ItemsRepeater, this.navigatorState.YearNavigator.Months, layout => this.navigatorState.YearNavigator.SetView(layout));
            this.decadeView = this.SetView(this.GetTemplateChild("DecadeView") as ItemsRepeater, this.navigatorState.DecadeNavigator.Years, layout => this.navigatorState.DecadeNavigator.SetView(layout));
            this.centuryView = this.SetView(this.GetTemplateChild("CenturyView") as ItemsRepeater, this.navigatorState.CenturyNavigator.Decades, layout => this.navigatorState.CenturyNavigator.SetView(layout));
            if (this.weekNamesView != null)
            {
                this.weekNamesView.ItemsSource = this.WeekNames;
                this.weekNamesView.SizeChanged += this.OnWeekNamesSizeChanged;
            }

            if (this.viewsHost != null)
                this.viewsHost.SizeChanged += this.OnViewsHostSizeChanged;

            (this.monthView?.Layout as CalendarItemsLayout)?.SetNumberOfWeeksInView();
            this.navigatorState.ActiveNavigator = this.navigatorState.GetNavigator(this.DisplayMode);
            this.UpdateViewVisibility();
            this.Refresh();
        }

        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            var item = e.OriginalSource as CalendarItem;
            var info = item?.DataContext as CalendarItemInfo;
            var navigator = this.GetActiveNavigator();
            if (info != null && navigator != null && !e.Handled)
            {
                if (e.Key == VirtualKey.Enter || e.Key == VirtualKey.Space)
                {
                    this.OnCalendarItemClicked(item);
                    e.Handled = true;
                }
                else
                {
                    var date = navigator.GetNavigationDate(info.Date, e.Key);
                    if (date.HasValue)
                    {
                        this.navigatorState.KeyboardFocusedDate = date;
                        navigator.SetDisplayDate(date, this.HeaderInfo);
                        navigator.GetView().InvalidateLayout();
                        e.Handled = true;
                    }
                }
            }

            base.OnKeyDown(e);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new CalendarAutomationPeer(this);
        }

        #endregion

        #region Private Methods

        private static void OnSelectedDateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var calendar = sender as SfCalendar;
            if (calendar == null)
                return;

            // Throws when the new date is a blackout date, as the picker does.
            calendar.GetActiveNavigator()?.ValidateBlackOutDate();
            calendar.GetActiveNavigator()?.UpdateInfo();
            var oldDate = args.OldValue as DateTimeOffset?;
            var newDate = args.NewValue as DateTimeOffset?;
            calendar.SelectedDateChanged?.Invoke(calendar, new SelectedDateChangedEventArgs(oldDate, newDate));
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
                (FrameworkElementAutomationPeer.FromElement(calendar) as CalendarAutomationPeer)?.RaiseSelectedDateChangedEvent(newDate);
        }

        private static void OnSelectedDatesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var calendar = sender as SfCalendar;
            if (args.OldValue is DateTimeOffsetCollection oldDates)
                oldDates.CollectionChanged -= calendar.OnSelectedDatesCollectionChanged;
            if (args.NewValue is DateTimeOffsetCollection newDates)
                newDates.CollectionChanged += calendar.OnSelectedDatesCollectionChanged;
            calendar.GetActiveNavigator()?.UpdateInfo();
        }

        private void OnSelectedDatesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.GetActiveNavigator()?.ValidateBlackOutDate();
            this.GetActiveNavigator()?.UpdateInfo();
        }

        private static void OnSelectedRangeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var calendar = sender as SfCalendar;
            calendar.GetActiveNavigator()?.ValidateBlackOutDate();
            calendar.GetActiveNavigator()?.UpdateInfo();
            calendar.SelectedDateRangeChanged?.Invoke(calendar, new SelectedDateRangeChangedEventArgs(args.OldValue as DateTimeOffsetRange, args.NewValue as DateTimeOffsetRange));
        }

        private static void OnDisplayModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var calendar = sender as SfCalendar;
            var state = calendar.navigatorState;
            if (state.Calendar == null)
                return;

            state.ActiveNavigator = state.GetNavigator(calendar.DisplayMode);
            calendar.UpdateViewVisibility();
            // Before the template is applied there is no view to lay out; OnApplyTemplate does it.
            if (calendar.monthView != null)
                state.ActiveNavigator.ScrollToView(state.FocusedOrigin);
        }

        private static void OnMinMaxDisplayModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var calendar = sender as SfCalendar;
            if (calendar.DisplayMode < calendar.MinDisplayMode)
                calendar.DisplayMode = calendar.MinDisplayMode;
            else if (calendar.DisplayMode > calendar.MaxDisplayMode)
                calendar.DisplayMode = calendar.MaxDisplayMode;
            calendar.parentCommand.RaiseCanExecuteChanged();
        }

        private static void OnViewPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfCalendar)?.Refresh();
        }

        /// <summary>
        /// Hands the settings to the navigator state and lays the active view out again around the
        /// focused period.
        /// </summary>
        private void Refresh()
        {
            var state = this.navigatorState;
            if (state.Calendar == null)
                return;

            state.SysCalendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier) ?? state.SysCalendar;
            state.MinDate = this.MinDate;
            state.MaxDate = this.MaxDate;
            if (this.monthView == null)
                return;

            (this.monthView.Layout as CalendarItemsLayout)?.SetNumberOfWeeksInView();
            this.UpdateWeekNames();
            state.ActiveNavigator.ScrollToView(this.SelectedDate ?? state.ProgrammaticFocusedDate ?? state.FocusedOrigin);
            state.ActiveNavigator.UpdateItemDisplayText();
        }

        /// <summary>
        /// Seven week-day names from the first day of week; with week numbers a blank cell first
        /// keeps them over their columns.
        /// </summary>
        private void UpdateWeekNames()
        {
            int count = this.ShowWeekNumbers ? 8 : 7;
            var firstDay = this.navigatorState.GetFirstDayOfWeek();
            var today = DateTimeOffset.Now.Date;
            var start = today.AddDays(((int)firstDay - (int)today.DayOfWeek - 7) % 7);
            if (this.WeekNames.Count != count)
            {
                this.WeekNames.Clear();
                for (int i = 0; i < count; i++)
                    this.WeekNames.Add(new CalendarItemInfo() { ItemType = i < count - 7 ? CalendarItemType.WeekNumber : CalendarItemType.Week });
            }

            if (this.weekNamesView?.Layout is UniformGridLayout layout)
                layout.MaximumRowsOrColumns = count;

            for (int i = 0; i < 7; i++)
            {
                var info = this.WeekNames[count - 7 + i];
                info.Date = start.AddDays(i).ToLocalDate();
                info.DisplayText = this.navigatorState.GetLocalizedText(info.Date, CalendarItemType.Week);
            }
        }

        private ItemsRepeater SetView(ItemsRepeater view, object items, Action<CalendarItemsLayout> setView)
        {
            if (view?.Layout is CalendarItemsLayout layout)
            {
                setView(layout);
                view.ItemsSource = items;
            }

            return view;
        }

        private void UpdateViewVisibility()
        {
            this.SetVisibility(this.monthView, CalendarDisplayMode.Month);
            this.SetVisibility(this.weekNamesView, CalendarDisplayMode.Month);
            this.SetVisibility(this.yearView, CalendarDisplayMode.Year);
            this.SetVisibility(this.decadeView, CalendarDisplayMode.Decade);
            this.SetVisibility(this.centuryView, CalendarDisplayMode.Century);
        }

        private void SetVisibility(UIElement view, CalendarDisplayMode mode)
        {
            if (view != null)
                view.Visibility = this.DisplayMode == mode ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The layouts arrange one row more than they show, for scrolling; the clip hides it.
        /// </summary>
        private void OnViewsHostSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.viewsHost.Clip = new RectangleGeometry() { Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };
        }

        private void OnWeekNamesSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.navigatorState.WeekNamesRowHeight = e.NewSize.Height;
        }

        #endregion

        /// <summary>
        /// The commands of the header buttons.
        /// </summary>
        private class CalendarCommand : ICommand
        {
            private readonly Action execute;
            private readonly Func<bool> canExecute;

            internal CalendarCommand(Action execute, Func<bool> canExecute)
            {
                this.execute = execute;
                this.canExecute = canExecute;
            }

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return this.canExecute();
            }

            public void Execute(object parameter)
            {
                this.execute();
            }

            internal void RaiseCanExecuteChanged()
            {
                this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
