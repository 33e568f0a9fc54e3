using Microsoft.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Pairs a radial direction with a background brush that can show a preview of it.
    /// </summary>
    internal class GradientPresetModel
    {
        /// <summary>
        /// Gets or sets the gradient direction.
        /// </summary>
        /// <value>The direction of the gradient.</value>
        public GradientDirection Direction { get; set; }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        public Brush Background { get; set; }
    }
}
