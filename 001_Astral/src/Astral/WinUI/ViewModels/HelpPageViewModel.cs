using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The help page's logging switch.
/// </summary>
public partial class HelpPageViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool LoggingToggled { get; set; }
}
