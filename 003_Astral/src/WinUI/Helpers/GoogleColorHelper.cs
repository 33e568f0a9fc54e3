/*
 * Models Google calendar and event colors and derives faded, brightened or darkened variants by
 * adjusting HSL luminosity and saturation. GoogleColor computes each variant from its Modern or
 * Classic hex string on first read and caches it in a private field, recomputing only while the
 * cached value is empty. GoogleColorHelper lazily deserializes the calendar and event color lists
 * from embedded JSON resources into id-keyed dictionaries. It also maps a hex color back to its
 * event color id and memoizes dark and faded variants of arbitrary colors per input string.
 */
using Astral.Data;
using Astral.Data.Log;
using Astral.Data.Properties;
using Astral.Data.Utils;
using Newtonsoft.Json;
using System;

using System.Collections.Generic;

using System.Linq;

namespace Astral.WinUI.Helpers;

public class GoogleColor
{
    public int Id { get; set; }
    public string ColorName { get; set; }
    public string Classic { get; set; }
    public string Modern { get; set; }
    private string fadedColor = "";
    private string extraFadedColor = "";
    private string adjColor = "";
    private string adjLightColor = "";
    private string classicLightColor = "";

    public string ModernExtraFaded
    {
        get
        {
            if (String.IsNullOrEmpty(extraFadedColor))
            {
                HSLColor hslColor = new HSLColor(Modern);
                // Keeps 60% of the luminosity and 40% of the saturation; ModernFaded below differs
                // only in keeping 80% of the luminosity.
                hslColor.Luminosity *= 0.6;
                hslColor.Saturation *= 0.4;
                extraFadedColor = hslColor.ToHexString();
            }
            return extraFadedColor;
        }
    }
    public string ModernFaded
    {
        get
        {
            if (String.IsNullOrEmpty(fadedColor))
            {
                HSLColor hslColor = new HSLColor(Modern);
                hslColor.Luminosity *= 0.8;
                hslColor.Saturation *= 0.4;
                fadedColor = hslColor.ToHexString();
            }
            return fadedColor;
        }
    }

    public string ModernAdjusted
    {
        get
        {
            if (String.IsNullOrEmpty(adjColor))
            {
                HSLColor hslColor = new HSLColor(Modern);
                // Luminosity is scaled by 1.3, while saturation has 1.3 added to it.
                hslColor.Luminosity *= 1.3;
                hslColor.Saturation += 1.3;
                adjColor = hslColor.ToHexString();
            }
            return adjColor;
        }
    }
    public string ModernDim
    {
        get
        {
            if (String.IsNullOrEmpty(adjLightColor))
            {
                HSLColor hslColor = new HSLColor(Modern);
                // Both components are offset by 40 in HSLColor's own units instead of being
                // scaled.
                hslColor.Luminosity += 40;
                hslColor.Saturation += 40;
                adjLightColor = hslColor.ToHexString();
            }
            return adjLightColor;
        }
    }
    public string ClassicLight
    {
        get
        {
            if (String.IsNullOrEmpty(classicLightColor))
            {
                // Derived from Classic, whereas each of the other variants starts from Modern.
                HSLColor hslColor = new HSLColor(Classic);
                hslColor.Luminosity *= 1.1;
                hslColor.Saturation *= 1.1;
                classicLightColor = hslColor.ToHexString();
            }
            return classicLightColor;
        }
    }
}

public static class GoogleColorHelper
{
    public const string DefaultGoogleCalColor = "#999";
    // For Modern and classic GoogleColor Dicts, Event Color.
    private static Dictionary<int, GoogleColor>? eventColorDict = null;
    /// <summary>
    /// Null until the first read of the matching property below, which fills it.
    /// </summary>
    private static Dictionary<int, GoogleColor>? calendarColorDict = null;
    /// <summary>
    /// Keyed by the exact input string, so differently written forms of one color are cached
    /// separately.
    /// </summary>
    private static Dictionary<string, string> fadedColorDict = new Dictionary<string, string>();
    private static Dictionary<string, string> darkColorDict = new Dictionary<string, string>();

    public static int GetColorId(string color)
    {
        // A 9-character value is treated as #AARRGGBB, and its two alpha digits are dropped. For
        // example, #FF1A2B3C becomes #1A2B3C. Values of other lengths are compared as given.
        var normalizedColor = color.Length == 9 ? "#" + color.Substring(3) : color;
        var (id, gColor) = EventColorDict.FirstOrDefault(kvp => kvp.Value.Modern == normalizedColor || kvp.Value.Classic == normalizedColor);
        // When nothing matches, FirstOrDefault yields the default pair (0, null), so 0 means not
        // found. Matching is exact, case-sensitive equality with Modern or Classic.
        if (id == 0 && gColor == null)
        {
            return 0;
        }
        return id;
    }

    public static string GetDarkColor(string normalColor)
    {
        if (!darkColorDict.ContainsKey(normalColor))
        {
            HSLColor hslColor = new HSLColor(normalColor);
            // Keeps 70% of the luminosity and leaves saturation unchanged.
            hslColor.Luminosity *= .7;
            darkColorDict[normalColor] = hslColor.ToHexString();
        }
        return darkColorDict[normalColor];
    }

    public static string GetFadedColor(string normalColor)
    {
        if (!fadedColorDict.ContainsKey(normalColor))
        {
            HSLColor hslColor = new HSLColor(normalColor);
            hslColor.Luminosity *= .8;
            hslColor.Saturation *= .4;
            fadedColorDict[normalColor] = hslColor.ToHexString();
        }
        return fadedColorDict[normalColor];
    }

    public static Dictionary<int, GoogleColor> CalendarColorDict
    {
        get
        {
            if (calendarColorDict == null)
            {
                calendarColorDict = new Dictionary<int, GoogleColor>();
                // The field is assigned before it is filled. If deserialization returns null or
                // Add hits a duplicate Id, the throw leaves a partial dictionary that later reads
                // return as is.
                var googleColors = JsonConvert.DeserializeObject<List<GoogleColor>>(Resources.Colors);
                foreach (var item in googleColors)
                {
                    calendarColorDict.Add(item.Id, item);
                }
            }
            return calendarColorDict;
        }
    }
    public static Dictionary<int, GoogleColor> EventColorDict
    {
        get
        {
            if (eventColorDict == null)
            {
                eventColorDict = new Dictionary<int, GoogleColor>();
                // Same pattern from the event color resource; GetColorId searches this dictionary.
                var googleColors = JsonConvert.DeserializeObject<List<GoogleColor>>(Resources.EventColors);
                foreach (var item in googleColors)
                {
                    eventColorDict.Add(item.Id, item);
                }
            }
            return eventColorDict;
        }
    }

}
