using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Microsoft.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents an object of a linear gradient brush.
    /// </summary>
    public class LinearGradientInfo : GradientInfo, IDisposable
    {
        /// <summary>
        /// The brush being edited; every setter here writes straight into it rather than into a
        /// copy.
        /// </summary>
        private readonly LinearGradientBrush linearGradient;

        private GradientStopInfo selectedStop;

        private ObservableCollection<GradientStopInfo> gradientStops;

        /// <summary>
        /// Only stored here: StartPoint and EndPoint are derived from it, and setting those points
        /// directly does not update it.
        /// </summary>
        private double angle;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGradientInfo"/> class.
        /// </summary>
        /// <param name="brush">The brush to initialize.</param>
        public LinearGradientInfo(LinearGradientBrush brush)
            : base(brush)
        {
            if (brush == null)
            {
                throw new ArgumentNullException("brush");
            }

            this.linearGradient = brush;

            this.gradientStops = new ObservableCollection<GradientStopInfo>();
            foreach (var stop in this.linearGradient.GradientStops)
            {
                var stopInfo = new GradientStopInfo(stop);
                this.gradientStops.Add(stopInfo);
            }

            // A brush with no stops leaves SelectedStop null.
            if (this.gradientStops.Any())
            {
                this.SelectedStop = this.gradientStops.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets the X-coordinate of the first ending point for the gradient axis.
        /// </summary>
        /// <value>The X-coordinate of the first ending point.</value>
        public double StartX
        {
            get { return this.linearGradient.StartPoint.X; }
            set
            {
                if (value != this.linearGradient.StartPoint.X)
                {
                    // The pair is rebuilt with the current StartY because a Point is a value and
                    // cannot be changed in place.
                    this.linearGradient.StartPoint = new Point(value, this.StartY);
                    this.RaisePropertyChanged("StartX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Y-coordinate of the first ending point for the gradient axis.
        /// </summary>
        /// <value>The Y-coordinate of the second ending point.</value>
        public double StartY
        {
            get { return this.linearGradient.StartPoint.Y; }
            set
            {
                if (value != this.linearGradient.StartPoint.Y)
                {
                    this.linearGradient.StartPoint = new Point(this.StartX, value);
                    this.RaisePropertyChanged("StartY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the X-coordinate of the second ending point for the gradient axis.
        /// </summary>
        /// <value>The X-coordinate of the second ending point.</value>
        public double EndX
        {
            get { return this.linearGradient.EndPoint.X; }
            set
            {
                if (value != this.linearGradient.EndPoint.X)
                {
                    this.linearGradient.EndPoint = new Point(value, this.EndY);
                    this.RaisePropertyChanged("EndX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Y-coordinate of the second ending point for the gradient axis.
        /// </summary>
        /// <value>The Y-coordinate of the second ending point.</value>
        public double EndY
        {
            get { return this.linearGradient.EndPoint.Y; }
            set
            {
                if (value != this.linearGradient.EndPoint.Y)
                {
                    this.linearGradient.EndPoint = new Point(this.EndX, value);
                    this.RaisePropertyChanged("EndY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the angle for the <see cref="LinearGradientBrush"/>.
        /// </summary>
        /// <value>The gradient angle.</value>
        public double Angle
        {
            get { return this.angle; }
            set
            {
                if (value != this.angle)
                {
                    this.angle = value;
                    // Runs before the notification so listeners see the new start and end points.
                    this.OnAngleChanging(this.angle);
                    this.RaisePropertyChanged("Angle");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="GradientSpreadMethod"/>.
        /// </summary>
        /// <value>The spread method.</value>
        public GradientSpreadMethod SpreadMethod
        {
            get { return this.linearGradient.SpreadMethod; }
            set
            {
                if (value != this.SpreadMethod)
                {
                    this.linearGradient.SpreadMethod = value;
                    this.RaisePropertyChanged("SpreadMethod");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="BrushMappingMode"/>.
        /// </summary>
        /// <value>The mapping mode.</value>
        public BrushMappingMode MappingMode
        {
            get { return this.linearGradient.MappingMode; }
            set
            {
                if (value != this.MappingMode)
                {
                    this.linearGradient.MappingMode = value;
                    this.RaisePropertyChanged("MappingMode");
                }
            }
        }

        /// <summary>
        /// Gets the gradient stops of the <see cref="LinearGradientBrush"/>.
        /// </summary>
        /// <value>The gradient stops.</value>
        public override ObservableCollection<GradientStopInfo> GradientStops
        {
            get { return this.gradientStops; }
        }

        /// <summary>
        /// Gets or sets the selected stop in the gradient stop collection.
        /// </summary>
        /// <value>The selected stop.</value>
        public override GradientStopInfo SelectedStop
        {
            get { return this.selectedStop; }
            set
            {
                if (this.selectedStop != value)
                {
                    // The old stop is unhooked and cleared first, so only one stop in the
                    // collection is ever marked as selected.
                    if (this.selectedStop != null)
                    {
                        this.selectedStop.PropertyChanged -= this.OnSelectedStopPropertyChanged;
                        this.selectedStop.IsSelected = false;
                    }

                    this.selectedStop = value;

                    if (this.selectedStop != null)
                    {
                        this.selectedStop.IsSelected = true;
                        // Only the selected stop is watched; edits to other stops raise no
                        // GradientStops notification from this object.
                        this.selectedStop.PropertyChanged += this.OnSelectedStopPropertyChanged;
                    }

                    this.RaisePropertyChanged("SelectedStop");
                }
            }
        }

        /// <summary>
        /// Dispose the objects.
        /// </summary>
        /// <param name="disposing">Indicates the manual dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.selectedStop != null)
            {
                // Cutting the stop link also makes later Color or Offset sets on that info throw.
                this.selectedStop.Stop = null;
                this.selectedStop = null;
            }

            if (this.linearGradient != null)
            {
                // Also empties the stops of the brush passed in, which the caller may still be
                // showing.
                this.linearGradient.GradientStops.Clear();
            }

            if (this.gradientStops != null)
            {
                this.gradientStops.Clear();
                this.gradientStops = null;
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        internal override void AddStop(GradientStopInfo gradientStopInfo)
        {
            this.gradientStops.Add(gradientStopInfo);
            // The info list and the brush list are kept in the same order; each stop goes into
            // both.
            this.linearGradient.GradientStops.Add(gradientStopInfo.Stop);
            this.RaisePropertyChanged("GradientStops");
        }

        /// <inheritdoc/>
        internal override void DeleteStop(GradientStopInfo gradientStopInfo)
        {
            this.gradientStops.Remove(gradientStopInfo);
            // Removal goes by reference in both lists, so a stop not present in either is ignored
            // without error.
            this.linearGradient.GradientStops.Remove(gradientStopInfo.Stop);
            this.RaisePropertyChanged("GradientStops");
        }

        /// <summary>
        /// Called when <see cref="Angle"/> is changing.
        /// </summary>
        /// <value>The angle value.</value>
        private void OnAngleChanging(double angle)
        {
            // Converts degrees to radians, with the constant equal to 1/180. Example: 90 degrees
            // gives PI/2.
            angle = (angle * 0.005555555555555556d) * Math.PI;
            // These are the end point coordinates on a unit-square circle
            // centered at 0.5. Example: 90 degrees gives end (0.5, 1).
            var endX = Math.Round(0.5 + (Math.Cos(angle) * 0.5), 2);
            var endY = Math.Round(0.5 + (Math.Sin(angle) * 0.5), 2);
            // The start point mirrors the end through the center. Example: 90 degrees gives start
            // (0.5, 0), a top-to-bottom gradient.
            var startX = Math.Round(1 - endX, 2);
            var startY = Math.Round(1 - endY, 2);
            this.linearGradient.StartPoint = new Point(startX, startY);
            this.linearGradient.EndPoint = new Point(endX, endY);
        }

        /// <summary>
        /// Occurs when the property value has been changed for the stop.
        /// </summary>
        private void OnSelectedStopPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Renamed as GradientStops so listeners redraw the preview from the whole collection.
            if (e.PropertyName == "Offset" || e.PropertyName == "Color")
            {
                this.RaisePropertyChanged("GradientStops");
            }
        }
    }
}
