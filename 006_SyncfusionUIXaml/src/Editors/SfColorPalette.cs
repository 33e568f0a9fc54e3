namespace Syncfusion.UI.Xaml.Editors
{
    using System;
    using System.Linq;
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Automation.Peers;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Syncfusion.UI.Xaml.Automation.Peers;
    using Syncfusion.UI.Xaml.Core;
    using Syncfusion.Core.WinUI;

    /// <summary>
    /// Defines an area for selecting color.
    /// </summary>
    public partial class SfColorPalette : Control, IDisposable
    {
        /// <summary>
        /// Identifies the <see cref="ActivePaletteProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ActivePaletteProperty =
            DependencyProperty.Register("ActivePalette", typeof(ColorPaletteNames), typeof(SfColorPalette), new PropertyMetadata(
                ColorPaletteNames.Office,
                new PropertyChangedCallback(OnColorPaletteNamesChanged)));

        /// <summary>
        /// Identifies the <see cref="SelectedBrush"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedBrushProperty =
            DependencyProperty.Register("SelectedBrush", typeof(Brush), typeof(SfColorPalette), new PropertyMetadata(
                null,
                new PropertyChangedCallback(OnSelectedBrushChanged)));

        public static readonly DependencyProperty PaletteColorsProperty =
            DependencyProperty.Register("PaletteColors", typeof(ColorPaletteModel), typeof(SfColorPalette), new PropertyMetadata(null));

        public static readonly DependencyProperty StandardColorsProperty =
            DependencyProperty.Register("StandardColors", typeof(StandardPaletteModel), typeof(SfColorPalette), new PropertyMetadata(null));

        public static readonly DependencyProperty RecentColorsProperty =
            DependencyProperty.Register("RecentColors", typeof(ColorCollection), typeof(SfColorPalette), new PropertyMetadata(null, new PropertyChangedCallback(OnRecentColorsChanged)));

        public static readonly DependencyProperty ShowMoreColorsButtonProperty =
            DependencyProperty.Register("ShowMoreColorsButton", typeof(bool), typeof(SfColorPalette), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowDefaultColorButtonProperty =
             DependencyProperty.Register("ShowDefaultColorButton", typeof(bool), typeof(SfColorPalette), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowNoColorButtonProperty =
             DependencyProperty.Register("ShowNoColorButton", typeof(bool), typeof(SfColorPalette), new PropertyMetadata(false));

        public static readonly DependencyProperty DefaultBrushProperty =
            DependencyProperty.Register("DefaultBrush", typeof(Brush), typeof(SfColorPalette), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        private ColorItemModel selectedItem;
        private Button moreColorsButton;
        private Button defaultColorButton;
        private Button noColorButton;
        private MoreColorsView moreColorsWindow;
        private ColorPalette recentColorPalette;
        private ContentDialog moreColorDialog;
        private ColorPalette themeColorPalette;
        private ColorPalette standardColorPalette;
        private ColorPaletteModel recentColorsModel = new ColorPaletteModel()
        {
            ShowColorShades = false,
            Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("RecentColors")
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="SfColorPalette"/> class.
        /// </summary>
        public SfColorPalette()
        {
#if (NETCORE || WINDOWSAPPSDK)
            DefaultStyleKey = typeof(SfColorPalette);
#else
            this.DefaultStyleKey = typeof(SfColorPalette);
#endif
            this.PaletteColors = new ColorPaletteModel();
            this.StandardColors = new StandardPaletteModel();
            this.RecentColors = new ColorCollection();
            this.Loaded += SfColorPalette_Loaded;
            this.Unloaded += SfColorPalette_Unloaded;
            this.SelectedBrush = DefaultBrush;
        }

        /// <summary>
        /// Occurs when [no color selected].
        /// </summary>
        public event EventHandler<NoColorSelectedEventArgs> NoColorSelected;

        /// <summary>
        /// Occurs when [selected brush changed].
        /// </summary>
        public event EventHandler<SelectedBrushChangedEventArgs> SelectedBrushChanged;

        /// <summary>
        /// Gets or sets the selected brush.
        /// </summary>
        public Brush SelectedBrush
        {
            get { return (Brush)GetValue(SelectedBrushProperty); }
            set { SetValue(SelectedBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the palette colors.
        /// </summary>
        /// <value>The palette colors.</value>
        public ColorPaletteModel PaletteColors
        {
            get { return (ColorPaletteModel)GetValue(PaletteColorsProperty); }
            set { SetValue(PaletteColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the standard colors.
        /// </summary>
        /// <value>The standard colors.</value>
        public StandardPaletteModel StandardColors
        {
            get { return (StandardPaletteModel)GetValue(StandardColorsProperty); }
            set { SetValue(StandardColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the recent colors.
        /// </summary>
        /// <value>The recent colors.</value>
        public ColorCollection RecentColors
        {
            get { return (ColorCollection)GetValue(RecentColorsProperty); }
            private set { SetValue(RecentColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a see <see cref="ShowMoreColorsButton"/> that defines custom palette window..
        /// </summary>
        public bool ShowMoreColorsButton
        {
            get { return (bool)GetValue(ShowMoreColorsButtonProperty); }
            set { SetValue(ShowMoreColorsButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets a see <see cref="ShowDefaultColorButton"/> that defines Default color..
        /// </summary>
        public bool ShowDefaultColorButton
        {
            get { return (bool)GetValue(ShowDefaultColorButtonProperty); }
            set { SetValue(ShowDefaultColorButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets a see <see cref="ShowNoColorButton"/> that defines no color on palette.
        /// </summary>
        public bool ShowNoColorButton
        {
            get { return (bool)GetValue(ShowNoColorButtonProperty); }
            set { SetValue(ShowNoColorButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets a see <see cref="DefaultBrush"/> that defines applying color.
        /// </summary>
        public Brush DefaultBrush
        {
            get { return (Brush)GetValue(DefaultBrushProperty); }
            set { SetValue(DefaultBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the palette that this <see cref="SfColorPalette"/> uses.
        /// </summary>
        public ColorPaletteNames ActivePalette
        {
            get { return (ColorPaletteNames)GetValue(ActivePaletteProperty); }
            set { SetValue(ActivePaletteProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected item. 
        /// </summary>
        internal ColorItemModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                if (this.selectedItem != value)
                {
                    if (this.selectedItem != null && value != null && this.selectedItem.Color == value.Color)
                    {
                        return;
                    }

                    if (this.selectedItem != null)
                    {
                        this.selectedItem.IsSelected = false;
                    }

                    this.selectedItem = value;

                    if (this.selectedItem != null)
                    {
                        this.selectedItem.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// It will get the Model of color items. 
        /// </summary>
        /// <param name="colors">Color palette colors</param>
        /// <param name="keyColor">Selected color</param>
        /// <returns></returns>
        internal static ColorItemModel GetMode(ColorCollection colors, Windows.UI.Color keyColor)
        {
            if (colors != null && colors.Any())
            {
                foreach (var item in colors)
                {
                    foreach (var item1 in item.GetVariants())
                    {
                        if (item1.Color == keyColor)
                        {
                            return item1;
                        }
                    }
                }
            }

            return null;
        }

        internal int GetColumnCount()
        {
            if (this.PaletteColors != null && this.PaletteColors.Colors != null && this.StandardColors != null && this.StandardColors.Colors != null)
            {
                return (this.PaletteColors.Colors.Count > this.StandardColors.Colors.Count) ? this.PaletteColors.Colors.Count : this.StandardColors.Colors.Count;
            }

            else
            {
                return 10;
            }
        }

        /// <summary>
        /// Releases the unmanaged and optionally the managed resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged and optionally the managed resources
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            this.UnHook();

            if (this.themeColorPalette != null)
            {
                this.themeColorPalette.Dispose();
                this.themeColorPalette = null;
            }

            if (this.standardColorPalette != null)
            {
                this.standardColorPalette.Dispose();
                this.standardColorPalette = null;
            }

            if (this.recentColorPalette != null)
            {
                this.recentColorPalette.Dispose();
                this.recentColorPalette = null;
            }

            this.defaultColorButton = null;
            this.noColorButton = null;
            this.moreColorsButton = null;

            this.recentColorsModel.Colors = null;
            this.recentColorsModel = null;

            this.selectedItem = null;
            this.SelectedBrush = null;
            this.PaletteColors = null;
            this.StandardColors = null;
            this.RecentColors = null;

            this.Loaded -= this.SfColorPalette_Loaded;
            this.Unloaded -= this.SfColorPalette_Unloaded;
        }

        /// <summary>
        /// Returns class (<see cref="ColorPaletteAutomationPeer" />) implementations of
        ///            Microsoft.UI.Xaml.Automation.Peers.AutomationPeer to enable Microsoft UI Automation
        ///            for this control.
        /// </summary>
        /// <returns>
        /// A <see cref="ColorPaletteAutomationPeer" /> for this <see cref="SfColorPalette"/> control.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new ColorPaletteAutomationPeer(this);
        }

        /// <summary>
        /// Gets the template associated with palette colors.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            this.UnHook();
            this.moreColorsButton = this.GetTemplateChild("MoreColorsButton") as Button;
            this.defaultColorButton = this.GetTemplateChild("DefaultColorButton") as Button;
            this.noColorButton = this.GetTemplateChild("NoColorButton") as Button;
            this.recentColorPalette = this.GetTemplateChild("RecentColorPalette") as ColorPalette;
            this.recentColorPalette.Model = this.recentColorsModel;
            this.moreColorDialog = GetTemplateChild("MoreColorDialog") as ContentDialog;
            this.themeColorPalette = this.GetTemplateChild("ThemeColorPalette") as ColorPalette;
            this.standardColorPalette = this.GetTemplateChild("StandardColorPalette") as ColorPalette;

            this.Hook();

            base.OnApplyTemplate();
        }

        /// <summary>
        /// Method to handle pre keydown event.
        /// </summary>
        /// <param name="e">Key event</param>
        protected override void OnPreviewKeyDown(KeyRoutedEventArgs e)
        {
            if (e != null && e.Key == Windows.System.VirtualKey.Enter)
            {
                var focusedElement = FocusManager.GetFocusedElement() as Button;

                if (focusedElement != null)
                {
                    this.ButtonClicked(focusedElement.Name);
                    return;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Called before the System.Windows.UIElement.KeyDown event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            base.OnKeyDown(e);

            FindNextElementOptions options = new FindNextElementOptions()
            {
                SearchRoot = this.XamlRoot.Content
            };

            if (e.Handled == true)
            {
                return;
            }

            if (e.Key == Windows.System.VirtualKey.Tab && IsShiftKeyPressed())
            {
                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Previous, options) == true)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Windows.System.VirtualKey.Up)
            {
                if (FocusManager.FindFirstFocusableElement(this) == FocusManager.GetFocusedElement())
                {
                    return;
                }

                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Previous, options) == true)
                {
                    e.Handled = true;
                    ColorItem item = FocusManager.GetFocusedElement() as ColorItem;

                     if (item != null)
                     {
                         ColorPalette parent = item.FindAscendant<ColorPalette>();

                         for (int index = 0; index < parent.Model.Colors.Count / 2; index++)
                         {
                             if (FocusManager.TryMoveFocus(FocusNavigationDirection.Previous, options) == false)
                             {
                                 return;
                             }
                         }

                         return;
                     }
                }
            }
            else if (e.Key == Windows.System.VirtualKey.Tab)
            {
                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Next, options) == true)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Windows.System.VirtualKey.Down)
            {
                if (FocusManager.FindLastFocusableElement(this) == FocusManager.GetFocusedElement())
                {
                    return;
                }

                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Next, options) == true)
                {
                    e.Handled = true;
                    ColorItem item = FocusManager.GetFocusedElement() as ColorItem;

                    if (item != null)
                    {
                        ColorPalette parent = item.FindAscendant<ColorPalette>();

                        for (int index = 0; index < parent.Model.Colors.Count / 2; index++)
                        {
                            if (FocusManager.TryMoveFocus(FocusNavigationDirection.Next, options) == false)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// It will delegate to handle property changed.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnColorPaletteNamesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfColorPalette).UpdateThemeBaseColor();
        }

        /// <summary>
        /// It will trigger when <see cref="SelectedBrushProperty"/> changed.
        /// </summary>
        /// <param name="sender">Object type.</param>
        /// <param name="args">Property changed event args.</param>
        private static void OnSelectedBrushChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as SfColorPalette).RaiseSelectionUpdated(args.OldValue as Brush, args.NewValue as Brush);
        }

        /// <summary>
        /// It will trigger when <see cref="RecentColorsProperty"/> changed.
        /// </summary>
        /// <param name="d">Object type.</param>
        /// <param name="e">Property changed event args.</param>
        private static void OnRecentColorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var colorPalette = d as SfColorPalette;
            if (colorPalette.RecentColors != null)
            {
                colorPalette.recentColorsModel.Colors = colorPalette.RecentColors;
            }
        }

        private static bool IsShiftKeyPressed()
        {
            return ((int)DateTimeHandler.GetVirtualKeyStates(Windows.System.VirtualKey.Shift) & 1) == 1;
        }

        /// <summary>
        /// Method to cause updation of the selection.
        /// </summary>
        /// <param name="oldbrush">The oldbrush</param>
        /// <param name="newbrush">The newbrush</param>
        private void RaiseSelectionUpdated(Brush oldbrush, Brush newbrush)
        {
            ColorItemModel mode = null;

            if (newbrush is SolidColorBrush solidBrush)
            {
                var tempColor = solidBrush.Color;

                if (this.PaletteColors != null)
                {
                    mode = GetMode(this.PaletteColors.Colors, tempColor);
                }

                if (mode == null && this.StandardColors != null)
                {
                    mode = GetMode(this.StandardColors.Colors, tempColor);
                }

                if (mode == null && this.RecentColors != null)
                {
                    mode = GetMode(RecentColors, tempColor);

                    if (mode != null)
                    {
                        var color = this.RecentColors.FirstOrDefault(c => c.Color == mode.Color);
                        if (color != null)
                        {
                            RecentColors.Remove(color);
                            RecentColors.Insert(0, color);
                        }

                        else
                        {
                            mode = null;
                        }
                    }

                    if (mode == null)
                    {
                        var color = new ColorModel(tempColor, ColorHelper.SuchColor(tempColor), VariantType.Accent);
                        RecentColors.Insert(0, color);

                        mode = color.GetVariants().First();

                        if (RecentColors.Count > this.GetColumnCount())
                        {
                            RecentColors.RemoveAt(RecentColors.Count - 1);
                        }
                    }
                }
            }

            this.SelectedItem = mode;

            if (this.SelectedBrushChanged != null)
            {
                SelectedBrushChangedEventArgs args = new SelectedBrushChangedEventArgs(oldbrush, newbrush);
                this.SelectedBrushChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// On Event handling for clickable button
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button button)
            {
                this.ButtonClicked(button.Name);
            }
        }

        private void ButtonClicked(string name)
        {
            switch (name)
            {
                case "DefaultColorButton": this.SelectedBrush = this.DefaultBrush; return;
                case "MoreColorsButton": this.OpenMoreColorWindow(); return;
                case "NoColorButton":
                    {
                        Brush brush = new SolidColorBrush(Colors.Transparent);

                        if (this.NoColorSelected != null)
                        {
                            var noColorSelectedEventArgs = new NoColorSelectedEventArgs(brush);
                            this.NoColorSelected?.Invoke(this, noColorSelectedEventArgs);

                            brush = noColorSelectedEventArgs.Brush;
                        }

                        this.SelectedBrush = brush;
                        break;
                    }
            }
        }

        /// <summary>
        /// To handle the <see cref="FrameworkElement.Unloaded"/> event.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void SfColorPalette_Unloaded(object sender, RoutedEventArgs e)
        {
            this.UnHook();
        }

        /// <summary>
        /// To handle the <see cref="FrameworkElement.Loaded"/> event.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void SfColorPalette_Loaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, false);

            this.Hook();
        }

        /// <summary>
        /// To add the events on the template loaded.
        /// </summary>
        private void Hook()
        {
            this.UnHook();

            if (this.defaultColorButton != null)
            {
                this.defaultColorButton.Click += this.OnClick;
            }

            if (this.noColorButton != null)
            {
                this.noColorButton.Click += this.OnClick;
            }

            if (this.moreColorsButton != null)
            {
                this.moreColorsButton.Click += OnClick;
            }
        }

        /// <summary>
        /// To remove the events on new template loaded.
        /// </summary>
        private void UnHook()
        {
            if (this.defaultColorButton != null)
            {
                this.defaultColorButton.Click -= this.OnClick;
            }

            if (this.noColorButton != null)
            {
                this.noColorButton.Click -= this.OnClick;
            }

            if (this.moreColorsButton != null)
            {
                this.moreColorsButton.Click -= this.OnClick;
            }
        }

        /// <summary>
        /// Palette changed.
        /// </summary>
        internal void UpdateThemeBaseColor()
        {
            if (this.PaletteColors != null)
            {
                this.PaletteColors.Colors = PaletteThemeColorCollection.GetColorCollection(this.ActivePalette);
            }
        }
    }
}
