/*
 * Wraps a RadialGradientBrush so an editor can bind to its center, origin, radii, spread method,
 * mapping mode and stops through change-notifying properties that write straight into the brush.
 * The constructor wraps each brush GradientStop in a GradientStopInfo and selects the first one.
 * Setting Direction replaces origin, center and radii together from a fixed table of presets.
 * AddStop and DeleteStop change the info collection and the brush's stops together, and Offset or
 * Color edits on the selected stop are reported as a GradientStops change so listeners can redraw.
 * Dispose empties both stop collections.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Windows.Foundation;
using Microsoft.UI.Xaml.Media;
using System.Linq;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents an object of a radial gradient brush.
    /// </summary>
    public class RadialGradientInfo : GradientInfo, IDisposable
    {
        /// <summary>
        /// The same brush object that the base constructor stores in Brush; every setter below
        /// writes to it directly, so edits show wherever that brush is used.
        /// </summary>
        private readonly RadialGradientBrush radialGradient;

        /// <summary>
        /// Kept only in this field; the brush has no direction, so editing CenterX or RadiusX
        /// directly leaves this value unchanged.
        /// </summary>
        private GradientDirection direction;

        /// <summary>
        /// Only this stop has OnSelectedStopPropertyChanged attached; see SelectedStop.
        /// </summary>
        private GradientStopInfo selectedStop;

        /// <summary>
        /// Mirrors the brush's GradientStops; at construction each entry wraps the matching brush
        /// stop, in the same order.
        /// </summary>
        private ObservableCollection<GradientStopInfo> gradientStops;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadialGradientInfo"/> class.
        /// </summary>
        /// <param name="brush">The brush to initialize.</param>
        public RadialGradientInfo(RadialGradientBrush brush)
            : base(brush)
        {
            // A null brush throws ArgumentNullException.
            if (brush == null)
            {
                throw new ArgumentNullException("brush");
            }

            this.radialGradient = brush;

            this.gradientStops = new ObservableCollection<GradientStopInfo>();
            foreach (var stop in this.radialGradient.GradientStops)
            {
                // The info holds the brush's own GradientStop as Stop, so setting its Color or
                // Offset changes the brush.
                var stopInfo = new GradientStopInfo(stop);
                this.gradientStops.Add(stopInfo);
            }
            // A brush with no stops leaves SelectedStop null; otherwise the first stop is
            // selected, which sets its IsSelected and subscribes to it.
            if (this.gradientStops.Any())
            {
                this.SelectedStop = this.gradientStops.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets or sets the X-coordinate of the gradient ellipse’s center.
        /// </summary>
        /// <value>The X-coordinate.</value>
        public double CenterX
        {
            get { return this.radialGradient.Center.X; }
            set
            {
                if (value != this.radialGradient.Center.X)
                {
                    // Center is a Point, so X cannot be set alone; a new Point keeps the current
                    // Y. For example, center (0.5, 0.5) with CenterX = 0.2 becomes (0.2, 0.5).
                    this.radialGradient.Center = new Point(value, this.CenterY);
                    this.RaisePropertyChanged("CenterX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Y-coordinate of the gradient ellipse’s center.
        /// </summary>
        /// <value>The Y-coordinate.</value>
        public double CenterY
        {
            get { return this.radialGradient.Center.Y; }
            set
            {
                if (value != this.radialGradient.Center.Y)
                {
                    this.radialGradient.Center = new Point(this.CenterX, value);
                    this.RaisePropertyChanged("CenterY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gradient origin’s X-coordinate.
        /// </summary>
        /// <value>The X-coordinate.</value>
        public double OriginX
        {
            get { return this.radialGradient.GradientOrigin.X; }
            set
            {
                if (value != this.radialGradient.GradientOrigin.X)
                {
                    // Same rebuild as Center: the new origin keeps the current OriginY.
                    this.radialGradient.GradientOrigin = new Point(value, this.OriginY);
                    this.RaisePropertyChanged("OriginX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gradient origin’s Y-coordinate.
        /// </summary>
        /// <value>The Y-coordinate.</value>
        public double OriginY
        {
            get { return this.radialGradient.GradientOrigin.Y; }
            set
            {
                if (value != this.radialGradient.GradientOrigin.Y)
                {
                    this.radialGradient.GradientOrigin = new Point(this.OriginX, value);
                    this.RaisePropertyChanged("OriginY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the horizontal radius of the gradient ellipse.
        /// </summary>
        /// <value>The horizontal radius.</value>
        public double RadiusX
        {
            get { return this.radialGradient.RadiusX; }
            set
            {
                // The equality check skips both the write and the notification when the radius is
                // unchanged.
                if (value != this.radialGradient.RadiusX)
                {
                    this.radialGradient.RadiusX = value;
                    this.RaisePropertyChanged("RadiusX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the vertical radius of the gradient ellipse.
        /// </summary>
        /// <value>The vertical radius.</value>
        public double RadiusY
        {
            get { return this.radialGradient.RadiusY; }
            set
            {
                if (value != this.radialGradient.RadiusY)
                {
                    this.radialGradient.RadiusY = value;
                    this.RaisePropertyChanged("RadiusY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gradient direction.
        /// </summary>
        /// <value>The direction of the gradient brush.</value>
        public GradientDirection Direction
        {
            get { return this.direction; }
            set
            {
                // Compared against the stored field, not the brush, so setting the current
                // direction again does not reapply the preset, even if the geometry has been
                // edited since.
                if (this.direction != value)
                {
                    this.direction = value;
                    // The field is assigned first, so handlers of the Direction notification
                    // already see the new origin, center and radii.
                    this.OnDirectionChanging(this.direction);
                    this.RaisePropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gradient spread method.
        /// </summary>
        /// <value>The gradient spread method.</value>
        public GradientSpreadMethod SpreadMethod
        {
            get { return this.radialGradient.SpreadMethod; }
            set
            {
                if (value != this.SpreadMethod)
                {
                    if (this.radialGradient != null)
                    {
                        this.radialGradient.SpreadMethod = value;
                    }

                    this.RaisePropertyChanged("SpreadMethod");
                }
            }
        }

        /// <summary>
        /// Gets or sets the gradient mapping mode.
        /// </summary>
        /// <value>The mapping mode.</value>
        public BrushMappingMode MappingMode
        {
            get { return this.radialGradient.MappingMode; }
            set
            {
                if (value != this.MappingMode)
                {
                    this.radialGradient.MappingMode = value;
                    this.RaisePropertyChanged("MappingMode");
                }
            }
        }

        /// <summary>
        /// Gets the collection of gradient stop of the gradient brush.
        /// </summary>
        /// <value>The gradient stops.</value>
        public override ObservableCollection<GradientStopInfo> GradientStops
        {
            get { return this.gradientStops; }
        }

        /// <summary>
        /// Gets or sets the selected stop of the gradient brush.
        /// </summary>
        /// <value>The selected stop.</value>
        public override GradientStopInfo SelectedStop
        {
            get { return this.selectedStop; }
            set
            {
                // Setting the same stop does nothing. Null is accepted and clears the selection.
                if (this.selectedStop != value)
                {
                    if (this.selectedStop != null)
                    {
                        // The previous stop loses its handler and IsSelected before the new one
                        // gains them, so only the current selection forwards Offset and Color
                        // changes.
                        this.selectedStop.PropertyChanged -= this.OnSelectedStopPropertyChanged;
                        this.selectedStop.IsSelected = false;
                    }

                    this.selectedStop = value;

                    if (this.selectedStop != null)
                    {
                        this.selectedStop.IsSelected = true;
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
            // Cuts the selected stop's link to its GradientStop, then empties the brush's stops
            // and this collection. After this GradientStops returns null, so AddStop and
            // DeleteStop must not be called.
            if (this.selectedStop != null)
            {
                this.selectedStop.Stop = null;
                this.selectedStop = null;
            }

            if (this.radialGradient != null)
            {
                this.radialGradient.GradientStops.Clear();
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
            // The info collection changes first and the brush second. The extra GradientStops
            // notification also refreshes bindings to the property as a whole, beyond the
            // collection's own change events.
            this.gradientStops.Add(gradientStopInfo);
            this.radialGradient.GradientStops.Add(gradientStopInfo.Stop);
            this.RaisePropertyChanged("GradientStops");
        }

        /// <inheritdoc/>
        internal override void DeleteStop(GradientStopInfo gradientStopInfo)
        {
            // SelectedStop is not changed here, so a caller removing the selected stop must pick
            // another. Removing a stop that is absent changes nothing, but the notification is
            // still raised.
            this.gradientStops.Remove(gradientStopInfo);
            this.radialGradient.GradientStops.Remove(gradientStopInfo.Stop);
            this.RaisePropertyChanged("GradientStops");
        }

        /// <summary>
        /// Called when gradient <see cref="Direction"/> changing.
        /// </summary>
        /// <value>The direction of the gradient.</value>
        private void OnDirectionChanging(GradientDirection direction)
        {
            double RadiusX, RadiusY;
            double OriginX, OriginY;
            double CenterX, CenterY;

            // These defaults (origin and center at (0, 0), radii 1) stay in effect for any
            // direction the switch does not list.
            RadiusX = RadiusY = 1;
            CenterX = CenterY = OriginX = OriginY = 0;

            switch (direction)
            {
                // Center is the only preset with radius 0.5: the gradient spreads from the middle
                // and just reaches each edge. The other presets put origin and center on an edge
                // or corner with radius 1, so the gradient spans the unit box. For example, Right
                // gives center (1, 0.5) with radius 1, which reaches x = 0.
                case GradientDirection.Center:
                    {
                        OriginX = CenterX = 0.5;
                        OriginY = CenterY = 0.5;
                        RadiusX = 0.5;
                        RadiusY = 0.5;
                        break;
                    }

                case GradientDirection.TopLeft:
                    {
                        OriginX = CenterX = 0;
                        OriginY = CenterY = 0;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.Top:
                    {
                        OriginX = CenterX = 0.5;
                        OriginY = CenterY = 0;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.TopRight:
                    {
                        OriginX = CenterX = 1;
                        OriginY = CenterY = 0;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.Right:
                    {
                        OriginX = CenterX = 1;
                        OriginY = CenterY = 0.5;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.BottomRight:
                    {
                        OriginX = CenterX = 1;
                        OriginY = CenterY = 1;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.Bottom:
                    {
                        OriginX = CenterX = 0.5;
                        OriginY = CenterY = 1;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.BottomLeft:
                    {
                        OriginX = CenterX = 0;
                        OriginY = CenterY = 1;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }

                case GradientDirection.Left:
                    {
                        OriginX = CenterX = 0;
                        OriginY = CenterY = 0.5;
                        RadiusX = 1;
                        RadiusY = 1;
                        break;
                    }
            }

            // Writing to the brush directly skips the property setters, so each of the six
            // properties is raised explicitly below. In every preset the origin equals the center.
            this.radialGradient.GradientOrigin = new Point(OriginX, OriginY);
            this.radialGradient.Center = new Point(CenterX, CenterY);
            this.radialGradient.RadiusX = RadiusX;
            this.radialGradient.RadiusY = RadiusY;
            this.RaisePropertyChanged("OriginX");
            this.RaisePropertyChanged("OriginY");
            this.RaisePropertyChanged("CenterX");
            this.RaisePropertyChanged("CenterY");
            this.RaisePropertyChanged("RadiusX");
            this.RaisePropertyChanged("RadiusY");
        }

        /// <summary>
        /// Occurs when the property value has been changed for the stop.
        /// </summary>
        private void OnSelectedStopPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the selected stop is subscribed, and only its Offset and Color changes are
            // forwarded; IsSelected changes are not.
            if (e.PropertyName == "Offset" || e.PropertyName == "Color")
            {
                this.RaisePropertyChanged("GradientStops");
            }
        }
    }
}
