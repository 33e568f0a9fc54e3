using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Windows.UI;
using Windows.UI.Text;

namespace Astral.Core.Rendering
{
    /// <summary>
    /// Construction, text formats and default colours of the month grid. The host sets WeekWidth,
    /// WeekHeight and the accent colours.
    /// </summary>
    public partial class MonthlyRenderer
    {
        protected CanvasTextFormat DateTextFormat;
        protected CanvasTextFormat BoldDateTextFormat;
        protected CanvasTextFormat OverflowTextFormat;
        protected CanvasTextFormat EventTextFormat;

        public MonthlyRenderer(CanvasVirtualControl canvas)
        {
            this.canvas = canvas;

            AccentColor = Color.FromArgb(255, 0, 183, 195);
            DarkAccentColor = Color.FromArgb(255, 0, 140, 150);
            TextColor = Color.FromArgb(255, 220, 220, 220);
            EventBGColor = Color.FromArgb(40, 128, 128, 128);
            EventBGHighlight = Color.FromArgb(90, 128, 128, 128);

            // Day number; hf is the same in bold for the first of a month.
            hd = new CanvasTextFormat
            {
                HorizontalAlignment = CanvasHorizontalAlignment.Left,
                VerticalAlignment = CanvasVerticalAlignment.Center,
                FontSize = 14,
                Options = CanvasDrawTextOptions.NoPixelSnap
            };
            hf = new CanvasTextFormat
            {
                HorizontalAlignment = CanvasHorizontalAlignment.Left,
                VerticalAlignment = CanvasVerticalAlignment.Center,
                FontSize = 14,
                FontWeight = new FontWeight(700),
                Options = CanvasDrawTextOptions.NoPixelSnap
            };
            // The "+n" overflow count, centred on its point.
            he = new CanvasTextFormat
            {
                HorizontalAlignment = CanvasHorizontalAlignment.Center,
                VerticalAlignment = CanvasVerticalAlignment.Center,
                FontSize = 12,
                FontWeight = new FontWeight(700),
                Options = CanvasDrawTextOptions.NoPixelSnap
            };
            // Event names: one clipped line, trimmed with an ellipsis.
            hg = new CanvasTextFormat
            {
                HorizontalAlignment = CanvasHorizontalAlignment.Left,
                VerticalAlignment = CanvasVerticalAlignment.Center,
                FontSize = 13,
                Options = CanvasDrawTextOptions.Clip,
                WordWrapping = CanvasWordWrapping.NoWrap,
                TrimmingSign = CanvasTrimmingSign.Ellipsis,
                TrimmingGranularity = CanvasTextTrimmingGranularity.Character
            };

            DateTextFormat = hd;
            BoldDateTextFormat = hf;
            OverflowTextFormat = he;
            EventTextFormat = hg;
        }
    }
}
