namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Arguments of the <see cref=" SfAutoComplete.InputSubmitted"/> event.
    /// </summary>
    public class AutoCompleteInputSubmittedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the event has been completed.
        /// </summary>
        /// <value>
        ///  <para><strong><c>true</c></strong>&#160;if the event has been completed. </para>
        ///  <para><strong><c>false</c></strong>&#160;if the event is yet to be completed.The default is <strong><c>false</c></strong>.</para>
        /// </value>
        public bool Handled { get; set; }

        /// <summary>
        /// Gets the text from which the event is triggered.
        /// </summary>
        /// <value>This property accepts the <see langword="string"/>value.</value>
        public string Text { get; internal set; }

        /// <summary>
        /// Gets or sets the object to which the event arises.
        /// </summary>
        /// <value>This property accepts any type of <see langword="object"/>value.</value>
        public object? Item { get; set; }
    }
}
