using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using Windows.UI;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the extended version of WinUI TextBox.
    /// </summary>
    internal class TextBoxExt : Microsoft.UI.Xaml.Controls.TextBox
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Identifies the <see cref="ErrorType"/> Dependency Property
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ErrorType"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ErrorTypeProperty =
          DependencyProperty.Register(nameof(ErrorType), typeof(ErrorType), typeof(TextBoxExt), new PropertyMetadata(ErrorType.Default, OnErrorTypeChanged));

        /// <summary>
        /// Identifies the <see cref="ErrorContent"/> Dependency Property
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ErrorContent"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ErrorContentProperty =
          DependencyProperty.Register(nameof(ErrorContent), typeof(string), typeof(TextBoxExt), new PropertyMetadata("Invalid input"));


        /// <summary>
        /// Identifies the <see cref="ErrorContentTemplate"/> Dependency Property
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ErrorContentTemplate"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ErrorContentTemplateProperty =
          DependencyProperty.Register(nameof(ErrorContentTemplate), typeof(DataTemplate), typeof(TextBoxExt), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="CustomErrorIcon"/> Dependency Property
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="CustomErrorIcon"/> dependency property.
        /// </value>
        public static readonly DependencyProperty CustomErrorIconProperty =
          DependencyProperty.Register(nameof(CustomErrorIcon), typeof(ImageSource), typeof(TextBoxExt), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="CustomErrorBorderBrush"/> Dependency Property
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="CustomErrorBorderBrush"/> dependency property.
        /// </value>
        public static readonly DependencyProperty CustomErrorBorderBrushProperty =
          DependencyProperty.Register(nameof(CustomErrorBorderBrush), typeof(SolidColorBrush), typeof(TextBoxExt), new PropertyMetadata(null,OnCustomErrorBorderBrushChanged));


        #endregion

        #region Internal Fields

        /// <summary>
        /// Holds the border on which the error color is applied.
        /// </summary>
        private Border? errorBorder;

        /// <summary>
        /// Holds the content presenter which shows the error icon.
        /// </summary>
        private ContentPresenter? contentPresenter;

        /// <summary>
        /// Holds the value for the <see cref="ErrorType"/> and draw the corresponding shape.
        /// </summary>
        private PathIcon? iconPath;

        /// <summary>
        /// Holds the value for the DefaultBorderBrush. 
        /// </summary>
        private Brush? defaultBorderBrush;

        /// <summary>
        /// A single Image is reused for the custom error icon across ErrorType changes.
        /// </summary>
        private Image? image;

        #endregion

        #endregion

        #region Constructor
        public TextBoxExt()
        {
            DefaultStyleKey = typeof(TextBoxExt);
        }
        #endregion

        #region Properties

        #region CLR property

        /// <summary>
        /// Gets or sets the <see cref="ErrorType"/> to be applied on <see cref="TextBoxExt"/>.
        /// </summary>
        /// <value>A <see cref="ErrorType"/> which helps to draws the <see cref="ErrorType"/>.</value>
        public ErrorType ErrorType
        {
            get { return (ErrorType)GetValue(ErrorTypeProperty); }
            set { SetValue(ErrorTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the error content that will be displayed within an error context.
        /// </summary>
        /// <value>The string that represents the content to be displayed as the error content.</value>
        public string ErrorContent
        {
            get { return (string)GetValue(ErrorContentProperty); }
            set { SetValue(ErrorContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data template to use for the error content.
        /// </summary>
        /// <value>The view to use for the error content. The default is null.</value>
        public DataTemplate ErrorContentTemplate
        {
            get { return (DataTemplate)GetValue(ErrorContentTemplateProperty); }
            set { SetValue(ErrorContentTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="CustomErrorIcon"/> that will be drawn specific to a <see cref="ErrorType"/>
        /// </summary>
        /// <value>A <see cref="ImageSource"/> that specifies the image that needs to be drawn on the custom error place.</value>
        public ImageSource CustomErrorIcon
        {
            get { return (ImageSource)GetValue(CustomErrorIconProperty); }
            set { SetValue(CustomErrorIconProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color to apply on error when the <see cref="ErrorType"/> is Custom.
        /// </summary>
        /// <value>A <see cref="CustomErrorBorderBrush"/> that sets the custom brush on <see cref="ErrorType"/>.</value>
        public SolidColorBrush CustomErrorBorderBrush
        {
            get { return (SolidColorBrush)GetValue(CustomErrorBorderBrushProperty); }
            set { SetValue(CustomErrorBorderBrushProperty, value); }
        }
        #endregion
        #endregion

        #region Overrides

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //Get the ErrorPresenterBorder
            errorBorder = GetTemplateChild("ErrorBorder") as Border;

            //Get the IconContentPresenter
            contentPresenter = GetTemplateChild("IconContentPresenter") as ContentPresenter;

            // The image is created once, so a re-applied template keeps the same instance.
            if (this.image == null)
                this.image = new Image();

            //Get the DefaultBorderBrush
            if (this.errorBorder != null)
                this.defaultBorderBrush = this.errorBorder.BorderBrush;

            if (this.ErrorType != ErrorType.Default)
                this.OnErrorTypeChanged();
        }
        #endregion

        #region Methods

        #region Internal Methods

        internal void OnErrorTypeChanged()
        {
            // Default, or a template not yet applied, hides the error border and icon instead.
            if (contentPresenter != null && ErrorType != ErrorType.Default)
            {
                if (ErrorType == ErrorType.Custom)
                {
                    // In Custom mode the icon is the CustomErrorIcon image rather than a template,
                    // and the border colour comes from CustomErrorBorderBrush.
                    image.Source = CustomErrorIcon;
                    contentPresenter.ContentTemplate = null;
                    contentPresenter.Content = image;
                    contentPresenter.Visibility = Visibility.Visible;
                    this.OnCustomErrorBorderBrushChanged();
                    return;
                }
                else if (ErrorType != ErrorType.Default)
                {
                    // Built-in error types get their icon from the presenter's template selector,
                    // and the loaded PathIcon supplies the border colour.
                    contentPresenter!.ContentTemplate = contentPresenter.ContentTemplateSelector.SelectTemplate(this);
                    if (contentPresenter.ContentTemplate != null)
                    {
                        var iconBorder = contentPresenter.ContentTemplate.LoadContent();
                        this.iconPath = iconBorder as PathIcon;
                    }
                }
                if (errorBorder != null)
                {
                    errorBorder.Opacity = 1;
                    // The border takes the icon's foreground, so the outline and the icon share
                    // one colour.
                    errorBorder.BorderBrush = ErrorType != ErrorType.Default ? this.iconPath!.Foreground : this.defaultBorderBrush;
                }
                if (contentPresenter != null)
                    contentPresenter.Visibility = ErrorType != ErrorType.Default ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                if (errorBorder != null && contentPresenter != null)
                {
                    errorBorder.Opacity = 0;
                    contentPresenter!.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// A custom brush takes effect only while ErrorType is Custom; in other modes it is stored
        /// and applied later by OnErrorTypeChanged.
        /// </summary>
        private void OnCustomErrorBorderBrushChanged()
        {
            if (errorBorder != null && ErrorType == ErrorType.Custom)
            {
                errorBorder.BorderBrush = CustomErrorBorderBrush;
                errorBorder.Opacity = 1;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Method will be called when error type is changed.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="args">DependencyPropertyChangedEventArgs</param>
        private static void OnErrorTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TextBoxExt)sender).OnErrorTypeChanged();
        }

        /// <summary>
        /// Forwards changes of CustomErrorBorderBrush to the instance, so the custom border colour
        /// updates at once while ErrorType is Custom.
        /// </summary>
        private static void OnCustomErrorBorderBrushChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TextBoxExt)sender).OnCustomErrorBorderBrushChanged();
        }
        #endregion
        #endregion
    }
}
