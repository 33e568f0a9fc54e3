using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The data of one wheel of a <see cref="SpinnerView"/>: its items, the selected one and how they are shown.
    /// Sizes left at 0 (and <see cref="MaxItemWidth"/> at infinity) take the view's values.
    /// </summary>
    public class SpinnerColumn : NotificationObject
    {
        private IEnumerable<object> itemsSource = Array.Empty<object>();
        private int selectedIndex = -1;
        private object header;
        private bool showHeader;
        private bool shouldLoop = true;
        private double itemHeight;
        private double itemWidth;
        private double minItemWidth;
        private double maxItemWidth = double.PositiveInfinity;
        private DataTemplate itemTemplate;
        private DataTemplateSelector itemTemplateSelector;
        private Style itemContainerStyle;
        private StyleSelector itemContainerStyleSelector;

        public IEnumerable<object> ItemsSource
        {
            get { return this.itemsSource; }
            set { this.Set(ref this.itemsSource, value ?? Array.Empty<object>(), nameof(ItemsSource)); }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }

            set
            {
                if (this.selectedIndex != value)
                {
                    this.selectedIndex = value;
                    this.RaisePropertyChanged(nameof(SelectedIndex));
                    this.RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        /// <summary>
        /// The item at <see cref="SelectedIndex"/>, or null when nothing is selected.
        /// </summary>
        public object SelectedItem
        {
            get { return this.selectedIndex >= 0 ? this.itemsSource.ElementAtOrDefault(this.selectedIndex) : null; }
        }

        public object Header
        {
            get { return this.header; }
            set { this.Set(ref this.header, value, nameof(Header)); }
        }

        public bool ShowHeader
        {
            get { return this.showHeader; }
            set { this.Set(ref this.showHeader, value, nameof(ShowHeader)); }
        }

        /// <summary>
        /// Whether the wheel goes round from the last item to the first.
        /// </summary>
        public bool ShouldLoop
        {
            get { return this.shouldLoop; }
            set { this.Set(ref this.shouldLoop, value, nameof(ShouldLoop)); }
        }

        public double ItemHeight
        {
            get { return this.itemHeight; }
            set { this.Set(ref this.itemHeight, value, nameof(ItemHeight)); }
        }

        public double ItemWidth
        {
            get { return this.itemWidth; }
            set { this.Set(ref this.itemWidth, value, nameof(ItemWidth)); }
        }

        public double MinItemWidth
        {
            get { return this.minItemWidth; }
            set { this.Set(ref this.minItemWidth, value, nameof(MinItemWidth)); }
        }

        public double MaxItemWidth
        {
            get { return this.maxItemWidth; }
            set { this.Set(ref this.maxItemWidth, value, nameof(MaxItemWidth)); }
        }

        public DataTemplate ItemTemplate
        {
            get { return this.itemTemplate; }
            set { this.Set(ref this.itemTemplate, value, nameof(ItemTemplate)); }
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return this.itemTemplateSelector; }
            set { this.Set(ref this.itemTemplateSelector, value, nameof(ItemTemplateSelector)); }
        }

        public Style ItemContainerStyle
        {
            get { return this.itemContainerStyle; }
            set { this.Set(ref this.itemContainerStyle, value, nameof(ItemContainerStyle)); }
        }

        public StyleSelector ItemContainerStyleSelector
        {
            get { return this.itemContainerStyleSelector; }
            set { this.Set(ref this.itemContainerStyleSelector, value, nameof(ItemContainerStyleSelector)); }
        }

        /// <summary>
        /// The view that shows this column, set by the <see cref="SpinnerView"/>.
        /// </summary>
        internal SpinnerColumnView ColumnView { get; set; }

        /// <summary>
        /// Called when an item of this column is shown with new data.
        /// </summary>
        public virtual void ItemPrepared(ISpinnerItemInfo itemInfo, SpinnerItem spinnerItem)
        {
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                this.RaisePropertyChanged(propertyName);
            }
        }
    }

    /// <summary>
    /// The columns of a <see cref="SpinnerView"/>.
    /// </summary>
    public class SpinnerColumns : ObservableCollection<SpinnerColumn>
    {
    }
}
