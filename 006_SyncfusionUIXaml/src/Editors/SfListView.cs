using Syncfusion.UI.Xaml.Core;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represent the class for the wrapper of ListView control.
    /// </summary>
    //// Represents the interfaces IListWrapper
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class SfListView : ListView, IListWrapper
    {
        #region properties

        /// <summary>
        /// Holds the items.
        /// </summary>
        private IList<object>? items;

        /// <summary>
        /// Holds the long value for selecteditem property.
        /// </summary>
        private long selectedItemProperty;

        /// <summary>
        /// Holds the long value for itemssource property.
        /// </summary>
        private long itemsSourceProperty;
        #endregion

        #region Constructor 

        /// <summary>
        /// Initializes a new instance of the <see cref="SfListView"/> class.
        /// </summary>
        public SfListView()
        {
            // The default style key ties this control to its own template instead of the plain
            // ListView style.
            this.DefaultStyleKey = typeof(SfListView);

            // The wrapper list starts as an observable collection so that, while no ItemsSource is
            // set, changes made through IListWrapper.Items are mirrored into the base Items by
            // OnItemsCollectionChanged.
            var collection = new ObservableCollection<object>();
            collection.CollectionChanged += this.OnItemsCollectionChanged;
            this.items = collection;
            // The returned tokens are kept so Dispose can unregister both callbacks; without them
            // the callbacks would stay attached to the dependency properties.
            this.selectedItemProperty = this.RegisterPropertyChangedCallback(Selector.SelectedItemProperty, this.OnSelectedItemPropertyChanged);
            this.itemsSourceProperty = RegisterPropertyChangedCallback(ItemsSourceProperty, OnItemsSourcePropertyChanged);
        }


        #endregion

        #region Interface Implementation

        /// <summary>
        /// Gets or sets the list of items for the <see cref="SfListView"/> control.
        /// </summary>
        IList<object> IListWrapper.Items
        {
            // Returns null once Dispose has run, and after an ItemsSource change it returns a
            // snapshot list rather than the observable collection.
            get { 
              return this.items; 
            }
        }

        #endregion

        #region internal properties
        internal DropDownListBase Owner { get; set; }
        #endregion

        #region Overrides

        /// <summary>
        /// Creates or identifies the element that is used to display the given item.
        /// </summary>
        /// <returns>Returns the element that is used to display the given item.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every owner, including a null Owner, gets an SfComboBoxItem.
            return new SfComboBoxItem();
        }

        /// <summary>
        ///Callback for the key down action.
        /// </summary>
        /// <param name="e">KeyRoutedEventArgs parameter.</param>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            base.OnKeyDown(e);

            // Arrow-key navigation moves focus only, so in single selection the focused item is
            // also selected here to keep selection in step with the keyboard.
            if (this.SelectionMode == ListViewSelectionMode.Single)
            {
                // The key state is read directly, so this runs for any key press that happens
                // while Up or Down is held, not only for the arrow key itself.
                if (DateTimeHandler.GetVirtualKeyStates(Windows.System.VirtualKey.Up).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down) ||
                DateTimeHandler.GetVirtualKeyStates(Windows.System.VirtualKey.Down).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down))
                {
                    // Only SfComboBoxItem containers are selected here; auto-complete containers
                    // are skipped by this cast.
                    var listViewItem = FocusManager.GetFocusedElement(this.XamlRoot) as SfComboBoxItem;

                    if (listViewItem != null && !listViewItem.IsSelected)
                        listViewItem.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Overrides the method which is called when container is cleared out.
        /// </summary>
        /// <param name="element">The DependencyObject parameter.</param>
        /// <param name="item">Object parameter.</param>
        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            // Handlers attached in PrepareContainerForItemOverride and OnListViewItemLoaded are
            // removed here, so a recycled container does not collect duplicate Loaded handlers.
            base.ClearContainerForItemOverride(element, item);
            ListViewItem? listviewItem = element as ListViewItem;
            if (listviewItem != null)
            {
                listviewItem.Loaded -= this.OnListViewItemLoaded;
                // Only the first TextBlock found in the container is unhooked, matching the single
                // TextBlock hooked in OnListViewItemLoaded.
                TextBlock? textBlock = VisualTree.FindDescendant(listviewItem, typeof(TextBlock)) as TextBlock;

                if (textBlock != null)
                {
                    textBlock.Loaded -= this.OnTextBlockLoaded;
                    textBlock.DataContextChanged -= this.OnTextBlockDataContextChanged;
                }
            }
        }

        /// <summary>
        /// Overrides the method which will be called when repeater control is renters.
        /// </summary>
        /// <param name="element">The DependencyObject parameter.</param>
        /// <param name="item">The Object parameter.</param>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            // Loaded is hooked on every container regardless of owner; the highlight check happens
            // later in OnListViewItemLoaded.
            base.PrepareContainerForItemOverride(element, item);

            var listviewItem = element as ListViewItem;
            if (listviewItem != null)
            {
                listviewItem.Loaded += this.OnListViewItemLoaded;
            }

            var comboBox = Owner as SfComboBox;

            // The focus and highlight handling below only applies to a combo box owner whose
            // drop-down is open.
            if (comboBox == null || !comboBox.IsDropDownOpen)
                return;

            var comboBoxItem = element as SfComboBoxItem;

            if (comboBoxItem == null)
                return;

            // Focus on interaction is turned off only for an editable multi-selection combo box in
            // token mode, so clicking an item leaves focus in the editable text area.
            comboBoxItem.AllowFocusOnInteraction = comboBox.SelectionMode == ComboBoxSelectionMode.Multiple && comboBox.IsEditable && comboBox.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Token ? false : true;

            // The index is -1 when the container is not mapped to an item, and then it never
            // equals a valid highlighted index.
            var itemIndex = this.IndexFromContainer(comboBoxItem);

            // Due to the ItemsView, the focus is non-editable if another item is focused (selected multiple items view) while navigating through keyboard keys (Up/Bottom).
            // While IsEditable with Token mode, we have set the AllowFocusOnInteraction = false to avoid the focus while interaction. From the above condition, while  opening 
            // the SfComboBox, the item which is present in highlightedindex is focused. (Applied condition to avoid keyboard navigation only).
            if (comboBox.SelectionMode == ComboBoxSelectionMode.Multiple && itemIndex == comboBox.HighlightedItemIndex && comboBox.HighlightedItemIndex >= 0 && comboBox.HighlightedItemIndex < this.Items.Count)
            {
                // In token mode focus cannot move to the item, so the highlight is drawn as a
                // 1-pixel border bound to the item's HighlightBorderBrush instead.
                if (comboBox.IsEditable && comboBox.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Token)
                {
                    Binding binding = new Binding();
                    binding.Path = new PropertyPath("HighlightBorderBrush");
                    binding.Source = comboBoxItem;
                    comboBoxItem.SetBinding(Control.BorderBrushProperty, binding);
                    comboBoxItem.BorderThickness = new Thickness(1);
                    // The left padding is reduced by 1 to offset the new 1-pixel border and keep
                    // the content from shifting; for example, a left padding of 12 becomes 11.
                    comboBoxItem.Padding = new Thickness(comboBoxItem.Padding.Left - 1, comboBoxItem.Padding.Top,comboBoxItem.Padding.Right, comboBoxItem.Padding.Bottom);
                }
                else
                {
                    // Here, we can focused the item only if not focused. Applied focus for the corrosponding item when navigating through the keyboard.
                    if (comboBoxItem.FocusState == FocusState.Unfocused)
                        comboBoxItem.Focus(FocusState.Keyboard);
                }
            }
        }

        /// <summary>
        /// Method will be called when listviewitem is loaded.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="e">The RoutedEventArgs parameter.</param>
        private void OnListViewItemLoaded(object sender, RoutedEventArgs e)
        {
            // Text highlighting is wired only when the owner has a highlight mode other than None;
            // otherwise the TextBlock keeps its plain text.
            if (Owner is SfComboBox && ((SfComboBox)Owner).TextHighlightMode != ComboBoxTextHighlightMode.None)
            {
                // The first TextBlock found in the item's visual tree is the one that gets
                // highlighted, so a template with several TextBlocks highlights only the first.
                var textBlock = VisualTree.FindDescendant((sender as ListViewItem), typeof(TextBlock)) as TextBlock;

                if (textBlock != null)
                {
                    textBlock.Loaded += this.OnTextBlockLoaded;
                    // DataContextChanged re-runs the highlight when a recycled container is given
                    // a new item, so stale runs from the previous item are replaced.
                    textBlock.DataContextChanged += this.OnTextBlockDataContextChanged;
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Specifies the IndexOf method with parmaeter.
        /// </summary>
        /// <param name="searchText">The searchText parameter.</param>
        /// <param name="text">The string value parameter.</param>
        /// <param name="startIndex">The int value parameter.</param>
        /// <returns>Returns the index value.</returns>
        private int GetIndexOf(string searchText, string text, int startIndex)
        {
            // Matching ignores case using the current culture, so the highlighted ranges match the
            // case-insensitive search.
            return text.IndexOf(searchText, startIndex, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Method will be called when text changed.
        /// </summary>
        /// <param name="sender">Object parameter.</param>
        /// <param name="args">DataContextChangedEventArgs parameter.</param>
        private void OnTextBlockDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            var textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                this.HighlightMatchedCharacters(textBlock);
            }
        }

        /// <summary>
        /// Method will be called when items loaded coresponding item preview.
        /// </summary>
        /// <param name="sender">Object parameter.</param>
        /// <param name="e">RoutedEventArgs parameter.</param>
        private void OnTextBlockLoaded(object sender, RoutedEventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                this.HighlightMatchedCharacters(textBlock);
            }
        }

        /// <summary>
        /// Method will be called when highlightmatchedcharacters changed.
        /// </summary>
        /// <param name="textBlock">The textbolck parameter.</param>
        internal void HighlightMatchedCharacters(TextBlock textBlock)
        {
            // When the owner is not such a combo box, or the search mode is not StartsWith or Contains,
            // the TextBlock is left untouched.
            bool isMatched;
            // Get the TextHighlightMode and TextSearchMode of the combo box owner.
            {
                var comboBox = Owner as SfComboBox;
                // A combo box is highlighted only when it is editable and either single-selection
                // or token mode, the cases in which the user types text to match.
                if (comboBox != null && comboBox.IsEditable &&
                    (comboBox.SelectionMode == ComboBoxSelectionMode.Single || comboBox.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Token))
                {
                    isMatched = (comboBox.TextHighlightMode == ComboBoxTextHighlightMode.Matched);
                    if (comboBox.TextSearchMode == ComboBoxTextSearchMode.StartsWith)
                    {
                        this.HighlightStartingCharacters(textBlock, isMatched);
                        return;
                    }
                    else if (comboBox.TextSearchMode == ComboBoxTextSearchMode.Contains)
                    {
                        this.HighlightContainsCharacters(textBlock, isMatched);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Specifies the HighlightStartingCharacters method with parameters.
        /// </summary>
        /// <param name="textBlock">The Textblock parameter.</param>
        /// <param name="isMatched">The bool parameter.</param>
        private void HighlightStartingCharacters(TextBlock textBlock, bool isMatched)
        {
            var inputString = textBlock.Text;

            if (string.IsNullOrEmpty(inputString))
                return;

            // The text is reset to a single plain run first, so it still shows in full when there
            // is no match or no entered text.
            textBlock.Inlines.Clear();

            textBlock.Inlines.Add(new Run { Text = inputString });

            // The typed prefix is compared ignoring case; only on a match is the single run
            // replaced by split runs.
            if (Owner != null && !string.IsNullOrEmpty(Owner.enteredText) && inputString.StartsWith(Owner.enteredText.Substring(0), StringComparison.CurrentCultureIgnoreCase))
            {
                textBlock.Inlines.Clear();

                Run format = this.GetHighlightingFormat();
                if (isMatched)
                {
                    // Matched mode formats the typed prefix. For example, with entered text "ap",
                    // "Apple" becomes a formatted "Ap" followed by a plain "ple".
                    format.Text = inputString.Substring(0, Owner.enteredText.Length);
                    textBlock.Inlines.Add(format);
                    textBlock.Inlines.Add(new Run { Text = inputString.Substring(Owner.enteredText.Length) });
                }
                else
                {
                    // Otherwise the remainder is formatted instead, so "Apple" becomes a plain
                    // "Ap" followed by a formatted "ple".
                    format.Text = inputString.Substring(Owner.enteredText.Length);
                    textBlock.Inlines.Add(new Run { Text = inputString.Substring(0, Owner.enteredText.Length) });
                    textBlock.Inlines.Add(format);
                }
            }
        }

        /// <summary>
        /// Specifies the HighlightContainsCharacters method with parameters.
        /// </summary>
        /// <param name="textBlock">The Textblock parameter.</param>
        /// <param name="isMatched">The bool parameter.</param>
        private void HighlightContainsCharacters(TextBlock textBlock, bool isMatched)
        {
            var inputString = textBlock.Text;

            if (string.IsNullOrEmpty(inputString))
                return;

            // indexList collects every character position that falls inside any occurrence of the
            // entered text.
            List<int>? indexList = new List<int>();
            textBlock.Inlines.Clear();

            textBlock.Inlines.Add(new Run { Text = inputString });

            if (Owner != null && !string.IsNullOrEmpty(Owner.enteredText))
            {
                textBlock.Inlines.Clear();
                // Searching continues from n + 1, so overlapping occurrences are found; with "aa"
                // in "aaa", positions 0 and 1 both match and indexList becomes 0, 1, 1, 2.
                int n = this.GetIndexOf(Owner.enteredText, inputString, 0);

                while (n > -1)
                {
                    indexList.Add(n);
                    // Each occurrence adds its start and the following Length - 1 positions,
                    // covering the whole matched span.
                    for (int i = 1; i < Owner.enteredText.Length; i++)
                    {
                        indexList.Add(indexList[indexList.Count - 1] + 1);
                    }

                    n = this.GetIndexOf(Owner.enteredText, inputString, n + 1);
                }

                // One run is emitted per character, so adjacent highlighted characters become
                // separate runs with the same format.
                for (int i = 0; i < inputString.Length; i++)
                {
                    if (indexList.Contains(i))
                    {
                        if (isMatched)
                        {
                            Run format = this.GetHighlightingFormat();
                            format.Text = inputString.Substring(i, 1);
                            textBlock.Inlines.Add(format);
                        }
                        else
                            textBlock.Inlines.Add(new Run { Text = inputString.Substring(i, 1) });
                    }
                    else if (isMatched)
                    {
                        textBlock.Inlines.Add(new Run { Text = inputString.Substring(i, 1) });
                    }
                    else
                    {
                        Run format = this.GetHighlightingFormat();
                        format.Text = inputString.Substring(i, 1);
                        textBlock.Inlines.Add(format);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a run carrying only the owner's highlight settings that are set; unset settings
        /// fall back to the TextBlock's own values.
        /// </summary>
        private Run GetHighlightingFormat()
        {
            Run format = new Run();

            if (this.Owner != null)
            {
                if (this.Owner.HighlightedTextForeground != null)
                    format.Foreground = this.Owner.HighlightedTextForeground;
                // A Normal font weight is treated as unset, so the run inherits the TextBlock's
                // weight.
                if (this.Owner.HighlightedTextFontWeight != FontWeights.Normal)
                    format.FontWeight = this.Owner.HighlightedTextFontWeight;
                if (this.Owner.HighlightedTextFontStyle != null)
                    format.FontStyle = this.Owner.HighlightedTextFontStyle.Value;
                if (this.Owner.HighlightedTextFontSize != null)
                    format.FontSize = this.Owner.HighlightedTextFontSize.Value;
            }
            return format;
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Detaches from the wrapper list and property callbacks and drops the owner; calling
        /// IListWrapper.Items afterwards returns null.
        /// </summary>
        internal void Dispose()
        {
            if (this.items != null)
            {
                var itemsSource = this.items as INotifyCollectionChanged;

                if (itemsSource != null)
                {
                    itemsSource.CollectionChanged -= this.OnItemsCollectionChanged;
                }

                if (this.items.Any())
                    this.items.Clear();

                this.items = null;
            }
            this.UnregisterPropertyChangedCallback(SelectedItemProperty, this.selectedItemProperty);
            this.UnregisterPropertyChangedCallback(ItemsSourceProperty, itemsSourceProperty);
            this.Owner = null;
        }
        #endregion

        #region Events handler

        /// <summary>
        /// Method will be called when selected item is changed.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="dp">The DependancyProperty parameter.</param>
        private void OnSelectedItemPropertyChanged(DependencyObject sender, DependencyProperty dp)
        {
            // Only in single selection is the selected item scrolled into view, so the drop-down
            // opens on the current choice.
            if (this.SelectedItem != null && this.SelectionMode == ListViewSelectionMode.Single)
            {
                this.ScrollIntoView(this.SelectedItem);
            }
        }

        /// <summary>
        /// Method will be called when items collection is changed.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="e">The NotifyCollectionChangedEventArgs parameter.</param>
        private void OnItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // With an ItemsSource set, the base Items collection cannot be edited directly, so
            // wrapper changes are ignored.
            if (this.ItemsSource != null)
                return;
            var items = this.Items;
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first new item is mirrored, so a multi-item add copies only one item.
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    // When the start index is past the end, the item is appended, and a null item
                    // is stored as an empty string.
                    if (items.Count > e.NewStartingIndex)
                        items.Insert(e.NewStartingIndex, e.NewItems[0]);
                    else
                        items.Add(e.NewItems[0] != null ? e.NewItems[0] : string.Empty);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removal uses the index when the event gives one, and otherwise the first old
                // item.
                if (e.OldStartingIndex != -1)
                    items.RemoveAt(e.OldStartingIndex);
                else if (e.OldItems != null && e.OldItems.Count > 0)
                    items.Remove(e.OldItems[0]);
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset && items.Any())
            {
                items.Clear();
            }
        }

        /// <summary>
        /// Method will be called when the ItemsSource is changed.
        /// </summary>
        /// <param name="sender">The sender parameter.</param>
        /// <param name="dp">The DependancyProperty parameter.</param>
        private void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyProperty dp)
        {
            // The wrapper handler is detached while the lists are rebuilt, so these edits are not
            // echoed back into the base Items.
            INotifyCollectionChanged? changedItems = null;
            if (this.items is INotifyCollectionChanged)
            {
                changedItems = this.items as INotifyCollectionChanged;
                if (changedItems != null)
                    changedItems.CollectionChanged -= this.OnItemsCollectionChanged;
            }
            // When ItemsSource is cleared, the wrapper list is refilled from the base Items.
            if ((this.ItemsSource == null) && (this.items != null && this.Items.Any()))
            {
                this.items.Clear();
                foreach (var item in this.Items)
                    this.items.Add(item);
            }
            else
            {

                object? itemsSource = null;
                CollectionViewSource? cvs = this.ItemsSource as CollectionViewSource;
                // A CollectionViewSource is unwrapped to its View so the snapshot holds the viewed
                // items and not the source object.
                itemsSource = cvs == null ? this.ItemsSource : cvs.View;

                // A null or non-enumerable source becomes an empty list.
                IEnumerable? enumerable = itemsSource == null || !(itemsSource is IEnumerable) ? Enumerable.Empty<object>() : (itemsSource as IEnumerable);
                if (enumerable != null)
                    this.items = enumerable.Cast<object>().ToList<object>();
            }
            // The handler is re-attached only to the list captured before the change.
            if (changedItems != null)
                changedItems.CollectionChanged += this.OnItemsCollectionChanged;
        }
        #endregion

        #region IList Members

        /// <summary>
        /// Gets or sets the DisplayMemberPath
        /// </summary>
        string IListWrapper.DisplayMemberPath 
        {
            get { return this.DisplayMemberPath; } 
            set { this.DisplayMemberPath = value; } 
        }

        /// <summary>
        /// Gets or sets the ItemsSource
        /// </summary>
        object IListWrapper.ItemsSource 
        { 
            get
                {
                    return this.ItemsSource; 
                }
            set 
                { 
                    this.ItemsSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the DataTemplate
        /// </summary>
        DataTemplate IListWrapper.ItemTemplate
        { 
            get 
                { 
                    return this.ItemTemplate; 
                }
            set 
                { 
                    this.ItemTemplate = value; 
                } 
        }

        /// <summary>
        /// Gets or sets the ItemContainerStyle
        /// </summary>
        Style IListWrapper.ItemContainerStyle 
        { 
            get
                { 
                    return this.ItemContainerStyle; 
                }
            set 
                { 
                    this.ItemContainerStyle = value;
                }
        }

        /// <summary>
        /// Gets or sets the ItemTemplateSelector
        /// </summary>
        DataTemplateSelector IListWrapper.ItemTemplateSelector 
        { 
            get
                { 
                    return this.ItemTemplateSelector; 
                }
            set 
                { 
                    this.ItemTemplateSelector = value; 
                }
        }

        /// <summary>
        /// Gets or sets the ItemContainerStyleSelector
        /// </summary>
        StyleSelector IListWrapper.ItemContainerStyleSelector 
        { 
            get 
                { 
                    return this.ItemContainerStyleSelector; 
                }
            set 
                { 
                    this.ItemContainerStyleSelector = value; 
                }
        }

        /// <summary>
        /// Gets or sets the GroupStyle
        /// </summary>
        Windows.Foundation.Collections.IObservableVector<GroupStyle> IListWrapper.GroupStyle 
        { 
            get 
            {
                return this.GroupStyle;
            }
        }

        /// <summary>
        /// Gets or sets the SelectedValue
        /// </summary>
        object IListWrapper.SelectedValue
        {
            get { return this.SelectedValue; }
            set { this.SelectedValue = value; }
        }

        /// <summary>
        /// Gets or sets the SelectedValuePath
        /// </summary>
        string IListWrapper.SelectedValuePath 
        { 
            get { return this.SelectedValuePath; } 
            set { this.SelectedValuePath = value; } 
        }

        /// <summary>
        /// Gets or sets the SelectionMode
        /// </summary>
        ListViewSelectionMode IListWrapper.SelectionMode
        { 
            get 
                { 
                    return this.SelectionMode; 
                }
            set 
                { 
                    this.SelectionMode = value; 
                }
        }

        /// <summary>
        /// Gets or sets the SelectedItem
        /// </summary>
        object IListWrapper.SelectedItem 
        {
            get 
                { 
                    return this.SelectedItem; 
                }
            set 
                { 
                    this.SelectedItem = value; 
                }
        }

        /// <summary>
        /// Gets or sets the SelectedItems
        /// </summary>
        IList<object> IListWrapper.SelectedItems 
        { 
            get 
            { 
                return this.SelectedItems; 
            }
        }

        /// <summary>
        /// Gets or sets the SelectedIndex
        /// </summary>
        int IListWrapper.SelectedIndex 
        { 
            get
                {
                    return base.SelectedIndex; 
                }
            set 
                { 
                    base.SelectedIndex = value; 
                } 
        }

        /// <summary>
        /// Gets or sets the IsMultiSelectCheckBoxEnabled
        /// </summary>
        bool IListWrapper.IsMultiSelectCheckBoxEnabled
        {
            get { return base.IsMultiSelectCheckBoxEnabled; }
            set { base.IsMultiSelectCheckBoxEnabled = value; }
        }

        /// <summary>
        /// Specifies the ScrollIntoView method with pararmeter.
        /// </summary>
        /// <param name="item">The object parameter.</param>
        void IListWrapper.ScrollIntoView(object item)
        {
            this.ScrollIntoView(item);
        }

        /// <summary>
        /// Specifies the SelectionChanged event declaration.
        /// </summary>
        event SelectionChangedEventHandler IListWrapper.SelectionChanged
        {
            add
            {
                this.SelectionChanged += value;
            }

            remove
            {
                this.SelectionChanged -= value;
            }
        }

        #endregion
    }
}
