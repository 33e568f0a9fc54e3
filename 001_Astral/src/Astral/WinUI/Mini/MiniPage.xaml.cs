using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Mini;

/// <summary>
/// The content of the mini calendar's window.
/// </summary>
public sealed partial class MiniPage : Page
{
    public MiniWin Window { get; set; }

    public MiniPage()
    {
        InitializeComponent();
    }
}
