namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Defines the <see cref="ComboBoxTokenItem" />.
    /// </summary>
    public class ComboBoxTokenItem : TokenItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxTokenItem"/> class.
        /// </summary>
        public ComboBoxTokenItem()
        {
            // Makes the control use the ComboBoxTokenItem style instead of the inherited TokenItem
            // style.
            DefaultStyleKey = typeof(ComboBoxTokenItem);
        }
    }
}
