using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Automation.Peers

{

    /// <summary>
    /// Represents the class that will provide support for exposing the spinner panel, which consists of a list of spinner items.
    /// </summary>
    public class SpinnerViewAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
    {

        public SpinnerViewAutomationPeer(SpinnerView control) : base (control)
        {
        }

        /// <summary>

        /// Gets the SpinnerView

        /// </summary>

        private SpinnerView Spinner => (SpinnerView)this.Owner;



        /// <summary>

        /// Raise the notification event Selectionchanged.

        /// </summary>

        internal virtual void RaiseSelectionChangedEvent(string value)

        {

            // MostRecent processing lets a newer selection announcement replace one still queued.
            RaiseNotificationEvent(Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationKind.Other,

            Microsoft.UI.Xaml.Automation.Peers.AutomationNotificationProcessing.MostRecent,

            this.GetName() + "Selection Changed" + value,

            "Selection Item Change");

        }



        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.Spinner;

        }

        protected override string GetLocalizedControlTypeCore()

        {

            return "spinner";

        }
    }
}
