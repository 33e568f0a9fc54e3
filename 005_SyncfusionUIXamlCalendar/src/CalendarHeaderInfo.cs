using System.Windows.Input;
using Syncfusion.UI.Xaml.Core;
namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Data bound to the calendar header: the start date of the view, its text and the navigation
    /// commands. Each setter raises a change notice only when the value differs.
    /// </summary>
    public class CalendarHeaderInfo : NotificationObject
    {
        /// <summary>
        /// The default date is 1 January 1601 at UTC offset zero until the view assigns a real
        /// date.
        /// </summary>
        private System.DateTimeOffset date = new System.DateTimeOffset(1601, 01, 01, 6, 0, 0, new System.TimeSpan(0));
        private ICommand previous, next, parent;
        private string displayText;

        public CalendarHeaderInfo()
        {
            this.displayText = string.Empty; 
        }

        /// <summary>
        /// Gets the start date of the view.
        /// </summary>
        /// <exlude />
        public System.DateTimeOffset Date
        {
            get { return this.date; }
            internal set
            {
                if (value != this.date)
                {
                    this.date = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
	
        ///<summary>
        ///Gets the command to invoke when the user wants to navigate to the parent view.
        ///</summary>
        ///<exlude />
        public ICommand NavigateToParentView
        {
            get { return this.parent; }
            internal set 
            {
                if (value != this.parent)
                {
                    this.parent = value;
                    this.RaisePropertyChanged("NavigateToParentView");
                }
            }
       }
	
        ///<summary>
        ///Gets the command to invoke when the user wants to navigate to the previous page or year, decade etc,.
        ///</summary>
        ///<exlude />
        public ICommand ScrollPrevious 
        {
            get { return this.previous; }
            internal set
            {
                if (value != this.previous)
                {
                    this.previous = value;
                    this.RaisePropertyChanged("ScrollPrevious");
                }
            }
        }
	
        ///<summary>
        ///Gets the command to invoke when the user wants to navigate to the next page or year, decade etc.
        ///</summary>
        ///<exlude />
        public ICommand ScrollNext 
        {
            get { return this.next; }
            internal set
            {
                if (value != this.next)
                {
                    this.next = value;
                    this.RaisePropertyChanged("ScrollNext");
                }
            }
        }

        /// <summary>
        /// Gets the Display Text for the Cell element in the view.
        /// </summary>
        /// <exlude />
        public string DisplayText
        {
            get { return this.displayText; }
            internal set
            {
                if (value != this.displayText)
                {
                    this.displayText = value;
                    this.RaisePropertyChanged("DisplayText");
                }
            }
        }
    }
}
