// Stands in for Win2D's Microsoft.Graphics.Canvas (a renderer; not served): the types and members the
// app calls. It draws nothing: each drawing session adds what it is asked to draw (text, rectangles,
// lines, circles, images) to the record of its target, so the renderers' layout can be read back.
using System.Numerics;
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.Graphics.Canvas.Text;
using Windows.Foundation;
using Windows.UI;

namespace Microsoft.Graphics.Canvas
{
    /// <summary>One drawn thing. Kind is text, rectangle, fill, line, circle or image; Bounds is in the target's coordinates.</summary>
    public record CanvasDrawn(string Kind, string Text, Rect Bounds, Color Color);

    public interface ICanvasResourceCreator { }

    public interface ICanvasImage { }

    public enum CanvasAntialiasing { Antialiased, Aliased }

    public sealed class CanvasDrawingSession : ICanvasResourceCreator, IDisposable
    {
        private readonly List<CanvasDrawn> target;
        private readonly Rect? region;

        internal CanvasDrawingSession(List<CanvasDrawn> target, Rect? region = null)
        {
            this.target = target;
            this.region = region;
        }

        public CanvasAntialiasing Antialiasing { get; set; }

        /// <summary>Clears the session's region (the whole target without one): what was drawn inside it goes.</summary>
        public void Clear(Color color)
        {
            target.RemoveAll(d => region == null || Contains(region.Value, d.Bounds));
        }

        private static bool Contains(Rect outer, Rect r) =>
            r.X >= outer.X && r.Y >= outer.Y && r.X + r.Width <= outer.X + outer.Width && r.Y + r.Height <= outer.Y + outer.Height;

        public void DrawLine(float x0, float y0, float x1, float y1, Color color, float strokeWidth) =>
            target.Add(new("line", null, new Rect(new Point(x0, y0), new Point(x1, y1)), color));

        public void DrawRectangle(Rect rect, Color color, float strokeWidth) => target.Add(new("rectangle", null, rect, color));

        public void FillRectangle(Rect rect, Color color) => target.Add(new("fill", null, rect, color));

        public void FillCircle(float x, float y, float radius, Color color) =>
            target.Add(new("circle", null, new Rect(x - radius, y - radius, radius * 2, radius * 2), color));

        public void FillCircle(Vector2 center, float radius, Color color) => FillCircle(center.X, center.Y, radius, color);

        public void DrawText(string text, Vector2 point, Color color, CanvasTextFormat format) =>
            target.Add(new("text", text, new Rect(point.X, point.Y, 0, 0), color));

        public void DrawTextLayout(CanvasTextLayout layout, float x, float y, Color color) =>
            target.Add(new("text", layout.Text, new Rect(x, y, layout.Width, layout.Height), color));

        public void DrawImage(ICanvasImage image) => DrawImage(image, 0, 0);

        /// <summary>Records the image, then what was drawn into it, moved to (x, y).</summary>
        public void DrawImage(ICanvasImage image, float x, float y)
        {
            var content = image switch
            {
                CanvasRenderTarget rt => rt.Drawn,
                CanvasCommandList cl => cl.Drawn,
                GaussianBlurEffect blur => (blur.Source as CanvasCommandList)?.Drawn ?? (blur.Source as CanvasRenderTarget)?.Drawn,
                _ => null
            } ?? new List<CanvasDrawn>();
            var size = image is CanvasRenderTarget r ? new Size(r.Width, r.Height) : new Size(0, 0);
            target.Add(new("image", null, new Rect(new Point(x, y), size), default));
            foreach (var d in content.ToList())
            {
                target.Add(d with { Bounds = new Rect(d.Bounds.X + x, d.Bounds.Y + y, d.Bounds.Width, d.Bounds.Height) });
            }
        }

        public void Dispose() { }
    }

    /// <summary>Keeps what its sessions draw, to be drawn later as an image.</summary>
    public sealed class CanvasCommandList : ICanvasImage, ICanvasResourceCreator, IDisposable
    {
        internal List<CanvasDrawn> Drawn { get; } = new();

        public CanvasCommandList(ICanvasResourceCreator resourceCreator) { }

        public CanvasDrawingSession CreateDrawingSession() => new(Drawn);

        public void Dispose() { }
    }

    /// <summary>An offscreen image of the given size; keeps what its sessions draw.</summary>
    public sealed class CanvasRenderTarget : ICanvasImage, ICanvasResourceCreator, IDisposable
    {
        internal List<CanvasDrawn> Drawn { get; } = new();
        internal float Width { get; }
        internal float Height { get; }

        public CanvasRenderTarget(ICanvasResourceCreator resourceCreator, float width, float height, float dpi)
        {
            Width = width;
            Height = height;
        }

        public CanvasDrawingSession CreateDrawingSession() => new(Drawn, new Rect(0, 0, Width, Height));

        public void Dispose() { }
    }
}

