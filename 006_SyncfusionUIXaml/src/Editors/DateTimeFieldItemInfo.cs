using System;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using Microsoft.UI.Xaml;
using Windows.UI;
using Syncfusion.UI.Xaml.Core;
using Syncfusion.UI.Xaml.Editors;
using TimeSpan = System.TimeSpan;
using Microsoft.UI.Dispatching;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents an item that holds <see cref="DateTimeOffset"/> to understand the meaning of each item in <see cref="DateTimeField"/>.
    /// </summary>
    public class DateTimeFieldItemInfo : NotificationObject, ISpinnerItemInfo
    {
        #region Fields

        private string displayText = string.Empty;

        private object item = default;

        private DateTimeOffset? date = default;

        /// <summary>
        /// Items start enabled, so an item can be picked until the field turns it off.
        /// </summary>
        private bool isEnabled = true;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the underlying date time used by the <see cref="DateTimeFieldItemInfo"/>.
        /// </summary>
        public DateTimeOffset? DateTime
        {
            get
            {
                return date;
            }
            
            internal set
            {
                // DateTimeOffset equality compares the UTC instant, so a value with a different
                // offset but the same instant is ignored and the stored offset stays unchanged.
                // Null to null is also ignored.
                if (date != value)
                {
                    date = value;
                    RaisePropertyChanged(nameof(DateTime));
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="DateTimeField"/> used by the item.
        /// </summary>
        public DateTimeField Field
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets the text to be displayed.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return displayText;
            }
            set
            {
                // Raising only on a real change keeps repeated assignments of the same text from
                // re-notifying the UI.
                if (value != this.displayText)
                {
                    displayText = value;
                    // Item is synced from the new text before DisplayText is announced, so
                    // listeners see Item change first and then DisplayText. Setting Item directly
                    // later is not undone until the text changes again.
                    Item = DisplayText;
                    RaisePropertyChanged(nameof(DisplayText));
                }
            }
        }

        /// <summary>
        /// Gets the display representation of the whole item.
        /// </summary>
        public object Item
        {
            get
            {
                return item;
            }

            internal set
            {
                // Both operands are typed as object, so this compares references. A different
                // string instance with the same text still counts as a change and raises a
                // notification.
                if (value != item)
                {
                    item = value;
                    RaisePropertyChanged(nameof(Item));
                }
            }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the item is enabled or not.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set 
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    RaisePropertyChanged(nameof(IsEnabled));                
                }                
            }
        }

        #endregion
    }

    /// <summary>
    /// Represents the collection type to hold <see cref="DateTimeOffset"/> collection.
    /// </summary>
    public class DateTimeOffsetCollection : ObservableCollection<DateTimeOffset>
    {
    }
}
