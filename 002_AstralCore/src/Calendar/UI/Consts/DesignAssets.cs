/*
 * Holds one lazily created instance of brushes and a color taken from the application's resource
 * dictionary, so code-behind can use theme colors at runtime. The constructor reads the accent and
 * selected-text brushes, then derives a faint copy of the selected-text color and a semi-opaque
 * highlight color. Inst should first be read only after Application.Current resources are loaded.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Astral.Core.Calendar.UI.Consts;

/// <summary>
///     Useful design assets that need to be accessible in code behind at runtime.
/// </summary>
public class DesignAssets : ObservableObject
{
    private DesignAssets()
    {
        AccentBrush =
            Application.Current.Resources["AccentAAFillColorDefaultBrush"] as SolidColorBrush;
        FillColorTextSelectedBrush =
            Application.Current.Resources["AccentFillColorSelectedTextBackgroundBrush"] as SolidColorBrush;
        // Color is a struct, so setting A on this copy leaves the source brush unchanged; alpha 20
        // of 255 is about 8% opaque.
        var alfaSelectedColor = FillColorTextSelectedBrush.Color;
        alfaSelectedColor.A = 20;
        FillColorTextSelectedBrushTransp = new SolidColorBrush(alfaSelectedColor);
        MidGrayTransp = new SolidColorBrush(CommunityToolkit.WinUI.Helpers.ColorHelper.ToColor("#55777777"));
        
        // Highlight color
        var highlightColor = (Color)Application.Current.Resources["SystemColorHighlightColor"];
        // Alpha 200 of 255 is about 78% opaque.
        highlightColor.A = 200;
        HighlightColor = highlightColor;
    }

    public static DesignAssets Inst => lazy.Value;

    public SolidColorBrush AccentBrush { get; set; }

    public SolidColorBrush FillColorTextSelectedBrush { get; set; }

    public SolidColorBrush FillColorTextSelectedBrushTransp { get; set; }

    public Color HighlightColor { get; set; }

    public SolidColorBrush MidGrayTransp { get; set; }

    /// <summary>
    /// Lazy's default thread-safe mode runs the constructor once.
    /// </summary>
    private static readonly Lazy<DesignAssets> lazy = new Lazy<DesignAssets>(() => new DesignAssets());
}
