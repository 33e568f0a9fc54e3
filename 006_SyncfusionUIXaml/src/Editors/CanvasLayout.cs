namespace Syncfusion.UI.Xaml.Editors
{
    using Microsoft.UI.Xaml.Controls;

    /// <summary>
    /// Represents the custom layout.
    /// </summary>
    internal class CanvasLayout : NonVirtualizingLayout
    {
        /// <summary>
        /// Measures the size required to arrange child controls.
        /// </summary>
        /// <param name="context">Virtualizing layout context object that provides layout state and methods.</param>
        /// <param name="availableSize">The available size that was given.</param>
        /// <returns>Desired Size.</returns>
        protected override Windows.Foundation.Size MeasureOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size availableSize)
        {
            // Every child must be a GradientStopThumb or the cast throws; each thumb is measured
            // against the full available size.
            foreach (var item in context.Children)
            {
                ((GradientStopThumb)item).Measure(availableSize);
            }

            // The layout asks for no space of its own, so the host sets the track size and the
            // thumbs are only placed within it.
            return new Windows.Foundation.Size(0, 0);
        }

        /// <summary>
        /// Arranges all child controls within a given layout size for the NonVirtualizingLayout.
        /// </summary>
        /// <param name="context">Layout context object that provides layout state and methods.</param>
        /// <param name="finalSize">The final size that was determined by the parent control.</param>
        /// <returns>Size that the panel requires.</returns>
        protected override Windows.Foundation.Size ArrangeOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size finalSize)
        {
            // Offset is a fraction from 0 to 1 of the usable track width.
            foreach (GradientStopThumb item in context.Children)
            {
                var measuredSize = item.DesiredSize.Width;
                var offsetHeight = item.DesiredSize.Height;
                // The usable width is the track width minus the thumb width, so a thumb at offset
                // 1 ends flush with the right edge. Example: width 200 and thumb 20 give 180, so
                // offset 0.5 puts the left edge at 90.
                var total = finalSize.Width - measuredSize;

                // Each thumb is centred vertically on the track at its desired size.
                item.Arrange(new Windows.Foundation.Rect(item.Offset * total, (finalSize.Height / 2) - (offsetHeight / 2), item.DesiredSize.Width, item.DesiredSize.Height));
            }

            return finalSize;
        }
    }
}
