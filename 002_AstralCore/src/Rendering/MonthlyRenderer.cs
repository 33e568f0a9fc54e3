/*
 * Holds the shared month-grid renderer and its helpers. MonthlyRenderer turns the visible part of
 * a CanvasVirtualControl into week rows from CalUICore.Inst.Weeks: DrawRegion picks the
 * overlapping rows, and DrawWeek draws the grid, date labels and events of each one. Virtual hooks
 * let MiniMonthRenderer swap in compact layouts. Hover is resolved during drawing from
 * MouseLocation and stored in hoveringEvent and CurrentDateHighlight, so SetMousePoint and a
 * redraw must come before FindPointerTarget can report an event. A text filter narrows which
 * events are drawn, and RenderUtils clamps invalidation rectangles and formats them for logging.
 */
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Services;
using Astral.Data.Log;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Microsoft.UI;
using Microsoft.UI.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;

namespace Astral.Core.Rendering
{
    /// <summary>
    /// Hit-test result of FindPointerTarget. Type Event carries Event, and Type Day carries Date
    /// and that day's events; the fields for the other case keep their defaults.
    /// </summary>
    public class PointerDataPackage
    {
        public PointerTargetType Type { get; set; }

        public CalendarEvent Event { get; set; }

        public Point Pointer { get; set; }
        /// <summary>
        /// Neither FindPointerTarget here fills ScrollPoint.
        /// </summary>
        public Point ScrollPoint { get; set; }

        /// <summary>
        /// MinValue and an empty list are the defaults left when the target is an event.
        /// </summary>
        public DateOnly Date { get; set; } = DateOnly.MinValue;
        public List<CalendarEvent> DateEvents { get; set; } = new List<CalendarEvent>();
    }

    /// <summary>
    /// Shared, mutable layout values in pixels. The Mini values serve the tray renderer, and the
    /// two booleans switch on debug drawing.
    /// </summary>
    public class RenderConsts
    {
        public static float BoundaryStrokeThickness = 1;

        public static float EventHeight = 28;
        public static float EventContainerTopMargin = 28;
        public static bool ShowRenderRect = false;
        public static bool DrawRegionColors = false;

        public static float MiniEventContainerTopMargin = 18;
        public static float MiniEventHeight = 16;
        /// <summary>
        /// One day column of the tray, computed once from the tray width when the class is
        /// initialized.
        /// </summary>
        public static double MiniDayWidth = UIConsts.MiniTrayWidth / UIConsts.DaysInWeek;
    }

    public partial class MonthlyRenderer : IDisposable
    {
        /// <summary>
        /// Within this class, FilterEnabled is switched on only by the FilterString setter and
        /// switched off only by CancelFiltering.
        /// </summary>
        protected bool FilterEnabled = false;
        protected string filterString;
        public bool NeedsFullReRender { get; set; } = false;
        /// <summary>
        /// Every assignment asks for a full re-render, even one that repeats the same text. A
        /// non-empty value turns filtering on, while an empty one leaves FilterEnabled as it was
        /// and makes IsFiltering false.
        /// </summary>
        public string FilterString
        {
            get => filterString;
            set
            {
                this.filterString = value;
                this.NeedsFullReRender = true;

                if (!string.IsNullOrEmpty(this.filterString) && !this.FilterEnabled)
                {
                    this.FilterEnabled = true;
                }
            }
        }

        /// <summary>
        /// Filtering needs both the flag and a non-empty string.
        /// </summary>
        public bool IsFiltering => this.FilterEnabled && !string.IsNullOrEmpty(this.FilterString);
        /// <summary>
        /// Clearing through the setter also sets NeedsFullReRender, so the grid is redrawn without
        /// the filter.
        /// </summary>
        public void CancelFiltering()
        {
            this.FilterEnabled = false;
            this.FilterString = string.Empty;
        }

        protected CanvasVirtualControl canvas;
        public bool IsRendering { get; set; } = false;

        public Color AccentColor;
        public Color DarkAccentColor;
        public Color TextColor;
        protected Color EventBGColor;
        protected Color EventBGHighlight;
        /// <summary>
        /// Pointer position in canvas coordinates, read by every hit test during drawing.
        /// </summary>
        protected Point MouseLocation;

