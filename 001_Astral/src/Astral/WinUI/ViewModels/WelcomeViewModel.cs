using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The first-run page: whether an account is being added (the button then cancels).
/// </summary>
public partial class WelcomeViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool AddingAccount { get; set; }
}
