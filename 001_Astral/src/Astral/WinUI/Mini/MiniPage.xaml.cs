using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Mini;

/// <summary>
/// The content of the mini calendar's window.
/// </summary>
public sealed partial class MiniPage : Page
{
    public MiniPage()
    {
        InitializeComponent();
    }
}
