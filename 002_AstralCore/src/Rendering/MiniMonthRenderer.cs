/*
 * Draws the compact month grid used in the mini tray. It reuses the weekly drawing pipeline of
 * MonthlyRenderer, but sizes rows by the mini tray constants and reads CalUICore.Inst.MiniWeeks
 * instead of the full week list. DrawRegion walks the week rows that overlap the invalidated
 * region and calls DrawWeek for each one. DrawWeek draws the row grid, then every date label, then
 * the row's events through an offscreen target. Hover comes from MouseLocation, set earlier
 * through SetMousePoint, and FindPointerTarget maps a point back to a row and column of the same
 * mini week list.
 */
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Core.Services;
using Astral.Data.Log;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Microsoft.UI;
using Microsoft.UI.Text;
using System;
using System.Linq;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;

namespace Astral.Core.Rendering
{
    public class MiniMonthRenderer : MonthlyRenderer
    {
        #region Properties
        /// <summary>
        /// Row width and height come from the mini tray constants; the base DayWidth divides this
        /// width by the days in a week with integer division.
        /// </summary>
        public override int WeekWidth { get; set; } = (int)UIConsts.MiniTrayWidth;
        public override int WeekHeight { get; set; } = (int)UIConsts.MiniWeekRowHeight;

        /// <summary>
        /// Plain date label format; NoPixelSnap lets glyphs sit at fractional positions instead of
        /// being snapped to whole pixels.
        /// </summary>
        protected CanvasTextFormat DateTextFormat = new CanvasTextFormat
        {
            HorizontalAlignment = CanvasHorizontalAlignment.Left,
            VerticalAlignment = CanvasVerticalAlignment.Bottom,
            FontSize = 14,
            Options = CanvasDrawTextOptions.NoPixelSnap
        };

        /// <summary>
        /// Same as the plain date format but bold; DrawWeekDay picks it for the first day of a
        /// month.
        /// </summary>
        protected CanvasTextFormat BoldDateTextFormat = new CanvasTextFormat
        {
            HorizontalAlignment = CanvasHorizontalAlignment.Left,
            VerticalAlignment = CanvasVerticalAlignment.Bottom,
            FontSize = 14,
            FontWeight = FontWeights.Bold,
            Options = CanvasDrawTextOptions.NoPixelSnap
        };

        /// <summary>
        /// Centered 9 pt format for a date's overflow text, drawn at the middle of the day column.
        /// </summary>
        protected CanvasTextFormat OverflowTextFormat = new CanvasTextFormat
        {
            HorizontalAlignment = CanvasHorizontalAlignment.Center,
            VerticalAlignment = CanvasVerticalAlignment.Bottom,
            FontSize = 9,
            FontWeight = FontWeights.Bold,
            Options = CanvasDrawTextOptions.NoPixelSnap
        };

        /// <summary>
        /// Event titles stay on one line and are clipped to their layout box; names longer than the
        /// box are cut at a character boundary and end with an ellipsis.
        /// </summary>
        protected CanvasTextFormat EventTextFormat = new CanvasTextFormat
        {
            HorizontalAlignment = CanvasHorizontalAlignment.Left,
            VerticalAlignment = CanvasVerticalAlignment.Bottom,
            FontSize = 10,
            FontWeight = FontWeights.Normal,
            Options = CanvasDrawTextOptions.Clip,
            WordWrapping = CanvasWordWrapping.NoWrap,
            TrimmingSign = CanvasTrimmingSign.Ellipsis,
            TrimmingGranularity = CanvasTextTrimmingGranularity.Character
        };
        #endregion

        #region Constructor
        public MiniMonthRenderer(CanvasVirtualControl canvas) : base(canvas)
        {

        }
        #endregion

        #region overrides
        /// <summary>
        /// Unlike the base version there is no blur branch: rows are always drawn straight into the
        /// region's session with aliasing off. The row range is widened by one row above and below;
        /// e.g. with a WeekHeight of 50 and a region at Y 120 with height 60, startingPoint is (2 -
        /// 1) * 50 = 50 and endPoint is (3 + 1) * 50 = 200, so rows 1 to 4 are visited.
        /// </summary>
        public override void DrawRegion(CanvasVirtualControl sender, Rect region, bool useEffects)
        {
            Color bgColor;
            Color lineColor;
            bool checkForMouse = true;

            // Debug mode tints each region with the next palette entry, advancing counter once per
            // call and wrapping at the end of the list.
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
                // Otherwise the grid lines use a translucent gray over a transparent background.
                lineColor = Color.FromArgb(85, 105, 105, 105);
            }