namespace Microsoft.Graphics.Canvas.Effects
{
    public sealed class GaussianBlurEffect : ICanvasImage
    {
        public ICanvasImage Source { get; set; }
        public float BlurAmount { get; set; }
    }
}

namespace Microsoft.Graphics.Canvas.Text
{
    public enum CanvasHorizontalAlignment { Left, Right, Center, Justified }
    public enum CanvasVerticalAlignment { Top, Bottom, Center }
    [Flags]
    public enum CanvasDrawTextOptions { Default = 0, NoPixelSnap = 1, Clip = 2 }
    public enum CanvasWordWrapping { Wrap, NoWrap }
    public enum CanvasTrimmingSign { None, Ellipsis }
    public enum CanvasTextTrimmingGranularity { None, Character, Word }

    public sealed class CanvasTextFormat
    {
        public CanvasHorizontalAlignment HorizontalAlignment { get; set; }
        public CanvasVerticalAlignment VerticalAlignment { get; set; }
        public float FontSize { get; set; } = 20;
        public global::Windows.UI.Text.FontWeight FontWeight { get; set; } = new() { Weight = 400 };
        public CanvasDrawTextOptions Options { get; set; }
        public CanvasWordWrapping WordWrapping { get; set; }
        public CanvasTrimmingSign TrimmingSign { get; set; }
        public CanvasTextTrimmingGranularity TrimmingGranularity { get; set; }
    }

    /// <summary>Text laid out in a box of the requested size.</summary>
    public sealed class CanvasTextLayout
    {
        internal string Text { get; }
        internal float Width { get; }
        internal float Height { get; }

        public CanvasTextLayout(ICanvasResourceCreator resourceCreator, string textString, CanvasTextFormat textFormat, float requestedWidth, float requestedHeight)
        {
            Text = textString;
            Width = requestedWidth;
            Height = requestedHeight;
        }
    }
}

namespace Microsoft.Graphics.Canvas.Geometry
{
    public enum CanvasFilledRegionDetermination { Alternate, Winding }
    public enum CanvasFigureLoop { Open, Closed }

    /// <summary>Collects the figures of a path as lists of points (a Bezier keeps its control points).</summary>
    public sealed class CanvasPathBuilder : IDisposable
    {
        internal List<List<Vector2>> Figures { get; } = new();
        internal CanvasFilledRegionDetermination FilledRegionDetermination { get; private set; }

        public CanvasPathBuilder(ICanvasResourceCreator resourceCreator) { }

        public void SetFilledRegionDetermination(CanvasFilledRegionDetermination filledRegionDetermination) => FilledRegionDetermination = filledRegionDetermination;

        public void BeginFigure(Vector2 startPoint) => Figures.Add(new() { startPoint });

        public void AddLine(Vector2 endPoint) => Figures[^1].Add(endPoint);

        public void AddCubicBezier(Vector2 controlPoint1, Vector2 controlPoint2, Vector2 endPoint) => Figures[^1].AddRange(new[] { controlPoint1, controlPoint2, endPoint });

        public void EndFigure(CanvasFigureLoop figureLoop)
        {
            if (figureLoop == CanvasFigureLoop.Closed)
            {
                Figures[^1].Add(Figures[^1][0]);
            }
        }

        public void Dispose() { }
    }

    public sealed class CanvasGeometry : global::Windows.Graphics.IGeometrySource2D
    {
        internal List<List<Vector2>> Figures { get; private init; }

        public static CanvasGeometry CreatePath(CanvasPathBuilder pathBuilder) => new() { Figures = pathBuilder.Figures };
    }
}

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    public sealed class CanvasRegionsInvalidatedEventArgs
    {
        public CanvasRegionsInvalidatedEventArgs(Rect[] invalidatedRegions)
        {
            InvalidatedRegions = invalidatedRegions;
        }

        public Rect[] InvalidatedRegions { get; }
    }

    /// <summary>
    /// A control whose content is drawn on request: Invalidate raises RegionsInvalidated at once, and the
    /// handler draws through CreateDrawingSession. What it draws is kept in Drawn (nothing is shown).
    /// </summary>
    public sealed class CanvasVirtualControl : Microsoft.UI.Xaml.Controls.UserControl, ICanvasResourceCreator
    {
        private List<CanvasDrawn> drawn;

        public List<CanvasDrawn> Drawn => drawn ??= new();

        public float Dpi => 96;

        public event TypedEventHandler<CanvasVirtualControl, CanvasRegionsInvalidatedEventArgs> RegionsInvalidated;

        public CanvasDrawingSession CreateDrawingSession(Rect updateRectangle) => new(Drawn, updateRectangle);

        public void Invalidate() => Invalidate(new Rect(0, 0, ActualWidth, ActualHeight));

        public void Invalidate(Rect region) => RegionsInvalidated?.Invoke(this, new CanvasRegionsInvalidatedEventArgs(new[] { region }));
    }
}
