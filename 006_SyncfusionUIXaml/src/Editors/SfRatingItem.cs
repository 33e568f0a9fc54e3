/*
 * Draws one symbol of a rating control and turns pointer input over it into the owner's Value.
 * Each item has a rated path, an unrated path and a mouse-over path. The visible fraction of the
 * rated or mouse-over path is kept as a ratio and applied as a clip rectangle, which grows from
 * the left when horizontal and from the bottom when vertical. OnApplyTemplate finds the template
 * parts and then refreshes the fill, the styles and any custom template. Pointer moves paint a
 * preview up to the hovered item, pointer exit restores the states, and release writes
 * Rating.Value and raises the owner's value-changed event. When an item template selector is set,
 * the path preview is skipped and templated content is shown instead.
 */
using System;
using System.Globalization;
using Windows.Foundation;

using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a class for <see cref="SfRating"/> item.
    /// </summary>
    public class SfRatingItem : SelectorItem
    {
        /// <summary>
        /// Identifies the <see cref="Rating"/> dependency property.
        /// </summary>
        internal static readonly DependencyProperty RatingProperty =
            DependencyProperty.Register("Rating", typeof(SfRating), typeof(SfRatingItem), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="RatedItemStyle"/> dependency property.
        /// </summary>
        internal static readonly DependencyProperty RatedItemStyleProperty =
            DependencyProperty.Register("RatedItemStyle", typeof(Style), typeof(SfRatingItem), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="UnratedItemStyle"/> dependency property.
        /// </summary>
        internal static readonly DependencyProperty UnratedItemStyleProperty =
            DependencyProperty.Register("UnratedItemStyle", typeof(Style), typeof(SfRatingItem), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="ToolTipContent"/> dependency property.
        /// </summary>
        internal static readonly DependencyProperty ToolTipContentProperty =
            DependencyProperty.Register("ToolTipContent", typeof(string), typeof(SfRatingItem), new PropertyMetadata(null));
        /// <summary>
        /// Template parts looked up by name in OnApplyTemplate; each stays null if the template has
        /// no part with that name.
        /// </summary>
        Path ratedPath;
        Path unratedPath;
        Path mouseOverPath;
        Border defaultView;
        ContentPresenter customView;
        /// <summary>
        /// Share of the rated path shown for the committed value, from 0 to 1. UpdateRatedValue
        /// sets it and ClipRatingItem reads it.
        /// </summary>
        double ratedRatioVisible;
        /// <summary>
        /// Share of a mouse-over path shown while hovering. OnPointerMoved sets it on the hovered
        /// item once for each item it visits.
        /// </summary>
        double mouseOverRatioVisible;
        TextBlock? textBlock;
        Popup? toolTipPopup;
        ContentPresenter? ratingContent;
        /// <summary>
        /// The item whose mouse-over path ClipRatingItem(true) clips. OnPointerMoved points it at
        /// each previewed item in turn.
        /// </summary>
        SfRatingItem? mouseOverItem;

        /// <summary>
        /// Gets or sets a value indicating associated <see cref="SfRating"/> instance.
        /// </summary>
        internal SfRating Rating
        {
            get { return (SfRating)GetValue(RatingProperty); }
            set { SetValue(RatingProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating Rated item style.
        /// </summary>
        internal Style RatedItemStyle
        {
            get { return (Style)GetValue(RatedItemStyleProperty); }
            set { SetValue(RatedItemStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating Unrated item style.
        /// </summary>
        internal Style UnratedItemStyle
        {
            get { return (Style)GetValue(UnratedItemStyleProperty); }
            set { SetValue(UnratedItemStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating tooltip content.
        /// </summary>
        internal string ToolTipContent
        {
            get { return (string)GetValue(ToolTipContentProperty); }
            set { SetValue(ToolTipContentProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfRatingItem" /> class.
        /// </summary>
        public SfRatingItem()
        {
            DefaultStyleKey = typeof(SfRatingItem);
        }

        /// <inheritdoc/>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ratedPath = GetTemplateChild("RatedPath") as Path;
            unratedPath = GetTemplateChild("UnratedPath") as Path;
            mouseOverPath = GetTemplateChild("MouseOverPath") as Path;
            defaultView = GetTemplateChild("DefaultViewContainer") as Border;
            customView = GetTemplateChild("CustomViewContainer") as ContentPresenter;
            textBlock = GetTemplateChild("PART_TextBlock") as TextBlock;
            toolTipPopup = GetTemplateChild("PART_Popup") as Popup;
            ratingContent = GetTemplateChild("RatingContent") as ContentPresenter;
            UpdateRatedValue();
            UpdateRatedItemStyle();
            UpdateContentTemplate();
        }

        /// <inheritdoc/>
        protected override void OnPointerMoved(PointerRoutedEventArgs e)
        {
            base.OnPointerMoved(e);
            int hoveringIndex = Rating.Items.IndexOf(this);
            Point pointerPosition = e.GetCurrentPoint(defaultView).Position;
            // In vertical layout the position is flipped so it grows from the bottom of the
            // symbol: with ItemSize 40, a Y of 10 gives 30.
            double currentPoint = IsHorizontal() ? pointerPosition.X : Rating.ItemSize - pointerPosition.Y;

            if (!Rating.IsReadOnly && Rating.ItemTemplateSelector == null)
            {
                for (int i = 0; i < Rating.Items.Count; i++)
                {
                    double closestValue = 0.0;
                    var item = Rating.Items[i];

                    // Items up to and including the hovered one get a preview. Later items hide
                    // their rated path so the committed value does not show through.
                    if (i <= hoveringIndex)
                    {
                        switch (Rating.Precision)
                        {
                            case RatingPrecision.Full:
                                mouseOverRatioVisible = 1;
                                closestValue = hoveringIndex + 1.0;
                                break;

                            // Over the left half of the hovered item, a half symbol is previewed.
                            // Example: width 40, hovering index 2 at X 10 shows items 0 and 1 in
                            // full, item 2 at 0.5, and a tooltip value of 2.5. The right half
                            // gives 3.
                            case RatingPrecision.Half:
                                bool isLeftStateHover = currentPoint < defaultView.Width / 2;
                                if (isLeftStateHover)
                                {
                                    mouseOverRatioVisible = i < hoveringIndex ? 1 : (i == hoveringIndex ? 0.5 : mouseOverRatioVisible);
                                }
                                else
                                {
                                    mouseOverRatioVisible = 1;
                                }
                                closestValue = isLeftStateHover ? ((hoveringIndex + 1.0) - 0.5) : (hoveringIndex + 1.0);
                                break;

                            // Earlier items show in full and the hovered item shows currentPoint /
                            // ItemSize of its path. With ItemSize 40, hovering index 1 at 30 gives
                            // a ratio of 0.75 and a value of 1.75.
                            case RatingPrecision.Exact:
                                mouseOverRatioVisible = i >= hoveringIndex ? (i == hoveringIndex ? currentPoint / Rating.ItemSize : (i < hoveringIndex ? 1 : (i == hoveringIndex ? 0.5 : mouseOverRatioVisible))) : 1;
                                closestValue = hoveringIndex + currentPoint / Rating.ItemSize;
                                break;
                        }

                        mouseOverItem = item;
                        // The previewed value is formatted with ToolTipFormat, or with "0.##" when
                        // that is empty, in the current culture. With "0.##", a value of 3 shows
                        // as "3".
                        string toolTipFormat = string.IsNullOrEmpty(Rating.ToolTipFormat) ? "0.##" : Rating.ToolTipFormat;
                        ToolTipContent = closestValue.ToString(toolTipFormat, CultureInfo.CurrentCulture);
                        // Clips mouseOverItem's mouse-over path to the ratio held on this item,
                        // then moves that item to the MouseOver state.
                        ClipRatingItem(true);
                        VisualStateManager.GoToState(item, "MouseOver", true);
                    }
                    else
                        item.ratedPath.Opacity = 0;
                }
            }
            if (Rating.EnableToolTip && !Rating.IsReadOnly && Rating.ItemTemplateSelector == null)
            {
                toolTipPopup!.IsOpen = true;
                // Horizontally the popup is centred above the item, 25 up: with ItemSize 40 and
                // text width 20 the offset is 10. Vertically it sits to the left and is centred on
                // the item's height.
                toolTipPopup.HorizontalOffset = IsHorizontal() ? Rating.ItemSize / 2 - textBlock!.ActualWidth / 2 : -(Rating.ItemSize / 2 + (textBlock!.ActualWidth - 10));
                toolTipPopup.VerticalOffset = IsHorizontal() ? -25 : Rating.ItemSize / 2 - textBlock.ActualHeight / 2;
                if (Content != null)
                {
                    // When the item has content, the vertical offset is replaced by one based on
                    // the content presenter's size.
                    toolTipPopup.VerticalOffset = IsHorizontal() ? -(ratingContent!.ActualHeight / 2) : Rating.ItemSize / 2 + ratingContent.ActualWidth;
                }
            }
        }

        /// <inheritdoc/>
        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            base.OnPointerExited(e);
            if (!Rating.IsReadOnly && Rating.ItemTemplateSelector == null)
            {
                var pointerOverIndex = Rating.Items.IndexOf(this);
                for (int i = 0; i < Rating.Items.Count; i++)
                {
                    var item = Rating.Items[i];
                    // States are reset by position: items before the one being left show Rated,
                    // and it and later items show Normal.
                    if (i < pointerOverIndex)
                        VisualStateManager.GoToState(item, "Rated", true);
                    else
                        VisualStateManager.GoToState(item, "Normal", true);
                }
            }
            if (Rating.EnableToolTip && Rating.ItemTemplateSelector == null)
            {
                // Closing does not check IsReadOnly, while opening does.
                toolTipPopup!.IsOpen = false;
            }
        }

        /// <inheritdoc/>
        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            base.OnPointerReleased(e);
            // Read-only controls ignore the release entirely, so no value-changed event is raised.
            if (!Rating.IsReadOnly)
            {
                if (Rating.ItemTemplateSelector == null)
                {
                    var index = Rating.Items.IndexOf(this);
                    var item = Rating.Items[index];

                    var currentPoint = e.GetCurrentPoint(defaultView).Position;
                    // This position is not flipped; the Half and Exact cases handle vertical
                    // layout themselves.
                    var currentPosition = IsHorizontal() ? currentPoint.X : currentPoint.Y;
                    switch (Rating.Precision)
                    {
                        case RatingPrecision.Full:
                            // Releasing on the already-selected top item clears the value to 0
                            // when IsClearEnabled is true. With Value 3, releasing on index 2
                            // gives 0 and releasing on index 1 gives 2.
                            if ((IsSelected && (index + 1) == Rating.Value) && Rating.IsClearEnabled == true)
                                Rating.Value = 0.0;
                            else
                                Rating.Value = index + 1;
                            break;
                        case RatingPrecision.Half:
                            for (int i = 0; i <= index; i++)
                            {
                                if (i == index)
                                {
                                    // Only the last loop pass assigns a value. Horizontally the
                                    // right half selects the whole item; vertically, where Y grows
                                    // downward, the upper half does. Width 40: X 30 on index 1
                                    // gives 2, and X 10 gives 1.5.
                                    bool selectsWholeItem = IsHorizontal() ? currentPosition > defaultView.Width / 2 : currentPosition < defaultView.Width / 2;
                                    if (selectsWholeItem)
                                    {
                                        Rating.Value = index + 1;
                                    }
                                    else
                                    {
                                        Rating.Value = index + 0.5;
                                    }
                                }
                            }
                            break;
                        case RatingPrecision.Exact:
                            // The width is split into tenths. With width 40 each tenth is 4, so X
                            // 26 on index 2 gives partPosition 6.5 and a Value of 2.65.
                            // Vertically, Y 26 gives 2 + (1 - 0.65) = 2.35. The final pass
                            // overwrites the index written by earlier passes while item is
                            // non-null.
                            var itemSize = defaultView.Width / 10;
                            var partPosition = currentPosition / itemSize;
                            for (int i = 0; i <= index; i++)
                            {
                                if (item != null && i == index)
                                {
                                    Rating.Value = IsHorizontal() ? index + partPosition * 0.1 : index + (1 - partPosition * 0.1);
                                }
                                else
                                {
                                    Rating.Value = index;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Templated items select whole items only, clear with the same rule as Full
                    // precision, and then refresh their templates.
                    var currentIndex = Rating.Items.IndexOf(this);
                    if (Rating.IsClearEnabled == true && (currentIndex + 1) == Rating.Value && IsSelected == true)
                        Rating.Value = 0.0;
                    else
                    {
                        Rating.Value = currentIndex + 1;
                    }
                    UpdateContentTemplate();
                }
                // Raised after every release on an editable control, whatever value was written.
                Rating.RaiseValueChangedEvent();
            }
        }

        /// <summary>
        /// Derives this item's fill ratio, selection and visual state from Rating.Value, falling
        /// back to PlaceholderValue when Value is 0.
        /// </summary>
        internal void UpdateRatedValue()
        {
            if (Rating != null && ratedPath != null && unratedPath != null)
            {
                double value = Rating.Value == 0 ? Rating.PlaceholderValue : Rating.Value;
                int index = Rating.Items.IndexOf(this);
                var floor = Math.Floor(value);
                // part is the fractional part: 3.4 gives floor 3 and part 0.4. Below 1, floor is 0
                // and part is the value itself, which avoids value % 0 (that gives NaN).
                var part = floor == 0 ? value : value % floor;

                switch (Rating.Precision)
                {
                    case RatingPrecision.Full:
                        // Math.Round rounds halves to even, so 2.5 rounds to 2 and fills items 0
                        // and 1, while 3.5 rounds to 4.
                        ratedRatioVisible = index < Math.Round(value) ? 1 : 0;
                        ratedPath.Visibility = Visibility.Visible;
                        break;
                    case RatingPrecision.Half:
                        // Any fraction snaps to 0.5: 2.3 and 2.8 both give part 0.5. Whole values
                        // give 0. Below 1, only exactly 0.5 keeps 0.5; for example, 0.3 gives 0.
                        if ((floor == 0 || value % floor == 0) && value != 0.5)
                            part = 0;
                        else
                            part = 0.5;
                        // The item at index floor gets the fraction, earlier items get 1 and later
                        // items get 0.
                        ratedRatioVisible = index == floor ? part : index < floor ? 1 : 0;
                        ratedPath.Visibility = Visibility.Visible;
                        break;
                    case RatingPrecision.Exact:
                        ratedRatioVisible = index == floor ? part : index < floor ? 1 : 0;
                        ratedPath.Visibility = Visibility.Visible;
                        break;
                }

                // Selection uses the unrounded value. With 2.5, item 2 is selected and Rated even
                // though Full precision leaves it unfilled.
                if (index < value)
                {
                    IsSelected = true;
                    VisualStateManager.GoToState(this, "Rated", true);
                }
                else
                {
                    IsSelected = false;
                    VisualStateManager.GoToState(this, "Normal", true);
                }
                if (ratedRatioVisible >= 0 && ratedRatioVisible <= 1)
                    ClipRatingItem();
                // The path view is shown; UpdateContentTemplate swaps this when a selector is set.
                if (customView != null && defaultView != null)
                {
                    customView.Visibility = Visibility.Collapsed;
                    defaultView.Visibility = Visibility.Visible;
                }
                UpdateRatedItemStyle();
            }
        }

        /// <summary>
        /// Clips either this item's rated path (committed value) or mouseOverItem's mouse-over path
        /// (preview). Example: ItemSize 40, padding 4 on each side, stroke 2 and ratio 0.5 give
        /// ratedWidth = (40 - 7) * 0.5 = 16.5. A ratedHeight of 33 gives a verticalClipPoint of
        /// 16.5, so the vertical fill rises from the bottom.
        /// </summary>
        internal void ClipRatingItem(bool isPointerMoved = false)
        {
            if (ratedPath != null && mouseOverPath != null)
            {
                var currentItem = isPointerMoved ? mouseOverItem!.mouseOverPath : ratedPath;
                var currentRatio = isPointerMoved ? mouseOverRatioVisible : ratedRatioVisible;
                var padding = defaultView.Padding;

                var ratedWidth = (Rating.ItemSize - (padding.Left + padding.Right - currentItem.StrokeThickness / 2)) * currentRatio;
                var ratedHeight = Rating.ItemSize - (padding.Top + padding.Bottom - currentItem.StrokeThickness / 2);
                var verticalClipPoint = ratedHeight - (ratedHeight * currentRatio);

                currentItem.Clip = new RectangleGeometry { Rect = IsHorizontal() ? new Rect(0, 0, ratedWidth, Rating.ItemSize) : new Rect(0, verticalClipPoint, Rating.ItemSize, Rating.ItemSize) };
            }
        }

        /// <summary>
        /// Styles come from the owner when set, otherwise from resources defined on the template
        /// paths. A Value of 0 uses the placeholder style and the cleared mouse-over style. When
        /// the item is disabled, or Rating is null, the disabled and default unrated styles are
        /// used.
        /// </summary>
        internal void UpdateRatedItemStyle()
        {
            if (Rating != null && IsEnabled == true)
            {
                if (ratedPath != null && unratedPath != null)
                {
                    if (Rating.Value == 0)
                    {
                        RatedItemStyle = ratedPath.Resources["PlaceHolderStyle"] as Style;
                    }
                    else
                    {
                        RatedItemStyle = Rating.RatedItemStyle != null ? Rating.RatedItemStyle : ratedPath.Resources["DefaultRatedStyle"] as Style;
                    }

                    UnratedItemStyle = Rating.UnratedItemStyle != null ? Rating.UnratedItemStyle : unratedPath.Resources["DefaultUnratedStyle"] as Style;
                    mouseOverPath.Style = Rating.Value != 0 ? mouseOverPath.Resources["RatingItemSelectedStateMouseOverStyle"] as Style : mouseOverPath.Resources["RatingItemClearedStateMouseOverStyle"] as Style;
                }
            }
            else
            {
                RatedItemStyle = ratedPath.Resources["DisabledStyle"] as Style;
                UnratedItemStyle = unratedPath.Resources["DefaultUnratedStyle"] as Style;
            }
        }

        internal void UpdateContentTemplate()
        {
            if (Rating != null && Rating.ItemTemplateSelector != null && customView != null && defaultView != null)
            {
                // Selection across all items is updated first, so it is current when
                // SelectTemplate receives this item and the owner.
                for (int i = 0; i < Rating.Items.Count; i++)
                {
                    var item = Rating.Items[i];
                    if (i < Rating.Value)
                        item.IsSelected = true;
                    else
                    {
                        item.IsSelected = false;
                    }
                }
                ContentTemplate = Rating.ItemTemplateSelector.SelectTemplate(this, Rating);
                customView.Visibility = Visibility.Visible;
                defaultView.Visibility = Visibility.Collapsed;
                // Templated content replaces the path view and the rating content presenter.
                ratingContent!.Visibility = Visibility.Collapsed;
            }
        }

        internal void UpdatePointerExit()
        {
            // Falls back to PlaceholderValue when Value is 0, as UpdateRatedValue does. Only the
            // state is restored; clip ratios are left unchanged.
            double value = Rating.Value == 0 ? Rating.PlaceholderValue : Rating.Value;
            // Uses "less than", so only items whose index is below the value are shown
            // as rated.
            if (Rating.Items.IndexOf(this) < value)
            {
                VisualStateManager.GoToState(this, "Rated", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "Normal", true);
            }
        }

        /// <summary>
        /// Orientation is read from the owner on every call, so every geometry choice follows the
        /// current Rating.Orientation.
        /// </summary>
        bool IsHorizontal()
        {
            return Rating.Orientation == Orientation.Horizontal;
        }
    }
}
