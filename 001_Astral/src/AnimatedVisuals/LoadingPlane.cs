/*
 * Builds a fixed 800×600 composition animation of five filled vector outlines and exposes it
 * through the WinUI IAnimatedVisualSource and IAnimatedVisual2 interfaces. TryCreateAnimatedVisual
 * constructs the nested visual and then calls CreateAnimations. The constructor builds the whole
 * visual and shape tree through lazily cached factory methods. Each animation is started on its
 * target, paused at once, and has its controller's Progress bound by expression to a scalar named
 * Progress on the root visual, so whoever sets that one property picks the frame instead of a
 * clock. CreateAnimations and DestroyAnimations read the cached fields directly, so they depend on
 * the constructor having run Root() first.
 */
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Numerics;
using WinRT;

namespace AnimatedVisuals
{
    /// <summary>
    /// Reports the timing (147 frames at 50 frames per second, so 2.94 s) and hands out new visual
    /// instances. It keeps no state of its own, so each TryCreateAnimatedVisual call builds an
    /// independent tree on the given compositor.
    /// </summary>
    public sealed class LoadingPlane : IAnimatedVisualSource
    {
        /// <summary>
        /// 29,400,000 ticks of 100 ns each is 2.94 s, which equals FrameCount / Framerate = 147 /
        /// 50; the nested visual keeps its own copy of the same value for its key frame animations.
        /// </summary>
        internal const long c_durationTicks = 29400000L;
        /// <summary>
        /// Overload for callers that don't want diagnostics; the out value is discarded.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(Compositor compositor)
        {
            object unused = null;
            return TryCreateAnimatedVisual(compositor, out unused);
        }
        /// <summary>
        /// Never returns null and never fills diagnostics. The returned visual already has its
        /// animations started and bound to the root's Progress, which starts at 0, so it shows
        /// frame 0 until the host changes Progress.
        /// </summary>
        public IAnimatedVisual TryCreateAnimatedVisual(Compositor compositor, out object diagnostics)
        {
            diagnostics = null;
            LoadingPlane_AnimatedVisual result = new LoadingPlane_AnimatedVisual(compositor);
            result.CreateAnimations();
            return result;
        }
        public double FrameCount
        {
            get { return 147; }
        }
        public double Framerate
        {
            get { return 50; }
        }
        public TimeSpan Duration
        {
            get { return TimeSpan.FromTicks(c_durationTicks); }
        }
        /// <summary>
        /// Maps a frame number to the 0–1 value the root's Progress property takes: frame 73.5
        /// gives 0.5 and frame 147 gives 1. Nothing clamps the result, so frames outside 0–147 give
        /// values outside that range.
        /// </summary>
        public double FrameToProgress(double frameNumber)
        {
            return frameNumber / 147;
        }
        /// <summary>
        /// Builds a new empty dictionary on each read, so there are no named frame positions to
        /// look up.
        /// </summary>
        public IReadOnlyDictionary<string, double> Markers
        {
            get
            {
                return new Dictionary<string, double>
                {
                };
            }
        }
        /// <summary>
        /// Both setters ignore their arguments, so no color or scalar of the built tree can be
        /// changed through them.
        /// </summary>
        public void SetColorProperty(string propertyName, Windows.UI.Color value)
        {
        }
        public void SetScalarProperty(string propertyName, double value)
        {
        }
        /// <summary>
        /// Owns one built tree: the constructor creates it, CreateAnimations binds six animations
        /// to it, DestroyAnimations stops them, and Dispose releases the root visual.
        /// </summary>
        sealed class LoadingPlane_AnimatedVisual : IAnimatedVisual2
        {
            const long c_durationTicks = 29400000L;
            /// <summary>
            /// Every object in this tree is created from this compositor, because composition
            /// objects from different compositors can't be combined.
            /// </summary>
            readonly Compositor _c;
            readonly ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Cached because the same brush instance must be both a sprite's fill and the target
            /// of a Color animation in CreateAnimations; a second instance would never change on
            /// screen.
            /// </summary>
            CompositionColorBrush _animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2;
            CompositionColorBrush _animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3;
            /// <summary>
            /// Set during construction and read directly by CreateAnimations and DestroyAnimations
            /// as animation targets.
            /// </summary>
            CompositionContainerShape _containerShape_0;
            CompositionContainerShape _containerShape_1;
            CompositionContainerShape _containerShape_2;
            /// <summary>
            /// Root container; its property set holds the Progress scalar that both progress
            /// expressions read.
            /// </summary>
            ContainerVisual _root;
            /// <summary>
            /// Each easing function is created once and shared by several key frames.
            /// </summary>
            CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            /// <summary>
            /// _rootProgress passes Progress through as it is, while _rootProgressRemapped
            /// multiplies it by 0.98.
            /// </summary>
            ExpressionAnimation _rootProgress;
            ExpressionAnimation _rootProgressRemapped;
            StepEasingFunction _holdThenStepEasingFunction;
            /// <summary>
            /// Ties an animation to the root's Progress instead of to time. The animation has to be
            /// started first, since TryGetAnimationController finds only an animation already
            /// running on that property. Pausing keeps it from playing through its 2.94 s Duration
            /// by itself, and the expression on the controller's Progress then sets its position.
            /// </summary>
            void StartProgressBoundAnimation(CompositionObject target, string animatedPropertyName, CompositionAnimation animation, ExpressionAnimation controllerProgressExpression)
            {
                target.StartAnimation(animatedPropertyName, animation);
                var controller = target.TryGetAnimationController(animatedPropertyName);
                controller.Pause();
                controller.StartAnimation("Progress", controllerProgressExpression);
            }
            /// <summary>
            /// All three key frame factories give the animation the full 2.94 s Duration and insert
            /// the first key frame; every caller in this class puts that frame at 0 with the shared
            /// hold-then-step easing.
            /// </summary>
            ColorKeyFrameAnimation CreateColorKeyFrameAnimation(float initialProgress, Windows.UI.Color initialValue, CompositionEasingFunction initialEasingFunction)
            {
                ColorKeyFrameAnimation result = _c.CreateColorKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                // Interpolates in RGB space; red, green and blue stay fixed within each animation
                // here, so only alpha changes between key frames.
                result.InterpolationColorSpace = CompositionColorSpace.Rgb;
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }
            ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(float initialProgress, float initialValue, CompositionEasingFunction initialEasingFunction)
            {
                ScalarKeyFrameAnimation result = _c.CreateScalarKeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }
            Vector2KeyFrameAnimation CreateVector2KeyFrameAnimation(float initialProgress, Vector2 initialValue, CompositionEasingFunction initialEasingFunction)
            {
                Vector2KeyFrameAnimation result = _c.CreateVector2KeyFrameAnimation();
                result.Duration = TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }
            /// <summary>
            /// Matrix3x2 arguments are (M11, M12, M21, M22, M31, M32): the diagonal is scale and
            /// the last two are translation, so (0.5, 0, 0, 0.5, x, y) halves the outline and moves
            /// its origin to (x, y).
            /// </summary>
            CompositionSpriteShape CreateSpriteShape(CompositionGeometry geometry, Matrix3x2 transformMatrix, CompositionBrush fillBrush)
            {
                CompositionSpriteShape result = _c.CreateSpriteShape(geometry);
                result.TransformMatrix = transformMatrix;
                result.FillBrush = fillBrush;
                return result;
            }
            /// <summary>
            /// One closed figure of cubic curves with a single straight bottom edge, spanning about
            /// x −84.1…84.1 and y −40.6…40.6 around the origin; the sprite that uses it positions
            /// it with its transform matrix.
            /// </summary>
            CanvasGeometry Geometry_0()
            {
                CanvasGeometry result;
                // CreatePath is called inside the using block, because the builder is disposed at
                // the block's end.
                using (CanvasPathBuilder path = new CanvasPathBuilder(null))
                {
                    // Winding (nonzero) fill: a point is inside when the outline winds around it a
                    // nonzero number of times, instead of by the even-odd count.
                    path.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    path.BeginFigure(new Vector2(59.669f, -8.242f));
                    path.AddCubicBezier(new Vector2(53.143f, -8.242f), new Vector2(47.22f, -5.677f), new Vector2(42.84f, -1.506f));
                    path.AddCubicBezier(new Vector2(42.047f, -23.225f), new Vector2(24.2f, -40.592f), new Vector2(2.287f, -40.592f));
                    path.AddCubicBezier(new Vector2(-17.519f, -40.592f), new Vector2(-34.001f, -26.403f), new Vector2(-37.576f, -7.638f));
                    path.AddCubicBezier(new Vector2(-39.31f, -8.029f), new Vector2(-41.111f, -8.242f), new Vector2(-42.962f, -8.242f));
                    path.AddCubicBezier(new Vector2(-56.447f, -8.242f), new Vector2(-67.378f, 2.69f), new Vector2(-67.378f, 16.174f));
                    path.AddCubicBezier(new Vector2(-67.378f, 16.467f), new Vector2(-67.367f, 16.758f), new Vector2(-67.356f, 17.049f));
                    path.AddCubicBezier(new Vector2(-68.756f, 16.49f), new Vector2(-70.279f, 16.174f), new Vector2(-71.878f, 16.174f));
                    path.AddCubicBezier(new Vector2(-78.62f, 16.174f), new Vector2(-84.086f, 21.64f), new Vector2(-84.086f, 28.383f));
                    path.AddCubicBezier(new Vector2(-84.086f, 35.125f), new Vector2(-78.62f, 40.591f), new Vector2(-71.878f, 40.591f));
                    path.AddLine(new Vector2(59.669f, 40.591f));
                    path.AddCubicBezier(new Vector2(73.154f, 40.591f), new Vector2(84.086f, 29.659f), new Vector2(84.086f, 16.174f));
                    path.AddCubicBezier(new Vector2(84.086f, 2.69f), new Vector2(73.154f, -8.242f), new Vector2(59.669f, -8.242f));
                    path.EndFigure(CanvasFigureLoop.Closed);
                    result = CanvasGeometry.CreatePath(path);
                }
                return result;
            }
            /// <summary>
            /// One closed outline of six straight edges spanning x −133.8…133.8 and y −75.1…75.1.
            /// </summary>
            CanvasGeometry Geometry_1()
            {
                CanvasGeometry result;
                using (CanvasPathBuilder path = new CanvasPathBuilder(null))
                {
                    path.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    path.BeginFigure(new Vector2(-133.812f, -42.171f));
                    path.AddLine(new Vector2(133.812f, -75.141f));
                    path.AddLine(new Vector2(5.765f, 75.141f));
                    path.AddLine(new Vector2(-61.708f, 18.402f));
                    path.AddLine(new Vector2(124.227f, -71.307f));
                    path.AddLine(new Vector2(-87.011f, -1.534f));
                    path.AddLine(new Vector2(-133.812f, -42.171f));
                    path.EndFigure(CanvasFigureLoop.Closed);
                    result = CanvasGeometry.CreatePath(path);
                }
                return result;
            }
            /// <summary>
            /// A closed outline of four straight edges spanning x −105.6…105.6 and y −64.8…64.8.
            /// </summary>
            CanvasGeometry Geometry_2()
            {
                CanvasGeometry result;
                using (CanvasPathBuilder path = new CanvasPathBuilder(null))
                {
                    path.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    path.BeginFigure(new Vector2(-98.335f, 64.79f));
                    path.AddLine(new Vector2(-105.619f, 4.984f));
                    path.AddLine(new Vector2(105.619f, -64.79f));
                    path.AddLine(new Vector2(-80.316f, 24.919f));
                    path.AddLine(new Vector2(-98.335f, 64.79f));
                    path.EndFigure(CanvasFigureLoop.Closed);
                    result = CanvasGeometry.CreatePath(path);
                }
                return result;
            }
            /// <summary>
            /// A closed triangle spanning about x −19.0…19.0 and y −19.9…19.9.
            /// </summary>
            CanvasGeometry Geometry_3()
            {
                CanvasGeometry result;
                using (CanvasPathBuilder path = new CanvasPathBuilder(null))
                {
                    path.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    path.BeginFigure(new Vector2(18.967f, -3.189f));
                    path.AddLine(new Vector2(-18.967f, 19.935f));
                    path.AddLine(new Vector2(-0.949f, -19.935f));
                    path.AddLine(new Vector2(18.967f, -3.189f));
                    path.EndFigure(CanvasFigureLoop.Closed);
                    result = CanvasGeometry.CreatePath(path);
                }
                return result;
            }
            /// <summary>
            /// Built the same way as Geometry_0 but with a different outline, spanning x −87.3…87.3
            /// and y −40.6…40.6.
            /// </summary>
            CanvasGeometry Geometry_4()
            {
                CanvasGeometry result;
                using (CanvasPathBuilder path = new CanvasPathBuilder(null))
                {
                    path.SetFilledRegionDetermination(CanvasFilledRegionDetermination.Winding);
                    path.BeginFigure(new Vector2(75.134f, 16.175f));
                    path.AddCubicBezier(new Vector2(74.353f, 16.175f), new Vector2(73.591f, 16.256f), new Vector2(72.85f, 16.396f));
                    path.AddCubicBezier(new Vector2(72.851f, 16.322f), new Vector2(72.856f, 16.249f), new Vector2(72.856f, 16.175f));
                    path.AddCubicBezier(new Vector2(72.856f, 2.691f), new Vector2(61.924f, -8.241f), new Vector2(48.44f, -8.241f));
                    path.AddCubicBezier(new Vector2(46.662f, -8.241f), new Vector2(44.931f, -8.046f), new Vector2(43.262f, -7.685f));
                    path.AddCubicBezier(new Vector2(39.668f, -26.427f), new Vector2(23.196f, -40.591f), new Vector2(3.406f, -40.591f));
                    path.AddCubicBezier(new Vector2(-16.624f, -40.591f), new Vector2(-33.254f, -26.077f), new Vector2(-36.571f, -6.995f));
                    path.AddCubicBezier(new Vector2(-38.992f, -7.799f), new Vector2(-41.578f, -8.241f), new Vector2(-44.269f, -8.241f));
                    path.AddCubicBezier(new Vector2(-57.754f, -8.241f), new Vector2(-68.685f, 2.691f), new Vector2(-68.685f, 16.175f));
                    path.AddCubicBezier(new Vector2(-68.685f, 16.817f), new Vector2(-68.652f, 17.45f), new Vector2(-68.604f, 18.079f));
                    path.AddCubicBezier(new Vector2(-70.494f, 16.88f), new Vector2(-72.728f, 16.175f), new Vector2(-75.133f, 16.175f));
                    path.AddCubicBezier(new Vector2(-81.875f, 16.175f), new Vector2(-87.341f, 21.641f), new Vector2(-87.341f, 28.383f));
                    path.AddCubicBezier(new Vector2(-87.341f, 35.126f), new Vector2(-81.875f, 40.592f), new Vector2(-75.133f, 40.592f));
                    path.AddLine(new Vector2(75.134f, 40.592f));
                    path.AddCubicBezier(new Vector2(81.876f, 40.592f), new Vector2(87.342f, 35.126f), new Vector2(87.342f, 28.383f));
                    path.AddCubicBezier(new Vector2(87.342f, 21.641f), new Vector2(81.876f, 16.175f), new Vector2(75.134f, 16.175f));
                    path.EndFigure(CanvasFigureLoop.Closed);
                    result = CanvasGeometry.CreatePath(path);
                }
                return result;
            }
            /// <summary>
            /// Alpha goes 0 → 255 by 0.3, holds fully opaque until 0.68, and fades back to 0 at 1.
            /// It is driven by Progress × 0.98, so at Progress 1 it stops at time 0.98, just short
            /// of fully transparent, and at Progress 0.5 it reads time 0.49, inside the opaque
            /// hold.
            /// </summary>
            ColorKeyFrameAnimation ColorAnimation_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2()
            {
                ColorKeyFrameAnimation result = CreateColorKeyFrameAnimation(0, Windows.UI.Color.FromArgb(0, 208, 210, 210), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.3f, Windows.UI.Color.FromArgb(255, 208, 210, 210), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.68f, Windows.UI.Color.FromArgb(255, 208, 210, 210), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(1, Windows.UI.Color.FromArgb(0, 208, 210, 210), CubicBezierEasingFunction_0());
                return result;
            }
            /// <summary>
            /// Alpha rises to 127 (about half) at 0.2585034 (frame 38 of 147), holds until
            /// 0.5986394 (frame 88) and is back to 0 at 0.81632656 (frame 120). The value then
            /// holds, so the shape stays transparent for frames 120–147. It follows Progress
            /// unscaled with linear easing, so frame 19 gives alpha 63.5.
            /// </summary>
            ColorKeyFrameAnimation ColorAnimation_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3()
            {
                ColorKeyFrameAnimation result = CreateColorKeyFrameAnimation(0, Windows.UI.Color.FromArgb(0, 208, 210, 211), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.2585034f, Windows.UI.Color.FromArgb(127, 208, 210, 211), CubicBezierEasingFunction_1());
                result.InsertKeyFrame(0.5986394f, Windows.UI.Color.FromArgb(127, 208, 210, 211), CubicBezierEasingFunction_1());
                result.InsertKeyFrame(0.81632656f, Windows.UI.Color.FromArgb(0, 208, 210, 211), CubicBezierEasingFunction_1());
                return result;
            }
            /// <summary>
            /// Created without a color; its Color comes only from the animation that
            /// CreateAnimations starts on this cached instance.
            /// </summary>
            CompositionColorBrush AnimatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2()
            {
                if (_animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2 is not null) return _animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2;
                return _animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2 = _c.CreateColorBrush();
            }
            CompositionColorBrush AnimatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3()
            {
                if (_animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3 is not null) return _animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3;
                return _animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3 = _c.CreateColorBrush();
            }
            /// <summary>
            /// Not cached: each call makes a new solid brush, and each one fills a single sprite
            /// and is never animated, so no other code needs the same instance.
            /// </summary>
            CompositionColorBrush ColorBrush_AlmostDarkSlateBlue_FF3831AC()
            {
                return _c.CreateColorBrush(Windows.UI.Color.FromArgb(255, 56, 49, 172));
            }
            CompositionColorBrush ColorBrush_AlmostMediumSlateBlue_FF5D68F8()
            {
                return _c.CreateColorBrush(Windows.UI.Color.FromArgb(255, 93, 104, 248));
            }
            CompositionColorBrush ColorBrush_AlmostRoyalBlue_FF464BD8()
            {
                return _c.CreateColorBrush(Windows.UI.Color.FromArgb(255, 70, 75, 216));
            }
            /// <summary>
            /// CenterPoint equals the sprite's translation, so the 0.5 scale shrinks the outline
            /// about its own placed center. A point 84.1 units right of that center ends up 42.05
            /// right of it, and the center stays at (171.76, 193.166) before Offset is added.
            /// </summary>
            CompositionContainerShape ContainerShape_0()
            {
                if (_containerShape_0 is not null) return _containerShape_0;
                CompositionContainerShape result = _containerShape_0 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(171.76f, 193.166f);
                result.Scale = new Vector2(0.5f, 0.5f);
                CompositionContainerShape _target = result;
                // Adding the sprite here is what creates and caches the animated brush that
                // CreateAnimations later targets.
                _target.Shapes.Add(SpriteShape_0());
                return result;
            }
            /// <summary>
            /// No Scale here, because the three sprites carry their own 0.5 scale. CenterPoint
            /// (664.319, 256.2) is the pivot for the RotationAngleInDegrees animation, so the three
            /// rotate together about that point as one group.
            /// </summary>
            CompositionContainerShape ContainerShape_1()
            {
                if (_containerShape_1 is not null) return _containerShape_1;
                CompositionContainerShape result = _containerShape_1 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(664.319f, 256.2f);
                CompositionContainerShape _target = result;
                // Collection order sets drawing order: shapes added later are drawn over earlier
                // ones.
                CompositionShapeCollection shapes = result.Shapes;
                shapes.Add(SpriteShape_1());
                shapes.Add(SpriteShape_2());
                shapes.Add(SpriteShape_3());
                return result;
            }
            /// <summary>
            /// Same pattern as ContainerShape_0: the pivot equals the sprite's translation, so the
            /// half scale keeps the outline centered at (453.672, 304.756) until its Offset moves
            /// it.
            /// </summary>
            CompositionContainerShape ContainerShape_2()
            {
                if (_containerShape_2 is not null) return _containerShape_2;
                CompositionContainerShape result = _containerShape_2 = _c.CreateContainerShape();
                result.CenterPoint = new Vector2(453.672f, 304.756f);
                result.Scale = new Vector2(0.5f, 0.5f);
                CompositionContainerShape _target = result;
                _target.Shapes.Add(SpriteShape_4());
                return result;
            }
            /// <summary>
            /// Each PathGeometry call builds a new Win2D geometry and wraps it. None are cached,
            /// and each is used by exactly one sprite.
            /// </summary>
            CompositionPathGeometry PathGeometry_0()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_0()));
            }
            CompositionPathGeometry PathGeometry_1()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_1()));
            }
            CompositionPathGeometry PathGeometry_2()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_2()));
            }
            CompositionPathGeometry PathGeometry_3()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_3()));
            }
            CompositionPathGeometry PathGeometry_4()
            {
                return _c.CreatePathGeometry(new CompositionPath(Geometry_4()));
            }
            CompositionSpriteShape SpriteShape_0()
            {
                CompositionPathGeometry geometry = PathGeometry_0();
                // An identity scale with a translation puts the geometry's origin at (171.76,
                // 193.166). The fill is the cached animated brush, so this shape's visibility
                // follows the first color animation.
                CompositionSpriteShape result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 171.76f, 193.166f), AnimatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2());
                return result;
            }
            CompositionSpriteShape SpriteShape_1()
            {
                CompositionPathGeometry geometry = PathGeometry_1();
                // The three sprites sit at different translations inside ContainerShape_1: this
                // one at (664.319, 256.2), which equals the container's pivot, and the others at
                // (673.623, 252.941) and (633.939, 275.369).
                CompositionSpriteShape result = CreateSpriteShape(geometry, new Matrix3x2(0.5f, 0, 0, 0.5f, 664.319f, 256.2f), ColorBrush_AlmostMediumSlateBlue_FF5D68F8());
                return result;
            }
            CompositionSpriteShape SpriteShape_2()
            {
                CompositionPathGeometry geometry = PathGeometry_2();
                CompositionSpriteShape result = CreateSpriteShape(geometry, new Matrix3x2(0.5f, 0, 0, 0.5f, 673.62305f, 252.94101f), ColorBrush_AlmostRoyalBlue_FF464BD8());
                return result;
            }
            CompositionSpriteShape SpriteShape_3()
            {
                CompositionPathGeometry geometry = PathGeometry_3();
                CompositionSpriteShape result = CreateSpriteShape(geometry, new Matrix3x2(0.5f, 0, 0, 0.5f, 633.939f, 275.369f), ColorBrush_AlmostDarkSlateBlue_FF3831AC());
                return result;
            }
            CompositionSpriteShape SpriteShape_4()
            {
                CompositionPathGeometry geometry = PathGeometry_4();
                CompositionSpriteShape result = CreateSpriteShape(geometry, new Matrix3x2(1, 0, 0, 1, 453.672f, 304.756f), AnimatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3());
                return result;
            }
            /// <summary>
            /// Maps the 800×600 shape content into the root with scale 1.79 and translation (−310,
            /// −231), so a content point (x, y) lands at (1.79x − 310, 1.79y − 231); for example
            /// (400, 300) → (406, 306). The content from about (173.2, 129.1) to (620.1, 464.2) is
            /// what lands inside the root's 0–800 × 0–600 area.
            /// </summary>
            ContainerVisual ContainerVisual_0()
            {
                ContainerVisual result = _c.CreateContainerVisual();
                // An InsetClip with its default zero insets clips to this visual's own 800×600
                // Size, in its local space before the transform.
                result.Clip = InsetClip_0();
                result.Size = new Vector2(800, 600);
                result.TransformMatrix = new Matrix4x4(1.79f, 0, 0, 0, 0, 1.79f, 0, 0, 0, 0, 0, 0, -310, -230.999977f, 0, 1);
                result.Children.InsertAtTop(ShapeVisual_0());
                return result;
            }
            /// <summary>
            /// Assigned to _root before the children are built; any later call returns that same
            /// instance.
            /// </summary>
            ContainerVisual Root()
            {
                if (_root is not null) return _root;
                ContainerVisual result = _root = _c.CreateContainerVisual();
                // Progress is the single input for the whole animation: 0 is frame 0 and 1 is
                // frame 147. Nothing in this class changes it after this.
                result.Properties.InsertScalar("Progress", 0);
                result.Children.InsertAtTop(ContainerVisual_0());
                return result;
            }
            /// <summary>
            /// Ease in and out: the control points lie on the flat y = 0 and y = 1 lines, so the
            /// value changes slowly near each key frame and fastest between them.
            /// </summary>
            CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                if (!(_cubicBezierEasingFunction_0 is null)) return _cubicBezierEasingFunction_0;
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new Vector2(0.333f, 0), new Vector2(0.667f, 1));
            }
            /// <summary>
            /// Both control points lie on the line y = x, so the curve is exactly y = x and this
            /// easing is linear: halfway in time is halfway in value.
            /// </summary>
            CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                if (!(_cubicBezierEasingFunction_1 is null)) return _cubicBezierEasingFunction_1;
                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new Vector2(0.167f, 0.167f), new Vector2(0.833f, 0.833f));
            }
            /// <summary>
            /// Cached so every animation bound to the unscaled Progress shares one expression.
            /// </summary>
            ExpressionAnimation RootProgress()
            {
                if (_rootProgress is not null) return _rootProgress;
                ExpressionAnimation result = _rootProgress = _c.CreateExpressionAnimation("_.Progress");
                result.SetReferenceParameter("_", _root);
                return result;
            }
            ExpressionAnimation RootProgressRemapped()
            {
                if (_rootProgressRemapped is not null) return _rootProgressRemapped;
                // Animations bound here never pass 0.98 of their own timeline: Progress 1 → 0.98
                // and Progress 0.5 → 0.49. Their key frames at 1 are approached but never reached.
                ExpressionAnimation result = _rootProgressRemapped = _c.CreateExpressionAnimation("_.Progress*0.98");
                result.SetReferenceParameter("_", _root);
                return result;
            }
            InsetClip InsetClip_0()
            {
                return _c.CreateInsetClip();
            }
            /// <summary>
            /// Rotation goes 0 → 35° at 0.5133333 and back toward 0 at 1. It runs through the 0.98
            /// remap, so at Progress 0.5 it reads time 0.49, just before the peak.
            /// </summary>
            ScalarKeyFrameAnimation RotationAngleInDegreesScalarAnimation_0_to_0()
            {
                ScalarKeyFrameAnimation result = CreateScalarKeyFrameAnimation(0, 0, HoldThenStepEasingFunction());
                // These two easing functions are made on each call instead of being cached; this
                // animation is their only user.
                result.InsertKeyFrame(0.5133333f, 35, _c.CreateCubicBezierEasingFunction(new Vector2(0.547f, 0), new Vector2(0.667f, 1)));
                result.InsertKeyFrame(1, 0, _c.CreateCubicBezierEasingFunction(new Vector2(0.333f, 0), new Vector2(0.845f, 1)));
                return result;
            }
            /// <summary>
            /// Content of the 800×600 drawing: ContainerShape_0 is drawn first and ContainerShape_2
            /// last, on top.
            /// </summary>
            ShapeVisual ShapeVisual_0()
            {
                ShapeVisual result = _c.CreateShapeVisual();
                result.Size = new Vector2(800, 600);
                CompositionShapeCollection shapes = result.Shapes;
                shapes.Add(ContainerShape_0());
                shapes.Add(ContainerShape_1());
                shapes.Add(ContainerShape_2());
                return result;
            }
            /// <summary>
            /// Shared easing for every first key frame. A step function jumps straight to the key
            /// frame value instead of interpolating, and IsFinalStepSingleFrame makes the final
            /// step last a single frame.
            /// </summary>
            StepEasingFunction HoldThenStepEasingFunction()
            {
                if (_holdThenStepEasingFunction is not null) return _holdThenStepEasingFunction;
                StepEasingFunction result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }
            /// <summary>
            /// Moves ContainerShape_0 155 units right, from x 155.62 to 310.62, with y fixed at
            /// 74.417. It runs through the 0.98 remap with linear easing, so Progress 1 gives x =
            /// 155.62 + 0.98 × 155 = 307.52.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_0()
            {
                Vector2KeyFrameAnimation result = CreateVector2KeyFrameAnimation(0, new Vector2(155.62f, 74.417f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(1, new Vector2(310.62f, 74.417f), CubicBezierEasingFunction_1());
                return result;
            }
            /// <summary>
            /// Keeps x at −274 and moves y 42 → 26.5 → 63.05 → 42 at 0.2933, 0.7333 and 1, easing
            /// in and out at each key frame. Through the remap the last leg stops at time 0.98,
            /// just short of y 42.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_1()
            {
                Vector2KeyFrameAnimation result = CreateVector2KeyFrameAnimation(0, new Vector2(-274, 42), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.29333332f, new Vector2(-274, 26.5f), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.73333335f, new Vector2(-274, 63.05f), CubicBezierEasingFunction_0());
                result.InsertKeyFrame(1, new Vector2(-274, 42), CubicBezierEasingFunction_0());
                return result;
            }
            /// <summary>
            /// Moves ContainerShape_2 174 units left, from x 14.664 to −159.336, reaching it at
            /// 0.6938776 (frame 102 of 147) and holding there to the end. It follows Progress
            /// unscaled with linear easing, so frame 51 gives x = 14.664 − 87 = −72.336.
            /// </summary>
            Vector2KeyFrameAnimation OffsetVector2Animation_2()
            {
                Vector2KeyFrameAnimation result = CreateVector2KeyFrameAnimation(0, new Vector2(14.664f, 18.622f), HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.6938776f, new Vector2(-159.336f, 18.622f), CubicBezierEasingFunction_1());
                return result;
            }
            /// <summary>
            /// Building the whole tree here fills every cached field that CreateAnimations and
            /// DestroyAnimations use.
            /// </summary>
            internal LoadingPlane_AnimatedVisual(Compositor compositor)
            {
                _c = compositor;
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                Root();
            }
            public Visual RootVisual { get { return _root; } }
            public TimeSpan Duration { get { return TimeSpan.FromTicks(c_durationTicks); } }
            /// <summary>
            /// Matches the 800×600 size of the shape visual and its container, not the extent after
            /// the 1.79 transform.
            /// </summary>
            public Vector2 Size { get { return new Vector2(800, 600); } }
            /// <summary>
            /// Disposes only the root visual; the shapes, brushes and animations are not disposed
            /// here.
            /// </summary>
            void IDisposable.Dispose()
            {
                _root?.Dispose();
            }
            /// <summary>
            /// Six bindings: the two brush colors and the ContainerShape_2 offset follow Progress
            /// directly, while the ContainerShape_0 offset and both ContainerShape_1 animations
            /// follow Progress × 0.98. ContainerShape_1 gets two animations on different
            /// properties, each with its own controller.
            /// </summary>
            public void CreateAnimations()
            {
                StartProgressBoundAnimation(_animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2, "Color", ColorAnimation_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2(), RootProgressRemapped());
                StartProgressBoundAnimation(_animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3, "Color", ColorAnimation_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3(), RootProgress());
                StartProgressBoundAnimation(_containerShape_0, "Offset", OffsetVector2Animation_0(), RootProgressRemapped());
                StartProgressBoundAnimation(_containerShape_1, "RotationAngleInDegrees", RotationAngleInDegreesScalarAnimation_0_to_0(), RootProgressRemapped());
                StartProgressBoundAnimation(_containerShape_1, "Offset", OffsetVector2Animation_1(), RootProgressRemapped());
                StartProgressBoundAnimation(_containerShape_2, "Offset", OffsetVector2Animation_2(), RootProgress());
            }
            /// <summary>
            /// Stops the same six property animations that CreateAnimations started; after this
            /// those properties no longer follow Progress until CreateAnimations runs again.
            /// </summary>
            public void DestroyAnimations()
            {
                _animatedColorBrush_TransparentAlmostLightGray_00D0D2D2_to_TransparentAlmostLightGray_00D0D2D2.StopAnimation("Color");
                _animatedColorBrush_TransparentAlmostLightGray_00D0D2D3_to_TransparentAlmostLightGray_00D0D2D3.StopAnimation("Color");
                _containerShape_0.StopAnimation("Offset");
                _containerShape_1.StopAnimation("RotationAngleInDegrees");
                _containerShape_1.StopAnimation("Offset");
                _containerShape_2.StopAnimation("Offset");
            }
        }
    }
}
