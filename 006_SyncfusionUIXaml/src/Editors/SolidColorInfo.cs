/*
 * Wraps a SolidColorBrush and keeps RGB, HSL, HSV and CMYK models of its color in step. Setting
 * any model raises a notification, which RaisePropertyChanged first routes through
 * ColorElementChanged to recompute the other three. A changing flag makes the nested setter calls
 * skip that recomputation. The brush itself is written only by the Color setter, so every edit
 * reaches it through RGB.
 */
using System;
using Microsoft.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Editors
{
    public class SolidColorInfo : ColorInfo
    {
        private HSVColor hsvColor;
        private HSLColor hslColor;
        private CMYKColor cmykColor;
        private RGBColor rgbColor;
        /// <summary>
        /// True while ColorElementChanged is recomputing, so notifications from its own setter
        /// calls do not start another round.
        /// </summary>
        private bool changing;
        private SolidColorBrush solidColorBrush;

        /// <summary>
        /// Throws on a null brush; the RGB value is read straight into the field, skipping the
        /// setter, and raising "Color" then derives the HSL, HSV and CMYK models from it.
        /// </summary>
        public SolidColorInfo(SolidColorBrush brush)
        {
            if (brush == null)
            {
                throw new ArgumentNullException(nameof(brush));
            }

            this.solidColorBrush = brush;
            this.rgbColor = ColorHelper.FromSystemColor(this.solidColorBrush.Color);
            Brush = brush;
            RaisePropertyChanged("Color");
        }

        public HSVColor HSVColor
        {
            get
            {
                return this.hsvColor;
            }

            set
            {
                // Equal values raise nothing, which also ends chains where a derived model already
                // holds the same value.
                if (this.hsvColor != value)
                {
                    this.hsvColor = value;
                    RaisePropertyChanged("HSVColor");
                }
            }
        }

        public HSLColor HSLColor
        {
            get
            {
                return this.hslColor;
            }

            set
            {
                if (this.hslColor != value)
                {
                    this.hslColor = value;
                    RaisePropertyChanged("HSLColor");
                }
            }
        }

        public CMYKColor CMYKColor
        {
            get
            {
                return this.cmykColor;
            }

            set
            {
                if (this.cmykColor != value)
                {
                    this.cmykColor = value;
                    RaisePropertyChanged("CMYKColor");
                }
            }
        }

        public RGBColor Color
        {
            get
            {
                return this.rgbColor;
            }

            set
            {
                // Only a different value is stored and pushed into the wrapped brush as a system
                // color.
                if (this.rgbColor != value)
                {
                    this.rgbColor = value;
                    this.solidColorBrush.Color = ColorHelper.ToSystemColor(this.rgbColor);
                    RaisePropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Syncing runs before the base notification, so listeners already see all four models
        /// agreeing.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            this.ColorElementChanged(propertyName);
            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Setting HSLColor derives Color from it, then HSV and CMYK from that new Color rather
        /// than from HSL; the HSL value itself is kept as set. Names outside the four cases change
        /// nothing.
        /// </summary>
        void ColorElementChanged(string colorMode)
        {
            if (!this.changing)
            {
                this.changing = true;

                switch (colorMode)
                {
                    case "Color":
                        this.HSLColor = ColorHelper.ToHsl(this.Color);
                        this.HSVColor = ColorHelper.ToHsv(this.Color);
                        this.CMYKColor = ColorHelper.ToCmyk(this.Color);
                        break;
                    case "HSLColor":
                        this.Color = ColorHelper.FromHsl(this.HSLColor);
                        this.HSVColor = ColorHelper.ToHsv(this.Color);
                        this.CMYKColor = ColorHelper.ToCmyk(this.Color);
                        break;
                    case "HSVColor":
                        this.Color = ColorHelper.FromHsv(this.HSVColor);
                        this.HSLColor = ColorHelper.ToHsl(this.Color);
                        this.CMYKColor = ColorHelper.ToCmyk(this.Color);
                        break;
                    case "CMYKColor":
                        this.Color = ColorHelper.FromCmyk(this.CMYKColor);
                        this.HSLColor = ColorHelper.ToHsl(this.Color);
                        this.HSVColor = ColorHelper.ToHsv(this.Color);
                        break;
                }

                this.changing = false;
            }
        }
    }
}
