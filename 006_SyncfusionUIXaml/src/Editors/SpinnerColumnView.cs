/*
 * Links one SpinnerColumn to its wheel and header. The Column setter moves the PropertyChanged
 * subscription to the new column. OnApplyTemplate finds the header presenter and the
 * SpinnerItemsPanel anywhere below the control, and points the panel back at this view. Later
 * header changes refresh the presenter. A new SelectedIndex turns the wheel to that item and, when
 * the index names a real item, reports the change to the enclosing SpinnerView. A column set
 * before the template is applied gets its header shown when OnApplyTemplate calls UpdateHeader.
 */
using System;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Shows one <see cref="SpinnerColumn"/>: its header (template part "HeaderPresenter") and its wheel, the
    /// <see cref="SpinnerItemsPanel"/> in the template. A change of the column's selected index turns the wheel
    /// and is reported to the <see cref="SpinnerView"/>.
    /// </summary>
    public class SpinnerColumnView : Control, IDisposable
    {
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(SpinnerColumnView), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register(nameof(ItemContainerStyle), typeof(Style), typeof(SpinnerColumnView), new PropertyMetadata(null));

        /// <summary>
        /// The column whose PropertyChanged this view listens to.
        /// </summary>
        private SpinnerColumn column;

        private ContentPresenter headerPresenter;

        /// <summary>
        /// A copy of the column's SelectedIndex taken at assignment and on each change; -1 means
        /// nothing is selected.
        /// </summary>
        private int selectedIndex = -1;

        public SpinnerColumnView()
        {
            this.DefaultStyleKey = typeof(SpinnerColumnView);
        }

        public SpinnerColumn Column
        {
            get
            {
                return this.column;
            }

            set
            {
                if (this.column != null)
                {
                    // Detaching the old column stops it from turning this wheel or raising
                    // selection changes.
                    this.column.PropertyChanged -= this.OnColumnPropertyChanged;
                }

                this.column = value;
                if (this.column != null)
                {
                    // Only the index is copied here; the wheel is turned only by later
                    // SelectedIndex changes.
                    this.selectedIndex = this.column.SelectedIndex;
                    this.column.PropertyChanged += this.OnColumnPropertyChanged;
                }

                // With a null column, the header content is cleared and the presenter collapsed.
                this.UpdateHeader();
            }
        }

        /// <summary>
        /// Item template used when the column has none.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Item style used when the column has none.
        /// </summary>
        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }

        internal SpinnerItemsPanel SpinnerPanel { get; set; }

        public void Dispose()
        {
            // Setting Column to null runs the setter, which detaches the PropertyChanged handler.
            this.Column = null;
            this.SpinnerPanel?.Dispose();
            this.SpinnerPanel = null;
            GC.SuppressFinalize(this);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.headerPresenter = this.GetTemplateChild("HeaderPresenter") as ContentPresenter;
            // Found by a search of the visual tree, not by a template part name, so it can sit at
            // any depth.
            this.SpinnerPanel = this.FindDescendant<SpinnerItemsPanel>();
            if (this.SpinnerPanel != null)
            {
                this.SpinnerPanel.ColumnView = this;
            }

            this.UpdateHeader();
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new SpinnerColumnViewAutomationPeer(this);
        }

        private void UpdateHeader()
        {
            if (this.headerPresenter != null)
            {
                this.headerPresenter.Content = this.column?.Header;
                // Collapsed both when ShowHeader is false and when there is no column.
                this.headerPresenter.Visibility = this.column?.ShowHeader == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SpinnerColumn.Header) || e.PropertyName == nameof(SpinnerColumn.ShowHeader))
            {
                this.UpdateHeader();
            }
            else if (e.PropertyName == nameof(SpinnerColumn.SelectedIndex))
            {
                this.selectedIndex = this.column.SelectedIndex;
                // The wheel is not turned when the panel is missing, has no item elements yet, or
                // the index is -1 (deselected).
                if (this.SpinnerPanel != null && this.SpinnerPanel.Children.Count > 0 && this.selectedIndex >= 0)
                {
                    this.SpinnerPanel.MoveSelectedItemToCenter(this.selectedIndex, false);
                }

                // SelectedItem uses ElementAtOrDefault, so an index past the end is not reported:
                // index 5 in a 3-item column gives null and raises no event.
                if (this.column.SelectedItem != null)
                {
                    // Outside a SpinnerView the ancestor search gives null and nothing is raised.
                    this.FindAscendant<SpinnerView>()?.OnSelectionChanged(new SpinnerItemSelectionChangedEventArgs
                    {
                        SpinnerColumn = this.column,
                        NewIndex = this.selectedIndex,
                    });
                }
            }
        }
    }
}
