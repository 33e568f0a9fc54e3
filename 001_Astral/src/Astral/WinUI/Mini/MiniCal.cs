/*
 * Shows a scrollable mini calendar drawn on a Win2D virtual canvas, next to a grouped agenda list,
 * and keeps the two in step. Scrolling is throttled to 300 ms: it records the offset, asks the
 * view model for that range's week events, and repaints only if new data arrived. Pointer moves
 * repaint a small area around the cursor, throttled to 30 ms. A 333 ms timer restores the stored
 * scroll position once, then keeps repainting briefly after pointer activity. Tapping a day sets
 * the selection on the shared core and scrolls the agenda to that date.
 */
#pragma warning disable 1591, 0618, 1998

namespace Astral.WinUI.Mini
{
    public sealed partial class MiniCal : global::Microsoft.UI.Xaml.Controls.UserControl,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Shared singleton: its MiniWeeks count fixes the canvas height, and day selection, the
        /// stored offset and refresh requests all go through it.
        /// </summary>
        public global::Astral.Core.Calendar.UI.CalUICore core { get; set; } = global::Astral.Core.Calendar.UI.CalUICore.Inst;

        public global::Astral.WinUI.ViewModels.AgendaViewModel ListViewModel { get; set; } = new Astral.WinUI.ViewModels.AgendaViewModel(true);

        private global::Microsoft.UI.Xaml.DispatcherTimer dt;

        private bool firstTick = true;
        /// <summary>
        /// Ticks are 333 ms apart, so a move at 0 s with ticks at 0.2 s and 0.533 s repaints on the
        /// first tick only (0.2 &lt; 0.5), not on the second.
        /// </summary>
        private float TimeToStopAnimSecs = 0.5f;
        /// <summary>
        /// Set once in the constructor: for example, 100 weeks times the row height gives the full
        /// scrollable extent.
        /// </summary>
        private readonly double TotalHeight;
        /// <summary>
        /// Last offset seen by the throttled scroll handler; a refresh scrolls back to it so the
        /// calendar does not jump.
        /// </summary>
        private double cachedVOffset;

        public global::Astral.WinUI.ViewModels.MiniCalendarViewModel ViewModel { get; set; } = new global::Astral.WinUI.ViewModels.MiniCalendarViewModel();
        /// <summary>
        /// Throttle window in milliseconds: 300 for loading events during scrolling, 30 for cursor
        /// repaints.
        /// </summary>
        private readonly DebounceThrottle.ThrottleDispatcher throttleDispatcher = new(300);
        private readonly DebounceThrottle.ThrottleDispatcher cursorThrottle = new(30);

