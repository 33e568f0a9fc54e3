namespace Syncfusion.UI.Xaml.Editors
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Markup;
    using System;

    /// <summary>
    /// Represents a dropdown flyout which provides the support for the date time picker dropdown.
    /// </summary>
    [ContentProperty(Name = "Content")]
    public class DropDownFlyout : FlyoutBase
    {
        #region Fields
        /// <summary>
        /// Initializes a <see cref="DependencyProperty"/> for the Content property of the <see cref="DropDownFlyout"/>.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(DropDownFlyout), new PropertyMetadata(null));

        /// <summary>
        /// Initializes a <see cref="DependencyProperty"/> for the Height property of the <see cref="DropDownFlyout"/>.
        /// </summary>
        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(DropDownFlyout), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Initializes a <see cref="DependencyProperty"/> for the ShowSubmitButtons property of the <see cref="DropDownFlyout"/>.
        /// </summary>
        public static readonly DependencyProperty ShowSubmitButtonsProperty =
            DependencyProperty.Register("ShowSubmitButtons", typeof(bool), typeof(DropDownFlyout), new PropertyMetadata(true));
        #endregion

        #region Events
        /// <summary>
        /// Occurs when AcceptButton is clicked.
        /// </summary>
        public event EventHandler AcceptButtonClicked;

        /// <summary>
        /// Occurs when DeclineButton is clicked.
        /// </summary>
        public event EventHandler DeclineButtonClicked;
        #endregion

        #region Fields
        /// <summary>
        /// Presenter created by CreatePresenter; it stays null until the flyout first builds its
        /// presenter.
        /// </summary>
        private DropDownFlyoutPresenter flyoutPresenter;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownFlyout"/> class.
        /// </summary>
        public DropDownFlyout()
        {
            // Loaded and Unloaded handlers are attached on every opening and removed on close, so
            // each open gets exactly one subscription.
            Opening += OnFlyoutOpening;
            Closed += OnFlyoutClosed;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the content to be placed inside the DropDownFlyoutPresenter. This is a
        /// dependency property.
        /// </summary>
        public object Content
        {
            get
            {
                return GetValue(ContentProperty);
            }

            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the visibility of the OkCancel buttons in the DropDownFlyout.
        /// This is a dependency property.
        /// </summary>
        public bool ShowSubmitButtons
        {
            get { return (bool)GetValue(ShowSubmitButtonsProperty); }
            set { SetValue(ShowSubmitButtonsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height of the DropDownFlyoutPresenter.
        /// This is a dependency property.
        /// </summary>
        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Virtual so a derived flyout can supply the presenter that the event wiring uses.
        /// </summary>
        internal virtual DropDownFlyoutPresenter GetChild()
        {
            return this.flyoutPresenter;
        }

        /// <summary>
        /// This member overrides <see cref="FlyoutBase"/>.
        /// </summary>
        /// <returns>A <see cref="FlyoutPresenter"/> instance.</returns>
        protected override Control CreatePresenter()
        {
            // Values are copied here when the presenter is built; later changes are copied again
            // on each Loaded.
            this.flyoutPresenter = new DropDownFlyoutPresenter();
            this.flyoutPresenter.Height = this.Height;
            this.flyoutPresenter.Content = this.Content;
            this.flyoutPresenter.ShowSubmitButtons = this.ShowSubmitButtons;
            return this.flyoutPresenter;
        }

        /// <summary>
        /// Triggers when AcceptButton is clicked.
        /// </summary>
        protected virtual void OnAcceptButtonClicked()
        {
        }

        /// <summary>
        /// Triggers when DeclineButton is Clicked.
        /// </summary>
        protected virtual void OnDeclineButtonClicked()
        {
        }

        /// <summary>
        /// Refreshes the cached presenter from GetChild before every use, so an override of
        /// GetChild takes effect.
        /// </summary>
        private bool IsFlyoutPresenterAvailable()
        {
            this.flyoutPresenter = this.GetChild();
            return this.flyoutPresenter != null;
        }

        /// <summary>
        /// On the first opening the presenter may not be built yet, so nothing is attached then.
        /// </summary>
        private void OnFlyoutOpening(object sender, object e)
        {
            if (IsFlyoutPresenterAvailable())
            {
                this.flyoutPresenter.Loaded += OnFlyoutPresenterLoaded;
                this.flyoutPresenter.Unloaded += OnFlyoutPresenterUnLoaded;
            }
        }

        private void OnFlyoutPresenterLoaded(object sender, RoutedEventArgs e)
        {
            if (!IsFlyoutPresenterAvailable())
                return;

            // Copies the current property values so changes made while the flyout was closed
            // appear on the next open.
            this.flyoutPresenter.Height = Height;
            this.flyoutPresenter.Content = Content;
            this.flyoutPresenter.ShowSubmitButtons = ShowSubmitButtons;
            // Button handlers are attached per load and removed on unload, so repeated opens do
            // not raise click events twice.
            this.flyoutPresenter.AcceptButtonClicked += OnOkButtonClick;
            this.flyoutPresenter.DeclineButtonClicked += OnCancelButtonClick;
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // The virtual hook runs before external handlers, and the flyout closes only after
            // both have run.
            OnAcceptButtonClicked();
            if (AcceptButtonClicked != null)
            {
                AcceptButtonClicked(this, new EventArgs());
            }

            // Skipped when a handler has already hidden the flyout.
            CloseFlyout();
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            OnDeclineButtonClicked();
            if (DeclineButtonClicked != null)
            {
                DeclineButtonClicked(this, new EventArgs());
            }

            // Same ordering as accept: hook, then handlers, then close.
            CloseFlyout();
        }

        private void OnFlyoutPresenterUnLoaded(object sender, RoutedEventArgs e)
        {
            if (IsFlyoutPresenterAvailable())
            {
                this.flyoutPresenter.AcceptButtonClicked -= OnOkButtonClick;
                this.flyoutPresenter.DeclineButtonClicked -= OnCancelButtonClick;
            }
        }

        private void OnFlyoutClosed(object sender, object e)
        {
            if (IsFlyoutPresenterAvailable())
            {
                // Detaching here pairs with the attachment in OnFlyoutOpening, so handlers do not
                // pile up across openings.
                this.flyoutPresenter.Loaded -= OnFlyoutPresenterLoaded;
                this.flyoutPresenter.Unloaded -= OnFlyoutPresenterUnLoaded;
            }
        }

        private void CloseFlyout()
        {
            if (IsOpen)
            {
                this.Hide();
            }
        }
        #endregion

    }
}
