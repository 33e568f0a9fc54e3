using Microsoft.UI.Xaml;

namespace Astral.Core.Helpers;

/// <summary>
/// Functions for x:Bind expressions.
/// </summary>
public static class XamlFnHelpers
{
    public static bool IsEqual(int a, int b) => a == b;

    public static Visibility IsEqualVis(int a, int b) => a == b ? Visibility.Visible : Visibility.Collapsed;
}
