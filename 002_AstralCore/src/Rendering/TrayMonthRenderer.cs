/*
 * Draws a compact month view as stacked week rows on a virtualized Win2D canvas. DrawRegion finds
 * the week rows that overlap the region being redrawn and calls DrawWeek for each valid index.
 * DrawWeek draws the row's grid lines, then each day's label, then the events, in that order. It
 * passes the row's mouse test on as the hover flag for the day labels and events. Events are drawn
 * into an offscreen image one week in size and then copied onto the row. Hover results are written
 * to the inherited members hoveringEvent and CurrentDateHighlight, which depend on MouseLocation.
 */
using System;
using System.Linq;
using System.Numerics;
using Astral.Core.Calendar.UI;
using Astral.Core.Calendar.UI.Consts;
using Astral.Core.Calendar.UI.Events;
using Astral.Data;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Windows.Foundation;
using Color = Windows.UI.Color;
using Colors = Microsoft.UI.Colors;

namespace Astral.Core.Rendering
{
    public class TrayMonthRenderer : MonthlyRenderer
    {
        /// <summary>
        /// Row size is the tray constants cast to int: 400 wide and 50 high.
        /// </summary>
        public override int WeekWidth { get; set; } = (int)UIConsts.MiniTrayWidth;
        public override int WeekHeight { get; set; } = (int)UIConsts.MiniWeekRowHeight;
        public TrayMonthRenderer(CanvasVirtualControl canvas) : base(canvas)
        { }

        public override void DrawRegion(CanvasVirtualControl sender, Rect region, bool useEffects)
        {
            Color bgColor, lineColor;
            // Always true here, so mouse hit-testing runs on every redraw.
            bool checkMouse = true;

            // Debug mode tints each redraw with the next colour in the list and wraps the counter
            // to zero at the end, so neighbouring regions can be told apart.
            if (RenderConsts.DrawRegionColors)
            {
                bgColor = RegionColors[counter];
                lineColor = LineColors[counter];
                counter++;
                if (counter >= RegionColors.Count) counter = 0;
            }
            else
                (bgColor, lineColor) = (Colors.Transparent, Color.FromArgb(85, 105, 105, 105));

            double minX = region.X;
            // Rounds down to a row boundary and steps one row further up. With region Y 120,
            // height 100 and row height 50, topY is 50 and bottomY is 250. The loop then visits
            // rows 1 to 5, so rows that only partly overlap the region are also redrawn.
            int topY = ((int)(region.Y / WeekHeight) - 1) * WeekHeight;
            double minWidth = region.X;
            double maxWidth = region.Width;
            int bottomY = ((int)((region.Y + region.Height) / WeekHeight) + 1) * WeekHeight;

            int maxWeeks = CalUICore.Inst.Weeks.Count;

            using (CanvasDrawingSession drawSession = sender.CreateDrawingSession(region))
            {
                drawSession.Antialiasing = CanvasAntialiasing.Antialiased;
                drawSession.Clear(bgColor);
                for (int y = topY; y <= bottomY; y += WeekHeight)
                {
                    int weekInd = y / WeekHeight;
                    // Needed because the padding can give index -1 at the top, or an index past
                    // the last loaded week at the bottom.
                    if (weekInd >= 0 && weekInd < maxWeeks)
                        DrawWeek(drawSession, CalUICore.Inst.Weeks[weekInd], (int)minX, y, weekInd, 
                            bgColor, lineColor, checkMouse, region);
                }
            }
        }

