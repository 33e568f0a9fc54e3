using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// SelectedSegmentBorder
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectedSegmentBorder : Control
    {
        /// <summary>
        /// The HasShadowProperty
        /// </summary>
        public static readonly DependencyProperty HasShadowProperty =
            DependencyProperty.Register("HasShadow", typeof(bool), typeof(SelectedSegmentBorder),
            new PropertyMetadata(false));

        /// <summary>
        /// The ShadowColor property
        /// </summary>
        public static readonly DependencyProperty ShadowColorProperty =
            DependencyProperty.Register("ShadowColor", typeof(Color), typeof(SelectedSegmentBorder),
            new PropertyMetadata(Color.FromArgb(25, 0, 0, 0)));

        /// <summary>
        /// Initializes new instance of <see cref="SelectedSegmentBorder"/> class.
        /// </summary>
        public SelectedSegmentBorder()
        {
            // Ties the control to its default style, which is expected to draw the selected
            // segment border and any shadow.
            DefaultStyleKey = typeof(SelectedSegmentBorder);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="SelectedSegmentBorder"/> should has a shadow effect or not.
        /// </summary>
        public bool HasShadow
        {
            // HasShadow is false by default, so no shadow is drawn unless it is set.
            get { return (bool)GetValue(HasShadowProperty); }
            set { SetValue(HasShadowProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the shadow.
        /// </summary>
        public Color ShadowColor
        {
            // The default shadow color is black with an alpha of 25 out of 255, which is about 10
            // percent opacity.
            get { return (Color)GetValue(ShadowColorProperty); }
            set { SetValue(ShadowColorProperty, value); }
        }
    }
}