        /// <summary>
        /// CurrentDateHighlight follows the hovered date; SelectedDateHighlight is compared against
        /// dates by the mini renderer.
        /// </summary>
        protected DateOnly? CurrentDateHighlight { get; set; } = null;
        public DateOnly? SelectedDateHighlight { get; set; } = null;

        public virtual int WeekWidth { get; set; }
        /// <summary>
        /// True when the hovered event is multi-day and wider than two day columns; e.g. with
        /// DayWidth 100, a 250 px bar qualifies and a 200 px bar does not.
        /// </summary>
        public bool RequiresFullWeekRender
        {
            get
            {
                return this.hoveringEvent?.IsMultiDay == true && this.hoveringEvent?.MultiDayEventWidth > this.DayWidth * 2;
            }
        }

        /// <summary>
        /// Integer division: a WeekWidth of 700 and one of 705 both give 100.
        /// </summary>
        public int DayWidth => WeekWidth / UIConsts.DaysInWeek;

        /// <summary>
        /// Only stores the point; hover results change on the next draw of the affected rows.
        /// </summary>
        public void SetMousePoint(Point mousePoint)
        {
            MouseLocation = mousePoint;
        }

        public virtual int WeekHeight { get; set; }

        /// <summary>
        /// Uses the same clamping as the mini version, but over CalUICore.Inst.Weeks, and a
        /// negative Y maps to row 0. The event branch reports whatever hoveringEvent the last event
        /// pass left, so it reflects the last drawn mouse position rather than p itself.
        /// </summary>
        public virtual PointerDataPackage FindPointerTarget(Point p)
        {
            var pdp = new PointerDataPackage();
            pdp.Pointer = p;

            int row = Math.Min(CalUICore.Inst.Weeks.Count - 1, (int)(p.Y / this.WeekHeight));
            row = Math.Max(0, row);
            int col = (int)(p.X / DayWidth);
            col = Math.Min(Math.Max(0, col), 6);

            var week = CalUICore.Inst.Weeks[row];
            var calDate = week.CalendarDates[col];
            if (hoveringEvent != null)
            {
                pdp.Type = PointerTargetType.Event;
                pdp.Event = hoveringEvent;
            }
            else
            {
                pdp.Type = PointerTargetType.Day;
                pdp.Date = calDate.DateOnlyStart;
                pdp.DateEvents = week.GetDayEvents(col);
            }
            return pdp;
        }

        /// <summary>
        /// Visits rows from one above the region's top to one below its bottom, skipping indices
        /// outside the week list.
        /// </summary>
        public virtual void DrawRegion(CanvasVirtualControl sender, Rect region, bool useEffects)
        {
            Color bgColor;
            Color lineColor;
            bool checkForMouse = true;

            if (RenderConsts.DrawRegionColors)
            {
                bgColor = RegionColors[counter];
                lineColor = LineColors[counter];
                counter++;

                if (counter >= RegionColors.Count)
                {
                    counter = 0;
                }
            }
            else
            {
                bgColor = Colors.Transparent;
                lineColor = Color.FromArgb(85, 105, 105, 105);
            }

            double startX = region.X;
            int startingPoint = ((int)(region.Y / WeekHeight) - 1) * WeekHeight;
            double endX = region.X + region.Width;
            int endPoint = ((int)((region.Y + region.Height) / WeekHeight) + 1) * WeekHeight;
            int weekCount = CalUICore.Inst.Weeks.Count;

            // With ApplyFX the rows are first recorded into a command list, and the whole result
            // is then drawn through a 5-unit Gaussian blur. This path draws antialiased, while the
            // plain path draws aliased.
            if (this.ApplyFX)
            {
                var commandList = new CanvasCommandList(sender);
                using (var ds = sender.CreateDrawingSession(region))
                {
                    using (CanvasDrawingSession drawSession = commandList.CreateDrawingSession())
                    {
                        drawSession.Antialiasing = CanvasAntialiasing.Antialiased;
                        drawSession.Clear(bgColor);

                        for (int baseYValue = startingPoint; baseYValue <= endPoint; baseYValue += WeekHeight)
                        {
                            int weekIndx = baseYValue / WeekHeight;
                            if (weekIndx >= 0 && weekIndx < weekCount)
                            {
                                DrawWeek(drawSession, CalUICore.Inst.Weeks[baseYValue / WeekHeight], (int)startX, baseYValue, weekIndx, bgColor, lineColor, checkForMouse, region);
                            }
                        }//for
                    }

                    var gEffect = new GaussianBlurEffect
                    {
                        Source = commandList,
                        BlurAmount = 5f
                    };
                    ds.DrawImage(gEffect);
                }
            }
            else
            {
                using (var ds = sender.CreateDrawingSession(region))
                {
                    ds.Antialiasing = CanvasAntialiasing.Aliased;
                    ds.Clear(bgColor);

                    for (int baseYValue = startingPoint; baseYValue <= endPoint; baseYValue += WeekHeight)
                    {
                        int weekIndx = baseYValue / WeekHeight;
                        if (weekIndx >= 0 && weekIndx < weekCount)
                        {
                            DrawWeek(ds, CalUICore.Inst.Weeks[baseYValue / WeekHeight], (int)startX, baseYValue, weekIndx, bgColor, lineColor, checkForMouse, region);
                        }
                    }//for
                }//using
            }
        }//func

