using System.Globalization;
using Windows.UI;

namespace Astral.Data.Utils;

public static class HexColorConverter
{
    /// <summary>
    /// Reads "#rgb", "#rrggbb" or "#aarrggbb" (the # is optional); anything else gives transparent.
    /// </summary>
    public static Color ConvertFromHex(string hex)
    {
        var h = (hex ?? string.Empty).TrimStart('#');
        if (h.Length == 3)
        {
            h = string.Concat(h.Select(c => $"{c}{c}"));
        }

        if (h.Length == 6)
        {
            h = "FF" + h;
        }

        if (h.Length != 8 || !uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
        {
            return new Color();
        }

        return new Color { A = (byte)(argb >> 24), R = (byte)(argb >> 16), G = (byte)(argb >> 8), B = (byte)argb };
    }
}
