using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;
using Syncfusion.UI.Xaml.Core;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    /// Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class ComboBoxItemAutomationPeer : FrameworkElementAutomationPeer, ISelectionItemProvider
    {
        /// <summary>
        /// The combo box
        /// </summary>
        private SfComboBox? comboBox;
        /// <summary>
        /// The combo box item
        /// </summary>
        private SfComboBoxItem comboBoxItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxItemAutomationPeer"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public ComboBoxItemAutomationPeer(SfComboBoxItem control) : base(control)
        {
            // The owning combo box is looked up once, here, so an item not yet in the visual tree
            // keeps a null combo box for the life of this peer.
            comboBoxItem = control;
            comboBox = VisualTree.FindAscendant(comboBoxItem,typeof(SfComboBox)) as SfComboBox;
        }
        /// <summary>
        /// Returns the class name for this automation peer.
        /// </summary>
        /// <returns> A string that contains the automation control class name.</returns>
        protected override string GetClassNameCore()
        {
            return "SfComboBoxItem";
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
            if (patternInterface == PatternInterface.SelectionItem)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Value used to determine whether the element belongs to a multiple selection.
        /// </summary>
        public bool IsSelected
        {
            // Reads the container's own flag, which may differ from the combo box's selected items
            // until UpdateSelection runs.
            get { return this.comboBoxItem.IsSelected; }
        }
        /// <summary>
        /// Provides access to the parent element.
        /// </summary>
        public IRawElementProviderSimple? SelectionContainer
        {
            get
            {
                if (comboBox != null)
                {
                    // The selection container is the drop-down list, not the combo box; null is
                    // returned if no peer can be made for it.
                    var peer = FrameworkElementAutomationPeer.CreatePeerForElement(comboBox.DropDownListHost as SfListView);
                    if (peer != null)
                    {
                        return ProviderFromPeer(peer);
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Performs the add to selection.
        /// </summary>
        public void AddToSelection()
        {
            // Setting the flag comes first, because UpdateSelection acts on the container's
            // current state.
            comboBoxItem.IsSelected = true;
            UpdateSelection();
        }
        /// <summary>
        /// Performs the remove from selection.
        /// </summary>
        public void RemoveFromSelection()
        {
            // Removal is ignored in single mode, so one item always stays selected there.
            if (comboBox != null && comboBox.SelectionMode == ComboBoxSelectionMode.Multiple)
            {
                comboBoxItem.IsSelected = false;
            }
        }
        /// <summary>
        /// Performs the selection.
        /// </summary>
        public void Select()
        {
            if (comboBox?.SelectedItems != null && comboBox.SelectionMode == ComboBoxSelectionMode.Multiple)
            {
                // In multiple mode Select replaces the selection; earlier items are cleared before
                // this item is marked.
                comboBox.SelectedItems.Clear();
            }
            comboBoxItem.IsSelected = true;
            UpdateSelection();
        }

        /// <summary>
        /// Updates the selection.
        /// </summary>
        private void UpdateSelection()
        {
            // Committing happens only while the drop-down is open; with it closed only the
            // container flag changes.
            if (comboBox != null && comboBox.IsDropDownOpen)
            {
                if (comboBox.SelectionMode == ComboBoxSelectionMode.Single ||
                    (comboBox.IsEditable && comboBox.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Token))
                {
                    // This goes through the same path as a pointer click on the item, so the
                    // commit matches what a mouse click does.
                    comboBox.UpdateSelectionOnItemPointerClick(this.comboBoxItem);
                }
            }
        }
    }
}
