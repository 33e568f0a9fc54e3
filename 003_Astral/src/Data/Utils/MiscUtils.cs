using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Astral.Data.Utils;

public static partial class MiscUtils
{
    /// <summary>
    /// Lower-case hex SHA1 of the UTF-8 text, e.g. to group toasts by event id.
    /// </summary>
    public static string SHA1Hash(string input)
    {
        return Convert.ToHexStringLower(SHA1.HashData(Encoding.UTF8.GetBytes(input ?? string.Empty)));
    }

    /// <summary>
    /// Matches any HTML tag, so replacing matches with nothing leaves the plain text.
    /// </summary>
    [GeneratedRegex("<.*?>")]
    public static partial Regex StripTagRegex();
}
