using System.Collections.ObjectModel;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the base object describing the gradient.
    /// </summary>
    public abstract class GradientInfo : ColorInfo
    {
        /// <summary>
        /// Gets the collection of gradient stop of the gradient.
        /// </summary>
        /// <value>
        /// The gradient stops.
        /// </value>
        public abstract ObservableCollection<GradientStopInfo> GradientStops { get; }

        /// <summary>
        /// Gets or sets the selected stop of the gradient.
        /// </summary>
        /// <value>
        /// The selected stop.
        /// </value>
        public abstract GradientStopInfo SelectedStop { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientInfo"/> class using the given brush.
        /// </summary>
        /// <param name="brush">The brush to initialize.</param>
        protected GradientInfo(Brush brush)
        {
            // The base keeps the brush so callers can read it through ColorInfo without knowing
            // the gradient kind.
            Brush = brush;
        }

        /// <summary>
        /// Adds the stop for the gradient.
        /// </summary>
        /// <param name="stop">The stop to be added.</param>
        internal abstract void AddStop(GradientStopInfo stop);

        /// <summary>
        /// Deletes the stop of the gradient.
        /// </summary>
        /// <param name="stop">The stop to be deleted.</param>
        internal abstract void DeleteStop(GradientStopInfo stop);
    }
}
