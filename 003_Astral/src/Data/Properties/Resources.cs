/*
 * Holds two Google Calendar colour lists as verbatim string constants. Each entry pairs a numeric
 * Id and a name with a classic and a modern hex shade. Nothing here parses or caches the lists:
 * every read returns the same literal text.
 */
namespace Astral.Data.Properties;

/// <summary>
/// Google Calendar's colour tables (calendar colours 1-24, event colours 1-11) as JSON lists of
/// GoogleColor: the classic palette the API reports and the modern one Google shows today.
/// </summary>
public static class Resources
{
    /// <summary>
    /// Doubled quotes are the verbatim-string form of a plain quote, so the text is ordinary JSON.
    /// Ids run from 1 to 24 without gaps and must stay unique within the list.
    /// SavedCalendarEntry.Color falls back to Id 19. It also matches a calendar's background
    /// against Classic shades, ignoring case, so a background of #9FE1E7 with no usable colour id
    /// resolves to Peacock, 14.
    /// </summary>
    public static string Colors => @"[
        {""Id"": 1, ""ColorName"": ""Cocoa"", ""Classic"": ""#ac725e"", ""Modern"": ""#795548""},
        {""Id"": 2, ""ColorName"": ""Flamingo"", ""Classic"": ""#d06b64"", ""Modern"": ""#e67c73""},
        {""Id"": 3, ""ColorName"": ""Tomato"", ""Classic"": ""#f83a22"", ""Modern"": ""#d50000""},
        {""Id"": 4, ""ColorName"": ""Tangerine"", ""Classic"": ""#fa573c"", ""Modern"": ""#f4511e""},
        {""Id"": 5, ""ColorName"": ""Pumpkin"", ""Classic"": ""#ff7537"", ""Modern"": ""#ef6c00""},
        {""Id"": 6, ""ColorName"": ""Mango"", ""Classic"": ""#ffad46"", ""Modern"": ""#f09300""},
        {""Id"": 7, ""ColorName"": ""Eucalyptus"", ""Classic"": ""#42d692"", ""Modern"": ""#009688""},
        {""Id"": 8, ""ColorName"": ""Basil"", ""Classic"": ""#16a765"", ""Modern"": ""#0b8043""},
        {""Id"": 9, ""ColorName"": ""Pistachio"", ""Classic"": ""#7bd148"", ""Modern"": ""#7cb342""},
        {""Id"": 10, ""ColorName"": ""Avocado"", ""Classic"": ""#b3dc6c"", ""Modern"": ""#c0ca33""},
        {""Id"": 11, ""ColorName"": ""Citron"", ""Classic"": ""#fbe983"", ""Modern"": ""#e4c441""},
        {""Id"": 12, ""ColorName"": ""Banana"", ""Classic"": ""#fad165"", ""Modern"": ""#f6bf26""},
        {""Id"": 13, ""ColorName"": ""Sage"", ""Classic"": ""#92e1c0"", ""Modern"": ""#33b679""},
        {""Id"": 14, ""ColorName"": ""Peacock"", ""Classic"": ""#9fe1e7"", ""Modern"": ""#039be5""},
        {""Id"": 15, ""ColorName"": ""Cobalt"", ""Classic"": ""#9fc6e7"", ""Modern"": ""#4285f4""},
        {""Id"": 16, ""ColorName"": ""Blueberry"", ""Classic"": ""#4986e7"", ""Modern"": ""#3f51b5""},
        {""Id"": 17, ""ColorName"": ""Lavender"", ""Classic"": ""#9a9cff"", ""Modern"": ""#7986cb""},
        {""Id"": 18, ""ColorName"": ""Wisteria"", ""Classic"": ""#b99aff"", ""Modern"": ""#b39ddb""},
        {""Id"": 19, ""ColorName"": ""Graphite"", ""Classic"": ""#c2c2c2"", ""Modern"": ""#616161""},
        {""Id"": 20, ""ColorName"": ""Birch"", ""Classic"": ""#cabdbf"", ""Modern"": ""#a79b8e""},
        {""Id"": 21, ""ColorName"": ""Radicchio"", ""Classic"": ""#cca6ac"", ""Modern"": ""#ad1457""},
        {""Id"": 22, ""ColorName"": ""Cherry Blossom"", ""Classic"": ""#f691b2"", ""Modern"": ""#d81b60""},
        {""Id"": 23, ""ColorName"": ""Grape"", ""Classic"": ""#cd74e6"", ""Modern"": ""#8e24aa""},
        {""Id"": 24, ""ColorName"": ""Amethyst"", ""Classic"": ""#a47ae2"", ""Modern"": ""#9e69af""}
    ]";

    /// <summary>
    /// Event colours use their own numbering. The same name can carry another Id and another
    /// classic shade here: Lavender is 1 with #a4bdfc in this list but 17 with #9a9cff in Colors,
    /// though both share the modern #7986cb. Look up an event's colour id only in this list.
    /// </summary>
    public static string EventColors => @"[
        {""Id"": 1, ""ColorName"": ""Lavender"", ""Classic"": ""#a4bdfc"", ""Modern"": ""#7986cb""},
        {""Id"": 2, ""ColorName"": ""Sage"", ""Classic"": ""#7ae7bf"", ""Modern"": ""#33b679""},
        {""Id"": 3, ""ColorName"": ""Grape"", ""Classic"": ""#dbadff"", ""Modern"": ""#8e24aa""},
        {""Id"": 4, ""ColorName"": ""Flamingo"", ""Classic"": ""#ff887c"", ""Modern"": ""#e67c73""},
        {""Id"": 5, ""ColorName"": ""Banana"", ""Classic"": ""#fbd75b"", ""Modern"": ""#f6bf26""},
        {""Id"": 6, ""ColorName"": ""Tangerine"", ""Classic"": ""#ffb878"", ""Modern"": ""#f4511e""},
        {""Id"": 7, ""ColorName"": ""Peacock"", ""Classic"": ""#46d6db"", ""Modern"": ""#039be5""},
        {""Id"": 8, ""ColorName"": ""Graphite"", ""Classic"": ""#e1e1e1"", ""Modern"": ""#616161""},
        {""Id"": 9, ""ColorName"": ""Blueberry"", ""Classic"": ""#5484ed"", ""Modern"": ""#3f51b5""},
        {""Id"": 10, ""ColorName"": ""Basil"", ""Classic"": ""#51b749"", ""Modern"": ""#0b8043""},
        {""Id"": 11, ""ColorName"": ""Tomato"", ""Classic"": ""#dc2127"", ""Modern"": ""#d50000""}
    ]";
}
