/*
 * Implements a WinUI brush picker that keeps the public SelectedBrush in step with a privately set
 * ColorInfo model, which the template's solid, linear and radial editors edit. OnApplyTemplate
 * looks up the editors and the brush-type ComboBox by part name, wires the ComboBox, hands the
 * current ColorInfo to the matching editor and restores the brush-type selection. A brush type
 * chosen in the ComboBox flows through SelectBrushType. Edits reported by the model flow through
 * OnPrivateBrushUpdated, which publishes a fresh clone as SelectedBrush while the suspend flag is
 * set. Every SelectedBrush change raises SelectedBrushChanged and then calls OnPublicBrushChanged,
 * and Loaded and Unloaded attach and detach the ComboBox handler.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.Core.WinUI;
using Syncfusion.UI.Xaml.Automation.Peers;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a control that allows the user to pick a brush (solid color or gradient).
    /// </summary>
    public partial class SfColorPicker : Control, IDisposable
    {
        public static readonly DependencyProperty AxisInputOptionProperty = DependencyProperty.Register(nameof(AxisInputOption), typeof(AxisInputOption), typeof(SfColorPicker), new PropertyMetadata(AxisInputOption.Simple));

        public static readonly DependencyProperty AlphaInputOptionsProperty = DependencyProperty.Register(nameof(AlphaInputOptions), typeof(ColorInputOptions), typeof(SfColorPicker), new PropertyMetadata(ColorInputOptions.All));

        public static readonly DependencyProperty ColorChannelInputOptionsProperty = DependencyProperty.Register(nameof(ColorChannelInputOptions), typeof(ColorInputOptions), typeof(SfColorPicker), new PropertyMetadata(ColorInputOptions.All));

        public static readonly DependencyProperty ColorEditorsVisibilityModeProperty = DependencyProperty.Register(nameof(ColorEditorsVisibilityMode), typeof(ColorEditorsVisibilityMode), typeof(SfColorPicker), new PropertyMetadata(ColorEditorsVisibilityMode.Inline));

        public static readonly DependencyProperty ColorChannelOptionsProperty = DependencyProperty.Register(nameof(ColorChannelOptions), typeof(ColorChannelOptions), typeof(SfColorPicker), new PropertyMetadata(ColorChannelOptions.All));

        public static readonly DependencyProperty ColorSpectrumComponentsProperty = DependencyProperty.Register(nameof(ColorSpectrumComponents), typeof(ColorSpectrumComponents), typeof(SfColorPicker), new PropertyMetadata(ColorSpectrumComponents.SaturationValue));

        public static readonly DependencyProperty ColorSpectrumShapeProperty = DependencyProperty.Register(nameof(ColorSpectrumShape), typeof(ColorSpectrumShape), typeof(SfColorPicker), new PropertyMetadata(ColorSpectrumShape.Box));

        public static readonly DependencyProperty BrushTypeOptionsProperty = DependencyProperty.Register(nameof(BrushTypeOptions), typeof(BrushTypeOptions), typeof(SfColorPicker), new PropertyMetadata(BrushTypeOptions.All, OnBrushTypeOptionsChanged));

        /// <summary>
        /// Defaults to null; every change, including those made by the picker itself, runs
        /// OnSelectedBrushChanged, which raises SelectedBrushChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedBrushProperty = DependencyProperty.Register(nameof(SelectedBrush), typeof(Brush), typeof(SfColorPicker), new PropertyMetadata(null, OnSelectedBrushChanged));

        /// <summary>
        /// Set only from inside the class; each change re-targets the template editors through
        /// UpdateChildInfo.
        /// </summary>
        public static readonly DependencyProperty ColorInfoProperty = DependencyProperty.Register(nameof(ColorInfo), typeof(ColorInfo), typeof(SfColorPicker), new PropertyMetadata(null, OnColorInfoChanged));

        public static readonly DependencyProperty IsHexInputVisibleProperty = DependencyProperty.Register(nameof(IsHexInputVisible), typeof(bool), typeof(SfColorPicker), new PropertyMetadata(true));

        /// <summary>
        /// Raised with the previous and new brush before OnPublicBrushChanged runs.
        /// </summary>
        public event EventHandler<SelectedBrushChangedEventArgs>? SelectedBrushChanged;

        public Brush? SelectedBrush
        {
            get => (Brush?)GetValue(SelectedBrushProperty);
            set => SetValue(SelectedBrushProperty, value);
        }

        public BrushTypeOptions BrushTypeOptions
        {
            get => (BrushTypeOptions)GetValue(BrushTypeOptionsProperty);
            set => SetValue(BrushTypeOptionsProperty, value);
        }

        public ColorSpectrumComponents ColorSpectrumComponents
        {
            get => (ColorSpectrumComponents)GetValue(ColorSpectrumComponentsProperty);
            set => SetValue(ColorSpectrumComponentsProperty, value);
        }

        public ColorSpectrumShape ColorSpectrumShape
        {
            get => (ColorSpectrumShape)GetValue(ColorSpectrumShapeProperty);
            set => SetValue(ColorSpectrumShapeProperty, value);
        }

        public ColorChannelOptions ColorChannelOptions
        {
            get => (ColorChannelOptions)GetValue(ColorChannelOptionsProperty);
            set => SetValue(ColorChannelOptionsProperty, value);
        }

        public ColorEditorsVisibilityMode ColorEditorsVisibilityMode
        {
            get => (ColorEditorsVisibilityMode)GetValue(ColorEditorsVisibilityModeProperty);
            set => SetValue(ColorEditorsVisibilityModeProperty, value);
        }

        public ColorInputOptions ColorChannelInputOptions
        {
            get => (ColorInputOptions)GetValue(ColorChannelInputOptionsProperty);
            set => SetValue(ColorChannelInputOptionsProperty, value);
        }

        public ColorInputOptions AlphaInputOptions
        {
            get => (ColorInputOptions)GetValue(AlphaInputOptionsProperty);
            set => SetValue(AlphaInputOptionsProperty, value);
        }

        public AxisInputOption AxisInputOption
        {
            get => (AxisInputOption)GetValue(AxisInputOptionProperty);
            set => SetValue(AxisInputOptionProperty, value);
        }

        public ColorInfo? ColorInfo
        {
            get => (ColorInfo?)GetValue(ColorInfoProperty);
            private set => SetValue(ColorInfoProperty, value);
        }

        public bool IsHexInputVisible
        {
            get => (bool)GetValue(IsHexInputVisibleProperty);
            set => SetValue(IsHexInputVisibleProperty, value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unhooking comes first so the handler is detached while brushTypeComboBox still points at
        /// the ComboBox. Clearing ColorInfo before the editors are disposed lets its change
        /// callback run UpdateChildInfo, which detaches the model from each editor while they are
        /// still referenced. Clearing SelectedBrush raises SelectedBrushChanged once more with a
        /// null new value if a brush was set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            UnHook();
            ColorInfo = null;
            SelectedBrush = null;
            brushTypeComboBox = null;
            brushTypeOptions?.Clear();
            // Each editor is disposed and dropped; the null checks cover a template that was never
            // applied or lacks that part.
            if (linearEditor != null)
            {
                linearEditor.Dispose();
                linearEditor = null;
            }
            if (radialEditor != null)
            {
                radialEditor.Dispose();
                radialEditor = null;
            }
            if (solidChannelEditor != null)
            {
                solidChannelEditor.Dispose();
                solidChannelEditor = null;
            }
            if (solidSpectrumEditor != null)
            {
                solidSpectrumEditor.Dispose();
                solidSpectrumEditor = null;
            }
            if (ColorInfo != null)
            {
                if (ColorInfo is LinearGradientInfo)
                {
                    (ColorInfo as LinearGradientInfo)!.Dispose();
                }
                else if (ColorInfo is RadialGradientInfo)
                {
                    (ColorInfo as RadialGradientInfo)!.Dispose();
                }

                ColorInfo = null;
            }
            // Detaching the load handlers stops later loads from rehooking the ComboBox or
            // validating the license.
            this.Loaded -= OnLoaded;
            this.Unloaded -= OnUnLoaded;
        }

        protected override AutomationPeer OnCreateAutomationPeer() => new ColorPickerAutomationPeer(this);

        /// <summary>
        /// Unhooking before the parts are re-read detaches the handler from the ComboBox of any
        /// earlier template. Each part is found by name and stays null if it is missing or of
        /// another type. Hook runs before UpdateSwitch, so selection changes made while the brush
        /// type is restored reach SelectBrushType.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UnHook();
            solidSpectrumEditor = GetTemplateChild("SolidColorSpectrumEditor") as SolidColorSpectrumEditor;
            solidChannelEditor = GetTemplateChild("SolidColorChannelEditor") as SolidColorChannelEditor;
            linearEditor = GetTemplateChild("LinearBrushEditor") as LinearGradientEditor;
            radialEditor = GetTemplateChild("RadialBrushEditor") as RadialGradientEditor;
            brushTypeComboBox = GetTemplateChild("BrushTypeSelector") as ComboBox;
            if (brushTypeComboBox is not null)
                brushTypeComboBox.ItemsSource = brushTypeOptions;
            Hook();
            UpdateChildInfo();
            UpdateSwitch();
        }

        /// <summary>
        /// Item strings for the ComboBox; this same instance is its ItemsSource, and
        /// selectedBrushType is matched against these strings.
        /// </summary>
        private readonly ObservableCollection<string> brushTypeOptions = new();

        private LinearGradientEditor? linearEditor;

        private RadialGradientEditor? radialEditor;
        private SolidColorChannelEditor? solidChannelEditor;
        private SolidColorSpectrumEditor? solidSpectrumEditor;

        /// <summary>
        /// True only while OnPrivateBrushUpdated assigns SelectedBrush, so it spans the synchronous
        /// change callback, the SelectedBrushChanged event and the OnPublicBrushChanged call that
        /// this assignment triggers.
        /// </summary>
        private bool suspend;
        /// <summary>
        /// Builds a new brush of the same kind with its own GradientStop objects, so the result
        /// never shares a stop collection with the source. Only SolidColorBrush,
        /// LinearGradientBrush and RadialGradientBrush are handled; for any other brush, or null,
        /// brush2 stays null and null is returned.
        /// </summary>
        private static Microsoft.UI.Xaml.Media.Brush CloneBrush(Microsoft.UI.Xaml.Media.Brush brush)
        {
            Microsoft.UI.Xaml.Media.Brush? brush2 = null!;
            if (brush is SolidColorBrush)
            {
                var sccb = brush as SolidColorBrush;
                brush2 = new SolidColorBrush
                {
                    Color = sccb!.Color
                };
            }
            else if (brush is LinearGradientBrush)
            {
                var lg = brush as LinearGradientBrush;
                GradientStopCollection g2 = new();
                // Each stop is recreated from its Color and Offset, so a source with stops at 0,
                // 0.5 and 1 yields three new stops at 0, 0.5 and 1 in the same order.
                foreach (var stop in lg!.GradientStops)
                {
                    GradientStop g = new()
                    {
                        Color = stop.Color,
                        Offset = stop.Offset
                    };
                    g2.Add(g);
                }

                brush2 = new LinearGradientBrush
                {
                    StartPoint = lg!.StartPoint,
                    EndPoint = lg.EndPoint,
                    SpreadMethod = lg.SpreadMethod,
                    MappingMode = lg.MappingMode,
                    ColorInterpolationMode = lg!.ColorInterpolationMode,
                    GradientStops = g2,
                    Transform = lg.Transform,
                    RelativeTransform = lg.RelativeTransform,
                    Opacity = lg.Opacity
                };
            }
            else if (brush is RadialGradientBrush)
            {
                var rg = brush as RadialGradientBrush;
                // The radial copy sets origin, center, radii, interpolation space, mapping, spread
                // and opacity, then appends a copy of each source stop to the new brush's
                // GradientStops.
                brush2 = new RadialGradientBrush
                {
                    GradientOrigin = rg!.GradientOrigin,
                    Center = rg.Center,
                    RadiusX = rg.RadiusX,
                    RadiusY = rg.RadiusY,
                    InterpolationSpace = rg.InterpolationSpace,
                    MappingMode = rg.MappingMode,
                    SpreadMethod = rg.SpreadMethod,
                    Opacity = rg.Opacity
                };
                var clone = brush2 as RadialGradientBrush;
                foreach (var stop in rg!.GradientStops)
                {
                    clone!.GradientStops.Add(new GradientStop
                    {
                        Color = stop.Color,
                        Offset = stop.Offset
                    });
                }
            }

            return brush2!;
        }

        /// <summary>
        /// Registered for SelectedBrushProperty on this type, so the sender is the picker whose
        /// brush changed; a value that is unset or not a Brush is passed on as null.
        /// </summary>
        private static void OnSelectedBrushChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfColorPicker)!.OnSelectedBrushChanged(args.OldValue as Brush, args.NewValue as Brush);
        }

        /// <summary>
        /// Any ColorInfo change, including the null set during Dispose, re-targets the editors.
        /// </summary>
        private static void OnColorInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as SfColorPicker)!.UpdateChildInfo();
        }

        /// <summary>
        /// Template part named BrushTypeSelector; null until OnApplyTemplate finds it, and again
        /// after Dispose.
        /// </summary>
        private ComboBox? brushTypeComboBox;

        /// <summary>
        /// Detaches the ComboBox handler while the control is unloaded; OnLoaded reattaches it on
        /// the next load.
        /// </summary>
        private void OnUnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            UnHook();
        }

        /// <summary>
        /// Validates the license against this control's XamlRoot on every load, then reattaches the
        /// handler that OnUnLoaded removed.
        /// </summary>
        private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, false);
            Hook();
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this can run any number of
        /// times.
        /// </summary>
        private void UnHook()
        {
            if (brushTypeComboBox is not null)
                brushTypeComboBox.SelectionChanged -= OnBrushTypeSelectionChanged;
        }

        /// <summary>
        /// Removing first makes Hook repeatable: OnApplyTemplate and OnLoaded can both run without
        /// the handler being attached twice, which would call SelectBrushType twice per selection.
        /// </summary>
        private void Hook()
        {
            UnHook();
            if (brushTypeComboBox is not null)
                brushTypeComboBox.SelectionChanged += OnBrushTypeSelectionChanged;
        }

        /// <summary>
        /// A cleared selection or a non-string item passes null to SelectBrushType.
        /// </summary>
        private void OnBrushTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectBrushType(brushTypeComboBox!.SelectedItem as string);
        }

        /// <summary>
        /// Last chosen brush type, kept apart from the ComboBox so UpdateSwitch can restore it
        /// after ItemsSource is reset or a new template is applied.
        /// </summary>
        private string? selectedBrushType;

        /// <summary>
        /// Resetting ItemsSource to null and back makes the ComboBox reload brushTypeOptions. The
        /// stored type is reselected if it is still offered. Otherwise, if nothing is selected,
        /// index 0 is chosen, so a stored type that was removed from the options falls back to the
        /// first option.
        /// </summary>
        private void UpdateSwitch()
        {
            if (brushTypeComboBox != null)
            {
                // Copied before the reset, because any SelectionChanged raised while ItemsSource
                // is cleared goes through the hooked handler into SelectBrushType and replaces
                // selectedBrushType.
                var selectedItem = selectedBrushType;
                brushTypeComboBox.ItemsSource = null;
                brushTypeComboBox.ItemsSource = brushTypeOptions;
                if (brushTypeOptions.Contains(selectedItem))
                {
                    brushTypeComboBox.SelectedItem = selectedItem;
                }
                else if (brushTypeComboBox.SelectedIndex < 0)
                {
                    brushTypeComboBox.SelectedIndex = 0;
                }

                UpdateSwitchVisibility();
            }
        }

        /// <summary>
        /// The ComboBox is hidden when it offers one choice or none, since there is nothing to
        /// switch between. Both gradient editors are then told to refresh their axis input state
        /// and are assumed present whenever the ComboBox is.
        /// </summary>
        private void UpdateSwitchVisibility()
        {
            if (brushTypeComboBox != null)
            {
                if (brushTypeOptions.Count <= 1)
                {
                    brushTypeComboBox.Visibility = Visibility.Collapsed;
                }
                else
                {
                    brushTypeComboBox.Visibility = Visibility.Visible;
                }
                linearEditor!.UpdateAxisInputState();
                radialEditor!.UpdateAxisInputState();
            }
        }

        /// <summary>
        /// The choice is stored before the view and model updates run. UpdateSelectedBrushTypeView
        /// mirrors it into the ComboBox, so a call that did not start from the ComboBox still shows
        /// the chosen type there.
        /// </summary>
        private void SelectBrushType(string? selectedItem)
        {
            selectedBrushType = selectedItem;
            UpdateVisibility();
            UpdateSelectedBrushTypeView();
            OnActiveBrushModelChanged();
        }

        private void UpdateSelectedBrushTypeView()
        {
            if (brushTypeComboBox != null)
                brushTypeComboBox.SelectedItem = selectedBrushType;
        }

        /// <summary>
        /// Filters model notifications so that only brush-shaping property names cause
        /// SelectedBrush to be republished: color, gradient stops, start and end coordinates,
        /// origin, center, radii, spread, angle and direction. Any other name is ignored. The
        /// PropertyChanged-style signature lets this be attached to a model's PropertyChanged
        /// event.
        /// </summary>
        private void OnPrivateBrushUpdated(object? sender, PropertyChangedEventArgs? e)
        {
            var name = e!.PropertyName;
            if (name != "Color" && name != "StartX" && name != "StartY" && name != "EndX" && name != "EndY" &&
                name != "GradientStops" && name != "SpreadMethod" && name != "Angle" && name != "OriginX" &&
                name != "OriginY" && name != "RadiusX" && name != "RadiusY" && name != "CenterX" &&
                name != "CenterY" && name != "GradientStops" && name != "SpreadMethod" && name != "Direction")
            {
                return;
            }

            OnPrivateBrushUpdated();
        }

        /// <summary>
        /// Each call publishes a new clone rather than the model's own brush object, so
        /// SelectedBrush always gets a different instance and its change callback fires. ColorInfo
        /// must be non-null here.
        /// </summary>
        private void OnPrivateBrushUpdated()
        {
            suspend = true;
            SelectedBrush = CloneBrush(ColorInfo!.Brush);
            suspend = false;
        }

        /// <summary>
        /// Subscribers receive the event before OnPublicBrushChanged runs; either brush in the args
        /// can be null.
        /// </summary>
        private void OnSelectedBrushChanged(Brush? oldBrush, Brush? newBrush)
        {
            if (SelectedBrushChanged != null)
            {
                SelectedBrushChangedEventArgs e = new(oldBrush, newBrush);
                SelectedBrushChanged(this, e);
            }
            OnPublicBrushChanged();
        }

        /// <summary>
        /// Does nothing until the template supplies the solid channel editor, and the other three
        /// editors are assumed present once it exists. A SolidColorInfo goes to both solid editors,
        /// a LinearGradientInfo to the linear editor and a RadialGradientInfo to the radial editor,
        /// and every other editor is cleared so only one kind is bound at a time. A null ColorInfo
        /// clears all four editors; a model of none of these kinds leaves them unchanged.
        /// </summary>
        private void UpdateChildInfo()
        {
            if (solidChannelEditor == null)
            {
                return;
            }
            if (ColorInfo == null)
            {
                ColorInfo = null;
                solidSpectrumEditor!.ColorInfo = null;
                solidChannelEditor.ColorInfo = null;
                linearEditor!.ColorInfo = null;
                radialEditor!.ColorInfo = null;
            }
            else
            {
                var s = ColorInfo as SolidColorInfo;
                if (s != null)
                {
                    solidSpectrumEditor!.ColorInfo = s;
                    solidChannelEditor.ColorInfo = s;
                    linearEditor!.ColorInfo = null;
                    radialEditor!.ColorInfo = null;
                }
                else
                {
                    var l = ColorInfo as LinearGradientInfo;
                    if (l != null)
                    {
                        solidSpectrumEditor!.ColorInfo = null;
                        solidChannelEditor.ColorInfo = null;
                        linearEditor!.ColorInfo = l;
                        radialEditor!.ColorInfo = null;
                    }
                    else
                    {
                        var r = ColorInfo as RadialGradientInfo;
                        if (r != null)
                        {
                            solidSpectrumEditor!.ColorInfo = null;
                            solidChannelEditor.ColorInfo = null;
                            radialEditor!.ColorInfo = r;
                            linearEditor!.ColorInfo = null;
                        }
                    }
                }
            }
        }
    }
}
