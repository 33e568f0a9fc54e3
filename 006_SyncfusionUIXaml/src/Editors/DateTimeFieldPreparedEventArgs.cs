namespace Syncfusion.UI.Xaml.Editors
{
    using System;

    /// <summary>
    /// Provides information when dateTime field is prepared.
    /// </summary>
    public class DateTimeFieldPreparedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the <see cref="DateTimeSpinnerColumn"/> of <see cref="DateTimeFieldPreparedEventArgs"/>.
        /// </summary>
        public DateTimeSpinnerColumn Column
        {
            // Set only within this assembly; this is the column being prepared.
            get;
            internal set;
        }

        /// <summary>
        /// Gets the ColumnIndex of<see cref="DateTimeFieldPreparedEventArgs"/>.
        /// </summary>
        public int ColumnIndex
        {
            // Position of Column in the owning spinner's columns, assigned alongside Column.
            get;
            internal set;
        }
    }

}