            double startX = region.X;
            int startingPoint = ((int)(region.Y / WeekHeight) - 1) * WeekHeight;
            double endX = region.X + region.Width;
            int endPoint = ((int)((region.Y + region.Height) / WeekHeight) + 1) * WeekHeight;
            int weekCount = CalUICore.Inst.MiniWeeks.Count;

            using (CanvasDrawingSession ds = sender.CreateDrawingSession(region))
            {
                ds.Antialiasing = CanvasAntialiasing.Aliased;
                ds.Clear(bgColor);

                for (int baseYValue = startingPoint; baseYValue <= endPoint; baseYValue += WeekHeight)
                {
                    int weekIndx = baseYValue / WeekHeight;
                    // Rows outside the mini week list are skipped, such as row -1 when the region
                    // starts in the top row.
                    if (weekIndx >= 0 && weekIndx < weekCount)
                    {
                        DrawWeek(ds, CalUICore.Inst.MiniWeeks[baseYValue / WeekHeight] as CalendarWeek, (int)startX, baseYValue, weekIndx, bgColor, lineColor, checkForMouse, region);
                    }
                }//for
            }//using
        }//func

        /// <summary>
        /// Events are drawn into an offscreen target the size of one row, using each event's
        /// week-local XAxisMini and YAxisMini, and the finished image is placed at x 0 and the
        /// row's baseYValue. Unlike the base version this pass applies no filter and does no hover
        /// test, so it does not change hoveringEvent.
        /// </summary>
        protected override void DrawWeekEvents(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            // Weeks whose events have not loaded get no event layer; the grid and date labels are
            // still drawn.
            if (!week.LoadedEvents)
            {
                return;
            }

            using (var rt = new CanvasRenderTarget(this.canvas, WeekWidth, WeekHeight, canvas.Dpi))
            {
                using (var ds = rt.CreateDrawingSession())
                {
                    ds.Clear(Colors.Transparent);

                    foreach (CalendarEvent calE in week.SortedDateEvents)
                    {
                        // Full-day and multi-day events span their precomputed mini width, and all
                        // other events take exactly one day column. Both sit below the top margin,
                        // which leaves room for the date label.
                        Rect eventRect = calE.IsFullOrMultiDay ? new Rect(calE.XAxisMini, calE.YAxisMini + RenderConsts.MiniEventContainerTopMargin, calE.MiniMultiDayEventWidth, RenderConsts.MiniEventHeight) :
                                                                new Rect(calE.XAxisMini, calE.YAxisMini + RenderConsts.MiniEventContainerTopMargin, RenderConsts.MiniDayWidth, RenderConsts.MiniEventHeight);

                        if (calE.IsFullOrMultiDay)
                        {
                            ds.FillRectangle(eventRect, calE.ColorClassicObj);

                            var textLayout = new CanvasTextLayout(this.canvas, calE.EventName, EventTextFormat, (float)calE.MiniMultiDayEventWidth, RenderConsts.MiniEventHeight);
                            ds.DrawTextLayout(textLayout, (float)calE.XAxisMini + 3, (float)calE.YAxisMini + RenderConsts.MiniEventContainerTopMargin, calE.MultiDayTextColorObj);

                        }
                        else
                        {
                            // Timed events first get a 4 px strip in the response fill color at
                            // their left edge, then the event background over the event rectangle;
                            // the title starts 7 px in, and its box is 12 px narrower than a day
                            // column.
                            ds.FillRectangle(new Rect(calE.XAxisMini, calE.YAxisMini + RenderConsts.MiniEventContainerTopMargin, 4, RenderConsts.MiniEventHeight), calE.AllDayResponseFillColor);
                            ds.FillRectangle(eventRect, this.EventBGColor);

                            var textLayout = new CanvasTextLayout(this.canvas, calE.EventName, EventTextFormat, (float)RenderConsts.MiniDayWidth - 12, RenderConsts.MiniEventHeight);
                            ds.DrawTextLayout(textLayout, (float)calE.XAxisMini + 7, (float)calE.YAxisMini + RenderConsts.MiniEventContainerTopMargin, calE.MultiDayTextColorObj);
                        }
                    }
                }

                // Debug outline of the whole invalidated region, drawn on the target session
                // beneath this row's event image.
                if (RenderConsts.ShowRenderRect)
                {
                    drawSession.DrawRectangle(drawRegion, Colors.Red, 1);
                }
                drawSession.DrawImage(rt, 0, (float)baseYValue);
            }
        }//func

