namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the default search behavior of the <see cref="SfAutoComplete"/> control to set the information based on the current text and filtered items.
    /// </summary>
    /// <seealso cref="SfAutoComplete.SearchBehavior"/>
    public class AutoCompleteSearchBehavior : IAutoCompleteSearchBehavior
    {
        /// <inheritdoc/>
        public virtual int GetHighlightIndex(SfAutoComplete source, AutoCompleteSearchInfo? searchInfo)
        {
            // Always highlights the first suggestion, whatever the text or the filtered list.
            return 0;
        }
    }
}
