/*
 * Shows CalUICore's week rows on a virtual canvas inside a scroller, drawn region by region by a
 * MonthlyRenderer created on the first Loaded. The canvas is as tall as all the rows and as wide
 * as the scroller. Scrolling updates the header month in MainCalendarViewModel, and event updates
 * or filter changes invalidate the canvas. Pointer moves redraw the rows near the pointer for
 * hover. The renderer maps each tap to an event or a day, which is passed to CalUICore.
 */
using System;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Rendering;
using Astral.Data.Enums;
using Astral.WinUI.ViewModels;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace Astral.WinUI.Views;

/// <summary>
/// The month grid: CalUICore's week rows drawn by MonthlyRenderer on a scrolling canvas. A tap on
/// an event opens it in the page's pane; a tap on a day selects it, and a day with more events than
/// its cell shows opens the day popup. The filter text hides events whose names don't match.
/// </summary>
public sealed partial class MonthlyViewExp : UserControl
{
    public CalUICore core { get; } = CalUICore.Inst;

    public MonthlyRenderer Renderer { get; private set; }

    public MainCalendarViewModel PageModel { get; } = new();

    public MonthlyViewExp()
    {
        InitializeComponent();
        Loaded += MonthlyViewExp_Loaded;
        core.EventsUpdated += (sender, e) => canvasCtrl.Invalidate();
        PageModel.PropertyChanged += (sender, e) =>
        {
            // Scrolling also raises PropertyChanged here for MonthDisplay and YearDisplay. Only
            // FilterText changes reach the renderer.
            if (e.PropertyName == nameof(MainCalendarViewModel.FilterText) && Renderer != null)
            {
                // An empty filter cancels filtering rather than setting an empty FilterString, so
                // every event shows again.
                if (string.IsNullOrEmpty(PageModel.FilterText))
                {
                    Renderer.CancelFiltering();
                }
                else
                {
                    Renderer.FilterString = PageModel.FilterText;
                }

                canvasCtrl.Invalidate();
            }
        };
    }

    private void MonthlyViewExp_Loaded(object sender, RoutedEventArgs e)
    {
        // ??= keeps one renderer across repeated Loaded events, since a control is loaded again
        // each time it re-enters the tree. The accent colours, canvas height and scroll position
        // are still redone every time.
        Renderer ??= new MonthlyRenderer(canvasCtrl) { WeekHeight = (int)UIConsts.WeekRowHeight };
        var uiSettings = new Windows.UI.ViewManagement.UISettings();
        Renderer.AccentColor = uiSettings.GetColorValue(Windows.UI.ViewManagement.UIColorType.Accent);
        Renderer.DarkAccentColor = uiSettings.GetColorValue(Windows.UI.ViewManagement.UIColorType.AccentLight1);
        // One row height per week: for example, 60 weeks with 100-pixel rows give a 6000-pixel
        // canvas.
        canvasCtrl.Height = core.Weeks.Count * UIConsts.WeekRowHeight;
        ResizeToScroller();
        ScrollToToday();
    }

    private void ResizeToScroller()
    {
        // Before layout the scroller's ActualWidth is 0. Sizing then waits for
        // Scroller_SizeChanged.
        if (Renderer == null || scroller.ActualWidth <= 0)
        {
            return;
        }

        // CalUICore's ControlWidth, the renderer's row width and the canvas width are all kept
        // equal to the scroller width.
        core.ControlWidth = scroller.ActualWidth;
        Renderer.WeekWidth = (int)scroller.ActualWidth;
        canvasCtrl.Width = scroller.ActualWidth;
        canvasCtrl.Invalidate();
    }

    private void ScrollToToday()
    {
        // FindIndex gives -1 when no week contains today. Max(0, ...) then scrolls to the top, as
        // it also does when today is in row 0. For index 10 the offset is 9 rows, and true makes
        // the jump without animation.
        var todayIndex = core.Weeks.FindIndex(w => w.ContainsToday);
        // Today's week is the second row, so the week before stays in view.
        scroller.ChangeView(null, Math.Max(0, todayIndex - 1) * UIConsts.WeekRowHeight, null, true);
    }

    private void Today_Click(object sender, RoutedEventArgs e) => ScrollToToday();

    private void Scroller_SizeChanged(object sender, SizeChangedEventArgs e) => ResizeToScroller();

    /// <summary>
    /// MainCalendarViewModel turns this offset into the month of the second visible row.
    /// </summary>
    private void Scroller_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e) =>
        PageModel.SetCurrentVerticalOffset(scroller.VerticalOffset, UIConsts.WeekRowHeight);

    private void Canvas_RegionsInvalidated(CanvasVirtualControl sender, CanvasRegionsInvalidatedEventArgs args)
    {
        if (Renderer == null)
        {
            return;
        }

        // Set for the whole batch of regions, so Canvas_PointerMoved skips hover updates while
        // drawing is under way.
        Renderer.IsRendering = true;
        foreach (var region in args.InvalidatedRegions)
        {
            Renderer.DrawRegion(sender, region, false);
        }

        Renderer.IsRendering = false;
    }

    private void Canvas_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (Renderer == null || Renderer.IsRendering)
        {
            return;
        }

        // The position is in canvas coordinates, which include the scrolled-away part. The band
        // below spans one row height on each side: with 100-pixel rows, a pointer at y = 250
        // redraws y 150 to 350.
        var point = e.GetCurrentPoint(canvasCtrl).Position;
        Renderer.SetMousePoint(point);
        // Redraws the rows around the pointer, so hover follows it.
        var (rect, found) = RenderUtils.CreateInvalidationRect(canvasCtrl, 0, point.Y - Renderer.WeekHeight, Renderer.WeekWidth, point.Y + Renderer.WeekHeight);
        if (found)
        {
            canvasCtrl.Invalidate(rect);
        }
    }

    private void Canvas_Tapped(object sender, TappedRoutedEventArgs e)
    {
        if (Renderer == null)
        {
            return;
        }

        var data = Renderer.FindPointerTarget(e.GetPosition(canvasCtrl));
        if (data.Type == PointerTargetType.Event)
        {
            // The selection is tagged with MonthView as the page it came from.
            core.SetSelectedEvent(data.Event, PageEnum.MonthView);
        }
        else if (data.Type == PointerTargetType.CalendarDay && data.Date != DateOnly.MinValue)
        {
            // A DateOnly.MinValue date from the renderer is dropped by the check above, so only a
            // real day is selected.
            core.SetNewDaySelected(data.Date, data.DateEvents);
            // The popup opens only when the day holds more events than DayEventMaxRows. With a
            // limit of 4, a day with 5 events opens it and a day with 4 does not.
            if (data.DateEvents.Count > UIConsts.DayEventMaxRows)
            {
                dayPopup.IsOpen = true;
            }
        }
    }
}
