using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the <see cref="ComboBoxSearchInfo" />.
    /// </summary>
    public class ComboBoxSearchInfo
    {
        /// <summary>
        /// Gets the value of the item text currently typed into the edit region of the <see cref="SfComboBox" /> control.
        /// </summary>
        public string Text { get; internal set; }

        /// <summary>
        /// Gets the collection of filtered items present in the to the edit region of the <see cref="SfComboBox" /> control.
        /// </summary>
        public ReadOnlyCollection<object> FilteredItems { get; internal set; }
    }
}
