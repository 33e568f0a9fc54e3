namespace Syncfusion.UI.Xaml.Editors
{
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Media;

    public class MoreColorsView : Control
    {
        public static readonly DependencyProperty CurrentBrushProperty =
            DependencyProperty.Register("CurrentBrush", typeof(Brush), typeof(MoreColorsView), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        public static readonly DependencyProperty NewBrushProperty =
            DependencyProperty.Register("NewBrush", typeof(Brush), typeof(MoreColorsView), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        public MoreColorsView()
        {
#if (NETCORE || WINDOWSAPPSDK)
            DefaultStyleKey = typeof(MoreColorsView);
#else
            this.DefaultStyleKey = typeof(MoreColorsView);
#endif
        }

        /// <summary>
        /// Gets or sets current color
        /// </summary>
        public Brush CurrentBrush
        {
            get { return (Brush)GetValue(CurrentBrushProperty); }
            set { SetValue(CurrentBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets new color
        /// </summary>
        public Brush NewBrush
        {
            get { return (Brush)GetValue(NewBrushProperty); }
            set { SetValue(NewBrushProperty, value); }
        }
    }
}
