/*
 * Converts a bound RGBColor into a system color adjusted for one color component, as set by a
 * string parameter. The parameter's prefix picks the model the color is moved into. Its text from
 * the first dot on picks which components to pin or reset. The adjusted value is turned back into
 * RGB before ColorHelper.ToSystemColor produces the result, and only the forward direction is
 * supported.
 */
namespace Syncfusion.UI.Xaml.Editors
{
    using System;
    using Microsoft.UI.Xaml.Data;
    using Windows.UI;

    /// <summary>
    /// Converter to convert color to value.
    /// </summary>
    public class ColorFilterConverter : IValueConverter
    {
        /// <summary>
        /// Converts color value to specified format.
        /// </summary>
        /// <param name="value">The value of the binding target.</param>
        /// <param name="targetType">The type of the target property, as a type reference.</param>
        /// <param name="parameter">An optional parameter to be used in the converter logic.</param>
        /// <param name="language">The language of the conversion.</param>
        /// <returns>value converted.</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A null or non-string parameter becomes empty, so no prefix or token matches and the
            // color passes through unchanged.
            var format = parameter as string ?? string.Empty;
            // The bound value must be an RGBColor; any other type makes this cast throw.
            var color = (RGBColor)value;

            // Prefixes are tested in order and matched case-sensitively. A parameter with none of
            // them leaves value as the original RGBColor, so it takes the RGB path below.
            if (format.StartsWith("RGB", StringComparison.Ordinal))
            {
                value = color;
            }
            else if (format.StartsWith("HSV", StringComparison.Ordinal))
            {
                value = ColorHelper.ToHsv(color);
            }
            else if (format.StartsWith("HSL", StringComparison.Ordinal))
            {
                value = ColorHelper.ToHsl(color);
            }
            else if (format.StartsWith("CMYK", StringComparison.Ordinal))
            {
                value = ColorHelper.ToCmyk(color);
            }
            // Keeps the dot and everything after it, so the model prefix can no longer match the
            // component tests; for example "HSV.H" becomes ".H". Without a dot the whole parameter
            // stays in place.
            if (format.Contains(".", StringComparison.Ordinal))
            {
                format = format.Substring(format.IndexOf(".", StringComparison.Ordinal));
            }

            if (value is RGBColor)
            {
                var color1 = (RGBColor)value;
                // Only the first matching token is applied, checked in the order R, G, B, A, and
                // pinning a color channel also makes the result opaque. For example ".G1" on (10,
                // 20, 30) gives (10, 255, 30) with alpha 255.
                if (format.Contains("R0", StringComparison.Ordinal))
                {
                    color1.R = 0;
                    color1.A = 255;
                }
                else if (format.Contains("R1", StringComparison.Ordinal))
                {
                    color1.R = 255;
                    color1.A = 255;
                }
                else if (format.Contains("G0", StringComparison.Ordinal))
                {
                    color1.G = 0;
                    color1.A = 255;
                }
                else if (format.Contains("G1", StringComparison.Ordinal))
                {
                    color1.G = 255;
                    color1.A = 255;
                }
                else if (format.Contains("B0", StringComparison.Ordinal))
                {
                    color1.B = 0;
                    color1.A = 255;
                }
                else if (format.Contains("B1", StringComparison.Ordinal))
                {
                    color1.B = 255;
                    color1.A = 255;
                }
                else if (format.Contains("A0", StringComparison.Ordinal))
                {
                    color1.A = 0;
                }
                else if (format.Contains("A1", StringComparison.Ordinal))
                {
                    color1.A = 255;
                }

                color = color1;
            }
            else if (value is HSVColor)
            {
                var color1 = (HSVColor)value;
                // Components named in the suffix keep the input's value and the rest are reset, so
                // ".H" on any color keeps H and sets S and V to 100. A parameter with no dot still
                // contains H, S and V, so nothing is reset.
                if (!format.Contains("H", StringComparison.Ordinal))
                {
                    color1.H = 0;
                }

                if (!format.Contains("S", StringComparison.Ordinal))
                {
                    color1.S = 100;
                }

                if (!format.Contains("V", StringComparison.Ordinal))
                {
                    color1.V = 100;
                }

                // Alpha is replaced before converting back, so the input's transparency does not
                // carry into the result.
                color1.A = 100;
                color = ColorHelper.FromHsv(color1);
            }
            else if (value is HSLColor)
            {
                var color1 = (HSLColor)value;
                // Same rule as the HSV branch, except that lightness is reset to 50 when L is
                // absent.
                if (!format.Contains("H", StringComparison.Ordinal))
                {
                    color1.H = 0;
                }

                if (!format.Contains("S", StringComparison.Ordinal))
                {
                    color1.S = 100;
                }

                if (!format.Contains("L", StringComparison.Ordinal))
                {
                    color1.L = 50;
                }

                color1.A = 100;
                color = ColorHelper.FromHsl(color1);
            }
            else if (value is CMYKColor)
            {
                var color1 = (CMYKColor)value;
                // Only the first matching token takes effect. The K test needs no digit, and a
                // parameter without a dot still holds "CMYK", so it matches and sets K to 0.
                if (format.Contains("C0", StringComparison.Ordinal))
                {
                    color1.C = 0;
                }
                else if (format.Contains("C1", StringComparison.Ordinal))
                {
                    color1.C = 100;
                }
                else if (format.Contains("M0", StringComparison.Ordinal))
                {
                    color1.M = 0;
                }
                else if (format.Contains("M1", StringComparison.Ordinal))
                {
                    color1.M = 100;
                }
                else if (format.Contains("Y0", StringComparison.Ordinal))
                {
                    color1.Y = 0;
                }
                else if (format.Contains("Y1", StringComparison.Ordinal))
                {
                    color1.Y = 100;
                }
                else if (format.Contains("K", StringComparison.Ordinal))
                {
                    color1.K = 0;
                }

                color1.A = 100;
                color = ColorHelper.FromCmyk(color1);
            }

            return ColorHelper.ToSystemColor(color);
        }

        /// <summary>
        /// Converts back the value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">An optional parameter to be used in the converter logic.</param>
        /// <param name="language">The language of the conversion.</param>
        /// <returns>Nothing; converting back is not supported.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }
    }
}
