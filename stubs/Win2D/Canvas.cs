// Stands in for Win2D's Microsoft.Graphics.Canvas (a renderer; not served): the types and members the
// app calls. It draws nothing.
using System.Numerics;
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.Graphics.Canvas.Text;
using Windows.Foundation;
using Windows.UI;

namespace Microsoft.Graphics.Canvas
{
    public interface ICanvasResourceCreator { }

    public interface ICanvasImage { }

    public enum CanvasAntialiasing { Antialiased, Aliased }

    public sealed class CanvasDrawingSession : ICanvasResourceCreator, IDisposable
    {
        internal CanvasDrawingSession()
        {
        }

        public CanvasAntialiasing Antialiasing { get; set; }

        public void Clear(Color color) { }

        public void DrawLine(float x0, float y0, float x1, float y1, Color color, float strokeWidth) { }

        public void DrawRectangle(Rect rect, Color color, float strokeWidth) { }

        public void FillRectangle(Rect rect, Color color) { }

        public void FillCircle(float x, float y, float radius, Color color) { }

        public void FillCircle(Vector2 center, float radius, Color color) { }

        public void DrawText(string text, Vector2 point, Color color, CanvasTextFormat format) { }

        public void DrawTextLayout(CanvasTextLayout layout, float x, float y, Color color) { }

        public void DrawImage(ICanvasImage image) { }

        public void DrawImage(ICanvasImage image, float x, float y) { }

        public void Dispose() { }
    }

    public sealed class CanvasCommandList : ICanvasImage, ICanvasResourceCreator, IDisposable
    {
        public CanvasCommandList(ICanvasResourceCreator resourceCreator) { }

        public CanvasDrawingSession CreateDrawingSession() => new();

        public void Dispose() { }
    }

    /// <summary>An offscreen image of the given size.</summary>
    public sealed class CanvasRenderTarget : ICanvasImage, ICanvasResourceCreator, IDisposable
    {
        public CanvasRenderTarget(ICanvasResourceCreator resourceCreator, float width, float height, float dpi) { }

        public CanvasDrawingSession CreateDrawingSession() => new();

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

    public sealed class CanvasTextLayout
    {
        public CanvasTextLayout(ICanvasResourceCreator resourceCreator, string textString, CanvasTextFormat textFormat, float requestedWidth, float requestedHeight) { }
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
    /// handler draws through CreateDrawingSession (nothing is shown).
    /// </summary>
    public sealed class CanvasVirtualControl : Microsoft.UI.Xaml.Controls.UserControl, ICanvasResourceCreator
    {
        public float Dpi => 96;

        public event TypedEventHandler<CanvasVirtualControl, CanvasRegionsInvalidatedEventArgs> RegionsInvalidated;

        public CanvasDrawingSession CreateDrawingSession(Rect updateRectangle) => new();

        public void Invalidate() => Invalidate(new Rect(0, 0, ActualWidth, ActualHeight));

        public void Invalidate(Rect region) => RegionsInvalidated?.Invoke(this, new CanvasRegionsInvalidatedEventArgs(new[] { region }));
    }
}
