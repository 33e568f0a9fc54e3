using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Core;
using System;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a control that contains an Item in a <see cref="SfColorPalette"/> control.
    /// </summary>
	public class ColorItem : Control, IDisposable

    {
        /// <summary>
        /// Identifies the IsSelected dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(ColorItem), new PropertyMetadata(false, OnIsSelectedChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorItem"/> class.
        /// </summary>
        public ColorItem()
        {
            // Selects the ColorItem default style, whose template must define the Selected,
            // PointerOver and Normal visual states.
            DefaultStyleKey = typeof(ColorItem);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ColorItem is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Releases all resources used by this ColorItem.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Pushes this item's model and a new brush of its colour up to the nearest SfColorPalette
        /// ancestor; it does nothing when the item is not inside one. DataContext is expected to be
        /// a ColorItemModel, otherwise reading its colour throws.
        /// </summary>
        internal void Select()
        {
            var colorPalette = this.FindAscendant<SfColorPalette>();

            if (colorPalette != null)
            {
                var colorItem = DataContext as ColorItemModel;
                colorPalette.SelectedItem = colorItem;
                colorPalette.SelectedBrush = new SolidColorBrush(colorItem.Color);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the ColorItem and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Defines whether to call detaching methods which will remove handlers etc.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Clearing the data context drops the binding to the model so the item no longer holds
            // it.
            DataContext = null;
        }

        /// <summary>
        /// Invoked whenever an unhandled KeyDown event reaches this element in its route.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
		protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }
            // Enter and Space both select, matching the keyboard activation of a button.
            if (e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Space)
            {
                Select();
            }
            // Forwards to the base key-up handler rather than the key-down one.
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Returns an instance of ColorItemAutomationPeer which provides UI automation support for ColorItem
        /// </summary>
        /// <returns>The automation peer for this item.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Exposes the item to UI automation through ColorItemAutomationPeer.
            return new ColorItemAutomationPeer(this);
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate. 
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Applies the state once the template exists, since GoToState has no effect before the
            // template is applied.
            UpdateVisualState();
        }
        /// <summary>
		/// Gets fired when the <see cref="IsSelected"/> value is changed.
		/// </summary>
		/// <param name="d">The ColorItem whose value changed.</param>
        /// <param name="e">Event data for the property change.</param>
        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ColorItem).UpdateVisualState(false);
        }

        /// <summary>
        /// Selected always wins over hover, so a selected item keeps its look under the pointer or
        /// focus. Transitions run without animation.
        /// </summary>
        private void UpdateVisualState(bool hover = false)
        {
            if (IsSelected)
            {
                VisualStateManager.GoToState(this, "Selected", false);
            }
            else if(hover)
            {
                VisualStateManager.GoToState(this, "PointerOver", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "Normal", false);
            }
        }

        /// <summary>
        /// Invoked when this element receives focus.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Focus reuses the pointer-over state, so keyboard focus is shown the same way as
            // hovering.
            UpdateVisualState(true);
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Invoked when this element loses focus.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            UpdateVisualState();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Invoked when the pointer enters this element.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnPointerEntered(PointerRoutedEventArgs e)
        {
            UpdateVisualState(true);
            base.OnPointerEntered(e);
        }

        /// <summary>
        /// Invoked when the pointer leaves this element.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            UpdateVisualState();
            base.OnPointerExited(e);
        }

        /// <summary>
        /// Invoked whenever an unhandled Tapped event reaches this element in its route.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
		protected override void OnTapped(TappedRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }
            // Focus is taken before selecting, so arrow-key navigation afterwards starts from the
            // tapped item; marking the event handled keeps the tap from reaching ancestors.
            Focus(FocusState.Programmatic);
            Select();
            e.Handled = true;
            base.OnTapped(e);
        }
    }
}
