/*
 * Keeps a drop-down flyout and the IsOpen property in step in both directions. Opening or closing
 * from code, the template button or the flyout itself all end by setting IsOpen, whose change
 * callback shows or hides the attached DropDownFlyout. The flyout's own Opened and Closed events
 * set IsOpen back. Because the callback runs only when the value actually changes, that echo does
 * not loop. Flyout events are hooked lazily when the template is applied and again on each open,
 * so a flyout attached later, or a replacement, is picked up before it is shown. Dispose removes
 * the flyout and button handlers.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Base of the controls that show their editor in a <see cref="DropDownFlyout"/> under them. The flyout is
    /// the one attached with <see cref="FlyoutBase.SetAttachedFlyout"/> (see <see cref="AttachFlyout"/>); the
    /// template's "DropDownButton" opens and closes it.
    /// </summary>
    [ContentProperty(Name = "Content")]
    public class SfDropDownBase : Control, IDisposable
    {
        /// <summary>
        /// Child elements written inside the control in XAML are stored here because of the class's
        /// ContentProperty attribute.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(SfDropDownBase), new PropertyMetadata(null));

        public static readonly DependencyProperty ContentTemplateProperty =
            DependencyProperty.Register(nameof(ContentTemplate), typeof(DataTemplate), typeof(SfDropDownBase), new PropertyMetadata(null));

        public static readonly DependencyProperty DropDownButtonTemplateProperty =
            DependencyProperty.Register(nameof(DropDownButtonTemplate), typeof(DataTemplate), typeof(SfDropDownBase), new PropertyMetadata(null));

        /// <summary>
        /// NaN sizes the drop-down to its content.
        /// </summary>
        public static readonly DependencyProperty DropDownHeightProperty =
            DependencyProperty.Register(nameof(DropDownHeight), typeof(double), typeof(SfDropDownBase), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty DropDownModeProperty =
            DependencyProperty.Register(nameof(DropDownMode), typeof(DropDownMode), typeof(SfDropDownBase), new PropertyMetadata(DropDownMode.Auto));

        /// <summary>
        /// Passed to ShowAt as the placement each time the flyout opens.
        /// </summary>
        public static readonly DependencyProperty DropDownPlacementProperty =
            DependencyProperty.Register(nameof(DropDownPlacement), typeof(FlyoutPlacementMode), typeof(SfDropDownBase), new PropertyMetadata(FlyoutPlacementMode.BottomEdgeAlignedLeft));

        /// <summary>
        /// The change callback opens or closes the flyout. Setting the same value again raises no
        /// callback, so nothing happens.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(SfDropDownBase), new PropertyMetadata(false, OnIsOpenChanged));

        /// <summary>
        /// The change callback collapses or shows the template's drop-down button at once, if the
        /// template has already been applied.
        /// </summary>
        public static readonly DependencyProperty ShowDropDownButtonProperty =
            DependencyProperty.Register(nameof(ShowDropDownButton), typeof(bool), typeof(SfDropDownBase), new PropertyMetadata(true, OnShowDropDownButtonChanged));

        /// <summary>
        /// Copied to the flyout only when it opens, so a change while it is open shows at the next
        /// opening.
        /// </summary>
        public static readonly DependencyProperty ShowSubmitButtonsProperty =
            DependencyProperty.Register(nameof(ShowSubmitButtons), typeof(bool), typeof(SfDropDownBase), new PropertyMetadata(true));

        /// <summary>
        /// The flyout whose events are hooked; subclasses may replace the attached flyout.
        /// </summary>
        private DropDownFlyout hookedFlyout;

        /// <summary>
        /// The template part named "DropDownButton", or null when the template has none or is not
        /// applied yet.
        /// </summary>
        private ButtonBase dropDownButton;

        /// <summary>
        /// Raised when the drop-down has closed, whether accepted, declined or dismissed.
        /// </summary>
        public event EventHandler DropDownClosed;

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public DataTemplate DropDownButtonTemplate
        {
            get { return (DataTemplate)GetValue(DropDownButtonTemplateProperty); }
            set { SetValue(DropDownButtonTemplateProperty, value); }
        }

        /// <summary>
        /// Also copied to the flyout's Height on each opening.
        /// </summary>
        public double DropDownHeight
        {
            get { return (double)GetValue(DropDownHeightProperty); }
            set { SetValue(DropDownHeightProperty, value); }
        }

        public DropDownMode DropDownMode
        {
            get { return (DropDownMode)GetValue(DropDownModeProperty); }
            set { SetValue(DropDownModeProperty, value); }
        }

        public FlyoutPlacementMode DropDownPlacement
        {
            get { return (FlyoutPlacementMode)GetValue(DropDownPlacementProperty); }
            set { SetValue(DropDownPlacementProperty, value); }
        }

        /// <summary>
        /// Also becomes true or false when the flyout opens or closes by itself, for example on a
        /// light dismiss.
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public bool ShowDropDownButton
        {
            get { return (bool)GetValue(ShowDropDownButtonProperty); }
            set { SetValue(ShowDropDownButtonProperty, value); }
        }

        public bool ShowSubmitButtons
        {
            get { return (bool)GetValue(ShowSubmitButtonsProperty); }
            set { SetValue(ShowSubmitButtonsProperty, value); }
        }

        /// <summary>
        /// Goes through IsOpen rather than the flyout, so the property and the flyout cannot
        /// disagree.
        /// </summary>
        public void OpenDropDown()
        {
            this.IsOpen = true;
        }

        public void CloseDropDown()
        {
            this.IsOpen = false;
        }

        /// <summary>
        /// The usual dispose pattern: the managed cleanup lives in Dispose(bool), which subclasses
        /// can extend.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal void OpenFlyout()
        {
            // Hooking first means a flyout attached since the template was applied still reports
            // Opened and Closed. Nothing is shown when no DropDownFlyout is attached, when it is
            // already open, or when the control is disabled.
            DropDownFlyout flyout = this.HookFlyout();
            if (flyout == null || flyout.IsOpen || !this.IsEnabled)
            {
                return;
            }

            flyout.ShowSubmitButtons = this.ShowSubmitButtons;
            flyout.Height = this.DropDownHeight;
            // The flyout is anchored to this control rather than to the button, so the placement
            // is relative to the whole editor.
            flyout.ShowAt(this, new FlyoutShowOptions { Placement = this.DropDownPlacement });
        }

        internal void CloseFlyout()
        {
            // Hides whatever flyout is attached now, without rehooking; hiding raises Closed,
            // which sets IsOpen to false.
            DropDownFlyout flyout = FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout;
            if (flyout != null && flyout.IsOpen)
            {
                flyout.Hide();
            }
        }

        internal bool IsDropDownOpen()
        {
            // The null-conditional with == true turns "no flyout attached" into false.
            return (FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout)?.IsOpen == true;
        }

        protected override void OnApplyTemplate()
        {
            // Detaches from the old button before the template parts are replaced, so a reapplied
            // template leaves no handler on the discarded button and never doubles the handler.
            if (this.dropDownButton != null)
            {
                this.dropDownButton.Click -= this.OnDropDownButtonClick;
            }

            base.OnApplyTemplate();
            this.dropDownButton = this.GetTemplateChild("DropDownButton") as ButtonBase;
            if (this.dropDownButton != null)
            {
                this.dropDownButton.Click += this.OnDropDownButtonClick;
            }

            // The ShowDropDownButton callback may have run before the button existed, so the
            // current value is applied to the new button here.
            this.UpdateDropDownButtonVisibility();
            // Hooking now lets IsOpen follow the flyout even when it is opened other than through
            // IsOpen.
            this.HookFlyout();
        }

        /// <summary>
        /// Creates the drop-down and attaches it to this control.
        /// </summary>
        protected virtual void AttachFlyout()
        {
            // Replaces any flyout attached before. HookFlyout notices the new instance on its next
            // call and moves the event handlers to it.
            FlyoutBase.SetAttachedFlyout(this, new DropDownFlyout());
        }

        /// <summary>
        /// Called when the drop-down's accept button is clicked, before the drop-down closes.
        /// </summary>
        protected virtual void OnAcceptButtonClicked()
        {
        }

        /// <summary>
        /// With disposing false nothing is released. Subclasses that override this should call the
        /// base to drop the flyout and button handlers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnHookFlyout();
                if (this.dropDownButton != null)
                {
                    this.dropDownButton.Click -= this.OnDropDownButtonClick;
                    this.dropDownButton = null;
                }
            }
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dropDown = (SfDropDownBase)d;
            // NewValue true shows the flyout; false hides it.
            if ((bool)e.NewValue)
            {
                dropDown.OpenFlyout();
            }
            else
            {
                dropDown.CloseFlyout();
            }
        }

        private static void OnShowDropDownButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SfDropDownBase)d).UpdateDropDownButtonVisibility();
        }

        private void UpdateDropDownButtonVisibility()
        {
            if (this.dropDownButton != null)
            {
                this.dropDownButton.Visibility = this.ShowDropDownButton ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void OnDropDownButtonClick(object sender, RoutedEventArgs e)
        {
            // Decides from the flyout's real state: an open flyout is closed, otherwise it is
            // opened.
            this.IsOpen = !this.IsDropDownOpen();
        }

        private DropDownFlyout HookFlyout()
        {
            DropDownFlyout flyout = FlyoutBase.GetAttachedFlyout(this) as DropDownFlyout;
            // Compares references, so a flyout swapped by AttachFlyout or a subclass is detected.
            // The old one is unhooked first so it no longer drives IsOpen.
            if (flyout != this.hookedFlyout)
            {
                this.UnHookFlyout();
                if (flyout != null)
                {
                    flyout.Opened += this.OnFlyoutOpened;
                    flyout.Closed += this.OnFlyoutClosed;
                    flyout.AcceptButtonClicked += this.OnFlyoutAcceptButtonClicked;
                    this.hookedFlyout = flyout;
                }
            }

            // Returns the attached flyout whether it was just hooked or hooked earlier; null when
            // none is attached.
            return flyout;
        }

        private void UnHookFlyout()
        {
            if (this.hookedFlyout != null)
            {
                this.hookedFlyout.Opened -= this.OnFlyoutOpened;
                this.hookedFlyout.Closed -= this.OnFlyoutClosed;
                this.hookedFlyout.AcceptButtonClicked -= this.OnFlyoutAcceptButtonClicked;
                this.hookedFlyout = null;
            }
        }

        private void OnFlyoutOpened(object sender, object e)
        {
            // When the open came from IsOpen, the value is already true and no callback follows.
            this.IsOpen = true;
        }

        private void OnFlyoutClosed(object sender, object e)
        {
            // IsOpen is cleared before DropDownClosed is raised, so handlers already see the
            // closed state. When CloseFlyout caused the close, IsOpen is already false and nothing
            // runs twice.
            this.IsOpen = false;
            this.DropDownClosed?.Invoke(this, EventArgs.Empty);
        }

        private void OnFlyoutAcceptButtonClicked(object sender, EventArgs e)
        {
            // Forwards the flyout's accept click to the overridable hook.
            this.OnAcceptButtonClicked();
        }
    }
}
