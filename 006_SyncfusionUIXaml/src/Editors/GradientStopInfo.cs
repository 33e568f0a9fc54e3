using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Describes the info object for a <see cref="GradientStop"/>. 
    /// </summary>
    public class GradientStopInfo : NotificationObject
    {
        /// <summary>
        /// Cached so reads need no conversion each time; the setter keeps this value and Stop.Color
        /// in step.
        /// </summary>
        private RGBColor rgbColor;

        private bool isSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientStopInfo"/> class.
        /// </summary>
        /// <param name="gradientstop">The gradientstop to initialize.</param>
        public GradientStopInfo(GradientStop gradientstop)
        {
            if (gradientstop == null)
            {
                throw new System.ArgumentNullException("gradientstop");
            }

            this.Stop = gradientstop;
            // Seeds the cached color from the wrapped stop, so the two match from the start.
            this.rgbColor = ColorHelper.FromSystemColor(this.Stop.Color);
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="GradientStopInfo"/> is selected. 
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.RaisePropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value which indicates the <see cref="RGBColor"/> of the <see cref="GradientStopInfo"/> class.
        /// </summary>        
        public RGBColor Color
        {
            get { return this.rgbColor; }
            set
            {
                // The equality check stops repeat notifications and needless writes to the brush
                // when the same color is set again.
                if (this.rgbColor != value)
                {
                    this.rgbColor = value;
                    // Writes through to the wrapped GradientStop, so the brush being edited
                    // changes right away.
                    this.Stop.Color = ColorHelper.ToSystemColor(value);
                    this.RaisePropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset value for a <see cref="GradientStop"/>.
        /// </summary>        
        public double Offset
        {
            // No local copy is kept; the offset is read from the wrapped stop itself and is always
            // current.
            get { return this.Stop.Offset; }
            set
            {
                if (this.Stop.Offset != value)
                {
                    this.Stop.Offset = value;
                    this.RaisePropertyChanged("Offset");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="GradientStop"/>.
        /// </summary>
        /// <value>The <see cref="GradientStop"/>.</value>
        internal GradientStop Stop
        {
            // Shared with the brush's stop collection; disposing an owning info sets it to null,
            // after which Color and Offset setters throw.
            get;
            set;
        }
    }
}
