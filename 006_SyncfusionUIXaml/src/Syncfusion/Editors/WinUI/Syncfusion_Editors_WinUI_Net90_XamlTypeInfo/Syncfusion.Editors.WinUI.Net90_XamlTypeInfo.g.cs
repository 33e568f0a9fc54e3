#pragma warning disable 1591

namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_Net90_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember member = null;
            XamlUserType userType;
            switch (longMemberName)
            {
            case "Microsoft.UI.Xaml.Thickness.Left":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                member = new XamlMember(this, "Left", "Double");
                member.Getter = get_0_Thickness_Left;
                member.Setter = set_0_Thickness_Left;
                break;

            case "Microsoft.UI.Xaml.Thickness.Top":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                member = new XamlMember(this, "Top", "Double");
                member.Getter = get_1_Thickness_Top;
                member.Setter = set_1_Thickness_Top;
                break;

            case "Microsoft.UI.Xaml.Thickness.Right":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                member = new XamlMember(this, "Right", "Double");
                member.Getter = get_2_Thickness_Right;
                member.Setter = set_2_Thickness_Right;
                break;

            case "Microsoft.UI.Xaml.Thickness.Bottom":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");

                member = new XamlMember(this, "Bottom", "Double");
                member.Getter = get_3_Thickness_Bottom;
                member.Setter = set_3_Thickness_Bottom;
                break;

            case "Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter.NotEmptyValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter");

                member = new XamlMember(this, "NotEmptyValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_4_EmptyObjectToObjectConverter_NotEmptyValue;
                member.Setter = set_4_EmptyObjectToObjectConverter_NotEmptyValue;
                break;

            case "Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter.EmptyValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter");

                member = new XamlMember(this, "EmptyValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_5_EmptyObjectToObjectConverter_EmptyValue;
                member.Setter = set_5_EmptyObjectToObjectConverter_EmptyValue;
                break;

            case "Microsoft.UI.Xaml.CornerRadius.TopLeft":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");

                member = new XamlMember(this, "TopLeft", "Double");
                member.Getter = get_6_CornerRadius_TopLeft;
                member.Setter = set_6_CornerRadius_TopLeft;
                break;

            case "Microsoft.UI.Xaml.CornerRadius.TopRight":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");

                member = new XamlMember(this, "TopRight", "Double");
                member.Getter = get_7_CornerRadius_TopRight;
                member.Setter = set_7_CornerRadius_TopRight;
                break;

            case "Microsoft.UI.Xaml.CornerRadius.BottomRight":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");

                member = new XamlMember(this, "BottomRight", "Double");
                member.Getter = get_8_CornerRadius_BottomRight;
                member.Setter = set_8_CornerRadius_BottomRight;
                break;

            case "Microsoft.UI.Xaml.CornerRadius.BottomLeft":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");

                member = new XamlMember(this, "BottomLeft", "Double");
                member.Getter = get_9_CornerRadius_BottomLeft;
                member.Setter = set_9_CornerRadius_BottomLeft;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TextBoxStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TextBoxStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_10_DropDownListBase_TextBoxStyle;
                member.Setter = set_10_DropDownListBase_TextBoxStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.TextSearchMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "TextSearchMode", "Syncfusion.UI.Xaml.Editors.AutoCompleteTextSearchMode");
                member.SetIsDependencyProperty();
                member.Getter = get_11_SfAutoComplete_TextSearchMode;
                member.Setter = set_11_SfAutoComplete_TextSearchMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.SelectionMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "SelectionMode", "Syncfusion.UI.Xaml.Editors.AutoCompleteSelectionMode");
                member.SetIsDependencyProperty();
                member.Getter = get_12_SfAutoComplete_SelectionMode;
                member.Setter = set_12_SfAutoComplete_SelectionMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.FilterBehavior":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "FilterBehavior", "Syncfusion.UI.Xaml.Editors.IAutoCompleteFilterBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_13_SfAutoComplete_FilterBehavior;
                member.Setter = set_13_SfAutoComplete_FilterBehavior;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.SearchBehavior":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "SearchBehavior", "Syncfusion.UI.Xaml.Editors.IAutoCompleteSearchBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_14_SfAutoComplete_SearchBehavior;
                member.Setter = set_14_SfAutoComplete_SearchBehavior;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.ShowClearButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "ShowClearButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_15_SfAutoComplete_ShowClearButton;
                member.Setter = set_15_SfAutoComplete_ShowClearButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.TextHighlightMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "TextHighlightMode", "Syncfusion.UI.Xaml.Editors.AutoCompleteTextHighlightMode");
                member.SetIsDependencyProperty();
                member.Getter = get_16_SfAutoComplete_TextHighlightMode;
                member.Setter = set_16_SfAutoComplete_TextHighlightMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfAutoComplete.AppendType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfAutoComplete");

                member = new XamlMember(this, "AppendType", "Syncfusion.UI.Xaml.Editors.AutoCompleteAutoAppendType");
                member.SetIsDependencyProperty();
                member.Getter = get_17_SfAutoComplete_AppendType;
                member.Setter = set_17_SfAutoComplete_AppendType;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Text":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "Text", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_18_DropDownListBase_Text;
                member.Setter = set_18_DropDownListBase_Text;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TextMemberPath":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TextMemberPath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_19_DropDownListBase_TextMemberPath;
                member.Setter = set_19_DropDownListBase_TextMemberPath;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_20_DropDownListBase_PlaceholderText;
                member.Setter = set_20_DropDownListBase_PlaceholderText;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.PlaceholderForeground":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "PlaceholderForeground", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_21_DropDownListBase_PlaceholderForeground;
                member.Setter = set_21_DropDownListBase_PlaceholderForeground;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_22_DropDownListBase_Header;
                member.Setter = set_22_DropDownListBase_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_23_DropDownListBase_HeaderTemplate;
                member.Setter = set_23_DropDownListBase_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Description":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_24_DropDownListBase_Description;
                member.Setter = set_24_DropDownListBase_Description;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemsSource":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "ItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_25_DropDownListBase_ItemsSource;
                member.Setter = set_25_DropDownListBase_ItemsSource;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_26_DropDownListBase_ItemTemplate;
                member.Setter = set_26_DropDownListBase_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_27_DropDownListBase_ItemTemplateSelector;
                member.Setter = set_27_DropDownListBase_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.DisplayMemberPath":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "DisplayMemberPath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_28_DropDownListBase_DisplayMemberPath;
                member.Setter = set_28_DropDownListBase_DisplayMemberPath;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedItem":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "SelectedItem", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_29_DropDownListBase_SelectedItem;
                member.Setter = set_29_DropDownListBase_SelectedItem;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedItems":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "SelectedItems", "System.Collections.Generic.IList`1<Object>");
                member.Getter = get_30_DropDownListBase_SelectedItems;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.GroupStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "GroupStyle", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Controls.GroupStyle>");
                member.Getter = get_31_DropDownListBase_GroupStyle;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.IsDropDownOpen":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "IsDropDownOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_32_DropDownListBase_IsDropDownOpen;
                member.Setter = set_32_DropDownListBase_IsDropDownOpen;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.MaxDropDownHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "MaxDropDownHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_33_DropDownListBase_MaxDropDownHeight;
                member.Setter = set_33_DropDownListBase_MaxDropDownHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TokenItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_34_DropDownListBase_TokenItemTemplate;
                member.Setter = set_34_DropDownListBase_TokenItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TokenItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_35_DropDownListBase_TokenItemTemplateSelector;
                member.Setter = set_35_DropDownListBase_TokenItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TokenItemStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_36_DropDownListBase_TokenItemStyle;
                member.Setter = set_36_DropDownListBase_TokenItemStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemStyleSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TokenItemStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_37_DropDownListBase_TokenItemStyleSelector;
                member.Setter = set_37_DropDownListBase_TokenItemStyleSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedValuePath":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "SelectedValuePath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_38_DropDownListBase_SelectedValuePath;
                member.Setter = set_38_DropDownListBase_SelectedValuePath;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "SelectedValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_39_DropDownListBase_SelectedValue;
                member.Setter = set_39_DropDownListBase_SelectedValue;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.LeadingView":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "LeadingView", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_40_DropDownListBase_LeadingView;
                member.Setter = set_40_DropDownListBase_LeadingView;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TrailingView":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "TrailingView", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_41_DropDownListBase_TrailingView;
                member.Setter = set_41_DropDownListBase_TrailingView;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextForeground":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "HighlightedTextForeground", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_42_DropDownListBase_HighlightedTextForeground;
                member.Setter = set_42_DropDownListBase_HighlightedTextForeground;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontWeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "HighlightedTextFontWeight", "Windows.UI.Text.FontWeight");
                member.SetIsDependencyProperty();
                member.Getter = get_43_DropDownListBase_HighlightedTextFontWeight;
                member.Setter = set_43_DropDownListBase_HighlightedTextFontWeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "HighlightedTextFontStyle", "System.Nullable`1<Windows.UI.Text.FontStyle>");
                member.SetIsDependencyProperty();
                member.Getter = get_44_DropDownListBase_HighlightedTextFontStyle;
                member.Setter = set_44_DropDownListBase_HighlightedTextFontStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontSize":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "HighlightedTextFontSize", "System.Nullable`1<Double>");
                member.SetIsDependencyProperty();
                member.Getter = get_45_DropDownListBase_HighlightedTextFontSize;
                member.Setter = set_45_DropDownListBase_HighlightedTextFontSize;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.NoResultsFoundContent":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "NoResultsFoundContent", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_46_DropDownListBase_NoResultsFoundContent;
                member.Setter = set_46_DropDownListBase_NoResultsFoundContent;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.NoResultsFoundTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "NoResultsFoundTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_47_DropDownListBase_NoResultsFoundTemplate;
                member.Setter = set_47_DropDownListBase_NoResultsFoundTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.singleSelectionSuggestionTextBlock":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "singleSelectionSuggestionTextBlock", "Microsoft.UI.Xaml.Controls.TextBlock");
                member.Getter = get_48_DropDownListBase_singleSelectionSuggestionTextBlock;
                member.Setter = set_48_DropDownListBase_singleSelectionSuggestionTextBlock;
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownListBase.multiSelectionSuggestionTextBlock":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");

                member = new XamlMember(this, "multiSelectionSuggestionTextBlock", "Microsoft.UI.Xaml.Controls.TextBlock");
                member.Getter = get_49_DropDownListBase_multiSelectionSuggestionTextBlock;
                member.Setter = set_49_DropDownListBase_multiSelectionSuggestionTextBlock;
                break;

            case "Syncfusion.UI.Xaml.Core.BoolToObjectConverter.TrueValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.BoolToObjectConverter");

                member = new XamlMember(this, "TrueValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_50_BoolToObjectConverter_TrueValue;
                member.Setter = set_50_BoolToObjectConverter_TrueValue;
                break;

            case "Syncfusion.UI.Xaml.Core.BoolToObjectConverter.FalseValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.BoolToObjectConverter");

                member = new XamlMember(this, "FalseValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_51_BoolToObjectConverter_FalseValue;
                member.Setter = set_51_BoolToObjectConverter_FalseValue;
                break;

            case "Syncfusion.UI.Xaml.Editors.MoreColorsView.CurrentBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.MoreColorsView");

                member = new XamlMember(this, "CurrentBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_52_MoreColorsView_CurrentBrush;
                member.Setter = set_52_MoreColorsView_CurrentBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.MoreColorsView.NewBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.MoreColorsView");

                member = new XamlMember(this, "NewBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_53_MoreColorsView_NewBrush;
                member.Setter = set_53_MoreColorsView_NewBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorItem.IsSelected":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorItem");

                member = new XamlMember(this, "IsSelected", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_54_ColorItem_IsSelected;
                member.Setter = set_54_ColorItem_IsSelected;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPalette.Model":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPalette");

                member = new XamlMember(this, "Model", "Syncfusion.UI.Xaml.Editors.ColorPaletteModel");
                member.SetIsDependencyProperty();
                member.Getter = get_55_ColorPalette_Model;
                member.Setter = set_55_ColorPalette_Model;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.SelectedBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "SelectedBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_56_SfColorPalette_SelectedBrush;
                member.Setter = set_56_SfColorPalette_SelectedBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.PaletteColors":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "PaletteColors", "Syncfusion.UI.Xaml.Editors.ColorPaletteModel");
                member.SetIsDependencyProperty();
                member.Getter = get_57_SfColorPalette_PaletteColors;
                member.Setter = set_57_SfColorPalette_PaletteColors;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.StandardColors":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "StandardColors", "Syncfusion.UI.Xaml.Editors.StandardPaletteModel");
                member.SetIsDependencyProperty();
                member.Getter = get_58_SfColorPalette_StandardColors;
                member.Setter = set_58_SfColorPalette_StandardColors;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.RecentColors":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "RecentColors", "Syncfusion.UI.Xaml.Editors.ColorCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_59_SfColorPalette_RecentColors;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorModel.Color":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorModel");

                member = new XamlMember(this, "Color", "Windows.UI.Color");
                member.Getter = get_60_ColorModel_Color;
                member.Setter = set_60_ColorModel_Color;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorModel.Tooltip":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorModel");

                member = new XamlMember(this, "Tooltip", "String");
                member.Getter = get_61_ColorModel_Tooltip;
                member.Setter = set_61_ColorModel_Tooltip;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.ShowMoreColorsButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "ShowMoreColorsButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_62_SfColorPalette_ShowMoreColorsButton;
                member.Setter = set_62_SfColorPalette_ShowMoreColorsButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.ShowDefaultColorButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "ShowDefaultColorButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_63_SfColorPalette_ShowDefaultColorButton;
                member.Setter = set_63_SfColorPalette_ShowDefaultColorButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.ShowNoColorButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "ShowNoColorButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_64_SfColorPalette_ShowNoColorButton;
                member.Setter = set_64_SfColorPalette_ShowNoColorButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.DefaultBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "DefaultBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_65_SfColorPalette_DefaultBrush;
                member.Setter = set_65_SfColorPalette_DefaultBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPalette.ActivePalette":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPalette");

                member = new XamlMember(this, "ActivePalette", "Syncfusion.UI.Xaml.Editors.ColorPaletteNames");
                member.SetIsDependencyProperty();
                member.Getter = get_66_SfColorPalette_ActivePalette;
                member.Setter = set_66_SfColorPalette_ActivePalette;
                break;

            case "Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension.ResourceName":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension");

                member = new XamlMember(this, "ResourceName", "String");
                member.Getter = get_67_EditorsLocalizationResourceExtension_ResourceName;
                member.Setter = set_67_EditorsLocalizationResourceExtension_ResourceName;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.ColorShadesSpacing":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "ColorShadesSpacing", "Double");
                member.Getter = get_68_ColorPaletteModel_ColorShadesSpacing;
                member.Setter = set_68_ColorPaletteModel_ColorShadesSpacing;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.Colors":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "Colors", "Syncfusion.UI.Xaml.Editors.ColorCollection");
                member.Getter = get_69_ColorPaletteModel_Colors;
                member.Setter = set_69_ColorPaletteModel_Colors;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.ShowColors":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "ShowColors", "Boolean");
                member.Getter = get_70_ColorPaletteModel_ShowColors;
                member.Setter = set_70_ColorPaletteModel_ShowColors;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.ShowColorShades":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "ShowColorShades", "Boolean");
                member.Getter = get_71_ColorPaletteModel_ShowColorShades;
                member.Setter = set_71_ColorPaletteModel_ShowColorShades;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "Header", "Object");
                member.Getter = get_72_ColorPaletteModel_Header;
                member.Setter = set_72_ColorPaletteModel_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_73_ColorPaletteModel_HeaderTemplate;
                member.Setter = set_73_ColorPaletteModel_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorPaletteModel.ShowHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorPaletteModel");

                member = new XamlMember(this, "ShowHeader", "Boolean");
                member.Getter = get_74_ColorPaletteModel_ShowHeader;
                member.Setter = set_74_ColorPaletteModel_ShowHeader;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "ItemTemplate", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_75_ItemsRepeater_ItemTemplate;
                member.Setter = set_75_ItemsRepeater_ItemTemplate;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");
                member.SetIsDependencyProperty();
                member.Getter = get_76_ItemsRepeater_Layout;
                member.Setter = set_76_ItemsRepeater_Layout;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_77_ItemsRepeater_Background;
                member.Setter = set_77_ItemsRepeater_Background;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "HorizontalCacheLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_78_ItemsRepeater_HorizontalCacheLength;
                member.Setter = set_78_ItemsRepeater_HorizontalCacheLength;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "ItemTransitionProvider", "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");
                member.SetIsDependencyProperty();
                member.Getter = get_79_ItemsRepeater_ItemTransitionProvider;
                member.Setter = set_79_ItemsRepeater_ItemTransitionProvider;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "ItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_80_ItemsRepeater_ItemsSource;
                member.Setter = set_80_ItemsRepeater_ItemsSource;
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");
                member.Getter = get_81_ItemsRepeater_ItemsSourceView;
                member.SetIsReadOnly();
                break;

            case "Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");

                member = new XamlMember(this, "VerticalCacheLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_82_ItemsRepeater_VerticalCacheLength;
                member.Setter = set_82_ItemsRepeater_VerticalCacheLength;
                break;

            case "Syncfusion.UI.Xaml.Editors.ColorGrid.ColorShadesSpacing":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.ColorGrid");

                member = new XamlMember(this, "ColorShadesSpacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_83_ColorGrid_ColorShadesSpacing;
                member.Setter = set_83_ColorGrid_ColorShadesSpacing;
                break;

            case "Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout");

                member = new XamlMember(this, "IndexBasedLayoutOrientation", "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");
                member.Getter = get_84_Layout_IndexBasedLayoutOrientation;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.BrushTypeOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "BrushTypeOptions", "Syncfusion.UI.Xaml.Editors.BrushTypeOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_85_SfColorPicker_BrushTypeOptions;
                member.Setter = set_85_SfColorPicker_BrushTypeOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorEditorsVisibilityMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorEditorsVisibilityMode", "Syncfusion.UI.Xaml.Editors.ColorEditorsVisibilityMode");
                member.SetIsDependencyProperty();
                member.Getter = get_86_SfColorPicker_ColorEditorsVisibilityMode;
                member.Setter = set_86_SfColorPicker_ColorEditorsVisibilityMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.SelectedBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "SelectedBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_87_SfColorPicker_SelectedBrush;
                member.Setter = set_87_SfColorPicker_SelectedBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorSpectrumComponents":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorSpectrumComponents", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");
                member.SetIsDependencyProperty();
                member.Getter = get_88_SfColorPicker_ColorSpectrumComponents;
                member.Setter = set_88_SfColorPicker_ColorSpectrumComponents;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorSpectrumShape":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorSpectrumShape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");
                member.SetIsDependencyProperty();
                member.Getter = get_89_SfColorPicker_ColorSpectrumShape;
                member.Setter = set_89_SfColorPicker_ColorSpectrumShape;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorChannelOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorChannelOptions", "Syncfusion.UI.Xaml.Editors.ColorChannelOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_90_SfColorPicker_ColorChannelOptions;
                member.Setter = set_90_SfColorPicker_ColorChannelOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorChannelInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorChannelInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_91_SfColorPicker_ColorChannelInputOptions;
                member.Setter = set_91_SfColorPicker_ColorChannelInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.AlphaInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "AlphaInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_92_SfColorPicker_AlphaInputOptions;
                member.Setter = set_92_SfColorPicker_AlphaInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.AxisInputOption":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "AxisInputOption", "Syncfusion.UI.Xaml.Editors.AxisInputOption");
                member.SetIsDependencyProperty();
                member.Getter = get_93_SfColorPicker_AxisInputOption;
                member.Setter = set_93_SfColorPicker_AxisInputOption;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.ColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_94_SfColorPicker_ColorInfo;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfColorPicker.IsHexInputVisible":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfColorPicker");

                member = new XamlMember(this, "IsHexInputVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_95_SfColorPicker_IsHexInputVisible;
                member.Setter = set_95_SfColorPicker_IsHexInputVisible;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor.ColorSpectrumComponents":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor");

                member = new XamlMember(this, "ColorSpectrumComponents", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");
                member.SetIsDependencyProperty();
                member.Getter = get_96_SolidColorSpectrumEditor_ColorSpectrumComponents;
                member.Setter = set_96_SolidColorSpectrumEditor_ColorSpectrumComponents;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor.AlphaInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor");

                member = new XamlMember(this, "AlphaInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_97_SolidColorSpectrumEditor_AlphaInputOptions;
                member.Setter = set_97_SolidColorSpectrumEditor_AlphaInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor.ColorSpectrumShape":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor");

                member = new XamlMember(this, "ColorSpectrumShape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");
                member.SetIsDependencyProperty();
                member.Getter = get_98_SolidColorSpectrumEditor_ColorSpectrumShape;
                member.Setter = set_98_SolidColorSpectrumEditor_ColorSpectrumShape;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.SolidColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_99_SolidColorSpectrumEditor_ColorInfo;
                member.Setter = set_99_SolidColorSpectrumEditor_ColorInfo;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.IsHexInputVisible":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "IsHexInputVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_100_SolidColorChannelEditor_IsHexInputVisible;
                member.Setter = set_100_SolidColorChannelEditor_IsHexInputVisible;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.ColorChannelOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "ColorChannelOptions", "Syncfusion.UI.Xaml.Editors.ColorChannelOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_101_SolidColorChannelEditor_ColorChannelOptions;
                member.Setter = set_101_SolidColorChannelEditor_ColorChannelOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.ColorChannelInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "ColorChannelInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_102_SolidColorChannelEditor_ColorChannelInputOptions;
                member.Setter = set_102_SolidColorChannelEditor_ColorChannelInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.AlphaInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "AlphaInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_103_SolidColorChannelEditor_AlphaInputOptions;
                member.Setter = set_103_SolidColorChannelEditor_AlphaInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.ColorEditorsVisibilityMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "ColorEditorsVisibilityMode", "Syncfusion.UI.Xaml.Editors.ColorEditorsVisibilityMode");
                member.SetIsDependencyProperty();
                member.Getter = get_104_SolidColorChannelEditor_ColorEditorsVisibilityMode;
                member.Setter = set_104_SolidColorChannelEditor_ColorEditorsVisibilityMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.SolidColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_105_SolidColorChannelEditor_ColorInfo;
                member.Setter = set_105_SolidColorChannelEditor_ColorInfo;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.ColorSpectrumComponents":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "ColorSpectrumComponents", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");
                member.SetIsDependencyProperty();
                member.Getter = get_106_LinearGradientEditor_ColorSpectrumComponents;
                member.Setter = set_106_LinearGradientEditor_ColorSpectrumComponents;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.AlphaInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "AlphaInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_107_LinearGradientEditor_AlphaInputOptions;
                member.Setter = set_107_LinearGradientEditor_AlphaInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.AxisInputOption":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "AxisInputOption", "Syncfusion.UI.Xaml.Editors.AxisInputOption");
                member.SetIsDependencyProperty();
                member.Getter = get_108_LinearGradientEditor_AxisInputOption;
                member.Setter = set_108_LinearGradientEditor_AxisInputOption;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.ColorSpectrumShape":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "ColorSpectrumShape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");
                member.SetIsDependencyProperty();
                member.Getter = get_109_LinearGradientEditor_ColorSpectrumShape;
                member.Setter = set_109_LinearGradientEditor_ColorSpectrumShape;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.ColorChannelInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "ColorChannelInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_110_LinearGradientEditor_ColorChannelInputOptions;
                member.Setter = set_110_LinearGradientEditor_ColorChannelInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.LinearGradientInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_111_LinearGradientEditor_ColorInfo;
                member.Setter = set_111_LinearGradientEditor_ColorInfo;
                break;

            case "Syncfusion.UI.Xaml.Editors.LinearGradientEditor.ActiveStop":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.LinearGradientEditor");

                member = new XamlMember(this, "ActiveStop", "Syncfusion.UI.Xaml.Editors.ColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_112_LinearGradientEditor_ActiveStop;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.AlphaInputOptions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "AlphaInputOptions", "Syncfusion.UI.Xaml.Editors.ColorInputOptions");
                member.SetIsDependencyProperty();
                member.Getter = get_113_RadialGradientEditor_AlphaInputOptions;
                member.Setter = set_113_RadialGradientEditor_AlphaInputOptions;
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.AxisInputOption":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "AxisInputOption", "Syncfusion.UI.Xaml.Editors.AxisInputOption");
                member.SetIsDependencyProperty();
                member.Getter = get_114_RadialGradientEditor_AxisInputOption;
                member.Setter = set_114_RadialGradientEditor_AxisInputOption;
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.ColorSpectrumComponents":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "ColorSpectrumComponents", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");
                member.SetIsDependencyProperty();
                member.Getter = get_115_RadialGradientEditor_ColorSpectrumComponents;
                member.Setter = set_115_RadialGradientEditor_ColorSpectrumComponents;
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.ColorSpectrumShape":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "ColorSpectrumShape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");
                member.SetIsDependencyProperty();
                member.Getter = get_116_RadialGradientEditor_ColorSpectrumShape;
                member.Setter = set_116_RadialGradientEditor_ColorSpectrumShape;
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.RadialGradientInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_117_RadialGradientEditor_ColorInfo;
                member.Setter = set_117_RadialGradientEditor_ColorInfo;
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.ActiveStop":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "ActiveStop", "Syncfusion.UI.Xaml.Editors.SolidColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_118_RadialGradientEditor_ActiveStop;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.RadialGradientEditor.FractionFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.RadialGradientEditor");

                member = new XamlMember(this, "FractionFormat", "Windows.Globalization.NumberFormatting.DecimalFormatter");
                member.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                member.SetIsDependencyProperty();
                member.SetIsAttachable();
                member.Getter = get_119_RadialGradientEditor_FractionFormat;
                member.Setter = set_119_RadialGradientEditor_FractionFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBoxItem.HighlightBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBoxItem");

                member = new XamlMember(this, "HighlightBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_120_SfComboBoxItem_HighlightBorderBrush;
                member.Setter = set_120_SfComboBoxItem_HighlightBorderBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.Items":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "Items", "System.Collections.Generic.IList`1<Object>");
                member.Getter = get_121_SfComboBox_Items;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "IsEditable", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_122_SfComboBox_IsEditable;
                member.Setter = set_122_SfComboBox_IsEditable;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsTextSearchEnabled":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "IsTextSearchEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_123_SfComboBox_IsTextSearchEnabled;
                member.Setter = set_123_SfComboBox_IsTextSearchEnabled;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsFilteringEnabled":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "IsFilteringEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_124_SfComboBox_IsFilteringEnabled;
                member.Setter = set_124_SfComboBox_IsFilteringEnabled;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionChangeTrigger":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "SelectionChangeTrigger", "Syncfusion.UI.Xaml.Editors.ComboBoxSelectionChangeTrigger");
                member.SetIsDependencyProperty();
                member.Getter = get_125_SfComboBox_SelectionChangeTrigger;
                member.Setter = set_125_SfComboBox_SelectionChangeTrigger;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectedIndex":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "SelectedIndex", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_126_SfComboBox_SelectedIndex;
                member.Setter = set_126_SfComboBox_SelectedIndex;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.TextSearchMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "TextSearchMode", "Syncfusion.UI.Xaml.Editors.ComboBoxTextSearchMode");
                member.SetIsDependencyProperty();
                member.Getter = get_127_SfComboBox_TextSearchMode;
                member.Setter = set_127_SfComboBox_TextSearchMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionBoxItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "SelectionBoxItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_128_SfComboBox_SelectionBoxItemTemplate;
                member.Setter = set_128_SfComboBox_SelectionBoxItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.MultiSelectionDisplayMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "MultiSelectionDisplayMode", "Syncfusion.UI.Xaml.Editors.ComboBoxMultiSelectionDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_129_SfComboBox_MultiSelectionDisplayMode;
                member.Setter = set_129_SfComboBox_MultiSelectionDisplayMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "SelectionMode", "Syncfusion.UI.Xaml.Editors.ComboBoxSelectionMode");
                member.SetIsDependencyProperty();
                member.Getter = get_130_SfComboBox_SelectionMode;
                member.Setter = set_130_SfComboBox_SelectionMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.DelimiterText":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "DelimiterText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_131_SfComboBox_DelimiterText;
                member.Setter = set_131_SfComboBox_DelimiterText;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsMultiSelectCheckBoxEnabled":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "IsMultiSelectCheckBoxEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_132_SfComboBox_IsMultiSelectCheckBoxEnabled;
                member.Setter = set_132_SfComboBox_IsMultiSelectCheckBoxEnabled;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_133_SfComboBox_ItemContainerStyle;
                member.Setter = set_133_SfComboBox_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.ItemContainerStyleSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_134_SfComboBox_ItemContainerStyleSelector;
                member.Setter = set_134_SfComboBox_ItemContainerStyleSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.FilterBehavior":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "FilterBehavior", "Syncfusion.UI.Xaml.Editors.IComboBoxFilterBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_135_SfComboBox_FilterBehavior;
                member.Setter = set_135_SfComboBox_FilterBehavior;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.SearchBehavior":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "SearchBehavior", "Syncfusion.UI.Xaml.Editors.IComboBoxSearchBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_136_SfComboBox_SearchBehavior;
                member.Setter = set_136_SfComboBox_SearchBehavior;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.TextHighlightMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "TextHighlightMode", "Syncfusion.UI.Xaml.Editors.ComboBoxTextHighlightMode");
                member.SetIsDependencyProperty();
                member.Getter = get_137_SfComboBox_TextHighlightMode;
                member.Setter = set_137_SfComboBox_TextHighlightMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfComboBox.AutoAppendType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");

                member = new XamlMember(this, "AutoAppendType", "Syncfusion.UI.Xaml.Editors.ComboBoxAutoAppendType");
                member.SetIsDependencyProperty();
                member.Getter = get_138_SfComboBox_AutoAppendType;
                member.Setter = set_138_SfComboBox_AutoAppendType;
                break;

            case "Microsoft.UI.Xaml.Controls.AnimatedIcon.Source":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedIcon");

                member = new XamlMember(this, "Source", "Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2");
                member.SetIsDependencyProperty();
                member.Getter = get_139_AnimatedIcon_Source;
                member.Setter = set_139_AnimatedIcon_Source;
                break;

            case "Microsoft.UI.Xaml.Controls.AnimatedIcon.FallbackIconSource":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedIcon");

                member = new XamlMember(this, "FallbackIconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                member.SetIsDependencyProperty();
                member.Getter = get_140_AnimatedIcon_FallbackIconSource;
                member.Setter = set_140_AnimatedIcon_FallbackIconSource;
                break;

            case "Microsoft.UI.Xaml.Controls.AnimatedIcon.MirroredWhenRightToLeft":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedIcon");

                member = new XamlMember(this, "MirroredWhenRightToLeft", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_141_AnimatedIcon_MirroredWhenRightToLeft;
                member.Setter = set_141_AnimatedIcon_MirroredWhenRightToLeft;
                break;

            case "Microsoft.UI.Xaml.Controls.AnimatedIcon.State":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedIcon");

                member = new XamlMember(this, "State", "String");
                member.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                member.SetIsDependencyProperty();
                member.SetIsAttachable();
                member.Getter = get_142_AnimatedIcon_State;
                member.Setter = set_142_AnimatedIcon_State;
                break;

            case "Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedChevronDownSmallVisualSource.Markers":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedChevronDownSmallVisualSource");

                member = new XamlMember(this, "Markers", "System.Collections.Generic.IReadOnlyDictionary`2<String, Double>");
                member.Getter = get_143_AnimatedChevronDownSmallVisualSource_Markers;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.Content":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_144_SfDropDownBase_Content;
                member.Setter = set_144_SfDropDownBase_Content;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ItemHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ItemHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_145_SfDatePicker_ItemHeight;
                member.Setter = set_145_SfDatePicker_ItemHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownButtonTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "DropDownButtonTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_146_SfDropDownBase_DropDownButtonTemplate;
                member.Setter = set_146_SfDropDownBase_DropDownButtonTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_147_SfDropDownBase_ContentTemplate;
                member.Setter = set_147_SfDropDownBase_ContentTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.SelectedDate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "SelectedDate", "System.Nullable`1<System.DateTimeOffset>");
                member.SetIsDependencyProperty();
                member.Getter = get_148_SfDatePicker_SelectedDate;
                member.Setter = set_148_SfDatePicker_SelectedDate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.MinDate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "MinDate", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_149_SfDatePicker_MinDate;
                member.Setter = set_149_SfDatePicker_MinDate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.MaxDate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "MaxDate", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_150_SfDatePicker_MaxDate;
                member.Setter = set_150_SfDatePicker_MaxDate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.DisplayDateFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "DisplayDateFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_151_SfDatePicker_DisplayDateFormat;
                member.Setter = set_151_SfDatePicker_DisplayDateFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.DayFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "DayFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_152_SfDatePicker_DayFormat;
                member.Setter = set_152_SfDatePicker_DayFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.MonthFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "MonthFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_153_SfDatePicker_MonthFormat;
                member.Setter = set_153_SfDatePicker_MonthFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.YearFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "YearFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_154_SfDatePicker_YearFormat;
                member.Setter = set_154_SfDatePicker_YearFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.VisibleItemsCount":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "VisibleItemsCount", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_155_SfDatePicker_VisibleItemsCount;
                member.Setter = set_155_SfDatePicker_VisibleItemsCount;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ShowColumnHeaders":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ShowColumnHeaders", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_156_SfDatePicker_ShowColumnHeaders;
                member.Setter = set_156_SfDatePicker_ShowColumnHeaders;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_157_SfDatePicker_ItemWidth;
                member.Setter = set_157_SfDatePicker_ItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.MinItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "MinItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_158_SfDatePicker_MinItemWidth;
                member.Setter = set_158_SfDatePicker_MinItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.MaxItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "MaxItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_159_SfDatePicker_MaxItemWidth;
                member.Setter = set_159_SfDatePicker_MaxItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.DropDownHeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "DropDownHeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_160_SfDatePicker_DropDownHeaderTemplate;
                member.Setter = set_160_SfDatePicker_DropDownHeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.DropDownHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "DropDownHeader", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_161_SfDatePicker_DropDownHeader;
                member.Setter = set_161_SfDatePicker_DropDownHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ShowDropDownHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ShowDropDownHeader", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_162_SfDatePicker_ShowDropDownHeader;
                member.Setter = set_162_SfDatePicker_ShowDropDownHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_163_SfDatePicker_PlaceholderText;
                member.Setter = set_163_SfDatePicker_PlaceholderText;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_164_SfDatePicker_ItemTemplate;
                member.Setter = set_164_SfDatePicker_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_165_SfDatePicker_ItemContainerStyle;
                member.Setter = set_165_SfDatePicker_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_166_SfDatePicker_ItemTemplateSelector;
                member.Setter = set_166_SfDatePicker_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.BlackoutDates":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "BlackoutDates", "Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_167_SfDatePicker_BlackoutDates;
                member.Setter = set_167_SfDatePicker_BlackoutDates;
                break;

            case "System.DateTimeOffset.Date":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Date", "System.DateTime");
                member.Getter = get_168_DateTimeOffset_Date;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.DateTime":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "DateTime", "System.DateTime");
                member.Getter = get_169_DateTimeOffset_DateTime;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Day":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Day", "Int32");
                member.Getter = get_170_DateTimeOffset_Day;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.DayOfWeek":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "DayOfWeek", "System.DayOfWeek");
                member.Getter = get_171_DateTimeOffset_DayOfWeek;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.DayOfYear":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "DayOfYear", "Int32");
                member.Getter = get_172_DateTimeOffset_DayOfYear;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Hour":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Hour", "Int32");
                member.Getter = get_173_DateTimeOffset_Hour;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.LocalDateTime":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "LocalDateTime", "System.DateTime");
                member.Getter = get_174_DateTimeOffset_LocalDateTime;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Microsecond":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Microsecond", "Int32");
                member.Getter = get_175_DateTimeOffset_Microsecond;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Millisecond":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Millisecond", "Int32");
                member.Getter = get_176_DateTimeOffset_Millisecond;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Minute":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Minute", "Int32");
                member.Getter = get_177_DateTimeOffset_Minute;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Month":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Month", "Int32");
                member.Getter = get_178_DateTimeOffset_Month;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Nanosecond":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Nanosecond", "Int32");
                member.Getter = get_179_DateTimeOffset_Nanosecond;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Offset":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Offset", "TimeSpan");
                member.Getter = get_180_DateTimeOffset_Offset;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Second":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Second", "Int32");
                member.Getter = get_181_DateTimeOffset_Second;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Ticks":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Ticks", "Int64");
                member.Getter = get_182_DateTimeOffset_Ticks;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.TimeOfDay":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "TimeOfDay", "TimeSpan");
                member.Getter = get_183_DateTimeOffset_TimeOfDay;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.TotalOffsetMinutes":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "TotalOffsetMinutes", "Int32");
                member.Getter = get_184_DateTimeOffset_TotalOffsetMinutes;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.UtcDateTime":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "UtcDateTime", "System.DateTime");
                member.Getter = get_185_DateTimeOffset_UtcDateTime;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.UtcTicks":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "UtcTicks", "Int64");
                member.Getter = get_186_DateTimeOffset_UtcTicks;
                member.SetIsReadOnly();
                break;

            case "System.DateTimeOffset.Year":
                userType = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");

                member = new XamlMember(this, "Year", "Int32");
                member.Getter = get_187_DateTimeOffset_Year;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDatePicker.CalendarIdentifier":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDatePicker");

                member = new XamlMember(this, "CalendarIdentifier", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_188_SfDatePicker_CalendarIdentifier;
                member.Setter = set_188_SfDatePicker_CalendarIdentifier;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.AllowNull":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "AllowNull", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_189_DateTimePickerBase_AllowNull;
                member.Setter = set_189_DateTimePickerBase_AllowNull;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.EditMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "EditMode", "Syncfusion.UI.Xaml.Editors.DateTimeEditMode");
                member.SetIsDependencyProperty();
                member.Getter = get_190_DateTimePickerBase_EditMode;
                member.Setter = set_190_DateTimePickerBase_EditMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.ShowClearButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "ShowClearButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_191_DateTimePickerBase_ShowClearButton;
                member.Setter = set_191_DateTimePickerBase_ShowClearButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_192_DateTimePickerBase_Header;
                member.Setter = set_192_DateTimePickerBase_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_193_DateTimePickerBase_HeaderTemplate;
                member.Setter = set_193_DateTimePickerBase_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.Description":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");

                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_194_DateTimePickerBase_Description;
                member.Setter = set_194_DateTimePickerBase_Description;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "DropDownHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_195_SfDropDownBase_DropDownHeight;
                member.Setter = set_195_SfDropDownBase_DropDownHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "DropDownMode", "Syncfusion.UI.Xaml.Editors.DropDownMode");
                member.SetIsDependencyProperty();
                member.Getter = get_196_SfDropDownBase_DropDownMode;
                member.Setter = set_196_SfDropDownBase_DropDownMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownPlacement":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "DropDownPlacement", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_197_SfDropDownBase_DropDownPlacement;
                member.Setter = set_197_SfDropDownBase_DropDownPlacement;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.IsOpen":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_198_SfDropDownBase_IsOpen;
                member.Setter = set_198_SfDropDownBase_IsOpen;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ShowDropDownButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "ShowDropDownButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_199_SfDropDownBase_ShowDropDownButton;
                member.Setter = set_199_SfDropDownBase_ShowDropDownButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ShowSubmitButtons":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");

                member = new XamlMember(this, "ShowSubmitButtons", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_200_SfDropDownBase_ShowSubmitButtons;
                member.Setter = set_200_SfDropDownBase_ShowSubmitButtons;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.SelectedDateTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "SelectedDateTime", "System.Nullable`1<System.DateTimeOffset>");
                member.SetIsDependencyProperty();
                member.Getter = get_201_DateTimeSpinnerBase_SelectedDateTime;
                member.Setter = set_201_DateTimeSpinnerBase_SelectedDateTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.MinDateTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "MinDateTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_202_DateTimeSpinnerBase_MinDateTime;
                member.Setter = set_202_DateTimeSpinnerBase_MinDateTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.MaxDateTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "MaxDateTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_203_DateTimeSpinnerBase_MaxDateTime;
                member.Setter = set_203_DateTimeSpinnerBase_MaxDateTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.DisplayDateTimeFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "DisplayDateTimeFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_204_DateTimeSpinnerBase_DisplayDateTimeFormat;
                member.Setter = set_204_DateTimeSpinnerBase_DisplayDateTimeFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_205_DateTimeSpinnerBase_ItemTemplate;
                member.Setter = set_205_DateTimeSpinnerBase_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_206_DateTimeSpinnerBase_ItemContainerStyle;
                member.Setter = set_206_DateTimeSpinnerBase_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_207_DateTimeSpinnerBase_ItemTemplateSelector;
                member.Setter = set_207_DateTimeSpinnerBase_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.BlackoutDates":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "BlackoutDates", "Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_208_DateTimeSpinnerBase_BlackoutDates;
                member.Setter = set_208_DateTimeSpinnerBase_BlackoutDates;
                break;

            case "Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase.CalendarIdentifier":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase");

                member = new XamlMember(this, "CalendarIdentifier", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_209_DateTimeSpinnerBase_CalendarIdentifier;
                member.Setter = set_209_DateTimeSpinnerBase_CalendarIdentifier;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.Columns":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "Columns", "Syncfusion.UI.Xaml.Editors.SpinnerColumns");
                member.SetIsDependencyProperty();
                member.Getter = get_210_SpinnerView_Columns;
                member.Setter = set_210_SpinnerView_Columns;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "Header", "Object");
                member.Getter = get_211_SpinnerColumn_Header;
                member.Setter = set_211_SpinnerColumn_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_212_SpinnerColumn_HeaderTemplate;
                member.Setter = set_212_SpinnerColumn_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ShowHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ShowHeader", "Boolean");
                member.Getter = get_213_SpinnerColumn_ShowHeader;
                member.Setter = set_213_SpinnerColumn_ShowHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemsSource":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemsSource", "System.Collections.Generic.IEnumerable`1<Object>");
                member.Getter = get_214_SpinnerColumn_ItemsSource;
                member.Setter = set_214_SpinnerColumn_ItemsSource;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemWidth", "Double");
                member.Getter = get_215_SpinnerColumn_ItemWidth;
                member.Setter = set_215_SpinnerColumn_ItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.MinItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "MinItemWidth", "Double");
                member.Getter = get_216_SpinnerColumn_MinItemWidth;
                member.Setter = set_216_SpinnerColumn_MinItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.MaxItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "MaxItemWidth", "Double");
                member.Getter = get_217_SpinnerColumn_MaxItemWidth;
                member.Setter = set_217_SpinnerColumn_MaxItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemHeight", "Double");
                member.Getter = get_218_SpinnerColumn_ItemHeight;
                member.Setter = set_218_SpinnerColumn_ItemHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_219_SpinnerColumn_ItemTemplate;
                member.Setter = set_219_SpinnerColumn_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.Getter = get_220_SpinnerColumn_ItemTemplateSelector;
                member.Setter = set_220_SpinnerColumn_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemContainerStyleSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.Getter = get_221_SpinnerColumn_ItemContainerStyleSelector;
                member.Setter = set_221_SpinnerColumn_ItemContainerStyleSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.Getter = get_222_SpinnerColumn_ItemContainerStyle;
                member.Setter = set_222_SpinnerColumn_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.SelectedIndex":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "SelectedIndex", "Int32");
                member.Getter = get_223_SpinnerColumn_SelectedIndex;
                member.Setter = set_223_SpinnerColumn_SelectedIndex;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.ShouldLoop":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "ShouldLoop", "Boolean");
                member.Getter = get_224_SpinnerColumn_ShouldLoop;
                member.Setter = set_224_SpinnerColumn_ShouldLoop;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumn.SelectedItem":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumn");

                member = new XamlMember(this, "SelectedItem", "Object");
                member.Getter = get_225_SpinnerColumn_SelectedItem;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.VisibleItemsCount":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "VisibleItemsCount", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_226_SpinnerView_VisibleItemsCount;
                member.Setter = set_226_SpinnerView_VisibleItemsCount;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.ShowColumnHeaders":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "ShowColumnHeaders", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_227_SpinnerView_ShowColumnHeaders;
                member.Setter = set_227_SpinnerView_ShowColumnHeaders;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.ItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "ItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_228_SpinnerView_ItemWidth;
                member.Setter = set_228_SpinnerView_ItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.MinItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "MinItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_229_SpinnerView_MinItemWidth;
                member.Setter = set_229_SpinnerView_MinItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.MaxItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "MaxItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_230_SpinnerView_MaxItemWidth;
                member.Setter = set_230_SpinnerView_MaxItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.ItemHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "ItemHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_231_SpinnerView_ItemHeight;
                member.Setter = set_231_SpinnerView_ItemHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_232_SpinnerView_HeaderTemplate;
                member.Setter = set_232_SpinnerView_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_233_SpinnerView_Header;
                member.Setter = set_233_SpinnerView_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.ShowHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "ShowHeader", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_234_SpinnerView_ShowHeader;
                member.Setter = set_234_SpinnerView_ShowHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerView.SelectedItem":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerView");

                member = new XamlMember(this, "SelectedItem", "System.Collections.Generic.List`1<Object>");
                member.Getter = get_235_SpinnerView_SelectedItem;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.DropDownFlyoutPresenter.ShowSubmitButtons":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownFlyoutPresenter");

                member = new XamlMember(this, "ShowSubmitButtons", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_236_DropDownFlyoutPresenter_ShowSubmitButtons;
                member.Setter = set_236_DropDownFlyoutPresenter_ShowSubmitButtons;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette.Command":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette");

                member = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_237_SfDropDownColorPalette_Command;
                member.Setter = set_237_SfDropDownColorPalette_Command;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette.SelectedBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette");

                member = new XamlMember(this, "SelectedBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_238_SfDropDownColorPalette_SelectedBrush;
                member.Setter = set_238_SfDropDownColorPalette_SelectedBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker.Command":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker");

                member = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_239_SfDropDownColorPicker_Command;
                member.Setter = set_239_SfDropDownColorPicker_Command;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker.SelectedBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker");

                member = new XamlMember(this, "SelectedBrush", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_240_SfDropDownColorPicker_SelectedBrush;
                member.Setter = set_240_SfDropDownColorPicker_SelectedBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Mask":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Mask", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_241_SfMaskedTextBox_Mask;
                member.Setter = set_241_SfMaskedTextBox_Mask;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Culture":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Culture", "System.Globalization.CultureInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_242_SfMaskedTextBox_Culture;
                member.Setter = set_242_SfMaskedTextBox_Culture;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.PromptChar":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "PromptChar", "Char");
                member.SetIsDependencyProperty();
                member.Getter = get_243_SfMaskedTextBox_PromptChar;
                member.Setter = set_243_SfMaskedTextBox_PromptChar;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Value":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Value", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_244_SfMaskedTextBox_Value;
                member.Setter = set_244_SfMaskedTextBox_Value;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Text":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Text", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_245_SfMaskedTextBox_Text;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.MaskType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "MaskType", "Syncfusion.UI.Xaml.Editors.MaskedTextBoxMaskType");
                member.SetIsDependencyProperty();
                member.Getter = get_246_SfMaskedTextBox_MaskType;
                member.Setter = set_246_SfMaskedTextBox_MaskType;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.ValueMaskFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "ValueMaskFormat", "Syncfusion.UI.Xaml.Editors.MaskedTextBoxMaskFormat");
                member.SetIsDependencyProperty();
                member.Getter = get_247_SfMaskedTextBox_ValueMaskFormat;
                member.Setter = set_247_SfMaskedTextBox_ValueMaskFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_248_SfMaskedTextBox_Header;
                member.Setter = set_248_SfMaskedTextBox_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_249_SfMaskedTextBox_HeaderTemplate;
                member.Setter = set_249_SfMaskedTextBox_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.Description":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_250_SfMaskedTextBox_Description;
                member.Setter = set_250_SfMaskedTextBox_Description;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.ErrorType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "ErrorType", "Syncfusion.UI.Xaml.Editors.ErrorType");
                member.SetIsDependencyProperty();
                member.Getter = get_251_SfMaskedTextBox_ErrorType;
                member.Setter = set_251_SfMaskedTextBox_ErrorType;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.ErrorContent":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "ErrorContent", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_252_SfMaskedTextBox_ErrorContent;
                member.Setter = set_252_SfMaskedTextBox_ErrorContent;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.ErrorContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "ErrorContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_253_SfMaskedTextBox_ErrorContentTemplate;
                member.Setter = set_253_SfMaskedTextBox_ErrorContentTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.CustomErrorIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "CustomErrorIcon", "Microsoft.UI.Xaml.Media.ImageSource");
                member.SetIsDependencyProperty();
                member.Getter = get_254_SfMaskedTextBox_CustomErrorIcon;
                member.Setter = set_254_SfMaskedTextBox_CustomErrorIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfMaskedTextBox.CustomErrorBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfMaskedTextBox");

                member = new XamlMember(this, "CustomErrorBorderBrush", "Microsoft.UI.Xaml.Media.SolidColorBrush");
                member.SetIsDependencyProperty();
                member.Getter = get_255_SfMaskedTextBox_CustomErrorBorderBrush;
                member.Setter = set_255_SfMaskedTextBox_CustomErrorBorderBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.TextBoxExt.ErrorType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.TextBoxExt");

                member = new XamlMember(this, "ErrorType", "Syncfusion.UI.Xaml.Editors.ErrorType");
                member.SetIsDependencyProperty();
                member.Getter = get_256_TextBoxExt_ErrorType;
                member.Setter = set_256_TextBoxExt_ErrorType;
                break;

            case "Syncfusion.UI.Xaml.Editors.TextBoxExt.ErrorContent":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.TextBoxExt");

                member = new XamlMember(this, "ErrorContent", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_257_TextBoxExt_ErrorContent;
                member.Setter = set_257_TextBoxExt_ErrorContent;
                break;

            case "Syncfusion.UI.Xaml.Editors.TextBoxExt.CustomErrorIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.TextBoxExt");

                member = new XamlMember(this, "CustomErrorIcon", "Microsoft.UI.Xaml.Media.ImageSource");
                member.SetIsDependencyProperty();
                member.Getter = get_258_TextBoxExt_CustomErrorIcon;
                member.Setter = set_258_TextBoxExt_CustomErrorIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.TextBoxExt.ErrorContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.TextBoxExt");

                member = new XamlMember(this, "ErrorContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_259_TextBoxExt_ErrorContentTemplate;
                member.Setter = set_259_TextBoxExt_ErrorContentTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.TextBoxExt.CustomErrorBorderBrush":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.TextBoxExt");

                member = new XamlMember(this, "CustomErrorBorderBrush", "Microsoft.UI.Xaml.Media.SolidColorBrush");
                member.SetIsDependencyProperty();
                member.Getter = get_260_TextBoxExt_CustomErrorBorderBrush;
                member.Setter = set_260_TextBoxExt_CustomErrorBorderBrush;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Value":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Value", "System.Nullable`1<Double>");
                member.SetIsDependencyProperty();
                member.Getter = get_261_SfNumberBox_Value;
                member.Setter = set_261_SfNumberBox_Value;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Minimum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_262_SfNumberBox_Minimum;
                member.Setter = set_262_SfNumberBox_Minimum;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Culture":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Culture", "System.Globalization.CultureInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_263_SfNumberBox_Culture;
                member.Setter = set_263_SfNumberBox_Culture;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Maximum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_264_SfNumberBox_Maximum;
                member.Setter = set_264_SfNumberBox_Maximum;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "SmallChange", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_265_SfNumberBox_SmallChange;
                member.Setter = set_265_SfNumberBox_SmallChange;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "LargeChange", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_266_SfNumberBox_LargeChange;
                member.Setter = set_266_SfNumberBox_LargeChange;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.NumberFormatter":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "NumberFormatter", "Windows.Globalization.NumberFormatting.INumberFormatter");
                member.SetIsDependencyProperty();
                member.Getter = get_267_SfNumberBox_NumberFormatter;
                member.Setter = set_267_SfNumberBox_NumberFormatter;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.CustomFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "CustomFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_268_SfNumberBox_CustomFormat;
                member.Setter = set_268_SfNumberBox_CustomFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_269_SfNumberBox_PlaceholderText;
                member.Setter = set_269_SfNumberBox_PlaceholderText;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.AllowNull":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "AllowNull", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_270_SfNumberBox_AllowNull;
                member.Setter = set_270_SfNumberBox_AllowNull;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.IsEditable":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "IsEditable", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_271_SfNumberBox_IsEditable;
                member.Setter = set_271_SfNumberBox_IsEditable;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.ShowClearButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "ShowClearButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_272_SfNumberBox_ShowClearButton;
                member.Setter = set_272_SfNumberBox_ShowClearButton;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.TextBoxVisibility":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "TextBoxVisibility", "Microsoft.UI.Xaml.Visibility");
                member.SetIsDependencyProperty();
                member.Getter = get_273_SfNumberBox_TextBoxVisibility;
                member.Setter = set_273_SfNumberBox_TextBoxVisibility;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.UpDownPlacementMode":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "UpDownPlacementMode", "Syncfusion.UI.Xaml.Editors.NumberBoxUpDownPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_274_SfNumberBox_UpDownPlacementMode;
                member.Setter = set_274_SfNumberBox_UpDownPlacementMode;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.InputScope":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "InputScope", "Microsoft.UI.Xaml.Input.InputScope");
                member.SetIsDependencyProperty();
                member.Getter = get_275_SfNumberBox_InputScope;
                member.Setter = set_275_SfNumberBox_InputScope;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_276_SfNumberBox_Header;
                member.Setter = set_276_SfNumberBox_Header;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_277_SfNumberBox_HeaderTemplate;
                member.Setter = set_277_SfNumberBox_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfNumberBox.Description":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfNumberBox");

                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_278_SfNumberBox_Description;
                member.Setter = set_278_SfNumberBox_Description;
                break;

            case "Syncfusion.UI.Xaml.Editors.GradientStopsEditor.ColorInfo":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.GradientStopsEditor");

                member = new XamlMember(this, "ColorInfo", "Syncfusion.UI.Xaml.Editors.GradientInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_279_GradientStopsEditor_ColorInfo;
                member.Setter = set_279_GradientStopsEditor_ColorInfo;
                break;

            case "Syncfusion.UI.Xaml.Editors.GradientStopsEditor.ActiveStop":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.GradientStopsEditor");

                member = new XamlMember(this, "ActiveStop", "Syncfusion.UI.Xaml.Editors.SolidColorInfo");
                member.SetIsDependencyProperty();
                member.Getter = get_280_GradientStopsEditor_ActiveStop;
                member.Setter = set_280_GradientStopsEditor_ActiveStop;
                break;

            case "Syncfusion.UI.Xaml.Editors.GradientStopThumb.Offset":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.GradientStopThumb");

                member = new XamlMember(this, "Offset", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_281_GradientStopThumb_Offset;
                member.Setter = set_281_GradientStopThumb_Offset;
                break;

            case "Syncfusion.UI.Xaml.Editors.GradientStopThumb.Color":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.GradientStopThumb");

                member = new XamlMember(this, "Color", "Windows.UI.Color");
                member.SetIsDependencyProperty();
                member.Getter = get_282_GradientStopThumb_Color;
                member.Setter = set_282_GradientStopThumb_Color;
                break;

            case "Syncfusion.UI.Xaml.Editors.GradientStopThumb.IsSelected":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.GradientStopThumb");

                member = new XamlMember(this, "IsSelected", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_283_GradientStopThumb_IsSelected;
                member.Setter = set_283_GradientStopThumb_IsSelected;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Maximum":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Maximum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_284_NumberBox_Maximum;
                member.Setter = set_284_NumberBox_Maximum;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Minimum":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Minimum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_285_NumberBox_Minimum;
                member.Setter = set_285_NumberBox_Minimum;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Value":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Value", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_286_NumberBox_Value;
                member.Setter = set_286_NumberBox_Value;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.SmallChange":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "SmallChange", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_287_NumberBox_SmallChange;
                member.Setter = set_287_NumberBox_SmallChange;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.LargeChange":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "LargeChange", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_288_NumberBox_LargeChange;
                member.Setter = set_288_NumberBox_LargeChange;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.AcceptsExpression":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "AcceptsExpression", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_289_NumberBox_AcceptsExpression;
                member.Setter = set_289_NumberBox_AcceptsExpression;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Description":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_290_NumberBox_Description;
                member.Setter = set_290_NumberBox_Description;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Header":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_291_NumberBox_Header;
                member.Setter = set_291_NumberBox_Header;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_292_NumberBox_HeaderTemplate;
                member.Setter = set_292_NumberBox_HeaderTemplate;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.IsWrapEnabled":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "IsWrapEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_293_NumberBox_IsWrapEnabled;
                member.Setter = set_293_NumberBox_IsWrapEnabled;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.NumberFormatter":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "NumberFormatter", "Windows.Globalization.NumberFormatting.INumberFormatter2");
                member.SetIsDependencyProperty();
                member.Getter = get_294_NumberBox_NumberFormatter;
                member.Setter = set_294_NumberBox_NumberFormatter;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_295_NumberBox_PlaceholderText;
                member.Setter = set_295_NumberBox_PlaceholderText;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.PreventKeyboardDisplayOnProgrammaticFocus":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "PreventKeyboardDisplayOnProgrammaticFocus", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_296_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                member.Setter = set_296_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionFlyout":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "SelectionFlyout", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase");
                member.SetIsDependencyProperty();
                member.Getter = get_297_NumberBox_SelectionFlyout;
                member.Setter = set_297_NumberBox_SelectionFlyout;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.SelectionHighlightColor":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "SelectionHighlightColor", "Microsoft.UI.Xaml.Media.SolidColorBrush");
                member.SetIsDependencyProperty();
                member.Getter = get_298_NumberBox_SelectionHighlightColor;
                member.Setter = set_298_NumberBox_SelectionHighlightColor;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.SpinButtonPlacementMode":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "SpinButtonPlacementMode", "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_299_NumberBox_SpinButtonPlacementMode;
                member.Setter = set_299_NumberBox_SpinButtonPlacementMode;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.Text":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "Text", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_300_NumberBox_Text;
                member.Setter = set_300_NumberBox_Text;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.TextReadingOrder":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "TextReadingOrder", "Microsoft.UI.Xaml.TextReadingOrder");
                member.SetIsDependencyProperty();
                member.Getter = get_301_NumberBox_TextReadingOrder;
                member.Setter = set_301_NumberBox_TextReadingOrder;
                break;

            case "Microsoft.UI.Xaml.Controls.NumberBox.ValidationMode":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NumberBox");

                member = new XamlMember(this, "ValidationMode", "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode");
                member.SetIsDependencyProperty();
                member.Getter = get_302_NumberBox_ValidationMode;
                member.Setter = set_302_NumberBox_ValidationMode;
                break;

            case "Syncfusion.UI.Xaml.Core.EnumValuesExtension.Type":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.EnumValuesExtension");

                member = new XamlMember(this, "Type", "System.Type");
                member.Getter = get_303_EnumValuesExtension_Type;
                member.Setter = set_303_EnumValuesExtension_Type;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.Items":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "Items", "System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Editors.SfRatingItem>");
                member.Getter = get_304_SfRating_Items;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.Precision":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "Precision", "Syncfusion.UI.Xaml.Editors.RatingPrecision");
                member.SetIsDependencyProperty();
                member.Getter = get_305_SfRating_Precision;
                member.Setter = set_305_SfRating_Precision;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.Value":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "Value", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_306_SfRating_Value;
                member.Setter = set_306_SfRating_Value;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.ItemSize":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "ItemSize", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_307_SfRating_ItemSize;
                member.Setter = set_307_SfRating_ItemSize;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.IsReadOnly":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "IsReadOnly", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_308_SfRating_IsReadOnly;
                member.Setter = set_308_SfRating_IsReadOnly;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.RatedItemStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "RatedItemStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_309_SfRating_RatedItemStyle;
                member.Setter = set_309_SfRating_RatedItemStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.UnratedItemStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "UnratedItemStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_310_SfRating_UnratedItemStyle;
                member.Setter = set_310_SfRating_UnratedItemStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_311_SfRating_ItemTemplateSelector;
                member.Setter = set_311_SfRating_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.ItemsCount":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "ItemsCount", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_312_SfRating_ItemsCount;
                member.Setter = set_312_SfRating_ItemsCount;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.EnableToolTip":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "EnableToolTip", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_313_SfRating_EnableToolTip;
                member.Setter = set_313_SfRating_EnableToolTip;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.ToolTipFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "ToolTipFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_314_SfRating_ToolTipFormat;
                member.Setter = set_314_SfRating_ToolTipFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.Orientation":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                member.SetIsDependencyProperty();
                member.Getter = get_315_SfRating_Orientation;
                member.Setter = set_315_SfRating_Orientation;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.PlaceholderValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "PlaceholderValue", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_316_SfRating_PlaceholderValue;
                member.Setter = set_316_SfRating_PlaceholderValue;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfRating.IsClearEnabled":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfRating");

                member = new XamlMember(this, "IsClearEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_317_SfRating_IsClearEnabled;
                member.Setter = set_317_SfRating_IsClearEnabled;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Components":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "Components", "Microsoft.UI.Xaml.Controls.ColorSpectrumComponents");
                member.SetIsDependencyProperty();
                member.Getter = get_318_ColorSpectrum_Components;
                member.Setter = set_318_ColorSpectrum_Components;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Shape":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "Shape", "Microsoft.UI.Xaml.Controls.ColorSpectrumShape");
                member.SetIsDependencyProperty();
                member.Getter = get_319_ColorSpectrum_Shape;
                member.Setter = set_319_ColorSpectrum_Shape;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.Color":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "Color", "Windows.UI.Color");
                member.SetIsDependencyProperty();
                member.Getter = get_320_ColorSpectrum_Color;
                member.Setter = set_320_ColorSpectrum_Color;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.HsvColor":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "HsvColor", "System.Numerics.Vector4");
                member.SetIsDependencyProperty();
                member.Getter = get_321_ColorSpectrum_HsvColor;
                member.Setter = set_321_ColorSpectrum_HsvColor;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxHue":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MaxHue", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_322_ColorSpectrum_MaxHue;
                member.Setter = set_322_ColorSpectrum_MaxHue;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxSaturation":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MaxSaturation", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_323_ColorSpectrum_MaxSaturation;
                member.Setter = set_323_ColorSpectrum_MaxSaturation;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MaxValue":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MaxValue", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_324_ColorSpectrum_MaxValue;
                member.Setter = set_324_ColorSpectrum_MaxValue;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinHue":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MinHue", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_325_ColorSpectrum_MinHue;
                member.Setter = set_325_ColorSpectrum_MinHue;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinSaturation":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MinSaturation", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_326_ColorSpectrum_MinSaturation;
                member.Setter = set_326_ColorSpectrum_MinSaturation;
                break;

            case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum.MinValue":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum");

                member = new XamlMember(this, "MinValue", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_327_ColorSpectrum_MinValue;
                member.Setter = set_327_ColorSpectrum_MinValue;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumnView.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumnView");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_328_SpinnerColumnView_ItemTemplate;
                member.Setter = set_328_SpinnerColumnView_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumnView.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumnView");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_329_SpinnerColumnView_ItemContainerStyle;
                member.Setter = set_329_SpinnerColumnView_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SpinnerColumnView.Column":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SpinnerColumnView");

                member = new XamlMember(this, "Column", "Syncfusion.UI.Xaml.Editors.SpinnerColumn");
                member.SetIsDependencyProperty();
                member.Getter = get_330_SpinnerColumnView_Column;
                member.Setter = set_330_SpinnerColumnView_Column;
                break;

            case "Syncfusion.UI.Xaml.Editors.IconTemplateSelector.CriticalIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.IconTemplateSelector");

                member = new XamlMember(this, "CriticalIcon", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_331_IconTemplateSelector_CriticalIcon;
                member.Setter = set_331_IconTemplateSelector_CriticalIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.IconTemplateSelector.WarningIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.IconTemplateSelector");

                member = new XamlMember(this, "WarningIcon", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_332_IconTemplateSelector_WarningIcon;
                member.Setter = set_332_IconTemplateSelector_WarningIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.IconTemplateSelector.InformationIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.IconTemplateSelector");

                member = new XamlMember(this, "InformationIcon", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_333_IconTemplateSelector_InformationIcon;
                member.Setter = set_333_IconTemplateSelector_InformationIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.IconTemplateSelector.SuccessIcon":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.IconTemplateSelector");

                member = new XamlMember(this, "SuccessIcon", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_334_IconTemplateSelector_SuccessIcon;
                member.Setter = set_334_IconTemplateSelector_SuccessIcon;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemHeight":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ItemHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_335_SfTimePicker_ItemHeight;
                member.Setter = set_335_SfTimePicker_ItemHeight;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.SelectedTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "SelectedTime", "System.Nullable`1<System.DateTimeOffset>");
                member.SetIsDependencyProperty();
                member.Getter = get_336_SfTimePicker_SelectedTime;
                member.Setter = set_336_SfTimePicker_SelectedTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MinTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "MinTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_337_SfTimePicker_MinTime;
                member.Setter = set_337_SfTimePicker_MinTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MaxTime":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "MaxTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_338_SfTimePicker_MaxTime;
                member.Setter = set_338_SfTimePicker_MaxTime;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DisplayTimeFormat":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "DisplayTimeFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_339_SfTimePicker_DisplayTimeFormat;
                member.Setter = set_339_SfTimePicker_DisplayTimeFormat;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.VisibleItemsCount":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "VisibleItemsCount", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_340_SfTimePicker_VisibleItemsCount;
                member.Setter = set_340_SfTimePicker_VisibleItemsCount;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ShowColumnHeaders":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ShowColumnHeaders", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_341_SfTimePicker_ShowColumnHeaders;
                member.Setter = set_341_SfTimePicker_ShowColumnHeaders;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_342_SfTimePicker_ItemWidth;
                member.Setter = set_342_SfTimePicker_ItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MinItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "MinItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_343_SfTimePicker_MinItemWidth;
                member.Setter = set_343_SfTimePicker_MinItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MaxItemWidth":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "MaxItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_344_SfTimePicker_MaxItemWidth;
                member.Setter = set_344_SfTimePicker_MaxItemWidth;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DropDownHeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "DropDownHeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_345_SfTimePicker_DropDownHeaderTemplate;
                member.Setter = set_345_SfTimePicker_DropDownHeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DropDownHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "DropDownHeader", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_346_SfTimePicker_DropDownHeader;
                member.Setter = set_346_SfTimePicker_DropDownHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ShowDropDownHeader":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ShowDropDownHeader", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_347_SfTimePicker_ShowDropDownHeader;
                member.Setter = set_347_SfTimePicker_ShowDropDownHeader;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.PlaceholderText":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_348_SfTimePicker_PlaceholderText;
                member.Setter = set_348_SfTimePicker_PlaceholderText;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_349_SfTimePicker_ItemTemplate;
                member.Setter = set_349_SfTimePicker_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_350_SfTimePicker_ItemContainerStyle;
                member.Setter = set_350_SfTimePicker_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_351_SfTimePicker_ItemTemplateSelector;
                member.Setter = set_351_SfTimePicker_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.BlackoutTimes":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "BlackoutTimes", "Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_352_SfTimePicker_BlackoutTimes;
                member.Setter = set_352_SfTimePicker_BlackoutTimes;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ClockIdentifier":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");

                member = new XamlMember(this, "ClockIdentifier", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_353_SfTimePicker_ClockIdentifier;
                member.Setter = set_353_SfTimePicker_ClockIdentifier;
                break;

            case "Syncfusion.UI.Xaml.Editors.SelectedSegmentBorder.HasShadow":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SelectedSegmentBorder");

                member = new XamlMember(this, "HasShadow", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_354_SelectedSegmentBorder_HasShadow;
                member.Setter = set_354_SelectedSegmentBorder_HasShadow;
                break;

            case "Syncfusion.UI.Xaml.Editors.SelectedSegmentBorder.ShadowColor":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SelectedSegmentBorder");

                member = new XamlMember(this, "ShadowColor", "Windows.UI.Color");
                member.SetIsDependencyProperty();
                member.Getter = get_355_SelectedSegmentBorder_ShadowColor;
                member.Setter = set_355_SelectedSegmentBorder_ShadowColor;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemsSource":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemsSource", "System.Collections.Generic.IList`1<Object>");
                member.SetIsDependencyProperty();
                member.Getter = get_356_SfSegmentedControl_ItemsSource;
                member.Setter = set_356_SfSegmentedControl_ItemsSource;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemContainerStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_357_SfSegmentedControl_ItemContainerStyle;
                member.Setter = set_357_SfSegmentedControl_ItemContainerStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemContainerStyleSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_358_SfSegmentedControl_ItemContainerStyleSelector;
                member.Setter = set_358_SfSegmentedControl_ItemContainerStyleSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_359_SfSegmentedControl_ItemTemplate;
                member.Setter = set_359_SfSegmentedControl_ItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_360_SfSegmentedControl_ItemTemplateSelector;
                member.Setter = set_360_SfSegmentedControl_ItemTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.DisplayMemberPath":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "DisplayMemberPath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_361_SfSegmentedControl_DisplayMemberPath;
                member.Setter = set_361_SfSegmentedControl_DisplayMemberPath;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.SelectedIndex":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "SelectedIndex", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_362_SfSegmentedControl_SelectedIndex;
                member.Setter = set_362_SfSegmentedControl_SelectedIndex;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.SelectedItem":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "SelectedItem", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_363_SfSegmentedControl_SelectedItem;
                member.Setter = set_363_SfSegmentedControl_SelectedItem;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.ItemBorderThickness":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "ItemBorderThickness", "Microsoft.UI.Xaml.Thickness");
                member.SetIsDependencyProperty();
                member.Getter = get_364_SfSegmentedControl_ItemBorderThickness;
                member.Setter = set_364_SfSegmentedControl_ItemBorderThickness;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.SelectedSegmentStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "SelectedSegmentStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_365_SfSegmentedControl_SelectedSegmentStyle;
                member.Setter = set_365_SfSegmentedControl_SelectedSegmentStyle;
                break;

            case "Syncfusion.UI.Xaml.Editors.SfSegmentedControl.SelectionAnimationType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfSegmentedControl");

                member = new XamlMember(this, "SelectionAnimationType", "Syncfusion.UI.Xaml.Editors.SegmentSelectionAnimationType");
                member.SetIsDependencyProperty();
                member.Getter = get_366_SfSegmentedControl_SelectionAnimationType;
                member.Setter = set_366_SfSegmentedControl_SelectionAnimationType;
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                member.Getter = get_367_TreeViewNode_Children;
                member.SetIsReadOnly();
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_368_TreeViewNode_Content;
                member.Setter = set_368_TreeViewNode_Content;
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "Depth", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_369_TreeViewNode_Depth;
                member.SetIsReadOnly();
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "HasChildren", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_370_TreeViewNode_HasChildren;
                member.SetIsReadOnly();
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "HasUnrealizedChildren", "Boolean");
                member.Getter = get_371_TreeViewNode_HasUnrealizedChildren;
                member.Setter = set_371_TreeViewNode_HasUnrealizedChildren;
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "IsExpanded", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_372_TreeViewNode_IsExpanded;
                member.Setter = set_372_TreeViewNode_IsExpanded;
                break;

            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                userType = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");

                member = new XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                member.Getter = get_373_TreeViewNode_Parent;
                member.SetIsReadOnly();
                break;

            case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.TrueValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");

                member = new XamlMember(this, "TrueValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_374_DoubleToObjectConverter_TrueValue;
                member.Setter = set_374_DoubleToObjectConverter_TrueValue;
                break;

            case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.FalseValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");

                member = new XamlMember(this, "FalseValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_375_DoubleToObjectConverter_FalseValue;
                member.Setter = set_375_DoubleToObjectConverter_FalseValue;
                break;

            case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.NullValue":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");

                member = new XamlMember(this, "NullValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_376_DoubleToObjectConverter_NullValue;
                member.Setter = set_376_DoubleToObjectConverter_NullValue;
                break;

            case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.GreaterThan":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");

                member = new XamlMember(this, "GreaterThan", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_377_DoubleToObjectConverter_GreaterThan;
                member.Setter = set_377_DoubleToObjectConverter_GreaterThan;
                break;

            case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.LessThan":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");

                member = new XamlMember(this, "LessThan", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_378_DoubleToObjectConverter_LessThan;
                member.Setter = set_378_DoubleToObjectConverter_LessThan;
                break;

            }
            return member;
        }
    }
}

#pragma warning restore 1591
