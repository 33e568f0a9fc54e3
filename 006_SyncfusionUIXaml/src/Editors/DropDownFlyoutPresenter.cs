namespace Syncfusion.UI.Xaml.Editors
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using System;

    /// <summary>
    /// Represents a dropdown flyout presenter which provides the support for the date time picker dropdown.
    /// </summary>
    public class DropDownFlyoutPresenter : FlyoutPresenter
    {
        #region Fields

        /// <summary>
        /// Initializes a <see cref="DependencyProperty"/> for the ShowSubmitButtons property of the <see cref="DropDownFlyoutPresenter"/>.
        /// </summary>
        public static readonly DependencyProperty ShowSubmitButtonsProperty =
            DependencyProperty.Register("ShowSubmitButtons", typeof(bool), typeof(DropDownFlyoutPresenter), new PropertyMetadata(true));

        #endregion

        #region Events

        /// <summary>
        /// Occurs when Ok Button is clicked.
        /// </summary>
        public event EventHandler AcceptButtonClicked;

        /// <summary>
        /// Occurs when Cancel Button is clicked.
        /// </summary>
        public event EventHandler DeclineButtonClicked;

        #endregion

        #region Fields
        /// <summary>
        /// Holds the reference of OK Button.
        /// </summary>
        private Button okButton;

        /// <summary>
        /// Holds the reference of Cancel Button.
        /// </summary>
        private Button cancelButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownFlyoutPresenter"/> class.
        /// </summary>
        public DropDownFlyoutPresenter()
        {
            // Selects the default style keyed to this type, which is expected to supply OKButton
            // and CancelButton parts.
            this.DefaultStyleKey = typeof(DropDownFlyoutPresenter);

            // Button Click handlers are attached on Loaded rather than in the constructor, because
            // template parts exist only after the template is applied.
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnLoaded;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the visibility of the OkCancel buttons in the DropDownFlyoutPresenter.
        /// This is a dependency property.
        /// </summary>
        public bool ShowSubmitButtons
        {
            get { return (bool)GetValue(ShowSubmitButtonsProperty); }
            set { SetValue(ShowSubmitButtonsProperty, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:Microsoft.UI.Xaml.Controls.Control.ApplyTemplate" />.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // A template without either part leaves the field null, and the matching button then
            // raises no event.
            this.okButton = this.GetTemplateChild("OKButton") as Button;
            this.cancelButton = this.GetTemplateChild("CancelButton") as Button;
            base.OnApplyTemplate();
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

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Click is subscribed on every Loaded and removed on every Unloaded, keeping exactly
            // one handler while the presenter is in the tree.
            if (this.okButton != null)
            {
                this.okButton.Click += OnOkButtonClick;
            }

            if (this.cancelButton != null)
            {
                this.cancelButton.Click += OnCancelButtonClick;
            }
        }

        /// <summary>
        /// Unsubscribing on unload stops the template buttons from holding this presenter through
        /// their Click handlers after it leaves the tree.
        /// </summary>
        private void OnUnLoaded(object sender, RoutedEventArgs e)
        {
            if (this.okButton != null)
            {
                this.okButton.Click -= OnOkButtonClick;
            }

            if (this.cancelButton != null)
            {
                this.cancelButton.Click -= OnCancelButtonClick;
            }
        }

        /// <summary>
        /// The virtual hook runs before the public event, so a derived presenter sees the click
        /// first; closing is left to the owning DropDownFlyout.
        /// </summary>
        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            OnAcceptButtonClicked();
            if (AcceptButtonClicked != null)
            {
                AcceptButtonClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Mirrors OnOkButtonClick: hook first, then subscribers; this presenter does not close
        /// itself.
        /// </summary>
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            OnDeclineButtonClicked();
            if (DeclineButtonClicked != null)
            {
                DeclineButtonClicked(this, new EventArgs());
            }
        }

        #endregion
    }
}
