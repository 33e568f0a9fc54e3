/*
 * Lays out one SpinnerColumnView per SpinnerColumn in a star-sized template grid and keeps those
 * views in step with the Columns collection and with each column's property changes. The
 * view-level item height and widths act as defaults for the columns. A column keeps a value it
 * overrides, and takes a change to the view's value only while it still matches the old one. Item
 * containers get their data context, style and template from UpdateDataContext, which then calls
 * ItemPrepared so subscribers of SpinnerItemPrepared can replace the item info before the column
 * sees it. When VisibleItemsCount is positive and Height is not set, the border's height is
 * computed from the item height and the header rows shown.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents the SpinnerView control that is used to display multiple column view as like roller picker. 
    /// </summary>
    public class SpinnerView : Control, IDisposable
    {
        #region Dependency properties

        /// <summary>
        /// Identifies the <see cref="Columns"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register(nameof(Columns), typeof(SpinnerColumns), typeof(SpinnerView), new PropertyMetadata(default(SpinnerColumns), OnColumnsChanged));

        /// <summary>
        /// Identifies the <see cref="VisibleItemsCount"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VisibleItemsCountProperty =
            DependencyProperty.Register(nameof(VisibleItemsCount), typeof(int), typeof(SpinnerView), new PropertyMetadata(-1, OnVisibleItemCountChanged));

        /// <summary>
        /// Identifies the <see cref="ShowColumnHeaders"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowColumnHeadersProperty =
            DependencyProperty.Register(nameof(ShowColumnHeaders), typeof(bool), typeof(SpinnerView), new PropertyMetadata(false, OnShowColumnHeadersChanged));

        /// <summary>
        /// Identifies the <see cref="ItemHeight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register(nameof(ItemHeight), typeof(double), typeof(SpinnerView), new PropertyMetadata(40d, OnItemHeightChanged));

        /// <summary>
        /// Identifies the <see cref="ItemWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(nameof(ItemWidth), typeof(double), typeof(SpinnerView), new PropertyMetadata(80d, OnItemWidthChanged));

        /// <summary>
        /// Identifies the <see cref="MinItemWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinItemWidthProperty =
            DependencyProperty.Register(nameof(MinItemWidth), typeof(double), typeof(SpinnerView), new PropertyMetadata(0d, OnMinItemWidthChanged));

        /// <summary>
        /// Identifies the <see cref="MaxItemWidth"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxItemWidthProperty =
            DependencyProperty.Register(nameof(MaxItemWidth), typeof(double), typeof(SpinnerView), new PropertyMetadata(double.PositiveInfinity, OnMaxItemWidthChanged));

        /// <summary>
        /// Identifies the <see cref="HeaderTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(SpinnerView), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="Header"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(SpinnerView), new PropertyMetadata(null));

        /// <summary>
        /// Shows the control's own header row. When Height is auto, that row adds 40 to the height
        /// computed by UpdateSpinnerViewHeight.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderProperty =
            DependencyProperty.Register(nameof(ShowHeader), typeof(bool), typeof(SpinnerView), new PropertyMetadata(false));
        #endregion Dependency properties

        #region Fields

        /// <summary>
        /// Template part "ColumnsGrid". It holds one SpinnerColumnView per column, and the index of
        /// each child matches its Grid.Column and its star ColumnDefinition. It stays null until
        /// OnApplyTemplate runs, so columns set earlier are only populated from there.
        /// </summary>
        private Grid columnsGrid;

        /// <summary>
        /// Template part "ColumnsGridBorder". Its Height is the value that UpdateSpinnerViewHeight
        /// and OnSpinnerViewSizeChanged write.
        /// </summary>
        private Border columnsGridBorder;

        #endregion Fields

        #region Ctor.
        /// <summary>
        /// Initializes a new instance of the <see cref="SpinnerView"/> class.
        /// </summary>
        public SpinnerView()
        {
            DefaultStyleKey = typeof(SpinnerView);
            // Setting Columns here runs OnColumnsChanged, which hooks CollectionChanged.
            // columnsGrid is still null at this point, so no views are built until the template is
            // applied.
            if (this.Columns == null)
            {
                this.Columns = new SpinnerColumns();
            }

            // Size changes either recompute the auto height or copy the control's new height to
            // the border; see OnSpinnerViewSizeChanged.
            this.SizeChanged += OnSpinnerViewSizeChanged;
        }

        #endregion Ctor.

        #region Events

        /// <summary>
        /// Event triggered when the SelectionChanged event.
        /// </summary>
        public event EventHandler<SpinnerItemSelectionChangedEventArgs> SelectionChanged;
        /// <summary>
        /// Raised from ItemPrepared before the column prepares the item. A handler may replace
        /// ItemInfo on the args, and the replaced value is what the column receives.
        /// </summary>
        internal event EventHandler<SpinnerItemPreparedEventArgs> SpinnerItemPrepared;
        #endregion Events
        #region Public properties

        /// <summary>
        /// Gets or sets the columns of the <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s SpinnerColumns`.</value>
        public SpinnerColumns Columns
        {
            get { return (SpinnerColumns)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value that determines the visible items count in <see cref="SpinnerColumn"/>  control.
        /// </summary>
        /// <value>Default value is -1.</value>
        public int VisibleItemsCount
        {
            // A value of zero or less, or an explicit Height, turns off automatic sizing. With the
            // default of -1 the border is sized from the control's own height.
            get { return (int)GetValue(VisibleItemsCountProperty); }
            set { SetValue(VisibleItemsCountProperty, value); }
        }

        /// <summary>
        /// Gets or sets field do the show related hide header in <see cref="SpinnerColumn"/>  control.
        /// </summary>
        /// <value>it `s ShowHeader`.</value>
        public bool ShowColumnHeaders
        {
            get { return (bool)GetValue(ShowColumnHeadersProperty); }
            set { SetValue(ShowColumnHeadersProperty, value); }
        }

        /// <summary>
        /// Gets or sets field of the item width in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s ItemWidth`.</value>
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets field of the min item width in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s MinItemWidth`.</value>
        public double MinItemWidth
        {
            get { return (double)GetValue(MinItemWidthProperty); }
            set { SetValue(MinItemWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets field of the max item width in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s MaxItemWidth`.</value>
        public double MaxItemWidth
        {
            get { return (double)GetValue(MaxItemWidthProperty); }
            set { SetValue(MaxItemWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets field of the item height in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s ItemHeight`.</value>
        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets field do the display value related to template in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s Template`.</value>
        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets field to display the sample header in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s object`.</value>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Gets or sets field do the show related hide header in <see cref="SpinnerView"/>  control.
        /// </summary>
        /// <value>it `s ShowHeader`.</value>
        public bool ShowHeader
        {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }

        /// <summary>
        /// Gets the SelectedItem from Spinner.
        /// </summary>
        public List<object> SelectedItem
        {
            // Builds a new list on each read, with one entry per column in column order. Example:
            // three columns selecting 5, "May" and 2024 give [5, "May", 2024]. An empty Columns
            // collection gives null rather than an empty list.
            get
            {
                List<object> selectedItems = null;
                foreach (var item in this.Columns)
                {
                    if (selectedItems == null)
                    {
                        selectedItems = new List<object>();
                        selectedItems.Add(item.SelectedItem);
                    }
                    else
                    {
                        selectedItems.Add(item.SelectedItem);
                    }
                }

                return selectedItems;
            }
        }

        #endregion Public properties

        #region Internal methods.

        /// <summary>
        /// Raises the <c>SelectionChanged</c> event.
        /// </summary>
        /// <param name="eventArgs">The event data.</param>
        public virtual void OnSelectionChanged(SpinnerItemSelectionChangedEventArgs eventArgs)
        {
            // A null argument raises neither the public event nor the automation notification.
            if (eventArgs == null)
            {
                return;
            }

            if (SelectionChanged != null)
            {
                SelectionChanged?.Invoke(this, eventArgs);
            }

            // The new selection of the changed column is passed as text to any UI Automation
            // listener, after the event handlers have run.
            RaiseSelectionChangedEvent(eventArgs.SpinnerColumn.SelectedItem.ToString());
        }

        /// <summary>
        /// index is the column's position in Columns and is used directly as an indexer.
        /// UpdateDataContext supplies it through Columns.IndexOf.
        /// </summary>
        public virtual void ItemPrepared(int index, ISpinnerItemInfo spinnerItemInfo, SpinnerItem element)
        {
            if (this.Columns == null || !this.Columns.Any())
            {
                return;
            }

            var parentColumn = this.Columns[index];
            if (SpinnerItemPrepared != null)
            {
                var spinnerItenPreparedEventArgs = new SpinnerItemPreparedEventArgs()
                {
                    Index = index,
                    ItemInfo = spinnerItemInfo,
                    Element = element,
                };
                SpinnerItemPrepared.Invoke(this, spinnerItenPreparedEventArgs);
                // The handler may have swapped ItemInfo, so the value is read back from the args
                // before the column prepares the element.
                spinnerItemInfo = spinnerItenPreparedEventArgs.ItemInfo;
            }

            parentColumn.ItemPrepared(spinnerItemInfo, element);
        }


        /// <summary>
        /// Release the control object.
        /// </summary>
        public void Dispose()
        {
            // The same teardown runs whichever way disposal is reached, and the finalizer is
            // suppressed afterwards.
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Re-prepares the containers already realized in one column without fetching items again.
        /// Use it when something that affects only item state, such as enabled state, has changed.
        /// </summary>
        public void InvalidateColumn(int columnIndex)
        {
            if (this.Columns == null || !this.Columns.Any())
            {
                return;
            }

            var column = this.Columns[columnIndex];

            if (column != null && column.ColumnView != null && column.ColumnView.SpinnerPanel != null)
            {
                // Only children of the panel that is currently realized are visited. A container
                // whose data context is not item info, or has a null item, is left as it is.
                foreach (SpinnerItem element in column.ColumnView.SpinnerPanel.Children)
                {
                    var dataContext = element.DataContext as ISpinnerItemInfo;
                    if (dataContext != null && dataContext.Item != null)
                    {
                        // A fresh info object is built from the existing item and the element's
                        // current IsEnabled, so state set on an earlier pass does not carry over.
                        dataContext = new SpinnerItemInfo()
                        {
                            Item = dataContext.Item,
                            IsEnabled = element.IsEnabled
                        };
                        // This calls the column directly and bypasses SpinnerItemPrepared, so
                        // handlers are not raised again for these items.
                        column.ItemPrepared(dataContext, element);
                    }
                }
            }
        }

        internal virtual void UpdateDataContext(SpinnerItem spinnerItem, SpinnerColumnView columnView)
        {
            if (spinnerItem == null || columnView == null)
            {
                return;
            }

            // Containers are reused across logical positions, so the template, style and enabled
            // state left by the previous item are cleared before the new item is bound.
            spinnerItem.ContentTemplate = null;
            spinnerItem.Style = null;
            spinnerItem.IsEnabled = true;
            // LogicalIndex selects the item from the column's ItemsSource. Example: a container
            // scrolled to logical index 7 shows the eighth element of the source.
            var spinnerItemInfo = new SpinnerItemInfo()
            {
                Item = columnView.Column.ItemsSource.ElementAt(spinnerItem.LogicalIndex),
                IsEnabled = spinnerItem.IsEnabled
            };
            // The data context is set before style and template are resolved, because both
            // selectors receive the DataContext.
            spinnerItem.DataContext = spinnerItemInfo;
            UpdateStyle(columnView.Column, spinnerItem);
            UpdateTemplate(columnView.Column, spinnerItem);
            // Prepared last, after style and template, so any changes a SpinnerItemPrepared
            // handler or the column makes are not overwritten by the resolution above.
            this.ItemPrepared(this.Columns.IndexOf(columnView.Column), spinnerItemInfo, spinnerItem);
        }
        /// <summary>
        /// Empty hook for subclasses, called with the panel whose animation has finished.
        /// </summary>
        internal virtual void OnAnimationCompleted(SpinnerItemsPanel spinnerPanel)
        {
        }
        #endregion Internal methods.

        #region Protected methods.
        /// <summary>
        /// OnApplytemplate method.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            this.columnsGridBorder = this.GetTemplateChild("ColumnsGridBorder") as Border;
            this.columnsGrid = this.GetTemplateChild("ColumnsGrid") as Grid;

            // Columns are built only into an empty grid, so views already inserted into this grid
            // are not duplicated. The running index keeps each view at the same position as its
            // column.
            if (this.columnsGrid != null && !this.columnsGrid.Children.Any())
            {
                var index = 0;
                foreach (var item in this.Columns)
                {
                    this.PopulateItems(item, index);
                    index++;
                }
            }

            base.OnApplyTemplate();
        }
        /// <summary>
        /// Creates Automationpeer.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new Syncfusion.UI.Xaml.Automation.Peers.SpinnerViewAutomationPeer(this);
        }
        #endregion Protected methods.

        #region Private methods

        /// <summary>
        /// Detaches from every column and disposes its view, then clears and releases the
        /// collection. Clearing raises a Reset that empties the grid. Setting Columns to null runs
        /// OnColumnsChanged, which unhooks CollectionChanged.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.Columns != null)
            {
                foreach (var spinnerColumn in this.Columns)
                {
                    spinnerColumn.PropertyChanged -= OnDataSourcePropertyChanged;
                    if (spinnerColumn.ColumnView != null)
                    {
                        spinnerColumn.ColumnView.Dispose();
                        spinnerColumn.ColumnView = null;
                    }
                }

                this.Columns.Clear();
                this.Columns = null;
            }

            if (this.columnsGrid != null)
            {
                this.columnsGrid = null;
            }

            if (this.columnsGridBorder != null)
            {
                this.columnsGridBorder = null;
            }
        }
        /// <summary>
        /// Moves the subscriptions from the old collection to the new one. Views are built for the
        /// new columns only once the template grid exists; otherwise OnApplyTemplate builds them
        /// later.
        /// </summary>
        private static void OnColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;
            var oldValue = e.OldValue as SpinnerColumns;
            var newValue = e.NewValue as SpinnerColumns;

            if (oldValue != null)
            {
                foreach (var item in oldValue)
                {
                    item.PropertyChanged -= spinnerView.OnDataSourcePropertyChanged;
                }

                if (spinnerView.columnsGrid != null && spinnerView.columnsGrid.Children != null)
                {
                    // Only the child views are removed here. The old collection's column-change
                    // handler and its collection-change handler are then detached.
                    spinnerView.columnsGrid.Children.Clear();
                }

                oldValue.CollectionChanged -= spinnerView.OnColumnsItemChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += spinnerView.OnColumnsItemChanged;
                if (newValue.Any() && spinnerView.columnsGrid != null)
                {
                    var index = 0;
                    foreach (var item in newValue)
                    {
                        spinnerView.PopulateItems(item, index);
                        index++;
                    }
                }
            }
        }
        private static void OnVisibleItemCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;

            // Runs only for a positive count with an auto Height. An explicit Height always wins
            // over the item count.
            if (spinnerView.VisibleItemsCount <= 0 || !double.IsNaN(spinnerView.Height))
            {
                return;
            }

            spinnerView.UpdateSpinnerViewHeight();
        }
        private static void OnShowColumnHeadersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;
            if (spinnerView.columnsGridBorder != null && spinnerView.VisibleItemsCount > 0 && double.IsNaN(spinnerView.Height))
            {
                // The old fixed height is dropped before the columns change their headers. The
                // header height is then recomputed from OnDataSourcePropertyChanged if a column
                // reports a ShowHeader change.
                spinnerView.columnsGridBorder.Height = double.NaN;
            }

            // Pushes the flag to every column in both directions, unlike PopulateItems, which only
            // pushes true.
            foreach (var column in spinnerView.Columns)
            {
                column.ShowHeader = spinnerView.ShowColumnHeaders;
            }
        }
        private static void OnItemHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;

            if (spinnerView.Columns != null)
            {
                foreach (var column in spinnerView.Columns)
                {
                    // Only a column still holding the old view value follows the change, so a
                    // height set on one column survives. Example: the view goes from 40 to 50, a
                    // column at 40 becomes 50, and a column at 60 stays at 60.
                    if ((double)e.OldValue == column.ItemHeight)
                    {
                        column.ItemHeight = (double)e.NewValue;
                    }
                }
            }
        }
        private static void OnItemWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;

            if (spinnerView.Columns != null)
            {
                foreach (var column in spinnerView.Columns)
                {
                    // Same rule as item height: a column follows only while its width equals the
                    // view's previous width.
                    if ((double)e.OldValue == column.ItemWidth)
                    {
                        column.ItemWidth = (double)e.NewValue;
                    }
                }
            }
        }
        private static void OnMinItemWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;

            if (spinnerView.Columns != null)
            {
                foreach (var column in spinnerView.Columns)
                {
                    // A column follows the new minimum only if it still holds the view's previous
                    // minimum.
                    if ((double)e.OldValue == column.MinItemWidth)
                    {
                        column.MinItemWidth = (double)e.NewValue;
                    }
                }
            }
        }
        private static void OnMaxItemWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinnerView = d as SpinnerView;

            if (spinnerView.Columns != null)
            {
                foreach (var column in spinnerView.Columns)
                {
                    // A column follows the new maximum only if it still holds the view's previous
                    // maximum.
                    if ((double)e.OldValue == column.MaxItemWidth)
                    {
                        column.MaxItemWidth = (double)e.NewValue;
                    }
                }
            }
        }
        /// <summary>
        /// Order of precedence: the column's ItemContainerStyle, then its style selector, then the
        /// column view's ItemContainerStyle. When all three give null the item's Style is cleared.
        /// </summary>
        private static void UpdateStyle(SpinnerColumn spinnerColumn, SpinnerItem spinnerItem)
        {
            Style style = null;

            if (spinnerColumn.ItemContainerStyle != null)
            {
                style = spinnerColumn.ItemContainerStyle;
            }
            else if (spinnerColumn.ItemContainerStyleSelector != null)
            {
                // The selector is consulted only when no explicit style is set on the column, and
                // it may return null, which falls through to the view's style.
                style = spinnerColumn.ItemContainerStyleSelector.SelectStyle(spinnerItem.DataContext, spinnerItem);
            }

            if (style == null && spinnerColumn.ColumnView != null)
            {
                style = spinnerColumn.ColumnView.ItemContainerStyle;
            }

            spinnerItem.SetValue(FrameworkElement.StyleProperty, style);
        }
        /// <summary>
        /// Same precedence as UpdateStyle: the column's ItemTemplate, then its selector, then the
        /// column view's ItemTemplate. Null clears the content template.
        /// </summary>
        private static void UpdateTemplate(SpinnerColumn spinnerColumn, SpinnerItem spinnerItem)
        {
            DataTemplate dataTemplate = null;

            if (spinnerColumn.ItemTemplate != null)
            {
                dataTemplate = spinnerColumn.ItemTemplate;
            }
            else if (spinnerColumn.ItemTemplateSelector != null)
            {
                dataTemplate = spinnerColumn.ItemTemplateSelector.SelectTemplate(spinnerItem.DataContext, spinnerItem);
            }

            if (dataTemplate == null && spinnerColumn.ColumnView != null)
            {
                dataTemplate = spinnerColumn.ColumnView.ItemTemplate;
            }

            spinnerItem.SetValue(ContentControl.ContentTemplateProperty, dataTemplate);
        }
        private void OnSpinnerViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Runs only after at least one column view exists. With auto height and a positive
            // VisibleItemsCount the computed height is kept; otherwise the border follows the
            // control's actual height.
            if (e.NewSize.Height >= 0 && this.columnsGrid != null && this.columnsGrid.Children.Any())
            {
                if (this.VisibleItemsCount > 0 && double.IsNaN(this.Height))
                {
                    this.UpdateSpinnerViewHeight();
                }
                else
                {
                    if (columnsGridBorder != null)
                    {
                        columnsGridBorder.Height = e.NewSize.Height;
                    }
                }
            }
        }
        /// <summary>
        /// Wires one column into the grid at index, fills in its unset sizes from the view, creates
        /// its SpinnerColumnView, and then renumbers every view.
        /// </summary>
        private void PopulateItems(SpinnerColumn spinnerColumn, int index)
        {
            spinnerColumn.PropertyChanged += OnDataSourcePropertyChanged;
            // Only a true view-level flag is pushed here, so a column that shows its own header is
            // not switched off when ShowColumnHeaders is false.
            if (ShowColumnHeaders && this.ShowColumnHeaders != spinnerColumn.ShowHeader)
            {
                spinnerColumn.ShowHeader = this.ShowColumnHeaders;
            }

            // Zero counts as unset for height, width and minimum width, and the view's value is
            // copied in. For the maximum width the unset value is positive infinity.
            if (spinnerColumn.ItemHeight == 0)
            {
                spinnerColumn.ItemHeight = this.ItemHeight;
            }

            if (spinnerColumn.ItemWidth == 0)
            {
                spinnerColumn.ItemWidth = this.ItemWidth;
            }

            if (spinnerColumn.MinItemWidth == 0)
            {
                spinnerColumn.MinItemWidth = this.MinItemWidth;
            }

            if (spinnerColumn.MaxItemWidth == double.PositiveInfinity)
            {
                spinnerColumn.MaxItemWidth = this.MaxItemWidth;
            }

            var spinnerColumnView = new SpinnerColumnView()
            {
                Column = spinnerColumn,
            };
            spinnerColumn.ColumnView = spinnerColumnView;
            // The height is recomputed before the view is inserted, so a header that this column
            // shows is counted.
            if (this.VisibleItemsCount > 0 && double.IsNaN(this.Height))
            {
                this.UpdateSpinnerViewHeight();
            }

            // Each view gets its own star-width definition, so the columns share the width
            // equally. Example: three columns each take a third.
            columnsGrid.Children.Insert(index, spinnerColumnView);
            ColumnDefinition colDef = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            columnsGrid.ColumnDefinitions.Insert(index, colDef);

            // After an insert, positions shift, so every view gets its Grid.Column reset to its
            // child index. Each view except the last gets a one-pixel right border as a divider.
            // Example: three views get borders of 1, 1 and 0.
            for (var i = 0; i < columnsGrid.Children.Count; i++)
            {
                var spinnerColumnViewElement = this.columnsGrid.Children[i] as SpinnerColumnView;
                if (spinnerColumnViewElement != null)
                {
                    if (i < this.columnsGrid.Children.Count - 1)
                    {
                        spinnerColumnViewElement.BorderThickness = new Thickness(0, 0, 1, 0);
                    }
                    else
                    {
                        spinnerColumnViewElement.BorderThickness = new Thickness(0);
                    }

                    spinnerColumnViewElement.SetValue(Grid.ColumnProperty, i);
                }
            }
        }
        /// <summary>
        /// Does nothing until the template grid exists. OnApplyTemplate later builds all columns
        /// present in the collection at that time.
        /// </summary>
        private void OnColumnsItemChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.columnsGrid == null)
            {
                return;
            }

            // Only the first entry of NewItems is placed, at NewStartingIndex, which keeps the
            // grid order equal to the collection order.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems[0] is SpinnerColumn)
            {
                this.PopulateItems(e.NewItems[0] as SpinnerColumn, e.NewStartingIndex);
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems[0] is SpinnerColumn)
            {
                var oldColumn = e.OldItems[0] as SpinnerColumn;
                oldColumn.PropertyChanged -= this.OnDataSourcePropertyChanged;
                // The view is removed from the children before its column definition is looked up.
                // This lookup uses the view's Grid.Column attached value, which the removal does
                // not clear.
                this.columnsGrid.Children.Remove(oldColumn.ColumnView);
                var columnDefinition = this.columnsGrid.ColumnDefinitions[Grid.GetColumn(oldColumn.ColumnView)];
                this.columnsGrid.ColumnDefinitions.Remove(columnDefinition);

                // The remaining views are renumbered and their dividers reset, as in PopulateItems.
                for (var i = 0; i < this.columnsGrid.Children.Count; i++)
                {
                    var spinnerColumnViewElement = this.columnsGrid.Children[i] as SpinnerColumnView;
                    if (spinnerColumnViewElement != null)
                    {
                        spinnerColumnViewElement.BorderThickness = i < this.columnsGrid.Children.Count - 1 ? new Thickness(0, 0, 1, 0) : new Thickness(0);
                        spinnerColumnViewElement.SetValue(Grid.ColumnProperty, i);
                    }
                }
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // Reset detaches the columns still in Columns and rebuilds nothing. The grid is
                // emptied of both views and definitions.
                foreach (var item in this.Columns)
                {
                    item.PropertyChanged -= this.OnDataSourcePropertyChanged;
                }

                this.columnsGrid.Children.Clear();
                this.columnsGrid.ColumnDefinitions.Clear();
            }
        }
        /// <summary>
        /// Applies a change on one column to the item containers already realized in its panel.
        /// Changes on a column whose view has no panel yet are ignored, since the panel reads the
        /// values when it is created.
        /// </summary>
        private void OnDataSourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var spinnerColumn = sender as SpinnerColumn;
            SpinnerItemsPanel spinnerItemsPanel = null;
            
            if (spinnerColumn.ColumnView != null)
            {
                spinnerItemsPanel = spinnerColumn.ColumnView.SpinnerPanel;
            }

            if (spinnerItemsPanel == null)
            {
                return;
            }

            if (e.PropertyName == "ShouldLoop" || e.PropertyName == "ItemsSource")
            {
                // When the source or looping changes, a selection past the end is moved to the
                // last item. Example: SelectedIndex 12 with a new five-item source becomes 4. An
                // empty source leaves the index as it is.
                var itemCount = spinnerColumn.ItemsSource.Count();
                if (spinnerColumn.ItemsSource.Any() && spinnerColumn.SelectedIndex >= itemCount)
                {
                    spinnerColumn.SelectedIndex = itemCount - 1;
                }

                // The panel is then rebuilt so containers are regenerated for the new source or
                // looping mode.
                spinnerItemsPanel.RefreshPanel(false);
            }
            else if (e.PropertyName == "ItemWidth" || (e.PropertyName == "MinItemWidth" && spinnerColumn.ItemWidth < spinnerColumn.MinItemWidth) || (e.PropertyName == "MaxItemWidth" && spinnerColumn.ItemWidth > spinnerColumn.MaxItemWidth))
            {
                foreach (SpinnerItem element in spinnerItemsPanel.Children)
                {
                    // The width is clamped to the range, with the minimum checked first. Example:
                    // ItemWidth 80 with MinItemWidth 100 gives containers 100 wide. If the minimum
                    // exceeds the maximum, the minimum wins.
                    if (spinnerColumn.ItemWidth < spinnerColumn.MinItemWidth)
                    {
                        element.Width = spinnerColumn.MinItemWidth;
                    }
                    else if (spinnerColumn.ItemWidth > spinnerColumn.MaxItemWidth)
                    {
                        element.Width = spinnerColumn.MaxItemWidth;
                    }
                    else
                    {
                        element.Width = spinnerColumn.ItemWidth;
                    }
                }
            }
            else if (e.PropertyName == "ItemHeight")
            {
                foreach (SpinnerItem element in spinnerItemsPanel.Children)
                {
                    // The column's own item height is applied to each realized container. This
                    // differs from UpdateSpinnerViewHeight, which always uses the view's
                    // ItemHeight.
                    element.Height = spinnerColumn.ItemHeight;
                }
            }
            else if (e.PropertyName == "ItemContainerStyle" || e.PropertyName == "ItemContainerStyleSelector")
            {
                foreach (SpinnerItem element in spinnerItemsPanel.Children)
                {
                    UpdateStyle(spinnerColumn, element);
                }
            }
            else if (e.PropertyName == "ItemTemplate" || e.PropertyName == "ItemTemplateSelector")
            {
                foreach (SpinnerItem element in spinnerItemsPanel.Children)
                {
                    UpdateTemplate(spinnerColumn, element);
                }
            }
            else if (e.PropertyName == "ShowHeader")
            {   
                // A column header toggled on its own changes the auto height, so the height is
                // recomputed. UpdateSpinnerViewHeight returns early when the height is not
                // automatic.
                this.UpdateSpinnerViewHeight();
            }
        }
        private void RaiseSelectionChangedEvent(string newValue)
        {
            // The peer is fetched only while some UI Automation client listens for property
            // changes, so no peer is created just to raise a notification.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                var peer = FrameworkElementAutomationPeer.FromElement(this);
                if (peer != null)
                {
                    // Only the peer type returned by OnCreateAutomationPeer carries the
                    // notification method; any other peer is ignored.
                    var valuePeer = peer as Syncfusion.UI.Xaml.Automation.Peers.SpinnerViewAutomationPeer;
                    if (valuePeer != null)
                    {
                        valuePeer.RaiseSelectionChangedEvent(newValue);
                    }
                }
            }
        }
        private void UpdateSpinnerViewHeight()
        {
            // Applies only to automatic height with a positive VisibleItemsCount. An explicit
            // Height is left to OnSpinnerViewSizeChanged.
            if (this.VisibleItemsCount <= 0 || !double.IsNaN(this.Height))
            {
                return;
            }

            var headerHeight = (double)0;

            // Each header row counts as 40. The view's header together with column headers gives
            // 80, and either one alone gives 40.
            if (ShowColumnHeaders && this.ShowHeader)
            {
                headerHeight = (2 * 40);
            }
            else if (ShowColumnHeaders || this.ShowHeader)
            {
                headerHeight = 40;
            }

            // With no flag set at view level, a single column showing its own header still
            // reserves one 40-high row.
            if (headerHeight == 0 && this.Columns != null && this.Columns.Any())
            {
                foreach (var col in this.Columns)
                {
                    if (col.ShowHeader)
                    {
                        headerHeight = 40;
                        break;
                    }
                }
            }

            if (double.IsNaN(this.Height) && columnsGridBorder != null)
            {
                // Visible rows times the view's ItemHeight plus the header rows. Example: 5 rows
                // of 40 with both header rows gives 5 × 40 + 80 = 280.
                this.columnsGridBorder.Height = (this.VisibleItemsCount * this.ItemHeight) + headerHeight;
            }
        }

        #endregion Private methods

    }
}