        protected override void DrawWeekEvents(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue,
                    int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            // Weeks whose events are not loaded yet still get their grid and dates from DrawWeek,
            // because those are drawn before this method runs.
            if (!week.LoadedEvents) return;

            // Event coordinates are relative to the week, so they are drawn at that origin here.
            // The finished image is placed at x 0 and the row's Y, which means baseXValue is not
            // used.
            using (var renderTarget = new CanvasRenderTarget(
                canvas,
                WeekWidth,
                WeekHeight,
                canvas.Dpi))
            {
                using (var ds = renderTarget.CreateDrawingSession())
                {
                    ds.Clear(Colors.Transparent);
                    // Only the first event in the sort order that contains the pointer counts as
                    // hovered. Any later event overlapping it is drawn without the highlight.
                    bool foundHovering = false;
                    foreach (CalendarEvent evt in week.SortedDateEvents)
                    {
                        Rect r = evt.IsFullOrMultiDay ? new Rect(evt.XAxis, evt.YAxis + RenderConsts.EventContainerTopMargin, evt.MultiDayEventWidth, RenderConsts.EventHeight) :
                            new Rect(evt.XAxis, evt.YAxis + RenderConsts.EventContainerTopMargin, evt.EventWidth, RenderConsts.EventHeight);

                        bool hoveringDay = false;
                        if (checkForMouse && !foundHovering)
                        {
                            // Same rectangle as r, but shifted down by the row's Y so that it can
                            // be compared with MouseLocation in the canvas space.
                            Rect hoverRegion = evt.IsFullOrMultiDay ? new Rect(evt.XAxis, evt.YAxis + RenderConsts.EventContainerTopMargin + baseYValue, evt.MultiDayEventWidth, RenderConsts.EventHeight) :
                            new Rect(evt.XAxis, evt.YAxis + RenderConsts.EventContainerTopMargin + baseYValue, evt.EventWidth, RenderConsts.EventHeight);

                            if (hoverRegion.Contains(MouseLocation))
                            {
                                hoveringDay = true;
                                foundHovering = true;
                                hoveringEvent = evt;
                            }
                        }

                        if (evt.IsFullOrMultiDay)
                        {
                            // True when the event starts after the week begins. Such events show
                            // Name, while events that carry over from an earlier week show
                            // EventName.
                            bool truncateStart = week.WeekStartDT < evt.StartDateTime;

                            ds.FillRectangle(r,
                                evt.AllDayResponseFillColor);
                            if (hoveringDay)
                                ds.DrawRectangle(r, Colors.WhiteSmoke, 1.0f);

                            var text = new CanvasTextLayout(canvas, truncateStart ? evt.Name : evt.EventName, EventTextFormat, 
                                (float)evt.MultiDayEventWidth, RenderConsts.EventHeight);
                            ds.DrawTextLayout(text, (float)evt.XAxis + 3, (float)evt.YAxis + RenderConsts.EventContainerTopMargin, evt.MultiDayTextColorObj);
                        }
                        else
                        {
                            // Single-day events get a 6 px dot in the response colour before their
                            // background bar. The text below is narrowed by 28 px and moved right
                            // by 23 px to make room for it.
                            ds.FillCircle(new Vector2((float)evt.XAxis + 12f, (float)evt.YAxis + 43f),
                            6, evt.AllDayResponseFillColor);
                            ds.FillRectangle(r,
                                hoveringDay ? EventBGHighlight : EventBGColor);

                            var text = new CanvasTextLayout(canvas, evt.Name, EventTextFormat, 
                                (float)evt.EventWidth - 18 - 10, RenderConsts.EventHeight);
                            ds.DrawTextLayout(text, (float)evt.XAxis + 23, 
                                (float)evt.YAxis + RenderConsts.EventContainerTopMargin, evt.MultiDayTextColorObj);
                        }
                    }
                    // Only the row under the pointer has the mouse check on, so only that row can
                    // set or clear the hovered event.
                    if (checkForMouse && !foundHovering && hoveringEvent != null)
                        hoveringEvent = null;
                }
                // Debug outline drawn on the main session around the whole redraw region, not
                // around the week image.
                if (RenderConsts.ShowRenderRect)
                    drawSession.DrawRectangle(drawRegion, Colors.Red, 1.0f);
                drawSession.DrawImage(renderTarget, 0, baseYValue);
            }
        }