        #region CanvasVirtual

        /// <summary>
        /// Events are laid out in week-local coordinates on an offscreen target one row in size,
        /// then composited at baseYValue. The same pass updates hoveringEvent, so hover state
        /// changes only when a row is drawn with checkForMouse set.
        /// </summary>
        protected virtual void DrawWeekEvents(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            if (!week.LoadedEvents)
            {
                return;
            }

            using (var rt = new CanvasRenderTarget(this.canvas, WeekWidth, WeekHeight, canvas.Dpi))
            {
                using (var ds = rt.CreateDrawingSession())
                {
                    ds.Clear(Colors.Transparent);
                    bool hoveringEventFound = false;

                    // While filtering, only events whose EventName contains the filter text,
                    // ignoring case, are drawn; events with no name are skipped.
                    foreach (CalendarEvent calE in week.SortedDateEvents.Where(e => !this.IsFiltering || e.EventName?.Contains(this.FilterString, StringComparison.OrdinalIgnoreCase) == true))
                    {
                        Rect eventRect = calE.IsFullOrMultiDay ? new Rect(calE.XAxis, calE.YAxis + RenderConsts.EventContainerTopMargin, calE.MultiDayEventWidth, RenderConsts.EventHeight) :
                                                                new Rect(calE.XAxis, calE.YAxis + RenderConsts.EventContainerTopMargin, calE.EventWidth, RenderConsts.EventHeight);
                        bool hovering = false;
                        // Only the first event in sorted order that contains the pointer becomes
                        // the hover target, even if later events overlap it.
                        if (checkForMouse && !hoveringEventFound)
                        {
                            // The hit rectangle adds baseYValue because event positions are local
                            // to the row, while MouseLocation is in canvas coordinates.
                            var checkRect = calE.IsFullOrMultiDay ? new Rect(calE.XAxis, calE.YAxis + RenderConsts.EventContainerTopMargin + baseYValue, calE.MultiDayEventWidth, RenderConsts.EventHeight) :
                                                                    new Rect(calE.XAxis, calE.YAxis + RenderConsts.EventContainerTopMargin + baseYValue, calE.EventWidth, RenderConsts.EventHeight);
                            if (checkRect.Contains(MouseLocation))
                            {
                                hovering = true;
                                hoveringEventFound = true;
                                this.hoveringEvent = calE;
                            }
                        }

                        if (calE.IsFullOrMultiDay)
                        {
                            // An event that starts after the week's start shows Name; one carried
                            // over from an earlier week shows EventName.
                            var startingThisWeek = (week.WeekStartDT < calE.StartDateTime);
                            ds.FillRectangle(eventRect, calE.AllDayResponseFillColor);
                            // Inset by half a pixel and shrunk by one so the 0.75 px border stays
                            // inside the filled bar; the width is floored at 0 for very narrow
                            // bars.
                            var trueRect = new Rect((eventRect.X + 0.5), (eventRect.Y + .5),
                                                     Math.Max((eventRect.Width - 1), 0),
                                                     (eventRect.Height - 1));
                            ds.DrawRectangle(trueRect, hovering ? Colors.WhiteSmoke : calE.ColorDarkObj, .75f);

                            var textLayout = new CanvasTextLayout(this.canvas, startingThisWeek ? calE.Name : calE.EventName, this.hg, Math.Max((float)calE.MultiDayEventWidth - 5, 0), RenderConsts.EventHeight);
                            ds.DrawTextLayout(textLayout, (float)calE.XAxis + 5, (float)calE.YAxis + RenderConsts.EventContainerTopMargin, calE.MultiDayTextColorObj);
                        }
                        else
                        {
                            // Timed events first get a 6 px response dot, then the event
                            // background, which is highlighted while hovered. The title starts 23
                            // px in, and its box is 28 px narrower than the event but at least 5
                            // px wide.
                            ds.FillCircle((float)calE.XAxis + 12, (float)calE.YAxis + 43, 6, calE.AllDayResponseFillColor);
                            ds.FillRectangle(eventRect, hovering ? this.EventBGHighlight : this.EventBGColor);

                            var textLayout = new CanvasTextLayout(this.canvas, calE.Name, this.hg, Math.Max(5, (float)calE.EventWidth - 28), RenderConsts.EventHeight);
                            ds.DrawTextLayout(textLayout, (float)calE.XAxis + 23, (float)calE.YAxis + RenderConsts.EventContainerTopMargin, calE.MultiDayTextColorObj);

                        }
                    }


                    // If this hovered row has no event under the pointer, the previous hover
                    // target is cleared; rows drawn without checkForMouse leave it as it was.
                    if (checkForMouse && !hoveringEventFound && this.hoveringEvent != null)
                    {
                        this.hoveringEvent = null;
                    }
                }

                if (RenderConsts.ShowRenderRect)
                {
                    drawSession.DrawRectangle(drawRegion, Colors.Red, 1);
                }

                drawSession.DrawImage(rt, 0, (float)baseYValue);
            }
        }//func

