using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages;

/// <summary>
/// An empty page that can be used on its own or navigated to within a Frame.
/// </summary>
public sealed partial class TestPage : Page
{
    /// <summary>
    /// InitializeComponent loads the markup, which holds only an empty grid.
    /// </summary>
    public TestPage()
    {
        this.InitializeComponent();
    }
}
