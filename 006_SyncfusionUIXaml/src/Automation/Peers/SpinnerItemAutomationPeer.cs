/*
 * Exposes a single spinner entry to UI Automation as an invokable custom element. Invoking it asks
 * the item to move itself to the centre of its spinner. Its name is taken from the bound data when
 * no automation name is set.
 */
using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Automation.Peers

{

    /// <summary>
    /// Represents an <see cref="SpinnerItemAutomationPeer"/> class that will provide support for exposing an property of spinner items.
    /// </summary>
    public class SpinnerItemAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer, Microsoft.UI.Xaml.Automation.Provider.IInvokeProvider
    {

        

        public SpinnerItemAutomationPeer(SpinnerItem control) : base (control)

        {

        }

        /// <summary>

        /// Gets the SpinnerItem

        /// </summary>

        private SpinnerItem SpinnerItem => (SpinnerItem)this.Owner;

        /// <summary>

        /// To Select the Item.

        /// </summary>

        public void Invoke()

        {

            SpinnerItem.MoveTappedItemToCenter(0, SpinnerItem, false);

        }


        protected override object GetPatternCore(Microsoft.UI.Xaml.Automation.Peers.PatternInterface patternInterface)

        {

            if (patternInterface == Microsoft.UI.Xaml.Automation.Peers.PatternInterface.Invoke)

            {

                return this;

            }

            return base.GetPatternCore(patternInterface);

        }

        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.Custom;

        }


        protected override string GetNameCore()

        {

            // The data-derived name is used only when the base name is empty and a DataContext
            // exists; otherwise the base name is returned unchanged.
            if (string.IsNullOrEmpty(base.GetNameCore()) && this.SpinnerItem != null && this.SpinnerItem?.DataContext != null)

            {

                var dateTimeFieldSpinnerItem = this.SpinnerItem?.DataContext as DateTimeFieldItemInfo;

                var spinnerItem = this.SpinnerItem?.DataContext as ISpinnerItemInfo;

                // DateTimeFieldItemInfo is checked first, so its DisplayText wins when the
                // DataContext is of that type; a DataContext of neither type falls through to the
                // base name.
                if (dateTimeFieldSpinnerItem != null)

                {

                    return dateTimeFieldSpinnerItem.DisplayText.ToString();

                }

                else if (spinnerItem != null)

                {

                    return spinnerItem.Item.ToString();

                }

            }

            return base.GetNameCore();

        }

        protected override string GetLocalizedControlTypeCore()

        {

            return "spinner item";

        }
    }
}
