using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a layout that displays the colors in a grid.
    /// </summary>
	public class ColorGrid : NonVirtualizingLayout
    {        
        /// <summary>
        /// Identifies the ColorShadesSpacing property of the ColorGrid instances.
        /// </summary>
        public static readonly DependencyProperty ColorShadesSpacingProperty =
            DependencyProperty.Register("ColorShadesSpacing", typeof(double), typeof(ColorGrid), new PropertyMetadata(8.0, OnColorShadesSpacingChanged));

        /// <summary>
        /// Uniform two pixel margin on every side; measure subtracts and adds these per column, so
        /// changing it shifts both the item size and the desired width.
        /// </summary>
        private Thickness itemMargin = new Thickness(2.0);

        /// <summary>
        /// Column count used to wrap children into rows; the palette overwrites it before each
        /// rebuild, and it must stay above zero because both passes divide the child count by it.
        /// </summary>
        internal int MaximunColumn
        {
            get; set;
        } = 10;

        private int ColorItemSize { get; set; }= 32;

        /// <summary>
        /// Gets or sets the color shades spacing.
        /// </summary>
        public double ColorShadesSpacing
        {
            get { return (double)GetValue(ColorShadesSpacingProperty); }
            set { SetValue(ColorShadesSpacingProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGrid"/> class.
        /// </summary>
        public ColorGrid()
        {
        }        

        /// <summary>
		/// Provides the behavior for the Measure pass.
		/// </summary>
		/// <param name="context">Measure pass for measuring the layout.</param>
		/// <param name="availableSize">Available size that the parent element can give to the child elements.</param>
		/// <returns>The desired size of this element in the layout.</returns>
		protected override Size MeasureOverride(NonVirtualizingLayoutContext context, Size availableSize)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            int column = MaximunColumn;
            // With unbounded width the grid assumes every column at the default item size, e.g. 10
            // columns times 32 gives 320.
            double width = double.IsInfinity(availableSize.Width) ? column * ColorItemSize : availableSize.Width;

            // Rounded-up division: 25 children in 10 columns gives 3 rows, so a partial last row
            // is counted.
            int row = (context.Children.Count + column - 1) / column;
            if (row == 0 && context.Children.Count > 0)
            {
                row = 1;
            }

            width -= (column * (itemMargin.Left + itemMargin.Right));

            double itemSize;
            // Once a child has been measured wider than 10 its width is reused, keeping measure
            // consistent with the size the items actually report.
            if (context.Children.Count > 0 && context.Children[0].DesiredSize.Width > 10)
            {
                itemSize = context.Children[0].DesiredSize.Width;
            }
            else
            {
                // Fallback item size from the width left after margins, floored and forced even,
                // e.g. 360 minus 40 is 320, divided by 10 is 32.
                itemSize = width / column;
                itemSize = Math.Floor(itemSize);
                itemSize = (itemSize % 2 == 0) ? itemSize : itemSize - 1;
            }

            var height = ColorShadesSpacing > 0 ? ColorShadesSpacing : 0;
            // Extra shade spacing is reserved only for a six row grid, which is one base row plus
            // five shade rows; other row counts get no gap.
            if (row != 6)
            {
                height = 0;
            }

            // Desired size counts margins on both axes, e.g. 10 columns of 32 plus 4 gives 360
            // wide, and 6 rows give 216 plus the spacing.
            return new Size(column * (itemSize + itemMargin.Left + itemMargin.Right), row * (itemSize + itemMargin.Top + itemMargin.Bottom) + height);
        }

        /// <summary>
        /// Provides the behavior for the Arrange layout pass.
        /// </summary>
        /// <param name="context">Arrange pass for arranging the layout.</param>
        /// <param name="finalSize">The final area within the parent that this element should use to arrange itself and its children.</param>
        /// <returns>The actual size that is used after the element is arranged in layout.</returns>
        protected override Size ArrangeOverride(NonVirtualizingLayoutContext context, Size finalSize)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            int column = MaximunColumn;
            int row = context.Children.Count / column;

            bool colorSpace = true;
            bool colorExtraSpace = true;

            // Row count picks the spacing mode; only six rows turn on both flags, so the gap is
            // applied only there, and any count not listed keeps both flags true.
            if (row == 6)
            {
                colorSpace = true;
                colorExtraSpace = true;
            }
            else if (row == 5)
            {
                colorSpace = false;
                colorExtraSpace = true;
            }
            else if (row == 1)
            {
                colorSpace = true;
                colorExtraSpace = false;
            }

            double itemSize;
            if (context.Children.Count > 0 && context.Children[0].DesiredSize.Width > 10)
            {
                itemSize = context.Children[0].DesiredSize.Width;
            }
            else
            {
                // Fallback here divides the full final width by the column count without
                // subtracting margins, so it can differ from the size measure computed.
                itemSize = finalSize.Width / MaximunColumn;
                itemSize = Math.Floor(itemSize);
                itemSize = (itemSize % 2 == 0) ? itemSize : itemSize - 1;
            }

            int columnCount = 0, rowCount = 0;
            // The cast assumes every child of this layout is a ColorItem; any other element type
            // throws during arrange.
            foreach (ColorItem color in context.Children)
            {
                // Wraps to a new row after MaximunColumn items, laying children out row by row in
                // source order.
                if (columnCount == MaximunColumn)
                {
                    columnCount = 0;
                    rowCount++;
                }
                double space = 0;
                // The spacing is added to every row after the first, separating the base colours
                // from the block of shades below them.
                if (colorSpace && colorExtraSpace && rowCount > 0)
                {
                    space = ColorShadesSpacing > 0 ? ColorShadesSpacing : 0;
                }

                // Positions advance by item size only, so the margin reserved in measure is not
                // applied between arranged items.
                color.Arrange(new Rect(itemSize * columnCount, itemSize * rowCount + space, itemSize, itemSize));

                columnCount++;
            }
            return finalSize;
        }

        /// <summary>
        /// A spacing change affects desired height, so a new measure pass is requested.
        /// </summary>
        private static void OnColorShadesSpacingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as ColorGrid)?.InvalidateMeasure();
        }
    }
}
