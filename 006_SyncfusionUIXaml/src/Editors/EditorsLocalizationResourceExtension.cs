using Microsoft.UI.Xaml.Markup;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Markup extension for localizable resources
    /// </summary>
    [MarkupExtensionReturnType(ReturnType = typeof(string))]
    public class EditorsLocalizationResourceExtension : MarkupExtension
    {
        /// <summary>
        /// Gets or sets the resource id to look up
        /// </summary>
        public string? ResourceName { get; set; }

        /// <summary>
        /// Provides value the resource string for resource id
        /// </summary>
        /// <returns></returns>
        protected override object ProvideValue()
        {
            // ResourceName must be set in markup; the lookup goes through the shared singleton
            // accessor.
            return EditorsLocalizationResourceAccessor.Instance.GetLocalizedStringResource(this.ResourceName!);
        }

    }
}
