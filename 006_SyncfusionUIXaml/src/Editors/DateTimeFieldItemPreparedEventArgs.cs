namespace Syncfusion.UI.Xaml.Editors
{
    using System;

    /// <summary>
    /// Provides information when dateTime field item is prepared.
    /// </summary>
    public class DateTimeFieldItemPreparedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the <see cref="DateTimeFieldItemInfo"/> of <see cref="DateTimeFieldItemPreparedEventArgs"/>.
        /// </summary>
        public DateTimeFieldItemInfo ItemInfo
        {
            // Set only within this assembly, so handlers can read the item info but not replace
            // it.
            get;
            internal set;
        }

        /// <summary>
        /// Gets the element of <see cref="DateTimeFieldItemPreparedEventArgs"/>.
        /// </summary>
        public SpinnerItem Element
        {
            // The realized spinner item that displays ItemInfo; handlers can restyle it but cannot
            // swap it.
            get;
            internal set;
        }
    }

}
