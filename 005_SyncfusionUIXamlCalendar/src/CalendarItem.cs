/*
 * A single date cell of the calendar: it turns the flags on its bound item info (selected, today,
 * blackout, disabled, out of scope, range position) into named visual states, and draws selection
 * geometry sized from the active navigator's view. On load or template application, HookEvents
 * finds the ancestor calendar and the three template paths, then subscribes to data context
 * changes, item info property changes and border and corner callbacks. Unload removes these
 * subscriptions. OnDateInfoChanged is the central refresh: it recomputes enabled and hit-test
 * state, reshapes the paths, and picks a steady state through UpdateSelectedCalendarItem or
 * UpdateDateInfo. Pointer handlers set short-lived hover and press states, and pointer exit runs
 * the refresh again to restore the steady state.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Shapes;
using Path = Microsoft.UI.Xaml.Shapes.Path;
using Microsoft.UI.Xaml.Media.Animation;
using System.ComponentModel;
using Syncfusion.UI.Xaml.Core;
using Syncfusion.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Peers;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Represents an individual cell item within the SfCalendar that displays a specific date.
    /// </summary>
    /// <remarks>
    /// <para>
    /// CalendarItem is the visual representation of a single date cell in the <see cref="SfCalendar"/> control.
    /// Each item handles its own visual states including selection, hover, pressed, blackout, disabled, and today states.
    /// </para>
    /// </remarks>
    public class CalendarItem : ContentControl
    {
        #region Fields

        /// <summary>
        /// Ancestor calendar found in HookEvents. It is null before that and after Dispose, so
        /// every use below checks it before reading the navigator, selection mode or shape.
        /// </summary>
        private SfCalendar calendar;

        /// <summary>
        /// Item info taken from DataContext. The PropertyChanged handler is attached to whichever
        /// instance is held here, so it must be detached before this field is replaced or cleared.
        /// </summary>
        private CalendarItemInfo context;

        /// <summary>
        /// Template part "SelectionPath". UpdateShape gives it the full-size shape, and its
        /// StrokeThickness widens the range cap geometry.
        /// </summary>
        private Path selectedPath;

        /// <summary>
        /// Template part "InnerBorder". UpdateShape gives it the same shape scaled to 0.9.
        /// </summary>
        private Path innerPath;

        /// <summary>
        /// Template part "RangeStart". It receives the start or end cap geometry when a range is
        /// drawn.
        /// </summary>
        private Path rangePath;

        /// <summary>
        /// Token from RegisterPropertyChangedCallback, which UnHookEvents needs to remove the
        /// BorderThickness callback.
        /// </summary>
        private long borderThicknessToken;

        /// <summary>
        /// Token for the CornerRadius callback, kept for the same reason.
        /// </summary>
        private long cornerRadiusToken;

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarItem"/> class.
        /// </summary>
        public CalendarItem()
        {
            // Lets the default style and template declared for this type apply.
            this.DefaultStyleKey = typeof(CalendarItem);
            // Loaded and Unloaded are the only handlers attached here, and only Dispose removes
            // them. This lets an unload and reload cycle hook everything again through OnLoaded.
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// Hover state choice: selected cells come first, then plain, today and out-of-scope cells.
        /// A cell whose flags match none of these branches keeps its current state.
        /// </summary>
        protected override void OnPointerEntered(PointerRoutedEventArgs e)
        {
            // No interaction for WeekHeader and Weeknumber. Hence skipping the state.  
            if (this.context == null || this.context.ItemType == CalendarItemType.Week || this.context.ItemType == CalendarItemType.WeekNumber)
                return;
            // Picks between outline and fill state names. In Filled mode an unselected today cell
            // uses the "TodayOutline…" variants, matching UpdateDateInfo.
            var IsOutline = this.context.SelectionHighlightMode == SelectionHighlightMode.Outline;
            if (this.context.DateInfo.Contains(CalendarDateInfo.Selected))
            {
                // Inner range cells get the range hover. Other selected cells get a hover state
                // unless they are out of scope while OutOfScopeVisibility is Disabled.
                if (this.calendar?.SelectionMode == CalendarSelectionMode.Range && this.context.RangeSelectionState == RangeSelectionState.InRange)
                {
                    VisualStateManager.GoToState(this, "RangePointerOver", false);
                }
                else if (!this.context.DateInfo.HasFlag(CalendarDateInfo.OutOfScope) || (this.context.OutOfScopeVisibility != OutOfScopeVisibility.Disabled && this.context.DateInfo.HasFlag(CalendarDateInfo.OutOfScope) && this.context.DateInfo.HasFlag(CalendarDateInfo.Selected)))
                {
                    if (this.context.DateInfo.Contains(CalendarDateInfo.Today))
                        VisualStateManager.GoToState(this, "TodaySelectedPointerOver", false);
                    else
                        VisualStateManager.GoToState(this, IsOutline ? "SelectedPointerOver" : "FillSelectedPointerOver", false);
                }
            }
            else if (this.context.DateInfo == CalendarDateInfo.Normal)
                VisualStateManager.GoToState(this, "PointerOver", false);
            else if (this.context.DateInfo.Contains(CalendarDateInfo.Today))
                VisualStateManager.GoToState(this, IsOutline ? "TodayPointerOver" : "TodayOutlinePointerOver", false);
            else if (this.context.DateInfo.Contains(CalendarDateInfo.OutOfScope))
            {
                // For out-of-scope cells, Enabled gives a dedicated hover state and Hidden reuses
                // the plain hover. Disabled gets no hover state.
                if (this.context.OutOfScopeVisibility == OutOfScopeVisibility.Enabled)
                    VisualStateManager.GoToState(this, "OutOfScopePointerOver", false);
                else if (this.context.OutOfScopeVisibility == OutOfScopeVisibility.Hidden)
                    VisualStateManager.GoToState(this, "PointerOver", false);
            }

            // Week and week-number cells return early, so they also skip the base handler.
            base.OnPointerEntered(e);
        }

        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            // Clears the hover layer first. The refresh then reapplies the steady state and
            // visibility that the hover states may have covered.
            VisualStateManager.GoToState(this, "PointerNormal", false);
            this.OnDateInfoChanged();
            base.OnPointerExited(e);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // HookEvents must run first, because RaiseEvent needs the calendar and context that it
            // looks up.
            this.HookEvents();
            this.RaiseEvent();
        }

        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            base.OnTapped(e);
            // Marks the tap handled so it does not bubble to the calendar's own handlers as well.
            if (e != null)
                e.Handled = true;
            this.Focus(FocusState.Pointer);
            // In Month display mode, blackout dates are not reported as clicks. In other display
            // modes, any cell with a context is reported. With no calendar, the null-conditional
            // call does nothing.
            if (this.context != null && (this.calendar?.DisplayMode != CalendarDisplayMode.Month ||(this.calendar?.DisplayMode == CalendarDisplayMode.Month && !this.context.IsBlackout)))
                this.calendar?.OnCalendarItemClicked(this);
        }

        /// <summary>
        /// Press state choice. Week and week-number cells, and out-of-scope cells with Disabled
        /// visibility, keep their state and skip the base handler. Unselected blackout or disabled
        /// cells that are not today match no branch.
        /// </summary>
        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            //If the calendar is calendar wall , avoid states , if the Out of scope visiblity is disabled, avoid states.
            if ((this.context == null) || (this.context.ItemType == CalendarItemType.Week || this.context.ItemType == CalendarItemType.WeekNumber) || (this.context.DateInfo.HasFlag(CalendarDateInfo.OutOfScope) && this.context.OutOfScopeVisibility == OutOfScopeVisibility.Disabled))
                return;

            // Same outline and fill naming as on hover, including the inverted today variants.
            var IsOutline = this.context.SelectionHighlightMode == SelectionHighlightMode.Outline;
            if (this.context.DateInfo.Contains(CalendarDateInfo.Selected))
            {
                if (this.calendar?.SelectionMode == CalendarSelectionMode.Range && this.context.RangeSelectionState == RangeSelectionState.InRange)
                {
                    VisualStateManager.GoToState(this, "RangePressed", false);
                }
                else
                {
                    if (this.context.DateInfo.Contains(CalendarDateInfo.Today))
                        VisualStateManager.GoToState(this, "TodaySelectedPressed", false);
                    else
                        VisualStateManager.GoToState(this, IsOutline ? "SelectedPressed" : "FillSelectedPressed", false);
                }
            }
            else if (this.context.DateInfo.Contains(CalendarDateInfo.Today))
                VisualStateManager.GoToState(this, IsOutline ? "TodayPressed" : "TodayOutlinePressed", false);
            else if (this.context.DateInfo.Contains(CalendarDateInfo.Normal))
                VisualStateManager.GoToState(this, "Pressed", false);
            base.OnPointerPressed(e);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Supplies the automation peer that exposes this cell to accessibility clients.
            return new CalendarItemAutomationPeer(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves the PropertyChanged subscription from the old item info to the new one. In
        /// between, it refreshes visual state and reruns blackout evaluation and the prepared
        /// event. A new value that is not a CalendarItemInfo leaves context null, and the refresh
        /// then does nothing.
        /// </summary>
        private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if(this.context != null)
                this.context.PropertyChanged -= OnItemInfoPropertyChanged;
            this.context = args.NewValue as CalendarItemInfo;
            this.OnDateInfoChanged();
            this.RaiseEvent();
            if (this.context != null)
                this.context.PropertyChanged += OnItemInfoPropertyChanged;
        }

        /// <summary>
        /// Reacts to item info changes by property name. Names not listed here are ignored.
        /// </summary>
        private void OnItemInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A new date can change blackout and min/max status, and listeners must see the
                // item prepared again.
                case "Date":
                    this.RaiseEvent();
                    break;
                // Both flags affect the steady visual state, so the full refresh runs.
                case "DateInfo":
                case "IsBlackout":
                    OnDateInfoChanged();
                    break;
                case "OutOfScopeVisibility":
                    // Only cells already flagged out of scope change when the visibility option
                    // changes.
                    if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.OutOfScope))
                        this.UpdateOutOfScopeCalendarItem(this.context.OutOfScopeVisibility);
                    break;
                case "SelectionHighlightMode":
                case "SelectionShape":
                    // Reapplies selection or today visuals in the new highlight mode or shape. A
                    // selected today cell gets "TodaySelected" only when its range state is
                    // StartAndEnd. Other selected cells go through the range-aware path.
                    var isTodayInfo = this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Today);
                    if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Selected))
                    {
                        bool isToday = isTodayInfo && this.context.RangeSelectionState == RangeSelectionState.StartAndEnd;
                        if (isToday)
                            VisualStateManager.GoToState(this, "TodaySelected", false);
                        else
                            this.UpdateSelectedCalendarItem(this.context.SelectionHighlightMode);
                    }
                    else if (isTodayInfo)
                    {
                        // Filled mode draws unselected today as an outline ("TodayOutline"),
                        // otherwise as "Today", the same as in UpdateDateInfo.
                        var isFilled = this.context != null && this.context.SelectionHighlightMode == SelectionHighlightMode.Filled;
                        VisualStateManager.GoToState(this, isFilled ? "TodayOutline" : "Today", false);
                    }

                    // The geometry is rebuilt whether or not the cell is selected, so a later
                    // selection uses the current shape.
                    if (this.context != null)
                        this.UpdateShape(this.context.SelectionShape);
                    break;
            }
        }

        /// <summary>
        /// Runs only when the calendar has an active navigator and the cell has item info.
        /// IsBlackout is set before RaiseItemPreparedEvent, so prepared handlers see the current
        /// blackout status.
        /// </summary>
        private void RaiseEvent()
        {
            if (this.calendar?.GetActiveNavigator() != null && this.context != null)
            {
                this.context.IsBlackout = this.calendar.IsBlackOutDate(this.context.Date);
                this.calendar.RaiseItemPreparedEvent(this);
                // Cells beyond the navigator's min or max date are disabled.
                this.IsEnabled = !this.calendar.GetActiveNavigator().IsBeyondMinMaxDate(this.context);
                // Blackout day cells stop hit testing, which blocks their hover, press and tap
                // handling.
                if (this.context.ItemType == CalendarItemType.Day)
                    this.IsHitTestVisible = !this.context.IsBlackout;
            }
        }

        /// <summary>
        /// Maps OutOfScopeVisibility to visibility and state. Enabled shows the "OutOfScope" look,
        /// Hidden collapses the cell, and Disabled keeps it visible in the "Disabled" state. Week
        /// cells are left unchanged.
        /// </summary>
        private void UpdateOutOfScopeCalendarItem(OutOfScopeVisibility outOfScopeVisibility)
        {
            if (this.context?.ItemType == CalendarItemType.Week)
                return;
            if (outOfScopeVisibility == OutOfScopeVisibility.Enabled)
            {
                this.Visibility = Visibility.Visible;
                VisualStateManager.GoToState(this, "OutOfScope", false);
            }
            else if (outOfScopeVisibility == OutOfScopeVisibility.Hidden)
            {
                this.Visibility = Visibility.Collapsed;
                VisualStateManager.GoToState(this, "OutOfScope", false);
            }
            else
            {
                this.Visibility = Visibility.Visible;
                VisualStateManager.GoToState(this, "Disabled", false);
            }
        }

        /// <summary>
        /// ToString on the nullable gives the enum member name, which GetPathGeometry switches on.
        /// A null value or missing template paths leave the geometry unchanged, and names other
        /// than Rectangle or Circle set Data to null.
        /// </summary>
        internal void UpdateShape(SelectionShape? highlightMode)
        {
            if (this.selectedPath != null && this.innerPath != null && highlightMode.HasValue)
            {
                this.selectedPath.Data = GetPathGeometry(highlightMode.ToString());
                this.innerPath.Data = GetPathGeometry(highlightMode.ToString(), isToday: true);
            }
        }

        /// <summary>
        /// Reapplies selection visuals only for cells that are currently selected.
        /// </summary>
        internal void UpdateRangeSelection(SelectionHighlightMode highlightMode)
        {
            if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Selected))
                this.UpdateSelectedCalendarItem(highlightMode);
        }

        /// <summary>
        /// Removes Loaded and Unloaded first so the cell cannot hook itself again. UnHookEvents
        /// must run while context still refers to the item info, so the PropertyChanged handler is
        /// removed from the right instance. It also removes DataContextChanged, so clearing
        /// DataContext below does not trigger a refresh.
        /// </summary>
        internal void Dispose()
        {
            this.Loaded -= OnLoaded;
            this.Unloaded -= OnUnloaded;

            UnHookEvents();
            if (this.selectedPath != null)
            {
                // Releases the geometry and data context on each template path before dropping the
                // reference.
                this.selectedPath.Data = null;
                this.selectedPath.DataContext = null;
                this.selectedPath = null;
            }

            if (this.innerPath != null)
            {
                this.innerPath.Data = null;
                this.innerPath.DataContext = null;
                this.innerPath = null;
            }

            if (this.rangePath != null)
            {
                this.rangePath.Data = null;
                this.rangePath.DataContext = null;
                this.rangePath = null;
            }

            if (this.context != null)
            {
                this.context = null;
            }

            if (this.Content != null)
            {
                this.Content = null;
            }

            if (this.ContentTemplate != null)
            {
                this.ContentTemplate = null;
            }

            if (this.ContentTemplateSelector != null)
            {
                this.ContentTemplateSelector = null;
            }

            if (this.Template != null)
            {
                this.Template = null;
            }

            if (this.calendar != null)
            {
                this.calendar = null;
            }

            if (this.DataContext != null)
                this.DataContext = null;

            if (this.Background != null)
            {
                this.Background = null;
            }

            if (this.Foreground != null)
            {
                this.Foreground = null;
            }

            if (this.BorderBrush != null)
            {
                this.BorderBrush = null;
            }

            if (this.Transitions != null)
            {
                // Empties the collection before dropping it.
                this.Transitions.Clear();
                this.Transitions = null;
            }

            if (this.RenderTransform != null)
            {
                this.RenderTransform = null;
            }

            if (this.Resources != null)
            {
                // Resources are cleared the same way.
                this.Resources.Clear();
                this.Resources = null;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Chooses the selected look. Week cells are skipped, and disabled out-of-scope cells fall
        /// back to "PointerNormal". In range mode, inner cells get the in-range state and start or
        /// end cells get a cap drawn from the calendar's SelectionShape. All other cases fall
        /// through to the plain today or outline/filled selected states.
        /// </summary>
        private void UpdateSelectedCalendarItem(SelectionHighlightMode highlightMode)
        {
            if ((this.context != null && this.context.ItemType == CalendarItemType.Week) || (this.context?.ItemType == CalendarItemType.WeekNumber))
                return;

            //For wall navigation dates which hides entire row alone when the option is disabled returns without visual state update.
            if (((this.context?.OutOfScopeVisibility == OutOfScopeVisibility.Disabled) && this.context.DateInfo.HasFlag(CalendarDateInfo.OutOfScope)) && (this.context.DateInfo.HasFlag(CalendarDateInfo.Selected)))
            {
                VisualStateManager.GoToState(this, "PointerNormal", false);
                return;
            }

            var IsOutline = highlightMode == SelectionHighlightMode.Outline;
            if (this.calendar != null)
            {
                var IsRange = this.calendar.SelectionMode == CalendarSelectionMode.Range;
                var isRangeEnd = this.context?.RangeSelectionState == RangeSelectionState.StartAndEnd;
                // StartAndEnd means a single-cell range, so it skips the cap logic and is drawn
                // like an ordinary selection.
                if (IsRange && !isRangeEnd)
                {
                    if (this.calendar.SelectionMode == CalendarSelectionMode.Range)
                    {
                        if (this.context?.RangeSelectionState == RangeSelectionState.InRange)
                        {
                            // Blackout dates inside a range get their own range state instead of
                            // the in-range fill.
                            if (this.context.DateInfo.Contains(CalendarDateInfo.Blackout))
                                VisualStateManager.GoToState(this, "RangeBlackout", false);
                            else
                                VisualStateManager.GoToState(this, "SelectedInRange", false);
                            return;
                        }
                    }

                    // A cap is drawn only when the calendar has a selected range and HasRange
                    // returns true, and only when the "RangeStart" template part exists. Otherwise
                    // the cell falls through to the plain selected state.
                    if (this.calendar.SelectedRange !=null && this.context != null && this.rangePath != null && calendar.SelectedRange.HasRange())
                    {
                        switch (this.calendar.SelectionShape)
                        {
                            case SelectionShape.Circle:
                                // The circle cap is a path built from figures, and the rectangle
                                // cap is a plain rectangle geometry.
                                this.rangePath.Data = new PathGeometry() { Figures = GetCircleRangeStartPath(this.context.RangeSelectionState) };
                                VisualStateManager.GoToState(this, IsOutline ? "OutlineRangeStart" : "FilledRangeStart", false);
                                return;
                            case SelectionShape.Rectangle:
                                this.rangePath.Data = GetRectangleRangeStartPath(this.context.RangeSelectionState);
                                VisualStateManager.GoToState(this, IsOutline ? "OutlineRangeSelected" : "FilledRangeSelected", false);
                                return;
                            // Any other shape falls through to the plain selected state.
                            default:
                                break;
                        }
                    }
                }
            }

            // A selected today cell that reaches this point always shows "TodaySelected",
            // regardless of highlight mode.
            if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Today))
                VisualStateManager.GoToState(this, "TodaySelected", false);
            else
                VisualStateManager.GoToState(this, IsOutline ? "OutlineSelected" : "FilledSelected", false);
        }

        /// <summary>
        /// The first matching flag wins, in this order: exact Normal, Disabled, Blackout, Today,
        /// OutOfScope. For example, a disabled blackout today cell shows "TodayDisabled". A cell
        /// matching none keeps the "Default" state set by the caller.
        /// </summary>
        private void UpdateDateInfo(CalendarDateInfo info)
        {
            if (info == CalendarDateInfo.Normal)
                VisualStateManager.GoToState(this, "Normal", false);
            else if (info.Contains(CalendarDateInfo.Disabled))
            {
                // Disabled flagged dates are turned off here, even when they lie within the min
                // and max dates.
                this.IsEnabled = false;
                if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Today))
                    VisualStateManager.GoToState(this, "TodayDisabled", false);
                else
                    VisualStateManager.GoToState(this, "Disabled", false);
            }
            else if (info.Contains(CalendarDateInfo.Blackout))
            {
                if (this.context != null && this.context.DateInfo.Contains(CalendarDateInfo.Today))
                    VisualStateManager.GoToState(this, "TodayBlackout", false);
                else
                    VisualStateManager.GoToState(this, "Blackout", false);
            }
            else if (info.Contains(CalendarDateInfo.Today))
            {
                // Filled highlight mode shows unselected today as an outline.
                var isFilled = this.context?.SelectionHighlightMode == SelectionHighlightMode.Filled;
                VisualStateManager.GoToState(this, isFilled ? "TodayOutline" : "Today", false);
            }
            else if (this.context != null && info.Contains(CalendarDateInfo.OutOfScope))
                this.UpdateOutOfScopeCalendarItem(this.context.OutOfScopeVisibility);
        }

        /// <summary>
        /// Central refresh. Week and week-number cells only enter a state named after their
        /// ItemType ("Week" or "WeekNumber"). Other cells get hit testing, enabled state, shape and
        /// visibility reset first, then a single steady state.
        /// </summary>
        private void OnDateInfoChanged()
        {
            if (this.context == null || this.context.ItemType == CalendarItemType.Week || this.context.ItemType == CalendarItemType.WeekNumber)
            {
                if (this.context != null)
                    VisualStateManager.GoToState(this, this.context.ItemType.ToString(), false);
                return;
            }

            // Non-blackout day cells become hit-testable again here, reversing any earlier
            // blackout.
            if (this.context.ItemType == CalendarItemType.Day)
                this.IsHitTestVisible = !this.context.IsBlackout;

            if (this.calendar != null && this.calendar.GetActiveNavigator() != null)
            {
                // Recomputes the min/max enabled state on each refresh. A Disabled flag handled
                // later can still turn the cell off.
                this.IsEnabled = !this.calendar.GetActiveNavigator().IsBeyondMinMaxDate(this.context);
                this.UpdateShape(this.calendar.SelectionShape);
            }

            //Since this method is also called on pointer exited. Re-enable visibility when datainfo changes
            this.Visibility = Visibility.Visible;

            // Hidden out-of-scope collapsing takes precedence over selection, so a hidden selected
            // cell stays collapsed.
            if (this.context.DateInfo.Contains(CalendarDateInfo.OutOfScope) && this.context.OutOfScopeVisibility == OutOfScopeVisibility.Hidden)
            {
                this.Visibility = Visibility.Collapsed;
                VisualStateManager.GoToState(this, "OutOfScope", false);
            }
            else if (this.context.DateInfo.Contains(CalendarDateInfo.Selected))
            {
                this.UpdateSelectedCalendarItem(this.context.SelectionHighlightMode);
            }
            else
            {
                // "Default" is applied first, so it remains when UpdateDateInfo finds no matching
                // flag.
                VisualStateManager.GoToState(this, "Default", false);
                this.UpdateDateInfo(this.context.DateInfo);
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Only the subscriptions made in HookEvents are removed. Loaded stays attached, so a
            // reload hooks them again.
            this.UnHookEvents();
        }

        private void HookEvents()
        {
            // Unhooking first prevents double subscriptions, because both OnLoaded and
            // OnApplyTemplate call this method.
            this.UnHookEvents();
            // Stays null when the cell is not inside an SfCalendar. Methods that depend on it then
            // do nothing or return empty geometry.
            this.calendar = this.FindAscendant<SfCalendar>();
            // Any template part that is missing or has another type becomes null, and the geometry
            // methods check for that.
            this.selectedPath = this.GetTemplateChild("SelectionPath") as Path;
            this.innerPath = this.GetTemplateChild("InnerBorder") as Path;
            this.rangePath = this.GetTemplateChild("RangeStart") as Path;
            this.context = base.DataContext as CalendarItemInfo;

            //To make use of visual state management for custom datetime, if the user changes the Border thickness and Corner radius.
            this.borderThicknessToken =
                this.RegisterPropertyChangedCallback(BorderThicknessProperty, this.OnBorderPropertyChanged);
            // Geometry depends on BorderThickness through GetWidth and GetHeight, so changes to
            // these properties must rebuild it.
            this.cornerRadiusToken = this.RegisterPropertyChangedCallback(CornerRadiusProperty, OnBorderPropertyChanged);
            this.DataContextChanged += OnDataContextChanged;
            if (this.context != null)
                this.context.PropertyChanged += OnItemInfoPropertyChanged;
        }

        private void UnHookEvents()
        {
            this.UnregisterPropertyChangedCallback(BorderThicknessProperty, this.borderThicknessToken);
            this.UnregisterPropertyChangedCallback(CornerRadiusProperty, this.cornerRadiusToken);
            this.DataContextChanged -= OnDataContextChanged;
            if (this.context != null)
                this.context.PropertyChanged -= OnItemInfoPropertyChanged;
        }

        /// <summary>
        /// Rebuilds the shape for the new border or corner values. In range mode it also redraws
        /// range caps, since their size depends on the same measurements.
        /// </summary>
        private void OnBorderPropertyChanged(DependencyObject sender, DependencyProperty dp)
        {
            if (this.context != null)
            {
                this.UpdateShape(this.context.SelectionShape);
                //When changing the BorderThickness or Cornerradius, selection state should be updated.
                if (this.calendar?.SelectionMode == CalendarSelectionMode.Range)
                    this.UpdateRangeSelection(this.context.SelectionHighlightMode);
            }
        }

        /// <summary>
        /// Builds the full-size shape, or the 0.9-scale inner shape when isToday is set. Rectangle
        /// example: inner width 38 and height 30 with isToday give 34.2 by 27, offset (1.9, 1.5),
        /// so it sits centred. Negative sizes are clamped to zero.
        /// </summary>
        private Geometry GetPathGeometry(string shape, bool isToday = false)
        {
            var scale = isToday ? 0.9 : 1d;
            double width, height, left, top;

            switch (shape)
            {
                case "Rectangle":
                    width = this.GetWidth() * scale;
                    height = this.GetHeight() * scale;
                    left = isToday ? (this.GetWidth() - width) / 2d : 0;
                    top = isToday ? (this.GetHeight() - height) / 2d : 0;
                    return new RectangleGeometry() { Rect = new Rect(left, top, width < 0 ? 0 : width, height < 0 ? 0 : height) };
                case "Circle":
                    // The circle uses the smaller side. For 38 by 30 the centre is (15, 15) and
                    // the radius is 15, or 13.5 for the inner path; the centre itself is not
                    // scaled.
                    var value = Math.Min(GetWidth(), GetHeight());
                    return new EllipseGeometry() { Center = new Point(value / 2d, value / 2d), RadiusX = (value * scale) / 2d, RadiusY = (value * scale) / 2d };
            }
            return null;
        }

        /// <summary>
        /// A Start cell spans the view's full ItemWidth. Any other state uses the inner width plus
        /// the selection stroke. Example: ItemWidth 40, inner width 38 and stroke 2 give 40 and 40.
        /// Without a calendar, path or navigator the result is an empty rectangle.
        /// </summary>
        private Geometry GetRectangleRangeStartPath(RangeSelectionState state)
        {
            if (this.calendar == null || this.selectedPath == null || this.calendar.GetActiveNavigator() == null)
                return new RectangleGeometry();

            var width = (state == RangeSelectionState.Start) ? this.calendar.GetActiveNavigator().GetView().ItemWidth : this.GetWidth() + this.selectedPath.StrokeThickness;
            var height = this.GetHeight();

            return new RectangleGeometry() { Rect = new Rect(0, 0, width < 0 ? 0 : width, height < 0 ? 0 : height) };
        }

        /// <summary>
        /// Builds one closed figure: a straight band from innerStartX to the horizontal middle,
        /// capped by a half-ellipse arc between top and bottom. For Start the band runs from the
        /// right edge (x = ItemWidth) and the arc sweeps counterclockwise. Any other state starts
        /// at x = 0 and sweeps clockwise.
        /// </summary>
        private PathFigureCollection GetCircleRangeStartPath(RangeSelectionState state)
        {
            var width = this.GetWidth();
            var minValue = Math.Min(width, this.GetHeight());
            // Returns an empty collection when there is nothing to measure against or the cell has
            // no positive size.
            if (this.calendar == null || this.selectedPath == null || this.calendar.GetActiveNavigator() == null || minValue <= 0)
                return new PathFigureCollection();

            var borderLength = this.calendar.GetActiveNavigator().GetView().ItemWidth;
            var isOnlyStart = state == RangeSelectionState.Start;
            var sweepDirection = state == RangeSelectionState.Start
                ? SweepDirection.Counterclockwise
                : SweepDirection.Clockwise;
            var innerStartX = isOnlyStart ? borderLength : 0;
            var trimmedDiameter = minValue / 2d;
            // Example Start: width 38, height 30, stroke 2, ItemWidth 40. minValue is 30 and
            // trimmedDiameter is 15, so arcSize is (13, 15) and endBorderLength is 31. The points
            // run (40,0), (19,0), arc to (19,31), then (40,31).
            var arcSize = isOnlyStart
                ? new Size(trimmedDiameter - this.selectedPath.StrokeThickness, trimmedDiameter)
                : new Size(trimmedDiameter + this.selectedPath.StrokeThickness, trimmedDiameter);
            var endBorderLength = minValue + (this.selectedPath.StrokeThickness / 2d);

            var segments = new PathSegmentCollection
            {
                new LineSegment() { Point = new Point(width / 2d, 0) },
                new ArcSegment()
                {
                    Point = new Point(width / 2d, endBorderLength),
                    Size = arcSize,
                    IsLargeArc = false,
                    SweepDirection = sweepDirection
                },
                new LineSegment() { Point = new Point(innerStartX, endBorderLength) },
            };
            return new PathFigureCollection
            {
                new PathFigure
                {
                    StartPoint = new Point(innerStartX, 0),
                    IsClosed = true,
                    IsFilled = true,
                    Segments = segments
                }
            };
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Hooks first so the refresh can use the calendar, template paths and context found by
            // HookEvents.
            this.HookEvents();
            this.OnDateInfoChanged();
        }

        /// <summary>
        /// View ItemHeight minus vertical margin and border. Example: 40 − (2 + 2 + 1 + 1) = 34.
        /// The result is 0 without a calendar or navigator and can be negative, which callers clamp
        /// or check.
        /// </summary>
        private double GetHeight()
        {
            double height = 0;

            if (this.calendar != null && this.calendar.GetActiveNavigator() != null)
            {
                height = this.calendar.GetActiveNavigator().GetView().ItemHeight;
                var thickness = this.Margin.Top + this.Margin.Bottom + this.BorderThickness.Top + this.BorderThickness.Bottom;
                height = height - thickness;
            }
            return height;
        }

        /// <summary>
        /// Same calculation for width: ItemWidth minus left and right margin and border.
        /// </summary>
        private double GetWidth()
        {
            double width = 0;

            if (this.calendar != null && this.calendar.GetActiveNavigator() != null)
            {
                width = this.calendar.GetActiveNavigator().GetView().ItemWidth;
                var thickness = this.Margin.Left + this.Margin.Right + this.BorderThickness.Left + this.BorderThickness.Right;
                width = width - thickness;
            }
            return width;
        }
        #endregion
    }
}
