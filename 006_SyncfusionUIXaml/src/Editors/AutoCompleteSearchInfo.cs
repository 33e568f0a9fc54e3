using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the search context or information for the <see cref="IAutoCompleteSearchBehavior"/>.
    /// </summary>
    public class AutoCompleteSearchInfo
    {
        /// <summary>
        /// Gets the current text for the given item.
        /// </summary>
        public string Text { get; internal set; } = null!;

        /// <summary>
        /// Gets the suggestion list for the <see cref="SfAutoComplete"/>.
        /// </summary>
        public ReadOnlyCollection<object> FilteredItems { get; internal set; } = null!;
    }
}
