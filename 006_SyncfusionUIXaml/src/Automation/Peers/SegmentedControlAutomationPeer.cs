/*
 * Exposes a segmented control to UI Automation as a single-selection list. It answers the
 * Selection pattern with itself and reports that exactly one item may and must be selected. It
 * resolves the control's SelectedItem to the automation provider of the matching SfSegmentedItem.
 * SegmentedItemAutomationPeer points back here through its SelectionContainer, so the two peers
 * describe the selection from both sides.
 */
using System;

using System.Collections.Generic;

using System.Linq;



using Syncfusion.UI.Xaml.Editors;



namespace Syncfusion.UI.Xaml.Automation.Peers

{
    public class SegmentedControlAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer, Microsoft.UI.Xaml.Automation.Provider.ISelectionProvider

    {

        public SegmentedControlAutomationPeer(SfSegmentedControl control) : base(control)

        {

        }



        /// <summary>

        /// Get property value of AutomationControlType  and  return List 

        /// </summary> 

        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            // Reported as List so clients treat the segments, whose peers report ListItem, as its
            // entries.
            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.List;

        }

        public bool CanSelectMultiple

        {

            get { return false; }

        }



        public bool IsSelectionRequired

        {

            get { return true; }

        }



        protected override object GetPatternCore(Microsoft.UI.Xaml.Automation.Peers.PatternInterface patternInterface)

        {

            // Only the Selection pattern is served by this peer; every other request falls through
            // to the base peer.
            if (patternInterface == Microsoft.UI.Xaml.Automation.Peers.PatternInterface.Selection)

            {

                return this;

            }

            return base.GetPatternCore(patternInterface);

        }



        /// <summary>
        /// The name is fixed and never consults the base name, so an automation name set on the
        /// control is not reported.
        /// </summary>
        protected override string GetNameCore()

        {

            return "Segmented Control";

        }



        /// <summary>
        /// Returns an empty array when the owner is not an SfSegmentedControl or the selected item
        /// cannot be mapped to a peer, and otherwise a one-element array.
        /// </summary>
        public Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple[] GetSelection()

        {

            var segmentedControl = (this.Owner as SfSegmentedControl);

            List<Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple> result = new List<Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple>();

            if (segmentedControl != null)

            {

                var segmentedItem = GetSelectedItemAutomationPeer(segmentedControl.SelectedItem);

                if (segmentedItem != null)

                {

                    result.Add(segmentedItem);

                }

            }

            return result.ToArray();



        }

        private Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple GetSelectedItemAutomationPeer(Object selectedItem)

        {

            Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple result = null;

            SfSegmentedItem? item = null;

            // SelectedItem may be the item container itself or a data object; a data object is
            // mapped to its container through GetSegmentedItem.
            if (selectedItem is SfSegmentedItem)

            {

                item = selectedItem as SfSegmentedItem;

            }

            else

            {

                item = (this.Owner as SfSegmentedControl).GetSegmentedItem(selectedItem);

            }

            if (item != null)

            {

                Microsoft.UI.Xaml.Automation.Peers.AutomationPeer itemPeer = Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer.CreatePeerForElement(item);

                if (itemPeer != null)

                {

                    return ProviderFromPeer(itemPeer);

                }

            }

            return result;

        }

    }

}
