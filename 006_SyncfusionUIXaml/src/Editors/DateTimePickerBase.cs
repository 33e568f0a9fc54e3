using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Base of the date and time pickers: a text box (<see cref="MaskTextBox"/>, found by the subclass in its
    /// template) kept in step with a <see cref="DateTimeHandler"/> that edits the value field by field, a clear
    /// button ("ClearButton") and a header and description.
    /// </summary>
    public class DateTimePickerBase : SfDropDownBase
    {
        public static readonly DependencyProperty AllowNullProperty =
            DependencyProperty.Register(nameof(AllowNull), typeof(bool), typeof(DateTimePickerBase), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowClearButtonProperty =
            DependencyProperty.Register(nameof(ShowClearButton), typeof(bool), typeof(DateTimePickerBase), new PropertyMetadata(true, OnShowClearButtonChanged));

        public static readonly DependencyProperty EditModeProperty =
            DependencyProperty.Register(nameof(EditMode), typeof(DateTimeEditMode), typeof(DateTimePickerBase), new PropertyMetadata(DateTimeEditMode.Mask));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(DateTimePickerBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(DateTimePickerBase), new PropertyMetadata(null));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(nameof(Description), typeof(object), typeof(DateTimePickerBase), new PropertyMetadata(null));

        /// <summary>
        /// The text box whose events are hooked to the handler.
        /// </summary>
        private TextBox hookedTextBox;

        /// <summary>
        /// The handler hooked with <see cref="hookedTextBox"/>.
        /// </summary>
        private DateTimeHandler hookedHandler;

        /// <summary>
        /// Set while the handler's change is written to the text box, so the text box does not echo it back.
        /// </summary>
        private bool isUpdatingTextBox;

        public bool AllowNull
        {
            get { return (bool)GetValue(AllowNullProperty); }
            set { SetValue(AllowNullProperty, value); }
        }

        public bool ShowClearButton
        {
            get { return (bool)GetValue(ShowClearButtonProperty); }
            set { SetValue(ShowClearButtonProperty, value); }
        }

        public DateTimeEditMode EditMode
        {
            get { return (DateTimeEditMode)GetValue(EditModeProperty); }
            set { SetValue(EditModeProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public object Description
        {
            get { return GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        internal TextBox MaskTextBox { get; set; }

        internal DateTimeHandler DateTimeHandlerValue { get; set; }

        internal FlyoutPresenter FlyoutPresenter { get; set; }

        /// <summary>
        /// Focuses the text box with the caret after the text.
        /// </summary>
        internal static void UpdateTextBoxFocus(TextBox textBox)
        {
            if (textBox != null)
            {
                textBox.Focus(FocusState.Programmatic);
                textBox.Select(textBox.Text.Length, 0);
            }
        }

        /// <summary>
        /// Joins <see cref="MaskTextBox"/> and <see cref="DateTimeHandlerValue"/>: the handler's text and field
        /// selection are shown in the text box, and the text box's text and selection are what the handler edits.
        /// </summary>
        internal void HookTextBoxEvents()
        {
            this.UnHookTextBoxEvents();
            if (this.MaskTextBox == null || this.DateTimeHandlerValue == null)
            {
                return;
            }

            this.hookedTextBox = this.MaskTextBox;
            this.hookedHandler = this.DateTimeHandlerValue;
            this.hookedHandler.PropertyChanged += this.OnDateTimeHandlerPropertyChanged;
            this.hookedTextBox.TextChanged += this.OnMaskTextBoxTextChanged;
            this.hookedTextBox.SelectionChanged += this.OnMaskTextBoxSelectionChanged;
            this.hookedTextBox.GotFocus += this.OnMaskTextBoxGotFocus;
            this.hookedTextBox.Tapped += this.OnMaskTextBoxTapped;
            this.IsEnabledChanged += this.OnIsEnabledChanged;
        }

        internal void UnHookTextBoxEvents()
        {
            if (this.hookedHandler != null)
            {
                this.hookedHandler.PropertyChanged -= this.OnDateTimeHandlerPropertyChanged;
                this.hookedHandler = null;
            }

            if (this.hookedTextBox != null)
            {
                this.hookedTextBox.TextChanged -= this.OnMaskTextBoxTextChanged;
                this.hookedTextBox.SelectionChanged -= this.OnMaskTextBoxSelectionChanged;
                this.hookedTextBox.GotFocus -= this.OnMaskTextBoxGotFocus;
                this.hookedTextBox.Tapped -= this.OnMaskTextBoxTapped;
                this.hookedTextBox = null;
            }

            this.IsEnabledChanged -= this.OnIsEnabledChanged;
        }

        /// <summary>
        /// Goes to the Normal or Disabled state and shows the clear button while there is text to clear.
        /// </summary>
        internal void UpdateVisualState()
        {
            VisualStateManager.GoToState(this, this.IsEnabled ? "Normal" : "Disabled", true);
            Button clearButton = this.FindDescendantByName<Button>("ClearButton");
            if (clearButton != null)
            {
                bool canClear = this.ShowClearButton && this.IsEnabled && this.EditMode != DateTimeEditMode.None
                    && !string.IsNullOrEmpty(this.MaskTextBox?.Text);
                clearButton.Visibility = canClear ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The drop-down holds a <see cref="DateTimeSpinnerBase"/> that the subclass fills when it opens.
        /// </summary>
        protected override void AttachFlyout()
        {
            FlyoutBase.SetAttachedFlyout(this, new DropDownFlyout { Content = new DateTimeSpinnerBase() });
        }

        /// <summary>
        /// Copies the picker's edit settings to the handler; subclasses add the value, format and limits.
        /// </summary>
        protected virtual void UpdateValues()
        {
            if (this.DateTimeHandlerValue == null)
            {
                return;
            }

            this.DateTimeHandlerValue.EditMode = this.EditMode;
            this.DateTimeHandlerValue.Language = this.Language;
            this.DateTimeHandlerValue.AllowNullValue = this.AllowNull;
            this.DateTimeHandlerValue.IsReadOnly = this.EditMode == DateTimeEditMode.None || this.MaskTextBox?.IsReadOnly == true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnHookTextBoxEvents();
            }

            base.Dispose(disposing);
        }

        private static void OnShowClearButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DateTimePickerBase)d).UpdateVisualState();
        }

        private void OnDateTimeHandlerPropertyChanged(object sender, DateTimePropertiesChangedEventArgs e)
        {
            TextBox textBox = this.hookedTextBox;
            if (textBox == null)
            {
                return;
            }

            this.isUpdatingTextBox = true;
            try
            {
                if (e.Text != null)
                {
                    textBox.Text = e.Text;
                }
                else if (e.SelectedText != null && e.SelectionStart.HasValue)
                {
                    // A stepped field: its new text replaces the field that is selected now.
                    int start = System.Math.Min(e.SelectionStart.Value, textBox.Text.Length);
                    int length = System.Math.Min(textBox.SelectionLength, textBox.Text.Length - start);
                    textBox.Text = textBox.Text.Remove(start, length).Insert(start, e.SelectedText);
                }

                if (e.SelectionStart.HasValue && this.EditMode != DateTimeEditMode.None)
                {
                    int start = System.Math.Min(e.SelectionStart.Value, textBox.Text.Length);
                    int length = e.SelectionEnd.HasValue ? System.Math.Min(e.SelectionEnd.Value, textBox.Text.Length - start) : textBox.SelectionLength;
                    textBox.Select(start, System.Math.Max(length, 0));
                }
            }
            finally
            {
                this.isUpdatingTextBox = false;
            }

            this.CopySelectionToHandler();
            if (this.hookedHandler != null)
            {
                this.hookedHandler.DisplayText = textBox.Text;
            }

            this.UpdateVisualState();
        }

        private void OnMaskTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.isUpdatingTextBox && this.hookedHandler != null)
            {
                this.hookedHandler.DisplayText = this.hookedTextBox.Text;
                this.UpdateVisualState();
            }
        }

        private void OnMaskTextBoxSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (!this.isUpdatingTextBox)
            {
                this.CopySelectionToHandler();
            }
        }

        private void OnMaskTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            this.SelectFieldAtCaret();
        }

        private void OnMaskTextBoxTapped(object sender, TappedRoutedEventArgs e)
        {
            this.SelectFieldAtCaret();
        }

        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.UpdateVisualState();
        }

        /// <summary>
        /// In mask mode a click or focus selects the whole field under the caret.
        /// </summary>
        private void SelectFieldAtCaret()
        {
            if (this.EditMode == DateTimeEditMode.Mask && this.hookedHandler != null && !this.hookedTextBox.IsReadOnly)
            {
                this.CopySelectionToHandler();
                this.hookedHandler.HandleSelection();
            }
        }

        private void CopySelectionToHandler()
        {
            if (this.hookedHandler != null && this.hookedTextBox != null)
            {
                this.hookedHandler.SelectionStart = this.hookedTextBox.SelectionStart;
                this.hookedHandler.SelectedText = this.hookedTextBox.SelectedText;
            }
        }
    }
}
