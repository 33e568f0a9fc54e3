#pragma warning disable

namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_XamlTypeInfo
{
    using System;

    using System.Collections.Generic;

    

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2505")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders = new List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xamlControlsXamlMetaDataProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    otherProviders.Add(xamlControlsXamlMetaDataProvider);
                    xamlControlsXamlMetaDataProvider = new global::Syncfusion.Core.WinUI.Syncfusion_Core_WinUI_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(xamlControlsXamlMetaDataProvider);
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlTypeToReturn = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(typeName);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    xamlTypeToReturn = xamlType;
                }
            }
            return xamlTypeToReturn;
        }
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlTypeToReturn = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(type);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    xamlTypeToReturn = xamlType;
                }
            }
            return xamlTypeToReturn;
        }

        // Property Getters
        private object get_0_Thickness_Left(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Left;
        }
        private void set_0_Thickness_Left(object instance, object Value)
        {
            var thickness = (global::Microsoft.UI.Xaml.Thickness)instance;
            thickness.Left = (double)Value;
        }
        private object get_1_Thickness_Top(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Top;
        }
        private void set_1_Thickness_Top(object instance, object Value)
        {
            var thickness = (global::Microsoft.UI.Xaml.Thickness)instance;
            thickness.Top = (double)Value;
        }
        private object get_2_Thickness_Right(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Right;
        }
        private void set_2_Thickness_Right(object instance, object Value)
        {
            var thickness = (global::Microsoft.UI.Xaml.Thickness)instance;
            thickness.Right = (double)Value;
        }
        private object get_3_Thickness_Bottom(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Thickness)instance).Bottom;
        }
        private void set_3_Thickness_Bottom(object instance, object Value)
        {
            var thickness = (global::Microsoft.UI.Xaml.Thickness)instance;
            thickness.Bottom = (double)Value;
        }
        private object get_4_EmptyObjectToObjectConverter_NotEmptyValue(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter)instance).NotEmptyValue;
        }
        private void set_4_EmptyObjectToObjectConverter_NotEmptyValue(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter)instance).NotEmptyValue = (object)Value;
        }
        private object get_5_EmptyObjectToObjectConverter_EmptyValue(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter)instance).EmptyValue;
        }
        private void set_5_EmptyObjectToObjectConverter_EmptyValue(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter)instance).EmptyValue = (object)Value;
        }
        private object get_6_CornerRadius_TopLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).TopLeft;
        }
        private void set_6_CornerRadius_TopLeft(object instance, object Value)
        {
            var cornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)instance;
            cornerRadius.TopLeft = (double)Value;
        }
        private object get_7_CornerRadius_TopRight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).TopRight;
        }
        private void set_7_CornerRadius_TopRight(object instance, object Value)
        {
            var cornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)instance;
            cornerRadius.TopRight = (double)Value;
        }
        private object get_8_CornerRadius_BottomRight(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).BottomRight;
        }
        private void set_8_CornerRadius_BottomRight(object instance, object Value)
        {
            var cornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)instance;
            cornerRadius.BottomRight = (double)Value;
        }
        private object get_9_CornerRadius_BottomLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.CornerRadius)instance).BottomLeft;
        }
        private void set_9_CornerRadius_BottomLeft(object instance, object Value)
        {
            var cornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)instance;
            cornerRadius.BottomLeft = (double)Value;
        }
        private object get_10_DropDownListBase_TextBoxStyle(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TextBoxStyle;
        }
        private void set_10_DropDownListBase_TextBoxStyle(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TextBoxStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_11_SfAutoComplete_TextSearchMode(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).TextSearchMode;
        }
        private void set_11_SfAutoComplete_TextSearchMode(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).TextSearchMode = (global::Syncfusion.UI.Xaml.Editors.AutoCompleteTextSearchMode)Value;
        }
        private object get_12_SfAutoComplete_SelectionMode(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).SelectionMode;
        }
        private void set_12_SfAutoComplete_SelectionMode(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).SelectionMode = (global::Syncfusion.UI.Xaml.Editors.AutoCompleteSelectionMode)Value;
        }
        private object get_13_SfAutoComplete_FilterBehavior(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).FilterBehavior;
        }
        private void set_13_SfAutoComplete_FilterBehavior(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).FilterBehavior = (global::Syncfusion.UI.Xaml.Editors.IAutoCompleteFilterBehavior)Value;
        }
        private object get_14_SfAutoComplete_SearchBehavior(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).SearchBehavior;
        }
        private void set_14_SfAutoComplete_SearchBehavior(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).SearchBehavior = (global::Syncfusion.UI.Xaml.Editors.IAutoCompleteSearchBehavior)Value;
        }
        private object get_15_SfAutoComplete_ShowClearButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).ShowClearButton;
        }
        private void set_15_SfAutoComplete_ShowClearButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).ShowClearButton = (bool)Value;
        }
        private object get_16_SfAutoComplete_TextHighlightMode(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).TextHighlightMode;
        }
        private void set_16_SfAutoComplete_TextHighlightMode(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).TextHighlightMode = (global::Syncfusion.UI.Xaml.Editors.AutoCompleteTextHighlightMode)Value;
        }
        private object get_17_SfAutoComplete_AppendType(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).AppendType;
        }
        private void set_17_SfAutoComplete_AppendType(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfAutoComplete)instance).AppendType = (global::Syncfusion.UI.Xaml.Editors.AutoCompleteAutoAppendType)Value;
        }
        private object get_18_DropDownListBase_Text(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Text;
        }
        private void set_18_DropDownListBase_Text(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Text = (string)Value;
        }
        private object get_19_DropDownListBase_TextMemberPath(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TextMemberPath;
        }
        private void set_19_DropDownListBase_TextMemberPath(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TextMemberPath = (string)Value;
        }
        private object get_20_DropDownListBase_PlaceholderText(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).PlaceholderText;
        }
        private void set_20_DropDownListBase_PlaceholderText(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).PlaceholderText = (string)Value;
        }
        private object get_21_DropDownListBase_PlaceholderForeground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).PlaceholderForeground;
        }
        private void set_21_DropDownListBase_PlaceholderForeground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).PlaceholderForeground = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_22_DropDownListBase_Header(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Header;
        }
        private void set_22_DropDownListBase_Header(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Header = (object)Value;
        }
        private object get_23_DropDownListBase_HeaderTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HeaderTemplate;
        }
        private void set_23_DropDownListBase_HeaderTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_24_DropDownListBase_Description(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Description;
        }
        private void set_24_DropDownListBase_Description(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).Description = (object)Value;
        }
        private object get_25_DropDownListBase_ItemsSource(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemsSource;
        }
        private void set_25_DropDownListBase_ItemsSource(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemsSource = Value;
        }
        private object get_26_DropDownListBase_ItemTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemTemplate;
        }
        private void set_26_DropDownListBase_ItemTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_27_DropDownListBase_ItemTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemTemplateSelector;
        }
        private void set_27_DropDownListBase_ItemTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_28_DropDownListBase_DisplayMemberPath(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).DisplayMemberPath;
        }
        private void set_28_DropDownListBase_DisplayMemberPath(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).DisplayMemberPath = (string)Value;
        }
        private object get_29_DropDownListBase_SelectedItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedItem;
        }
        private void set_29_DropDownListBase_SelectedItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedItem = (object)Value;
        }
        private object get_30_DropDownListBase_SelectedItems(object instance)
        {
            global::Syncfusion.UI.Xaml.Editors.SelectedItemCollection collection = ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedItems;
            return collection;
        }
        private object get_31_DropDownListBase_GroupStyle(object instance)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Editors.GroupStyle> collection = ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).GroupStyle;
            return collection;
        }
        private object get_32_DropDownListBase_IsDropDownOpen(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).IsDropDownOpen;
        }
        private void set_32_DropDownListBase_IsDropDownOpen(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).IsDropDownOpen = (bool)Value;
        }
        private object get_33_DropDownListBase_MaxDropDownHeight(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).MaxDropDownHeight;
        }
        private void set_33_DropDownListBase_MaxDropDownHeight(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).MaxDropDownHeight = (double)Value;
        }
        private object get_34_DropDownListBase_TokenItemTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemTemplate;
        }
        private void set_34_DropDownListBase_TokenItemTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_35_DropDownListBase_TokenItemTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemTemplateSelector;
        }
        private void set_35_DropDownListBase_TokenItemTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_36_DropDownListBase_TokenItemStyle(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemStyle; 
        }
        private void set_36_DropDownListBase_TokenItemStyle(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_37_DropDownListBase_TokenItemStyleSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemStyleSelector;
        }
        private void set_37_DropDownListBase_TokenItemStyleSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TokenItemStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
        }
        private object get_38_DropDownListBase_SelectedValuePath(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedValuePath;
        }
        private void set_38_DropDownListBase_SelectedValuePath(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedValuePath = (string)Value;
        }
        private object get_39_DropDownListBase_SelectedValue(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedValue;
        }
        private void set_39_DropDownListBase_SelectedValue(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).SelectedValue = (object)Value;
        }
        private object get_40_DropDownListBase_LeadingView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).LeadingView;
        }
        private void set_40_DropDownListBase_LeadingView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).LeadingView = (object)Value;
        }
        private object get_41_DropDownListBase_TrailingView(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TrailingView;
        }
        private void set_41_DropDownListBase_TrailingView(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).TrailingView = (object)Value;
        }
        private object get_42_DropDownListBase_HighlightedTextForeground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextForeground;
        }
        private void set_42_DropDownListBase_HighlightedTextForeground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextForeground = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_43_DropDownListBase_HighlightedTextFontWeight(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontWeight;
        }
        private void set_43_DropDownListBase_HighlightedTextFontWeight(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }
        private object get_44_DropDownListBase_HighlightedTextFontStyle(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontStyle;
        }
        private void set_44_DropDownListBase_HighlightedTextFontStyle(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontStyle = (global::System.Nullable<global::Windows.UI.Text.FontStyle>)Value;
        }
        private object get_45_DropDownListBase_HighlightedTextFontSize(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontSize;
        }
        private void set_45_DropDownListBase_HighlightedTextFontSize(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).HighlightedTextFontSize = (global::System.Nullable<double>)Value;
        }
        private object get_46_DropDownListBase_NoResultsFoundContent(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).NoResultsFoundContent;
        }
        private void set_46_DropDownListBase_NoResultsFoundContent(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).NoResultsFoundContent = (object)Value;
        }
        private object get_47_DropDownListBase_NoResultsFoundTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).NoResultsFoundTemplate;
        }
        private void set_47_DropDownListBase_NoResultsFoundTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).NoResultsFoundTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_48_DropDownListBase_singleSelectionSuggestionTextBlock(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).singleSelectionSuggestionTextBlock;
        }
        private void set_48_DropDownListBase_singleSelectionSuggestionTextBlock(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).singleSelectionSuggestionTextBlock = (global::Microsoft.UI.Xaml.Controls.TextBlock)Value;
        }
        private object get_49_DropDownListBase_multiSelectionSuggestionTextBlock(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).multiSelectionSuggestionTextBlock;
        }
        private void set_49_DropDownListBase_multiSelectionSuggestionTextBlock(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.DropDownListBase)instance).multiSelectionSuggestionTextBlock = (global::Microsoft.UI.Xaml.Controls.TextBlock)Value;
        }
        private object get_50_BoolToObjectConverter_TrueValue(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter)instance).TrueValue;
        }
        private void set_50_BoolToObjectConverter_TrueValue(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter)instance).TrueValue = (object)Value;
        }
        private object get_51_BoolToObjectConverter_FalseValue(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter)instance).FalseValue;
        }
        private void set_51_BoolToObjectConverter_FalseValue(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter)instance).FalseValue = (object)Value;
        }
        private object get_52_MoreColorsView_CurrentBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.MoreColorsView)instance).CurrentBrush;
        }
        private void set_52_MoreColorsView_CurrentBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.MoreColorsView)instance).CurrentBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_53_MoreColorsView_NewBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.MoreColorsView)instance).NewBrush;
        }
        private void set_53_MoreColorsView_NewBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.MoreColorsView)instance).NewBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_54_ColorItem_IsSelected(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorItem)instance).IsSelected;
        }
        private void set_54_ColorItem_IsSelected(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorItem)instance).IsSelected = (bool)Value;
        }
        private object get_55_ColorPalette_Model(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPalette)instance).Model;
        }
        private void set_55_ColorPalette_Model(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPalette)instance).Model = (global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)Value;
        }
        private object get_56_SfColorPalette_SelectedBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).SelectedBrush;
        }
        private void set_56_SfColorPalette_SelectedBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).SelectedBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_57_SfColorPalette_PaletteColors(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).PaletteColors;
        }
        private void set_57_SfColorPalette_PaletteColors(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).PaletteColors = (global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)Value;
        }
        private object get_58_SfColorPalette_StandardColors(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).StandardColors;
        }
        private void set_58_SfColorPalette_StandardColors(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).StandardColors = (global::Syncfusion.UI.Xaml.Editors.StandardPaletteModel)Value;
        }
        private object get_59_SfColorPalette_RecentColors(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).RecentColors;
        }
        private object get_60_ColorModel_Color(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorModel)instance).Color;
        }
        private void set_60_ColorModel_Color(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorModel)instance).Color = (global::Windows.UI.Color)Value;
        }
        private object get_61_ColorModel_Tooltip(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorModel)instance).Tooltip;
        }
        private void set_61_ColorModel_Tooltip(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorModel)instance).Tooltip = (string)Value;
        }
        private object get_62_SfColorPalette_ShowMoreColorsButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowMoreColorsButton;
        }
        private void set_62_SfColorPalette_ShowMoreColorsButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowMoreColorsButton = (bool)Value;
        }
        private object get_63_SfColorPalette_ShowDefaultColorButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowDefaultColorButton;
        }
        private void set_63_SfColorPalette_ShowDefaultColorButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowDefaultColorButton = (bool)Value;
        }
        private object get_64_SfColorPalette_ShowNoColorButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowNoColorButton;
        }
        private void set_64_SfColorPalette_ShowNoColorButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ShowNoColorButton = (bool)Value;
        }
        private object get_65_SfColorPalette_DefaultBrush(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).DefaultBrush;
        }
        private void set_65_SfColorPalette_DefaultBrush(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).DefaultBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_66_SfColorPalette_ActivePalette(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ActivePalette;
        }
        private void set_66_SfColorPalette_ActivePalette(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfColorPalette)instance).ActivePalette = (global::Syncfusion.UI.Xaml.Editors.ColorPaletteNames)Value;
        }
        private object get_67_EditorsLocalizationResourceExtension_ResourceName(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension)instance).ResourceName;
        }
        private void set_67_EditorsLocalizationResourceExtension_ResourceName(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension)instance).ResourceName = (string)Value;
        }
        private object get_68_ColorPaletteModel_ColorShadesSpacing(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ColorShadesSpacing;
        }
        private void set_68_ColorPaletteModel_ColorShadesSpacing(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ColorShadesSpacing = (double)Value;
        }
        private object get_69_ColorPaletteModel_Colors(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).Colors;
        }
        private void set_69_ColorPaletteModel_Colors(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).Colors = (global::Syncfusion.UI.Xaml.Editors.ColorCollection)Value;
        }
        private object get_70_ColorPaletteModel_ShowColors(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ShowColors;
        }
        private void set_70_ColorPaletteModel_ShowColors(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ShowColors = (bool)Value;
        }
        private object get_71_ColorPaletteModel_ShowColorShades(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ShowColorShades;
        }
        private void set_71_ColorPaletteModel_ShowColorShades(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).ShowColorShades = (bool)Value;
        }
        private object get_72_ColorPaletteModel_Header(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).Header;
        }
        private void set_72_ColorPaletteModel_Header(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).Header = (object)Value;
        }
        private object get_73_ColorPaletteModel_HeaderTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel)instance).HeaderTemplate;
        }
    }
}
