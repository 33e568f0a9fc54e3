/*
 * Shows a shimmer loading placeholder. While IsActive is true, the control hides its Content by
 * setting its opacity to 0. It then animates a moving highlight over one of three things: a
 * template grid chosen by Type, a user-supplied CustomLayout, or RepeatCount stacked copies of the
 * chosen grid. The Loaded handler and the property callbacks first point the shared
 * shimmerContainer field at a template grid, then call StartAnimation, RepeatCountGrid or
 * CustomAnimation. All of these end in CreateAnimation, which gives each Shape a composition
 * sprite masked to the shape and filled with an endlessly moving gradient. Because most paths
 * reassign shimmerContainer, the right grid must be selected before any animation helper runs.
 */
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Syncfusion.Core.WinUI;
using System;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Template parts are looked up by name through GetTemplateChild from Loaded and the property
    /// callbacks, not cached when the template is applied, so every path fetches the grid it needs
    /// at the time it runs.
    /// </summary>
    public class SfShimmer: ContentControl
    {
        /// <summary>
        /// Milliseconds for one pass of the highlight. CreateAnimation passes it to
        /// TimeSpan.FromMilliseconds, and the default is 1000.
        /// </summary>
        public double WaveDuration
        {
            get { return (double)GetValue(WaveDurationProperty); }
            set { SetValue(WaveDurationProperty, value); }
        }

        /// <summary>
        /// TopToBottom and BottomToTop take the vertical branch of CreateAnimation, and LeftToRight
        /// and RightToLeft the horizontal one. Any other value, including Default, falls to the
        /// switch's default case, which gives a diagonal wave.
        /// </summary>
        internal ShimmerWaveDirection WaveDirection
        {
            get { return (ShimmerWaveDirection)GetValue(WaveDirectionProperty); }
            set { SetValue(WaveDirectionProperty, value); }
        }

        /// <summary>
        /// Width of the highlight band in pixels. CreateAnimation divides it by the container size
        /// to place the gradient stops: 200 in a 400-wide container puts WaveColor at stop 0.25 and
        /// the trailing Fill color at 0.5.
        /// </summary>
        public double WaveWidth
        {
            get { return (double)GetValue(WaveWidthProperty); }
            set { SetValue(WaveWidthProperty, value); }
        }

        /// <summary>
        /// Color of the middle gradient stop, which is the bright centre of the moving band.
        /// </summary>
        public Color WaveColor
        {
            get { return (Color)GetValue(WaveColorProperty); }
            set { SetValue(WaveColorProperty, value); }
        }

        /// <summary>
        /// When true, the shimmer runs and Content is fully transparent. When false, the current
        /// shimmer view box is collapsed and Content opacity goes back to 1.
        /// </summary>
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// Selects which template grid GetShimmerContainer uses. While CustomLayout is set, changes
        /// to it are not acted on.
        /// </summary>
        public ShimmerType Type
        {
            get { return (ShimmerType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        /// <summary>
        /// Base brush for the placeholder shapes. Shapes are painted with the brush itself, but the
        /// gradient only uses the single color that GetColorFromBrush takes from it.
        /// </summary>
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        /// <summary>
        /// User element tree shown inside Grid_CustomLayout instead of a built-in layout.
        /// CustomAnimation replaces its non-shape leaf elements with rectangles.
        /// </summary>
        public FrameworkElement CustomLayout
        {
            get { return (FrameworkElement)GetValue(CustomLayoutProperty); }
            set { SetValue(CustomLayoutProperty, value); }
        }

        /// <summary>
        /// Values above 1 fill Grid_CustomLayout with that many copies of the Type grid, one
        /// star-sized row for each copy.
        /// </summary>
        public int RepeatCount
        {
            get { return (int)GetValue(RepeatCountProperty); }
            set { SetValue(RepeatCountProperty, value); }
        }

        /// <summary>
        /// The grid whose shapes are animated right now. Callers repoint it between the type grids
        /// and Grid_CustomLayout, and it stays null until GetTemplateChild finds a part.
        /// </summary>
        private Microsoft.UI.Xaml.Controls.Grid shimmerContainer;
        public SfShimmer()
        {
            // The animation is built on Loaded because it needs template children and measured
            // ActualWidth and ActualHeight values.
            this.DefaultStyleKey = typeof(SfShimmer);
            this.Loaded += SfShimmer_Loaded;
        }

        /// <summary>
        /// Method that gets called when the content has been changed.
        /// </summary>
        /// <param name="oldValue">Old content value.</param>
        /// <param name="newValue">New content value.</param>
        protected override void OnContentChanged(object oldValue, object newValue)
        {
            // Keeps newly assigned content in step with IsActive: hidden while shimmering and
            // visible otherwise. Content that is not a UIElement is left as it is.
            if (newValue != null)
            {
                UIElement content = newValue as UIElement;
                if (content != null)
                    content.Opacity = IsActive ? 0 : 1;
            }
        }

        /// <summary>
        /// WaveDuration, WaveDirection, WaveWidth, WaveColor and Fill share OnPropertyChanged,
        /// which rebuilds the composition animation for the current mode.
        /// </summary>
        public static readonly DependencyProperty WaveDurationProperty = DependencyProperty.Register("WaveDuration", typeof(double), typeof(SfShimmer), new PropertyMetadata(1000.0d, OnPropertyChanged));

        internal static readonly DependencyProperty WaveDirectionProperty = DependencyProperty.Register("WaveDirection", typeof(ShimmerWaveDirection), typeof(SfShimmer), new PropertyMetadata(ShimmerWaveDirection.Default, OnPropertyChanged));

        public static readonly DependencyProperty WaveWidthProperty = DependencyProperty.Register("WaveWidth", typeof(double), typeof(SfShimmer), new PropertyMetadata(200d, OnPropertyChanged));

        public static readonly DependencyProperty WaveColorProperty = DependencyProperty.Register("WaveColor", typeof(Color), typeof(SfShimmer), new PropertyMetadata(Color.FromArgb(153, 158, 255, 255), OnPropertyChanged));

        /// <summary>
        /// IsActive has its own callback because it must also toggle Content opacity, and it must
        /// run even before any container has been found.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(SfShimmer), new PropertyMetadata(true, OnIsActiveChanged));

        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(ShimmerType), typeof(SfShimmer), new PropertyMetadata(ShimmerType.CirclePersona, OnTypeChanged));

        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(SfShimmer), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 220, 220, 220)), OnPropertyChanged));

        public static readonly DependencyProperty CustomLayoutProperty = DependencyProperty.Register("CustomLayout", typeof(FrameworkElement), typeof(SfShimmer), new PropertyMetadata(null, OnCustomLayoutChanged));

        public static readonly DependencyProperty RepeatCountProperty = DependencyProperty.Register("RepeatCount", typeof(int), typeof(SfShimmer), new PropertyMetadata(1, OnRepeatCountChanged));

        /// <summary>
        /// Changes made before a container is known are ignored; the first animation is built later
        /// on Loaded with the final values.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var animTextView = sender as SfShimmer;
            if (animTextView != null && animTextView.shimmerContainer != null)
                animTextView.OnPropertyChanged();
        }

        private static void OnIsActiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var animTextView = sender as SfShimmer;
            if (animTextView != null)
                animTextView.OnIsActiveChanged();
        }

        private static void OnTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var animTextView = sender as SfShimmer;
            // Type changes are skipped while CustomLayout is set, because the custom tree is shown
            // instead of a type grid.
            if (animTextView != null && animTextView.CustomLayout == null && animTextView.shimmerContainer != null)
                animTextView.OnTypeChanged(e);
        }

        private static void OnCustomLayoutChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var animTextView = sender as SfShimmer;
            if (animTextView != null)
                animTextView.OnCustomLayoutChanged();
        }

        private static void OnRepeatCountChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var animTextView = sender as SfShimmer;
            // Same guards as for Type: the custom tree takes priority, and nothing is rebuilt
            // before a container exists.
            if (animTextView != null && animTextView.CustomLayout == null && animTextView.shimmerContainer != null)
                animTextView.OnRepeatCountChanged();
        }

        /// <summary>
        /// Custom and repeated layouts live in Grid_CustomLayout and go through CustomAnimation,
        /// which also reapplies Fill to the shapes. A single type grid is animated directly. Each
        /// shape's new sprite replaces the previous one, because SetElementChildVisual holds one
        /// child visual per element.
        /// </summary>
        private void OnPropertyChanged()
        {
            if (CustomLayout != null || RepeatCount > 1)
            {
                shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CustomLayout");
                CustomAnimation(shimmerContainer.Children, shimmerContainer);
            }
            else
                CreateAnimation(shimmerContainer.Children, shimmerContainer);
        }

        /// <summary>
        /// Starting reuses the full mode selection of UpdateAnimation. Stopping only collapses the
        /// current view box and leaves the composition visuals attached.
        /// </summary>
        private void OnIsActiveChanged()
        {
            if (IsActive)
                UpdateAnimation();
            else
            {
                if (shimmerContainer != null)
                    SetVisibilityForShimmer(Visibility.Collapsed);             
            }
            if (this.Content != null)
            {
                UIElement content = this.Content as UIElement;
                if (content != null)
                    content.Opacity = IsActive ? 0 : 1;
            }
        }

        private void OnTypeChanged(DependencyPropertyChangedEventArgs e)
        {
            // Collapses the previous type's view box before the field is repointed. In repeat
            // mode, RepeatCountGrid collapses the view box itself.
            if (e.NewValue != e.OldValue && RepeatCount <= 1)
                SetVisibilityForShimmer(Visibility.Collapsed);
            // The new Type's grid must be selected before either branch, because both read
            // shimmerContainer.
            GetShimmerContainer();
            if (RepeatCount > 1)
                RepeatCountGrid();
            else
                StartAnimation();
        }

        private void OnRepeatCountChanged()
        {
            if (RepeatCount == 1 && IsActive)
            {
                // To reset the changes that are made on custom layout case to the shimmer placed inside the grid_custom layout
                SetVisibilityForShimmer(Visibility.Collapsed);
                // After the repeated layout's view box is hidden, the type grid is selected, its
                // view box is shown, and it is animated on its own.
                GetShimmerContainer();
                SetVisibilityForShimmer(Visibility.Visible);
               StartAnimation();
            }
            else
            {
                // Every other case rebuilds the repeated grid, and RepeatCountGrid returns early
                // while inactive. For example, a count of 0 clears Grid_CustomLayout and adds no
                // rows or copies.
                GetShimmerContainer();
                RepeatCountGrid();
            }
        }

        private void OnCustomLayoutChanged()
        {
            // Grid_CustomLayout is fetched first so the branch below can either fill it or hide
            // it.
            shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CustomLayout");
            if (CustomLayout != null && shimmerContainer != null)
            {
                // Clearing first keeps a single copy of CustomLayout in the grid, since an element
                // can have only one parent.
                shimmerContainer.Children.Clear();
                shimmerContainer.Visibility = Visibility.Visible;
                shimmerContainer.Children.Add(CustomLayout);
                CustomAnimation(shimmerContainer.Children, shimmerContainer);
            }
            else
            {
                if(shimmerContainer != null)
                {
                    // Removing CustomLayout falls back to the Type grid: the custom grid is
                    // collapsed, then the type grid is selected and animated.
                    shimmerContainer.Visibility = Visibility.Collapsed;
                    GetShimmerContainer();
                    StartAnimation();
                }
            }
        }

        /// <summary>
        /// For each direct child that is a Shape, attaches a SpriteVisual whose mask brush uses the
        /// shape's alpha mask as Mask and a linear gradient as Source, so the gradient shows only
        /// where the shape is drawn. Gradient coordinates are relative to the shape but stretched
        /// to cover the whole container, so all shapes sample one continuous wave. Non-shape
        /// children are skipped, not searched, which is why nested panels go through
        /// CustomAnimation.
        /// </summary>
        private void CreateAnimation(Microsoft.UI.Xaml.Controls.UIElementCollection animatableElements, FrameworkElement container)
        {
            foreach (FrameworkElement frameworkElement in animatableElements)
            {
                // Creates Mask Brush 
                if (!(frameworkElement is Microsoft.UI.Xaml.Shapes.Shape))
                    continue;

                Microsoft.UI.Xaml.Shapes.Shape shape = (Shape)frameworkElement;

                // Gives the shape's top-left corner in container coordinates. It is used to shift
                // each shape's gradient so the waves line up across shapes.
                var transform = shape.TransformToVisual(container);
                Point transformedPoint = transform.TransformPoint(new Point(0, 0));

                // Create Visual
                Compositor compositor = ElementCompositionPreview.GetElementVisual(container).Compositor;
                SpriteVisual spriteVisual = compositor.CreateSpriteVisual();
                CompositionSurfaceBrush surfaceBrush = (CompositionSurfaceBrush)shape.GetAlphaMask();

                // Assigns Mask to a Visual
                CompositionMaskBrush maskBrush = compositor.CreateMaskBrush();
                maskBrush.Mask = surfaceBrush;

                spriteVisual.Brush = maskBrush;
                // The sprite takes the shape's current layout size, so a layout pass must already
                // have happened; StartAnimation, RepeatCountGrid and CustomAnimation call
                // UpdateLayout first.
                spriteVisual.Size = new Vector2((float)shape.ActualWidth, (float)shape.ActualHeight);

                // As the shape's child visual, the masked gradient is drawn over the shape's own
                // Fill.
                ElementCompositionPreview.SetElementChildVisual(shape, spriteVisual);

                // create animation
                ScalarKeyFrameAnimation offsetAnimation = compositor.CreateScalarKeyFrameAnimation();

                // Creates Gradient background
                CompositionLinearGradientBrush gradientBrush = compositor.CreateLinearGradientBrush();
                float highlightRelativeWidth, end, relativeWidth;

                if (WaveDirection == ShimmerWaveDirection.TopToBottom || WaveDirection == ShimmerWaveDirection.BottomToTop)
                {
                    float y = (float)transformedPoint.Y;
                    float containerHeight = (float)container.ActualHeight;
                    float elementHeight = (float)shape.ActualHeight;
                    // Same mapping as the horizontal branch, on the Y axis: the gradient starts at
                    // the container's top edge and ends at its bottom edge, measured in shape
                    // heights.
                    highlightRelativeWidth = (1 / elementHeight) * y;
                    end = (containerHeight / elementHeight) - highlightRelativeWidth;

                    gradientBrush.StartPoint = new Vector2(0, -highlightRelativeWidth);
                    gradientBrush.EndPoint = new Vector2(0, end);
                    // The Vector2 constructor with one argument sets both X and Y, so the gradient
                    // starts shifted back by the container height plus half a wave on both axes.
                    gradientBrush.Offset = new Vector2(-(float)(container.ActualHeight + WaveWidth / 2));
                    // Stop positions are fractions of the gradient length, and that length spans
                    // the container, so WaveWidth is divided by the container dimension.
                    relativeWidth = (float)(WaveWidth / container.ActualHeight);
                }
                else
                {
                    float x = (float)transformedPoint.X;
                    float containerWidth = (float)container.ActualWidth;
                    float elementWidth = (float)shape.ActualWidth;
                    // Points are in units of the shape's width. Example: a shape 100 wide at x=50
                    // in a 400-wide container gets StartPoint -0.5 and EndPoint 4 - 0.5 = 3.5, so
                    // its gradient runs from the container's left edge to its right edge.
                    highlightRelativeWidth = (1 / elementWidth) * x;
                    end = (containerWidth / elementWidth) - highlightRelativeWidth;

                    gradientBrush.StartPoint = new Vector2(-highlightRelativeWidth, 0);
                    gradientBrush.EndPoint = new Vector2(end, 0);
                    // The horizontal start offset is a quarter of the container width back,
                    // applied to both axes.
                    gradientBrush.Offset = new Vector2(-(float)((container.ActualWidth / 4)));
                    relativeWidth = (float)(WaveWidth / container.ActualWidth);
                }

                // Fill color at 0, WaveColor at half the band and Fill color at the band's end.
                // Past the last stop, the default clamp mode keeps the Fill color, so only the
                // band stands out.
                gradientBrush.ColorStops.Add(compositor.CreateColorGradientStop(0, GetColorFromBrush(Fill)));
                gradientBrush.ColorStops.Add(compositor.CreateColorGradientStop(relativeWidth / 2, WaveColor));
                gradientBrush.ColorStops.Add(compositor.CreateColorGradientStop(relativeWidth, GetColorFromBrush(Fill)));

                maskBrush.Source = gradientBrush;
                // Initializes the duration of the animation.
                offsetAnimation.Duration = TimeSpan.FromMilliseconds(WaveDuration);
                // Only the end key frame is inserted, so each pass starts from the Offset value
                // set above.
                offsetAnimation.IterationBehavior = Microsoft.UI.Composition.AnimationIterationBehavior.Forever;

                switch (WaveDirection)
                {
                    case ShimmerWaveDirection.LeftToRight:
                        // Example: a 400-wide container with WaveWidth 200 moves Offset.X from
                        // -100 to 600 during each WaveDuration.
                        offsetAnimation.InsertKeyFrame(1f, (float)(container.ActualWidth + WaveWidth), compositor.CreateLinearEasingFunction());
                        gradientBrush.StartAnimation("Offset.X", offsetAnimation);
                        break;
                    case ShimmerWaveDirection.TopToBottom:
                        // Example: a 300-high container with WaveWidth 200 moves Offset.Y from
                        // -400 to 500.
                        offsetAnimation.InsertKeyFrame(1f, (float)(container.ActualHeight + WaveWidth), compositor.CreateLinearEasingFunction());
                        gradientBrush.StartAnimation("Offset.Y", offsetAnimation);
                        break;
                    case ShimmerWaveDirection.RightToLeft:
                        offsetAnimation.InsertKeyFrame(1f, (float)(container.ActualWidth + WaveWidth), compositor.CreateLinearEasingFunction());
                        // Reverse plays the same key frames backwards, so the band travels from
                        // the far edge back toward the start.
                        offsetAnimation.Direction = AnimationDirection.Reverse;
                        gradientBrush.StartAnimation("Offset.X", offsetAnimation);
                        break;
                    case ShimmerWaveDirection.BottomToTop:
                        offsetAnimation.InsertKeyFrame(1f, (float)(container.ActualHeight + WaveWidth), compositor.CreateLinearEasingFunction());
                        offsetAnimation.Direction = AnimationDirection.Reverse;
                        gradientBrush.StartAnimation("Offset.Y", offsetAnimation);
                        break;
                    default:
                        {
                            // Adjust the wave's positioning and movement to occur at a diagonal angle.
                            double angle = 10;
                            // Shapes lower in the container start one sixth of their Y further
                            // back and end the same amount earlier, so they lag behind and the
                            // band looks slanted. The gradient is also rotated 10 degrees.
                            // Example: in a 400x300 container, a shape at y=60 goes from -110 to
                            // 690.
                            gradientBrush.Offset = new Vector2(-(float)(container.ActualWidth / 4 + transformedPoint.Y / 6));
                            gradientBrush.RotationAngleInDegrees = (float)angle;
                            offsetAnimation.InsertKeyFrame(1f, (float)(container.ActualWidth + container.ActualHeight - transformedPoint.Y / 6), compositor.CreateLinearEasingFunction());
                            gradientBrush.StartAnimation("Offset.X", offsetAnimation);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Composition gradient stops need a single Color. A solid brush gives its color and a
        /// gradient brush gives its first stop's color; any other brush, or null, falls back to the
        /// same color as Fill's default.
        /// </summary>
        private Color GetColorFromBrush(Brush brush)
        {
            var solidColorBrush = brush as SolidColorBrush;
            if (solidColorBrush != null)
                return solidColorBrush.Color;

            var gradientBrush = brush as GradientBrush;
            if (gradientBrush != null)
                return gradientBrush.GradientStops[0].Color;

            // Fallback to a default color
            return Color.FromArgb(255, 220, 220, 220);
        }
        private void SfShimmer_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the tree, and each time it rebuilds
            // the animation if active.
            LicenseHelper.ValidateLicense(XamlRoot, false);
            if (IsActive)
            {
                UpdateAnimation();
            }
        }

        /// <summary>
        /// Single-layout path: shows the current grid's view box, forces a layout pass so the
        /// shapes have real sizes and positions, then builds the animation. Does nothing while
        /// inactive or before a container exists.
        /// </summary>
        private void StartAnimation()
        {
       
            if (shimmerContainer != null && IsActive)
            {
                SetVisibilityForShimmer(Visibility.Visible);
                shimmerContainer.UpdateLayout();
                CreateAnimation(shimmerContainer.Children, shimmerContainer);              
            }
        }

        /// <summary>
        /// Modes are tried in priority order: CustomLayout, then RepeatCount above 1, then the
        /// plain type grid. GetShimmerContainer runs first so the repeat path has a type grid to
        /// clone.
        /// </summary>
        private void UpdateAnimation()
        {
            GetShimmerContainer();
            if (CustomLayout != null)
            {
                // Get Grid_CustomLayout from the SfShimmer template.
                shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CustomLayout");
                // The custom grid's view box is shown on every activation, even when the layout
                // was already added earlier.
                SetVisibilityForShimmer(Visibility.Visible);

                // The custom layout is added only once.
                if (shimmerContainer.Children.Count != 0)
                    return;
                shimmerContainer.Children.Add(CustomLayout);
                CustomAnimation(shimmerContainer.Children, shimmerContainer);
            }
            else if (RepeatCount > 1)
                RepeatCountGrid();
            else
                StartAnimation();
        }

        /// <summary>
        /// With CustomLayout set, walks the tree depth first. A panel recurses with itself as the
        /// container, and a shape is given Fill. Any other element is replaced at the same index by
        /// a Rectangle that copies its explicit Height, Width, horizontal alignment, margin and,
        /// inside a Grid, its cell and spans. After each level, layout is forced and
        /// CreateAnimation animates that level's shapes.
        /// </summary>
        private void CustomAnimation(Microsoft.UI.Xaml.Controls.UIElementCollection animatableElements, FrameworkElement container)
        {
            if (CustomLayout != null)
            {
                foreach (FrameworkElement element in animatableElements)
                {
                    // For a colection type element, the method is recalled to provide animation for its children elements.
                    if (element is Panel)
                    {
                        CustomAnimation(((Panel)element).Children, (Panel)element);
                    }
                    // For a shape element, Fill property of the shape is changed to the specified shimmer fill property.
                    else if (element is Shape) ((Shape)element).Fill = Fill;
                    // For an element that is not a shape, the element is converted into a shape element to provide animation for the shape.
                    else if (!(element is Microsoft.UI.Xaml.Shapes.Shape))
                    {
                        Microsoft.UI.Xaml.Shapes.Rectangle rectangle = new Microsoft.UI.Xaml.Shapes.Rectangle
                        {
                            Height = element.Height,
                            Width = element.Width,
                            Fill = Fill,
                            HorizontalAlignment = element.HorizontalAlignment,
                            Margin = element.Margin
                        };
                        if (container is Microsoft.UI.Xaml.Controls.Grid)
                        {
                            Microsoft.UI.Xaml.Controls.Grid.SetRow(rectangle, Microsoft.UI.Xaml.Controls.Grid.GetRow(element));
                            Microsoft.UI.Xaml.Controls.Grid.SetColumn(rectangle, Microsoft.UI.Xaml.Controls.Grid.GetColumn(element));
                            Microsoft.UI.Xaml.Controls.Grid.SetRowSpan(rectangle, Microsoft.UI.Xaml.Controls.Grid.GetRowSpan(element));
                            Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(rectangle, Microsoft.UI.Xaml.Controls.Grid.GetColumnSpan(element));
                        }
                        // The newly created shape is added to the container, replacing the non-shape element.
                        int indexToInsert = animatableElements.IndexOf(element);
                        animatableElements.RemoveAt(indexToInsert);
                        animatableElements.Insert(indexToInsert, rectangle);
                    }
                }
                // The replacement rectangles need measured sizes before their sprites are sized.
                shimmerContainer.UpdateLayout();
                CreateAnimation(animatableElements, container);
            }
            // If custom layout is null, then custom shimmer animation will be created based on its type.
            else
            {
                // Repeat mode: each child is a cloned grid, and its shapes are animated with
                // Grid_CustomLayout as the coordinate container, so one wave sweeps across all
                // copies.
                if (RepeatCount >= 1)
                {
                    foreach (FrameworkElement element in animatableElements)
                    {
                        CreateAnimation((element as Panel).Children, shimmerContainer);
                    }
                }
            }
        }

        /// <summary>
        /// Unknown Type values fall back to the circle persona grid. The cast yields null when the
        /// template has no part with that name.
        /// </summary>
        private void GetShimmerContainer()
        {
            // Get the Grid element based on the type of the shimmer set,  which specifies the area to provide shimmer animation.
            switch (Type)
            {
                case ShimmerType.CirclePersona:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CirclePersona");
                    break;
                case ShimmerType.SquarePersona:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_SquarePersona");
                    break;
                case ShimmerType.Article:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_Article");
                    break;
                case ShimmerType.Feed:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_Feed");
                    break;
                case ShimmerType.Profile:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_Profile");
                    break;
                case ShimmerType.Shopping:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_Shopping");
                    break;
                case ShimmerType.Video:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_Video");
                    break;
                default:
                    shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CirclePersona");
                    break;
            }
        }

        // Clone the template Grid, such as Grid_Article, Grid_Feed,... that contain the shimmer based on the shimmer type.
        private void RepeatCountGrid()
        {
            // No rebuild while inactive; the next activation goes through UpdateAnimation, which
            // calls this again.
            if (!IsActive)
                return;

            int activeRow = 0;
            if (shimmerContainer != null)
            {
                // The type grid is kept as the clone source before the field is repointed to
                // Grid_CustomLayout.
                Microsoft.UI.Xaml.Controls.Grid originalGrid = shimmerContainer;
                // Hides the type grid's view box so that only the repeated copies are visible.
                SetVisibilityForShimmer(Visibility.Collapsed);
                shimmerContainer = (Microsoft.UI.Xaml.Controls.Grid)GetTemplateChild("Grid_CustomLayout");
                shimmerContainer.Visibility = Visibility.Visible;

                // Clear the children of the grid_custom layout for a scenario where the user can change the repeat count or shimmer type dynamically.
                shimmerContainer.Children.Clear();
                // Old rows and copies are removed so that a changed count or type does not stack
                // on the previous layout.
                shimmerContainer.RowDefinitions.Clear();

                // Adds the number of needed row definitions with height as '1*'
                for (int i = 0; i < RepeatCount; i++)
                    shimmerContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		
                // The number of copies of grid is added to the mainGrid and the grid's row is set accordingly.
                while (activeRow < RepeatCount)
                {
                    // Each copy needs its own new shapes, because one element cannot sit in two
                    // parents.
                    Microsoft.UI.Xaml.Controls.Grid clonedGrid = CloneGrid(originalGrid);
                    Microsoft.UI.Xaml.Controls.Grid.SetRow(clonedGrid, activeRow);
                    shimmerContainer.Children.Add(clonedGrid);
                    activeRow++;
                }
                // This now toggles the view box around Grid_CustomLayout, because the field was
                // repointed above.
                SetVisibilityForShimmer(Visibility.Visible);
                shimmerContainer.UpdateLayout();
                // The clones' shapes need real sizes and positions, so layout is forced before the
                // copies are animated.
                CustomAnimation(shimmerContainer.Children, shimmerContainer);
            }
        }

        /// <summary>
        /// Copies the row and column definitions, rebuilds each child through CloneUIElement and
        /// keeps its cell placement.
        /// </summary>
        private Microsoft.UI.Xaml.Controls.Grid CloneGrid(Microsoft.UI.Xaml.Controls.Grid originalGrid)
        {
            Microsoft.UI.Xaml.Controls.Grid clonedGrid = new Microsoft.UI.Xaml.Controls.Grid();

            // Copy the RowDefinitions
            foreach (Microsoft.UI.Xaml.Controls.RowDefinition rowDef in originalGrid.RowDefinitions)
                clonedGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition { Height = rowDef.Height });

            // Copy the ColumnDefinitions
            foreach (Microsoft.UI.Xaml.Controls.ColumnDefinition colDef in originalGrid.ColumnDefinitions)
                clonedGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = colDef.Width });

            // Clone the child elements
            foreach (UIElement child in originalGrid.Children)
            {
                if (child is UIElement uiElement)
                {
                    UIElement clonedChild = CloneUIElement(uiElement);

                    // Preserve attached properties like Grid.Row, Grid.Column etc.
                    int row = Microsoft.UI.Xaml.Controls.Grid.GetRow((FrameworkElement)child);
                    int column = Microsoft.UI.Xaml.Controls.Grid.GetColumn((FrameworkElement)child);
                    int rowSpan = Microsoft.UI.Xaml.Controls.Grid.GetRowSpan((FrameworkElement)child);
                    int colSpan = Microsoft.UI.Xaml.Controls.Grid.GetColumnSpan((FrameworkElement)child);

                    // Ensure valid row and column indices
                    if (row >= 0 && row < clonedGrid.RowDefinitions.Count)
                        Microsoft.UI.Xaml.Controls.Grid.SetRow((FrameworkElement)clonedChild, row);
                    if (column >= 0 && column < clonedGrid.ColumnDefinitions.Count)
                        Microsoft.UI.Xaml.Controls.Grid.SetColumn((FrameworkElement)clonedChild, column);
                    if (rowSpan > 1)
                        Microsoft.UI.Xaml.Controls.Grid.SetRowSpan((FrameworkElement)clonedChild, rowSpan);
                    if(colSpan > 1)
                        Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan((FrameworkElement)clonedChild, colSpan);
                    clonedGrid.Children.Add(clonedChild);
                    // Gives the copy a 20-pixel margin on every side, spacing the stacked rows
                    // apart.
                    clonedGrid.Margin = new Thickness(20);
                }
            }

            return clonedGrid;
        }

        /// <summary>
        /// Only Rectangle and Ellipse children are rebuilt, each painted with the shimmer Fill
        /// instead of its original brush. For any other element the method returns null.
        /// </summary>
        private UIElement CloneUIElement(UIElement originalElement)
        {
            UIElement clonedElement = null;
            if (originalElement is Microsoft.UI.Xaml.Shapes.Rectangle rectangle)
            {
                clonedElement = new Microsoft.UI.Xaml.Shapes.Rectangle
                {
                    Fill = Fill,
                    Height = rectangle.Height,
                    Width = rectangle.Width,
                    Margin = rectangle.Margin,
                    HorizontalAlignment = rectangle.HorizontalAlignment,
                    RadiusX = rectangle.RadiusX,
                    RadiusY = rectangle.RadiusY
                };
            }
            if (originalElement is Microsoft.UI.Xaml.Shapes.Ellipse ellipse)
            {
                clonedElement = new Microsoft.UI.Xaml.Shapes.Ellipse
                {
                    Fill = Fill,
                    Height = ellipse.Height,
                    Width = ellipse.Width,
                    Margin = ellipse.Margin,
                };
            }
            return clonedElement;
        }

        //To handle the viewBox case. (Nested Grid case)
        private void SetVisibilityForShimmer(Visibility visibility)
        {
            // Only a Viewbox parent is toggled, which hides or shows the whole scaled layout at
            // once. A grid with any other parent is left as it is.
            if (shimmerContainer.Parent is Viewbox viewBox)
            {
                viewBox.Visibility = visibility;
            }
        }
    }
}
