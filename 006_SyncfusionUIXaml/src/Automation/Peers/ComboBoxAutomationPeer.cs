using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Syncfusion.UI.Xaml.Editors;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.Core;
namespace Syncfusion.UI.Xaml.Automation.Peers
{
    /// <summary>
    ///  Exposes types and members that implement the infrastructure for accessibility through computer technology client programs. This allows the UI Automation framework to access the control.
    /// </summary>
    public class ComboBoxAutomationPeer : FrameworkElementAutomationPeer, IExpandCollapseProvider, ISelectionProvider, IValueProvider
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="ComboBoxAutomationPeer"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        public ComboBoxAutomationPeer(SfComboBox control) : base(control)
        {

        }

        /// <summary>
        /// Gets combobox
        /// </summary>
        private SfComboBox ComboBox
        {
            // Owner is the SfComboBox passed to the constructor, so this cast holds for the life
            // of the peer.
            get { return (SfComboBox)Owner; }
        }

        /// <summary>
        /// Gets a value indicating whether the dropdown is open.
        /// </summary>
        public ExpandCollapseState ExpandCollapseState
        {
            // Only the drop-down flag decides the state; this peer never reports a partially
            // expanded state.
            get { return !ComboBox.IsDropDownOpen ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded; }
        }
        /// <summary>
        /// Gets the value indicating whether the combo box is multi selection enabled.
        /// </summary>
        public bool CanSelectMultiple
        {
            // Clients see multiple selection only in Multiple mode; any other mode reports single
            // selection.
            get { return ComboBox.SelectionMode == ComboBoxSelectionMode.Multiple; }
        }
        /// <summary>
        /// Gets a value indicating whether a selection is required.
        /// </summary>
        public bool IsSelectionRequired
        {
            // This returns true whatever the selection mode or item count, including when nothing
            // is selected.
            get { return true; }
        }
        /// <summary>
        /// Gets a value indicating whether the control is read only.
        /// </summary>
        public bool IsReadOnly
        {
            // A disabled combo box is reported as read only; editability plays no part here.
            get { return !ComboBox.IsEnabled; }
        }
        /// <summary>
        /// Gets the value host.
        /// </summary>
        string IValueProvider.Value
        {
            // The text is whatever the combo box builds from its current selection, so it follows
            // SelectedItem or SelectedItems.
            get { return ComboBox.GetValueBasedOnSelectedItem(); }
        }
        /// <summary>
        ///  Sets the value.
        /// </summary>
        /// <param name="value">The value.</param>
        public void SetValue(string value)
        {
            // The text is first matched to an item, and the result may be null when nothing
            // matches.
            var selectedItem = ComboBox.GetValidItem(value);
            if (ComboBox.SelectionMode == ComboBoxSelectionMode.Single)
            {
                // In single mode an unmatched value sets SelectedItem to null, which clears the
                // selection.
                ComboBox.SelectedItem = selectedItem;
            }
            else
            {
                if (ComboBox.SelectedItems != null)
                {
                    // In multiple mode the value replaces the whole selection, so earlier items
                    // are removed even when nothing matches.
                    ComboBox.SelectedItems.Clear();
                    if (selectedItem != null)
                    {
                        ComboBox.SelectedItems.Add(selectedItem);
                    }
                }
            }
        }
        /// <summary>
        /// Gets all the child elements that are currently selected.
        /// </summary>
        /// <returns>
        /// The IRawElementProviderSimple for get selections.
        /// </returns>
        public IRawElementProviderSimple[] GetSelection()
        {
            // When nothing is selected, or no peer can be made, the result is an empty array, not
            // null.
            var peers = new List<IRawElementProviderSimple>();
            {
                if (ComboBox.SelectionMode == ComboBoxSelectionMode.Single)
                {
                    var peer = GetSelectedItemAutomationPeer(ComboBox?.SelectedItem);
                    if (peer != null)
                    {
                        peers.Add(peer);
                    }
                }
                else if (ComboBox.SelectedItems != null)
                {
                    foreach (var item in ComboBox.SelectedItems)
                    {
                        var peer = GetSelectedItemAutomationPeer(item);
                        if (peer != null)
                        {
                            peers.Add(peer);
                        }
                    }
                }
            }
            return peers.ToArray();
        }
        /// <summary>
        /// Shows all child items of the element.
        /// </summary>
        public void Expand()
        {
            ComboBox.IsDropDownOpen = true;
        }
        /// <summary>
        /// Hides all child items of the element.
        /// </summary>
        public void Collapse()
        {
            ComboBox.IsDropDownOpen = false;
        }
        /// <summary>
        /// Gets the control type for the GetAutomationControlTypeCore element.
        /// </summary>
        /// <returns>The <see cref="AutomationControlType.ComboBox"/> enumeration value.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            //returning the controltype as Combobox as the class is derived from framework element automation peer
            return AutomationControlType.ComboBox;
        }
        /// <summary>
        /// Gets the element property that implement a supported pattern.
        /// </summary>
        /// <param name="patternInterface">A value from the <see cref="PatternInterface"/> enumeration.</param>
        /// <returns>An object that is cast as the provider of the specified pattern if the method of the derived <see cref="AutomationPeer" /> class is studied. An instance of a derived object exposes the element. Otherwise, this method can return null</returns>
        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // ExpandCollapse, Value and Selection are always offered.
            if (patternInterface == PatternInterface.ExpandCollapse || patternInterface == PatternInterface.Value || patternInterface == PatternInterface.Selection)
            {
                return this;
            }
            return base.GetPatternCore(patternInterface);
        }
        /// <summary>
        /// Gets the name of the control.
        /// </summary>
        /// <returns>Control name as a string.</returns>
        protected override string GetNameCore()
        {
            // An explicit automation name wins; the header is used only when that name is null or
            // empty.
            var value = base.GetNameCore();
            if (string.IsNullOrEmpty(value) && ComboBox != null)
            {
                // Only a string header is used; any other header content leaves the name
                // unchanged.
                var header = ComboBox.Header as string;

                if (header != null)
                {
                    value = (string.IsNullOrEmpty(header) ? value : header);
                }
            }
            return value;
        }
        /// <summary>
        /// Returns the class name for this automation peer.
        /// </summary>
        /// <returns> A string that contains the automation control class name.</returns>
        protected override string GetClassNameCore()
        {
            return "SfComboBox";
        }
        /// <summary>
        /// Raises the expand and collapse event.
        /// </summary>
        internal void RaiseExpandCollpaseEvent()
        {
            // These fixed English words are spoken as they are and are not taken from localized
            // resources.
            var localizedString = ComboBox.IsDropDownOpen ? "Expanded" : "Collapsed";
            RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, localizedString, "ComboBox Expand State");
        }
        /// <summary>
        /// Raises the selected item changed event.
        /// </summary>
        internal void RaiseSelectedItemChangedEvent()
        {
            if (ComboBox.SelectedItem != null)
            {
                string value = ComboBox.GetMemberValue(ComboBox.SelectedItem);
                if (value != null)
                {
                    // The member value is joined to "Selected" with no space between them, so
                    // "Red" is announced as "RedSelected".
                    RaiseNotificationEvent(AutomationNotificationKind.Other, AutomationNotificationProcessing.MostRecent, value + "Selected", "Selected Item Change");
                }
            }
        }

        /// <summary>
        /// Gets the selected item automation peer.
        /// </summary>
        /// <param name="selectedItem">Selected item.</param>
        /// <returns>The selected item automation peer.</returns>
        private IRawElementProviderSimple GetSelectedItemAutomationPeer(object? selectedItem)
        {
            // This stays null and is returned only when no peer can be created for the item.
            IRawElementProviderSimple? automationPeerSelected = null;
            SfComboBoxItem? comboBoxItem = null;
            // The item may itself be a container, in which case it is used as it is.
            if (selectedItem is SfComboBoxItem)
            {
                comboBoxItem = selectedItem as SfComboBoxItem;
            }
            else if (ComboBox.DropDownListHost != null)
            {
                // Otherwise the drop-down list is asked for the realized container of the data
                // item, which can be null when it is not realized.
                comboBoxItem = ComboBox.DropDownListHost.ContainerFromItem(selectedItem) as SfComboBoxItem;
            }
            if (comboBoxItem == null)
            {
                //  for multiselection display restored item wont exist in drop down list
                comboBoxItem = new SfComboBoxItem();
                // A detached item holding the item's display text stands in so that the selection
                // still has a peer.
                comboBoxItem.Content = ComboBox.GetMemberValue(selectedItem);
            }
            if (comboBoxItem != null)
            {
                var automationPeerItems = FrameworkElementAutomationPeer.CreatePeerForElement(comboBoxItem);
                if (automationPeerItems != null)
                {
                    return ProviderFromPeer(automationPeerItems);
                }
            }
            return automationPeerSelected;
        }
    }
}
