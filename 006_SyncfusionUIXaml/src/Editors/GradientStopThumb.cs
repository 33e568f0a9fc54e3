using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a thumb control that is moved along the repeat Gradientstops.
    /// </summary>
    public class GradientStopThumb : Control, IDisposable
    {
        /// <summary>
        /// Identifies the <see cref="Offset"/> dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="Offset"/> dependency property.
        /// </value>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset", typeof(double), typeof(GradientStopThumb), new PropertyMetadata(0.0d, OnOffsetChanged));

        /// <summary>
        /// Identifies the <see cref="Color"/>  dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="Color" />  dependency property.
        /// </value>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Windows.UI.Color), typeof(GradientStopThumb), new PropertyMetadata(Colors.Transparent, OnColorChanged));

        /// <summary>
        /// Identifies the <see cref="IsSelected"/>  dependency property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="IsSelected" />  dependency property.
        /// </value>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(GradientStopThumb), new PropertyMetadata(false, OnIsSelectedChanged));

        /// <summary>
        /// Found as the nearest GradientStopsEditor ancestor when the template is applied; null
        /// until then, and pointer handlers dereference it without a check.
        /// </summary>
        private GradientStopsEditor editor;

        private bool isPressed;

        /// <summary>
        /// Horizontal distance from the thumb's centre to the press point, kept so a drag does not
        /// make the thumb jump to centre under the pointer.
        /// </summary>
        private double delta;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientStopThumb"/> class.
        /// </summary>
        public GradientStopThumb()
        {
            this.DefaultStyleKey = typeof(GradientStopThumb);
        }

        /// <summary>
        /// Gets or sets the offset value of the GradientStop.
        /// </summary>
        /// <value>
        /// The offset value for a GradientStop as a percentage.This percent begins from 0 to 1.
        /// </value>
        public double Offset
        {
            get { return (double)GetValue(OffsetProperty); }
            set { this.SetValue(OffsetProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color for a GradientStop.
        /// </summary>
        /// <value>
        /// The color value for GradientStop.
        /// </value>
        public Windows.UI.Color Color
        {
            get { return (Windows.UI.Color)GetValue(ColorProperty); }
            set { this.SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// Determines whether the <see cref="GradientStopThumb"/> is selected.
        /// </summary>
        /// <value>
        /// 	<c>True</c> if <see cref="GradientStopThumb"/> is selected; otherwise, <c>False</c>.
        /// </value>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { this.SetValue(IsSelectedProperty, value); }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the child.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.editor != null)
            {
                this.editor = null;
            }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Resolved on every template application rather than in the constructor, because the
            // visual tree holds no ancestors until the thumb is loaded.
            this.editor = VisualTree.FindAscendant<GradientStopsEditor>(this);

            // Applies the visual state for any IsSelected value set before the template existed,
            // since the change callback ran while no states were present.
            this.UpdateSelectedState();
        }

        /// <summary>
        /// Called before the <see cref="E:PointerPressed" />.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Drag state is only set when capture succeeds, so later moves outside the thumb still
            // reach this control.
            if (this.CapturePointer(e.Pointer))
            {
                this.isPressed = true;

                e.Handled = true;

                this.delta = e.GetCurrentPoint(this).Position.X;
                // Example: a 20 wide thumb pressed at X = 14 gives delta = 14 - 10 = 4.
                this.delta = this.delta - this.ActualWidth / 2;
            }

            // Selection runs even when capture fails, so a press always selects this stop;
            // DataContext must be a GradientStopInfo or the selection becomes null.
            editor.ColorInfo.SelectedStop = this.DataContext as GradientStopInfo;

            base.OnPointerPressed(e);
        }

        /// <summary>
        /// Called before the <see cref="E:PointerMoved"/> event occurs.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnPointerMoved(PointerRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // IsInContact filters out hover moves, and isPressed limits dragging to a press that
            // began on this thumb.
            if (e.Pointer.IsInContact && this.isPressed)
            {
                // The usable track is the editor width less one thumb width, so the thumb stays
                // fully inside the editor at both ends.
                var baseSize = this.editor.ActualWidth - this.ActualWidth;
                var canvasLeft = e.GetCurrentPoint(this.editor).Position.X;
                canvasLeft = canvasLeft - this.ActualWidth / 2;
                canvasLeft = canvasLeft - delta;
                // Clamps to the track, keeping Offset within 0 to 1. Example: editor 220, thumb 20
                // gives baseSize 200; pointer at 114 with delta 4 gives 114 - 10 - 4 = 100, so
                // Offset = 0.5.
                canvasLeft = canvasLeft < 0 ? 0 : canvasLeft > (baseSize) ? baseSize : canvasLeft;
                // If the editor is no wider than the thumb, baseSize is zero or negative and the
                // division does not yield a value in 0 to 1.
                this.Offset = canvasLeft / baseSize;

                e.Handled = true;
            }
            base.OnPointerMoved(e);
        }

        /// <summary>
        /// Called before the <see cref="E:PointerReleased" />.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            e.Handled = true;

            this.ReleasePointerCaptures();

            this.isPressed = false;

            base.OnPointerReleased(e);

            // Returns focus to the editor after a drag so its keyboard handling works without
            // another click.
            this.editor.Focus(FocusState.Keyboard);
        }

        private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thumb = d as GradientStopThumb;
            // The editor is null before the template is applied, so the editor background is
            // refreshed only once it has been found.
            if (thumb.editor != null)
            {
                thumb.editor.UpdateBackground();
            }

            // The thumb shows its own stop color as a solid fill.
            thumb.Background = new SolidColorBrush(thumb.Color);
        }

        private static void OnOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thumb = d as GradientStopThumb;

            // A new offset means a new position, so the parent panel must arrange again to move
            // the thumb.
            if (thumb.Parent != null)
            {
                (thumb.Parent as UIElement).InvalidateArrange();
            }

            if (thumb.editor != null)
            {
                thumb.editor.UpdateBackground();
            }
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thumb = d as GradientStopThumb;
            thumb.UpdateSelectedState();
        }

        private void UpdateSelectedState()
        {
            if (this.IsSelected)
            {
                // Transitions are off so the state changes at once, including during
                // OnApplyTemplate.
                VisualStateManager.GoToState(this, "Selected", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "Normal", false);
            }
        }
    }
}
