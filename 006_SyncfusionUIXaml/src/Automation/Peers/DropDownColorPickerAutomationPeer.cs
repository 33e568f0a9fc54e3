using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class DropDownColorPickerAutomationPeer : FrameworkElementAutomationPeer, IExpandCollapseProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownColorPickerAutomationPeer" /> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public DropDownColorPickerAutomationPeer(SfDropDownColorPicker control) : base(control)
        {

        }
        /// <summary>
        /// Gets a value indicating whether the dropdown is open.
        /// </summary>
        public ExpandCollapseState ExpandCollapseState
        {
            // IsDropDownOpen is a method on the picker; a closed flyout reports Collapsed.
            get { return !DropDownColorPicker.IsDropDownOpen() ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded; }
        }
        /// <summary>
        /// Gets the drop down color picker.
        /// </summary>
        private SfDropDownColorPicker DropDownColorPicker
        {
            // Owner is the SfDropDownColorPicker passed to the constructor.
            get { return (SfDropDownColorPicker)Owner; }
        }
        /// <summary>
        /// Hides all child items of the element.
        /// </summary>
        public void Collapse()
        {
            // Closing goes through the picker's flyout, so ExpandCollapseState follows it.
            DropDownColorPicker.CloseFlyout();
        }
        /// <summary>
        /// Shows all child items of the element.
        /// </summary>
        public void Expand()
        {
            DropDownColorPicker.OpenFlyout();
        }
        /// <summary>
        /// Gets the element that implement a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface" /> enumeration.</param>
        /// <returns>An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null.</returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // Only ExpandCollapse is offered; the chosen color is not exposed through a Value
            // pattern.
            if (patternInterface == PatternInterface.ExpandCollapse)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the control type for the element that is associated with the automation peer.
        /// </summary>
        /// <returns><see cref="AutomationControlType.Custom"/> enumeration value.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            // Custom type, so GetLocalizedControlTypeCore supplies the name clients speak.
            return AutomationControlType.Custom;
        }
        /// <summary>
        /// Gets the name of the localized control type.
        /// </summary>
        /// <returns>The control name.</returns>
        protected override string GetLocalizedControlTypeCore()
        {
            return "dropdown color picker";
        }
    }
}
