using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation.Collections;
using Windows.System;
using Windows.UI.Text;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Base of the drop-down list editors: a text box (template part "EditableTextBox", used when editable) or a
    /// selection box ("SelectionBoxPresenter", with "PlaceholderTextBlock"), and a drop-down ("DropDownPopup")
    /// whose "DropDownListPresenter" shows the <see cref="SfListView"/> and whose "NoResultsFoundPresenter"
    /// shows <see cref="NoResultsFoundContent"/> when the typed text matches nothing. The selection is kept in
    /// step across <see cref="SelectedItem"/>, <see cref="SelectedIndex"/> of the subclass and
    /// <see cref="SelectedValue"/> (read through <see cref="SelectedValuePath"/>).
    /// </summary>
    public class DropDownListBase : Control
    {
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(DropDownListBase), new PropertyMetadata(null, OnListPropertyChanged));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null, OnItemsSourceChanged));

        public static readonly DependencyProperty PlaceholderTextProperty =
            DependencyProperty.Register(nameof(PlaceholderText), typeof(string), typeof(DropDownListBase), new PropertyMetadata(string.Empty, OnListPropertyChanged));

        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register(nameof(SelectedValue), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null, OnSelectedValueChanged));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(DropDownListBase), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextMemberPathProperty =
            DependencyProperty.Register(nameof(TextMemberPath), typeof(string), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TextBoxStyleProperty =
            DependencyProperty.Register(nameof(TextBoxStyle), typeof(Style), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty PlaceholderForegroundProperty =
            DependencyProperty.Register(nameof(PlaceholderForeground), typeof(Brush), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(nameof(Description), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(DropDownListBase), new PropertyMetadata(null, OnListPropertyChanged));

        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register(nameof(DisplayMemberPath), typeof(string), typeof(DropDownListBase), new PropertyMetadata(null, OnListPropertyChanged));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null, OnSelectedItemChanged));

        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(DropDownListBase), new PropertyMetadata(false, OnIsDropDownOpenChanged));

        /// <summary>
        /// Infinity means the drop-down height is not capped by default.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty =
            DependencyProperty.Register(nameof(MaxDropDownHeight), typeof(double), typeof(DropDownListBase), new PropertyMetadata(double.PositiveInfinity));

        public static readonly DependencyProperty TokenItemTemplateProperty =
            DependencyProperty.Register(nameof(TokenItemTemplate), typeof(DataTemplate), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TokenItemTemplateSelectorProperty =
            DependencyProperty.Register(nameof(TokenItemTemplateSelector), typeof(DataTemplateSelector), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TokenItemStyleProperty =
            DependencyProperty.Register(nameof(TokenItemStyle), typeof(Style), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TokenItemStyleSelectorProperty =
            DependencyProperty.Register(nameof(TokenItemStyleSelector), typeof(StyleSelector), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedValuePathProperty =
            DependencyProperty.Register(nameof(SelectedValuePath), typeof(string), typeof(DropDownListBase), new PropertyMetadata(null, OnSelectedValuePathChanged));

        public static readonly DependencyProperty LeadingViewProperty =
            DependencyProperty.Register(nameof(LeadingView), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TrailingViewProperty =
            DependencyProperty.Register(nameof(TrailingView), typeof(object), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HighlightedTextForegroundProperty =
            DependencyProperty.Register(nameof(HighlightedTextForeground), typeof(Brush), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HighlightedTextFontWeightProperty =
            DependencyProperty.Register(nameof(HighlightedTextFontWeight), typeof(FontWeight), typeof(DropDownListBase), new PropertyMetadata(FontWeights.Bold));

        public static readonly DependencyProperty HighlightedTextFontStyleProperty =
            DependencyProperty.Register(nameof(HighlightedTextFontStyle), typeof(FontStyle?), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty HighlightedTextFontSizeProperty =
            DependencyProperty.Register(nameof(HighlightedTextFontSize), typeof(double?), typeof(DropDownListBase), new PropertyMetadata(null));

        public static readonly DependencyProperty NoResultsFoundContentProperty =
            DependencyProperty.Register(nameof(NoResultsFoundContent), typeof(object), typeof(DropDownListBase), new PropertyMetadata("No Results Found"));

        public static readonly DependencyProperty NoResultsFoundTemplateProperty =
            DependencyProperty.Register(nameof(NoResultsFoundTemplate), typeof(DataTemplate), typeof(DropDownListBase), new PropertyMetadata(null));

        /// <summary>
        /// The text typed last, which the list highlights in its items.
        /// </summary>
        internal string enteredText;

        private TextBox editableTextBox;

        private Popup dropDownPopup;

        private ContentPresenter listPresenter;

        private ContentPresenter selectionBoxPresenter;

        private FrameworkElement placeholderTextBlock;

        private FrameworkElement noResultsFoundPresenter;

        /// <summary>
        /// Set while the selection or the shown text is written here, so the change does not come back as input.
        /// </summary>
        private bool isUpdatingSelection;

        /// <summary>
        /// The text last written to the text box, whose (later) TextChanged is not input.
        /// </summary>
        private string shownText;

        public DropDownListBase()
        {
            // IsItemClickEnabled is needed for ItemClick to be raised at all.
            var listView = new SfListView { Owner = this, IsItemClickEnabled = true };
            listView.ItemClick += this.OnListItemClick;
            this.DropDownListHost = listView;
            this.DropDownListHost.SelectionChanged += this.OnListSelectionChanged;
        }

        /// <summary>
        /// Raised when the selected item changes.
        /// </summary>
        public event EventHandler<ComboBoxSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Raised when Enter is pressed on typed text that matches no item; a handler may give the item to select.
        /// </summary>
        public event EventHandler<ComboBoxInputSubmittedEventArgs> InputSubmitted;

        /// <summary>
        /// The group styles of the drop-down list.
        /// </summary>
        public IObservableVector<GroupStyle> GroupStyle
        {
            get { return this.DropDownListHost.GroupStyle; }
        }

        /// <summary>
        /// The items selected in multiple selection mode.
        /// </summary>
        public IList<object> SelectedItems
        {
            get { return this.DropDownListHost.SelectedItems; }
        }

        /// <summary>
        /// The text block that shows the rest of the suggested item after the typed text (single selection).
        /// </summary>
        public TextBlock singleSelectionSuggestionTextBlock { get; set; }

        /// <summary>
        /// The text block that shows the rest of the suggested item after the typed text (multiple selection).
        /// </summary>
        public TextBlock multiSelectionSuggestionTextBlock { get; set; }

        internal IListWrapper DropDownListHost { get; set; }

        /// <summary>
        /// All items the editor chooses from.
        /// </summary>
        internal virtual IList<object> ItemList
        {
            get { return this.DropDownListHost.Items; }
        }

        internal TextBox EditableTextBox
        {
            get { return this.editableTextBox; }
        }

        internal ContentPresenter SelectionBoxPresenter
        {
            get { return this.selectionBoxPresenter; }
        }

        /// <summary>
        /// Whether moving through the list with the keyboard selects at once.
        /// </summary>
        internal virtual bool CommitsOnNavigation
        {
            get { return false; }
        }

        internal bool IsEditableMode
        {
            // A template may carry the text box collapsed; only a visible one makes the editor
            // editable.
            get { return this.editableTextBox != null && this.editableTextBox.Visibility == Visibility.Visible; }
        }

        /// <summary>
        /// Commits the item of the clicked container and closes the drop-down.
        /// </summary>
        internal virtual void UpdateSelectionOnItemPointerClick(ListViewItem item)
        {
            // A container not mapped to an item gives null and is ignored.
            object data = this.DropDownListHost.ItemFromContainer(item);
            if (data != null)
            {
                this.CommitItem(data);
            }
        }

        /// <summary>
        /// Text of an item: its <see cref="TextMemberPath"/>, else its <see cref="DisplayMemberPath"/>, else its ToString.
        /// </summary>
        internal string GetMemberValue(object item)
        {
            // An empty TextMemberPath falls back to DisplayMemberPath. With both empty, the item's
            // ToString is used.
            return GetMemberValue(item, string.IsNullOrEmpty(this.TextMemberPath) ? this.DisplayMemberPath : this.TextMemberPath);
        }

        /// <summary>
        /// The item whose text is <paramref name="text"/> (ignoring case), or null.
        /// </summary>
        internal object GetValidItem(string text)
        {
            return FindItem(this.ItemList, text, this.GetMemberValue);
        }

        internal static string GetMemberValue(object item, string path)
        {
            object value = GetPathValue(item, path);
            // A null value or unresolved path gives "", so comparisons never see null.
            return value?.ToString() ?? string.Empty;
        }

        internal static object FindItem(IEnumerable<object> items, string text, Func<object, string> textOf)
        {
            // Null text matches nothing; "" can still match an item whose text is empty.
            if (items == null || text == null)
            {
                return null;
            }

            // With duplicate texts the first item wins.
            return items.FirstOrDefault(item => string.Equals(textOf(item), text, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Follows a dotted property path ("Address.City") from the item; an empty path gives the item itself.
        /// </summary>
        internal static object GetPathValue(object item, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return item;
            }

            // "Address.City" reads Address, then City from it. The property name match is
            // case-sensitive.
            foreach (string name in path.Split('.'))
            {
                if (item == null)
                {
                    return null;
                }

                // An unknown property name yields null, which ends the walk at the next step.
                item = item.GetType().GetProperty(name)?.GetValue(item);
            }

            return item;
        }

        /// <summary>
        /// Selects <paramref name="item"/> (null clears the selection) and shows its text.
        /// </summary>
        internal virtual void SelectItem(object item)
        {
            this.SelectedItem = item;
        }

        /// <summary>
        /// The text shown for the selection.
        /// </summary>
        internal virtual string GetSelectionText()
        {
            return this.SelectedItem == null ? string.Empty : this.GetMemberValue(this.SelectedItem);
        }

        /// <summary>
        /// Called when the user types; the subclass filters and searches.
        /// </summary>
        internal virtual void OnTextInput(string text)
        {
        }

        /// <summary>
        /// The list item the keyboard has reached, committed on Enter.
        /// </summary>
        internal virtual object GetHighlightedItem()
        {
            return this.DropDownListHost.SelectedItem;
        }

        /// <summary>
        /// Shows <paramref name="items"/> in the drop-down (all items when null), or the no-results content when empty.
        /// </summary>
        internal void ShowItems(IList<object> items)
        {
            // Replacing the host's source and selection raises host SelectionChanged; the guard
            // keeps that from reaching SelectionChanged in multiple mode.
            this.isUpdatingSelection = true;
            try
            {
                // Null items falls back to ItemsSource, then to the host's own Items.
                this.DropDownListHost.ItemsSource = items ?? this.ItemsSource ?? this.ItemList;
                if (this.DropDownListHost.SelectionMode == ListViewSelectionMode.Single)
                {
                    // Reapplied after the source is replaced, so the highlighted row follows the
                    // committed selection, or shows none when SelectedItem is null.
                    this.DropDownListHost.SelectedItem = this.SelectedItem;
                }
            }
            finally
            {
                this.isUpdatingSelection = false;
            }

            // Only a filtered, empty list counts as no results. Null means "all items", so an
            // empty source still shows the list presenter.
            bool noResults = items != null && items.Count == 0;
            if (this.noResultsFoundPresenter != null)
            {
                this.noResultsFoundPresenter.Visibility = noResults ? Visibility.Visible : Visibility.Collapsed;
            }

            if (this.listPresenter != null)
            {
                this.listPresenter.Visibility = noResults ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        protected override void OnApplyTemplate()
        {
            // Unhooked from the old parts first, so applying a new template does not leave
            // handlers on discarded elements or hook them twice.
            if (this.editableTextBox != null)
            {
                this.editableTextBox.TextChanged -= this.OnEditableTextBoxTextChanged;
                this.editableTextBox.KeyDown -= this.OnEditableTextBoxKeyDown;
            }

            if (this.dropDownPopup != null)
            {
                this.dropDownPopup.Closed -= this.OnDropDownPopupClosed;
            }

            base.OnApplyTemplate();
            this.editableTextBox = this.GetTemplateChild("EditableTextBox") as TextBox;
            this.dropDownPopup = this.GetTemplateChild("DropDownPopup") as Popup;
            this.listPresenter = this.GetTemplateChild("DropDownListPresenter") as ContentPresenter;
            this.selectionBoxPresenter = this.GetTemplateChild("SelectionBoxPresenter") as ContentPresenter;
            this.placeholderTextBlock = this.GetTemplateChild("PlaceholderTextBlock") as FrameworkElement;
            this.noResultsFoundPresenter = this.GetTemplateChild("NoResultsFoundPresenter") as FrameworkElement;
            if (this.editableTextBox != null)
            {
                this.editableTextBox.TextChanged += this.OnEditableTextBoxTextChanged;
                this.editableTextBox.KeyDown += this.OnEditableTextBoxKeyDown;
            }

            if (this.dropDownPopup != null)
            {
                // Light dismiss can close the popup from outside; Closed then sets IsDropDownOpen
                // back to false.
                this.dropDownPopup.IsLightDismissEnabled = true;
                this.dropDownPopup.Closed += this.OnDropDownPopupClosed;
            }

            if (this.listPresenter != null)
            {
                this.listPresenter.Content = this.DropDownListHost;
            }

            // Host settings come first, then the items, then the selection box, which reads
            // ItemTemplate. The popup state is synced last.
            this.UpdateListHost();
            this.ShowItems(null);
            this.UpdateSelectionBox();
            this.UpdateDropDown();
        }

        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            base.OnKeyDown(e);
            // In editable mode the text box's KeyDown already ran HandleKey. Handling the bubbled
            // key here as well would act twice.
            if (!e.Handled && !this.IsEditableMode)
            {
                e.Handled = this.HandleKey(e.Key);
            }
        }

        /// <summary>
        /// A tap on the box (not in its drop-down, nor in the text being edited) opens or closes the drop-down.
        /// </summary>
        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            base.OnTapped(e);
            // Walks up from the tapped element to this control. A tap inside the drop-down or the
            // active text box is left to them.
            for (var element = e.OriginalSource as DependencyObject; element != null && element != this; element = VisualTreeHelper.GetParent(element))
            {
                if (element == this.dropDownPopup || (element == this.editableTextBox && this.IsEditableMode))
                {
                    return;
                }
            }

            // A disabled editor never toggles.
            if (this.IsEnabled)
            {
                this.IsDropDownOpen = !this.IsDropDownOpen;
            }
        }

        private static void OnListPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DropDownListBase)d).UpdateListHost();
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var listBase = (DropDownListBase)d;
            listBase.OnItemsSourceChanged(e.OldValue, e.NewValue);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DropDownListBase)d).OnSelectedItemChanged(e.OldValue, e.NewValue);
        }

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var listBase = (DropDownListBase)d;
            if (!listBase.isUpdatingSelection)
            {
                // Selects the first item whose SelectedValuePath value equals the new value. With
                // no match it selects null, so an unknown value clears the selection. With an
                // empty path the item itself is compared.
                listBase.SelectItem(listBase.ItemList.FirstOrDefault(item => Equals(GetPathValue(item, listBase.SelectedValuePath), e.NewValue)));
            }
        }

        private static void OnSelectedValuePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var listBase = (DropDownListBase)d;
            // SelectedValue is recomputed from the current item under the new path; the selection
            // itself is kept.
            listBase.UpdateSelectedValue();
            listBase.UpdateListHost();
        }

        private static void OnIsDropDownOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DropDownListBase)d).UpdateDropDown();
        }

        /// <summary>
        /// The subclass refreshes its item list from the new source.
        /// </summary>
        internal virtual void OnItemsSourceChanged(object oldValue, object newValue)
        {
            this.ShowItems(null);
        }

        internal virtual void OnSelectedItemChanged(object oldItem, object newItem)
        {
            // Held while the host selection and SelectedValue are written, so
            // OnSelectedValueChanged does not select again and OnListSelectionChanged does not
            // forward the host change.
            this.isUpdatingSelection = true;
            try
            {
                if (this.DropDownListHost.SelectionMode == ListViewSelectionMode.Single)
                {
                    this.DropDownListHost.SelectedItem = newItem;
                }

                this.UpdateSelectedValue();
            }
            finally
            {
                this.isUpdatingSelection = false;
            }

            // Runs after the guard is released and before SelectionChanged, so handlers already
            // see the new Text.
            this.UpdateSelectionBox();
            var args = new ComboBoxSelectionChangedEventArgs
            {
                AddedItems = newItem == null ? new List<object>() : new List<object> { newItem },
                RemovedItems = oldItem == null ? new List<object>() : new List<object> { oldItem },
            };
            this.SelectionChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Shows the selected item's text, or the placeholder when nothing is selected.
        /// </summary>
        internal void UpdateSelectionBox()
        {
            // In multiple mode no single item is shown, so the box shows text only.
            object item = this.DropDownListHost.SelectionMode == ListViewSelectionMode.Single ? this.SelectedItem : null;
            string text = this.GetSelectionText();
            this.isUpdatingSelection = true;
            try
            {
                this.Text = text;
                // Writing only on a real change matters: the same text raises no TextChanged, so
                // shownText would stay set and swallow the user's next identical input.
                if (this.editableTextBox != null && this.editableTextBox.Text != text)
                {
                    // Set before the write because the TextChanged it causes can arrive after
                    // isUpdatingSelection is already false; the handler then recognises it by its
                    // text.
                    this.shownText = text;
                    this.editableTextBox.Text = text;
                }
            }
            finally
            {
                this.isUpdatingSelection = false;
            }

            if (this.selectionBoxPresenter != null)
            {
                bool hasTemplate = this.ItemTemplate != null || this.ItemTemplateSelector != null;
                // With an item template the item itself becomes content so the template renders
                // it; otherwise plain text is shown.
                this.selectionBoxPresenter.Content = item != null && hasTemplate ? item : text;
            }

            if (this.placeholderTextBlock != null)
            {
                // Editable mode has its own placeholder in the text box, set in UpdateListHost.
                this.placeholderTextBlock.Visibility = string.IsNullOrEmpty(text) && !this.IsEditableMode ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Selects the item, closes the drop-down and shows the item's text.
        /// </summary>
        internal void CommitItem(object item)
        {
            this.SelectItem(item);
            // Cleared before closing, so the list stops highlighting the typed text.
            this.enteredText = null;
            // If the drop-down is already closed, this raises no change and UpdateDropDown does
            // not run. SelectItem with the same item raises none either, so the next line restores
            // the shown text in every case.
            this.IsDropDownOpen = false;
            this.UpdateSelectionBox();
        }

        /// <summary>
        /// Down/Up move through the list (Alt+Down opens it), Enter commits, Escape closes without a change.
        /// </summary>
        internal bool HandleKey(VirtualKey key)
        {
            switch (key)
            {
                case VirtualKey.Down:
                case VirtualKey.Up:
                    if (!this.IsDropDownOpen)
                    {
                        // The first Up or Down only opens the drop-down and moves nothing.
                        this.IsDropDownOpen = true;
                        return true;
                    }

                    // Clamped to the list: with nothing highlighted (SelectedIndex -1), Down gives
                    // 0 and Up gives -2, clamped to 0. On the last of 5 items, Down stays at 4.
                    int count = this.DropDownListHost.Items?.Count ?? 0;
                    if (count > 0)
                    {
                        int index = this.DropDownListHost.SelectedIndex + (key == VirtualKey.Down ? 1 : -1);
                        // Keeps the host change from being forwarded as SelectionChanged in
                        // multiple mode. Moving the highlight alone changes no selection.
                        this.isUpdatingSelection = true;
                        this.DropDownListHost.SelectedIndex = Math.Max(0, Math.Min(count - 1, index));
                        this.isUpdatingSelection = false;
                        this.DropDownListHost.ScrollIntoView(this.DropDownListHost.SelectedItem);
                        // Subclasses that override CommitsOnNavigation commit on every step
                        // instead of waiting for Enter.
                        if (this.CommitsOnNavigation)
                        {
                            this.SelectItem(this.DropDownListHost.SelectedItem);
                        }
                    }

                    // Consumed even when the list is empty, so the key does not move the caret or
                    // focus.
                    return true;
                case VirtualKey.Enter:
                    this.SubmitInput();
                    return true;
                case VirtualKey.Escape:
                    this.IsDropDownOpen = false;
                    this.UpdateSelectionBox();
                    return true;
            }

            return false;
        }

        private void SubmitInput()
        {
            // A highlighted row counts only while the list is visible. When it is closed, Enter
            // goes by the typed text.
            object item = this.IsDropDownOpen ? this.GetHighlightedItem() : null;
            if (item == null && this.IsEditableMode && !string.IsNullOrEmpty(this.editableTextBox.Text))
            {
                // Matches the typed text against item text, ignoring case, before asking
                // InputSubmitted.
                item = this.GetValidItem(this.editableTextBox.Text);
                if (item == null)
                {
                    var args = new ComboBoxInputSubmittedEventArgs { Text = this.editableTextBox.Text };
                    this.InputSubmitted?.Invoke(this, args);
                    // A handler that leaves Item null lets the typed text be dropped below.
                    item = args.Item;
                }
            }

            if (item != null)
            {
                this.CommitItem(item);
            }
            else
            {
                // With nothing to commit, the typed text is replaced by the current selection's
                // text.
                this.IsDropDownOpen = false;
                this.UpdateSelectionBox();
            }
        }

        private void UpdateSelectedValue()
        {
            // No selection gives a null value; an empty path gives the item itself.
            this.SelectedValue = this.SelectedItem == null ? null : GetPathValue(this.SelectedItem, this.SelectedValuePath);
        }

        private void UpdateListHost()
        {
            IListWrapper host = this.DropDownListHost;
            host.ItemTemplate = this.ItemTemplate;
            host.ItemTemplateSelector = this.ItemTemplateSelector;
            host.DisplayMemberPath = this.DisplayMemberPath;
            host.SelectedValuePath = this.SelectedValuePath;
            if (this.editableTextBox != null)
            {
                // A null PlaceholderText is shown as empty.
                this.editableTextBox.PlaceholderText = this.PlaceholderText ?? string.Empty;
            }
        }

        private void UpdateDropDown()
        {
            // Skipped when the popup already matches, for example after light dismiss has closed
            // it and Closed set the property.
            if (this.dropDownPopup != null && this.dropDownPopup.IsOpen != this.IsDropDownOpen)
            {
                if (this.IsDropDownOpen && this.DropDownListHost is FrameworkElement list)
                {
                    // The list is at least as wide as the box, and its height is capped by
                    // MaxDropDownHeight (no cap at the infinite default).
                    list.MinWidth = this.ActualWidth;
                    list.MaxHeight = this.MaxDropDownHeight;
                }

                this.dropDownPopup.IsOpen = this.IsDropDownOpen;
            }

            // Every close resets the filter to all items and ends highlighting, even when the
            // popup was already closed.
            if (!this.IsDropDownOpen)
            {
                this.enteredText = null;
                this.ShowItems(null);
            }
            else if (this.SelectedItem != null)
            {
                // On opening, the committed item is scrolled into view.
                this.DropDownListHost.ScrollIntoView(this.SelectedItem);
            }
        }

        private void OnDropDownPopupClosed(object sender, object e)
        {
            this.IsDropDownOpen = false;
        }

        private void OnListItemClick(object sender, ItemClickEventArgs e)
        {
            // In multiple mode a click only toggles the host's selection, which
            // OnListSelectionChanged reports.
            if (this.DropDownListHost.SelectionMode == ListViewSelectionMode.Single)
            {
                this.CommitItem(e.ClickedItem);
            }
        }

        private void OnListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // In single mode host changes are highlights only. The committed SelectedItem raises
            // its own SelectionChanged in OnSelectedItemChanged.
            if (!this.isUpdatingSelection && this.DropDownListHost.SelectionMode != ListViewSelectionMode.Single)
            {
                this.UpdateSelectionBox();
                this.SelectionChanged?.Invoke(this, new ComboBoxSelectionChangedEventArgs
                {
                    AddedItems = e.AddedItems,
                    RemovedItems = e.RemovedItems,
                });
            }
        }

        private void OnEditableTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // Either guard marks the change as ours. shownText is cleared after one match, so the
            // same text typed later counts as input.
            if (this.isUpdatingSelection || this.editableTextBox.Text == this.shownText)
            {
                this.shownText = null;
                return;
            }

            this.enteredText = this.editableTextBox.Text;
            // Text follows what is typed until a selection is committed or restored.
            this.Text = this.enteredText;
            this.OnTextInput(this.enteredText);
        }

        private void OnEditableTextBoxKeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Keys HandleKey does not take are left unhandled for the text box.
            e.Handled = this.HandleKey(e.Key);
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string PlaceholderText
        {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        public object SelectedValue
        {
            get { return GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string TextMemberPath
        {
            get { return (string)GetValue(TextMemberPathProperty); }
            set { SetValue(TextMemberPathProperty, value); }
        }

        public Style TextBoxStyle
        {
            get { return (Style)GetValue(TextBoxStyleProperty); }
            set { SetValue(TextBoxStyleProperty, value); }
        }

        public Brush PlaceholderForeground
        {
            get { return (Brush)GetValue(PlaceholderForegroundProperty); }
            set { SetValue(PlaceholderForegroundProperty, value); }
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

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public double MaxDropDownHeight
        {
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set { SetValue(MaxDropDownHeightProperty, value); }
        }

        public DataTemplate TokenItemTemplate
        {
            get { return (DataTemplate)GetValue(TokenItemTemplateProperty); }
            set { SetValue(TokenItemTemplateProperty, value); }
        }

        public DataTemplateSelector TokenItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(TokenItemTemplateSelectorProperty); }
            set { SetValue(TokenItemTemplateSelectorProperty, value); }
        }

        public Style TokenItemStyle
        {
            get { return (Style)GetValue(TokenItemStyleProperty); }
            set { SetValue(TokenItemStyleProperty, value); }
        }

        public StyleSelector TokenItemStyleSelector
        {
            get { return (StyleSelector)GetValue(TokenItemStyleSelectorProperty); }
            set { SetValue(TokenItemStyleSelectorProperty, value); }
        }

        public string SelectedValuePath
        {
            get { return (string)GetValue(SelectedValuePathProperty); }
            set { SetValue(SelectedValuePathProperty, value); }
        }

        public object LeadingView
        {
            get { return GetValue(LeadingViewProperty); }
            set { SetValue(LeadingViewProperty, value); }
        }

        public object TrailingView
        {
            get { return GetValue(TrailingViewProperty); }
            set { SetValue(TrailingViewProperty, value); }
        }

        public Brush HighlightedTextForeground
        {
            get { return (Brush)GetValue(HighlightedTextForegroundProperty); }
            set { SetValue(HighlightedTextForegroundProperty, value); }
        }

        public FontWeight HighlightedTextFontWeight
        {
            get { return (FontWeight)GetValue(HighlightedTextFontWeightProperty); }
            set { SetValue(HighlightedTextFontWeightProperty, value); }
        }

        public FontStyle? HighlightedTextFontStyle
        {
            get { return (FontStyle?)GetValue(HighlightedTextFontStyleProperty); }
            set { SetValue(HighlightedTextFontStyleProperty, value); }
        }

        public double? HighlightedTextFontSize
        {
            get { return (double?)GetValue(HighlightedTextFontSizeProperty); }
            set { SetValue(HighlightedTextFontSizeProperty, value); }
        }

        public object NoResultsFoundContent
        {
            get { return GetValue(NoResultsFoundContentProperty); }
            set { SetValue(NoResultsFoundContentProperty, value); }
        }

        public DataTemplate NoResultsFoundTemplate
        {
            get { return (DataTemplate)GetValue(NoResultsFoundTemplateProperty); }
            set { SetValue(NoResultsFoundTemplateProperty, value); }
        }
    }
}
