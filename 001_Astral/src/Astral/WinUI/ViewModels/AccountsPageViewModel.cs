using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Astral.Core.GoogOAuth;
using Astral.Core.Hubs;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The accounts page's list of Google accounts.
/// </summary>
public partial class AccountsPageViewModel : ObservableObject
{
    public ObservableCollection<GoogleAccount> Accounts { get; } = new();

    [ObservableProperty]
    public partial bool LoadingAccounts { get; set; }

    /// <summary>
    /// The large Add button in the middle of the page shows while there is no account.
    /// </summary>
    [ObservableProperty]
    public partial bool ShowAddAccountButton { get; set; }

    /// <summary>
    /// Reloads the stored accounts into the list.
    /// </summary>
    public async Task UpdateViewModelAccounts()
    {
        var gAccts = AstrlHb.Inst.GAccts;
        await gAccts.GetAccounts();
        Accounts.Clear();
        foreach (var account in gAccts.Accounts)
        {
            Accounts.Add(account);
        }

        ShowAddAccountButton = Accounts.Count == 0;
    }
}
