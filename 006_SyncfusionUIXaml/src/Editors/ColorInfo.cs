using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the base object describing the brush.
    /// </summary>
    public abstract class ColorInfo : NotificationObject
    {
        /// <summary>
        /// Gets or sets the brush.
        /// </summary>
        /// <value>The brush of the gradient stop.</value>
        public Brush Brush { get; set; }
    }
}
