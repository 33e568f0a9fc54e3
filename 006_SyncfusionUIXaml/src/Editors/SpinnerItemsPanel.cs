/*
 * Implements a vertical spinner column as a panel that keeps a small fixed pool of SpinnerItem
 * children, one more than can be shown, and recycles them as the column scrolls. A single
 * CenterOffset value records how far the content has moved. UpdatePositionOfItem turns that value
 * into a TranslateTransform on each child, wrapping children that scroll past one end round to the
 * other, and rebinds each on-screen slot to the source index it now shows. Two parallel lists map
 * each slot, top to bottom, to a child index and to a source index. Drags change the offset
 * directly and taps animate it with a storyboard; on release, the item at the vertical middle
 * becomes the column's SelectedIndex. Items are built in MeasureOverride once a SpinnerView
 * ancestor exists and the panel has a height, and after a rebuild the next arrange pass centres
 * the selection.
 */
using System;
using System.Linq;
using Syncfusion.UI.Xaml.Core;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.System;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace Syncfusion.UI.Xaml.Editors
{
    public class SpinnerItemsPanel : Panel, IDisposable
    {
        /// <summary>
        /// Registered as a dependency property so the storyboard can animate it by the name
        /// "CenterOffset". The change callback only repositions items while CanAnimateItem is set.
        /// </summary>
        private static readonly DependencyProperty CenterOffsetProperty = DependencyProperty.Register(
            nameof(CenterOffset), typeof(double), typeof(SpinnerItemsPanel), new PropertyMetadata(0.0, OnCenterOffsetChanged));
        /// <summary>
        /// Child index of the selected item, -1 until one is chosen. It is paired with the source
        /// index so that only one child is marked selected when two children show the same source
        /// item.
        /// </summary>
        private int visualSelectedIndex = -1;

        /// <summary>
        /// Child indices in screen order: entry i is the child drawn in slot i, counting from the
        /// top. ApplyTransformToItems rebuilds it on every reposition, with one entry per child.
        /// </summary>
        private List<int> visualIndexChain;

        /// <summary>
        /// Source index shown in slot i, parallel to visualIndexChain. Entry 0 is the top slot and
        /// is the reference point for offset calculations.
        /// </summary>
        private List<int> logicalIndexChain;

        /// <summary>
        /// The animation and storyboard are created by HookEvent when the panel loads and released
        /// by UnHookEvent; while they are null, AnimatePanel does nothing.
        /// </summary>
        private DoubleAnimation panelAnimation;

        private Storyboard storyboard;

        /// <summary>
        /// Set whenever the pool is built or rebuilt so that the next ArrangeOverride recentres the
        /// selected item; ArrangeOverride also flips it on each pass.
        /// </summary>
        private bool canArrangeItem;

        public SpinnerItemsPanel()
        {
            visualIndexChain = new List<int>();
            logicalIndexChain = new List<int>();
            // Only vertical translation plus inertia is enabled, so a flick keeps raising
            // ManipulationDelta after the finger lifts.
            ManipulationMode = ManipulationModes.TranslateY | ManipulationModes.TranslateInertia;
            // Events are hooked on Loaded and released on Unloaded, so the storyboard exists only
            // between the two.
            Loaded += OnSpinnerPanelLoaded;
            Unloaded += OnSpinnerPanelUnloaded;
        }

        internal SpinnerColumnView ColumnView { get; set; }

        /// <summary>
        /// True while a drag or an offset animation is running. While it is set, the source-index
        /// centring call returns at once, hover states are skipped, and CenterOffset changes
        /// reposition the items through the change callback.
        /// </summary>
        internal bool CanAnimateItem { get; set; }

        private double CenterOffset
        {
            get
            {
                return (double)GetValue(CenterOffsetProperty);
            }

            set
            {
                SetValue(CenterOffsetProperty, value);
            }
        }

        /// <summary>
        /// Taken unclamped from the column, unlike the width. Every slot is assumed to be this tall
        /// when offsets are turned into slot numbers.
        /// </summary>
        private double ActualItemHeight
        {
            get { return ColumnView.Column.ItemHeight; }
        }

        /// <summary>
        /// Clamps the column's ItemWidth into [MinItemWidth, MaxItemWidth]; for example, 30 with a
        /// minimum of 50 gives 50. A NaN ItemWidth fails both comparisons and is returned as NaN,
        /// which MeasureOverride and CreatePickerItems test for.
        /// </summary>
        private double ActualItemWidth
        {
            get
            {
                if (ColumnView.Column.ItemWidth < ColumnView.Column.MinItemWidth)
                {
                    return ColumnView.Column.MinItemWidth;
                }

                if (ColumnView.Column.ItemWidth > ColumnView.Column.MaxItemWidth)
                {
                    return ColumnView.Column.MaxItemWidth;
                }

                return ColumnView.Column.ItemWidth;
            }
        }

        /// <summary>
        /// Also removes the Loaded handler, so a disposed panel does not rebuild its items if it is
        /// loaded again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With validateMeasure true, discards every item and resets the offset, then invalidates
        /// measure so MeasureOverride builds a fresh pool and the following arrange recentres the
        /// selection. With false, keeps the items and only recentres the current SelectedIndex,
        /// forcing a reposition even when the offset would not change.
        /// </summary>
        internal void RefreshPanel(bool validateMeasure)
        {
            if (validateMeasure)
            {
                // A running animation would keep writing CenterOffset into a panel whose items are
                // being removed; stopping it also clears CanAnimateItem.
                if (storyboard != null && storyboard.GetCurrentState() != ClockState.Stopped)
                {
                    StopAnimation();
                }

                foreach (SpinnerItem spinnerItem in Children)
                {
                    // Detaches the handler added in CreatePickerItems before the item is disposed.
                    spinnerItem.PointerEntered -= OnColumnItemPointerEntered;
                    spinnerItem.DataContext = null;
                    spinnerItem.Dispose();
                }

                Children.Clear();
                if (visualIndexChain != null)
                {
                    visualIndexChain.Clear();
                }

                if (logicalIndexChain != null)
                {
                    logicalIndexChain.Clear();
                }

                // Zero matches the new pool, in which slot i shows source index i modulo the
                // source count.
                CenterOffset = 0;

                if (validateMeasure)
                {
                    canArrangeItem = true;
                    InvalidateMeasure();
                }
            }
            else if (Children.Any())
            {
                MoveSelectedItemToCenter(ColumnView.Column.SelectedIndex, true);
            }
        }

        /// <summary>
        /// Centres the child that shows source index selectedIndex, without animation, and makes it
        /// the selection; the call is ignored while a drag or animation runs. If the index is not
        /// on screen, is shown only by a collapsed child, or canReuseItem is set, the items are
        /// first repositioned so the index lands in the middle slot, and then the child found there
        /// is centred and selected.
        /// </summary>
        internal void MoveSelectedItemToCenter(int selectedIndex, bool canReuseItem)
        {
            if (CanAnimateItem)
            {
                return;
            }

            // True when some slot currently shows the index; it is cleared below if a child
            // showing it is collapsed.
            bool notbreaked = logicalIndexChain.Contains(selectedIndex);

            foreach (SpinnerItem spinnerItem in Children)
            {
                if (spinnerItem.LogicalIndex == selectedIndex && spinnerItem.Visibility == Visibility.Collapsed)
                {
                    notbreaked = false;
                }
            }

            if (!notbreaked || canReuseItem)
            {
                // Offset that puts selectedIndex in the middle slot, measured from the source
                // index shown in the top slot.
                var tempoffset = CalculateOffset(selectedIndex, logicalIndexChain[0], true);
                UpdatePositionOfItem(tempoffset, false, canReuseItem);
                // Checked again because repositioning rebinds every slot.
                notbreaked = logicalIndexChain.Contains(selectedIndex);
            }

            if (notbreaked)
            {
                // This is the position of the index within the slot chain, not a source index.
                var logicalIndex = logicalIndexChain.IndexOf(selectedIndex);
                SpinnerItem spinnerItem = null;
                // With more children than source items, a source index can appear twice (3 items
                // in 6 slots show 0, 1, 2, 0, 1, 2), so the child that is not flagged as a repeat
                // is preferred.
                if (Children.Count > GetLogicalCount() && ColumnView.Column.SelectedIndex > -1)
                {
                    foreach (SpinnerItem item in Children)
                    {
                        if (!item.IsSameItemRepeatedInView && item.LogicalIndex == selectedIndex)
                        {
                            spinnerItem = Children[item.VisualIndex] as SpinnerItem;
                            break;
                        }
                    }
                }

                {
                    var visualIndex = visualIndexChain[logicalIndex];
                    // Otherwise the child drawn in the first slot that shows the index is used.
                    spinnerItem = spinnerItem == null ? Children[visualIndex] as SpinnerItem : spinnerItem;

                    // An already selected child stays where it is unless a reposition is forced.
                    if (!spinnerItem.IsSelected || canReuseItem)
                    {
                        MoveSelectedItemToCenter(false, spinnerItem, canReuseItem);
                    }

                    // Centring may rebind the child, so the selection is taken only if the child
                    // still shows the requested index.
                    if (spinnerItem.LogicalIndex == selectedIndex)
                    {
                        UpdateSelectedIndexFromItem(spinnerItem, false);
                    }

                    // Repositioning can move children into or out of the source range, so
                    // visibility is refreshed for every child; with looping this makes all of them
                    // visible.
                    foreach (SpinnerItem item in Children)
                    {
                        UpdateVisualStateForItems(item);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a tap: takes the given item, or the one under tappedPosition, animates it into
        /// the middle slot and selects it. Disabled items are ignored unless
        /// canNavigateDisabledItem is set, and a position over no item does nothing.
        /// </summary>
        internal void MoveTappedItemToCenter(double tappedPosition, SpinnerItem tappedItem, bool canNavigateDisabledItem)
        {
            tappedItem = tappedItem == null ? GetSpinnerItemFromOffset(tappedPosition) : tappedItem;
            if (tappedItem == null)
            {
                return;
            }

            // Either condition lets the item through.
            if (tappedItem.IsEnabled | canNavigateDisabledItem)
            {
                MoveSelectedItemToCenter(true, tappedItem, false);
                UpdateSelectedIndexFromItem(tappedItem, canNavigateDisabledItem);
            }
        }

        /// <summary>
        /// Gives the item that PageUp or PageDown should select, or null. Any other key leaves the
        /// index at -1 and returns null, as does a chain of fewer than two slots or an index
        /// outside the source.
        /// </summary>
        internal SpinnerItem FindNexItemToSelect(VirtualKey virtualKey)
        {
            if (logicalIndexChain == null || !logicalIndexChain.Any() || logicalIndexChain.Count == 1 || ColumnView == null)
            {
                return null;
            }

            int logicalIndex = -1;
            if (virtualKey == VirtualKey.PageUp || virtualKey == VirtualKey.PageDown)
            {
                // PageDown targets the second-to-last slot when there are more than two slots,
                // otherwise the last one; with 6 slots that is slot 4.
                int changeNavigationIndex = logicalIndexChain.Count > 2 ? 2 : 1;
                if (ColumnView.Column.ShouldLoop)
                {
                    // With looping, the target is the source index already shown in the target
                    // slot, which is the top slot for PageUp.
                    logicalIndex = virtualKey == VirtualKey.PageUp ? logicalIndexChain[0] : logicalIndexChain[logicalIndexChain.Count - changeNavigationIndex];
                }
                else
                {
                    // Without looping, the walk starts at slot 0 or at the target slot and moves
                    // toward the other end until it finds a visible child that still shows that
                    // slot's source index.
                    logicalIndex = virtualKey == VirtualKey.PageUp ? 0 : logicalIndexChain.Count - changeNavigationIndex;
                    for (int index = 0; index < Children.Count; index++)
                    {
                        if (visualIndexChain != null && !visualIndexChain.Any() && visualIndexChain.Count >= logicalIndex)
                        {
                            break;
                        }

                        var item = Children[visualIndexChain[logicalIndex]] as SpinnerItem;
                        if (item != null && item.LogicalIndex == logicalIndexChain[logicalIndex] && item.Visibility == Visibility.Visible)
                        {
                            logicalIndex = item.LogicalIndex;
                            break;
                        }

                        logicalIndex = virtualKey == VirtualKey.PageUp ? logicalIndex + 1 : logicalIndex - 1;
                    }
                }
            }

            // Only indices inside the source are accepted, and the first child showing the index
            // is returned.
            if ((logicalIndex < 0) || logicalIndex >= ColumnView.Column.ItemsSource.Count())
            {
                return null;
            }

            foreach (SpinnerItem item in Children)
            {
                if (item.LogicalIndex == logicalIndex)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the item pool the first time a SpinnerView ancestor is found and there are no
        /// children, measures each item, and reports a width when the available width is unbounded.
        /// Nothing is built while ActualHeight is still zero, so creation waits for a later measure
        /// pass.
        /// </summary>
        protected override Size MeasureOverride(Windows.Foundation.Size availableSize)
        {
            if (ColumnView == null)
            {
                return new Windows.Foundation.Size(0, 0);
            }

            SpinnerView spinnerView = this.ColumnView.FindAscendant<SpinnerView>();
            if (spinnerView != null && Children.Count == 0)
            {
                // With no height from the layout, the view or VisibleItemsCount, the panel asks
                // for five items; 40-pixel items give 200. If the panel then gets that height, a
                // later pass builds round(200 / 40) + 1 = 6 items.
                if (double.IsPositiveInfinity(availableSize.Height) && double.IsNaN(spinnerView.Height) && spinnerView.VisibleItemsCount <= 0)
                {
                    availableSize.Height = ActualItemHeight * 5;
                }

                this.CreatePickerItems(spinnerView);
            }

            foreach (var child in Children)
            {
                SpinnerItem spinnerItem = child as SpinnerItem;
                if (spinnerItem != null)
                {
                    spinnerItem.Measure(availableSize);
                }
            }

            // For an unbounded width, reports the item width, or, when that is NaN, the panel's
            // current width widened to the first child that is wider. The loop stops at that first
            // wider child, so a later child is not considered.
            if (double.IsPositiveInfinity(availableSize.Width))
            {
                if (double.IsNaN(this.ActualItemWidth))
                {
                    var actualWidth = 0.0;
                    actualWidth = this.ActualWidth > 0 ? this.ActualWidth : actualWidth;
                    foreach (var child in Children)
                    {
                        SpinnerItem spinnerItem = child as SpinnerItem;
                        if (spinnerItem != null)
                        {
                            if (actualWidth < spinnerItem.DesiredSize.Width)
                            {
                                actualWidth = spinnerItem.DesiredSize.Width;
                                break;
                            }
                        }
                    }

                    return new Windows.Foundation.Size(actualWidth, availableSize.Height);
                }
                else
                {
                    return new Windows.Foundation.Size(ActualItemWidth, availableSize.Height);
                }
            }
            else
            {
                // A bounded size is accepted whole, height included.
                return availableSize;
            }
        }

        /// <summary>
        /// Stacks the children top to bottom in child order; scrolling is done afterwards with
        /// render transforms, so this layout stays fixed. Passes on which canArrangeItem is set
        /// then recentre the selection.
        /// </summary>
        protected override Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            if (ColumnView == null)
            {
                return new Windows.Foundation.Size(0, 0);
            }

            double actualHeight = 0d;
            double itemHeight = this.ActualItemHeight;
            foreach (var child in Children)
            {
                SpinnerItem spinnerItem = child as SpinnerItem;
                if (spinnerItem != null)
                {
                    var rect = new Windows.Foundation.Rect(0, actualHeight, spinnerItem.DesiredSize.Width, spinnerItem.DesiredSize.Height);
                    if (spinnerItem.DesiredSize.Height != 0)
                    {
                        itemHeight = spinnerItem.DesiredSize.Height;
                    }

                    spinnerItem.Arrange(rect);
                    // A collapsed child measures zero high, so it still advances by the last
                    // non-zero height; this keeps every slot the same distance apart, which the
                    // transform arithmetic depends on.
                    actualHeight += spinnerItem.Visibility == Visibility.Collapsed ? itemHeight : spinnerItem.DesiredSize.Height;
                }
            }

            // The flag alternates: a pass that recentres clears it and the next pass sets it
            // again, so while children exist every second arrange recentres. Without a selection
            // nothing moves, but the flag is still cleared.
            if (Children.Count > 0 && this.canArrangeItem)
            {
                if (this.ColumnView.Column.SelectedIndex > -1)
                {
                    this.MoveSelectedItemToCenter(this.ColumnView.Column.SelectedIndex, false);
                }

                this.canArrangeItem = false;
            }
            else
            {
                this.canArrangeItem = true;
            }

            return finalSize;
        }

        /// <summary>
        /// Unhooking also refreshes the panel, which disposes every item. The same steps run
        /// whatever value disposing has.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            UnHookEvent();
            if (this.ColumnView != null)
            {
                this.ColumnView = null;
            }

            Loaded -= OnSpinnerPanelLoaded;
            Unloaded -= OnSpinnerPanelUnloaded;
        }

        /// <summary>
        /// While CanAnimateItem is set, each new value, whether from the storyboard or from a write
        /// inside UpdatePositionOfItem, repositions the items as an absolute offset; otherwise the
        /// callback does nothing.
        /// </summary>
        private static void OnCenterOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpinnerItemsPanel picker = d as SpinnerItemsPanel;
            if (picker != null && picker.CanAnimateItem)
            {
                picker.UpdatePositionOfItem((double)e.NewValue, false, false);
            }
        }

        /// <summary>
        /// The pool is built by the measure pass requested here; HookEvent has just cleared any
        /// earlier items.
        /// </summary>
        private void OnSpinnerPanelLoaded(object sender, RoutedEventArgs e)
        {
            this.HookEvent();
            InvalidateMeasure();
        }

        /// <summary>
        /// Unhooking clears all items and the storyboard, so a later Loaded starts from scratch.
        /// </summary>
        private void OnSpinnerPanelUnloaded(object sender, RoutedEventArgs e)
        {
            this.UnHookEvent();
        }

        /// <summary>
        /// Unhooks first so that a repeated Loaded does not attach handlers twice; this also clears
        /// the items, which the following measure rebuilds.
        /// </summary>
        private void HookEvent()
        {
            this.UnHookEvent();
            SizeChanged += OnSpinnerPanelSizeChanged;
            ManipulationStarted += OnSpinnerPanelManipulationStarted;
            ManipulationDelta += OnSpinnerPanelManipulationDelta;
            ManipulationCompleted += OnSpinnerPanelManipulationCompleted;
            this.CreateOffsetAnimation();
        }

        /// <summary>
        /// RefreshPanel runs first and stops any running storyboard before the storyboard's handler
        /// is removed and the reference dropped.
        /// </summary>
        private void UnHookEvent()
        {
            SizeChanged -= OnSpinnerPanelSizeChanged;
            ManipulationStarted -= OnSpinnerPanelManipulationStarted;
            ManipulationDelta -= OnSpinnerPanelManipulationDelta;
            ManipulationCompleted -= OnSpinnerPanelManipulationCompleted;

            this.RefreshPanel(true);
            if (panelAnimation != null)
            {
                panelAnimation = null;
            }

            if (storyboard != null)
            {
                this.StopAnimation();
                storyboard.Completed -= OnOffsetAnimationCompleted;
                storyboard.Children.Clear();
                storyboard = null;
            }
        }

        /// <summary>
        /// The slot count depends on the panel height, so a height change with a selection present
        /// rebuilds the pool; width changes are ignored.
        /// </summary>
        private void OnSpinnerPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ColumnView != null && ColumnView.Column != null && ColumnView.Column.SelectedIndex > -1)
            {
                if (e.PreviousSize.Height != e.NewSize.Height)
                {
                    this.RefreshPanel(true);
                }
            }
        }

        private void OnSpinnerPanelManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Stays set for the whole gesture, so the centring call and hover states keep out of
            // the way and CenterOffset changes move the items.
            this.CanAnimateItem = true;
        }

        private void OnSpinnerPanelManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            // Inertial deltas that arrive after CanAnimateItem has been cleared are dropped;
            // direct deltas always move the items.
            if (e == null || (e.IsInertial && !CanAnimateItem))
            {
                return;
            }

            var delta = e.Delta;
            // Translation.Y is the change since the last event, so it is added to the current
            // offset.
            this.UpdatePositionOfItem(delta.Translation.Y, true, false);
        }

        private void OnSpinnerPanelManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Cleared first because the centring call returns at once while it is set.
            this.CanAnimateItem = false;
            // Probes the vertical middle, for example y = 100 in a 200-pixel panel, for the item
            // that came to rest there.
            var tappedItem = this.GetSpinnerItemFromOffset(this.ActualHeight / 2);
            if (tappedItem != null && tappedItem.IsEnabled)
            {
                MoveSelectedItemToCenter(tappedItem.LogicalIndex, false);
            }
            else
            {
                // Otherwise the selection snaps back: children showing the current selection lose
                // their flag, so the centring call treats it as unselected and moves it back.
                foreach (SpinnerItem item in Children)
                {
                    if (item != null && item.LogicalIndex == this.ColumnView.Column.SelectedIndex)
                    {
                        item.IsSelected = false;
                    }
                }

                MoveSelectedItemToCenter(this.ColumnView.Column.SelectedIndex, false);
            }
        }

        /// <summary>
        /// Number of source items, counted with LINQ Count() on each call; 0 when the column view,
        /// column or source is missing.
        /// </summary>
        private int GetLogicalCount()
        {
            if (ColumnView != null && ColumnView.Column != null && ColumnView.Column.ItemsSource != null)
            {
                return ColumnView.Column.ItemsSource.Count();
            }

            return 0;
        }

        /// <summary>
        /// Builds the pool: one more item than fits in the view, each sized from the column and
        /// bound to source index slot mod count. Does nothing until the panel has a height and the
        /// source has items.
        /// </summary>
        private void CreatePickerItems(SpinnerView spinnerView)
        {
            int logicalCount = GetLogicalCount();
            if (ActualHeight == 0 || logicalCount <= 0)
            {
                return;
            }

            var visibleChildrenCount = 0;
            if (!double.IsNaN(spinnerView.Height))
            {
                // The visible count comes from the view's explicit height, then VisibleItemsCount,
                // then the panel height: 200 / 40 rounds to 5, giving 6 slots.
                visibleChildrenCount = (int)Math.Round(spinnerView.Height / ActualItemHeight) + 1;
            }
            else if (spinnerView.VisibleItemsCount > 0)
            {
                visibleChildrenCount = spinnerView.VisibleItemsCount + 1;
            }
            else
            {
                visibleChildrenCount = (int)Math.Round(ActualHeight / ActualItemHeight) + 1;
            }

            for (int index = 0; index < visibleChildrenCount; index++)
            {
                SpinnerItem columnItem = new SpinnerItem();
                columnItem.PointerEntered += OnColumnItemPointerEntered;

                if (!double.IsNaN(ActualItemWidth))
                {
                    // Items are never narrower than the panel.
                    columnItem.Width = ActualWidth > ActualItemWidth ? ActualWidth : ActualItemWidth;
                }

                if (!double.IsNaN(ActualItemHeight))
                {
                    columnItem.Height = ActualItemHeight;
                }

                var count = index;
                // Wraps so that every slot has a source index: 3 source items over 6 slots give 0,
                // 1, 2, 0, 1, 2.
                if (count >= logicalCount)
                {
                    count = count % logicalCount;
                }

                // Without looping, slots past the last source item are marked as repeats.
                // UpdateDataContext rebinds these every time and never sets their VisualIndex or
                // LogicalIndex.
                if (!ColumnView.Column.ShouldLoop && index > logicalCount - 1)
                {
                    columnItem.IsSameItemRepeatedInView = true;
                }
                else
                {
                    columnItem.IsSameItemRepeatedInView = false;
                }

                this.UpdateDataContext(columnItem, count, index, false);
                this.Children.Add(columnItem);
                this.visualIndexChain.Add(index);
                this.logicalIndexChain.Add(count);
            }

            // Makes the next arrange centre the selection on the new items.
            if (!canArrangeItem)
            {
                this.canArrangeItem = true;
            }
        }

        /// <summary>
        /// Applies hover states only when no drag or animation runs and the item is not
        /// AllowNavigationOnBlackout: PointerOver for an unselected item and SelectedPointerOver
        /// for a selected one.
        /// </summary>
        private void OnColumnItemPointerEntered(object sender, PointerRoutedEventArgs e)
        {
            SpinnerItem item = sender as SpinnerItem;

            if (!CanAnimateItem && !item.IsSelected && !item.AllowNavigationOnBlackout)
            {
                VisualStateManager.GoToState(item, "PointerOver", false);
                return;
            }

            if (!CanAnimateItem && item.IsSelected && !item.AllowNavigationOnBlackout)
            {
                VisualStateManager.GoToState(item, "SelectedPointerOver", false);
            }
        }

        /// <summary>
        /// One storyboard holding one animation targets this panel's CenterOffset by name.
        /// EnableDependentAnimation is needed because animating a custom dependency property runs
        /// on the UI thread, and such animations do not run without it.
        /// </summary>
        private void CreateOffsetAnimation()
        {
            this.storyboard = new Storyboard();
            storyboard.Completed += OnOffsetAnimationCompleted;
            this.panelAnimation = new DoubleAnimation();
            panelAnimation.EnableDependentAnimation = true;
            storyboard.Children.Add(panelAnimation);
            Storyboard.SetTarget(storyboard, this);
            Storyboard.SetTargetProperty(storyboard, "CenterOffset");
        }

        /// <summary>
        /// Animates CenterOffset over 0.1 seconds with an exponential ease in and out. Each frame
        /// reaches OnCenterOffsetChanged, which moves the items because the caller has set
        /// CanAnimateItem.
        /// </summary>
        private void AnimatePanel(double from, double to)
        {
            if (panelAnimation == null)
            {
                return;
            }

            ExponentialEase easingFunction = new ExponentialEase();
            easingFunction.EasingMode = EasingMode.EaseInOut;

            var time = TimeSpan.FromSeconds(0.1);
            this.panelAnimation.From = from;
            this.panelAnimation.To = to;
            this.panelAnimation.Duration = new Duration(time);
            this.panelAnimation.EasingFunction = easingFunction;
            storyboard.Begin();
        }

        /// <summary>
        /// Clears CanAnimateItem, then tells the ancestor SpinnerView that the move has finished.
        /// </summary>
        private void OnOffsetAnimationCompleted(object sender, object e)
        {
            StopAnimation();

            SpinnerView spinnerView = this.FindAscendant<SpinnerView>();
            if (spinnerView != null)
            {
                spinnerView.OnAnimationCompleted(this);
            }
        }

        /// <summary>
        /// Needs storyboard to be non-null; each caller checks it or runs from its Completed event.
        /// </summary>
        private void StopAnimation()
        {
            this.storyboard.Stop();
            this.CanAnimateItem = false;
        }

        /// <summary>
        /// Moves a child into the middle slot. When animated, the target comes from the child's
        /// drawn position: a 200-pixel panel with 40-pixel items centres at y = 80, so a child
        /// drawn at 160 with offset -40 animates to -40 - (160 - 80) = -120. When not animated, the
        /// offset is computed from slot positions and applied at once, or the source-index overload
        /// does the work if the child's source index is not on screen.
        /// </summary>
        private void MoveSelectedItemToCenter(bool animate, SpinnerItem item, bool canReuseItem)
        {
            if (animate)
            {
                this.CanAnimateItem = true;
                // Gets the position of the item from the top of the panel
                var actualItemPosition = item.TransformToVisual(this).TransformBounds(new Windows.Foundation.Rect(0, 0, item.DesiredSize.Width, item.DesiredSize.Height)).Y;
                // Calculates the value to be added or subtracted to move the item to the center
                var toOffset = CenterOffset - (actualItemPosition - ((ActualHeight - ActualItemHeight) / 2));
                // An item that is already centred starts no animation, so CanAnimateItem is
                // cleared at once.
                if (toOffset != CenterOffset)
                {
                    AnimatePanel(CenterOffset, toOffset);
                }
                else
                {
                    this.CanAnimateItem = false;
                }
            }
            else
            {
                var centerOffset = 0.0;
                if (logicalIndexChain.Contains(item.LogicalIndex))
                {
                    // Measured in child indices from the child in the top slot.
                    centerOffset = CalculateOffset(item.VisualIndex, visualIndexChain[0], false);
                    UpdatePositionOfItem(centerOffset, false, canReuseItem);
                }
                else
                {
                    MoveSelectedItemToCenter(item.LogicalIndex, canReuseItem);
                }
            }
        }

        /// <summary>
        /// Applies an offset: adds it to CenterOffset when updateOffsetValue is set, clamps it when
        /// not looping, and returns early if nothing changes. Children are then shifted by the
        /// offset modulo the pool height, with those that left one end wrapped to the other. Each
        /// slot is assigned its source index from the offset modulo the source height, and its data
        /// and visual state are updated.
        /// </summary>
        private void UpdatePositionOfItem(double centerOffset, bool updateOffsetValue, bool canReuseItem)
        {
            if (!Children.Any())
            {
                return;
            }

            if (updateOffsetValue)
            {
                centerOffset = centerOffset + CenterOffset;
            }

            // Looping offsets are unbounded; the modulo arithmetic below wraps them.
            centerOffset = ColumnView.Column.ShouldLoop ? centerOffset : this.ValidateOffset(centerOffset);
            // An unchanged offset still repositions while animating or when reuse is forced.
            if ((this.CenterOffset == centerOffset) && !CanAnimateItem && !canReuseItem)
            {
                return;
            }

            var logicalCount = GetLogicalCount();
            this.CenterOffset = centerOffset;
            // Example with 6 children of 40 pixels and offset -100: translate is -100 and the top
            // slot starts at child 2. Children 2 to 5 shift by -100 and children 0 to 1 by 240 -
            // 100 = 140, which draws them at -20, 20, 60, 100, 140 and 180 in the order 2, 3, 4,
            // 5, 0, 1.
            var translate = (this.CenterOffset % (this.Children.Count * ActualItemHeight));
            int startVisualIndex = (int)(Math.Abs(translate) / ActualItemHeight);
            this.visualIndexChain.Clear();
            ApplyTransformToItems(startVisualIndex, Children.Count, translate);
            // The same reduction is done over the source: with 10 items, -100 gives a top source
            // index of 2, so the slots show 2 to 7.
            translate = (this.CenterOffset % (logicalCount * ActualItemHeight));
            startVisualIndex = (int)(Math.Abs(translate) / ActualItemHeight);
            // For a positive offset the content has moved down, so the top index is counted back
            // from the end: +100 gives 10 - 1 - 2 = 7, and the slots show 7, 8, 9, 0, 1, 2.
            if (this.CenterOffset > 0)
            {
                startVisualIndex = logicalCount - 1 - startVisualIndex;
            }

            for (int i = 0; i < Children.Count; i++)
            {
                var item = Children[this.visualIndexChain[i]] as SpinnerItem;
                // The index grows by one per slot, so reaching the count wraps it to 0.
                if (startVisualIndex == logicalCount)
                {
                    startVisualIndex = startVisualIndex % logicalCount;
                }

                this.logicalIndexChain[i] = startVisualIndex;
                this.UpdateDataContext(item, this.logicalIndexChain[i], this.visualIndexChain[i], true);
                // Disabled and blackout items get the Disabled state; all others get Normal.
                if (!item.IsEnabled || item.AllowNavigationOnBlackout)
                {
                    VisualStateManager.GoToState(item, "Disabled", false);
                }
                else
                {
                    VisualStateManager.GoToState(item, "Normal", false);
                }

                startVisualIndex++;
            }
        }

        /// <summary>
        /// Returns the CenterOffset that brings an index into the middle slot. With
        /// logicalIndexNotInView, index and topIndex are source indices; otherwise they are child
        /// indices, and the slot of index is looked up in visualIndexChain. quotient keeps the
        /// whole turns already scrolled, truncated toward zero.
        /// </summary>
        private double CalculateOffset(int index, int topIndex, bool logicalIndexNotInView)
        {
            var logicalCount = GetLogicalCount();

            var itemsHeight = logicalIndexNotInView ? (logicalCount * ActualItemHeight) : (this.Children.Count * ActualItemHeight);
            var quotient = (int)(CenterOffset / itemsHeight) * itemsHeight;
            if (logicalIndexNotInView)
            {
                if (ColumnView.Column.ShouldLoop)
                {
                    // Looping takes the shorter way round. With 10 items, offset -100 and top
                    // index 2, target 7 gives -80 - 5 * 40 + 80 = -200. Target 9 is 7 away, which
                    // wraps to -3 and gives -80 + 120 + 80 = 120.
                    var localOffset = CenterOffset > 0 ? (logicalCount - topIndex) * ActualItemHeight : -topIndex * ActualItemHeight;
                    int intermediateLogicalIndex = index - topIndex;
                    // A distance beyond half the count is replaced by the distance the other way
                    // round.
                    if (Math.Abs(intermediateLogicalIndex) > logicalCount / 2)
                    {
                        intermediateLogicalIndex = intermediateLogicalIndex > 0 ? intermediateLogicalIndex - logicalCount : intermediateLogicalIndex + logicalCount;
                    }

                    return quotient + localOffset - intermediateLogicalIndex * ActualItemHeight + ((ActualHeight - ActualItemHeight) / 2);
                }

                // Without looping, offsets are absolute: index 3 with 40-pixel items in a
                // 200-pixel panel gives -120 + 80 = -40.
                return -index * ActualItemHeight + ((ActualHeight - ActualItemHeight) / 2);
            }

            // Adds the top child's index to the target's slot position. With offset -100 and chain
            // 2, 3, 4, 5, 0, 1, child 5 sits in slot 3, giving -(2 + 3) * 40 + 80 = -120, which
            // draws it at y = 80.
            var maxOffset = quotient - ((topIndex + visualIndexChain.IndexOf(index)) * ActualItemHeight) + ((ActualHeight - ActualItemHeight) / 2);
            // A positive offset that is not a whole number of pool heights gets one pool height
            // added.
            if ((CenterOffset > 0) && CenterOffset % itemsHeight != 0)
            {
                maxOffset = maxOffset + itemsHeight;
            }

            return maxOffset;
        }

        /// <summary>
        /// Keeps a non-looping offset between the first item centred and the last item centred: 10
        /// items of 40 pixels in a 200-pixel panel give a range of -280 to 80.
        /// </summary>
        private double ValidateOffset(double centerOffset)
        {
            double maxOffset = (ActualHeight - ActualItemHeight) / 2;
            double minOffset = ((GetLogicalCount() - 1) * ActualItemHeight);
            minOffset = maxOffset - minOffset;
            if (centerOffset > maxOffset)
            {
                centerOffset = maxOffset;
            }

            if (centerOffset < minOffset)
            {
                centerOffset = minOffset;
            }

            return centerOffset;
        }

        /// <summary>
        /// Returns the first child whose drawn top is at or above position and whose bottom, one
        /// item height lower, lies below it; returns null if no child covers the position.
        /// </summary>
        private SpinnerItem GetSpinnerItemFromOffset(double position)
        {
            foreach (var panelChild in Children)
            {
                var item = panelChild as SpinnerItem;
                if (item != null)
                {
                    double actualItemPosition = item.TransformToVisual(this).TransformBounds(new Windows.Foundation.Rect(0, 0, DesiredSize.Width, DesiredSize.Height)).Y;
                    if ((actualItemPosition <= position) && ((actualItemPosition + ActualItemHeight) > position))
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Shifts every child by one of two amounts and rebuilds visualIndexChain in drawing order,
        /// top first; the caller clears the chain beforehand. Children from startIndex on get
        /// offset, and those before it get offset plus one pool height.
        /// </summary>
        private void ApplyTransformToItems(int startIndex, int endIndex, double offset)
        {
            // Positive offsets count the split point from the end and shift the first group up by
            // one pool height: with 6 children, +100 shifts children 3 to 5 by -140 and children 0
            // to 2 by 100, giving the order 3, 4, 5, 0, 1, 2.
            if (this.CenterOffset > 0)
            {
                startIndex = Children.Count - 1 - startIndex;
                endIndex = Children.Count;
                offset -= Children.Count * ActualItemHeight;
            }

            for (int index = startIndex; index < endIndex; index++)
            {
                SpinnerItem child = Children[index] as SpinnerItem;
                if (child != null)
                {
                    (child.RenderTransform as TranslateTransform).Y = offset;
                    // Without looping, children outside the source range are hidden after each
                    // move.
                    if (!ColumnView.Column.ShouldLoop)
                    {
                        UpdateVisualStateForItems(child);
                    }

                    this.visualIndexChain.Add(index);
                }
            }

            offset = (Children.Count * ActualItemHeight) + offset;
            for (int index = 0; index < startIndex; index++)
            {
                SpinnerItem child = Children[index] as SpinnerItem;
                if (child != null)
                {
                    (child.RenderTransform as TranslateTransform).Y = offset;
                    if (!ColumnView.Column.ShouldLoop)
                    {
                        UpdateVisualStateForItems(child);
                    }

                    this.visualIndexChain.Add(index);
                }
            }
        }

        /// <summary>
        /// With looping every child is visible. Otherwise a child stays visible only while its
        /// drawn top lies from CenterOffset up to CenterOffset plus the source height; for example,
        /// 10 items of 40 pixels at offset -280 keep tops from -280 up to below 120. Positions are
        /// rounded for the comparisons.
        /// </summary>
        private void UpdateVisualStateForItems(SpinnerItem item)
        {
            if (ColumnView.Column.ShouldLoop)
            {
                item.Visibility = Visibility.Visible;
                return;
            }

            // Gets the actual position of the item when it is moved with the ApplyTransformToItem.
            var actualItemPosition = item.TransformToVisual(this).TransformBounds(new Windows.Foundation.Rect(0, 0, item.DesiredSize.Width, item.DesiredSize.Height)).Y;
            double offset = GetLogicalCount() * ActualItemHeight + CenterOffset;
            if (Math.Round(offset) > Math.Round(actualItemPosition) && offset > actualItemPosition && ((Math.Round(actualItemPosition) - Math.Round(CenterOffset)) >= 0))
            {
                if (item.Visibility == Visibility.Collapsed)
                {
                    item.Visibility = Visibility.Visible;
                }
            }
            else
            {
                item.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Makes the item's source index the column selection when the item is not selected and is
        /// enabled or forced; &amp;&amp; binds looser than |, so the test reads not-selected and
        /// (enabled or forced). It then marks as selected only a visible child whose child index
        /// and source index both match; collapsed children keep their flag.
        /// </summary>
        private void UpdateSelectedIndexFromItem(SpinnerItem item, bool canSetSelectedItem)
        {
            if (!item.IsSelected && item.IsEnabled | canSetSelectedItem)
            {
                ColumnView.Column.SelectedIndex = item.LogicalIndex;
                this.visualSelectedIndex = item.VisualIndex;
            }
            
            // Also records the child index when the item already carries the selection, so the
            // loop below marks it.
            if(ColumnView.Column.SelectedIndex == item.LogicalIndex)
            {
                this.visualSelectedIndex = item.VisualIndex;
            }

            foreach (SpinnerItem spinnerItem in Children)
            {
                if (spinnerItem.Visibility == Visibility.Visible)
                {
                    spinnerItem.IsSelected = (this.visualSelectedIndex == spinnerItem.VisualIndex) && (spinnerItem.LogicalIndex == ColumnView.Column.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Binds an item to a source index. A normal item records its child index and is rebound
        /// only when its source index changes or it is not yet loaded: during repositioning the
        /// SpinnerView ancestor fills the data context, otherwise a SpinnerItemInfo holding the
        /// source element is set. A repeat item is rebound every time and its indices are left as
        /// they are.
        /// </summary>
        private void UpdateDataContext(SpinnerItem spinnerItem, int logicalIndex, int visualIndex, bool canInvokeOverrideMethod)
        {
            if (!spinnerItem.IsSameItemRepeatedInView)
            {
                spinnerItem.VisualIndex = visualIndex;
                if (spinnerItem.LogicalIndex != logicalIndex || !spinnerItem.IsLoaded)
                {
                    if (spinnerItem.DataContext != null)
                    {
                        spinnerItem.DataContext = null;
                    }

                    spinnerItem.LogicalIndex = logicalIndex;
                    if (canInvokeOverrideMethod)
                    {
                        SpinnerView spinnerView = ColumnView.FindAscendant<SpinnerView>();
                        if (spinnerView != null)
                        {
                            spinnerView.UpdateDataContext(spinnerItem, ColumnView);
                        }
                    }
                    else
                    {
                        // ElementAt is the LINQ operator, so on a plain enumerable it walks the
                        // source up to the index.
                        spinnerItem.DataContext = new SpinnerItemInfo() { Item = ColumnView.Column.ItemsSource.ElementAt(logicalIndex), IsEnabled = spinnerItem.IsEnabled };
                    }
                }
            }
            else
            {
                spinnerItem.DataContext = new SpinnerItemInfo() { Item = ColumnView.Column.ItemsSource.ElementAt(logicalIndex), IsEnabled = spinnerItem.IsEnabled };
            }
        }
    }
}
