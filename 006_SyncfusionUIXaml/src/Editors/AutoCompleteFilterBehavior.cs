/*
 * Filters an autocomplete control's items source against the typed text on the thread pool.
 * GetMatchingItemsAsync snapshots the selection, search path and search mode, cancels the previous
 * call's token source and runs FilterSuggestion in Task.Run. Each item becomes comparable text
 * through GetStringFromMemberPath, and both sides lose their diacritics before a case-insensitive
 * Contains or StartsWith match. The token source is the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the filter behavior of the <see cref="SfAutoComplete"/> control to filter the items.
    /// </summary>
    /// <seealso cref="SfAutoComplete.FilterBehavior"/>
    public class AutoCompleteFilterBehavior : IAutoCompleteFilterBehavior
    {
        private CancellationTokenSource? cancellationTokenSource;

        /// <inheritdoc/>
        public virtual async Task<object?> GetMatchingItemsAsync(SfAutoComplete source, AutoCompleteFilterInfo filterInfo)
        {
            if (source == null)
                return null;

            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            var selectedItem = source.SelectedItems;
            var selectionMode = source.SelectionMode;
            // TextMemberPath takes precedence; DisplayMemberPath is used only when TextMemberPath
            // is null or empty, and an empty result means items are matched by their ToString
            // text.
            string searchPath = !string.IsNullOrEmpty(source.TextMemberPath) ? source.TextMemberPath : source.DisplayMemberPath;
            var searchMode = source.TextSearchMode;
            return await Task.Run(() =>
            {
                // Any exception thrown while filtering yields null instead of reaching the caller.
                try
                {
                    return FilterSuggestion(source, filterInfo.Text, selectedItem, selectionMode, searchPath, searchMode);
                }                
                catch (Exception)
                {
                    return null;
                }
            }, cancellationTokenSource.Token);
        }

        /// <summary>
        /// Cancels and releases the source; nulling the field makes the next GetMatchingItemsAsync
        /// call start with a fresh one.
        /// </summary>
        internal void Dispose()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                cancellationTokenSource.Dispose();
                cancellationTokenSource = null;
            }
        }

        static IList<object> FilterSuggestion(SfAutoComplete autoComplete, string searchText, IList<object>? selectedItems, AutoCompleteSelectionMode selectionMode, string searchPath, AutoCompleteTextSearchMode searchMode)
        {
            // Null or empty text returns null; a missing items source or selection list returns an
            // empty list instead.
            if(!string.IsNullOrEmpty(searchText))
            {
                var suggestionItems=new List<object>();
                // The search text loses its diacritics just as each item's text does, so "cafe"
                // finds "Café".
                searchText = GetUndiacriticsString(searchText);
                if (autoComplete.ItemsSourceList != null && selectedItems != null)
                {
                    if (searchMode == AutoCompleteTextSearchMode.Contains)
                    {
                        suggestionItems.AddRange(autoComplete.ItemsSourceList.Cast<object>()
                            .Where(item => item != null)
                            .Select(item => new { item, filterItem = GetStringFromMemberPath(item, searchPath, selectedItems, selectionMode) })
                            .Where(a => searchText != null && a.filterItem.Contains(searchText, StringComparison.CurrentCultureIgnoreCase))
                            .Select(a => a.item)
                        );
                    }
                    else
                    {
                        suggestionItems.AddRange(autoComplete.ItemsSourceList.Cast<object>()
                       .Where(item => item != null)
                       .Select(item => new { item, filterItem = GetStringFromMemberPath(item, searchPath, selectedItems, selectionMode) })
                       .Where(a => searchText != null && a.filterItem.StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
                       .Select(a => a.item)
                       );
                    }
                }
                return suggestionItems;
            }            
            return null;
        }

        static string GetStringFromMemberPath(object item, string searchPath, IList<object>? selectedItems, AutoCompleteSelectionMode selectionMode)
        {
            // In Multiple mode an already selected item maps to an empty string, which cannot
            // match search text that still has characters, so it drops out of the suggestions.
            if (selectionMode == AutoCompleteSelectionMode.Multiple && selectedItems!.Contains(item))
                return string.Empty;
            string? filterItem = item.ToString();
            if (!string.IsNullOrEmpty(searchPath))
            {
                // Only the first two segments of a dotted path are read: for "Address.City" the
                // Address property is read from the item and City from its value; a null anywhere
                // gives no text.
                if (searchPath.Contains("."))
                {
                    var splittedPath = searchPath.Split('.');
                    object? selectedObject = item?.GetType()?.GetProperty(splittedPath[0])?.GetValue(item, null);
                    string childPath = splittedPath[1];
                    filterItem = selectedObject?.GetType()?.GetProperty(childPath)?.GetValue(selectedObject, null)?.ToString();
                }
                else
                    filterItem = item.GetType().GetRuntimeProperty(searchPath)?.GetValue(item)?.ToString();
            }
            if (filterItem == null)
                return string.Empty;
            // Only leading whitespace of the item text is removed, so "  Apple" matches a
            // StartsWith search for "App".
            return GetUndiacriticsString(filterItem.TrimStart());
        }

        static string GetUndiacriticsString(string text)
        {
            // Decomposes to FormD, drops NonSpacingMark characters and recomposes: "é" splits into
            // "e" plus a combining accent, and the accent is discarded.
            return new string(text.Normalize(System.Text.NormalizationForm.FormD)
                        .Where(charc => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(charc) != System.Globalization.UnicodeCategory.NonSpacingMark).ToArray()).Normalize(System.Text.NormalizationForm.FormC);
        }
    }
}
