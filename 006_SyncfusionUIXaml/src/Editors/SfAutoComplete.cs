#region Using Directives
using Syncfusion.UI.Xaml.Automation.Peers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.Core.WinUI;
using Syncfusion.UI.Xaml.Core;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Core.Input;
#endregion

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Represents a control that provides automatic suggestions and completions 
    /// as the user types in a text box.
    /// </summary>
    public class SfAutoComplete : DropDownListBase
    {
        #region ControlParts
        private const string ClearButton = "ClearButton";
        private Button? clearButton;
        #endregion

        #region Field          
        private const string FocusedState = "Focused";
        private long textProperty;

        #endregion

        #region DependecyProperty RegisterationF
        public static readonly DependencyProperty TextSearchModeProperty =
        DependencyProperty.Register("TextSearchMode", typeof(AutoCompleteTextSearchMode), typeof(SfAutoComplete),
                                    new PropertyMetadata(AutoCompleteTextSearchMode.StartsWith));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(AutoCompleteSelectionMode), typeof(SfAutoComplete),
                                        new PropertyMetadata(AutoCompleteSelectionMode.Single, OnSelectionModeChanged));

        public static readonly DependencyProperty FilterBehaviorProperty =
            DependencyProperty.Register("FilterBehavior", typeof(IAutoCompleteFilterBehavior), typeof(SfAutoComplete),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty SearchBehaviorProperty =
            DependencyProperty.Register("SearchBehavior", typeof(IAutoCompleteSearchBehavior), typeof(SfAutoComplete),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty ShowClearButtonProperty =
            DependencyProperty.Register("ShowClearButton", typeof(bool), typeof(SfAutoComplete),
                                        new PropertyMetadata(true, OnShowClearButtonChanged));

        public static readonly DependencyProperty TextHighlightModeProperty =
            DependencyProperty.Register("TextHighlightMode", typeof(AutoCompleteTextHighlightMode), typeof(SfAutoComplete),
                                        new PropertyMetadata(AutoCompleteTextHighlightMode.None));

        public static readonly DependencyProperty AppendTypeProperty =
            DependencyProperty.Register("AppendType", typeof(AutoCompleteAutoAppendType), typeof(SfAutoComplete),
                                        new PropertyMetadata(AutoCompleteAutoAppendType.TextWithSelection));

        #endregion

        #region ctor

        internal IList<object> ItemsSourceList = new List<object>();

        private AutoCompleteFilterBehavior filterBehavior = new AutoCompleteFilterBehavior();
 
        /// <summary>
        /// Initializes a new instance of the <see cref="SfAutoComplete" /> class.
        /// </summary>
        public SfAutoComplete()
        {
            this.DefaultStyleKey = typeof(SfAutoComplete);
            this.Loaded += this.OnLoaded;
        }


        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets a value that specifies where a suggestion should start within an item, and whether the item should match the suggested text.
        ///   The default value is <see cref="AutoCompleteTextSearchMode.StartsWith"/>.
        /// </summary>
        /// <value>
        ///  The option in the <see cref="AutoCompleteTextSearchMode"/> enumeration, which specifies where a suggestion should start within an item, and whether the item should match the suggested text.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.TextSearchMode"/> property to apply the matching of the text search type.</remarks>
        /// <example>
        /// This example shows how to enable text search type by using the <see cref="SfAutoComplete.TextSearchMode"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.TextSearchMode = AutoCompleteTextSearchMode.StartsWith;
        /// </code>
        /// </example> 
        public AutoCompleteTextSearchMode TextSearchMode
        {
            get { return (AutoCompleteTextSearchMode)GetValue(TextSearchModeProperty); }
            set { SetValue(TextSearchModeProperty, value); }
        }

        /// <summary>
        ///   Gets or sets a value that specifies whether multiple items in the <see cref="SfAutoComplete"/> control, but are independent from each other.
        ///   The default value is <see cref="AutoCompleteSelectionMode.Single"/>.
        /// </summary>
        /// <value>
        ///  The option in the <see cref="AutoCompleteSelectionMode"/> enumeration, which specifies whether multiple items in the <see cref="SfAutoComplete"/> control, but are independent from each other.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.SelectionMode"/> to show whether multiple items in the <see cref="SfAutoComplete"/> control, but are independent from each other.</remarks>
        /// <example>
        /// This example shows how to enable selection mode by using the <see cref="SfAutoComplete.SelectionMode"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.SelectionMode = AutoCompleteSelectionMode.Multiple;
        /// </code>
        /// </example> 
        public AutoCompleteSelectionMode SelectionMode
        {
            get { return (AutoCompleteSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        ///   Gets or sets a value that specifies how each item is matched with the text.
        /// </summary>
        /// <value>
        ///  A custom class that inherits from the <see cref="IAutoCompleteFilterBehavior"/> interface and is used to filter matching items.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.FilterBehavior"/> to replace the internal filtering behavior with a custom implementation.</remarks>
        /// <example>
        /// This example shows how to apply the filter behavior by using the <see cref="SfAutoComplete.FilterBehavior"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.FilterBehavior = new CustomFilterBehavior() { AutoComplete = this };
        /// </code>
        /// </example> 
        public IAutoCompleteFilterBehavior FilterBehavior
        {
            get { return (IAutoCompleteFilterBehavior)GetValue(FilterBehaviorProperty); }
            set { SetValue(FilterBehaviorProperty, value); }
        }

        /// <summary>
        ///   Gets or sets a value that specifies how to obtain the search text from the drop-down list item.
        /// </summary>
        /// <value>
        ///  A custom class that inherits from the <see cref="IAutoCompleteSearchBehavior"/> interface and is used for obtaining search text.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.SearchBehavior"/> to replace the internal search behavior with a custom implementation.</remarks>
        /// <example>
        /// This example shows how to apply search behavior to the control by using the <see cref="SfAutoComplete.SearchBehavior"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.SearchBehavior = new CustomSearchBehavior() { AutoComplete = this };
        /// </code>
        /// </example> 
        public IAutoCompleteSearchBehavior SearchBehavior
        {
            get { return (IAutoCompleteSearchBehavior)GetValue(SearchBehaviorProperty); }
            set { SetValue(SearchBehaviorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to show the clear button in the <see cref="SfAutoComplete"/> control. 
        /// The default value is <see langword="true" />.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if shows the clear button ; otherwise, <see langword="false"/>.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.ShowClearButton"/> property to show the clear button when the <see cref="SfAutoComplete"/> control is in editable mode.</remarks>
        /// <example>
        /// This example shows how to show the clear button to the <see cref="SfAutoComplete"/> control by using the <see cref="SfAutoComplete.ShowClearButton"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.ShowClearButton = true;
        /// </code>
        /// </example> 
        public bool ShowClearButton
        {
            get { return (bool)GetValue(ShowClearButtonProperty); }
            set { SetValue(ShowClearButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether to highlight the matching character in the suggested text.
        /// </summary>
        /// <value>
        /// The option in the <see cref="AutoCompleteTextHighlightMode"/> enumeration, which specifies whether to highlight the matching character in the suggested text.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.TextHighlightMode"/> property to highlight the matching character in the suggested text when typing is done inside the <see cref="SfAutoComplete"/> control.</remarks>
        /// <example>
        /// This example shows how to highlight the matching character in the suggested text by using the <see cref="SfAutoComplete.TextHighlightMode"/> property.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.TextHighlightMode = AutoCompleteTextHighlightMode.MatchingCharacter;
        /// </code>
        /// </example> 
        public AutoCompleteTextHighlightMode TextHighlightMode
        {
            get { return (AutoCompleteTextHighlightMode)GetValue(TextHighlightModeProperty); }
            set { SetValue(TextHighlightModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value that specifies how to append an item text in the text box.
        /// </summary>
        /// <value>
        /// The option in the <see cref="AutoCompleteAutoAppendType"/> enumeration, which specifies how to append an item text in the text box.
        /// </value>
        /// <remarks>You use the <see cref="SfAutoComplete.AppendType"/> property to append an item text in the text box.</remarks>
        /// <example>
        /// This example shows how to use the <see cref="SfAutoComplete.AppendType"/> property to append an item text in the text box.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.AppendType = AutoCompleteAutoAppendType.TextWithSelection;
        /// </code>
        /// </example> 
        public AutoCompleteAutoAppendType AppendType
        {
            get { return (AutoCompleteAutoAppendType)GetValue(AppendTypeProperty); }
            set { SetValue(AppendTypeProperty, value); }
        }
        #endregion

        #region Events

        /// <summary>
        ///   Occurs when the suggestion text is submitted.
        /// </summary>
        /// <example>
        /// This example shows how to handle the <see cref="SfAutoComplete.InputSubmitted"/> event.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.InputSubmitted += AutoComplete_InputSubmitted;
        /// </code>
        /// </example>
        public event EventHandler<AutoCompleteInputSubmittedEventArgs>? InputSubmitted;

        /// <summary>
        ///   Occurs when the selected item in the drop-down list has been changed.
        /// </summary>
        /// <example>
        /// This example shows how to handle the <see cref="SfAutoComplete.SelectionChanged"/> event.
        /// 
        /// <code language="c#">
        /// AutoComplete.InitializeComponent = new AutoComplete();
        /// AutoComplete.SelectionChanged += AutoComplete_SelectionChanged;
        /// </code>
        /// </example>
        public event EventHandler<AutoCompleteSelectionChangedEventArgs>? SelectionChanged;

        #endregion

        #region Override Method

        /// <summary>
        /// Returns class-specific <see cref="AutomationPeer"/> implementations for the Syncfusion custom control infrastructure.
        /// </summary>
        /// <returns>
        /// The class-specific subclass that is used for the Syncfusion custom control infrastructure.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AutoCompleteAutomationPeer(this);
        }

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call 
        /// <see cref="Control.ApplyTemplate()" />.  In simplest terms, this means the method is called just before a UI element
        /// displays in an application. For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // This is null when the template has no part with this name. Every use of clearButton
            // checks for that.
            this.clearButton = this.GetTemplateChild(ClearButton) as Button;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Invoked before the <see cref="UIElement.GotFocus" /> event occurs
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            this.UpdateClearButtonVisibility();
            VisualStateManager.GoToState(this, FocusedState, true);
        }

        /// <summary>
        /// Invoked before the <see cref="UIElement.LostFocus" /> event occurs.
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            this.UpdateClearButtonVisibility();
        }

        /// <summary>
        /// Occurs when a <see cref="UIElement.KeyDown" /> routed event is raised. This event is raised before <see cref="OnPreviewKeyDown" />.
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnPreviewKeyDown(KeyRoutedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // IsFiltering starts false for every key. Navigation, Enter, Tab and Escape return
            // with it still false, so text they write into the box is not taken as typed input.
            // Only keys that fall through to the end set it true.
            this.IsFiltering = false;
            if (e.Key == VirtualKey.Up || e.Key == VirtualKey.Down)
            {
                this.HandleArrowKey(e);
                e.Handled = true;
                return;
            }

            if (e.Key == VirtualKey.Home || e.Key == VirtualKey.End)
            {
                if (this.IsDropDownOpen && this.DropDownListHost?.Items != null)
                {
                    this.HandleHomeEndKey(e, this.DropDownListHost.Items);
                }

                // In Multiple mode Home and End are left unhandled, so the token text box still
                // moves its caret.
                if (this.SelectionMode == AutoCompleteSelectionMode.Single)
                {
                    e.Handled = true;
                }

                return;
            }

            // The event is not marked handled, so Tab still moves focus after the suggestion is
            // committed.
            if (e.Key == VirtualKey.Enter || e.Key == VirtualKey.Tab)
            {
                this.HandleEnterKey(true);
                return;
            }

            if (e.Key == VirtualKey.Escape)
            {
                this.HandleEscapeKey();
                return;
            }

            // Back shows the ghost block again, because arrow navigation collapses it.
            if (e.Key == VirtualKey.Back)
            {
                if (this.multiSelectionSuggestionTextBlock != null && this.SelectionMode == AutoCompleteSelectionMode.Multiple)
                {
                    this.multiSelectionSuggestionTextBlock.Visibility = Visibility.Visible;
                }
                else if (this.singleSelectionSuggestionTextBlock != null)
                {
                    this.singleSelectionSuggestionTextBlock.Visibility = Visibility.Visible;
                }
            }

            // Reached for typing keys and Back, so the text change that follows is processed as a
            // filter request.
            this.IsFiltering = true;
        }

        /// <summary>
        /// Occurs when a <see cref="UIElement.PointerReleased" /> routed event is raised. This event is raised before <see cref="OnPointerReleased" />.
        /// </summary>
        /// <param name="e">The event data for the event.</param>
        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // In Multiple mode with the list closed, a click anywhere in the control focuses the
            // token container. The event is handled before the base class sees it.
            if (this.SelectionMode == AutoCompleteSelectionMode.Multiple && !this.IsDropDownOpen)
            {
                this.TokenContainerFocus(FocusState.Pointer);
                e.Handled = true;
            }

            base.OnPointerReleased(e);
        }

        /// <summary>
        ///   Releases all the resources directly or indirectly used by <see cref="SfAutoComplete"/> control. 
        ///   This method is used when the control is no longer required. After calling the below methods, we cannot get any members of this instance.
        ///   <see cref="Syncfusion.UI.Xaml.Editors.SfAutoComplete.InputSubmitted">InputSubmitted</see>
        ///   <see cref="Syncfusion.UI.Xaml.Editors.SfAutoComplete.SelectionChanged">SelectionChanged</see>
        ///   <see cref="Syncfusion.UI.Xaml.Editors.SfAutoComplete.SearchBehavior">SearchBehavior</see>     
        /// </summary>
        public override void Dispose()
        {
            // After Dispose the event hookups are gone. OnLoaded is unsubscribed too, so reloading
            // does not hook events again by itself.
            base.Dispose();
            this.UnhookEvents();
            this.Loaded -= this.OnLoaded;
            this.UnregisterPropertyChangedCallback(DropDownListBase.TextProperty, this.textProperty);
            if (this.ItemsSource != null)
            {
                if ((this.ItemsSource is CollectionViewSource cView ? cView.View : this.ItemsSource) is INotifyCollectionChanged changed)
                {
                    changed.CollectionChanged -= this.OnItemsSourceCollectionChanged;
                }
            }

            this.SelectionChanged = null;
            this.InputSubmitted = null;
            this.SearchBehavior = null;
            this.clearButton = null;
            // OnItemsSourceCollectionChanged checks for null, so a late collection change after
            // Dispose is ignored.
            this.ItemsSourceList = null;
            // The internal behavior and a user-set behavior are disposed on separate paths. A user
            // behavior is disposed only when it is an AutoCompleteFilterBehavior.
            if (this.filterBehavior != null)
            {
                this.filterBehavior.Dispose();
                this.filterBehavior = null;
            }

            if (this.FilterBehavior != null)
            {
                if (this.FilterBehavior is AutoCompleteFilterBehavior behavior)
                {
                    behavior.Dispose();
                }

                this.FilterBehavior = null;
            }
        }

        /// <summary>
        /// Attaches events to the DropDown.
        /// </summary>
        internal override void HookEvents()
        {
            base.HookEvents();
            if (this.DropdownPopup != null)
            {
                this.DropdownPopup.Opened += this.OnPopupOpened;
                this.DropdownPopup.Closed += this.OnPopupClosed;
            }

            if (this.DropdownPopupGrid != null)
            {
                // Registered with handledEventsToo set to true, so releases are seen even after
                // the list items have handled them.
                this.DropdownPopupGrid.AddHandler(PointerReleasedEvent, new PointerEventHandler(this.OnPopupGridPointerReleased), true);
            }

            if (this.clearButton != null)
            {
                this.clearButton.Click += this.OnClearbuttonClick;
            }

            // The returned token must be kept, because UnregisterPropertyChangedCallback needs it
            // to remove this callback.
            this.textProperty = this.RegisterPropertyChangedCallback(DropDownListBase.TextProperty, this.OnTextChanged);
        }

        /// <summary>
        /// Initializes the values when the template is applied and values are initialized.
        /// </summary>
        internal override void InitializeValues()
        {
            base.InitializeValues();
            // When items were selected before the template existed, no tokens exist yet. Each item
            // is replayed as its own one-item addition, so a token is built per item.
            // SelectionChanged is also raised once per item.
            if (this.SelectionMode == AutoCompleteSelectionMode.Multiple && this.SelectedItems != null && this.SelectedItems.Any() &&
                            this.TokenContainer != null && !this.TokenContainer.Items.Any())
            {
                foreach (var item in this.SelectedItems)
                {
                    List<object> addItem = new List<object>();
                    addItem.Add(item);
                    this.InvokeSelectionChangedEvent(new List<object>(), addItem);
                }
            }
            this.UpdateSelectionBoxUIElementVisibility();
        }

        /// <summary>
        /// Removes the events attached to the DropDown.
        /// </summary>
        internal override void UnhookEvents()
        {
            base.UnhookEvents();
            if (this.DropdownPopup != null)
            {
                this.DropdownPopup.Opened -= this.OnPopupOpened;
                this.DropdownPopup.Closed -= this.OnPopupClosed;
            }

            if (this.DropdownPopupGrid != null)
            {
                this.DropdownPopupGrid.RemoveHandler(PointerReleasedEvent, new PointerEventHandler(this.OnPopupGridPointerReleased));
            }

            if (this.clearButton != null)
            {
                this.clearButton.Click -= this.OnClearbuttonClick;
            }

            this.UnregisterPropertyChangedCallback(DropDownListBase.TextProperty, this.textProperty);
        }

        /// <summary>
        /// Invokes the <see cref="SelectionChanged"/> event.
        /// </summary>
        /// <param name="removedItems">The removed items when the selection is changed.</param>
        /// <param name="addedItems">The added items when the selection is changed.</param>
        internal override void InvokeSelectionChangedEvent(List<object> removedItems, List<object> addedItems)
        {
            // Nothing is raised when both lists are null or both are empty.
            if ((addedItems == null && removedItems == null) || (addedItems != null && !addedItems.Any() && !removedItems.Any()))
            {
                return;
            }

            // Tokens are updated before handlers run, so a SelectionChanged handler sees the token
            // container already matching the change.
            this.UpdateTokenContainerSourceOnSelectedItemsChanged(removedItems, addedItems);
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new AutoCompleteSelectionChangedEventArgs()
                {
                    RemovedItems = removedItems,
                    AddedItems = addedItems
                });
            }
        }

        /// <summary>
        /// Invokes the <see cref="InputSubmitted"/> event.
        /// </summary>
        /// <returns>The value whether this event is handled or not.</returns>
        internal override object[]? InvokeInputSubmittedEvent()
        {
            // With no subscriber the result is null, which callers cannot tell apart from "not
            // handled".
            AutoCompleteInputSubmittedEventArgs? args = null;
            if (this.InputSubmitted != null)
            {
                args = new AutoCompleteInputSubmittedEventArgs()
                {
                    Text = this.Text,
                    Item = null,
                    Handled = false
                };
                this.InputSubmitted(this, args);
            }

            if (args == null)
            {
                return null;
            }

            // Slot 0 is the handler's Handled flag and slot 1 is the Item it chose, or null if it
            // set none.
            return new object[] { args.Handled, args.Item };
        }

        /// <summary>
        /// Gets and sets the text for the selected items.
        /// </summary>
        internal override void UpdateSelectedItemText()
        {
            this.UpdateEditTextFromSelectedItem();
            this.UpdateClearButtonVisibility();
        }

        internal override TokenItem GetTokenItem(object item)
        {
            // Content carries the display text and DataContext the data item, so a token can be
            // traced back to its item.
            return (new AutoCompleteTokenItem()
            {
                Content = this.GetMemberValue(item),
                DataContext = item
            });
        }

        internal override string? SearchMode
        {
            get
            {
                // Maps the public enum onto the base class's two search mode values. Any mode
                // other than StartsWith uses Contains.
                return this.TextSearchMode == AutoCompleteTextSearchMode.StartsWith ? this.StartsWith : this.Contains;
            }
        }

        /// <summary>
        /// Gets the DropDown highlighted item.
        /// </summary>
        internal override object? DropDownHighlightItem
        {
            get { return this.DropDownListHost?.SelectedItem; }
        }

        /// <summary>
        /// Gets the value depending on the selection mode.
        /// </summary>
        internal override bool IsSingleSelectionMode
        {
            get { return this.SelectionMode == AutoCompleteSelectionMode.Single; }
        }

        /// <summary>
        /// Gets the value depending on the. AutoComplete's editable mode.
        /// </summary>
        internal override bool IsEditableMode
        {
            // This control is always editable, and always uses tokens when in Multiple mode.
            get { return true; }
        }

        /// <summary>
        /// Gets the AutoComplete's token mode.
        /// </summary>
        internal override bool IsTokenMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the value based on text append mode.
        /// </summary>
        internal override bool IsTextWithSelectionAppendMode
        {
            get { return this.AppendType == AutoCompleteAutoAppendType.TextWithSelection; }
        }



        internal override bool CanAcceptNullValue
        {
            // A null selection is an accepted value, for example after the clear button empties
            // the text.
            get { return true; }
        }

        internal override void UpdateSelectionOnItemPointerClick(ListViewItem item)
        {
            // In Multiple mode a clicked item is added only if it is not already selected, so
            // duplicates never enter SelectedItems. An automation notification is raised only when
            // a listener exists.
            if (this.SelectedItems != null && this.SelectionMode == AutoCompleteSelectionMode.Multiple && !this.SelectedItems.Contains(item.Content))
            {
                this.SelectedItems.Add(item.Content);
                if (!this.IsKeyboardFocusWithInControl() || this.SelectionMode == AutoCompleteSelectionMode.Multiple)
                {
                    if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
                    {
                        var autoCompleteAutomationPeer = FrameworkElementAutomationPeer.FromElement(this) as AutoCompleteAutomationPeer;
                        if (autoCompleteAutomationPeer != null)
                        {
                            autoCompleteAutomationPeer.OnClickSelectedItemChangedEvent();
                        }
                    }
                }
            }

            base.UpdateSelectionOnItemPointerClick(item);
        }

        internal override void OpenDropDown()
        {
            base.OpenDropDown();
            // Opening the list always enters the Focused visual state.
            VisualStateManager.GoToState(this, FocusedState, true);
        }
        #endregion  Override Method

        #region Static Methods

        /// <summary>
        /// Called when [selection mode changed].
        /// </summary>
        /// <param name="sender">The sfAutoComplete.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnSelectionModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var sfAutoComplete = sender as SfAutoComplete;

            if (sfAutoComplete != null)
            {
                if (sfAutoComplete.DropDownListHost != null)
                {
                    // This runs only after the template has supplied the list host. Any mode
                    // switch drops the single selection. Switching to Single with items still
                    // selected also resets the value.
                    sfAutoComplete.SelectedItem = null;
                    if (sfAutoComplete.SelectionMode == AutoCompleteSelectionMode.Single && sfAutoComplete.SelectedItems != null && sfAutoComplete.SelectedItems.Any())
                    {
                        sfAutoComplete.UpdateValueOnSelectedItemChanged(null);
                    }
                }
                // Runs even before the template is applied. Each step it calls checks for missing
                // parts.
                sfAutoComplete.UpdateSelectionBoxUIElementVisibility();
            }
        }

        /// <summary>
        /// Called when [show clear button changed].
        /// </summary>
        /// <param name="sender">The sfAutoComplete.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnShowClearButtonChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SfAutoComplete)sender).UpdateClearButtonVisibility();
        }
        #endregion

        #region Methods

        private void OnTextChanged(DependencyObject sender, DependencyProperty dp)
        {
            this.UpdateClearButtonVisibility();
        }

        private void OnItemsSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // ItemsSourceList is nulled by Dispose, and a change arriving after that is ignored.
            if (this.ItemsSourceList == null)
            {
                return;
            }

            // If a valid index is not found, insert the item to the last index
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first item of each change is mirrored. A multi-item Add or Remove
                // copies just one entry. Replace and Move actions are ignored.
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    if (e.NewStartingIndex >= 0 && this.ItemsSourceList.Count > e.NewStartingIndex)
                    {
                        this.ItemsSourceList.Insert(e.NewStartingIndex, e.NewItems[0]);
                    }
                    else
                    {
                        // An index at or past the end appends. A null item is stored as an empty
                        // string on this path only.
                        this.ItemsSourceList.Add(e.NewItems[0] ?? string.Empty);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (e.OldStartingIndex != -1)
                {
                    // Removal by index is used when the source reports one. Otherwise the first
                    // equal item is removed by value.
                    this.ItemsSourceList.RemoveAt(e.OldStartingIndex);
                }
                else if (e.OldItems != null && e.OldItems.Count > 0)
                {
                    this.ItemsSourceList.Remove(e.OldItems[0]);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                this.ItemsSourceList.Clear();
            }
        }

        internal override void ItemsSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            base.ItemsSourceChanged(sender, args);

            if (args.OldValue != null)
            {
                if ((args.OldValue is CollectionViewSource oldCView ? oldCView.View : args.OldValue) is INotifyCollectionChanged collectionChanged)
                {
                    collectionChanged.CollectionChanged -= this.OnItemsSourceCollectionChanged;
                }
            }

            if (this.ItemsSource != null)
            {
                // A CollectionViewSource is unwrapped to its View. Both the subscription and the
                // snapshot use the view, not the source object.
                var view = this.ItemsSource is CollectionViewSource cView ? cView.View : this.ItemsSource;
                IEnumerable? collection = Enumerable.Empty<object>();
                if (view != null)
                {
                    if (view is INotifyCollectionChanged changed)
                    {
                        changed.CollectionChanged += this.OnItemsSourceCollectionChanged;
                    }

                    collection = view as IEnumerable;
                }

                if (this.ItemsSourceList != null)
                {
                    // ItemsSourceList is rebuilt as a full snapshot. Later changes reach it only
                    // through OnItemsSourceCollectionChanged.
                    this.ItemsSourceList.Clear();
                    if (collection != null)
                    {
                        foreach (var item in collection)
                        {
                            this.ItemsSourceList.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, false);
            // In case of dispose and coming to UI we need to handle value changes to attach required events.
            this.HookEvents();
            this.InitializeValues();
        }

        /// <summary>
        /// Updates visibility of token container control.
        /// </summary>
        private void UpdateTokenContainerVisibility()
        {
            if (this.TokenContainer == null)
            {
                return;
            }
            // The token container is visible only in Multiple mode. The edit text box is visible
            // only in Single mode.
            this.TokenContainer.Visibility = this.SelectionMode == AutoCompleteSelectionMode.Multiple ? Visibility.Visible : Visibility.Collapsed;
            if (this.TokenContainer.Visibility == Visibility.Visible)
            {
                TokenItem? lastTokenItem = null;
                if (this.TokenContainer.Items.Count > 0)
                {
                    lastTokenItem = this.TokenContainer.Items[this.TokenContainer.Items.Count - 1] as TokenItem;
                }

                // The container must end with an editable token so the user can keep typing after
                // the last selection. One is added only when the last entry is not already
                // editable, so repeated calls do not stack them.
                if (lastTokenItem == null || !lastTokenItem.ShowEditableTextBox)
                {
                    var item = new AutoCompleteTokenItem()
                    {
                        ShowEditableTextBox = true
                    };
                    this.CreateTokenItem(item, true);
                }
            }
        }

        /// <summary>
        /// Updates visibility of edit textbox control.
        /// </summary>
        private void UpdateEditTextBoxVisibility()
        {
            if (this.EditTextBox != null)
            {
                this.EditTextBox.Visibility = this.SelectionMode == AutoCompleteSelectionMode.Single ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Updates visibility of SelectionBox UIElement on changing Token mode, editable mode and SelectionMode property.
        /// </summary>
        private void UpdateSelectionBoxUIElementVisibility()
        {
            // Visibility is set before the text is updated, so the text goes into whichever box is
            // now shown.
            this.UpdateEditTextBoxVisibility();
            this.UpdateTokenContainerVisibility();
            this.UpdateSelectedItemText();
        }

        /// <summary>
        /// Gets the value of the DropDownListHost selected item based on the member path values.
        /// </summary>
        /// <returns>The selected item value in string format.</returns>
        internal string GetValueBasedOnSelectedItem()
        {
            // Single mode returns the selected item's member value. Multiple mode joins the
            // selected items' text with ",".
            return this.SelectionMode == AutoCompleteSelectionMode.Single ? this.GetMemberValue(this.SelectedItem) : this.GetSelectedItemsText(",");
        }

        internal override async void UpdateHighlightedItem(string? searchText, string? previousSearchText)
        {
            AutoCompleteFilterInfo info = new AutoCompleteFilterInfo()
            {
                Text = searchText
            };
            // The internal behavior is nulled only by Dispose, so after Dispose this method does
            // nothing. A FilterBehavior set by the user takes precedence over the internal one.
            if (this.filterBehavior != null)
            {
                //filtering
                Task<object?>? asyncSource = this.FilterBehavior == null ? this.filterBehavior.GetMatchingItemsAsync(this, info) : this.FilterBehavior.GetMatchingItemsAsync(this, info);
                object? filterItems = null;
                if (asyncSource != null)
                {
                    // A filter that throws or is canceled leaves the list and drop-down as they
                    // were. This method is async void, so the exception must not escape.
                    try
                    {
                        await asyncSource;
                        // A null task, or one that did not run to completion, leaves filterItems
                        // null. That empties the drop-down list.
                        if (asyncSource.Status == TaskStatus.RanToCompletion)
                        {
                            filterItems = asyncSource.Result;
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }

                if (this.DropDownListHost?.Items != null)
                {
                    // Both flags are raised around the ItemsSource swap and the open or close.
                    // Selection changes caused by rebinding are then treated as internal, and the
                    // flags are lowered before the append step runs.
                    this.IsFiltering = true;
                    this.IsDropDownSelectionUpdatedInternally = true;
                    this.DropDownListHost.ItemsSource = filterItems;
                    if (dropDownPresenter != null && noResultPresenter != null)
                    {
                        // The list opens only for a non-empty search with results. An empty result
                        // opens the no-result presenter only when content or a template is set. An
                        // empty search text always closes the drop-down.
                        if (this.DropDownListHost.Items.Any() && !string.IsNullOrEmpty(searchText))
                        {
                            this.dropDownPresenter.Visibility = Visibility.Visible;
                            this.noResultPresenter.Visibility = Visibility.Collapsed;
                            this.IsDropDownOpen = true;
                        }
                        else if (!this.DropDownListHost.Items.Any() && !string.IsNullOrEmpty(searchText) && (this.NoResultsFoundContent != null || this.NoResultsFoundTemplate != null))
                        {
                            this.dropDownPresenter.Visibility = Visibility.Collapsed;
                            this.noResultPresenter.Visibility = Visibility.Visible;
                            this.IsDropDownOpen = true;
                        }
                        else
                        {
                            this.IsDropDownOpen = false;
                        }
                    }
                    this.IsDropDownSelectionUpdatedInternally = false;
                    this.IsFiltering = false;
                    //auto append
                    this.UpdateAppendText(searchText, this.DropDownListHost.Items);
                }
            }
        }
        /// <summary>
        /// Updates the append text on text change.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="list">The filtered items.</param>
        private void UpdateAppendText(string? searchText, IList<object> list)
        {
            //call search behaviour
            AutoCompleteSearchInfo info = new AutoCompleteSearchInfo()
            {
                Text = searchText,
                FilteredItems = new ReadOnlyCollection<object>(list)
            };
            // The default search behavior is created per call when none is set. Any index outside
            // 0..Count-1, including -1, means no item is highlighted.
            var index = this.SearchBehavior == null ? new AutoCompleteSearchBehavior().GetHighlightIndex(this, info) :
            this.SearchBehavior.GetHighlightIndex(this, info);
            if (this.AppendType == AutoCompleteAutoAppendType.TextWithSelection && this.IsDropDownOpen && this.DropDownListHost != null)
            {
                // While Back or Delete is held, nothing is highlighted or appended. Otherwise
                // appending with selection would put back the characters the user just removed.
                // The highlight is also cleared, because item stays null.
                if (DateTimeHandler.GetVirtualKeyStates(VirtualKey.Back).HasFlag(CoreVirtualKeyStates.Down) ||
                            DateTimeHandler.GetVirtualKeyStates(VirtualKey.Delete).HasFlag(CoreVirtualKeyStates.Down))
                {
                    index = -1;
                }

                object? item = null;
                if (index >= 0 && index < list.Count)
                {
                    item = list[index];
                    // Appending only makes sense when the match is a prefix. In Contains mode the
                    // item is highlighted but the text box is left as typed.
                    if ((this.TextSearchMode == AutoCompleteTextSearchMode.StartsWith))
                    {
                        this.AppendSuggestedText(item, searchText);
                    }
                }

                // Runs even when no item matched. In that case the drop-down highlight is cleared.
                this.DropDownListHost.SelectedItem = item;
                this.DropDownListHost.ScrollIntoView(item);
            }
            else
            {
                var suggestionPresenter = this.IsSingleSelectionMode ? this.singleSelectionSuggestionTextBlock : this.multiSelectionSuggestionTextBlock;
                if (this.DropDownListHost != null && index >= 0 && index < list.Count)
                {
                    var gettingText = list[index];
                    // TextMemberPath takes precedence over DisplayMemberPath for the text compared
                    // and shown.
                    var path = !string.IsNullOrEmpty(this.TextMemberPath) ? this.TextMemberPath : this.DisplayMemberPath;
                    string text = gettingText != null ? this.GetStringFromMemberPath(gettingText, path!) : string.Empty;
                    var item = list[index];
                    // In Contains mode the match may not start with the search text. The item is
                    // still highlighted, but ghost text is cleared, since a suffix could not line
                    // up with what was typed.
                    if (!text.StartsWith(searchText!, StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.DropDownListHost.SelectedItem = item;
                        this.DropDownListHost.ScrollIntoView(item);
                        if (suggestionPresenter != null)
                        {
                            suggestionPresenter.Text = string.Empty;
                        }
                        return;
                    }
                    else if (suggestionPresenter != null && this.TextSearchMode == AutoCompleteTextSearchMode.StartsWith)
                    {
                        suggestionPresenter.Text = this.GetMemberValue(text);
                    }
                    this.DropDownListHost.SelectedItem = item;
                    this.DropDownListHost.ScrollIntoView(item);
                }
                if (suggestionPresenter != null)
                {
                    if (this.IsDropDownOpen)
                    {
                        if (this.DropDownListHost?.Items != null && this.DropDownListHost.Items.Any())
                        {
                            // Captured before any branch changes the block, so the prefix
                            // comparison below uses the suggestion as it was shown.
                            string? suggestion = suggestionPresenter.Text;
                            if (this.FlowDirection == Microsoft.UI.Xaml.FlowDirection.RightToLeft)
                            {
                                // In right-to-left layout the ghost block is hidden, although its
                                // text is still updated below.
                                suggestionPresenter.Visibility = Visibility.Collapsed;
                            }
                            // With nothing typed there is no ghost text.
                            if (enteredText == string.Empty)
                            {
                                suggestionPresenter.Text = string.Empty;
                            }
                            else if (enteredText != null && suggestionPresenter.Text != null && (enteredText.Length > suggestionPresenter.Text.Length))
                            {
                                // Stops here when more has been typed than the suggestion holds.
                                // Every Substring(0, enteredText.Length) below relies on this
                                // check to stay in range.
                                return;
                            }
                            else if (enteredText != null && suggestion != null && enteredText.Equals(suggestion.Substring(0, enteredText.Length), StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Swaps the suggestion's prefix for the characters as typed, so
                                // the hidden run matches the user's casing. For example, typed
                                // "ap" and suggestion "Apple" give "apple".
                                suggestion = suggestion.Remove(0, enteredText.Length).Insert(0, enteredText);
                                if (this.DropDownListHost?.Items != null)
                                {
                                    if (DateTimeHandler.GetVirtualKeyStates(VirtualKey.Back).HasFlag(CoreVirtualKeyStates.Down) || DateTimeHandler.GetVirtualKeyStates(VirtualKey.Delete).HasFlag(CoreVirtualKeyStates.Down))
                                    {
                                        var gettingitem = this.DropDownListHost.Items[index];
                                        var path = !string.IsNullOrEmpty(this.TextMemberPath) ? this.TextMemberPath : this.DisplayMemberPath;
                                        var fullText = gettingitem != null ? this.GetStringFromMemberPath(gettingitem, path!) : string.Empty;
                                        if (fullText.Contains(searchText!, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            if (enteredText.Length < fullText.Length)
                                            {
                                                // While Back or Delete is held, the visible tail is
                                                // taken from the item's full text instead of the old
                                                // suggestion. For example, typed "ap" and full text
                                                // "Apple" give the tail "ple".
                                                suggestion = suggestion.Replace(suggestion.Substring(enteredText.Length), fullText.Remove(0, enteredText.Length));
                                            }
                                            else if (enteredText.Length == fullText.Length)
                                            {
                                                suggestionPresenter.Visibility = Visibility.Collapsed;
                                            }
                                        }
                                    }
                                }
                                if (enteredText.Equals(suggestion.Substring(0, enteredText.Length), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    suggestionPresenter.Inlines.Clear();
                                    // The first run has zero alpha, so it takes up the width of
                                    // the typed characters without being drawn. Only the part of
                                    // the suggestion past what was typed is visible as ghost text.
                                    suggestionPresenter.Inlines.Add(new Run()
                                    {
                                        Text = suggestion.Substring(0, enteredText.Length),
                                        Foreground = new SolidColorBrush(Color.FromArgb(0, 255, 0, 0))
                                    });
                                    suggestionPresenter.Inlines.Add(new Run() { Text = suggestion.Substring(enteredText.Length) });
                                }
                            }
                        }
                        else
                        {
                            suggestionPresenter.Text = string.Empty;
                        }
                    }
                    else
                    {
                        suggestionPresenter.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the key when the user press the Up arrow or Down arrow.
        /// </summary>
        /// <param name="e">The Arguments for the <see cref="UIElement.PreviewKeyDown"/> event which occurs some time after the <see cref="UIElement.KeyDown"/> event.</param>
        private void HandleArrowKey(KeyRoutedEventArgs e)
        {
            // Arrow keys do nothing unless the drop-down is open and has items.
            if (!this.IsDropDownOpen || this.DropDownListHost?.Items == null || !this.DropDownListHost.Items.Any())
            {
                return;
            }

            // Movement is clamped and does not wrap. With no highlight (-1), Down moves to 0 and
            // Up leaves nothing highlighted. On the last of 5 items, index 4, Down stays at 4.
            int index = this.DropDownListHost.SelectedIndex;
            if (e.Key == VirtualKey.Up)
            {
                if (index > 0)
                {
                    index--;
                }
            }
            else if (this.DropDownListHost.Items != null && index < this.DropDownListHost.Items.Count - 1)
            {
                index++;
            }

            // SelectionChanged is updated here
            if (index >= 0)
            {
                // The highlighted item's text replaces what was typed, and the caret goes to its
                // end. With TextWithSelection the whole text is selected, so the next keystroke
                // replaces it.
                this.DropDownListHost.SelectedIndex = index;
                if (this.TokenEditTextBox != null && this.multiSelectionSuggestionTextBlock != null && this.SelectionMode == AutoCompleteSelectionMode.Multiple)
                {
                    this.TokenEditTextBox.Text = this.GetMemberValue(this.DropDownListHost.SelectedItem);
                    this.TokenEditTextBox.SelectionStart = this.GetMemberValue(this.DropDownListHost.SelectedItem).Length;
                    if (this.AppendType == AutoCompleteAutoAppendType.TextWithSelection)
                    {
                        this.TokenEditTextBox.SelectAll();
                    }

                    // Ghost text is hidden while navigating, because the text box already shows
                    // the full item text.
                    this.multiSelectionSuggestionTextBlock.Visibility = Visibility.Collapsed;
                }
                else if (this.EditTextBox != null && this.singleSelectionSuggestionTextBlock != null)
                {
                    this.EditTextBox.Text = this.GetMemberValue(this.DropDownListHost.SelectedItem);
                    this.EditTextBox.SelectionStart = this.GetMemberValue(this.DropDownListHost.SelectedItem).Length;
                    if (this.AppendType == AutoCompleteAutoAppendType.TextWithSelection)
                    {
                        this.EditTextBox.SelectAll();
                    }

                    this.singleSelectionSuggestionTextBlock.Visibility = Visibility.Collapsed;
                }
            }

            if (!this.IsKeyboardFocusWithInControl() || this.SelectionMode == AutoCompleteSelectionMode.Single || this.SelectionMode == AutoCompleteSelectionMode.Multiple)
            {
                if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
                {
                    var autoCompleteAutomationPeer = FrameworkElementAutomationPeer.FromElement(this) as AutoCompleteAutomationPeer;
                    if (autoCompleteAutomationPeer != null)
                    {
                        autoCompleteAutomationPeer.RaiseSelectedItemChangedEvent();
                    }
                }
            }
        }


        /// <summary>
        /// Called when popup opened.
        /// </summary>
        /// <param name="sender">The sfDropDownList.</param>
        /// <param name="e">The <see cref="object"/> instance containing the event data.</param>
        private void OnPopupOpened(object? sender, object e)
        {
            // Focus cannot be requested with the Unfocused state. When the control has no focus,
            // the popup falls back to Programmatic.
            FocusState state = this.FocusState == FocusState.Unfocused ? FocusState.Programmatic : this.FocusState;

            if (this.SelectionMode == AutoCompleteSelectionMode.Multiple)
            {
                this.TokenContainerFocus(state);
            }
            else
            {
                // This assumes the template supplied EditTextBox whenever the popup can open in
                // Single mode.
                this.EditTextBox!.Focus(state);
            }
            if (!this.IsKeyboardFocusWithInControl() || this.SelectionMode == AutoCompleteSelectionMode.Single || this.SelectionMode == AutoCompleteSelectionMode.Multiple)
            {
                if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
                {
                    var autoCompleteAutomationPeer = FrameworkElementAutomationPeer.FromElement(this) as AutoCompleteAutomationPeer;
                    if (autoCompleteAutomationPeer != null)
                    {
                        autoCompleteAutomationPeer.RaiseSuggestionEvent();
                    }
                }
            }
        }

        /// <summary>
        /// Called when popup grid pointer released.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PointerRoutedEventArgs"/> instance containing the event data.</param>
        private void OnPopupGridPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (e?.OriginalSource != null && e.OriginalSource is DependencyObject originalSource)
            {
                // The hit element may be any part of an item's visual tree. Walking up finds the
                // item container, and only an item that has taken focus is treated as clicked.
                var item = VisualTree.FindAscendant(originalSource, typeof(SfAutoCompleteItem)) as SfAutoCompleteItem;
                if (item != null && !item.FocusState.Equals(FocusState.Unfocused))
                {
                    this.UpdateSelectionOnItemPointerClick(item);
                }
            }
        }

        /// <summary>
        /// Called when popup closed.
        /// </summary>
        /// <param name="sender">The sfDropDownList.</param>
        /// <param name="e">The <see cref="object"/> instance containing the event data.</param>
        private void OnPopupClosed(object? sender, object e)
        {
            // The Normal visual state is restored only if focus has left the control. Otherwise it
            // stays Focused, as OpenDropDown and OnGotFocus set it.
            if (!this.IsKeyboardFocusWithInControl())
            {
                VisualStateManager.GoToState(this, NormalState, true);
            }

            // Ghost text never outlives the drop-down.
            var textBlock = this.IsSingleSelectionMode ? this.singleSelectionSuggestionTextBlock : this.multiSelectionSuggestionTextBlock;
            if (textBlock != null)
            {
                textBlock.Text = string.Empty;
            }
        }

        private void OnClearbuttonClick(object? sender, RoutedEventArgs e)
        {
            // IsFiltering stays true while the text is emptied, so the change goes through the
            // normal filtering path. It is lowered after the clear button's visibility is updated.
            this.IsFiltering = true;
            if (this.IsSingleSelectionMode && this.EditTextBox != null)
            {
                this.EditTextBox.Text = string.Empty;
                this.EditTextBox.Focus(FocusState.Pointer);
            }
            else if (this.TokenEditTextBox != null && this.SelectedItems != null)
            {
                // Multiple mode clears every selected item as well as the typed text. Single mode
                // only empties the text box.
                this.SelectedItems.Clear();
                this.TokenEditTextBox.Text = string.Empty;
                this.TokenContainerFocus(FocusState.Pointer);
            }
            this.UpdateClearButtonVisibility();
            this.IsFiltering = false;
        }

        /// <summary>
        /// Updates clear button visibility based on conditions.
        /// </summary>
        private void UpdateClearButtonVisibility()
        {
            // Before the template is applied there is no button, and the call does nothing.
            if (this.clearButton == null)
            {
                return;
            }

            // The button shows only with ShowClearButton on and focus inside the control. It also
            // needs typed text in Single mode, or typed text or at least one token in Multiple
            // mode.
            bool visibility = ShowClearButton && this.IsKeyboardFocusWithInControl() &&
                       ((this.IsSingleSelectionMode && !string.IsNullOrEmpty(this.EditTextBox?.Text))
                           || (!this.IsSingleSelectionMode && this.IsTokenMode && ((this.TokenEditTextBox != null && !string.IsNullOrEmpty(this.TokenEditTextBox.Text))
                                                    || (this.SelectedItems != null && this.SelectedItems.Count > 0))));
            this.clearButton.Visibility = visibility ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
