using System.Reflection;
using Syncfusion.Core.WinUI;

namespace Astral.Tests;

public class ControlPickerTests
{
    [Fact]
    public void LicenceCheckRunsOnLoadWithoutXamlRootAndLeavesTheTrialDialogForTheNextLoad()
    {
        LicenseHelper.ValidateLicense(null, true);

        var flags = BindingFlags.NonPublic | BindingFlags.Static;
        Assert.False((bool)typeof(LicenseHelper).GetField("shouldQuit", flags)!.GetValue(null)!);
        Assert.Null(typeof(LicenseHelper).GetField("trialDialog", flags)!.GetValue(null));
        Assert.Null(typeof(LicenseHelper).GetField("quitDialog", flags)!.GetValue(null));
    }
}
