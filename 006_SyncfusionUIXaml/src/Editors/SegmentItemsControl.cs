/*
 * Generates the item containers for a segmented control. Each new SfSegmentedItem gets a reference
 * to the SfSegmentedControl that hosts this items control, which is found by walking up the visual
 * tree when the container is created.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a class <see cref="SegmentItemsControl"/> that implement the ItemsControl of SfSegmentedControl.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SegmentItemsControl : ItemsControl
    {
        /// <inheritdoc/>
        protected override DependencyObject GetContainerForItemOverride()
        {
            SfSegmentedControl? segment = null;
            segment = GetParent(this) as SfSegmentedControl;
            return new SfSegmentedItem()
            {
                ParentControl = segment
            };
        }

        /// <summary>
        /// Climbs one visual parent per call until it reaches an SfSegmentedControl and returns
        /// that element. The element passed in is never tested itself; only its ancestors are.
        /// </summary>
        DependencyObject GetParent(DependencyObject dependencyObject)
        {
            dependencyObject = VisualTreeHelper.GetParent(dependencyObject);
            if (!(dependencyObject is SfSegmentedControl))
            {
                dependencyObject = GetParent(dependencyObject);
            }
            return dependencyObject;
        }
    }
}
