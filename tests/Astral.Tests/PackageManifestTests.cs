using System.Xml.Linq;
using Astral.Core.Calendar.UI.Consts;

namespace Astral.Tests;

// The package manifest must declare what the app's code asks of its package.
public class PackageManifestTests
{
    [Fact]
    public void ManifestDeclaresTheRegisteredBackgroundTaskAndTheToastActivator()
    {
        var manifest = XDocument.Load(Path.Combine(GenericXamlTests.Root(), "001_Astral", "Package.appxmanifest"));
        var elements = manifest.Descendants().ToList();

        // AdvancedPage registers this entry point on a system trigger.
        Assert.Equal(UIConsts.BackgroundTaskEntryPoint, typeof(BackgroundTasks.BgSyncRunner).FullName);
        var task = elements.Single(e => e.Name.LocalName == "Extension" && (string)e.Attribute("Category") == "windows.backgroundTasks");
        Assert.Equal(UIConsts.BackgroundTaskEntryPoint, (string)task.Attribute("EntryPoint"));
        Assert.Contains(task.Descendants(), t => t.Name.LocalName == "Task" && (string)t.Attribute("Type") == "systemEvent");

        // A toast click starts the COM server that holds the activator's class.
        var clsid = (string)elements.Single(e => e.Name.LocalName == "ToastNotificationActivation").Attribute("ToastActivatorCLSID");
        var server = elements.Single(e => e.Name.LocalName == "ExeServer" && (string)e.Attribute("Arguments") == "-ToastActivated");
        Assert.Contains(server.Elements(), c => c.Name.LocalName == "Class" && string.Equals((string)c.Attribute("Id"), clsid, StringComparison.OrdinalIgnoreCase));
    }
}
