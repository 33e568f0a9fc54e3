// Stands in for Syncfusion.Licensing.FusionLicenseProvider (the vendor's licence server).
// It always refuses: no key is known here, nothing can register one, and no setting changes the answer.
namespace Syncfusion.Licensing
{
    public enum Platform
    {
        WinUI
    }

    public static class FusionLicenseProvider
    {
        /// <summary>
        /// No claim page exists, so "Claim license" only closes the dialog.
        /// </summary>
        public static string ClaimLicenseKeyURL => null;

        public static string GetLicenseType(Platform platform, out bool shouldQuit, bool isInternalDependentControl)
        {
            shouldQuit = false;
            return "No license key is registered for this " + platform + " application; it runs unlicensed.";
        }
    }
}