        /// <summary>
        /// Draws a top line and seven column dividers that start 5 px below the row top, then runs
        /// a row hit test whose result gates the row's day and event hover checks.
        /// </summary>
        protected virtual bool DrawWeekBoundary(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color lineColor, bool checkForMouse)
        {
            drawSession.DrawLine(1, (float)baseYValue, WeekWidth - 1, baseYValue, lineColor, 2);

            var colWidthX = WeekWidth / UIConsts.DaysInWeek;
            for (int i = 1; i <= UIConsts.DaysInWeek; i++)
            {
                // 5 px headroom for the weekday names
                drawSession.DrawLine(colWidthX * i, baseYValue + 5, colWidthX * i, baseYValue + WeekHeight + 5, lineColor, 2);
            }

            var weekRect = new Rect(1, baseYValue, WeekWidth - 1, WeekHeight - 1);

            return weekRect.Contains(this.MouseLocation);
        }

        /// <summary>
        /// Draws the grid first, then the labels, then the event layer, so events paint over the
        /// lines; the boundary's hover result is passed on as checkForMouse.
        /// </summary>
        protected virtual void DrawWeek(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            var foundWeek = this.DrawWeekBoundary(drawSession, week, baseXValue, baseYValue, weekIndex, lineColor, checkForMouse);

            int j = 0;
            foreach (var dt in week.CalendarDates)
            {
                DrawWeekDay(drawSession, dt, baseXValue, baseYValue, j++, foundWeek, drawRegion);
            }

            DrawWeekEvents(drawSession, week, baseXValue, baseYValue, weekIndex, bgColor, lineColor, foundWeek, drawRegion);
        }

