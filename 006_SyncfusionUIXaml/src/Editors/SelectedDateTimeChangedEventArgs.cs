namespace Syncfusion.UI.Xaml.Editors
{
    using System;

    /// <summary>
    /// Provides information when SelectedDateTime is changed.
    /// </summary>
    public class SelectedDateTimeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the  SelectedDateTime of <see cref="SelectedDateTimeChangedEventArgs"/>.
        /// </summary>
        public System.DateTimeOffset? NewDateTime
        {
            // Null when the selection has been cleared.
            get;
            internal set;
        }

        /// <summary>
        /// Gets the  OldDateTime of <see cref="SelectedDateTimeChangedEventArgs"/>.
        /// </summary>
        public System.DateTimeOffset? OldDateTime
        {
            // Null when there was no previous selection.
            get;
            internal set;
        }
    }

}
