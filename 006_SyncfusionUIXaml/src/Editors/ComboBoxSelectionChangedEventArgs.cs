using System;
using System.Collections.Generic; 

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Provides information about the <see cref="SfComboBox.SelectionChanged"/> event. 
    /// </summary>
    public class ComboBoxSelectionChangedEventArgs : EventArgs
    { 
        /// <summary>
        /// Gets the list of the objects that were added to the selection.
        /// </summary>
        public IList<object> AddedItems { get; internal set; }

        /// <summary>
        /// Gets the list of the objects that were removed from the selection.
        /// </summary>
        public IList<object> RemovedItems { get; internal set; } 
    }
}