        /// <summary>
        /// Only the first column shows the month with the day number. The first of a month uses the
        /// hf format and the dark accent color, and a hovered date takes the dark accent and
        /// becomes CurrentDateHighlight.
        /// </summary>
        protected virtual void DrawWeekDay(CanvasDrawingSession drawSession, CalendarDate date, int baseXValue, int baseYValue, int dateIndex, bool checkForMouse, Rect drawRegion)
        {
            try
            {
                var dayRect = new Rect(dateIndex * this.DayWidth, baseYValue, this.DayWidth, this.WeekHeight);

                var dayText = dateIndex == 0 ? date.DayWithMonth : date.Day;
                var dtFormat = date.DateOnlyStart.Day == 1 ? this.hf : hd;

                var foundDate = checkForMouse && dayRect.Contains(this.MouseLocation);
                var dateTextColor = date.DateOnlyStart.Day == 1 || foundDate ? this.DarkAccentColor : this.TextColor;

                if (foundDate)
                {
                    this.CurrentDateHighlight = date.DateOnlyStart;
                }
                var dateTextPoint = new Vector2(7 + (dateIndex * WeekWidth / UIConsts.DaysInWeek), baseYValue + 13);
                drawSession.DrawText(dayText, dateTextPoint, dateTextColor, dtFormat);

                // Today gets a 3 px accent border; this version draws no selected-date outline.
                if (date.IsToday)
                {
                    drawSession.DrawRectangle(dayRect, this.AccentColor, 3);
                }

                // Overflow text is centered in the column, 13 px above the row bottom.
                if (date.HasOverflowEvents)
                {
                    var moreTextPoint = new Vector2((dateIndex + .5f) * WeekWidth / UIConsts.DaysInWeek, baseYValue + WeekHeight - 13);
                    drawSession.DrawText(date.OverflowText, moreTextPoint, Colors.WhiteSmoke, this.he);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the rest of the row still draws.
                Logger.CaptureException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Debug palettes for DrawRegionColors. counter indexes both lists, so LineColors needs at
        /// least as many entries as RegionColors.
        /// </summary>
        protected readonly List<Color> RegionColors = new()
        {
            Color.FromArgb(255, 0, 120, 215),
        };

        protected readonly List<Color> LineColors = new()
        {
            Color.FromArgb(255, 0, 120, 215),
        };

        protected DateTime dt;
        protected CanvasTextFormat hd;
        protected CanvasTextFormat he;
        protected CanvasTextFormat hf;
        protected CanvasTextFormat hg;
        /// <summary>
        /// ApplyFX selects the blurred drawing path in DrawRegion.
        /// </summary>
        public bool ApplyFX = false;
        protected int counter = 0;

        protected bool disposedValue;

        /// <summary>
        /// Written while events are drawn, and read by FindPointerTarget and
        /// RequiresFullWeekRender.
        /// </summary>
        public CalendarEvent hoveringEvent;

        /// <summary>
        /// disposedValue makes repeat calls do nothing, and disposing only drops the canvas
        /// reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.canvas = null;
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            // Tells the runtime that no finalizer needs to run for this instance.
            GC.SuppressFinalize(this);
        }
    }//class 

    public static class RenderUtils
    {
        /// <summary>
        /// Clamps the corners to the canvas: a start below 0 becomes 0, and an end beyond
        /// ActualWidth or ActualHeight is cut back; e.g. startX -20 and endX 5000 on an 800-wide
        /// canvas give X 0 and width 800. On an exception, the default empty Rect is returned with
        /// false.
        /// </summary>
        public static (Rect, bool) CreateInvalidationRect(CanvasVirtualControl canvas, double startX, double startY, double endX, double endY)
        {
            bool found = false;
            Rect rect = new Rect();
            try
            {
                Point pStart = new Point();
                Point pEnd = new Point();

                pStart.X = Math.Max(startX, 0);
                pStart.Y = Math.Max(startY, 0);
                pEnd.X = Math.Min(endX, canvas.ActualWidth);
                pEnd.Y = Math.Min(endY, canvas.ActualHeight);

                rect = new Rect(pStart, pEnd);
                found = true;
            }
            catch (Exception ex)
            {
                Logger.CaptureException(ex);
            }

            return (rect, found);
        }

        /// <summary>
        /// Rounds to whole pixels with Math.Round's default round-to-even rule; e.g. X 10.4, Y
        /// 20.6, width 100.2 and height 50.5 give "10,21  /  100 x 50".
        /// </summary>
        public static string DescribeRect(Rect rect)
        {
            return $"{Math.Round(rect.X, 0)},{Math.Round(rect.Y)}  /  {Math.Round(rect.Width)} x {Math.Round(rect.Height)}";
        }
    }
}
