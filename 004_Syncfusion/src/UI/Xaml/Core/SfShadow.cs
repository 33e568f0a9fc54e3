using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;
using Syncfusion.Core.WinUI;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    ///  Represents a control to create a shadow effect for UI elements.
    /// </summary>
    /// <remarks>
    /// The <see cref="SfShadow"/> enables you to create a shadow effect to enhance the appearance of various UI elements.
    /// 
    /// You can customize the shadow's color, blur radius, and offsets to achieve the desired visual effect.
    /// </remarks>
    /// <example>
    /// The following example shows how to use <see cref="SfShadow"/> to apply a drop shadow effect around a UIElement:
    /// 
    /// <code><![CDATA[ <core:SfShadow  Color="Gray" 
    ///         BlurRadius="16" 
    ///         ShadowCornerRadius="8">
    ///     <Grid Margin="50" Width="200" CornerRadius="8" Height="200" Background="White">
    /// 
    ///     </Grid>
    /// </core:SfShadow> ]]></code>
    ///  
    /// <code><![CDATA[ SfShadow shadow = new SfShadow();
    /// shadow.Content = new Grid()
    /// {
    ///     Margin = new Thickness(50),
    ///     Width = 200,
    ///     CornerRadius = new CornerRadius(8),
    ///     Height = 200,
    ///     Background = new SolidColorBrush(Colors.White)
    /// };
    /// shadow.Color = Colors.Gray;
    /// shadow.BlurRadius = 16;
    /// shadow.ShadowCornerRadius = 8;
    /// grid.Children.Add(shadow); ]]></code>
    /// 
    /// </example>
    [ContentProperty(Name = "Content")]
    public class SfShadow : Control
    {
        /// <summary>
        /// The composition objects live only while the shadow is enabled. geometry, shapeVisual and
        /// visualSurface exist only once a rounded-rectangle mask has been built, and are kept so
        /// later radius and size changes update that mask in place.
        /// </summary>
        Canvas shadowCanvas;
        DropShadow dropShadow;
        CompositionRoundedRectangleGeometry geometry;
        SpriteVisual spriteVisual;
        CompositionVisualSurface visualSurface;
        ShapeVisual shapeVisual;

        /// <summary>
        /// Identifies the <see cref="Color"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register(
                nameof(Color),
                typeof(Color),
                typeof(SfShadow),
                new PropertyMetadata(Windows.UI.Color.FromArgb(64, 000, 000, 000), OnColorChanged));

        /// <summary>
        /// Identifies the <see cref="BlurRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BlurRadiusProperty =
            DependencyProperty.Register(
                nameof(BlurRadius),
                typeof(double),
                typeof(SfShadow),
                new PropertyMetadata(8d, OnBlurRadiusChanged));

        /// <summary>
        /// Identifies the <see cref="OffsetX"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty OffsetXProperty =
            DependencyProperty.Register(
                nameof(OffsetX),
                typeof(double),
                typeof(SfShadow),
                new PropertyMetadata(4d, OnOffsetChanged));

        /// <summary>
        /// Identifies the <see cref="OffsetY"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty OffsetYProperty =
            DependencyProperty.Register(
                nameof(OffsetY),
                typeof(double),
                typeof(SfShadow),
                new PropertyMetadata(4d, OnOffsetChanged));

        /// <summary>
        /// Identifies the <see cref="ShadowCornerRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ShadowCornerRadiusProperty =
            DependencyProperty.Register(
                nameof(ShadowCornerRadius),
                typeof(double),
                typeof(SfShadow),
                new PropertyMetadata(0.0d, OnShadowCornerRadiusChanged));

        /// <summary>
        /// Identifies the <see cref="Content"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(
                nameof(Content),
                typeof(FrameworkElement),
                typeof(SfShadow),
                new PropertyMetadata(null, OnContentChanged));

        /// <summary>
        /// Identifies the <see cref="EnableShadow"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EnableShadowProperty =
            DependencyProperty.Register(
                nameof(EnableShadow),
                typeof(bool),
                typeof(SfShadow),
                new PropertyMetadata(true, OnEnableShadowChanged));

        /// <summary>
        /// Gets or sets the color of the shadow.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the blur radius applied to the shadow.
        /// </summary>
        public double BlurRadius
        {
            get { return (double)GetValue(BlurRadiusProperty); }
            set { SetValue(BlurRadiusProperty, value); }
        }

        /// <summary>
        /// Gets or sets the horizontal offset of the shadow.
        /// </summary>
        public double OffsetX
        {
            get { return (double)GetValue(OffsetXProperty); }
            set { SetValue(OffsetXProperty, value); }
        }

        /// <summary>
        /// Gets or sets the vertical offset of the shadow.
        /// </summary>
        public double OffsetY
        {
            get { return (double)GetValue(OffsetYProperty); }
            set { SetValue(OffsetYProperty, value); }
        }

        /// <summary>
        /// Gets or sets the corner radius applied to the shadow.
        /// </summary>
        public double ShadowCornerRadius
        {
            get { return (double)GetValue(ShadowCornerRadiusProperty); }
            set { SetValue(ShadowCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Gets or sets the xaml content to apply shadow.
        /// </summary>
        public FrameworkElement Content
        {
            get { return (FrameworkElement)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether client wants to enable the shadow
        /// </summary>
        public bool EnableShadow
        {
            get { return (bool)GetValue(EnableShadowProperty); }
            set { SetValue(EnableShadowProperty, value); }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SfShadow"/> class.
        /// </summary>
        public SfShadow()
        {
            // Selects the default style, whose template is expected to supply the PART_Canvas
            // element that hosts the shadow.
            this.DefaultStyleKey = typeof(SfShadow);
            this.Loaded += OnLoaded;
        }

        /// <inheritdoc/>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Without a Canvas named PART_Canvas the shadow is never created, because every later
            // creation path checks shadowCanvas first.
            shadowCanvas = GetTemplateChild("PART_Canvas") as Canvas;

            if (shadowCanvas != null && EnableShadow)
            {
                CreateShadowEffect();
            }
        }

        /// <inheritdoc/>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var size = base.ArrangeOverride(finalSize);

            // The sprite visual is placed and sized here, not when it is created, because the
            // content's position and RenderSize are only known after layout. Until the first
            // arrange the sprite has zero size and shows no shadow.
            if (Content != null && EnableShadow)
            {
                var transform = Content.TransformToVisual(this);
                // Content's top-left corner in this control's coordinates. Any margin on the
                // content shifts the shadow by the same amount, so it stays under the content.
                var controlPoint = transform.TransformPoint(new Point(0, 0));
                if (this.spriteVisual != null)
                {
                    this.spriteVisual.Offset = new Vector3((float)controlPoint.X, (float)controlPoint.Y, 0);
                    this.spriteVisual.Size = Content.RenderSize.ToVector2();
                }

                // The rounded mask must match the content's rendered size. With zero size, the
                // mask hides the whole shadow.
                if (geometry != null && visualSurface != null && shapeVisual != null)
                    geometry.Size = visualSurface.SourceSize = shapeVisual.Size = Content.RenderSize.ToVector2();
            }

            return size;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, which can fire more than once if the control re-enters
            // the visual tree.
            LicenseHelper.ValidateLicense(XamlRoot, true);
        }

        /// <summary>
        /// Builds a new DropShadow and SpriteVisual each time it is called. Setting the child
        /// visual replaces any sprite visual already attached to the canvas.
        /// </summary>
        void CreateShadowEffect()
        {
            // The shadow objects must come from the same compositor as the canvas they are
            // attached to.
            var compositor = ElementCompositionPreview.GetElementVisual(shadowCanvas).Compositor;
            // Create the drop shadow effect.
            dropShadow = compositor.CreateDropShadow();
            dropShadow.BlurRadius = (float)BlurRadius;
            dropShadow.Color = Color;
            dropShadow.Offset = new Vector3((float)OffsetX, (float)OffsetY, 0);
            // The mask is chosen from the current Content, so it must be rebuilt whenever Content
            // changes.
            dropShadow.Mask = GetAlphaMask();

            // Create the visual that hosts the shadow.
            spriteVisual = compositor.CreateSpriteVisual();
            spriteVisual.Shadow = dropShadow;

            // Attach the shadow to the shadow element.
            ElementCompositionPreview.SetElementChildVisual(shadowCanvas, spriteVisual);
        }

        /// <summary>
        /// Shape, Image and TextBlock supply their own alpha masks, so the shadow follows their
        /// drawn pixels. Any other element gets a rounded-rectangle mask only when
        /// ShadowCornerRadius is above zero. Otherwise, and when Content is null, the result is
        /// null and no mask is applied.
        /// </summary>
        private CompositionBrush GetAlphaMask()
        {
            CompositionBrush mask = null;
            var shapeContent = Content as Shape;
            if (shapeContent != null)
            {
                mask = shapeContent.GetAlphaMask();
            }
            else
            {
                var imageContent = Content as Microsoft.UI.Xaml.Controls.Image;
                if (imageContent != null)
                {
                    mask = imageContent.GetAlphaMask();
                }
                else
                {
                    var textContent = Content as TextBlock;
                    if (textContent != null)
                    {
                        mask = textContent.GetAlphaMask();
                    }
                    else
                    {
                        var containerContent = Content;
                        if (containerContent != null)
                        {
                            if (this.shadowCanvas != null && this.ShadowCornerRadius > 0)
                            {
                                mask = CreateGeometryForCornerRadius();
                            }
                        }
                    }
                }
            }
            return mask;
        }

        /// <summary>
        /// Creates a composition brush for the specified corner radius of the shadow.
        /// </summary>
        private CompositionBrush CreateGeometryForCornerRadius()
        {
            var compositor = ElementCompositionPreview.GetElementVisual(shadowCanvas).Compositor;
            geometry = compositor.CreateRoundedRectangleGeometry();
            geometry.CornerRadius = new Vector2((float)ShadowCornerRadius);

            CompositionSpriteShape shape = compositor.CreateSpriteShape(geometry);
            // Only the alpha channel matters in a mask, so the fill is fully opaque and its color
            // is irrelevant.
            shape.FillBrush = compositor.CreateColorBrush(Color.FromArgb(255, 0, 0, 0));

            shapeVisual = compositor.CreateShapeVisual();
            shapeVisual.Shapes.Add(shape);

            // A visual surface turns the shape visual into something a surface brush can use as
            // the shadow mask.
            visualSurface = compositor.CreateVisualSurface();
            visualSurface.SourceVisual = shapeVisual;

            return compositor.CreateSurfaceBrush(visualSurface);
        }

        void OnColorChanged()
        {
            if (dropShadow != null)
            {
                dropShadow.Color = Color;
            }
        }

        void OnBlurRadiusChanged()
        {
            if (dropShadow != null)
            {
                dropShadow.BlurRadius = (float)BlurRadius;
            }
        }

        void OnOffsetChanged()
        {
            if (dropShadow != null)
            {
                dropShadow.Offset = new Vector3((float)OffsetX, (float)OffsetY, 0);
            }
        }

        void OnShadowCornerRadiusChanged()
        {
            if (dropShadow != null)
            {
                // An existing geometry is updated in place. Otherwise a rounded mask is built now
                // and replaces the current mask.
                if (geometry != null)
                {
                    geometry.CornerRadius = new Vector2((float)ShadowCornerRadius);
                }
                else
                {
                    dropShadow.Mask = CreateGeometryForCornerRadius();
                }

                // A newly built geometry starts at zero size, so arrange must run again to size
                // it.
                InvalidateArrange();
            }
        }

        void OnContentChanged()
        {
            // Null content detaches the shadow from the sprite visual and clears the mask. New
            // content gets a mask matching its type.
            if (this.spriteVisual != null) this.spriteVisual.Shadow = Content != null ? this.dropShadow : null;
            if (this.dropShadow != null) this.dropShadow.Mask = Content != null ? GetAlphaMask() : null;
            this.InvalidateArrange();
        }

        void OnEnableShadowChanged()
        {
            if (EnableShadow)
            {
                if (shadowCanvas != null)
                {
                    CreateShadowEffect();
                }

                // A new geometry is not built when the shadow is enabled, so arrange must run to
                // position and size the new sprite visual.
                InvalidateArrange();
            }
            else
            {
                // Only the shadow is removed. The emptied sprite visual stays attached to the
                // canvas until a new one replaces it.
                if (this.spriteVisual != null)
                {
                    this.spriteVisual.Shadow = null;
                    this.spriteVisual = null;
                }

                if (this.dropShadow != null)
                {
                    this.dropShadow = null;
                }
            }
        }

        static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // These callbacks are registered only on SfShadow's own properties, so the cast cannot
            // fail.
            SfShadow shadow = (SfShadow)d;
            shadow.OnColorChanged();
        }

        static void OnBlurRadiusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfShadow shadow = (SfShadow)d;
            shadow.OnBlurRadiusChanged();
        }

        static void OnOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfShadow shadow = (SfShadow)d;
            shadow.OnOffsetChanged();
        }

        static void OnShadowCornerRadiusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfShadow shadow = (SfShadow)d;
            shadow.OnShadowCornerRadiusChanged();
        }

        static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfShadow shadow = (SfShadow)d;
            shadow.OnContentChanged();
        }

        static void OnEnableShadowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfShadow shadow = (SfShadow)d;
            shadow.OnEnableShadowChanged();
        }
    }
}
