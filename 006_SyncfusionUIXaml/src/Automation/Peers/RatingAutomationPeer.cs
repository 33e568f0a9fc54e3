using System;
using System.Globalization;
using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Automation.Peers

{
    /// <summary>

    /// Automation Peer for the SfRating  class.

    /// </summary>

    public class RatingAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer, Microsoft.UI.Xaml.Automation.Provider.IValueProvider

    {

        /// <summary>

        /// Initializes a new instance of the <see cref="RatingAutomationPeer"/> class.

        /// </summary>

        /// <param name="control">Content element to create peer for.</param>

        public RatingAutomationPeer(SfRating control) : base(control) { }



        /// <summary>

        /// Gets the <see cref="SfRating"/> control instance.

        /// </summary>

        private SfRating Rating => (SfRating)this.Owner;



        /// <summary>

        /// Creates a string representing the control type.

        /// </summary>

        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.Slider;

        }



        #region IValueProvider



        /// <summary>

        /// Get the property value of isreadonly in rating items

        /// </summary>

        public bool IsReadOnly => Rating.IsReadOnly;



        /// <summary>

        /// Get the property value of value in rating items

        /// </summary>

        public string Value

        {

            get

            {

                // Zero is treated as no rating, so it is announced as unset instead of "Rating0".
                if (Rating.Value != 0)

                {

                    double s = Math.Round(Rating.Value, 2);

                    // Round to two places, so 3.456 is read as "Rating3.46"; the number is
                    // formatted in the current culture and is appended with no separator.
                    return "Rating" + s.ToString();

                }

                else

                {

                    return "Rating unset";

                }

            }

        }



        protected override object GetPatternCore(Microsoft.UI.Xaml.Automation.Peers.PatternInterface patternInterface)

        {

            // The peer answers for Value only, since the only interface it implements
            // is IValueProvider.
            if (patternInterface == Microsoft.UI.Xaml.Automation.Peers.PatternInterface.Value)

            {

                return this;

            }

            return base.GetPatternCore(patternInterface);

        }



        protected override string GetNameCore()

        {

            // A name set through AutomationProperties wins, then the control's Name, then the
            // fixed word "Rating".
            string nameCore = base.GetNameCore();

            if (!string.IsNullOrEmpty(nameCore))

            {

                return nameCore;

            }

            if (Rating != null && !String.IsNullOrEmpty(Rating.Name))

            {

                return Rating.Name;

            }

            else

            {

                return "Rating";

            }

        }



        public void SetValue(string value)

        {

            double s = 0.0;

            // Parsing uses the current culture, so "2.5" may fail where the decimal mark is a
            // comma; unparsable input throws rather than leaving the value unchanged.
            if (double.TryParse(value, out s))

            {

                this.Rating.Value = s;

            }

            else

            {

                throw new System.InvalidOperationException("Given string is not successfully parsed to double");

            }

        }



        /// <summary>

        /// Get the current value changed event and gets the event args.

        /// </summary>

        internal virtual void RaiseValueChangedEvent()

        {

            // A nonzero value is announced as the value text followed by "of" and the item count,
            // e.g. "Rating3of5"; zero announces only "Rating unset".
            if (Rating.Value != 0)

            {

                RaiseNotificationEvent(Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationKind.Other,

                Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationProcessing.All,

                Value.ToString(CultureInfo.CurrentCulture) + "of" + Rating.Items.Count.ToString(),

                "Rating Value Change");

            }

            else

            {

                RaiseNotificationEvent(Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationKind.Other,

                Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationProcessing.All,

                Value.ToString(CultureInfo.CurrentCulture),

                "Rating Value Change");

            }

        }



        #endregion

    }

}
