using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Automation.Peers;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// A selected item shown as a token in a multi-selection editor; its text is the template part "SelectedItem".
    /// </summary>
    public class TokenItem : ContentControl
    {
        public TokenItem()
        {
            this.DefaultStyleKey = typeof(TokenItem);
        }

        internal TextBlock SelectedItem { get; set; }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.SelectedItem = this.GetTemplateChild("SelectedItem") as TextBlock;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new TokenItemAutomationPeer(this);
        }
    }
}
