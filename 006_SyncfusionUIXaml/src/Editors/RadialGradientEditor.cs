/*
 * Edits a radial gradient through dependency properties for the gradient (ColorInfo), the stop
 * being edited (ActiveStop) and display options, and fills the "DirectionInput" combo box with
 * nine preset brushes whose stops copy the current gradient. OnApplyTemplate fills the presets and
 * picks the visual state, then caches the stops editor and spectrum editor template parts so
 * Dispose can release them. The preset stops are copied again whenever ColorInfo changes or the
 * active stop's Color changes, and choosing a preset writes its direction back to ColorInfo.
 * AxisInputOption chooses among the "Simple", "AdvanceView" and "AdvanceViewHidden" visual states.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Editors
{
    public class RadialGradientEditor : Control, IDisposable
    {
        /// <summary>
        /// Created on the first GetPresets call and reused afterwards, so the combo box keeps one
        /// collection whose brushes are refilled in place; Dispose clears it.
        /// </summary>
        ObservableCollection<GradientPresetModel> presets;
        /// <summary>
        /// Template parts found in OnApplyTemplate; in this class they are only used so Dispose can
        /// release them.
        /// </summary>
        private GradientStopsEditor gradientStopsEditor;
        private SolidColorSpectrumEditor solidColorSpectrumEditor;
        /// <summary>
        /// Each change calls UpdatePreset; before the template is applied the combo box is not
        /// found and nothing happens, so OnApplyTemplate runs UpdatePreset again.
        /// </summary>
        public static readonly DependencyProperty ColorInfoProperty = DependencyProperty.Register("ColorInfo", typeof(RadialGradientInfo), typeof(RadialGradientEditor), new PropertyMetadata(null, OnColorInfoChanged));

        /// <summary>
        /// Each new value gets a PropertyChanged handler, so color edits on the stop refresh the
        /// preset brushes.
        /// </summary>
        public static readonly DependencyProperty ActiveStopProperty = DependencyProperty.Register(
            "ActiveStop", typeof(SolidColorInfo), typeof(RadialGradientEditor), new PropertyMetadata(null, OnActiveStopChanged));

        static void OnColorInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as RadialGradientEditor).UpdatePreset();
        }

        public RadialGradientEditor()
        {
            this.DefaultStyleKey = typeof(RadialGradientEditor);
            // Setting ActiveStop here runs OnActiveStopChanged, so it starts non-null and already
            // subscribed.
            this.ActiveStop = new SolidColorInfo(new SolidColorBrush());
        }

        /// <summary>
        /// Defaults to Inline.
        /// </summary>
        public static readonly DependencyProperty ColorEditorsVisibilityModeProperty = DependencyProperty.Register("ColorEditorsVisibilityMode", typeof(ColorEditorsVisibilityMode), typeof(RadialGradientEditor), new PropertyMetadata(ColorEditorsVisibilityMode.Inline));
        
        /// <summary>
        /// Defaults to HueSaturation.
        /// </summary>
        public static readonly DependencyProperty ColorSpectrumComponentsProperty = DependencyProperty.Register("ColorSpectrumComponents", typeof(ColorSpectrumComponents), typeof(RadialGradientEditor), new PropertyMetadata(ColorSpectrumComponents.HueSaturation));

        public ColorSpectrumComponents ColorSpectrumComponents
        {
            get { return (ColorSpectrumComponents)GetValue(ColorSpectrumComponentsProperty); }
            set { SetValue(ColorSpectrumComponentsProperty, value); }
        }

        public static readonly DependencyProperty ColorSpectrumShapeProperty = DependencyProperty.Register("ColorSpectrumShape", typeof(ColorSpectrumShape), typeof(RadialGradientEditor), new PropertyMetadata(ColorSpectrumShape.Box));

        public ColorSpectrumShape ColorSpectrumShape
        {
            get { return (ColorSpectrumShape)GetValue(ColorSpectrumShapeProperty); }
            set { SetValue(ColorSpectrumShapeProperty, value); }
        }

        /// <summary>
        /// Defaults to All.
        /// </summary>
        public static readonly DependencyProperty AlphaInputOptionsProperty = DependencyProperty.Register(
            "AlphaInputOptions",
            typeof(ColorInputOptions),
            typeof(RadialGradientEditor),
            new PropertyMetadata(ColorInputOptions.All));

        public ColorInputOptions AlphaInputOptions
        {
            get { return (ColorInputOptions)GetValue(AlphaInputOptionsProperty); }
            set { SetValue(AlphaInputOptionsProperty, value); }
        }


        public RadialGradientInfo ColorInfo
        {
            get { return (RadialGradientInfo)GetValue(ColorInfoProperty); }
            set { SetValue(ColorInfoProperty, value); }
        }

        public SolidColorInfo ActiveStop
        {
            get { return (SolidColorInfo)GetValue(ActiveStopProperty); }
            private set { SetValue(ActiveStopProperty, value); }
        }

        /// <summary>
        /// Defaults to Simple; every change runs UpdateAxisInputState to switch visual state.
        /// </summary>
        public static readonly DependencyProperty AxisInputOptionProperty = DependencyProperty.Register(
            "AxisInputOption", typeof(AxisInputOption), typeof(RadialGradientEditor),
            new PropertyMetadata(AxisInputOption.Simple, OnAxisInputOptionChanged));
        /// <summary>
        /// Rounds to the nearest 0.01 and always shows two fraction digits, for example 0.456 shows
        /// as "0.46" and 1 as "1.00".
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        private readonly static Windows.Globalization.NumberFormatting.DecimalFormatter FractionFormat = new Windows.Globalization.NumberFormatting.DecimalFormatter
        {
            NumberRounder = new Windows.Globalization.NumberFormatting.IncrementNumberRounder { Increment = 0.01 },
            FractionDigits = 2
        };
        /// <summary>
        /// Attached property whose default is the shared formatter; a default value does not run
        /// the changed callback, so a NumberBox only gets the formatter when the property is set on
        /// it explicitly.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty FractionFormatProperty = DependencyProperty.RegisterAttached(
            "FractionFormat",
            typeof(Windows.Globalization.NumberFormatting.DecimalFormatter),
            typeof(RadialGradientEditor),
            new PropertyMetadata(FractionFormat, OnFractionFormatChanged));

        public AxisInputOption AxisInputOption
        {
            get
            {
                return (AxisInputOption)GetValue(AxisInputOptionProperty);
            }
            set
            {
                SetValue(AxisInputOptionProperty, value);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null object instead of reading from it.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static Windows.Globalization.NumberFormatting.DecimalFormatter GetFractionFormat(DependencyObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            return (Windows.Globalization.NumberFormatting.DecimalFormatter)obj.GetValue(FractionFormatProperty);
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetFractionFormat(DependencyObject obj, Windows.Globalization.NumberFormatting.DecimalFormatter value)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }
            obj.SetValue(FractionFormatProperty, value);
        }

        /// <summary>
        /// Standard dispose pattern: releases the cached parts, then tells the garbage collector no
        /// finalizer run is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Outside Simple mode, a collapsed BrushTypeSelector gives "AdvanceView"; a visible
        /// selector, or none found (the null-conditional yields null, which is not Collapsed),
        /// gives "AdvanceViewHidden".
        /// </summary>
        internal void UpdateAxisInputState()
        {
            if (this.AxisInputOption == AxisInputOption.Simple)
            {
                VisualStateManager.GoToState(this, "Simple", false);
            }
            else
            {
                if ((this.FindName("BrushTypeSelector") as ComboBox)?.Visibility == Visibility.Collapsed)
                    VisualStateManager.GoToState(this, "AdvanceView", false);
                else
                    VisualStateManager.GoToState(this, "AdvanceViewHidden", false);
            }
        }
        /// <summary>
        /// The disposing flag is not checked; each field is null-checked and then nulled, so a
        /// second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(this.presets!=null)
            {
                this.presets.Clear();
                this.presets = null;
            }
            if(this.gradientStopsEditor!=null)
            {
                this.gradientStopsEditor.Dispose();
                this.gradientStopsEditor = null;
            }
            if(this.solidColorSpectrumEditor!=null)
            {
                this.solidColorSpectrumEditor.Dispose();
                this.solidColorSpectrumEditor = null;
            }
        }
        /// <summary>
        /// Presets and visual state are set before the two parts are cached; neither step uses
        /// those fields.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.UpdatePreset();
            this.UpdateAxisInputState();
            this.gradientStopsEditor = GetTemplateChild("GradientStopsEditor") as GradientStopsEditor;
            this.solidColorSpectrumEditor = GetTemplateChild("SolidColorSpectrumEditor") as SolidColorSpectrumEditor;
        }

        /// <summary>
        /// Does nothing until both ColorInfo and the combo box exist. The first time, it assigns
        /// the collection and subscribes to SelectionChanged, once only because ItemsSource is
        /// non-null afterwards; later calls only copy the stops into the existing brushes.
        /// </summary>
        void UpdatePreset()
        {
            var presetSelector = GetTemplateChild("DirectionInput") as ComboBox;
            if (this.ColorInfo != null && presetSelector != null)
            {
                if (presetSelector.ItemsSource == null)
                {
                    presetSelector.ItemsSource = this.GetPresets();
                    presetSelector.SelectionChanged += OnPresetSelectionChanged;
                }
                else
                {
                    this.GetPresets();
                }
            }
        }
        /// <summary>
        /// Subscribes the new stop's PropertyChanged to OnActiveStopPropertyChanged.
        /// </summary>
        private static void OnActiveStopChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadialGradientEditor gradientEditor = d as RadialGradientEditor;
            if (gradientEditor.ActiveStop != null)
            {
                gradientEditor.ActiveStop.PropertyChanged += gradientEditor.OnActiveStopPropertyChanged;
            }
        }
        /// <summary>
        /// Only "Color" is handled; HSL, HSV and CMYK edits on a SolidColorInfo also set Color, so
        /// they reach this handler too. The ColorInfo check protects CloneStops, which reads its
        /// stops.
        /// </summary>
        void OnActiveStopPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Color" && this.ColorInfo != null)
            {
                this.GetPresets();
            }
        }
        private static void OnAxisInputOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as RadialGradientEditor).UpdateAxisInputState();
        }
        /// <summary>
        /// A NumberBox the property is set on receives the shared FractionFormat formatter; any
        /// other object type is left unchanged.
        /// </summary>
        private static void OnFractionFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as NumberBox;
            if (box != null)
            {
                box.NumberFormatter = FractionFormat;
            }
        }
        void OnPresetSelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // Only a GradientPresetModel selection is applied; a cleared selection (null) changes
            // nothing.
            if (this.ColorInfo != null && (sender as ComboBox).SelectedItem is GradientPresetModel preset)
            {
                this.ColorInfo.Direction = preset.Direction;
            }
        }
        /// <summary>
        /// Nine presets place GradientOrigin and Center on the same anchor: the four corners, the
        /// four edge midpoints and the middle. Anchors on the border use radius 1, so TopLeft at
        /// (0, 0) spreads across the whole box, while Center at (0.5, 0.5) uses 0.5 to reach the
        /// edges. Each call copies the current stops into every brush, so callers must ensure
        /// ColorInfo is non-null.
        /// </summary>
        ObservableCollection<GradientPresetModel> GetPresets()
        {
            if (this.presets == null)
            {
                this.presets = new ObservableCollection<GradientPresetModel>
                {
                    new GradientPresetModel{ Background = new RadialGradientBrush{ GradientOrigin = new Point(0, 0),Center = new Point(0, 0),RadiusX = 1,RadiusY=1},Direction = GradientDirection.TopLeft },
                    new GradientPresetModel { Background = new RadialGradientBrush { GradientOrigin = new Point(0.5, 0),Center = new Point(0.5, 0),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.Top },
                    new GradientPresetModel { Background = new RadialGradientBrush { GradientOrigin = new Point(1, 0),Center = new Point(1, 0),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.TopRight },
                    new GradientPresetModel { Background = new RadialGradientBrush { GradientOrigin = new Point(0, 0.5),Center = new Point(0, 0.5),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.Left },
                    new GradientPresetModel { Background = new RadialGradientBrush { GradientOrigin = new Point(0.5, 0.5),Center = new Point(0.5, 0.5),RadiusX = 0.5,RadiusY=0.5 },Direction = GradientDirection.Center },
                    new GradientPresetModel { Background = new RadialGradientBrush{ GradientOrigin = new Point(1, 0.5),Center = new Point(1, 0.5),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.Right },
                    new GradientPresetModel { Background = new RadialGradientBrush{ GradientOrigin = new Point(0, 1),Center = new Point(0, 1),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.BottomLeft },
                    new GradientPresetModel { Background = new RadialGradientBrush { GradientOrigin = new Point(0.5, 1),Center = new Point(0.5, 1),RadiusX = 1,RadiusY=1 },Direction = GradientDirection.Bottom},
                    new GradientPresetModel { Background = new RadialGradientBrush{GradientOrigin = new Point(1, 1),Center = new Point(1, 1),RadiusX = 1,RadiusY=1},Direction = GradientDirection.BottomRight }
                };
            }

            foreach (var item in this.presets)
            {
                // Every preset is built with a RadialGradientBrush, so this cast yields a brush
                // for each item.
                this.CloneStops(item.Background as RadialGradientBrush);
            }
            return this.presets;
        }

        /// <summary>
        /// Replaces the brush's stops with new GradientStop objects, converting each color with
        /// ColorHelper and keeping each offset; an empty stop list leaves the brush with no stops.
        /// </summary>
        void CloneStops(RadialGradientBrush brush)
        {
            brush.GradientStops.Clear();
            foreach (var stopInfo in this.ColorInfo.GradientStops)
            {
                brush.GradientStops.Add(new GradientStop { Color = ColorHelper.ToSystemColor(stopInfo.Color), Offset = stopInfo.Offset });
            }
        }
    }
}
