/*
 * Edits one solid color through numeric boxes, sliders, a channel-model picker and a hex text box,
 * and shows the color held by the ColorInfo object assigned to it. OnApplyTemplate finds the named
 * template parts, gives the number boxes a whole-number formatter, wires their events and then
 * applies the current visual states. An edit in a box or slider passes only the changed channel to
 * UpdateTemp and then calls UpdateView. The viewUpdating flag makes both input handlers return at
 * once, so values written during a refresh are not taken as new edits. Changes to ColorInfo's
 * Color and to the layout properties each move the control into matching visual states, and event
 * wiring is added on load or template apply and removed on unload or disposal.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Syncfusion.UI.Xaml.Core;
using Syncfusion.UI.Xaml.Editors;
using Windows.Foundation;
using Windows.Globalization.NumberFormatting;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The color channel editor allows user to select or set the different color channel 
    /// such RGB, HSV, HSL color channels.
    /// </summary>
	public partial class SolidColorChannelEditor : Control, IDisposable
    {
        /// <summary>
        /// Channel-model names bound to the ColorChannels combo box. Each item is a localized
        /// string, looked up once per instance when this field initializer runs.
        /// </summary>
        ObservableCollection<string> supportedChannels = new ObservableCollection<string>() { 
        EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("RGB"),
        EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("HSV"),
        EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("HSL"),
        EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("CMYK")  };

        /// <summary>
        /// Template parts found by name in OnApplyTemplate. Each stays null until the template is
        /// applied and is set back to null by Dispose, so the methods that wire events check each
        /// one for null first.
        /// </summary>
        NumberBox channelInput1, channelInput2, channelInput3, channelInput4;
        TextBox hexInput;
        Slider channelSlider1, channelSlider2, channelSlider3, channelSlider4;
        NumberBox alphaChannelInput;
        Slider alphaChannelSlider;
        ComboBox colorChannels;
        ToggleButton moreButton;
        /// <summary>
        /// Checked at the top of both input handlers. While it is true they return at once, so
        /// control values set during a refresh are not sent back through UpdateTemp.
        /// </summary>
        private bool viewUpdating;

        /// <summary>
        /// Initializes a new instance of the SolidColorChannelEditor class.
        /// </summary>
        public SolidColorChannelEditor()
        {
            // Makes the framework use the default style keyed by this type, which supplies the
            // template holding the named parts.
            DefaultStyleKey = typeof(SolidColorChannelEditor);
            // Ties event wiring to the element's time in the visual tree. Dispose removes both
            // subscriptions again.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the color information object that updates the received UI based on the information through color property.
        /// </summary>
        /// <value>The color information of the received UI type with specific channel value information.</value>
        public SolidColorInfo ColorInfo
        {
            get { return (SolidColorInfo)GetValue(ColorInfoProperty); }
            set { SetValue(ColorInfoProperty, value); }
        }

        /// <summary>
        ///  Gets or sets the color channels that can be edited using the color editors.
        /// </summary>
        /// <value>The supported channels are RGB,HSV,HSL and CMYK.</value>
        public ColorChannelOptions ColorChannelOptions
        {
            get { return (ColorChannelOptions)GetValue(ColorChannelOptionsProperty); }
            set { SetValue(ColorChannelOptionsProperty, value); }
        }

        /// <summary>
        ///  Gets or sets the mode that determines how the color editors and their mode selector must toggled.
        /// </summary>
        /// <value>It specifies whether to create the editor with mode selector or to make visible only specific editor at the given time
        /// based on the current channel selection.</value>
        public ColorInputOptions ColorChannelInputOptions
        {
            // Read as a set of flags: OnColorChannelInputOptionsChanged and UpdateAlphaVisbility
            // test single bits with a bitwise AND rather than comparing whole values.
            get { return (ColorInputOptions)GetValue(ColorChannelInputOptionsProperty); }
            set { SetValue(ColorChannelInputOptionsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the mode that specifies how the alpha editors and their modes must be toggled.
        /// </summary>
        /// <value>It specifies whether the alpha editors support slider editor, text editor or both and the mode selector.</value>
        public ColorInputOptions AlphaInputOptions
        {
            // Also read as flags, but UpdateAlphaVisbility looks only at the TextInput bit when it
            // decides whether the alpha editors show at all.
            get { return (ColorInputOptions)GetValue(AlphaInputOptionsProperty); }
            set { SetValue(AlphaInputOptionsProperty, value); }
        }

        ///<summary>
        /// Gets or sets the ColorsEditorsVisibilityMode that determines the color editors visibility options either of inline, expandable/collapsed mode.
        /// </summary>
        /// <value>It specifies whether to create the editor with expander button or always in inline mode.</value>
        public ColorEditorsVisibilityMode ColorEditorsVisibilityMode
        {
            get { return (ColorEditorsVisibilityMode)GetValue(ColorEditorsVisibilityModeProperty); }
            set { SetValue(ColorEditorsVisibilityModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a boolean value that specifies the availability of hexadecimal code input.
        /// </summary>
        /// <value>It is boolean value that is used to hide or add the hexadecimal code input.</value>
        public bool IsHexInputVisible
        {
            get { return (bool)GetValue(IsHexInputVisibleProperty); }
            set { SetValue(IsHexInputVisibleProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        ///  Clears the allocated resources by controls and calls GC.SuppressFinalize()
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern. All cleanup happens in the virtual overload, and
            // finalization is suppressed afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the same cleanup whatever the disposing argument is: it detaches every handler,
        /// drops the part references and removes the Loaded and Unloaded handlers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Must run before the fields are cleared. UnHookEvents skips null fields, so clearing
            // them first would leave the handlers attached to the old controls.
            UnHookEvents();
            colorChannels = null;
            hexInput = null;
            moreButton = null;
            channelSlider1 = null;
            channelSlider2 = null;
            channelSlider3 = null;
            channelSlider4 = null;
            alphaChannelSlider = null;
            channelInput1 = null;
            channelInput2 = null;
            channelInput3 = null;
            channelInput4 = null;
            alphaChannelInput = null;
            // Removing the Loaded handler keeps a later load from wiring events again onto parts
            // that are now null.
            this.Loaded -= OnLoaded;
            this.Unloaded -= OnUnloaded;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Detaches handlers from the previous template's parts before the fields are replaced.
            // If the template is applied again, those old controls would otherwise keep calling
            // into this editor.
            UnHookEvents();

            // Rounds to an increment of 1 and shows no fraction digits, so every channel and alpha
            // box displays whole numbers.
            DecimalFormatter formatter = new DecimalFormatter
            {
                NumberRounder = new IncrementNumberRounder
                {
                    Increment = 1,
                },
                FractionDigits = 0,
            };

            channelInput1 = GetTemplateChild("ChannelInput1") as NumberBox;
            channelInput2 = GetTemplateChild("ChannelInput2") as NumberBox;
            channelInput3 = GetTemplateChild("ChannelInput3") as NumberBox;
            channelInput4 = GetTemplateChild("ChannelInput4") as NumberBox;
            alphaChannelInput = GetTemplateChild("AlphaChannelInput") as NumberBox;

            // One formatter instance is shared by all five boxes. These assignments require the
            // template to supply every NumberBox under its expected name, because the as-cast
            // yields null for a missing or differently typed part.
            channelInput1.NumberFormatter = formatter;
            channelInput2.NumberFormatter = formatter;
            channelInput3.NumberFormatter = formatter;
            channelInput4.NumberFormatter = formatter;
            alphaChannelInput.NumberFormatter = formatter;

            channelSlider1 = GetTemplateChild("ChannelSlider1") as Slider;
            channelSlider2 = GetTemplateChild("ChannelSlider2") as Slider;
            channelSlider3 = GetTemplateChild("ChannelSlider3") as Slider;
            channelSlider4 = GetTemplateChild("ChannelSlider4") as Slider;
            alphaChannelSlider = GetTemplateChild("AlphaChannelSlider") as Slider;

            // The alpha slider is optional. When it is present, SliderBackgroundBrushes applies
            // its checkered background brush to it.
            if (alphaChannelSlider != null)
            {
                VisualTree.FindDescendantByName(alphaChannelSlider, "CheckerBackgroundBorder");
                SliderBackgroundBrushes.UpdateCheckeredBackgroundBrush(alphaChannelSlider);
            }

            moreButton = GetTemplateChild("MoreButton") as ToggleButton;
            colorChannels = GetTemplateChild("ColorChannels") as ComboBox;
            // The ColorChannels combo box is required here, and it receives the localized channel
            // list as its items.
            colorChannels.ItemsSource = supportedChannels;
            hexInput = GetTemplateChild("HexInput") as TextBox;
            // Wires events first and then sets the states in this order. OnChannelChanged runs
            // before OnColorChannelInputOptionsChanged, whose CMYK test reads the combo box
            // selection, and that call also refreshes the alpha states.
            HookEvents();
            OnChannelChanged();
            UpdateExpanderVisibility();
            OnHexInputVisibleChanged();
            OnColorChannelInputOptionsChanged();
        }

        #region privateMethods

        /// <summary>
        /// The static property callbacks cast the sender to this type and hand off to instance
        /// methods. The cast holds because each property is registered on SolidColorChannelEditor.
        /// </summary>
        private static void OnColorEditorsVisibilityModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SolidColorChannelEditor).UpdateExpanderVisibility();
        }

        private static void OnAlphaInputOptionsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SolidColorChannelEditor).UpdateAlphaVisbility();
        }

        private static void OnHexInputVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as SolidColorChannelEditor).OnHexInputVisibleChanged();

        }

        private static void OnColorChannelInputOptionsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SolidColorChannelEditor).OnColorChannelInputOptionsChanged();
        }

        private static void OnColorInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = d as SolidColorChannelEditor;
            // The old value is read as ColorInfo only to detach this editor's handler, so a
            // replaced object no longer drives the view.
            var oldColorInfo = e.OldValue as ColorInfo;

            if (oldColorInfo != null)
            {
                oldColorInfo.PropertyChanged -= editor.OnColorInfoPropertyChanged;
            }

            // When the new value is null, nothing is refreshed, and the controls keep showing the
            // last color they displayed.
            if (editor.ColorInfo != null)
            {
                // Changing ColorInfo subscribes to the new object and refreshes the view from it.
                // The view also updates on each later "Color" change from that object.
                editor.ColorInfo.PropertyChanged += editor.OnColorInfoPropertyChanged;
                editor.UpdateView();
            }
        }

        /// <summary>
        /// Chooses one of six input-layout states, each in a plain or CMYK form. For example,
        /// options holding only SliderInput fail the TextInput test and go to "SliderInput".
        /// Options holding only TextInput pass that test, fail the SliderInput test and go to
        /// "TextInput". Options with no bits set also go to "SliderInput". If both bits are set but
        /// not every bit of All, no branch matches and the layout state stays as it was.
        /// </summary>
        private void OnColorChannelInputOptionsChanged()
        {
            if ((ColorChannelInputOptions & ColorInputOptions.All) == ColorInputOptions.All)
            {
                // The CMYK form is chosen by comparing the selected item's text with "CMYK". The
                // combo box items are the localized strings from supportedChannels.
                if (colorChannels != null && colorChannels.SelectedItem != null && colorChannels.SelectedItem.ToString() == "CMYK")
                    VisualStateManager.GoToState(this, "InputNormalCMYK", false);
                else
                    VisualStateManager.GoToState(this, "InputNormal", false);
            }
            else if ((ColorChannelInputOptions & ColorInputOptions.TextInput) != ColorInputOptions.TextInput)
            {
                if (colorChannels != null && colorChannels.SelectedItem != null && colorChannels.SelectedItem.ToString() == "CMYK")
                    VisualStateManager.GoToState(this, "SliderInputCMYK", false);
                else
                    VisualStateManager.GoToState(this, "SliderInput", false);
            }
            else if ((ColorChannelInputOptions & ColorInputOptions.SliderInput) != ColorInputOptions.SliderInput)
            {
                if (colorChannels != null && colorChannels.SelectedItem != null && colorChannels.SelectedItem.ToString() == "CMYK")
                    VisualStateManager.GoToState(this, "TextInputCMYK", false);
                else
                    VisualStateManager.GoToState(this, "TextInput", false);
            }

            // The alpha layout depends on ColorChannelInputOptions, so it is refreshed after every
            // input-state change.
            UpdateAlphaVisbility();
        }

        /// <summary>
        /// Hex input is shown or collapsed only through visual states. The TextBox stays in the
        /// template and keeps its event handlers either way.
        /// </summary>
        private void OnHexInputVisibleChanged()
        {
            if (IsHexInputVisible)
                VisualStateManager.GoToState(this, "HexInputNormal", false);
            else
                VisualStateManager.GoToState(this, "HexInputCollapse", false);
        }

        /// <summary>
        /// Alpha editors are shown only when AlphaInputOptions has the TextInput bit. Their layout
        /// then follows the channel options: All gives "AlphaNormal", TextInput gives
        /// "AlphaInputNormal", and SliderInput alone gives "AlphaSliderNormal". For example,
        /// AlphaInputOptions set to SliderInput alone fails the first test and goes to
        /// "AlphaCollapsed". Channel options with no bits set leave the alpha state unchanged.
        /// </summary>
        private void UpdateAlphaVisbility()
        {
            if ((AlphaInputOptions & ColorInputOptions.TextInput) == ColorInputOptions.TextInput)
            {
                if ((ColorChannelInputOptions & ColorInputOptions.All) == ColorInputOptions.All)
                    VisualStateManager.GoToState(this, "AlphaNormal", false);
                else if ((ColorChannelInputOptions & ColorInputOptions.TextInput) == ColorInputOptions.TextInput)
                    VisualStateManager.GoToState(this, "AlphaInputNormal", false);
                else if ((ColorChannelInputOptions & ColorInputOptions.SliderInput) == ColorInputOptions.SliderInput)
                    VisualStateManager.GoToState(this, "AlphaSliderNormal", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AlphaCollapsed", false);
            }
        }

        /// <summary>
        /// Mirrors HookEvents handler for handler. Each removal is guarded because any part may be
        /// null, whether before the template is applied, after Dispose, or when the template lacks
        /// it.
        /// </summary>
        private void UnHookEvents()
        {
            //UnHook channel input events
            if (channelInput1 != null)
                channelInput1.ValueChanged -= OnTextInputChanged;

            if (channelInput2 != null)
                channelInput2.ValueChanged -= OnTextInputChanged;

            if (channelInput3 != null)
                channelInput3.ValueChanged -= OnTextInputChanged;

            if (channelInput4 != null)
                channelInput4.ValueChanged -= OnTextInputChanged;

            if (alphaChannelInput != null)
                alphaChannelInput.ValueChanged -= OnTextInputChanged;

            //UnHook slider input changed event
            if (channelSlider1 != null)
                channelSlider1.ValueChanged -= OnSliderInputChanged;

            if (channelSlider2 != null)
                channelSlider2.ValueChanged -= OnSliderInputChanged;

            if (channelSlider3 != null)
                channelSlider3.ValueChanged -= OnSliderInputChanged;

            if (channelSlider4 != null)
                channelSlider4.ValueChanged -= OnSliderInputChanged;

            if (alphaChannelSlider != null)
                alphaChannelSlider.ValueChanged -= OnSliderInputChanged;

            if (moreButton != null)
                moreButton.Click -= OnMoreButtonClick;

            if (colorChannels != null)
                colorChannels.SelectionChanged -= OnSelectedChannelChanged;

            if (hexInput != null)
                hexInput.BeforeTextChanging -= OnHexValueChanging;

            if (hexInput != null)
                hexInput.TextChanged -= OnHexValueChanged;
        }

        /// <summary>
        /// Starts by unhooking so that repeated calls from OnLoaded and OnApplyTemplate leave one
        /// subscription per handler. Otherwise a single edit would run UpdateTemp and UpdateView
        /// several times.
        /// </summary>
        private void HookEvents()
        {
            UnHookEvents();

            //channel input events
            if (channelInput1 != null)
                channelInput1.ValueChanged += OnTextInputChanged;

            if (channelInput2 != null)
                channelInput2.ValueChanged += OnTextInputChanged;

            if (channelInput3 != null)
                channelInput3.ValueChanged += OnTextInputChanged;

            if (channelInput4 != null)
                channelInput4.ValueChanged += OnTextInputChanged;

            if (alphaChannelInput != null)
                alphaChannelInput.ValueChanged += OnTextInputChanged;

            //slider input changed event
            if (channelSlider1 != null)
                channelSlider1.ValueChanged += OnSliderInputChanged;

            if (channelSlider2 != null)
                channelSlider2.ValueChanged += OnSliderInputChanged;

            if (channelSlider3 != null)
                channelSlider3.ValueChanged += OnSliderInputChanged;

            if (channelSlider4 != null)
                channelSlider4.ValueChanged += OnSliderInputChanged;

            if (alphaChannelSlider != null)
                alphaChannelSlider.ValueChanged += OnSliderInputChanged;

            if (moreButton != null)
                moreButton.Click += OnMoreButtonClick;

            if (colorChannels != null)
                colorChannels.SelectionChanged += OnSelectedChannelChanged;

            if (hexInput != null)
                hexInput.BeforeTextChanging += OnHexValueChanging;

            if (hexInput != null)
                hexInput.TextChanged += OnHexValueChanged;
        }

        /// <summary>
        /// Handlers are dropped while the control is out of the visual tree. The part references
        /// are kept so OnLoaded can wire them again.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnHookEvents();
        }

        /// <summary>
        /// Rewires the current parts on each load after an earlier unload. HookEvents unhooks again
        /// itself, so the extra call only repeats that step.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UnHookEvents();
            HookEvents();

        }

        /// <summary>
        /// Other property names are ignored, so only a change to the color itself triggers a
        /// refresh.
        /// </summary>
        void OnColorInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Based on the property changed event for the color property, UI will be updated.
            if (e.PropertyName == "Color")
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Inline and Collapsed map directly to a state. Expandable follows the toggle, where a
        /// null IsChecked counts as not checked. In Expandable mode with no MoreButton part, no
        /// state is set.
        /// </summary>
        void UpdateExpanderVisibility()
        {
            if (ColorEditorsVisibilityMode == ColorEditorsVisibilityMode.Inline)
            {
                VisualStateManager.GoToState(this, "Normal", false);
            }
            else if (ColorEditorsVisibilityMode == ColorEditorsVisibilityMode.Collapsed)
            {
                VisualStateManager.GoToState(this, "EditorCollapsed", false);
            }
            else if (ColorEditorsVisibilityMode == ColorEditorsVisibilityMode.Expandable && moreButton != null)
            {
                if (moreButton.IsChecked == true)
                    VisualStateManager.GoToState(this, "EditorExpanded", false);
                else
                    VisualStateManager.GoToState(this, "EditorExpandable", false);
            }

        }

        /// <summary>
        /// By the time Click is raised the toggle has already flipped IsChecked, so re-evaluating
        /// here picks the expanded or collapsed state that matches the new value.
        /// </summary>
        void OnMoreButtonClick(object sender, RoutedEventArgs e)
        {
            UpdateExpanderVisibility();
        }

        /// <summary>
        /// The text is parsed on every change, but the color is written back only while the box
        /// holds focus. Text set while it is unfocused therefore does not go back into ColorInfo.
        /// </summary>
        void OnHexValueChanged(object sender, TextChangedEventArgs e)
        {
            var colorvalue = ColorHelper.FromHex(hexInput.Text);

            if (hexInput.FocusState != FocusState.Unfocused)
            {
                // Assumes ColorInfo is set while the user types in the hex box.
                ColorInfo.Color = colorvalue;
            }
        }

        /// <summary>
        /// Rejects any proposed text that ColorHelper.FromHex cannot parse, so the box only ever
        /// holds text it accepts. The check runs on every keystroke, so each partial value on the
        /// way must also parse, or that keystroke is dropped.
        /// </summary>
        private void OnHexValueChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
        {
            //Validation for hex value format
            string hexvalue = args.NewText;
            // Only FormatException and ArgumentException cancel the edit. Any other exception from
            // the parser propagates to the caller.
            try
            {
                ColorHelper.FromHex(hexvalue);
            }
            catch (System.FormatException)
            {
                args.Cancel = true;
            }
            catch (ArgumentException)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// A new channel model may need the CMYK layout. OnColorChannelInputOptionsChanged reads
        /// the selection, but it runs only when the input options change or when the template is
        /// applied.
        /// </summary>
        private void OnSelectedChannelChanged(object sender, SelectionChangedEventArgs e)
        {
            OnChannelChanged();
        }

        /// <summary>
        /// Sends exactly one non-null value to UpdateTemp, and its position tells which channel
        /// moved. For example, dragging channelSlider2 to 200 calls UpdateTemp(null, null, 200,
        /// null, null), followed by UpdateView.
        /// </summary>
        private void OnSliderInputChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (viewUpdating)
                return;

            // Returns before any channel is read if the template has not supplied the combo box.
            if (colorChannels == null) return;

            double? aVal = null;
            double? oneVal = null;
            double? twoVal = null;
            double? threeVal = null;
            double? fourVal = null;

            if (sender == alphaChannelSlider)
                aVal = alphaChannelSlider.Value;
            else if (sender == channelSlider1)
                oneVal = channelSlider1.Value;
            else if (sender == channelSlider2)
                twoVal = channelSlider2.Value;
            else if (sender == channelSlider3)
                threeVal = channelSlider3.Value;
            else if (sender == channelSlider4)
                fourVal = channelSlider4.Value;

            UpdateTemp(aVal, oneVal, twoVal, threeVal, fourVal);
            UpdateView();
        }

        /// <summary>
        /// Same flow as the slider handler but driven by the number boxes. NumberBox reports NaN
        /// when its text is cleared, and that value is passed on unchanged.
        /// </summary>
        private void OnTextInputChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
        {
            if (viewUpdating)
                return;

            // Like the slider handler, this returns while the combo box part is absent, for
            // example before the template is applied.
            if (colorChannels == null) return;

            double? aVal = null;
            double? oneVal = null;
            double? twoVal = null;
            double? threeVal = null;
            double? fourVal = null;

            if (sender == alphaChannelInput)
                aVal = alphaChannelInput.Value;
            else if (sender == channelInput1)
                oneVal = channelInput1.Value;
            else if (sender == channelInput2)
                twoVal = channelInput2.Value;
            else if (sender == channelInput3)
                threeVal = channelInput3.Value;
            else if (sender == channelInput4)
                fourVal = channelInput4.Value;

            UpdateTemp(aVal, oneVal, twoVal, threeVal, fourVal);
            UpdateView();
        }

        #endregion
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="ColorChannelOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorChannelOptions"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ColorChannelOptionsProperty =
            DependencyProperty.Register("ColorChannelOptions", typeof(ColorChannelOptions), typeof(SolidColorChannelEditor),
            new PropertyMetadata(ColorChannelOptions.All, OnColorChannelOptionsChanged));

        /// <summary>
        /// Identifies the <see cref="ColorEditorsVisibilityMode"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorEditorsVisibilityMode"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ColorEditorsVisibilityModeProperty =
            DependencyProperty.Register("ColorEditorsVisibilityMode", typeof(ColorEditorsVisibilityMode), typeof(SolidColorChannelEditor),
            new PropertyMetadata(ColorEditorsVisibilityMode.Inline, OnColorEditorsVisibilityModeChanged));

        /// <summary>
        /// Identifies the <see cref="AlphaInputOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="AlphaInputOptions"/> dependency property.
        /// </value>
        public static readonly DependencyProperty AlphaInputOptionsProperty =
            DependencyProperty.Register("AlphaInputOptions", typeof(ColorInputOptions), typeof(SolidColorChannelEditor),
            new PropertyMetadata(ColorInputOptions.All, OnAlphaInputOptionsChanged));

        /// <summary>
        /// Identifies the <see cref="ColorChannelInputOptions"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorInputOptions"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ColorChannelInputOptionsProperty =
         DependencyProperty.Register("ColorChannelInputOptions", typeof(ColorInputOptions), typeof(SolidColorChannelEditor),
         new PropertyMetadata(ColorInputOptions.All, OnColorChannelInputOptionsChanged));

        /// <summary>
        /// Identifies the <see cref="ColorInfo"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ColorInfo"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ColorInfoProperty =
            DependencyProperty.Register("ColorInfo", typeof(SolidColorInfo), typeof(SolidColorChannelEditor),
            new PropertyMetadata(null, OnColorInfoChanged));

        /// <summary>
        /// Identifies the <see cref="IsHexInputVisible"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="IsHexInputVisible"/> dependency property.
        /// </value>
        public static readonly DependencyProperty IsHexInputVisibleProperty =
            DependencyProperty.Register("IsHexInputVisible", typeof(bool), typeof(SolidColorChannelEditor),
            new PropertyMetadata(true, OnHexInputVisibleChanged));
        #endregion
    }
}
