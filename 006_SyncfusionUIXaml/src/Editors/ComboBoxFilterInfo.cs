namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the <see cref="ComboBoxFilterInfo"/>.
    /// </summary> 
    public class ComboBoxFilterInfo
    {
        /// <summary>
        /// Gets the value of the item text currently typed into the edit region of the <see cref="SfComboBox"/> control.
        /// </summary> 
        public string Text { get; internal set; }
    }
}
