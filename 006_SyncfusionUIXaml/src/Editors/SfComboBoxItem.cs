using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The container of an item in the drop-down list of a <see cref="SfComboBox"/>.
    /// </summary>
    public class SfComboBoxItem : ListViewItem
    {
        public SfComboBoxItem()
        {
            this.DefaultStyleKey = typeof(SfComboBoxItem);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new Syncfusion.UI.Xaml.Automation.Peers.ComboBoxItemAutomationPeer(this);
        }
    }
}
