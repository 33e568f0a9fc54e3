namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the context or information to be filtered for the <see cref="IAutoCompleteFilterBehavior"/>.
    /// </summary>
    public class AutoCompleteFilterInfo
    {
        /// <summary>
        /// Gets the current text for the given item to filter the matched suggestions.
        /// </summary>
        public string Text { get; internal set; } = null!;
    }    
}
