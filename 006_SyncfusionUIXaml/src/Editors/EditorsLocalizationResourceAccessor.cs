using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{

    /// <summary>
    /// Provides mechanism for retrieving the resources from Editors default resource manager
    /// </summary>
#if !GENERATE_DOCS
    /// <exclude/>
#endif
    public sealed class EditorsLocalizationResourceAccessor : LocalizationResourceAccessor
    {

        #region Editors default resource manager keys
        internal const string Solid = "Solid";
        internal const string Linear = "Linear";
        internal const string Radial = "Radial";
        internal const string RGB = "RGB";
        internal const string HSL = "HSL";
        internal const string HSV = "HSV";
        internal const string CMYK = "CMYK";
        #endregion

        private EditorsLocalizationResourceAccessor() 
        {
            try
            {
                DefaultResourceMap = Windows.ApplicationModel.Resources.Core.ResourceManager.Current.MainResourceMap.GetSubtree("Syncfusion.Editors.WinUI/Syncfusion.Editors.WinUI");
                CustomResourceMap = Windows.ApplicationModel.Resources.Core.ResourceManager.Current.MainResourceMap.GetSubtree("Syncfusion.Editors.WinUI");
            }
            catch (System.Exception)
            {
                // No resource index (an unpackaged app): the accessor's built-in English strings are used.
            }
        }

        /// <summary>
        /// Returns a singleton instance of EditorsLocalizationResourceAccessor instance
        /// </summary>
        public static readonly EditorsLocalizationResourceAccessor Instance =
            new EditorsLocalizationResourceAccessor()
            ;
    }
}
