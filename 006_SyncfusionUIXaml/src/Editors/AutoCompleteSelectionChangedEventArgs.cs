namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Arguments of the <see cref=" SfAutoComplete.SelectionChanged"/> event.
    /// </summary>
    public class AutoCompleteSelectionChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the all added objects in the new selection.
        /// </summary>
        public System.Collections.Generic.IList<object> AddedItems { get; internal set; } = null!;


        /// <summary>
        /// Gets the all removed objects from the previous selection.
        /// </summary>
        public System.Collections.Generic.IList<object> RemovedItems { get; internal set; } = null!;
    }
}
