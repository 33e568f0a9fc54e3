/*
 * Describes one date-time spinner column by an optional field kind and a format string. Setting
 * Format to a new value finds the enclosing DateTimeSpinnerBase, reapplies its formatter to this
 * column and re-prepares each realized item. ItemPrepared sets each item's visual state.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a spinner column with Date.
    /// </summary>
    public class DateTimeSpinnerColumn : SpinnerColumn
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeSpinnerColumn"/> class.
        /// </summary>
        public DateTimeSpinnerColumn() : base()
        {

        }

        #endregion Constructor

        #region Fields

        private string format;

        #endregion Fields

        #region Property

        /// <summary>
        /// Gets or sets the Field of <see cref="SpinnerColumn"/>.
        /// </summary>
        public DateTimeField? Field
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the format that will be applied to the spinner items.
        /// </summary>
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                // Assigning the same string again raises nothing, so no refresh happens.
                if (format != value)
                {
                    format = value;
                    RaisePropertyChanged("Format");
                }
            }
        }

        #endregion Property

        #region Override Method
        /// <summary>
        /// Called when item is prepared.
        /// </summary>
        /// <param name="itemInfo">ItemInfo.</param>
        /// <param name="spinnerItem">Spinner Item.</param>
        public override void ItemPrepared(ISpinnerItemInfo itemInfo, SpinnerItem spinnerItem)
        {
            if (spinnerItem == null || itemInfo == null)
                return;

            // The Disabled check comes first, so a selected item with AllowNavigationOnBlackout
            // set shows as Disabled, not Selected.
            if (!spinnerItem.IsEnabled || spinnerItem.AllowNavigationOnBlackout)
            {
                VisualStateManager.GoToState(spinnerItem, "Disabled", false);
            }
            else if (spinnerItem.IsSelected)
            {
                VisualStateManager.GoToState(spinnerItem, "Selected", false);
            }
            else
            {
                VisualStateManager.GoToState(spinnerItem, "Normal", false);
            }
        }

        /// <inheritdoc/>
        protected override void RaisePropertyChanged(string propertyName)
        {
            // The refresh runs only for Format and only once the column view has a panel; other
            // names skip to the base notification.
            if (propertyName == "Format" && ColumnView?.SpinnerPanel != null)
            {
                // The spinner is found by walking up from the column view; with no such ancestor,
                // items keep their old text.
                var dateTimeSpinnerBase = VisualTree.FindAscendant<DateTimeSpinnerBase>(ColumnView);
                if (dateTimeSpinnerBase != null)
                {
                    // The formatter is updated before items are re-prepared so they pick up the
                    // new format.
                    dateTimeSpinnerBase.SetFormater(this);

                    foreach (SpinnerItem spinnerItem in ColumnView.SpinnerPanel.Children)
                    {
                        // Children whose DataContext is not a DateTimeFieldItemInfo are skipped.
                        var info = spinnerItem.DataContext as DateTimeFieldItemInfo;
                        if (info != null)
                        {
                            // The column index passed is this column's position in the spinner's
                            // Columns.
                            dateTimeSpinnerBase.ItemPrepared(dateTimeSpinnerBase.Columns.IndexOf(this), info, spinnerItem);
                        }
                    }
                }
            }

            // The base notification is raised after any refresh, for every property name.
            base.RaisePropertyChanged(propertyName);
        }

        #endregion Override Method        
    }
}
