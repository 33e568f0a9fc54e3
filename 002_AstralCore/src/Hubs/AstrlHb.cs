using Astral.Core.Hubs.GCal;
using Astral.Core.Hubs.Storage;

namespace Astral.Core.Hubs;

/// <summary>
/// Holds the app's hubs. They are created in the order their constructors need: the settings hub
/// reads the stored prefs, so the local store comes first.
/// </summary>
public class AstrlHb
{
    public static AstrlHb Inst { get; } = new();

    public StorageHub LocalStore { get; set; }
    public SettingsHub Settings { get; set; }
    public GoogleAccountsHub GAccts { get; set; }
    public GCalHub GCal { get; set; }
    public NotificationHub Notify { get; set; }

    private AstrlHb()
    {
        LocalStore = new StorageHub();
        Settings = new SettingsHub(LocalStore);
        GAccts = new GoogleAccountsHub();
        GCal = new GCalHub();
        Notify = new NotificationHub();
    }
}
