namespace Syncfusion.UI.Xaml.Editors
{
    using System;
    using Microsoft.UI.Xaml.Media;

    /// <summary>
    /// Provides event data for the NoColorSelected event.
    /// </summary>
    public class NoColorSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoColorSelectedEventArgs"/> class.
        /// </summary>
        public NoColorSelectedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoColorSelectedEventArgs"/> class.
        /// </summary>
        /// <param name="brush">The brush</param>
        internal NoColorSelectedEventArgs(Brush brush)
        {
            // Only the control itself builds args with a brush; NoColorSelected handlers can
            // replace Brush, and the palette then applies whatever value is left as its selected
            // brush.
            this.Brush = brush;
        }

        /// <summary>
        /// Gets or sets The color
        /// </summary>
        public Brush Brush { get; set; }
    }
}
