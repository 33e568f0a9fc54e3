using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Astral.WinUI.Helpers
{
    /// <summary>
    /// Handlers that XAML styles bind with x:Bind.
    /// </summary>
    public static class StyleEventHandlers
    {
        /// <summary>
        /// The close button of CustomTeachingTipStyle: closes the teaching tip it sits in.
        /// </summary>
        public static void PopupCloseButton_Click(object sender, RoutedEventArgs e)
        {
            var element = sender as DependencyObject;
            while (element != null && element is not TeachingTip)
            {
                element = VisualTreeHelper.GetParent(element);
            }

            if (element is TeachingTip tip)
            {
                tip.IsOpen = false;
            }
        }
    }
}
