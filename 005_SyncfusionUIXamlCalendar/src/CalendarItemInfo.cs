/*
 * Holds the state of one calendar cell for binding: its date, text, item type, date flags, and its
 * selection and blackout settings. Each setter stores a new value and raises a change notification
 * only when the value actually differs, except RangeSelectionState, which stores the value
 * silently. Setting Date recomputes the Today flag in DateInfo from the current ItemType. Setting
 * IsBlackout passes the Blackout flag to Add or Remove. ItemType should therefore be assigned
 * before Date if the Today flag is to match the cell's kind.
 */
namespace Syncfusion.UI.Xaml.Calendar
{
    using System;
    using Syncfusion.UI.Xaml.Core;

    public class CalendarItemInfo : NotificationObject
    {
        public CalendarItemInfo()
        {
        }

        /// <summary>
        /// Starts from a fixed initial date, so a first assignment of any other date counts as a
        /// change and runs DateChanged.
        /// </summary>
        private DateTimeOffset date = new DateTimeOffset(1601, 01, 01, 6, 0, 0, new TimeSpan(0));
        ///<summary>
        ///Gets the Date for the Cell element in the view.
        ///</summary>
        ///<exlude />
        public DateTimeOffset Date
        {
            get { return this.date; }
            internal set
            {
                if (this.date != value)
                {
                    this.date = value;
                    // DateChanged runs before the Date notification, so listeners reading DateInfo
                    // already see the updated Today flag. DateInfo raises its own notification
                    // when that flag changes.
                    this.DateChanged();
                    this.RaisePropertyChanged("Date");
                }
            }
        }

        private string displayText = string.Empty;
        /// <summary>
        /// Gets the Display Text for the Cell element in the view.
        /// </summary>
        /// <exlude />
        public string DisplayText
        {
            get { return this.displayText; }
            set
            {
                if (value != this.displayText)
                {
                    this.displayText = value;
                    this.RaisePropertyChanged("DisplayText");
                }
            }
        }

        private CalendarItemType itemType;
        public CalendarItemType ItemType
        {
            get { return this.itemType; }
            // Changing ItemType does not re-run DateChanged, so the Today flag stays as computed
            // for whatever type was in place when Date last changed.
            internal set
            {
                if (value != this.itemType)
                {
                    this.itemType = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
	    }

        private CalendarDateInfo dateInfo;
        public CalendarDateInfo DateInfo
        {
            get { return this.dateInfo; }
            internal set
            {
                if (value != this.dateInfo)
                {
                    this.dateInfo = value;
                    this.RaisePropertyChanged("DateInfo");
                }
            }
	    }

        private SelectionHighlightMode selectedHighlightMode = SelectionHighlightMode.Outline;
        internal SelectionHighlightMode SelectionHighlightMode
        {
            get { return this.selectedHighlightMode; }
            set
            {
                if (value != this.selectedHighlightMode)
                {
                    this.selectedHighlightMode = value;
                    this.RaisePropertyChanged("SelectionHighlightMode");
                }
            }
        }

        private SelectionShape selectionShape = SelectionShape.Rectangle;
        internal SelectionShape SelectionShape
        {
            get { return this.selectionShape; }
            set
            {
                if (value != this.selectionShape)
                {
                    this.selectionShape = value;
                    this.RaisePropertyChanged("SelectionShape");
                }
            }
        }

        private bool isBlackout;

        public bool IsBlackout
        {
            get { return this.isBlackout; }
            set
            {
                if (value != this.isBlackout)
                {
                    this.isBlackout = value;
                    this.RaisePropertyChanged("IsBlackout");
                    // Blackout is passed to Add or Remove only after IsBlackout's own notification
                    // has been raised.
                    this.UpdateBlackout();
                }
            }
        }

        private OutOfScopeVisibility outOfScopeVisibility;
        internal OutOfScopeVisibility OutOfScopeVisibility
        {
            get { return this.outOfScopeVisibility; }
            set
            {
                if (value != this.outOfScopeVisibility)
                {
                    this.outOfScopeVisibility = value;
                    this.RaisePropertyChanged("OutOfScopeVisibility");
                }
            }
        }


        private RangeSelectionState rangeSelectionState = RangeSelectionState.None;
        internal RangeSelectionState RangeSelectionState
        {
            get { return this.rangeSelectionState; }
            set
            {
                if (value != this.rangeSelectionState)
                {
                    // No notification is raised here, so bindings are not told about range-state
                    // changes and readers must query the value directly.
                    this.rangeSelectionState = value;
                }
            }
        }

        private void UpdateBlackout()
        {
            if (this.IsBlackout)
                this.Add(CalendarDateInfo.Blackout);
            else
                this.Remove(CalendarDateInfo.Blackout);
        }

        private void DateChanged()
        {
            // Marks the cell Today when it covers the current local time's period at the cell's
            // granularity, and clears the flag otherwise. Item types not listed leave DateInfo
            // unchanged.
            switch (this.ItemType)
            {
                case CalendarItemType.Day:
                    if (this.Date.Date == System.DateTime.Now.Date)
                        this.DateInfo |= CalendarDateInfo.Today;
                    else
                        this.DateInfo &= ~CalendarDateInfo.Today;
                    break;
                case CalendarItemType.Month:
                    // Month cells compare year and month only, so any day of the current month
                    // matches.
                    if (this.Date.Date.Year == System.DateTime.Now.Date.Year && this.Date.Date.Month == System.DateTime.Now.Date.Month)
                        this.DateInfo |= CalendarDateInfo.Today;
                    else
                        this.DateInfo &= ~CalendarDateInfo.Today;
                    break;
                case CalendarItemType.Year:
                    if (this.Date.Date.Year == System.DateTime.Now.Date.Year)
                        this.DateInfo |= CalendarDateInfo.Today;
                    else
                        this.DateInfo &= ~CalendarDateInfo.Today;
                    break;
                case CalendarItemType.Decade:
                    // A decade cell matches when its year equals the current year rounded down to
                    // a multiple of ten. For example, a current year of 2037 gives 2030, so only
                    // the cell dated in 2030 is marked.
                    if (this.Date.Date.Year == (System.DateTime.Now.Date.Year / 10) * 10)
                        this.DateInfo |= CalendarDateInfo.Today;
                    else
                        this.DateInfo &= ~CalendarDateInfo.Today;
                    break;
            }
        }
    }
}
