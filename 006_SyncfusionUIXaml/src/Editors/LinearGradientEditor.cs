using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a control that is used to edit LinearGradient.
    /// </summary>
    public class LinearGradientEditor : Control, IDisposable
    {
        /// <summary>
        /// Identifies the <see cref="AxisInputOption"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="AxisInputOption"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty AxisInputOptionProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("AxisInputOption", typeof(AxisInputOption), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(AxisInputOption.Simple, OnAxisInputOptionChanged));

        /// <summary>
        /// Identifies the <see cref="AlphaInputOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="AlphaInputOptions"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty AlphaInputOptionsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("AlphaInputOptions", typeof(ColorInputOptions), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorInputOptions.All));

        /// <summary>
        /// Identifies the <see cref="ColorChannelInputOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorChannelInputOptions"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorChannelInputOptionsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorChannelInputOptions", typeof(ColorInputOptions), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorInputOptions.All));

        /// <summary>
        /// Identifies the <see cref="ColorEditorsVisibilityMode"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorEditorsVisibilityMode"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorEditorsVisibilityModeProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorEditorsVisibilityMode", typeof(ColorEditorsVisibilityMode), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorEditorsVisibilityMode.Inline));

        /// <summary>
        /// Identifies the <see cref="ColorChannelOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorChannelOptions"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorChannelOptionsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorChannelOptions", typeof(ColorChannelOptions), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorChannelOptions.All));

        /// <summary>
        /// Identifies the <see cref="ColorSpectrumComponents"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorSpectrumComponents"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorSpectrumComponentsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorSpectrumComponents", typeof(ColorSpectrumComponents), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorSpectrumComponents.HueSaturation));

        /// <summary>
        /// Identifies the <see cref="ColorSpectrumShape"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorSpectrumShape"/> dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorSpectrumShapeProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorSpectrumShape", typeof(ColorSpectrumShape), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(ColorSpectrumShape.Box));

        /// <summary>
        /// Identifies the <see cref="BrushTypeOptionsProperty"/>  dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="BrushTypeOptionsProperty"/>  dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty BrushTypeOptionsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("BrushTypeOptions", typeof(BrushTypeOptions), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(BrushTypeOptions.All));

        /// <summary>
        /// Identifies the <see cref="ColorInfo"/>  dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorInfo" />  dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ColorInfoProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ColorInfo", typeof(LinearGradientInfo), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ActiveStop"/>  dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ActiveStop" />  dependency property.
        /// </value>
        public static readonly Microsoft.UI.Xaml.DependencyProperty ActiveStopProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("ActiveStop", typeof(ColorInfo), typeof(LinearGradientEditor), new Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Template part kept only so Dispose can release it.
        /// </summary>
        private GradientStopsEditor gradientStopsEditor;

        private SolidColorSpectrumEditor solidColorSpectrumEditor;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGradientEditor"/>.
        /// </summary>
        public LinearGradientEditor()
        {
            this.DefaultStyleKey = typeof(LinearGradientEditor);
            // Gives ActiveStop a non-null starting value so template bindings to it have a target
            // before any stop is chosen.
            this.ActiveStop = new SolidColorInfo(new Microsoft.UI.Xaml.Media.SolidColorBrush());
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Axis option only to be visible in <see cref="LinearGradientEditor"/>
        /// </summary>
        /// <value>
        /// The <see cref="AxisInputOption"/> value indicates the visible option of the Axis.
        /// </value>
        public AxisInputOption AxisInputOption
        {
            get { return (AxisInputOption)GetValue(AxisInputOptionProperty); }
            set { SetValue(AxisInputOptionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected color spectrum component.
        /// </summary>
        /// <value>
        /// The <see cref="ColorSpectrumComponents"/> value indicates which kind of spectrum component for color.
        /// </value>
        public ColorSpectrumComponents ColorSpectrumComponents
        {
            get { return (ColorSpectrumComponents)GetValue(ColorSpectrumComponentsProperty); }
            set { SetValue(ColorSpectrumComponentsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected color spectrum shape.
        /// </summary>
        /// <value>
        /// The <see cref="ColorSpectrumShape"/> value indicates which kind of spectrum shape for color.
        /// </value>
        public ColorSpectrumShape ColorSpectrumShape
        {
            get { return (ColorSpectrumShape)GetValue(ColorSpectrumShapeProperty); }
            set { SetValue(ColorSpectrumShapeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the color channel to be visible in <see cref="LinearGradientEditor"/>
        /// </summary>
        /// <value>
        /// The <see cref="ColorChannelInputOptions"/> value indicates the visible option of the color channel.
        /// </value>
        public ColorInputOptions ColorChannelInputOptions
        {
            get { return (ColorInputOptions)GetValue(ColorChannelInputOptionsProperty); }
            set { SetValue(ColorChannelInputOptionsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the alpha option to be visible in <see cref="LinearGradientEditor"/>
        /// </summary>
        /// <value>
        /// The <see cref="AlphaInputOptions"/> value indicates the visible option of the alpha.
        /// </value>
        public ColorInputOptions AlphaInputOptions
        {
            get { return (ColorInputOptions)GetValue(AlphaInputOptionsProperty); }
            set { SetValue(AlphaInputOptionsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the information object containing linear gradient values.
        /// </summary>
        /// <value>
        /// The information object containing linear gradient values.
        /// </value>
        public LinearGradientInfo ColorInfo
        {
            get { return (LinearGradientInfo)GetValue(ColorInfoProperty); }
            set { SetValue(ColorInfoProperty, value); }
        }

        /// <summary>
        /// Gets or sets the active stop.
        /// </summary>
        /// <value>
        /// The active stop.
        /// </value>
        public ColorInfo ActiveStop
        {
            get { return (ColorInfo)GetValue(ActiveStopProperty); }
            private set { SetValue(ActiveStopProperty, value); }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Picks one of three visual states; only the Simple state does not need the
        /// BrushTypeSelector template part.
        /// </summary>
        internal void UpdateAxisInputState()
        {
            if (this.AxisInputOption == AxisInputOption.Simple)
            {
                VisualStateManager.GoToState(this, "Simple", false);
            }
            else if (((this.FindName("BrushTypeSelector") as ComboBox)?.Visibility == Visibility.Collapsed))
            {
                // AdvanceView is chosen when the brush type selector is collapsed,
                // AdvanceViewHidden when it is shown.
                VisualStateManager.GoToState(this, "AdvanceView", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AdvanceViewHidden", false);
            }
        }

        /// <summary>
        /// Disposes the child.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.gradientStopsEditor != null)
            {
                this.gradientStopsEditor.Dispose();
                this.gradientStopsEditor = null;
            }
            if (this.solidColorSpectrumEditor != null)
            {
                this.solidColorSpectrumEditor.Dispose();
                this.solidColorSpectrumEditor = null;
            }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Runs after base.OnApplyTemplate so the named template parts and visual states exist
            // when FindName and GoToState run.
            this.UpdateAxisInputState();
            // Both parts are looked up with "as", so a template lacking either leaves the field
            // null, and Dispose skips it.
            this.gradientStopsEditor = this.GetTemplateChild("GradientStopsEditor") as GradientStopsEditor;
            this.solidColorSpectrumEditor = this.GetTemplateChild("SolidColorSpectrumEditor") as SolidColorSpectrumEditor;
        }

        private static void OnAxisInputOptionChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            // Also runs when the option is set before the template exists, in which case the
            // visual states are not yet available.
            var control = d as LinearGradientEditor;
            control.UpdateAxisInputState();
        }
    }
}
