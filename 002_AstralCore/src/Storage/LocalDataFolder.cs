using System.IO;
using Windows.Storage;

namespace Astral.Core.Storage;

/// <summary>
/// The app's local data folder. ApplicationData needs the packaged app; an unpackaged run keeps its files in
/// the user's local application data folder (XDG_DATA_HOME on Linux).
/// </summary>
internal static class LocalDataFolder
{
    private static readonly Lazy<string?> packagedFolder = new(() =>
    {
        try
        {
            return OperatingSystem.IsWindows() ? ApplicationData.Current.LocalFolder.Path : null;
        }
        catch (Exception)
        {
            return null;
        }
    });

    internal static string Path => packagedFolder.Value ??
                                   System.IO.Path.Combine(Environment.GetFolderPath(
                                       Environment.SpecialFolder.LocalApplicationData,
                                       Environment.SpecialFolderOption.Create), "Astral");
}
