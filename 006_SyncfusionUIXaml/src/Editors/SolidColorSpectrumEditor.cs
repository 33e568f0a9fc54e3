/*
 * Edits a SolidColorInfo through a two-dimensional ColorSpectrum, a slider for the remaining HSV
 * channel and an alpha slider, all taken from the control template. The working color lives in
 * tempColor as an HSV Vector4. User input reaches tempColor through OnSpectrumInputChanged, and
 * Invalidate then runs OnApplyColor, which pushes tempColor back into every part and writes
 * ColorInfo.Color. Changes to ColorInfo travel the other way through OnColorInfoChanged and
 * OnColorInfoPropertyChanged. The viewChanging flag keeps the editor's own writes to its parts
 * from feeding back in as user input. The CMYK, HSL, HSV and RGB structs compare their components
 * with a 0.001 tolerance.
 */
using System;
using System.Numerics;
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using System.Globalization;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    public class SolidColorSpectrumEditor : Control, IDisposable
    {
        /// <summary>
        /// Defaults to All. A change re-runs UpdateAlphaSlider, which switches the visual state
        /// between the alpha slider and text input.
        /// </summary>
        public static readonly DependencyProperty AlphaInputOptionsProperty =
            DependencyProperty.Register("AlphaInputOptions", typeof(ColorInputOptions), typeof(SolidColorSpectrumEditor),
                new PropertyMetadata(ColorInputOptions.All, OnAlphaInputOptionsChanged));

        /// <summary>
        /// Replacing ColorInfo unsubscribes from the old object, subscribes to the new one and
        /// seeds tempColor from it.
        /// </summary>
        public static readonly DependencyProperty ColorInfoProperty =
            DependencyProperty.Register("ColorInfo", typeof(SolidColorInfo), typeof(SolidColorSpectrumEditor), new PropertyMetadata(null, OnColorInfoChanged));

        /// <summary>
        /// Selects the two HSV channels shown by the spectrum. OnChannelChanged then points the
        /// separate slider at the third channel.
        /// </summary>
        public static readonly DependencyProperty ColorSpectrumComponentsProperty =
            DependencyProperty.Register("ColorSpectrumComponents", typeof(ColorSpectrumComponents), typeof(SolidColorSpectrumEditor),
                new PropertyMetadata(ColorSpectrumComponents.HueSaturation, OnColorSpectrumComponentsChanged));

        /// <summary>
        /// Has no change callback, so changing it runs no logic in this class.
        /// </summary>
        public static readonly DependencyProperty ColorSpectrumShapeProperty =
            DependencyProperty.Register("ColorSpectrumShape", typeof(ColorSpectrumShape), typeof(SolidColorSpectrumEditor), new PropertyMetadata(ColorSpectrumShape.Box));

        /// <summary>
        /// The HSV channel that spectrumSlider edits. It starts at Value, which matches the
        /// HueSaturation default.
        /// </summary>
        private ColorPickerHsvChannel sliderComponent = ColorPickerHsvChannel.Value;

        private ColorSpectrum spectrum;

        private Slider spectrumSlider;

        private Slider spectrumAlpha;

        /// <summary>
        /// Working color: X is hue in degrees, and Y, Z and W are saturation, value and alpha as
        /// 0–1 fractions. OnApplyColor refreshes every part from this value.
        /// </summary>
        private Vector4 tempColor;

        /// <summary>
        /// True while the editor itself writes slider or spectrum values. It makes the ValueChanged
        /// and ColorChanged handlers ignore those writes instead of copying them back into
        /// tempColor.
        /// </summary>
        private bool viewChanging;

        /// <summary>
        /// Tooltip on the channel slider's thumb. It is rewritten with the channel name, value and
        /// color name on each user change.
        /// </summary>
        private ToolTip sliderTooltip;

        private ToolTip alphaTooltip;

        /// <summary>
        /// Loaded and Unloaded re-attach and detach the part handlers as the control enters and
        /// leaves the visual tree.
        /// </summary>
        public SolidColorSpectrumEditor()
        {
            DefaultStyleKey = typeof(SolidColorSpectrumEditor);

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public SolidColorInfo ColorInfo
        {
            get { return (SolidColorInfo)GetValue(ColorInfoProperty); }
            set { SetValue(ColorInfoProperty, value); }
        }

        public ColorInputOptions AlphaInputOptions
        {
            get { return (ColorInputOptions)GetValue(AlphaInputOptionsProperty); }
            set { SetValue(AlphaInputOptionsProperty, value); }
        }

        public ColorSpectrumComponents ColorSpectrumComponents
        {
            get { return (ColorSpectrumComponents)GetValue(ColorSpectrumComponentsProperty); }
            set { SetValue(ColorSpectrumComponentsProperty, value); }
        }

        public ColorSpectrumShape ColorSpectrumShape
        {
            get { return (ColorSpectrumShape)GetValue(ColorSpectrumShapeProperty); }
            set { SetValue(ColorSpectrumShapeProperty, value); }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches part handlers and drops the part references. Setting ColorInfo to null triggers
        /// OnColorInfoChanged, which unsubscribes from the previous ColorInfo.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            UnHook();

            spectrum = null;
            spectrumSlider = null;
            spectrumAlpha = null;
            sliderTooltip = null;
            alphaTooltip = null;
            ColorInfo = null;
            Loaded -= OnLoaded;
            Unloaded -= OnUnloaded;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            GetThumbsTooltip();
            // Handlers are removed while the fields still reference the previous template's parts.
            // Hook then attaches them to the new parts.
            UnHook();

            spectrum = GetTemplateChild("Spectrum") as ColorSpectrum;
            spectrumSlider = GetTemplateChild("SpectrumSlider") as Slider;
            spectrumAlpha = GetTemplateChild("SpectrumAlpha") as Slider;

            SliderBackgroundBrushes.UpdateCheckeredBackgroundBrush(spectrumAlpha);

            Hook();

            // After the parts are wired, the visual state and the slider channel, range and
            // background are brought in line with the current property values.
            UpdateAlphaSlider();

            OnChannelChanged();
        }

        /// <summary>
        /// Each arrange pass pushes tempColor into the parts. A color set before the template was
        /// applied therefore still reaches the controls once layout runs.
        /// </summary>
        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            OnApplyColor();
            return base.ArrangeOverride(finalSize);
        }

        /// <summary>
        /// Scales the 0–1 fractions to percentages and leaves hue in degrees. Example: (200, 0.5,
        /// 0.8, 1) becomes H 200, S 50, V 80, A 100.
        /// </summary>
        private static HSVColor ToHSV(Vector4 vector)
        {
            return new HSVColor()
            {
                H = vector.X,
                S = vector.Y * (double)100,
                V = vector.Z * (double)100,
                A = vector.W * (double)100
            };
        }

        /// <summary>
        /// The inverse of ToHSV. Example: S 50, V 80, A 100 become 0.5, 0.8 and 1, and hue passes
        /// through unchanged.
        /// </summary>
        private static Vector4 FromHSV(HSVColor hsv)
        {
            return new Vector4()
            {
                X = (float)hsv.H,
                Y = (float)hsv.S / 100f,
                Z = (float)hsv.V / 100f,
                W = (float)hsv.A / 100f
            };
        }

        private static void OnColorSpectrumComponentsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SolidColorSpectrumEditor).OnChannelChanged();
        }

        private static void OnAlphaInputOptionsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SolidColorSpectrumEditor).UpdateAlphaSlider();
        }

        private static void OnColorInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as SolidColorSpectrumEditor;
            var oldColor = e.OldValue as ColorInfo;
            if (oldColor != null)
            {
                // Detaching keeps a replaced ColorInfo from driving this editor any longer.
                oldColor.PropertyChanged -= control.OnColorInfoPropertyChanged;
            }

            if (control.ColorInfo != null)
            {
                // Seeds tempColor from the new object's Color. Invalidate then updates the parts
                // and writes the color back to ColorInfo.Color.
                control.tempColor = FromHSV(ColorHelper.ToHsv(control.ColorInfo.Color));
                control.ColorInfo.PropertyChanged += control.OnColorInfoPropertyChanged;
                control.Invalidate();
            }
        }

        private void OnColorInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to HSVColor re-seeds the working color; notifications for other
            // properties are ignored.
            if (e.PropertyName == "HSVColor")
            {
                tempColor = FromHSV(ColorInfo.HSVColor);
                Invalidate();
            }
        }

        private void UpdateAlphaSlider()
        {
            // A flag test: the "Normal" state is used whenever AlphaInputOptions includes
            // SliderInput, and "TextInput" is used otherwise.
            if ((AlphaInputOptions & ColorInputOptions.SliderInput) == ColorInputOptions.SliderInput)
            {
                VisualStateManager.GoToState(this, "Normal", useTransitions: false);
            }
            else
            {
                VisualStateManager.GoToState(this, "TextInput", useTransitions: false);
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnHook();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            GetThumbsTooltip();
            Hook();
        }

        /// <summary>
        /// Finds the element named HorizontalThumb inside each slider and caches its ToolTip. Both
        /// lookups run only when spectrumSlider is set.
        /// </summary>
        private void GetThumbsTooltip()
        {
            if (spectrumSlider != null)
            {
                FrameworkElement sliderHorizontalTemplate = Core.VisualTree.FindDescendantByName(spectrumSlider, "HorizontalThumb");
                if (sliderHorizontalTemplate != null)
                {
                    sliderTooltip = ToolTipService.GetToolTip(sliderHorizontalTemplate) as ToolTip;
                }

                sliderHorizontalTemplate = Core.VisualTree.FindDescendantByName(spectrumAlpha, "HorizontalThumb");
                if (sliderHorizontalTemplate != null)
                {
                    alphaTooltip = ToolTipService.GetToolTip(sliderHorizontalTemplate) as ToolTip;
                }
            }
        }

        private void UnHook()
        {
            if (spectrum != null)
            {
                spectrum.ColorChanged -= OnSpectrumInputChanged;
            }

            if (spectrumSlider != null)
            {
                // Both sliders share one ValueChanged handler, so it must be removed from each
                // separately.
                spectrumSlider.ValueChanged -= OnSpectrunInputChanged;
            }

            if (spectrumAlpha != null)
            {
                spectrumAlpha.ValueChanged -= OnSpectrunInputChanged;
            }
        }

        private void Hook()
        {
            // Unhooking first stops a handler from being attached twice when Loaded and
            // OnApplyTemplate both run.
            UnHook();

            if (spectrum != null)
            {
                spectrum.ColorChanged += OnSpectrumInputChanged;
            }

            if (spectrumSlider != null)
            {
                spectrumSlider.ValueChanged += OnSpectrunInputChanged;
            }

            if (spectrumAlpha != null)
            {
                spectrumAlpha.ValueChanged += OnSpectrunInputChanged;
            }
        }

        /// <summary>
        /// The slider takes the channel the spectrum lacks. For example, HueValue gives Saturation
        /// with range 0–100, and SaturationValue gives Hue with range 0–359. The viewChanging flag
        /// covers the case where lowering Maximum clamps the slider's Value and raises
        /// ValueChanged.
        /// </summary>
        private void OnChannelChanged()
        {
            viewChanging = true;

            switch (ColorSpectrumComponents)
            {
                case ColorSpectrumComponents.HueSaturation:
                case ColorSpectrumComponents.SaturationHue:
                    sliderComponent = ColorPickerHsvChannel.Value;
                    if (spectrumSlider != null)
                    {
                        spectrumSlider.Maximum = 100d;
                        spectrumSlider.Background = SliderBackgroundBrushes.HSV_V();
                    }
                    break;
                case ColorSpectrumComponents.HueValue:
                case ColorSpectrumComponents.ValueHue:
                    sliderComponent = ColorPickerHsvChannel.Saturation;
                    if (spectrumSlider != null)
                    {
                        spectrumSlider.Maximum = 100d;
                        spectrumSlider.Background = SliderBackgroundBrushes.HSV_S();
                    }
                    break;
                case ColorSpectrumComponents.SaturationValue:
                case ColorSpectrumComponents.ValueSaturation:
                    sliderComponent = ColorPickerHsvChannel.Hue;
                    if (spectrumSlider != null)
                    {
                        spectrumSlider.Maximum = 359d;
                        spectrumSlider.Background = SliderBackgroundBrushes.HUE;
                    }
                    break;
            }

            viewChanging = false;
        }

        private void OnApplyColor()
        {
            // Runs only when ColorInfo and the slider exist. Otherwise tempColor waits for a later
            // arrange pass or input.
            if (ColorInfo != null && spectrumSlider != null)
            {
                viewChanging = true;

                var color = ToHSV(tempColor);

                switch (sliderComponent)
                {
                    case ColorPickerHsvChannel.Hue:
                        // Hue is written only when it differs, while saturation and value are
                        // assigned every time.
                        if (spectrumSlider.Value != color.H)
                        {
                            spectrumSlider.Value = color.H;
                        }

                        break;
                    case ColorPickerHsvChannel.Saturation:
                        spectrumSlider.Value = color.S;
                        break;
                    case ColorPickerHsvChannel.Value:
                        spectrumSlider.Value = color.V;
                        break;
                }

                spectrumAlpha.Value = color.A;
                // Vector4 inequality compares exactly, so the spectrum is reassigned only on a
                // real difference.
                if (spectrum.HsvColor != tempColor)
                {
                    spectrum.HsvColor = tempColor;
                }

                // The percentage HSV is converted back to a color, which keeps ColorInfo in step
                // with what the parts show.
                ColorInfo.Color = ColorHelper.FromHsv(color);

                viewChanging = false;
            }
        }

        /// <summary>
        /// Adapts the sliders' ValueChanged event to the shared handler.
        /// </summary>
        private void OnSpectrunInputChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            OnSpectrumInputChanged();
        }

        /// <summary>
        /// Adapts the spectrum's ColorChanged event to the same shared handler.
        /// </summary>
        private void OnSpectrumInputChanged(ColorSpectrum sender, ColorChangedEventArgs args)
        {
            OnSpectrumInputChanged();
        }

        private void OnSpectrumInputChanged()
        {
            if (viewChanging == false)
            {
                // Builds the new color from the spectrum's HSV, then replaces alpha and the
                // slider's channel. Example: with the slider on Value at 40 and alpha at 75, Z
                // becomes 0.4 and W becomes 0.75.
                var tempColorFeature = spectrum.HsvColor;
                tempColorFeature.W = (float)spectrumAlpha.Value / 100;
                switch (sliderComponent)
                {
                    case ColorPickerHsvChannel.Hue:
                        tempColorFeature.X = (float)spectrumSlider.Value;
                        break;
                    case ColorPickerHsvChannel.Saturation:
                        tempColorFeature.Y = (float)spectrumSlider.Value / 100f;
                        break;
                    case ColorPickerHsvChannel.Value:
                        tempColorFeature.Z = (float)spectrumSlider.Value / 100f;
                        break;
                }

                string channelName;
                // The color name is taken from tempColor as it stands before this input is
                // applied, with alpha fixed at 100.
                var rgbColor = ColorHelper.FromHsv(ToHSV(tempColor));
                rgbColor.A = 100d;
                string colorName = ColorHelper.SuchColor(ColorHelper.ToSystemColor(rgbColor));
                channelName = sliderComponent.ToString();
                var sliderValue = (int)spectrumSlider.Value;

                if (sliderTooltip != null)
                {
                    // Produces text such as "Value 40 (name)". The invariant culture keeps number
                    // formatting the same in every locale.
                    sliderTooltip.Content = string.Format(CultureInfo.InvariantCulture, "{0} {1} ({2})", channelName, sliderValue, colorName);
                }

                if (alphaTooltip != null)
                {
                    // Example: an alpha value of 75.6 is truncated and shown as "75% opacity".
                    alphaTooltip.Content = string.Format(CultureInfo.InvariantCulture, "{0}% opacity", (int)spectrumAlpha.Value);
                }

                // Only a real change replaces tempColor and refreshes the parts, so a repeated
                // identical input does no work.
                if (tempColor != tempColorFeature)
                {
                    tempColor = tempColorFeature;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The refresh runs at once rather than being deferred to layout.
        /// </summary>
        private void Invalidate()
        {
            OnApplyColor();
        }
    }

    /// <summary>
    /// Equality holds when every component differs by less than 0.001. For example, C 0.5 and
    /// 0.5004 compare equal. Both Equals overloads defer to ==.
    /// </summary>
    public struct CMYKColor : IEquatable<CMYKColor>
    {
        public double C { get; set; }

        public double M { get; set; }

        public double Y { get; set; }

        public double K { get; set; }

        public double A { get; set; }

        public static bool operator ==(CMYKColor left, CMYKColor right)
        {
            return Math.Abs(left.C - right.C) < 0.001
                    && Math.Abs(left.M - right.M) < 0.001
                    && Math.Abs(left.Y - right.Y) < 0.001
                    && Math.Abs(left.K - right.K) < 0.001
                    && Math.Abs(left.A - right.A) < 0.001;
        }

        public static bool operator !=(CMYKColor left, CMYKColor right)
        {
            return Math.Abs(left.C - right.C) > 0.001
                    || Math.Abs(left.M - right.M) > 0.001
                    || Math.Abs(left.Y - right.Y) > 0.001
                    || Math.Abs(left.K - right.K) > 0.001
                    || Math.Abs(left.A - right.A) > 0.001;
        }

        public override bool Equals(object obj)
        {
            if (obj is CMYKColor)
            {
                var color = (CMYKColor)obj;
                return this == color;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(CMYKColor color)
        {
            return this == color;
        }
    }
    /// <summary>
    /// Uses the same 0.001 per-component tolerance as CMYKColor, applied to H, S, L and A.
    /// </summary>
    public struct HSLColor : IEquatable<HSLColor>
    {
        public double H { get; set; }

        public double S { get; set; }

        public double L { get; set; }

        public double A { get; set; }

        public static bool operator ==(HSLColor left, HSLColor right)
        {
            return Math.Abs(left.H - right.H) < 0.001
                    && Math.Abs(left.S - right.S) < 0.001
                    && Math.Abs(left.L - right.L) < 0.001
                    && Math.Abs(left.A - right.A) < 0.001;
        }

        public static bool operator !=(HSLColor left, HSLColor right)
        {
            return Math.Abs(left.H - right.H) > 0.001
                    || Math.Abs(left.S - right.S) > 0.001
                    || Math.Abs(left.L - right.L) > 0.001
                    || Math.Abs(left.A - right.A) > 0.001;
        }

        public override bool Equals(object obj)
        {
            if (obj is HSLColor)
            {
                var color = (HSLColor)obj;
                return this == color;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(HSLColor color)
        {
            return this == color;
        }
    }
    /// <summary>
    /// Holds hue in degrees and S, V and A as percentages when produced by ToHSV. Comparison uses a
    /// 0.001 per-component tolerance.
    /// </summary>
    public struct HSVColor : IEquatable<HSVColor>
    {
        public double H { get; set; }

        public double S { get; set; }

        public double V { get; set; }

        public double A { get; set; }

        public static bool operator ==(HSVColor left, HSVColor right)
        {
            return Math.Abs(left.H - right.H) < 0.001
                    && Math.Abs(left.S - right.S) < 0.001
                    && Math.Abs(left.V - right.V) < 0.001
                    && Math.Abs(left.A - right.A) < 0.001;
        }

        public static bool operator !=(HSVColor left, HSVColor right)
        {
            return Math.Abs(left.H - right.H) > 0.001
                    || Math.Abs(left.S - right.S) > 0.001
                    || Math.Abs(left.V - right.V) > 0.001
                    || Math.Abs(left.A - right.A) > 0.001;
        }

        public override bool Equals(object obj)
        {
            if (obj is HSVColor)
            {
                var color = (HSVColor)obj;
                return this == color;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(HSVColor color)
        {
            return this == color;
        }
    }
    /// <summary>
    /// Components are compared with a 0.001 tolerance. The editor sets A to 100 before looking up a
    /// color name.
    /// </summary>
    public struct RGBColor : IEquatable<RGBColor>
    {
        public double R { get; set; }

        public double G { get; set; }

        public double B { get; set; }

        public double A { get; set; }

        public static bool operator ==(RGBColor left, RGBColor right)
        {
            return Math.Abs(left.R - right.R) < 0.001
                    && Math.Abs(left.G - right.G) < 0.001
                    && Math.Abs(left.B - right.B) < 0.001
                    && Math.Abs(left.A - right.A) < 0.001;
        }

        public static bool operator !=(RGBColor left, RGBColor right)
        {
            return Math.Abs(left.R - right.R) > 0.001
                    || Math.Abs(left.G - right.G) > 0.001
                    || Math.Abs(left.B - right.B) > 0.001
                    || Math.Abs(left.A - right.A) > 0.001;
        }

        public override bool Equals(object obj)
        {
            if (obj is RGBColor)
            {
                var color = (RGBColor)obj;
                return this == color;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(RGBColor color)
        {
            return this == color;
        }
    }
}
