/*
 * Shows a palette model's colors and their shades as a keyboard-navigable grid inside a templated
 * ItemsRepeater. Setting Model rewires the control to that model's property changes and to its
 * color collection, and each change ends in UpdateItemSouce, which rebuilds the flat item list the
 * repeater shows. Visibility is recomputed from the model whenever its colors or show flags
 * change. Arrow and Tab keys move focus between the generated items, with Up and Down stepping a
 * whole row at a time.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Syncfusion.UI.Xaml.Core;
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a customizable control that enables the users to choose the color.
    /// </summary>
    public class ColorPalette : Control, IDisposable
    {
        /// <summary>
        /// Identifies the Model dependency property.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(ColorPaletteModel), typeof(ColorPalette), new PropertyMetadata(null, OnModelChanged));
        /// <summary>
        /// The collection whose CollectionChanged event this control is subscribed to, kept so the
        /// handler can be removed when Model or its Colors change.
        /// </summary>
        private ColorCollection colors;
        private ItemsRepeater itemsRepeater;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPalette"/> class.
        /// </summary>
        public ColorPalette()
        {
            DefaultStyleKey = typeof(ColorPalette);
            // Assigning Model runs OnModelChanged at once; with both show flags false, that call
            // collapses the control until a model that shows something is set.
            Model = new ColorPaletteModel()
            {
                ShowColors = false,
                ShowColorShades = false,
                ShowHeader = false,
            };
            DataContext = Model;
        }

        /// <summary>
        /// Gets or sets the Model.
        /// </summary>
        public ColorPaletteModel Model
        {
            get { return (ColorPaletteModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Releases all resources used by this ColorPalette.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the ColorPalette and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Defines whether to call detaching methods which will remove handlers etc.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Detaching ItemsSource first means the repeater no longer holds the item list built
            // from this palette's colors.
            if (itemsRepeater != null)
            {                
                itemsRepeater.ItemsSource = null;
                itemsRepeater = null;
            }
            if (colors != null)
            {
                // This clears the model's own collection, not a copy, and it raises
                // CollectionChanged while this control is still subscribed, so the handler runs
                // once more and collapses the control.
                colors.Clear();
                colors = null;
            }
            // Setting Model to null goes through OnModelChanged, which removes the PropertyChanged
            // handler from the old model.
            Model = null;
            DataContext = null;
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            UpdateItemSouce();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Invoked whenever an unhandled KeyDown event reaches this element in its route.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
		protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            // The base handler runs first so that keys already handled elsewhere are left alone by
            // the checks below.
            base.OnKeyDown(e);

            var searchOptions = new FindNextElementOptions
            {
                SearchRoot = XamlRoot.Content
            };
            if (e.Handled)
            {
                return;
            }
            // Shift+Tab is tested before the plain Tab branch further down, so it moves focus
            // backward instead of forward.
            if (e.Key == Windows.System.VirtualKey.Left || (e.Key == Windows.System.VirtualKey.Tab && IsShiftKeyPressed()))
            {
                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Previous, searchOptions))
                {
                    e.Handled = true;
                }
                return;
            }
            else if (e.Key == Windows.System.VirtualKey.Up)
            {
                // Items are laid out row-major with one item per color in each row, so moving
                // focus back once per color reaches the item directly above; with 10 colors, ten
                // Previous moves from item 15 land on item 5. The loop stops early once focus
                // leaves the color items.
                for (int i = 0; i < colors.Count; i++)
                {
                    if (FocusManager.TryMoveFocus(FocusNavigationDirection.Previous, searchOptions))
                    {
                        e.Handled = true;

                        if (!(FocusManager.GetFocusedElement() is ColorItem))
                        {
                            return;
                        }
                    }
                }
                return;
            }
            else if (e.Key == Windows.System.VirtualKey.Right || e.Key == Windows.System.VirtualKey.Tab)
            {
                if (FocusManager.TryMoveFocus(FocusNavigationDirection.Next, searchOptions))
                {
                    e.Handled = true;                    
                }
                return;
            }
            else if (e.Key == Windows.System.VirtualKey.Down)
            {
                // Mirror of the Up case: one Next move per color steps down one row, stopping once
                // focus leaves the color items.
                for(int i = 0; i < colors.Count; i++)
                {
                    if (FocusManager.TryMoveFocus(FocusNavigationDirection.Next, searchOptions))
                    {
                        e.Handled = true;

                        if (!(FocusManager.GetFocusedElement() is ColorItem))
                        {
                            return;
                        }
                    }       
                }
            }
        }

        /// <summary>
		/// Gets fired when the <see cref="ColorPaletteModel"/> of the palette is changed.
		/// </summary>
		/// <param name="d">The ColorPalette whose model changed.</param>
        /// <param name="e">Event data for the property change.</param>
        private static void OnModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var colorPalette = d as ColorPalette;
            var oldModel = e.OldValue as ColorPaletteModel;
            var newModel = e.NewValue as ColorPaletteModel;
            // The handler is removed from the old model so its later changes no longer refresh
            // this control.
            if (oldModel is not null)
            {
                oldModel.PropertyChanged -= colorPalette.OnModelPropertyChanged;
            }

            if (newModel is not null)
            {
                // The model also serves as DataContext, so template bindings follow whichever
                // model is current.
                colorPalette.DataContext = colorPalette.Model;
                colorPalette.OnColorsChanged();

                colorPalette.OnVisibilityChanged();
                newModel.PropertyChanged += colorPalette.OnModelPropertyChanged;
            }
        }

        private static bool IsShiftKeyPressed()
        {
            // Only the lowest bit of the returned Shift key state decides whether Shift counts as
            // pressed.
            return ((uint)DateTimeHandler.GetVirtualKeyStates(Windows.System.VirtualKey.Shift) & 1) == 1;
        }

        private void OnColorsChanged()
        {
            if (colors != null)
            {
                colors.CollectionChanged -= ColorPalette_CollectionChanged;
            }
            // When the model has no Colors, no collection is subscribed, and UpdateItemSouce below
            // collapses the control.
            if (Model != null && Model.Colors != null)
            {
                colors = Model.Colors;
                Model.Colors.CollectionChanged += ColorPalette_CollectionChanged;
            }
            UpdateItemSouce();
        }

        private void OnVisibilityChanged()
        {
            // A null Model leaves Visibility unchanged; otherwise the control is collapsed when
            // neither base colors nor shades are shown, or when there are no colors.
            if (Model != null)
            {
                if (!Model.ShowColors && !Model.ShowColorShades)
                {
                    Visibility = Visibility.Collapsed;
                    return;
                }
                else if (Model.Colors == null || Model.Colors.Count == 0)
                {
                    Visibility = Visibility.Collapsed;
                    return;
                }

                Visibility = Visibility.Visible;
            }
        } 

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these three model properties trigger work here; Header, ColorShadesSpacing and
            // the rest are ignored by this handler.
            switch (e.PropertyName)
            {
                case "Colors":
                    {
                        OnColorsChanged();
                        break;
                    }
                case "ShowColors":
                    {
                        OnVisibilityChanged();
                        UpdateItemSouce();
                        break;
                    }
                case "ShowColorShades":
                    {
                        OnVisibilityChanged();
                        UpdateItemSouce();
                        break;
                    }
            }
        }

        private void ColorPalette_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnVisibilityChanged();
            UpdateItemSouce();
        }

        private void UpdateItemSouce()
        {
            if (Model != null && Model.Colors != null && Model.Colors.Count > 0)
            {
                var colorCollection = Model.Colors;
                // The limit of ten matches the default column count, and the trimming removes
                // items from the model's own collection, so the caller sees the extra colors gone.
                if (colorCollection.Count > 10)
                {
                    while (colorCollection.Count > 10)
                    {
                        colorCollection.RemoveAt(colorCollection.Count - 1);
                    }
                }
            }
            else
            {
                Visibility = Visibility.Collapsed;
            }
            // Template parts are only looked up once the control is loaded; earlier calls only
            // trim the colors and set visibility.
            if (IsLoaded)
            {
                itemsRepeater = GetTemplateChild("ItemsRepeater") as ItemsRepeater;
                if (itemsRepeater != null)
                {
                    var grid = itemsRepeater.Layout as ColorGrid;
                    if (grid != null)
                    {
                        // The column count comes from the enclosing SfColorPalette, so the layout
                        // wraps rows at the same width that keyboard navigation assumes.
                        grid.MaximunColumn = GetColumnCount();
                    }

                    // Each inner list holds, for one color, its base entry (when ShowColors is
                    // set) followed by its shades (when ShowColorShades is set), taken from
                    // GetVariants, whose first entry is the color itself.
                    var variantsPerColor = new System.Collections.Generic.List<System.Collections.Generic.List<ColorItemModel>>();
                    if (Model != null && Model.Colors != null)
                    {
                        foreach (var item in Model.Colors)
                        {
                            var variants = item.GetVariants();
                            var colors = new System.Collections.Generic.List<ColorItemModel>();
                            if (Model.ShowColors)
                            {
                                colors.Add(variants[0]);
                            }
                            if (Model.ShowColorShades)
                            {
                                for (int i = 1; i < variants.Count; i++)
                                {
                                    colors.Add(variants[i]);
                                }
                            }
                            variantsPerColor.Add(colors);
                        }
                    }
                    var rowMajorItems = new System.Collections.ObjectModel.ObservableCollection<ColorItemModel>();
                    var colorCount = 0;
                    if (Model != null && Model.Colors != null)
                    {
                        colorCount = Model.Colors.Count;
                    }
                    // Rows per color: 1 for the base color plus 5 for the shades, matching the
                    // base entry and five shade entries GetVariants returns. With both flags on
                    // and 10 colors, this builds 6 rows and 60 items.
                    var colorsCount = 0;
                    if (Model is not null && Model.ShowColors)
                    {
                        colorsCount = 1;
                    }
                    if (Model != null && Model.ShowColorShades)
                    {
                        colorsCount += 5;
                    }
                    // Transposes the per-color lists into row-major order: row 0 holds every base
                    // color, and each later row holds one shade level of every color.
                    for (int j = 0; j < colorsCount; j++)
                    {
                        for (int n = 0; n < colorCount; n++)
                        {
                            rowMajorItems.Add(variantsPerColor[n][j]);
                        }
                    }
                    itemsRepeater.ItemsSource = rowMajorItems;
                }
            }
        }

        private int GetColumnCount()
        {
            var root = Syncfusion.UI.Xaml.Core.VisualTree.FindAscendant(this, typeof(SfColorPalette)) as SfColorPalette;
            if (root != null)
            {
                return root.GetColumnCount();
            }
            // Without an enclosing SfColorPalette, the grid uses ten columns, the same as the
            // trimming limit above.
            return 10;
        }
    }
}
