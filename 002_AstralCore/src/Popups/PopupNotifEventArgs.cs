using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Popups;

/// <summary>
/// A notice for the main window's info bar.
/// </summary>
public class PopupNotifEventArgs : EventArgs
{
    public string Title { get; set; } = "";
    public string Description { get; set; } = "";
    public InfoBarSeverity Type { get; set; } = InfoBarSeverity.Informational;
}
