/*
 * Describes what the combo box needs from its drop-down list: the items and their source, single
 * or multiple selection, templates and container styles, grouping, scrolling, and mapping between
 * items and their containers. SfComboBox sets ItemsSource to null when the list must take its
 * items again, and sets SelectedIndex to the index of the highlighted match, or -1 for none.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation.Collections;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The drop-down list of a <see cref="DropDownListBase"/> (an <see cref="SfListView"/>).
    /// </summary>
    internal interface IListWrapper
    {
        object ItemsSource { get; set; }

        IList<object> Items { get; }

        object SelectedItem { get; set; }

        int SelectedIndex { get; set; }

        object SelectedValue { get; set; }

        IList<object> SelectedItems { get; }

        string DisplayMemberPath { get; set; }

        string SelectedValuePath { get; set; }

        /// <summary>
        /// SfComboBox maps its own Multiple selection mode to Multiple here and every other mode to
        /// Single.
        /// </summary>
        ListViewSelectionMode SelectionMode { get; set; }

        DataTemplate ItemTemplate { get; set; }

        DataTemplateSelector ItemTemplateSelector { get; set; }

        Style ItemContainerStyle { get; set; }

        StyleSelector ItemContainerStyleSelector { get; set; }

        IObservableVector<GroupStyle> GroupStyle { get; }

        bool IsMultiSelectCheckBoxEnabled { get; set; }

        event SelectionChangedEventHandler SelectionChanged;

        void ScrollIntoView(object item);

        DependencyObject ContainerFromItem(object item);

        object ItemFromContainer(DependencyObject container);
    }
}
