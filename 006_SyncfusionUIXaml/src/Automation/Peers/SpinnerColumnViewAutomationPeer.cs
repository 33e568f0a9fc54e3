/*
 * Exposes one column of a spinner to UI Automation as a custom element whose name and automation
 * id come from the column's Header text. Both lookups fall back to the base peer's values when no
 * column is assigned or the header text is empty.
 */
using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Automation.Peers

{

    /// <summary>
    /// Represents the class that will provide support for exposing the spinner column view, which consists of a list of spinner items.
    /// </summary>
    public class SpinnerColumnViewAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
    {

        public SpinnerColumnViewAutomationPeer(SpinnerColumnView control) : base (control)
        {
        }

        /// <summary>

        /// Gets the SpinnerColumnView

        /// </summary>

        private SpinnerColumnView SpinnerColumnView => (SpinnerColumnView)this.Owner;
        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.Custom;

        }

        protected override string GetNameCore()

        {

            if (this.SpinnerColumnView.Column == null)

            {

                return base.GetAutomationIdCore();

            }

            else

            {

                // The header is converted with ToString, so a non-string header contributes its
                // ToString text as the name.
                string? column = this.SpinnerColumnView.Column.Header.ToString();

                if (!string.IsNullOrEmpty(column))

                {

                    return column;

                }

                else

                {

                    return base.GetNameCore();

                }

            }

        }

        /// <summary>
        /// The id appends a fixed suffix to the header text, so a header of "Hour" gives
        /// "HourSpinnerColumnView".
        /// </summary>
        protected override string GetAutomationIdCore()

        {

            if (this.SpinnerColumnView.Column == null)

            {

                return base.GetAutomationIdCore();

            }

            else

            {

                string? column = this.SpinnerColumnView.Column.Header.ToString();

                if (!string.IsNullOrEmpty(column))

                {

                    return column + "SpinnerColumnView";

                }

                else

                {

                    return base.GetAutomationIdCore();

                }

            }

        }

        /// <summary>
        /// Gives the Custom control type a readable type name.
        /// </summary>
        protected override string GetLocalizedControlTypeCore()

        {

            return "spinner column view";

        }
    }
}
