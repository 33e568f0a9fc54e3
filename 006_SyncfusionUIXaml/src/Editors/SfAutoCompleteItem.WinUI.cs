using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Automation.Peers;
using System.ComponentModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a control that contains an Item in a <see cref="SfAutoComplete"/> control.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public class SfAutoCompleteItem : ListViewItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SfAutoCompleteItem"/> class.
        /// </summary>
        public SfAutoCompleteItem()
        {
            // Points the templating system at the SfAutoCompleteItem default style instead of the
            // ListViewItem one, so the item picks up its own template rather than the base list
            // item look.
            DefaultStyleKey = typeof(SfAutoCompleteItem);
        }

        /// <summary>
        /// Return an instance of AutoCompleteItemAutomationPeer which provides UI automation support for SfAutoCompleteItem
        /// </summary>
        /// <returns>The automation peer for this item.</returns>
        protected override Microsoft.UI.Xaml.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            // Supplies a custom peer so UI automation clients see auto-complete items through
            // AutoCompleteItemAutomationPeer rather than the stock list item peer.
            return new AutoCompleteItemAutomationPeer(this);
        }
    }
}
