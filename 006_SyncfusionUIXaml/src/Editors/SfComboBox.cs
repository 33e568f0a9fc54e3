/*
 * A drop-down picker that copies its items out of ItemsSource, or out of a CollectionViewSource's
 * View, into a private observable list, and rebuilds that list whenever the source raises
 * CollectionChanged. Selection goes through the base class's SelectItem and OnSelectedItemChanged.
 * SelectedIndex follows the selected item, and a flag stops that write from selecting the item
 * again. When editable, OnTextInput narrows the shown items with the filter behavior and asks the
 * search behavior for a highlight index within them. It then pushes that index to the drop-down
 * list and opens the drop-down while there is text. Property callbacks refresh the template parts
 * and the drop-down list, and OnApplyTemplate applies both again once the template exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Syncfusion.Core.WinUI;
using ComboBoxAutomationPeer = Syncfusion.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Picks an item from a list. When <see cref="IsEditable"/>, typed text narrows the list through
    /// <see cref="FilterBehavior"/> (with <see cref="IsFilteringEnabled"/>) and highlights the first match through
    /// <see cref="SearchBehavior"/> (with <see cref="IsTextSearchEnabled"/>); Enter or a click commits.
    /// </summary>
    public class SfComboBox : DropDownListBase
    {
        public static readonly DependencyProperty SelectionBoxItemTemplateProperty =
            DependencyProperty.Register(nameof(SelectionBoxItemTemplate), typeof(DataTemplate), typeof(SfComboBox), new PropertyMetadata(null));

        /// <summary>
        /// A change calls UpdateEditMode, which shows either the editable text box or the selection
        /// box presenter, never both.
        /// </summary>
        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register(nameof(IsEditable), typeof(bool), typeof(SfComboBox), new PropertyMetadata(false, OnIsEditableChanged));

        public static readonly DependencyProperty IsTextSearchEnabledProperty =
            DependencyProperty.Register(nameof(IsTextSearchEnabled), typeof(bool), typeof(SfComboBox), new PropertyMetadata(true));

        public static readonly DependencyProperty IsFilteringEnabledProperty =
            DependencyProperty.Register(nameof(IsFilteringEnabled), typeof(bool), typeof(SfComboBox), new PropertyMetadata(false));

        /// <summary>
        /// The default is Committed; only Always on a non-editable box makes CommitsOnNavigation
        /// true.
        /// </summary>
        public static readonly DependencyProperty SelectionChangeTriggerProperty =
            DependencyProperty.Register(nameof(SelectionChangeTrigger), typeof(ComboBoxSelectionChangeTrigger), typeof(SfComboBox), new PropertyMetadata(ComboBoxSelectionChangeTrigger.Committed));

        /// <summary>
        /// The default of -1 means no selection; the callback selects the item at the new index
        /// unless the index is being written from the selected item.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(SfComboBox), new PropertyMetadata(-1, OnSelectedIndexChanged));

        public static readonly DependencyProperty TextSearchModeProperty =
            DependencyProperty.Register(nameof(TextSearchMode), typeof(ComboBoxTextSearchMode), typeof(SfComboBox), new PropertyMetadata(ComboBoxTextSearchMode.StartsWith));

        public static readonly DependencyProperty MultiSelectionDisplayModeProperty =
            DependencyProperty.Register(nameof(MultiSelectionDisplayMode), typeof(ComboBoxMultiSelectionDisplayMode), typeof(SfComboBox), new PropertyMetadata(ComboBoxMultiSelectionDisplayMode.Default));

        /// <summary>
        /// This property and the next three share OnListHostPropertyChanged, which copies all four
        /// onto the drop-down list at once.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(ComboBoxSelectionMode), typeof(SfComboBox), new PropertyMetadata(ComboBoxSelectionMode.Single, OnListHostPropertyChanged));

        /// <summary>
        /// Joins the texts of the selected items in Multiple mode; for example, items "A" and "B"
        /// give "A, B".
        /// </summary>
        public static readonly DependencyProperty DelimiterTextProperty =
            DependencyProperty.Register(nameof(DelimiterText), typeof(string), typeof(SfComboBox), new PropertyMetadata(", "));

        public static readonly DependencyProperty IsMultiSelectCheckBoxEnabledProperty =
            DependencyProperty.Register(nameof(IsMultiSelectCheckBoxEnabled), typeof(bool), typeof(SfComboBox), new PropertyMetadata(true, OnListHostPropertyChanged));

        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register(nameof(ItemContainerStyle), typeof(Style), typeof(SfComboBox), new PropertyMetadata(null, OnListHostPropertyChanged));

        public static readonly DependencyProperty ItemContainerStyleSelectorProperty =
            DependencyProperty.Register(nameof(ItemContainerStyleSelector), typeof(StyleSelector), typeof(SfComboBox), new PropertyMetadata(null, OnListHostPropertyChanged));

        public static readonly DependencyProperty FilterBehaviorProperty =
            DependencyProperty.Register(nameof(FilterBehavior), typeof(IComboBoxFilterBehavior), typeof(SfComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty SearchBehaviorProperty =
            DependencyProperty.Register(nameof(SearchBehavior), typeof(IComboBoxSearchBehavior), typeof(SfComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty TextHighlightModeProperty =
            DependencyProperty.Register(nameof(TextHighlightMode), typeof(ComboBoxTextHighlightMode), typeof(SfComboBox), new PropertyMetadata(ComboBoxTextHighlightMode.None));

        public static readonly DependencyProperty AutoAppendTypeProperty =
            DependencyProperty.Register(nameof(AutoAppendType), typeof(ComboBoxAutoAppendType), typeof(SfComboBox), new PropertyMetadata(ComboBoxAutoAppendType.TextWithSelection));

        /// <summary>
        /// The local copy of the source; Items and ItemList both return it, and SelectedIndex and
        /// the filter behavior's indexes count positions in it.
        /// </summary>
        private readonly ObservableCollection<object> items = new ObservableCollection<object>();

        /// <summary>
        /// Kept so the handler can be removed from the old source before a new ItemsSource is
        /// watched.
        /// </summary>
        private INotifyCollectionChanged observedSource;

        /// <summary>
        /// The text from the previous OnTextInput call, handed to the built-in search behavior
        /// along with the new text.
        /// </summary>
        private string previousSearchText;

        /// <summary>
        /// True while OnSelectedItemChanged writes SelectedIndex, so OnSelectedIndexChanged does
        /// not call SelectItem back.
        /// </summary>
        private bool isUpdatingIndex;

        /// <summary>
        /// True while RefillItems clears and adds, so each single change does not reset the
        /// drop-down list; one reset runs at the end.
        /// </summary>
        private bool isRefillingItems;

        public SfComboBox()
        {
            this.DefaultStyleKey = typeof(SfComboBox);
            // Default behaviors; OnTextInput skips filtering or searching when either is set to
            // null.
            this.FilterBehavior = new ComboBoxFilterBehavior();
            this.SearchBehavior = new ComboBoxSearchBehavior();
            this.Loaded += this.OnLoaded;
            // Edits made directly through Items reset the drop-down list as well.
            this.items.CollectionChanged += this.OnItemsChanged;
        }

        /// <summary>
        /// The items, taken from <see cref="DropDownListBase.ItemsSource"/> when it is set.
        /// </summary>
        public IList<object> Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Index of the item the typed text highlights, -1 for none.
        /// </summary>
        internal int HighlightedItemIndex { get; set; } = -1;

        internal override IList<object> ItemList
        {
            get { return this.items; }
        }

        internal override bool CommitsOnNavigation
        {
            get { return this.SelectionChangeTrigger == ComboBoxSelectionChangeTrigger.Always && !this.IsEditable; }
        }

        /// <summary>
        /// The items whose text starts with (or, per <see cref="TextSearchMode"/>, contains) the text, in order.
        /// </summary>
        internal IList<object> FilterSuggestion(string text)
        {
            // Item text comes from GetMemberValue, so DisplayMemberPath decides what is matched.
            return FilterItems(this.items, text, this.TextSearchMode, this.GetMemberValue);
        }

        /// <summary>
        /// Matching ignores case under the current culture; for example, items "Apple", "Grape" and
        /// "apricot" with text "ap" give Apple and apricot with StartsWith, and all three with
        /// Contains.
        /// </summary>
        internal static IList<object> FilterItems(IEnumerable<object> items, string text, ComboBoxTextSearchMode mode, Func<object, string> textOf)
        {
            // Null or empty text matches every item and returns them as a new list.
            if (string.IsNullOrEmpty(text))
            {
                return items.ToList();
            }

            return items.Where(item =>
            {
                // An item with null text counts as empty, so it matches no non-empty text.
                string itemText = textOf(item) ?? string.Empty;
                return mode == ComboBoxTextSearchMode.Contains
                    ? itemText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
                    : itemText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
            }).ToList();
        }

        /// <summary>
        /// The text of the selection: the selected item's, or the selected items' joined by <see cref="DelimiterText"/>.
        /// </summary>
        internal string GetValueBasedOnSelectedItem()
        {
            // With nothing selected, both branches give an empty string.
            if (this.SelectionMode == ComboBoxSelectionMode.Multiple)
            {
                return string.Join(this.DelimiterText, this.SelectedItems.Select(this.GetMemberValue));
            }

            return this.SelectedItem == null ? string.Empty : this.GetMemberValue(this.SelectedItem);
        }

        internal override string GetSelectionText()
        {
            return this.GetValueBasedOnSelectedItem();
        }

        internal override void OnItemsSourceChanged(object oldValue, object newValue)
        {
            // Unhooks the old source first, so a replaced collection no longer triggers refills.
            if (this.observedSource != null)
            {
                this.observedSource.CollectionChanged -= this.OnSourceCollectionChanged;
            }

            // A CollectionViewSource is watched and enumerated through its View rather than
            // itself.
            object source = newValue is CollectionViewSource viewSource ? viewSource.View : newValue;
            this.observedSource = source as INotifyCollectionChanged;
            if (this.observedSource != null)
            {
                this.observedSource.CollectionChanged += this.OnSourceCollectionChanged;
            }

            // Items are rebuilt before the base handler runs.
            this.RefillItems();
            base.OnItemsSourceChanged(oldValue, newValue);
        }

        internal override void OnSelectedItemChanged(object oldItem, object newItem)
        {
            base.OnSelectedItemChanged(oldItem, newItem);
            this.isUpdatingIndex = true;
            // IndexOf searches the local copy; an item not in it gives -1.
            this.SelectedIndex = newItem == null ? -1 : this.items.IndexOf(newItem);
            this.isUpdatingIndex = false;
        }

        internal override void OnTextInput(string text)
        {
            // Typed text is ignored unless the box is editable.
            if (!this.IsEditable)
            {
                return;
            }

            // Starts as every item and becomes a subset only when filtering runs on non-empty
            // text.
            IList<object> shown = this.items;
            if (this.IsFilteringEnabled && this.FilterBehavior != null)
            {
                if (string.IsNullOrEmpty(text))
                {
                    // Empty text passes null, the same call ResetListItems makes to give the list
                    // all its items again.
                    this.ShowItems(null);
                }
                else
                {
                    var indexes = this.FilterBehavior.GetMatchingIndexes(this, new ComboBoxFilterInfo { Text = text });
                    // Indexes outside the items are dropped and the rest keep the behavior's
                    // order; for example, indexes 2, 7 and -1 over five items show only items[2].
                    shown = indexes.Where(index => index >= 0 && index < this.items.Count).Select(index => this.items[index]).ToList();
                    this.ShowItems(shown);
                }
            }

            // Stays -1 when search is off, the search behavior is null or the text is empty.
            this.HighlightedItemIndex = -1;
            if (this.IsTextSearchEnabled && this.SearchBehavior != null && !string.IsNullOrEmpty(text))
            {
                // The built-in behavior also gets the previous text; any other behavior gets a
                // read-only view of the shown items. The index counts positions in the shown
                // items, which is what the drop-down list displays.
                this.HighlightedItemIndex = this.SearchBehavior is ComboBoxSearchBehavior search
                    ? search.FindFullMatchIndex(this, shown, text, this.previousSearchText)
                    : this.SearchBehavior.GetHighlightIndex(this, new ComboBoxSearchInfo { Text = text, FilteredItems = new ReadOnlyCollection<object>(shown) });
            }

            this.previousSearchText = text;
            // Selecting the index in the list highlights the match, and -1 clears it; deleting all
            // the text closes the drop-down.
            this.DropDownListHost.SelectedIndex = this.HighlightedItemIndex;
            this.IsDropDownOpen = !string.IsNullOrEmpty(text);
        }

        internal override object GetHighlightedItem()
        {
            // When editable with no match, null is returned; otherwise the base decides.
            return this.HighlightedItemIndex >= 0 || !this.IsEditable ? base.GetHighlightedItem() : null;
        }

        protected override void OnApplyTemplate()
        {
            // Template parts exist only after the base call, so the settings that callbacks
            // applied earlier are applied again here.
            base.OnApplyTemplate();
            this.UpdateEditMode();
            this.UpdateListHostSelection();
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new ComboBoxAutomationPeer(this);
        }

        private static void OnIsEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SfComboBox)d).UpdateEditMode();
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = (SfComboBox)d;
            if (!comboBox.isUpdatingIndex)
            {
                int index = (int)e.NewValue;
                // An index outside 0 to Count-1 selects null; for example, index 5 with three
                // items.
                comboBox.SelectItem(index >= 0 && index < comboBox.items.Count ? comboBox.items[index] : null);
            }
        }

        private static void OnListHostPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SfComboBox)d).UpdateListHostSelection();
        }

        private void UpdateEditMode()
        {
            // Either part may be missing from the template, so each is checked before use.
            if (this.EditableTextBox != null)
            {
                this.EditableTextBox.Visibility = this.IsEditable ? Visibility.Visible : Visibility.Collapsed;
            }

            if (this.SelectionBoxPresenter != null)
            {
                this.SelectionBoxPresenter.Visibility = this.IsEditable ? Visibility.Collapsed : Visibility.Visible;
            }

            this.UpdateSelectionBox();
        }

        private void UpdateListHostSelection()
        {
            IListWrapper host = this.DropDownListHost;
            // Any mode other than Multiple maps to Single on the list.
            host.SelectionMode = this.SelectionMode == ComboBoxSelectionMode.Multiple ? ListViewSelectionMode.Multiple : ListViewSelectionMode.Single;
            host.IsMultiSelectCheckBoxEnabled = this.IsMultiSelectCheckBoxEnabled;
            host.ItemContainerStyle = this.ItemContainerStyle;
            host.ItemContainerStyleSelector = this.ItemContainerStyleSelector;
            // The selection box is refreshed because the mode changes how the selection text is
            // built.
            this.UpdateSelectionBox();
        }

        private void RefillItems()
        {
            // Resolved the same way as in OnItemsSourceChanged; a source that is not IEnumerable
            // leaves the items empty.
            object source = this.ItemsSource is CollectionViewSource viewSource ? viewSource.View : this.ItemsSource;
            this.isRefillingItems = true;
            this.items.Clear();
            if (source is IEnumerable enumerable)
            {
                foreach (object item in enumerable)
                {
                    this.items.Add(item);
                }
            }

            this.isRefillingItems = false;
            // One reset covers the whole refill.
            this.ResetListItems();

            // A selected item no longer in the source is cleared; otherwise a valid index with no
            // selected item selects that item.
            if (this.SelectedItem != null && !this.items.Contains(this.SelectedItem))
            {
                this.SelectItem(null);
            }
            else if (this.SelectedItem == null && this.SelectedIndex >= 0 && this.SelectedIndex < this.items.Count)
            {
                // An index set before the items came now selects its item.
                this.SelectItem(this.items[this.SelectedIndex]);
            }
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change, whatever its action, rebuilds the whole list, so the work grows with the
            // source's size.
            this.RefillItems();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during RefillItems, which resets the list once at its end.
            if (!this.isRefillingItems)
            {
                this.ResetListItems();
            }
        }

        /// <summary>
        /// The drop-down list keeps a copy of its items (the search reads it), so it is given its source again.
        /// </summary>
        private void ResetListItems()
        {
            // Clearing ItemsSource first makes the list take its items again, even if the source
            // object is the same.
            this.DropDownListHost.ItemsSource = null;
            this.ShowItems(null);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Checks the license when the control loads, passing its XamlRoot.
            LicenseHelper.ValidateLicense(this.XamlRoot, false);
        }

        public DataTemplate SelectionBoxItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectionBoxItemTemplateProperty); }
            set { SetValue(SelectionBoxItemTemplateProperty, value); }
        }

        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        public bool IsTextSearchEnabled
        {
            get { return (bool)GetValue(IsTextSearchEnabledProperty); }
            set { SetValue(IsTextSearchEnabledProperty, value); }
        }

        public bool IsFilteringEnabled
        {
            get { return (bool)GetValue(IsFilteringEnabledProperty); }
            set { SetValue(IsFilteringEnabledProperty, value); }
        }

        public ComboBoxSelectionChangeTrigger SelectionChangeTrigger
        {
            get { return (ComboBoxSelectionChangeTrigger)GetValue(SelectionChangeTriggerProperty); }
            set { SetValue(SelectionChangeTriggerProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public ComboBoxTextSearchMode TextSearchMode
        {
            get { return (ComboBoxTextSearchMode)GetValue(TextSearchModeProperty); }
            set { SetValue(TextSearchModeProperty, value); }
        }

        public ComboBoxMultiSelectionDisplayMode MultiSelectionDisplayMode
        {
            get { return (ComboBoxMultiSelectionDisplayMode)GetValue(MultiSelectionDisplayModeProperty); }
            set { SetValue(MultiSelectionDisplayModeProperty, value); }
        }

        public ComboBoxSelectionMode SelectionMode
        {
            get { return (ComboBoxSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public string DelimiterText
        {
            get { return (string)GetValue(DelimiterTextProperty); }
            set { SetValue(DelimiterTextProperty, value); }
        }

        public bool IsMultiSelectCheckBoxEnabled
        {
            get { return (bool)GetValue(IsMultiSelectCheckBoxEnabledProperty); }
            set { SetValue(IsMultiSelectCheckBoxEnabledProperty, value); }
        }

        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }

        public StyleSelector ItemContainerStyleSelector
        {
            get { return (StyleSelector)GetValue(ItemContainerStyleSelectorProperty); }
            set { SetValue(ItemContainerStyleSelectorProperty, value); }
        }

        public IComboBoxFilterBehavior FilterBehavior
        {
            get { return (IComboBoxFilterBehavior)GetValue(FilterBehaviorProperty); }
            set { SetValue(FilterBehaviorProperty, value); }
        }

        public IComboBoxSearchBehavior SearchBehavior
        {
            get { return (IComboBoxSearchBehavior)GetValue(SearchBehaviorProperty); }
            set { SetValue(SearchBehaviorProperty, value); }
        }

        public ComboBoxTextHighlightMode TextHighlightMode
        {
            get { return (ComboBoxTextHighlightMode)GetValue(TextHighlightModeProperty); }
            set { SetValue(TextHighlightModeProperty, value); }
        }

        public ComboBoxAutoAppendType AutoAppendType
        {
            get { return (ComboBoxAutoAppendType)GetValue(AutoAppendTypeProperty); }
            set { SetValue(AutoAppendTypeProperty, value); }
        }
    }
}