        /// <summary>
        /// Row and column are clamped into the grid, so a Y past the last row resolves to the last
        /// mini week and an X past the right edge resolves to column 6; e.g. with DayWidth 40, X
        /// 500 gives 12, which is clamped to 6. An event result depends on hoveringEvent, the field
        /// shared with the base class, which the mini event pass does not set; otherwise the date
        /// and that column's events are returned.
        /// </summary>
        public override PointerDataPackage FindPointerTarget(Point p)
        {
            var pdp = new PointerDataPackage
            {
                Pointer = p
            };

            int row = Math.Min(CalUICore.Inst.MiniWeeks.Count - 1, (int)(p.Y / this.WeekHeight));
            row = Math.Max(0, row);
            int col = (int)(p.X / DayWidth);
            col = Math.Min(Math.Max(0, col), 6);

            var week = CalUICore.Inst.MiniWeeks[row] as CalendarWeek;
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
        /// Draws a 2 px line across the top of the row and a vertical divider at the right edge of
        /// each of the seven columns. It then reports whether MouseLocation lies in the row, and
        /// that result becomes the checkForMouse flag for the row's days and events.
        /// </summary>
        protected override bool DrawWeekBoundary(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color lineColor, bool checkForMouse)
        {
            drawSession.DrawLine(1, baseYValue, WeekWidth - 1, baseYValue, lineColor, 2);

            // Integer division: with a WeekWidth of 300 the columns are 42 px wide, and the last
            // divider falls at 294, not 300.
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
        /// Order matters here. The boundary pass runs first because its hover result gates the
        /// per-day and per-event mouse checks, and events are drawn last so their layer sits above
        /// the grid and date labels.
        /// </summary>
        protected override void DrawWeek(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue, int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            var foundWeek = this.DrawWeekBoundary(drawSession, week, baseXValue, baseYValue, weekIndex, lineColor, checkForMouse);

            int j = 0;
            foreach (var dt in week.CalendarDates)
            {
                // j gives the column index, 0 to 6, of each date in the week.
                DrawWeekDay(drawSession, dt, baseXValue, baseYValue, j++, foundWeek, drawRegion);
            }

            DrawWeekEvents(drawSession, week, baseXValue, baseYValue, weekIndex, bgColor, lineColor, foundWeek, drawRegion);
        }

        /// <summary>
        /// The label position uses dateIndex * WeekWidth / 7 in integer arithmetic, while the day
        /// rectangle uses dateIndex * DayWidth, so the two can differ by a pixel or two; e.g. with
        /// WeekWidth 300, column 3 puts the label at 1 + 128 and the rectangle at 126.
        /// </summary>
        protected override void DrawWeekDay(CanvasDrawingSession drawSession, CalendarDate date, int baseXValue, int baseYValue, int dateIndex, bool checkForMouse, Rect drawRegion)
        {
            try
            {
                var dayRect = new Rect(dateIndex * this.DayWidth, baseYValue, this.DayWidth, this.WeekHeight);

                // The first column and the first of each month show the month with the day number;
                // the first of a month is also bold and drawn in the dark accent color.
                var dayText = dateIndex == 0 || date.DateOnlyStart.Day == 1 ? date.MiniDayWithMonth : date.MiniDay;
                var dtFormat = date.DateOnlyStart.Day == 1 ? this.BoldDateTextFormat : DateTextFormat;

                // Only a row that contains the pointer tests each day; a hit recolors the label
                // and records CurrentDateHighlight.
                var foundDate = checkForMouse && dayRect.Contains(this.MouseLocation);
                var dateTextColor = date.DateOnlyStart.Day == 1 || foundDate ? this.DarkAccentColor : this.TextColor;

                if (foundDate)
                {
                    this.CurrentDateHighlight = date.DateOnlyStart;
                }
                var dateTextPoint = new Vector2(1 + (dateIndex * WeekWidth / UIConsts.DaysInWeek), baseYValue + 7);
                drawSession.DrawText(dayText, dateTextPoint, dateTextColor, dtFormat);

                // Today's 3 px accent border takes precedence, so the selected date is outlined
                // only when it is not today.
                if (date.IsToday)
                {
                    drawSession.DrawRectangle(dayRect, this.AccentColor, 3);
                }
                else if (date.DateOnlyStart == this.SelectedDateHighlight)
                {
                    drawSession.DrawRectangle(dayRect, DesignAssets.Inst.HighlightColor, 3);
                }

                if (date.HasOverflowEvents)
                {
                    // Overflow text is centered in the column, 9 px above the row bottom.
                    var moreTextPoint = new Vector2((dateIndex + .5f) * WeekWidth / UIConsts.DaysInWeek, baseYValue + WeekHeight - 9);
                    drawSession.DrawText(date.OverflowText, moreTextPoint, Colors.WhiteSmoke, this.OverflowTextFormat);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so one bad date does not stop the rest of the
                // row from drawing.
                Logger.CaptureException(ex);
            }
        }
        #endregion
    }//class 
}//ns
