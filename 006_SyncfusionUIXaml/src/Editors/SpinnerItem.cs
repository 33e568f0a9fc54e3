using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Automation.Peers;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// One shown item of a spinner wheel. The <see cref="SpinnerItemsPanel"/> creates, places (through the
    /// item's <see cref="TranslateTransform"/>) and reuses the items; tapping one turns it to the centre.
    /// </summary>
    public class SpinnerItem : ContentControl, IDisposable
    {
        public SpinnerItem()
        {
            this.DefaultStyleKey = typeof(SpinnerItem);
            this.RenderTransform = new TranslateTransform();
            this.Tapped += this.OnTapped;
            this.PointerExited += this.OnPointerExited;
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Index of the item in the column's items.
        /// </summary>
        internal int LogicalIndex { get; set; } = -1;

        /// <summary>
        /// Index of this element among the panel's children.
        /// </summary>
        internal int VisualIndex { get; set; } = -1;

        /// <summary>
        /// Set on the extra elements of a column that does not loop and has fewer items than rows; they are
        /// never selected.
        /// </summary>
        internal bool IsSameItemRepeatedInView { get; set; }

        /// <summary>
        /// Set on a blacked-out item that can still be turned to (it is shown disabled).
        /// </summary>
        internal bool AllowNavigationOnBlackout { get; set; }

        public void Dispose()
        {
            this.Tapped -= this.OnTapped;
            this.PointerExited -= this.OnPointerExited;
            GC.SuppressFinalize(this);
        }

        internal void MoveTappedItemToCenter(double tappedPosition, SpinnerItem item, bool canNavigateDisabledItem)
        {
            (VisualTreeHelper.GetParent(this) as SpinnerItemsPanel)?.MoveTappedItemToCenter(tappedPosition, item, canNavigateDisabledItem);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new SpinnerItemAutomationPeer(this);
        }

        private void OnTapped(object sender, TappedRoutedEventArgs e)
        {
            if (!this.IsSameItemRepeatedInView)
            {
                this.MoveTappedItemToCenter(0, this, this.AllowNavigationOnBlackout);
            }
        }

        private void OnPointerExited(object sender, PointerRoutedEventArgs e)
        {
            if (this.IsEnabled && !this.AllowNavigationOnBlackout)
            {
                VisualStateManager.GoToState(this, this.IsSelected ? "Selected" : "Normal", false);
            }
        }
    }
}
