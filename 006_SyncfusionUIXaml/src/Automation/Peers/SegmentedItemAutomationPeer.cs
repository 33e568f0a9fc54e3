/*
 * Exposes one segment of a segmented control to UI Automation as a selectable list item. Selection
 * requests from clients are carried out by writing the parent control's SelectedItem, while the
 * selected state is read from the item's own IsSelected. The parent is looked up through the
 * item's ParentControl each time it is needed, and SelectionContainer hands out the parent's peer
 * so clients can move from the item to the list.
 */
using Microsoft.UI.Xaml;

using Microsoft.UI.Xaml.Automation.Provider;

using Syncfusion.UI.Xaml.Editors;



namespace Syncfusion.UI.Xaml.Automation.Peers

{
    public class SegmentedItemAutomationPeer : Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer, Microsoft.UI.Xaml.Automation.Provider.ISelectionItemProvider

    {

        /// <summary>

        ///  Defines the SegmentedItem

        /// </summary>

        SfSegmentedItem? segmentedItem;



        public SegmentedItemAutomationPeer(SfSegmentedItem control) : base(control)

        {

            // Cached once; it is null only when the owner is not an SfSegmentedItem.
            this.segmentedItem = (this.Owner as SfSegmentedItem);

        }

        public bool IsSelected

        {

            get { return this.segmentedItem != null && this.segmentedItem.IsSelected; }

        }



        public Microsoft.UI.Xaml.Automation.Provider.IRawElementProviderSimple SelectionContainer

        {

            // Null when the item has no parent control or no peer could be created for that
            // parent.
            get

            {

                if (this.SegmentedControl != null)

                {

                    var peer = Microsoft.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer.CreatePeerForElement(this.SegmentedControl);

                    if (peer != null)

                        return this.ProviderFromPeer(peer);

                }

                return null;

            }

        }



        private SfSegmentedControl? SegmentedControl

        {

            get

            {

                if (this.segmentedItem != null)

                {

                    return this.segmentedItem.ParentControl;

                }

                return null;

            }

        }

        protected override string GetNameCore()

        {

            string name = base.GetNameCore();

            // Content becomes the name only when it is a string, so an item with element content
            // and no automation name stays unnamed.
            if (string.IsNullOrEmpty(name) && this.segmentedItem.Content is string)

            {

                name = this.segmentedItem.Content.ToString();

            }

            return name;

        }



        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationControlType GetAutomationControlTypeCore()

        {

            return Microsoft.UI.Xaml.Automation.Peers.AutomationControlType.ListItem;

        }



        protected override object GetPatternCore(Microsoft.UI.Xaml.Automation.Peers.PatternInterface patternInterface)

        {

            if (patternInterface == Microsoft.UI.Xaml.Automation.Peers.PatternInterface.SelectionItem)

                return this;

            return base.GetPatternCore(patternInterface);

        }



        public void AddToSelection()

        {

            // Only writes SelectedItem when the item is not already selected and is
            // enabled.
            if (this.SegmentedControl != null && this.segmentedItem.IsEnabled && !this.segmentedItem.IsSelected)

            {

                this.SegmentedControl.SelectedItem = this.segmentedItem;

            }

        }



        public void RemoveFromSelection()

        {

            // Clears the whole control's selection, not only this item, and only when this item is
            // selected.
            if (this.SegmentedControl != null && this.segmentedItem.IsEnabled && this.segmentedItem.IsSelected)

            {

                this.SegmentedControl.SelectedItem = null;

            }

        }



        /// <summary>
        /// Unlike AddToSelection, this writes SelectedItem even when the item is already selected.
        /// </summary>
        public void Select()

        {

            if (this.segmentedItem.IsEnabled && this.SegmentedControl != null)

            {

                this.SegmentedControl.SelectedItem = this.segmentedItem;

            }

        }

    }

}
