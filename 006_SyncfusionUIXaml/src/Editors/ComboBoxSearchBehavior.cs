/*
 * Works out which drop-down item an SfComboBox should highlight for the text being typed.
 * FindFullMatchIndex stores the current and previous search text in fields, wraps the filtered
 * items in a ComboBoxSearchInfo and passes it to the virtual GetHighlightIndex. GetHighlightIndex
 * reads those stored fields rather than the texts carried by its arguments, so the fields hold
 * whatever the last FindFullMatchIndex call set (null before the first call). The result is an
 * item index, or -1 when there is nothing to highlight.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using static Syncfusion.UI.Xaml.Editors.SfComboBox;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// ComboBoxSearchBehavior class.
    /// </summary>
    public class ComboBoxSearchBehavior : IComboBoxSearchBehavior
    {
        /// <summary>
        /// Defines the "searchText".
        /// </summary>
        private string searchText;

        /// <summary>
        /// Defines the previousSearchText.
        /// </summary>
        private string previousSearchText;

        /// <summary>
        /// Records both texts for GetHighlightIndex to read. When filterItems is null it returns -1
        /// without calling GetHighlightIndex.
        /// </summary>
        internal int FindFullMatchIndex(SfComboBox source, IList<object> filterItems, string searchText, string previousSearchText)
        {
            this.searchText = searchText;
            this.previousSearchText = previousSearchText;
            if (filterItems != null)
            {
                var searchInfo = new ComboBoxSearchInfo()
                {
                    FilteredItems = new ReadOnlyCollection<object>(filterItems),
                    Text = searchText
                };
                return GetHighlightIndex(source, searchInfo);
            }
            return -1;
        }

        /// <summary>
        /// GetHighlightIndex method.
        /// </summary>
        /// <param name="source">The source of type SfComboBox.</param>
        /// <param name="searchInfo">The searchInfo of type ComboBoxSearchInfo.</param>
        /// <returns>The <see cref="int"/></returns>
        public virtual int GetHighlightIndex(SfComboBox source, ComboBoxSearchInfo searchInfo)
        {
            if (source == null || searchInfo == null)
            {
                return -1;
            }
            // The combo counts as grouped only when ItemsSource is an ICollectionView with
            // non-null CollectionGroups and at least one GroupStyle is defined.
            var isGrouped = !((source.ItemsSource as ICollectionView)?.CollectionGroups == null) &&
                            source.GroupStyle != null &&
                            source.GroupStyle.Any();

            IList<object> filterItems;
            // The caller's filtered list is reused only for an ungrouped, editable, filtering
            // combo in single selection or token display; in every other case the list is rebuilt
            // from the stored searchText through FilterSuggestion.
            if (!isGrouped && (source.SelectionMode == ComboBoxSelectionMode.Single ||
                          source.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Token) &&
                          source.IsFilteringEnabled && source.IsEditable && searchInfo.FilteredItems != null)
            {
                filterItems = searchInfo.FilteredItems.ToList();
            }
            else
            {
                filterItems = source.FilterSuggestion(searchText);
            }
            // The default result is the position of the first filtered item in the drop-down
            // list's Items, or -1 when the filter is empty or the drop-down host has no items.
            var matchItemIndex = source.DropDownListHost?.Items != null && filterItems.Any()
                ? source.DropDownListHost.Items.IndexOf(filterItems.First())
                : -1;
            if (!source.IsEditable ||
                (source.SelectionMode == ComboBoxSelectionMode.Multiple &&
                 source.MultiSelectionDisplayMode == ComboBoxMultiSelectionDisplayMode.Default))
            {
                object currentHighlightItem = null;
                var focusedItem = FocusManager.GetFocusedElement(source.XamlRoot) as SfComboBoxItem;
                if (focusedItem != null && focusedItem.FocusState != FocusState.Unfocused)
                {
                    currentHighlightItem = source.DropDownListHost.ItemFromContainer(focusedItem);
                }

                if (currentHighlightItem != null && source.Items != null)
                {
                    // The focused item stays highlighted when nothing matched, or when the text
                    // has changed from a non-empty previous text and the focused item still
                    // matches.
                    if (!filterItems.Any() || (!string.IsNullOrEmpty(previousSearchText) &&
                        searchText != previousSearchText && filterItems.Contains(currentHighlightItem)))
                    {
                        matchItemIndex = source.Items.IndexOf(currentHighlightItem);
                    }
                    else if (filterItems.Any())
                    {
                        // Otherwise the search moves on to the first filtered item that comes
                        // after the focused one in source.Items. Example: focused item at 2,
                        // filtered items at 1, 4 and 6 gives 4. With the focus at 6 no item
                        // qualifies, so the default first-match index is kept.
                        var index = filterItems
                            .Select(item => new { item, ItemIndex = source.Items.IndexOf(item) })
                            .Where(a => a.ItemIndex > source.Items.IndexOf(currentHighlightItem) && a.ItemIndex < source.Items.Count)
                            .Select(a => source.Items.IndexOf(a.item)).ToList();
                        matchItemIndex = index.Any() ? index[0] : matchItemIndex;
                    }
                }
            }
            return matchItemIndex;
        }
    }
}
