using System;
 
namespace Syncfusion.UI.Xaml.Editors
{ 
    /// <summary>
    /// Provides information about the text entered into an editable <see cref="SfComboBox"/> when <see cref="SfComboBox.InputSubmitted"/> event is fired.
    /// </summary>
    public class ComboBoxInputSubmittedEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates whether the event has been handled. A value of true indicates that your code has handled
        /// the event; otherwise the SfComboBox will also handle the event.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Gets the text that is currently typed into the <see cref="SfComboBox"/> editable text box and submitted.
        /// </summary>
        public string Text { get; internal set; }

        /// <summary>
        /// Gets or sets the custom data item that is added to the underlying data collection.
        /// </summary>
        public object Item { get; set; } 
    }
}
