using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class TokenItemAutomationPeer : FrameworkElementAutomationPeer
    {
        /// <summary>
        /// to initialize the token item.
        /// </summary>
        private TokenItem tokenItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenItemAutomationPeer"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public TokenItemAutomationPeer(TokenItem control) : base(control)
        {
            // Kept so the name and notifications can read the token's selected item.
            this.tokenItem = control;
        }
        /// <summary>
        /// Gets the control type for the GetAutomationControlTypeCore element.
        /// </summary>
        /// <returns> The <see cref="AutomationControlType" /> enumeration value.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.ListItem;
        }
        /// <summary>
        /// Gets the element that implement a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface" /> enumeration.</param>
        /// <returns>An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null</returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // Claims SelectionItem and returns this, but the class does not implement
            // ISelectionItemProvider.
            if (patternInterface == PatternInterface.SelectionItem)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the name of the control.
        /// </summary>
        /// <returns>
        /// Control name as a string.
        /// </returns>
        protected override string GetNameCore()
        {
            string name = base.GetNameCore();
            if (this.tokenItem.SelectedItem != null)
            {
                // When the token has a selected item, its text replaces any explicit automation
                // name.
                name = this.tokenItem.SelectedItem.Text;
            }

            return name;
        }
        /// <summary>
        /// Returns the class name for this automation peer.
        /// </summary>
        /// <returns> A string that contains the automation control class name.</returns>
        protected override string GetClassNameCore()
        {
            return "TokenItem";
        }
        /// <summary>
        /// Method helps to notify the screen reader on the Token Item Selection.
        /// </summary>
        internal void OnTokenItemSelectionEvent()
        {
            if (this.tokenItem.SelectedItem != null)
            {
                var name = this.tokenItem.SelectedItem.Text;
                // CurrentThenMostRecent lets the current announcement finish before the newest one
                // is spoken.
                this.RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.CurrentThenMostRecent, name, "Selected Container Item");
            }
        }
    }
}
