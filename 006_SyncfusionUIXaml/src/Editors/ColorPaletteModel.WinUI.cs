using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using Windows.UI;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a class that contains the data and layout of the ColorPalette.
    /// </summary>
	public class ColorModel
    {
        /// <summary>
        /// Cached list of variants: the base colour first, then five shades. It is rebuilt when the
        /// base colour changes.
        /// </summary>
        private List<ColorItemModel> variants;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorModel"/> class.
        /// </summary>
        public ColorModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorModel"/> class.
        /// </summary>
        internal ColorModel(Color color, string name, VariantType type)
        {
            Color = color;
            Tooltip = name;
            Type = type;
        }

        /// <summary>
        /// Gets or sets the color of the ColorModel.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the Tooltip of the ColorModel.
        /// </summary>
        public string Tooltip { get; set; }

        /// <summary>
        /// Chooses the shade percentages; a ColorModel built with the public constructor keeps the
        /// default enum value.
        /// </summary>
        private VariantType Type
        {
            get; set; 
        }

        internal List<ColorItemModel> GetVariants()
        {
            // The cache is reused only while its first entry still matches Color, so setting Color
            // forces a rebuild. Changing only the tooltip does not.
            if (variants != null && variants.Count > 0)
            {
                if (variants[0].Color == Color)
                {
                    return variants;
                }
            }

            variants = new List<ColorItemModel>();

            List<double> percentages = null;
            switch (Type)
            {
                case VariantType.Accent:
                    // Positive values lighten and negative values darken; each list holds exactly
                    // five entries, which matches the five shade rows the palette expects.
                    percentages = new List<double> { 80, 60, 40, -25, -50 };
                    break;
                case VariantType.Foreground:
                    percentages = new List<double> { 80, 60, 40, -25, -50 };
                    break;
                case VariantType.Background:
                    percentages = new List<double> { -10, -25, -50, -75, -90 };
                    break;
                case VariantType.Dark:
                    percentages = new List<double> { 50, 35, 25, 15, 5 };
                    break;
                case VariantType.Light:
                    percentages = new List<double> { -5, -15, -25, -35, -50 };
                    break;
                case VariantType.None:
                    // The None list repeats 60 for two shades, so those two entries have the same
                    // colour.
                    percentages = new List<double> { 80, 60, 60, -25, -50 };
                    break;
            }
            variants.Clear();
            var colorItem = new ColorItemModel(Color, this.Tooltip);
            variants.Add(colorItem);

            foreach (var percentage in percentages)
            {
                var newColor = Ligten(this.Color, percentage);
                var tip = this.Tooltip;
                // Shade tooltips take the base name plus a localized direction and amount, e.g.
                // "Red, Darker 25%". An empty name leaves the shade tooltip empty too.
                if (!string.IsNullOrEmpty(this.Tooltip))
                {
                    if (percentage < 0)
                    {
                        var prefix = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Darker");
                        tip = String.Format(CultureInfo.CurrentCulture, "{0}, {1} {2}%", tip, prefix, -percentage);
                    }
                    else
                    {
                        var prefix = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("Lighter");
                        tip = String.Format(CultureInfo.CurrentCulture, "{0}, {1} {2}%", tip, prefix, percentage);
                    }
                }

                var variant = new ColorItemModel(newColor, tip);
                variants.Add(variant);
            }

            return variants;
        }

        /// <summary>
        /// Converts through a brush wrapper so ColorHelper can change the colour in place, then
        /// returns it as a Windows colour.
        /// </summary>
        private static Color Ligten(Color color, double percentage)
        {
            var brush = new SolidColorBrush(color);
            var localColor = new SolidColorInfo(brush);
            ColorHelper.Ligten(localColor, percentage);
            return ColorHelper.ToSystemColor(localColor.Color);
        }
    }

    /// <summary>
	/// Represents a class that specifies the data and layout of the <see cref="SfColorPalette"/> control.
	/// </summary>
	public class ColorPaletteModel : NotificationObject
    {
        private ColorCollection colors;
        private bool showColorShades;
        private DataTemplate headerTemplate;
        private double colorShadesSpacing = 8;
        private bool showColors = true;
        private object header = String.Empty;
        private bool showHeader = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteModel"/> class.
        /// </summary>
        public ColorPaletteModel()
        {
            // Shades and the localized header are on by default, and the colours start as the
            // Office collection.
            ShowColorShades = true;
            Header = EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource("ThemeColors");

            Colors = PaletteThemeColorCollection.GetColorCollection(ColorPaletteNames.Office);
        }

        /// <summary>
        /// The spacing between color shades and color of the ColorPalette.
        /// </summary>
        public double ColorShadesSpacing
        {
            get
            {
                return colorShadesSpacing;
            }
            set
            {
                if (colorShadesSpacing != value)
                {
                    colorShadesSpacing = value;
                   RaisePropertyChanged("ColorShadesSpacing");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ItemsSource of the ColorPalette.
        /// </summary>
        public ColorCollection Colors
        {
            get
            {
                return colors;
            }
            // Unlike the other setters this always raises the change notification, so assigning
            // the same collection still rebuilds the palette.
            set
            {
                colors = value;
               RaisePropertyChanged("Colors");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ColorItems are displayed in the control or not.
        /// </summary>
        public bool ShowColors
        {
            get
            {
                return showColors;
            }
            set
            {
                if (showColors != value)
                {
                    showColors = value;
                   RaisePropertyChanged("ShowColors");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ColorShades are displayed in the control or not.
        /// </summary>
        public bool ShowColorShades
        {
            get
            {
                return showColorShades;
            }
            set
            {
                if (showColorShades != value)
                {
                    showColorShades = value;
                   RaisePropertyChanged("ShowColorShades");
                }
            }
        }

        /// <summary>
        /// Gets or sets the content of the ColorPalette header.
        /// </summary>
        public object Header
        {
            get
            {
                return header;
            }
            set
            {
                if (header != value)
                {
                    header = value;
                   RaisePropertyChanged("Header");
                }
            }
        }

        /// <summary>
        /// Gets or sets the template that defines the visualization of the header content of ColorPalette.
        /// </summary>
        public DataTemplate HeaderTemplate
        {
            get
            {
                return headerTemplate;
            }
            set
            {
                if (headerTemplate != value)
                {
                    headerTemplate = value;
                   RaisePropertyChanged("HeaderTemplate");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the header is displayed in the control or not.
        /// </summary>
        public bool ShowHeader
        {
            get
            {
                return showHeader;
            }
            set
            {
                if (showHeader != value)
                {
                    showHeader = value;
                   RaisePropertyChanged("ShowHeader");
                }
            }
        }
    }

    internal class ColorItemModel : NotificationObject
    {
        private Color color;
        private string tooltip;
        private bool isSelected;

        public ColorItemModel(Color color, string name)
        {
            Color = color;
            Tooltip = name;
        }

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                if (color != value)
                {
                    color = value;
                    RaisePropertyChanged("Color");
                }
            }
        }

        public string Tooltip
        {
            get
            {
                return tooltip;
            }
            set
            {
                if (tooltip != value)
                {
                    tooltip = value;
                    RaisePropertyChanged("Tooltip");
                }
            }
        }

        /// <summary>
        /// Raises a change even when the value is unchanged.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }
    }
}
