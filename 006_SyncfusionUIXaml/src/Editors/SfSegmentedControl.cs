using Syncfusion.UI.Xaml.Automation.Peers;
using Syncfusion.UI.Xaml.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel; 
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Automation.Peers;
using Syncfusion.Core.WinUI;
using Microsoft.UI.Dispatching;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// XAML child elements of the control go into ItemsSource, which is why the constructor gives
    /// every instance its own collection.
    /// </summary>
    [Microsoft.UI.Xaml.Markup.ContentProperty(Name = "ItemsSource")]
    public class SfSegmentedControl: Control
    {
       
        /// <summary>
        /// A single border serves as the fill for every segment and is moved between segments
        /// through its RenderTransform.
        /// </summary>
        internal SelectedSegmentBorder selectionFillBorder;

        /// <summary>
        /// Shows the shadows around the segments.
        /// </summary>
        private SfShadow shadowControl;

        /// <summary>
        /// Holds the root element
        /// </summary>
        private Grid rootElement;

        /// <summary>
        /// True from the start of a slide until its storyboard completes.
        /// </summary>
        internal bool isAnimationActive;

        internal double segmentWidth;

        internal double segmentHeight;

        private SegmentItemsControl segmentItemsControl;

        /// <summary>
        /// Disabled segments are kept by position, not by item. Inserting or removing items leaves
        /// each entry pointing at whatever item now sits at that index.
        /// </summary>
        List<int> disabledIndexList = new List<int> ();

        long foregroundProperty;

        long cornerRadiusProperty;


        /// <summary>
        /// Occurs when the selection changes
        /// </summary>

        public event EventHandler<SegmentSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemContainerStyle"/> property.
        /// </summary>

        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ItemContainerStyle
        /// </summary>

        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemContainerStyleSelectorProperty"/> property.
        /// </summary>

        public static readonly DependencyProperty ItemContainerStyleSelectorProperty =
            DependencyProperty.Register("ItemContainerStyleSelector", typeof(StyleSelector), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ItemContainerStyleSelector
        /// </summary>
        /// <remarks>It applies the style using the obtained value</remarks>

        public StyleSelector ItemContainerStyleSelector
        {
            get { return (StyleSelector)GetValue(ItemContainerStyleSelectorProperty); }
            set { SetValue(ItemContainerStyleSelectorProperty, value); }
        }


        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemTemplate"/> property.
        /// </summary>

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ItemTemplate
        /// </summary>
        ///<remarks>It applies the template using the obtained value</remarks>

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemTemplateSelector"/> property.
        /// </summary>

        public static readonly DependencyProperty ItemTemplateSelectorProperty =
            DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ItemTemplateSelector
        /// </summary>
        /// <remarks>It applies the template using the obtained value</remarks>

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemsSource"/> property.
        /// </summary>

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IList<object>), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ItemsSource
        /// </summary>
        /// <example>
        ///  <code language="XAML">
        ///   <![CDATA[
        ///   <seg:SfSegmentedControl ItemsSource="{Binding Model.SegmentItems.......}">
        ///    <seg:SfSegmentedControl.ItemTemplate>
        ///     <DataTemplate>
        ///      <Border>
        ///       <Grid>
        ///        <TextBlock Text="{Binding Label}" Foreground="Transparent">
        ///       </Grid>
        ///      </Border>
        ///     </DataTemplate>
        ///    </seg:SfSegmentedControl.ItemTemplate>
        ///   </seg:SfSegmentedControl>
        ///   ]]>
        ///  </code>
        /// </example>
        /// <remarks>
        /// It applies the items using the given data source.
        /// </remarks>

        public IList<object> ItemsSource
        {
            get { return (IList<object>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="DisplayMemberPath"/> property.
        /// </summary>
        ///
        /// <remarks>
        /// In case of binding with the collection of business objects like .Net CLR objects which has no visual representation i.e., it has only properties. SfSegment doesn't know which property should be shown as an visual representation. In this case, set this <b>DisplayMemberPath</b> property for visual representation.
        /// 
        /// <seealso cref="DisplayMemberPath"/>
        /// 
        /// </remarks>
        /// <example>
        ///     <code language="XAML">
        ///     <![CDATA[
        ///          <seg:SfSegmentedControl ItemsSource="{Binding Model.SegmentItems.......}" DisplayMemberPath="Label"/>
        /// 
        ///     ]]>
        ///     </code>
        /// </example>
        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(SfSegmentedControl), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the DisplayMemberPath
        /// </summary>
        /// 
        /// <remarks>
        /// In case of binding with the collection of business objects like .Net CLR objects which has no visual representation i.e., it has only properties. SfSegment doesn't know which property should be shown as an visual representation. In this case, set this <b>DisplayMemberPath</b> property for visual representation.
        /// 
        /// <seealso cref="DisplayMemberPathProperty"/>
        /// 
        /// </remarks>
        /// <example>
        ///     <code language="XAML">
        ///     <![CDATA[
        ///          <seg:SfSegmentedControl ItemsSource="{Binding Model.SegmentItems.......}" DisplayMemberPath="Label"/>
        /// 
        ///     ]]>
        ///     </code>
        /// </example>
        public string DisplayMemberPath
        {
            get { return (string)GetValue(SfSegmentedControl.DisplayMemberPathProperty); }
            set { SetValue(SfSegmentedControl.DisplayMemberPathProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="SelectedIndex"/> property.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(SfSegmentedControl), new PropertyMetadata(-1, OnSelectedIndexChanged));

        /// <summary>
        /// Gets or sets the SelectedIndex
        /// </summary>
        /// <example>
        /// <code language="XAML">
        /// <![CDATA[
        ///   <Syncfusion.UI.Xaml.Editors.SfSegmentedControl SelectedIndex="2"/>
        /// ]]>
        /// </code>
        /// </example>
        /// <remarks>
        /// Retrieves the <see cref="SfSegmentedItem"/> index that is displayed as in the SegmentedItem control.
        /// </remarks>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="SelectedItem"/> property.
        /// </summary>
        /// 
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(SfSegmentedControl), new PropertyMetadata(null, OnSelectedItemChanged));

        /// <summary>
        /// Gets or sets the SelectedItem
        /// </summary>
        /// <remarks>
        /// The item which is displayed as selected item in the segmented control. It could be item or value.
        /// </remarks>
        public object SelectedItem
        {
            get { return (object)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="ItemBorderThickness"/> property.
        /// </summary>
        public static readonly DependencyProperty ItemBorderThicknessProperty =
            DependencyProperty.Register("ItemBorderThickness", typeof(Thickness), typeof(SfSegmentedControl), new PropertyMetadata(new Thickness(0, 0, 1, 0), OnItemBorderThicknessChanged));

        /// <summary>
        /// Gets or sets the ItemBorderThickness
        /// </summary>
        /// 
        /// <example>
        /// <code language="XAML">
        /// <![CDATA[
        ///<Syncfusion.UI.Xaml.Editors.SfSegmentedControl ItemBorderThickness="2"/>
        /// ]]>
        /// </code>
        /// </example>
        /// <remarks>
        /// Gets or sets the <see cref="SfSegmentedItem"/> border thickness that is applicable of single item in the segmented control.
        /// </remarks>
        public Thickness ItemBorderThickness
        {
            get { return (Thickness)GetValue(ItemBorderThicknessProperty); }
            set { SetValue(ItemBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Represents the DependencyProperty for <see cref="SelectedSegmentStyleProperty"/> property.
        /// </summary>

        public static readonly DependencyProperty SelectedSegmentStyleProperty =
            DependencyProperty.Register("SelectedSegmentStyle", typeof(Style), typeof(SfSegmentedControl), new PropertyMetadata(null, OnSelectedSegmentStyleChanged)); 

        /// <summary>
        /// Gets or sets the SelectedSegmentStyle
        /// </summary>
        /// 
        /// <example>
        ///     <code language="XAML">
        ///     <![CDATA[
        ///      <Syncfusion:SfSegmentedControl SelectedSegmentStyle="{StaticResource selectionStyle1}"/>
        ///     ]]>
        ///     </code>
        /// </example>
        /// 
        /// <remarks>
        /// Indicates the selection fill border style in the segmented control. 
        /// </remarks>
        public Style SelectedSegmentStyle
        {
            get { return (Style)GetValue(SelectedSegmentStyleProperty); }
            set { SetValue(SelectedSegmentStyleProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="SelectionAnimationType" /> dependency property. 
        /// </summary>
        /// 
        public static readonly DependencyProperty SelectionAnimationTypeProperty =
            DependencyProperty.Register("SelectionAnimationType", typeof(SegmentSelectionAnimationType), typeof(SfSegmentedControl), new PropertyMetadata(SegmentSelectionAnimationType.Slide));


        /// <summary>
        /// Gets or sets the SelectionAnimationType
        /// </summary>
        /// <remarks>
        /// Gets or sets the selection animation type in the segmented control.
        /// </remarks>

        public SegmentSelectionAnimationType SelectionAnimationType
        {
            get { return (SegmentSelectionAnimationType)GetValue(SelectionAnimationTypeProperty); }
            set { SetValue(SelectionAnimationTypeProperty, value); }
        }


        /// <summary>
        /// Gets the Items 
        /// </summary>
        internal ItemCollection Items
        {
            get
            {
                // Items is null until OnApplyTemplate has found the items control, so every caller
                // checks it first.
                if (this.segmentItemsControl != null)
                {
                    return this.segmentItemsControl.Items;
                }

                return null;
            }
        }

        public SfSegmentedControl()
        {
            DefaultStyleKey = typeof(SfSegmentedControl);

            // The callback tokens are kept so that Dispose can unregister these exact callbacks.
            this.foregroundProperty = this.RegisterPropertyChangedCallback(ForegroundProperty, OnForegroundChanged);
            this.cornerRadiusProperty = this.RegisterPropertyChangedCallback(CornerRadiusProperty, OnCornerRadiusChanged);
            this.Loaded += SfSegmentedControl_Loaded;
            this.SizeChanged += SfSegmentedControl_SizeChanged;

			// The collection is created per instance rather than as the property's default value,
			// because a default value in metadata would be shared by all instances.
			this.ItemsSource = new ObservableCollection<object>(); 
        }

        /// <inheritdoc/>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.selectionFillBorder = (SelectedSegmentBorder)GetTemplateChild("PART_SelectionFill");
            this.segmentItemsControl = (SegmentItemsControl)GetTemplateChild("segmentItemsControl");
            this.rootElement = (Grid)GetTemplateChild("PART_Grid");

            // The template must supply PART_SelectionFill as a SelectedSegmentBorder; it is used
            // here without a null check. The default style is looked up in that border's own
            // resources under "defaultSelectionStyle".
            if (this.SelectedSegmentStyle == null)
            {
                selectionFillBorder.Style = selectionFillBorder.Resources["defaultSelectionStyle"] as Style;
            }
            else
            {
                selectionFillBorder.Style = this.SelectedSegmentStyle;
            }

        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            base.OnKeyDown(e);

            var actualIndex = -1;

            SfSegmentedItem? currentSelectedItem = FocusManager.GetFocusedElement(this.XamlRoot) as SfSegmentedItem;

            if (currentSelectedItem != null && this.Items != null)
            {
                // The position comes from the focused container's DataContext. It stays -1 when
                // focus is not on a segment.
                actualIndex = this.Items.IndexOf(currentSelectedItem.DataContext);
            }

            // Tab, or an arrow key while focus is not on a segment, brings focus into the
            // segments. If the control itself has focus, focus goes to the selected segment, or to
            // the first one when nothing is selected.
            if (e.Key == VirtualKey.Tab || ((e.Key == VirtualKey.Right || e.Key == VirtualKey.Left) && actualIndex == -1))
            {
                if ((FocusManager.GetFocusedElement(this.XamlRoot) as SfSegmentedControl) != null)
                {
                    SfSegmentedItem? currentItem = null;

                    if (SelectedIndex >= 0)
                    {
                        currentItem = GetSegmentedItem(this.SelectedIndex);

                        if (currentItem != null)
                        {
                            currentItem.Focus(FocusState.Keyboard);

                            e.Handled = true;

                            return;
                        }
                    }
                    else
                    {
                        currentItem = this.GetSegmentedItem(0);

                        if (currentItem != null)
                        {
                            currentItem.Focus(FocusState.Keyboard);

                            e.Handled = true;

                            return;
                        }
                    }
                }
                else
                {
                    FindNextElementOptions findNextElementOptions = new FindNextElementOptions()
                    {
                        SearchRoot = this.XamlRoot.Content
                    };

                    if (this.Items != null)
                    {
                        for (var i = actualIndex + 1; i <= this.Items.Count - 1; i++)
                        {


                            SfSegmentedItem? currentItem = this.GetSegmentedItem(i);

                            if (currentItem != null && currentItem.IsEnabled)
                            {
                                FocusManager.TryMoveFocus(FocusNavigationDirection.Next, findNextElementOptions);
                            }
                        }
                    }
                }
            }
            else if (e.Key == VirtualKey.Right)
            {
                if (this.Items != null)
                {
                    // Right moves only to the adjacent segment. If that one is disabled, focus
                    // stays put; it never skips ahead to a later enabled segment.
                    if (actualIndex >= 0 && actualIndex < this.Items.Count - 1 && !this.disabledIndexList.Contains(actualIndex + 1))
                    {
                        actualIndex = actualIndex + 1;

                        SfSegmentedItem? currentItem = this.GetSegmentedItem(actualIndex);

                        if (currentItem != null)
                        {
                            currentItem.Focus(FocusState.Keyboard);

                            // Arrow keys move focus only. Selection changes on Enter, and the
                            // arrow cases leave e.Handled unset.
                            return;
                        }
                    }
                }
            }
            else if (e.Key == VirtualKey.Left)
            {
                // Left follows the same rule: no move from index 0 and no skipping over a disabled
                // neighbour.
                if (actualIndex > 0 && !this.disabledIndexList.Contains(actualIndex - 1))
                {
                    actualIndex = actualIndex - 1;

                    SfSegmentedItem? currentItem = this.GetSegmentedItem(actualIndex);

                    if (currentItem != null)
                    {
                        currentItem.Focus(FocusState.Keyboard);

                        return;
                    }
                }
            }
            else if (e.Key == VirtualKey.Enter && currentSelectedItem != null)
            {
                currentSelectedItem.IsSelected = true;
            }
        }

        /// <summary>
        /// Returns class-specific <see cref="Peer"/> implementations for the Syncfusion WinUI SfSegmentedControl control infrastructure.
        /// </summary>
        /// <returns>
        /// A class-specific <see cref="Peer"/> subclass to return.
        /// </returns>
        
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new SegmentedControlAutomationPeer(this);
        }

        /// <summary>
        /// Releases all resources used by the <see cref="SfSegmentedControl"/>.
        /// </summary>

        public void Dispose()
        {
            this.UnregisterPropertyChangedCallback(ForegroundProperty, this.foregroundProperty);
            this.UnregisterPropertyChangedCallback(CornerRadiusProperty, this.cornerRadiusProperty);
            this.Loaded -= SfSegmentedControl_Loaded;
            this.SizeChanged -= SfSegmentedControl_SizeChanged;

            if (this.segmentItemsControl != null)
            {
                this.segmentItemsControl.ItemsSource = null;
            }
        }
        
        /// <summary>
        /// Enables or disables the segmented items in the control.
        /// </summary>
        /// <param name="index">The position of the item provided in the control.</param>
        /// <param name="isEnabled">Whether the item is enabled.</param>
        public void SetItemEnabled(int index, bool isEnabled)
        {
            // Negative indices are ignored. An index with no container yet is still recorded and
            // gets applied by UpdateDisabledIndexList once containers exist. Disabling an index
            // twice adds no duplicate.
            if (index >= 0)
            {
                if (!isEnabled && !this.disabledIndexList.Contains(index))
                {
                    this.disabledIndexList.Add(index);
                }
                else if (isEnabled && this.disabledIndexList.Contains(index))
                {
                    this.disabledIndexList.Remove(index);
                }

                SfSegmentedItem? segmentedItem = GetSegmentedItem(index);

                if (segmentedItem != null)
                {
                    segmentedItem.IsEnabled = isEnabled;
                }
            }
        }

        /// <summary>
        /// Used to update the control.
        /// </summary>
        private void UpdateControl()
        {
            // Size changes resynchronise selection, disabled state, foreground, borders and
            // corners only when there are at least two items.
            if (this.Items != null && this.Items.Count > 1)
            {
                this.ValidateSelection();
                this.UpdateDisabledIndexList();
                this.UpdateForeground();
                this.UpdateItemBorderThickness();
                this.UpdateItemCornerRadius();
            }
        }

        /// <summary>
        /// Updates the item border thickness around the items in the control.
        /// </summary>
        internal void UpdateItemBorderThickness()
        {
            if (this.Items == null)
            {
                return;
            }

            for (var index = 0; index <= this.Items.Count - 1; index++)
            {
                SfSegmentedItem? segmentedItem = this.GetSegmentedItem(index);

                if (segmentedItem != null)
                {
                    // The index is passed on so each segment can vary its border by position.
                    segmentedItem.UpdateBorderThickness(index);
                }
            }
        }

        /// <summary>
        /// Updates the foreground of the items.
        /// </summary>

        internal void UpdateForeground()
        {
            if (this.Items != null)
            {
                for (var index = 0; index <= this.Items.Count; index++)
                {
                    SfSegmentedItem? segmentedItem = this.GetSegmentedItem(index);

                    if (segmentedItem != null)
                    {
                        segmentedItem.Foreground = this.Foreground;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the round cornered corner radius of an item.
        /// </summary>

        internal void UpdateItemCornerRadius()
        {
            //round cornered the first item.

            SfSegmentedItem? firstSegmentedItem = this.GetSegmentedItem(0);

            // Only the first and last segments get corner treatment. With a single item, both
            // calls address index 0.
            if (firstSegmentedItem != null)
            {
                firstSegmentedItem.UpdateCornerRadius(0);
            }


            if (this.Items != null)
            {
                //round cornered the last item.

                SfSegmentedItem? lastSegmentedItem = this.GetSegmentedItem(this.Items.Count - 1);

                if (lastSegmentedItem != null)
                {
                    lastSegmentedItem.UpdateCornerRadius(this.Items.Count - 1);
                }
            }
        }

        internal void RaiseSelectionChanged(object oldItem, object newItem)
        {
            SegmentSelectionChangedEventArgs e = new SegmentSelectionChangedEventArgs(oldItem, newItem);

            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Returns a reference to the <see cref="SfSegmentedItem"/> for the specified item.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>
        /// A reference to the <see cref="SfSegmentedItem"/> for the specified item.
        /// </returns>        
        internal SfSegmentedItem? GetSegmentedItem(object item)
        {
            return this.segmentItemsControl?.ItemContainerGenerator.ContainerFromItem(item) as SfSegmentedItem;
        }

        /// <summary>
        /// Returns a reference to the <see cref="SfSegmentedItem"/> for the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns>
        /// A reference to the <see cref="SfSegmentedItem"/> for the specified index.
        /// </returns>
        private SfSegmentedItem? GetSegmentedItem(int index)
        {
            SfSegmentedItem? segmentedItem = null;

            // This returns null for a negative index, before the template is applied, or when the
            // container at that index is not an SfSegmentedItem.
            if (index >= 0 && this.segmentItemsControl != null && segmentItemsControl.ItemContainerGenerator.ContainerFromIndex(index) is SfSegmentedItem)
            {
                segmentedItem = this.segmentItemsControl.ItemContainerGenerator.ContainerFromIndex(index) as SfSegmentedItem;
            }


            return segmentedItem;
        }

        /// <summary>
        /// Called when the <see cref="SelectedSegmentStyleProperty"/> of the <see cref="SfSegmentedControl"/> was changed
        /// </summary>

        private void OnSelectedSegmentStyleChanged()
        {
            if (this.selectionFillBorder != null)
            {
                // A null SelectedSegmentStyle falls back to the fill border's
                // "defaultSelectionStyle" resource, and the shadow is updated to match the new
                // style.
                this.selectionFillBorder.Style = this.SelectedSegmentStyle == null ? this.selectionFillBorder.Resources["defaultSelectionStyle"] as Style : this.SelectedSegmentStyle;

                this.UpdateShadowEffect();
            }
        }

        /// <summary>
        /// Called when the <see cref="ItemBorderThickness"/> property is changed
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="eventArgs"></param>
        private static void OnItemBorderThicknessChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            SfSegmentedControl? segmentedControl = dependencyObject as SfSegmentedControl;

            if (segmentedControl != null && segmentedControl.segmentItemsControl != null)
            {
                segmentedControl.UpdateItemBorderThickness();
            }
        }

        /// <summary>
        /// Called when the <see cref="SelectedSegmentStyleProperty"/> of the <see cref="SfSegmentedControl"/> was changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>

        private static void OnSelectedSegmentStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfSegmentedControl? segmentedControl = d as SfSegmentedControl;

            if (segmentedControl != null)
            {
                segmentedControl.OnSelectedSegmentStyleChanged();
            }
        }

        /// <summary>
        /// Invoked when the property <see cref="SelectedIndex"/> of <see cref="SfSegmentedControl"/> is changed.
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="eventArgs"></param>

        private static void OnSelectedIndexChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            SfSegmentedControl? segmentedControl = dependencyObject as SfSegmentedControl;

            if (segmentedControl != null)
            {
                segmentedControl.OnSelectedIndexChanged(eventArgs);
            }
        }

        /// <summary>
        /// Invoked when the property <see cref="SelectedItemProperty"/> of <see cref="SfSegmentedControl"/> is changed.
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="eventArgs"></param>

        private static void OnSelectedItemChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            SfSegmentedControl? segmentedControl = dependencyObject as SfSegmentedControl;

            if (segmentedControl != null && segmentedControl.Items != null)
            {
                // A null SelectedItem clears the selection by setting the index to -1.
                if (eventArgs.NewValue != null)
                {
                    // IndexOf returns -1 for an item not in Items, so setting an unknown
                    // SelectedItem clears the index.
                    segmentedControl.SelectedIndex = segmentedControl.Items.IndexOf(eventArgs.NewValue);
                }
                else
                {
                    segmentedControl.SelectedIndex = -1;
                }

                // This raises SelectionChanged with item values, while OnSelectedIndexChanged
                // raises it with int indices. A single selection change can therefore reach
                // handlers twice, once with each kind of old/new value.
                segmentedControl.RaiseSelectionChanged(eventArgs.OldValue, eventArgs.NewValue);
            }
        }

        /// <summary>
        /// Invoked when <see cref="SfSegmentedControl"/> is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void SfSegmentedControl_Loaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, false);
        }

        /// <summary>
        /// Invoked when the <see cref="SfSegmentedControl"/> size is change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void SfSegmentedControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Size changes are the point where item containers have been generated, so this is
            // where per-item state is pushed onto them.
            this.UpdateControl();
        }

        /// <summary>
        /// Invoked when the property <see cref="SelectedIndexProperty"/> of <seealso cref="SfSegmentedControl"/> is changed.
        /// </summary>

        private void OnSelectedIndexChanged(DependencyPropertyChangedEventArgs eventArgs)
        {
            var oldIndex = (int)eventArgs.OldValue;
            var newIndex = (int)eventArgs.NewValue;

            // Nothing is reflected until the template is applied and items exist. An index set
            // earlier is only stored and is applied later by ValidateSelection on a size change.
            if (Items != null && segmentItemsControl != null && Items.Count > 0)
            {
                SfSegmentedItem? segmentedItem = null;

                if (oldIndex >= 0)
                {
                    segmentedItem = this.GetSegmentedItem(oldIndex);
                }

                SfSegmentedItem? item = this.GetSegmentedItem(newIndex);

                // The first selection only marks the new container. Later changes deselect the old
                // container and select the new one, and only when both containers exist.
                if (oldIndex < 0 && item != null)
                {
                    item.IsSelected = true;
                }
                else if (SelectedIndex != oldIndex && segmentedItem != null && item != null)
                {
                    segmentedItem.IsSelected = false;
                    item.IsSelected = true;
                }
                
                // The template selector runs again for both the old and the new container after
                // their IsSelected values change. A selector that reads the container then sees
                // the updated state.
                if (this.segmentItemsControl.ItemTemplateSelector != null)
                {
                    if (segmentedItem != null && segmentedItem.segmentedItemContent != null)
                    {
                        // oldIndex is valid here: segmentedItem is non-null only when oldIndex >=
                        // 0 and a container exists at that index.
                        var itemTemplate = this.segmentItemsControl.ItemTemplateSelector.SelectTemplate(Items[oldIndex], segmentedItem);

                        segmentedItem.segmentedItemContent.ContentTemplate = itemTemplate;
                    }

                    if (item != null && item.segmentedItemContent != null)
                    {
                        var selectedItemTemplate = this.segmentItemsControl.ItemTemplateSelector.SelectTemplate(Items[newIndex], item);

                        item.segmentedItemContent.ContentTemplate = selectedItemTemplate;
                    }
                }

                this.UpdateSelectionFill(this.SelectionAnimationType, item, newIndex, oldIndex);

                this.RaiseSelectionChanged(eventArgs.OldValue, eventArgs.NewValue);
            }
        }

        /// <summary>
        /// Called when the <see cref="ForegroundProperty"/> of the <see cref="SfSegmentedControl"/> was changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="dp"></param>

        private void OnForegroundChanged(DependencyObject sender, DependencyProperty dp)
        {
            this.UpdateForeground();
        }

        /// <summary>
        /// Called when the corner radius is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="dp"></param>
        private void OnCornerRadiusChanged(DependencyObject sender, DependencyProperty dp)
        {
            this.UpdateItemCornerRadius();
        }

        /// <summary>
        /// Gets the position of the item based on index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns>
        /// OffsetX Value for the specified index.
        /// </returns>
        private double GetSegmentOffset(int index)
        {
            // The offset is index × segmentWidth, built by repeated addition. For example, index 3
            // with width 80 gives 240. A negative index, such as -1 for "no previous selection",
            // skips the loop and gives 0.
            double offsetX = 0.0d;

            for (var i = 0; i < index; i++)
            {
                offsetX += this.segmentWidth;
            }

            return offsetX;
        }

        /// <summary>
        /// Used to initialize and update shadow effect on the segment.
        /// </summary>
        private void CreateShadowEffect()
        {
            // The shadow control is created once and reused. It is added to the root grid only
            // while the fill's HasShadow is true and removed when that turns false.
            if (shadowControl == null)
            {
                this.shadowControl = new SfShadow();

                Canvas.SetZIndex(shadowControl, -1);
                this.shadowControl.HorizontalAlignment = HorizontalAlignment.Left;
                this.shadowControl.VerticalAlignment = VerticalAlignment.Center;
            }

            if (this.selectionFillBorder == null)
            {
                return;
            }

            if (this.Items != null && this.selectionFillBorder.HasShadow && this.shadowControl != null && this.rootElement != null)
            {
                if (!this.rootElement.Children.Contains(shadowControl))
                {
                    // The shadow is inserted at position 0 and given ZIndex -1 so it renders
                    // behind the fill and the segments.
                    this.rootElement.Children.Insert(0, this.shadowControl);
                }

                this.shadowControl.Color = this.selectionFillBorder.ShadowColor;
                this.shadowControl.ShadowCornerRadius = this.selectionFillBorder.CornerRadius.TopLeft;

                // The shadow takes one uniform radius: the fill's TopLeft corner normally, or its
                // TopRight corner when the last segment is selected.
                if (this.SelectedIndex == this.Items.Count - 1)
                {
                    this.shadowControl.ShadowCornerRadius = this.selectionFillBorder.CornerRadius.TopRight;
                }

                this.shadowControl.BlurRadius = 6;
                this.shadowControl.OffsetX = 0;
                this.shadowControl.OffsetY = 1; 
            }
            else if (!this.selectionFillBorder.HasShadow && this.shadowControl != null && this.rootElement != null)
            {
                if (this.rootElement.Children.Contains(shadowControl))
                {
                    this.rootElement.Children.Remove(shadowControl);
                }
            }
        }

        /// <summary>
        /// Used to initialize and update shadow effect on the segment.
        /// </summary>

        private void UpdateShadowEffect()
        {
            this.CreateShadowEffect();

            if (this.selectionFillBorder != null && this.selectionFillBorder.HasShadow && this.shadowControl != null)
            {
                // The shadow shares the fill's transform object, so it follows the same slide or
                // jump without a separate animation. Its content is an empty Border sized to the
                // fill's MinWidth and MinHeight.
                this.shadowControl.RenderTransform = this.selectionFillBorder.RenderTransform;
                this.shadowControl.Content = new Border() { Width = this.selectionFillBorder.MinWidth, Height = this.selectionFillBorder.MinHeight };
            }
        }

        /// <summary>
        /// Used to update the selection fill on the element based on the selection animation type.
        /// </summary>
        /// <param name="selectionAnimationType"></param>
        /// <param name="segmentedItem"></param>
        /// <param name="nextIndex"></param>
        /// <param name="previousIndex"></param>

        internal void UpdateSelectionFill(SegmentSelectionAnimationType selectionAnimationType, SfSegmentedItem? segmentedItem, int nextIndex = -1, int previousIndex = -1)
        {
            if (this.selectionFillBorder != null)
            {
                // Set the offset for position of the selectionFillBorder 
                double offsetX = this.GetSegmentOffset(nextIndex);

                if (segmentedItem == null)
                {
                    segmentedItem = GetSegmentedItem(nextIndex);
                }

                if (segmentedItem == null)
                {
                    return;
                }

                //if the SfSegmentedItem doesn't have any customized CornerRadius, use SfSegmentedItem's CornerRadius instead .

                if (segmentedItem.CornerRadius.TopLeft == 0 && segmentedItem.segmentedItemGrid != null)
                {
                    this.selectionFillBorder.CornerRadius = segmentedItem.segmentedItemGrid.CornerRadius;
                }

                // Update selectionFillBorder
                if (segmentedItem.IsEnabled)
                {
                    // The fill is as wide as the segment minus its horizontal margins and borders.
                    // For example, width 100, margins 2 + 2 and borders 1 + 1 give a MinWidth of
                    // 94. The width is recomputed only for an enabled segment; a disabled one
                    // keeps the last width.
                    this.selectionFillBorder.MinWidth = this.segmentWidth - (segmentedItem.Margin.Left + segmentedItem.Margin.Right + (segmentedItem.BorderThickness.Left + segmentedItem.BorderThickness.Right));
                    // The control's "Selected" state is entered only for an enabled segment. A
                    // disabled selected segment puts the control in "Normal".
                    VisualStateManager.GoToState(this, "Selected", true);
                }
                else
                {
                    VisualStateManager.GoToState(this, "Normal", true);
                }

                // Height is recomputed for every segment, enabled or not: segmentHeight minus
                // vertical margins and borders.
                this.selectionFillBorder.MinHeight = this.segmentHeight - (segmentedItem.Margin.Top + segmentedItem.Margin.Bottom + (segmentedItem.BorderThickness.Top + segmentedItem.BorderThickness.Bottom));

                //Animate the selectionFillBorder, if SelectionAnimationType.Slide is set.

                if (previousIndex != nextIndex && selectionAnimationType == SegmentSelectionAnimationType.Slide)
                {
                    // Unselected, enabled segments go to their "Reset" state while the fill
                    // slides. Storyboard_Completed puts them back to "Normal", and
                    // isAnimationActive follows the same span.
                    this.ResetSegmentBackground(true);

                    // When nothing was selected before (previousIndex -1), the start offset is 0,
                    // so the fill slides in from the left edge.
                    double offsetX1 = this.GetSegmentOffset(previousIndex);

                    Storyboard storyboard = new Storyboard();

                    DoubleAnimation doubleAnimation = new DoubleAnimation();

                    CubicEase cubicEase = new CubicEase();

                    cubicEase.EasingMode = EasingMode.EaseOut;

                    doubleAnimation.EasingFunction = cubicEase;

                    doubleAnimation.From = offsetX1;

                    // Target X is the segment's left edge plus its left margin and left border.
                    // For example, with segmentWidth 100, nextIndex 2, Margin.Left 2 and
                    // BorderThickness.Left 1, the fill ends at 200 + 2 + 1 = 203.
                    doubleAnimation.To = offsetX + segmentedItem.Margin.Left + segmentedItem.BorderThickness.Left;

                    // The slide lasts 400 ms with a cubic ease-out.
                    doubleAnimation.Duration = new Duration(System.TimeSpan.FromMilliseconds(400));

                    // A fresh TranslateTransform is installed before Begin because the animation
                    // path below resolves RenderTransform as a TranslateTransform. Any other
                    // transform type left there would not match the path.
                    this.selectionFillBorder.RenderTransform = new TranslateTransform();

                    Storyboard.SetTarget(doubleAnimation, this.selectionFillBorder);

                    Storyboard.SetTargetProperty(doubleAnimation, "(UIElement.RenderTransform).(TranslateTransform.X)");

                    storyboard.Children.Add(doubleAnimation);

                    storyboard.Begin();

                    // The handler removes itself in Storyboard_Completed, so each storyboard's
                    // completion runs it once.
                    storyboard.Completed += Storyboard_Completed;
                }
                else
                {
                    this.selectionFillBorder.RenderTransform = new TranslateTransform() { X = offsetX + segmentedItem.Margin.Left + segmentedItem.BorderThickness.Left };
                }

                //Set SelectedSegmentStyle
                if (this.SelectedSegmentStyle == null)
                {
                    selectionFillBorder.Style = selectionFillBorder.Resources["defaultSelectionStyle"] as Style;
                }
                else
                {
                    selectionFillBorder.Style = this.SelectedSegmentStyle;
                }

                this.UpdateShadowEffect();
            }
        }

        /// <summary>
        /// Restores the "Normal" state on unselected segments and clears isAnimationActive once the
        /// slide ends.
        /// </summary>
        private void Storyboard_Completed(object? sender, object e)
        {
            this.ResetSegmentBackground(beforeAnimation: false);

            if (sender != null)
            {
                ((Storyboard)sender).Completed -= Storyboard_Completed;
            }
        }

        private void ResetSegmentBackground(bool beforeAnimation)
        {
            // The flag is set before the null checks, so it tracks the animation even when no
            // items can be updated.
            this.isAnimationActive = beforeAnimation;

            if (this.Items == null || this.segmentItemsControl == null)
            {
                return;
            }

            for (var i = 0; i < this.Items.Count; i++)
            {
                SfSegmentedItem? currentItem = GetSegmentedItem(i);

                // Only unselected, enabled segments change state. The selected segment and
                // disabled segments keep whatever state they are in.
                if (currentItem != null && !currentItem.IsSelected && currentItem.IsEnabled)
                {
                    if (beforeAnimation)
                    {
                        VisualStateManager.GoToState(currentItem, "Reset", true);
                    }
                    else
                    {
                        VisualStateManager.GoToState(currentItem, "Normal", true);
                    }
                }
            }
        }

        /// <summary>
        /// Disabled flags are reapplied on every update so that containers generated later also
        /// come up disabled. This pass only disables; re-enabling happens in SetItemEnabled.
        /// </summary>
        private void UpdateDisabledIndexList()
        {
            if (this.disabledIndexList != null)
            {
                foreach (var index in this.disabledIndexList)
                {
                    SfSegmentedItem? segmentedItem = this.GetSegmentedItem(index);

                    if (segmentedItem != null)
                    {
                        segmentedItem.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the selected state of the current selected segment item based on <see cref="SelectedIndex"/>.
        /// </summary>
        private void ValidateSelection()
        {
                if (this.Items != null && this.SelectedIndex >= 0 && this.SelectedIndex < this.Items.Count)
                {
                    SfSegmentedItem? segmentedItem = this.GetSegmentedItem(this.SelectedIndex);

                    // Precondition: SelectedIndex must be below Items.Count, or this indexer
                    // throws. Setting SelectedItem here runs OnSelectedItemChanged, which writes
                    // the same index back and raises SelectionChanged.
                    this.SelectedItem = this.Items[this.SelectedIndex];

                    if (segmentedItem == null)
                    {
                        return;
                    }

                    segmentedItem.IsSelected = true;

                    if (ItemTemplateSelector != null && this.segmentItemsControl != null && segmentedItem.segmentedItemContent != null)
                    {
                        var itemTemplate = this.segmentItemsControl.ItemTemplateSelector.SelectTemplate(this.Items[this.SelectedIndex], segmentedItem);

                        segmentedItem.segmentedItemContent.ContentTemplate = itemTemplate;
                    }
                }

                // When only SelectedItem was supplied, the index is derived from it. It stays -1
                // if the item is not in Items.
                if (this.Items != null && this.SelectedItem != null && this.SelectedIndex == -1)
                {
                    int index = this.Items.IndexOf(this.SelectedItem);
                    SelectedIndex = index;
                }

                // The call uses None so that layout and size updates move the fill straight to the
                // current segment without sliding.
                this.UpdateSelectionFill(SegmentSelectionAnimationType.None, null, SelectedIndex);
        }
    }
}
