// Stands in for CommunityToolkit.WinUI's ColorHelper (not served): ToColor only.
using System.Globalization;
using Windows.UI;

namespace CommunityToolkit.WinUI.Helpers
{
    public static class ColorHelper
    {
        /// <summary>Reads "#AARRGGBB", "#RRGGBB", "#ARGB" or "#RGB".</summary>
        public static Color ToColor(this string colorString)
        {
            if (string.IsNullOrEmpty(colorString))
            {
                throw new ArgumentException("Empty colour string", nameof(colorString));
            }

            if (colorString[0] == '#')
            {
                string hex = colorString[1..];
                if (hex.Length is 3 or 4)
                {
                    hex = string.Concat(hex.Select(c => $"{c}{c}"));
                }
                if (hex.Length == 6)
                {
                    hex = "FF" + hex;
                }
                if (hex.Length == 8 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint argb))
                {
                    return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
                }
            }

            throw new FormatException($"Not a colour: {colorString}");
        }
    }
}