        protected override bool DrawWeekBoundary(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue,
             int weekIndex, Color lineColor, bool checkForMouse)
        {
            // Two-pixel line along the top of the row, inset 1 px at each end.
            drawSession.DrawLine(
                1, baseYValue,
                WeekWidth - 1, baseYValue,
                lineColor, 2.0f
            );

            // Integer division: 400 / 7 gives 57, so the seventh divider lands at x 399, near the
            // right edge.
            int gap = WeekWidth / UIConsts.DaysInWeek;

            // Dividers run from 5 px below the row top to 5 px past its bottom, overlapping the
            // next row.
            for (int i = 1; i <= UIConsts.DaysInWeek; i++)
                drawSession.DrawLine(
                    gap * i, baseYValue + 5,
                    gap * i, baseYValue + WeekHeight + 5,
                    lineColor, 2.0f
                );

            // The return value is a hover test, not a drawing result. It is true when the pointer
            // lies in the row's rectangle, and DrawWeek uses it to decide whether the dates and
            // events check the mouse.
            return new Rect(
                    1f, (float)baseYValue, 
                    (float)(WeekWidth - 1), (float)(WeekHeight - 1)).Contains(MouseLocation);
        }

        protected override void DrawWeek(CanvasDrawingSession drawSession, CalendarWeek week, int baseXValue, int baseYValue,
            int weekIndex, Color bgColor, Color lineColor, bool checkForMouse, Rect drawRegion)
        {
            bool foundMonthDate = DrawWeekBoundary(drawSession, week, baseXValue, baseYValue, weekIndex, lineColor, checkForMouse);

            // Column position comes from the order in which CalendarDates yields the dates.
            int dateInd = 0;
            foreach (CalendarDate date in week.CalendarDates)
                DrawWeekDay(drawSession, date, baseXValue, baseYValue, dateInd++, foundMonthDate, drawRegion);

            DrawWeekEvents(drawSession, week, baseXValue, baseYValue, weekIndex, bgColor, lineColor,
                foundMonthDate, drawRegion);
        }

        protected override void DrawWeekDay(CanvasDrawingSession drawSession, CalendarDate date, int baseXValue, int baseYValue,
            int dateIndex, bool checkForMouse, Rect drawRegion)
        {
            try
            {
                Rect calendarBounds = new Rect(dateIndex * DayWidth, baseYValue, DayWidth, WeekHeight);
                // The first column shows the longer DayWithMonth label, so every row carries month
                // context. The first day of a month is also drawn bold.
                string dateNum = dateIndex == 0 ? date.DayWithMonth : date.Day;
                CanvasTextFormat dateFormat = date.DateOnlyStart.Day == 1 ? BoldDateTextFormat : DateTextFormat;
                bool hoveringDate = checkForMouse && calendarBounds.Contains(MouseLocation);
                Color textColor = (date.DateOnlyStart.Day == 1 || hoveringDate) ? DarkAccentColor : TextColor;

                if (hoveringDate)
                    CurrentDateHighlight = date.DateOnlyStart;

                // Multiplies before dividing in integer maths, so no rounding builds up across
                // columns. For index 3 this gives 7 + 1200 / 7, which is 178.
                Vector2 textBaseLocation = new Vector2(7 + dateIndex * WeekWidth / UIConsts.DaysInWeek, baseYValue + 13f);
                drawSession.DrawText(dateNum, textBaseLocation, textColor, dateFormat);
                if (date.IsToday)
                    drawSession.DrawRectangle(calendarBounds, AccentColor, 3f);
                if (date.HasOverflowEvents)
                {
                    // Placed at the column's horizontal midpoint, for example (3 + 0.5) × 400 / 7
                    // ≈ 200 for index 3, and 13 px above the row's bottom edge.
                    Vector2 textOverflowLocation = new Vector2((dateIndex + 0.5f) * WeekWidth / UIConsts.DaysInWeek,
                        baseYValue + WeekHeight - 13f);
                    drawSession.DrawText(date.OverflowText, textOverflowLocation, Colors.WhiteSmoke,
                        OverflowTextFormat);
                }
            }
            catch (Exception e)
            {
                // Each date has its own try block, so a failure is logged and the remaining dates
                // and the events in the row are still drawn.
                Astral.Data.Log.Logger.CaptureException(e);
            }

        }

    }
}