        private global::Microsoft.UI.Xaml.Controls.ItemsStackPanel agendaPanel;
        /// <summary>
        /// MinValue makes the first timer difference huge, so no pointer-driven repaint happens
        /// until the pointer first moves.
        /// </summary>
        private DateTime lastMouseInteraction = DateTime.MinValue;
        /// <summary>
        /// True: cursor moves repaint a local buffer area and the timer repaints the whole canvas.
        /// False: the timer repaints only the visible viewport.
        /// </summary>
        private bool RenderMouseBuffer = true;
        /// <summary>
        /// Overwritten on every move, so a throttled callback always uses the newest position.
        /// </summary>
        private global::Windows.Foundation.Point latestMousePoint = new(0, 0);
        public MiniCal()
        {
            this.InitializeComponent();
            // The canvas must be as tall as all weeks combined so the scroll view can reach every
            // row.
            TotalHeight = core.MiniWeeks.Count * global::Astral.Core.Calendar.UI.Consts.UIConsts.MiniWeekRowHeight;
            vCanvasCtrl.Height = TotalHeight;
            dt = new Microsoft.UI.Xaml.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(333) };
            dt.Tick += DispatcherTimer_Tick;
            dt.Start();
            core.MiniRefreshRequested += Inst_MiniRefreshRequested;
        }

        /// <summary>
        /// Scrolls the agenda to the first group keyed by this date, with the group at the top; if
        /// no group has that key, the list stays where it is.
        /// </summary>
        private void NavigateToAgendaDate(DateOnly date)
        {
            var group = ListViewModel.Events.FirstGroupByKeyOrDefault(date);
            if (group != null)
                this.eventListView.ScrollIntoView(group, global::Microsoft.UI.Xaml.Controls.ScrollIntoViewAlignment.Leading);
        }

        private async void Inst_MiniRefreshRequested(object sender, EventArgs e)
        {
            // Only the first fill of an empty agenda jumps to today, so later refreshes keep the
            // agenda where the user left it.
            var navToTodayAgenda = ListViewModel.Events.Count == 0;
            await ListViewModel.UpdateEvents();
            this.calScroller.ScrollTo(0, cachedVOffset, new global::Microsoft.UI.Xaml.Controls.ScrollingScrollOptions(global::Microsoft.UI.Xaml.Controls.ScrollingAnimationMode.Disabled));
            if (navToTodayAgenda)
            {
                this.NavigateToAgendaDate(DateOnly.FromDateTime(DateTime.Today));
            }
        }

        private global::Astral.Core.Rendering.MiniMonthRenderer Renderer { get; set; }

        /// <summary>
        /// The throttled callback saves the offset, then queues the view model and canvas work on
        /// the control's dispatcher queue.
        /// </summary>
        private void calScroller_ViewChanged(global::Microsoft.UI.Xaml.Controls.ScrollView sender, object args)
        {
            throttleDispatcher.ThrottleAsync(async () =>
            {
                cachedVOffset = sender.VerticalOffset;

                this.DispatcherQueue.TryEnqueue(async () =>
                {
                    ViewModel.SetCurrentVerticalOffset(cachedVOffset);
                    //Render Calendar begin
                    var invalidationRequired = await this.ViewModel.LoadWeekEventsForVOffset(Renderer, cachedVOffset, calScroller.ActualHeight);
                    // The load reports whether new week data arrived; without it the canvas keeps
                    // its current drawing.
                    if (invalidationRequired)
                    {
                        vCanvasCtrl?.Invalidate();
                    }
                });
            });
        }
        /// <summary>
        /// Renderer is created in the Loaded handler, so this handler expects Loaded to have run.
        /// </summary>
        private void Canvas_PointerMoved(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            latestMousePoint = e.GetCurrentPoint(sender as global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl).Position;
            Renderer.SetMousePoint(latestMousePoint);
            lastMouseInteraction = DateTime.Now;

            cursorThrottle.ThrottleAsync(async () =>
            {
                base.DispatcherQueue.TryEnqueue(() =>
                {
                    if (RenderMouseBuffer && !Renderer.IsRendering)
                    {
                        // With DayWidth 40 and cursor X 200, the buffer runs from 120 to 280: two
                        // days on each side. A full-week render uses the whole week width instead.
                        double leftX = Renderer.RequiresFullWeekRender ? 0 : (latestMousePoint.X - (Renderer.DayWidth * 2));
                        // With WeekHeight 30 and cursor Y 100, the buffer spans 70 to 130: one
                        // week above and one below.
                        double topY = latestMousePoint.Y - Renderer.WeekHeight; //buffer zone on top
                        double rightX = Renderer.RequiresFullWeekRender ? Renderer.WeekWidth : leftX + (Renderer.DayWidth * 4);
                        double bottomY = topY + (Renderer.WeekHeight * 2); //buffer zone on bottom
                        (var rect, bool shouldInvalidate) = global::Astral.Core.Rendering.RenderUtils.CreateInvalidationRect(vCanvasCtrl, leftX, topY, rightX, bottomY);
                        if (shouldInvalidate)
                        {
                            vCanvasCtrl.Invalidate(rect);
                        }
                    }
                });
            });
        }

        #region 🌐⚙️ Canvas Control Event Infrastructure 📱
        /// <summary>
        /// IsRendering brackets the drawing loop, so pointer and timer invalidations are skipped
        /// while regions are drawn.
        /// </summary>
        private void OnRegionsInvalidated(global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs args)
        {
            Renderer.IsRendering = true;
            foreach (var region in args.InvalidatedRegions)
            {
                // Animation or Inertia counts as wheel or momentum scrolling, and that flag is
                // passed to every region's draw.
                var isWheelScrolling = this.calScroller.State == global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Animation
                    || this.calScroller.State == global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Inertia;
                Renderer.DrawRegion(sender, region, isWheelScrolling);
            }
            Renderer.IsRendering = false;
        }

        private void vCanvasCtrl_Tapped(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // The scroller-relative point is kept on the package, while the canvas-relative point
            // is used for hit testing.
            var scrollPos = e.GetPosition(calScroller);
            var pos = e.GetPosition(sender as global::Microsoft.UI.Xaml.FrameworkElement);
            var data = Renderer.FindPointerTarget(pos);
            data.ScrollPoint = scrollPos;

            this.HandlePrimaryPointerAction(data);
        }

        #endregion 🌐⚙️ Canvas Control Event Infrastructure 📱

        private void HandlePrimaryPointerAction(global::Astral.Core.Rendering.PointerDataPackage data)
        {
            if (data.Type == global::Astral.Core.Rendering.PointerTargetType.CalendarDay)
            {
                // MinValue means the hit had no real date.
                if (data.Date != DateOnly.MinValue)
                {
                    var selectedChanged = data.Date != core.DaySelected;
                    // Tapping the day that is already selected does nothing. Otherwise the core
                    // selection, agenda scroll, highlight and full repaint all update together.
                    if (selectedChanged)
                    {
                        this.core.SetNewDaySelected(data.Date, data.DateEvents);
                        this.NavigateToAgendaDate(data.Date);
                        this.Renderer.SelectedDateHighlight = data.Date;
                        vCanvasCtrl.Invalidate();
                    }
                }
            }
        }

        private void ScrollCalendarToToday()
        {
            var todayWeek = core.MiniWeeks.FirstOrDefault(week => (week as global::Astral.Core.Calendar.UI.CalendarWeek).ContainsToday);
            int weekDiff = 0;
            if (todayWeek != null)
            {
                // Subtracting one puts today's week on the second row, leaving the previous week
                // visible: index 30 scrolls 29 row heights.
                weekDiff = core.MiniWeeks.IndexOf(todayWeek) - 1;
            }
            else
            {
                // Fallback offset of 20 rows when no week contains today.
                weekDiff = 20;
                global::Astral.Data.Log.Logger.Log("ERROR: couldn't find today week");
            }

            var scrollTo = global::Astral.Core.Calendar.UI.Consts.UIConsts.MiniWeekRowHeight * weekDiff;
            global::Astral.Data.Log.Logger.Log($"Scroll to:{scrollTo}");
            this.calScroller.ScrollTo(0, scrollTo, new global::Microsoft.UI.Xaml.Controls.ScrollingScrollOptions(global::Microsoft.UI.Xaml.Controls.ScrollingAnimationMode.Disabled));
        }

        /// <summary>
        /// The renderer needs the canvas, so it is built here, along with the system accent
        /// colours. The calendar then scrolls to today, and the agenda scrolls to today only after
        /// its events have loaded.
        /// </summary>
        private async void MiniCal_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Renderer = new global::Astral.Core.Rendering.MiniMonthRenderer(vCanvasCtrl);

            var uiSettings = new Windows.UI.ViewManagement.UISettings();
            Renderer.AccentColor = uiSettings.GetColorValue(Windows.UI.ViewManagement.UIColorType.Accent);
            Renderer.DarkAccentColor = uiSettings.GetColorValue(Windows.UI.ViewManagement.UIColorType.AccentLight1);

            ScrollCalendarToToday();

            await this.ListViewModel.UpdateEvents();
            this.NavigateToAgendaDate(DateOnly.FromDateTime(DateTime.Today));
            agendaPanel = this.eventListView.ItemsPanelRoot as global::Microsoft.UI.Xaml.Controls.ItemsStackPanel;
        }

        private void Close_Clicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Astral.Core.Calendar.UI.CalUICore.Inst.CloseMiniCal();
        }

        private void AgendaEvent_Tapped(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // Taps whose DataContext is not an AgendaEvent are ignored.
            var eventComp = (sender as global::Microsoft.UI.Xaml.FrameworkElement).DataContext as global::Astral.Core.Calendar.UI.Events.AgendaEvent;
            if (eventComp != null)
            {
                // Selects the event for the calendar page, then switches the main window to its
                // event view.
                global::Astral.Core.Calendar.UI.CalUICore.Inst.SetSelectedEvent(eventComp, global::Astral.Data.Enums.PageEnum.Cal, null);
                (global::Microsoft.UI.Xaml.Application.Current as App).Window.NavigateToEventView(true);
            }
        }

        private void DispatcherTimer_Tick(object sender, object e)
        {
            // The scroll to the stored offset runs once, on the first tick only.
            if (firstTick)
            {
                firstTick = false;
                //set visible height for month growing upwards or downwards accordingly
                if (core.MonthlyMiniStoredVerticalOffset == 0)
                {
                    // A stored offset of 0 is replaced with 2000 before scrolling.
                    core.MonthlyMiniStoredVerticalOffset = 2000;
                    global::Astral.Data.Log.Logger.Log("First Tick set");
                }

                //On launch scroll to stored value
                global::Astral.Data.Log.Logger.Log($"Scroll to:{core.MonthlyMiniStoredVerticalOffset}");
                this.calScroller.ScrollTo(0, core.MonthlyMiniStoredVerticalOffset, new global::Microsoft.UI.Xaml.Controls.ScrollingScrollOptions(global::Microsoft.UI.Xaml.Controls.ScrollingAnimationMode.Disabled));
            }

            if (Renderer != null)
            {
                // Define the rectangle
                var curr = DateTime.Now;
                TimeSpan diff = curr.Subtract(lastMouseInteraction);
                // Repaints while the pointer moved in the last half second, or when the renderer
                // asked for a full redraw.
                if (diff.TotalSeconds < TimeToStopAnimSecs || (Renderer?.NeedsFullReRender ?? false))
                {
                    // Visible viewport in canvas coordinates: it starts at the current vertical
                    // offset and is one viewport tall.
                    Windows.Foundation.Rect rect = new Windows.Foundation.Rect(0, this.calScroller.VerticalOffset, this.vCanvasCtrl.ActualWidth, this.calScroller.ViewportHeight);
                    if (Renderer.IsRendering == false)
                    {
                        try
                        {
                            // Cleared before invalidating, so one request produces one repaint.
                            Renderer.NeedsFullReRender = false;
                            if (RenderMouseBuffer)
                            {
                                this.vCanvasCtrl.Invalidate();
                            }
                            else
                            {
                                this.vCanvasCtrl.Invalidate(rect);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Invalidation errors are logged and not rethrown, so the timer keeps
                            // running.
                            global::Astral.Data.Log.Logger.CaptureException(ex);
                        }
                    }
                }
            }
        }

        private void OpenMain_Clicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Astral.Core.Calendar.UI.CalUICore.Inst.RequestMainWindowOpen();
        }

        private void Today_Clicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Brings both the calendar and the agenda back to today.
            this.ScrollCalendarToToday();
            this.NavigateToAgendaDate(DateOnly.FromDateTime(DateTime.Today));
        }
    }
}

#pragma warning restore 1591, 0618, 1998
