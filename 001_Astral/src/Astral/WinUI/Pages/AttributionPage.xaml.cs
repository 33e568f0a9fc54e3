using Astral.WinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages;

/// <summary>
///     An empty page that can be used on its own or navigated to within a Frame.
/// </summary>
public sealed partial class AttributionPage : Page
{
    /// <summary>
    /// Static credits page. The constructor only loads its XAML.
    /// </summary>
    public AttributionPage()
    {
        InitializeComponent();
    }
}
