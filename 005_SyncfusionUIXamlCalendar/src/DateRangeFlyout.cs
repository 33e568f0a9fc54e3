using Syncfusion.UI.Xaml.Editors;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Provides a flyout control for the DateRangePicker control.
    /// </summary>
    public class DateRangeFlyout : DropDownFlyout
    {
        /// <summary>
        /// Set only by CreatePresenter, so GetChild yields a presenter only after the flyout has
        /// built one.
        /// </summary>
        DropDownFlyoutPresenter? flyoutPresenter;

        /// <summary>
        /// Gets the child drop-down flyout presenter.
        /// </summary>
        internal override DropDownFlyoutPresenter GetChild()
        {
            return flyoutPresenter!;
        }

        /// <summary>
        /// Provides a method to create a custom presenter for the flyout.
        /// </summary>
        protected override Microsoft.UI.Xaml.Controls.Control CreatePresenter()
        {
            // A new presenter is built on every call and takes the flyout's current Height,
            // Content and ShowSubmitButtons, so later changes to those reach the next presenter
            // only.
            flyoutPresenter = new DateRangeFlyoutPresenter();
            flyoutPresenter.Height = Height;
            flyoutPresenter.Content = Content;
            flyoutPresenter.ShowSubmitButtons = ShowSubmitButtons;
            return flyoutPresenter;
        }
    }
}
