#pragma warning disable 1591
#pragma warning disable 0169
#pragma warning disable 0649

namespace Astral.WinUI.Astral_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember member = null;
            switch (longMemberName)
            {

                case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                member = new XamlMember(this, "UseCompactResources", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_0_XamlControlsResources_UseCompactResources;
                            member.Setter = set_0_XamlControlsResources_UseCompactResources;

                break;
                case "CommunityToolkit.WinUI.Converters.BoolToObjectConverter.FalseValue":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Converters.BoolToObjectConverter");
                member = new XamlMember(this, "FalseValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_1_BoolToObjectConverter_FalseValue;
                            member.Setter = set_1_BoolToObjectConverter_FalseValue;

                break;
                case "CommunityToolkit.WinUI.Converters.BoolToObjectConverter.TrueValue":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Converters.BoolToObjectConverter");
                member = new XamlMember(this, "TrueValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_2_BoolToObjectConverter_TrueValue;
                            member.Setter = set_2_BoolToObjectConverter_TrueValue;

                break;
                case "WinUIEx.WindowEx.WindowContent":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "WindowContent", "Object");
                member.Getter = get_3_WindowEx_WindowContent;
                            member.Setter = set_3_WindowEx_WindowContent;
                break;
                case "WinUIEx.WindowEx.IsShownInSwitchers":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsShownInSwitchers", "Boolean");
                member.Getter = get_4_WindowEx_IsShownInSwitchers;
                            member.Setter = set_4_WindowEx_IsShownInSwitchers;
                break;
                case "WinUIEx.WindowEx.IsAlwaysOnTop":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsAlwaysOnTop", "Boolean");
                member.Getter = get_5_WindowEx_IsAlwaysOnTop;
                            member.Setter = set_5_WindowEx_IsAlwaysOnTop;
                break;
                case "WinUIEx.WindowEx.Width":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "Width", "Double");
                member.Getter = get_6_WindowEx_Width;
                            member.Setter = set_6_WindowEx_Width;
                break;
                case "WinUIEx.WindowEx.Height":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "Height", "Double");
                member.Getter = get_7_WindowEx_Height;
                            member.Setter = set_7_WindowEx_Height;
                break;
                case "WinUIEx.WindowEx.IsResizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsResizable", "Boolean");
                member.Getter = get_8_WindowEx_IsResizable;
                            member.Setter = set_8_WindowEx_IsResizable;
                break;
                case "WinUIEx.WindowEx.IsMaximizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsMaximizable", "Boolean");
                member.Getter = get_9_WindowEx_IsMaximizable;
                            member.Setter = set_9_WindowEx_IsMaximizable;
                break;
                case "WinUIEx.WindowEx.IsMinimizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsMinimizable", "Boolean");
                member.Getter = get_10_WindowEx_IsMinimizable;
                            member.Setter = set_10_WindowEx_IsMinimizable;
                break;
                case "WinUIEx.WindowEx.IsTitleBarVisible":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsTitleBarVisible", "Boolean");
                member.Getter = get_11_WindowEx_IsTitleBarVisible;
                            member.Setter = set_11_WindowEx_IsTitleBarVisible;
                break;
                case "WinUIEx.WindowEx.Title":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "Title", "String");
                member.Getter = get_12_WindowEx_Title;
                            member.Setter = set_12_WindowEx_Title;
                break;
                case "WinUIEx.WindowEx.AppWindow":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "AppWindow", "Microsoft.UI.Windowing.AppWindow");
                member.Getter = get_13_WindowEx_AppWindow;
                member.SetIsReadOnly();

                break;
                case "WinUIEx.WindowEx.TaskBarIcon":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "TaskBarIcon", "WinUIEx.Icon");
                member.Getter = get_14_WindowEx_TaskBarIcon;
                            member.Setter = set_14_WindowEx_TaskBarIcon;
                break;
                case "WinUIEx.WindowEx.PersistenceId":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "PersistenceId", "String");
                member.Getter = get_15_WindowEx_PersistenceId;
                            member.Setter = set_15_WindowEx_PersistenceId;
                break;
                case "WinUIEx.WindowEx.IsVisibleInTray":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "IsVisibleInTray", "Boolean");
                member.Getter = get_16_WindowEx_IsVisibleInTray;
                            member.Setter = set_16_WindowEx_IsVisibleInTray;
                break;
                case "WinUIEx.WindowEx.WindowState":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "WindowState", "WinUIEx.WindowState");
                member.Getter = get_17_WindowEx_WindowState;
                            member.Setter = set_17_WindowEx_WindowState;
                break;
                case "WinUIEx.WindowEx.Presenter":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "Presenter", "Microsoft.UI.Windowing.AppWindowPresenter");
                member.Getter = get_18_WindowEx_Presenter;
                member.SetIsReadOnly();

                break;
                case "WinUIEx.WindowEx.PresenterKind":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "PresenterKind", "Microsoft.UI.Windowing.AppWindowPresenterKind");
                member.Getter = get_19_WindowEx_PresenterKind;
                            member.Setter = set_19_WindowEx_PresenterKind;
                break;
                case "WinUIEx.WindowEx.MinWidth":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "MinWidth", "Double");
                member.Getter = get_20_WindowEx_MinWidth;
                            member.Setter = set_20_WindowEx_MinWidth;
                break;
                case "WinUIEx.WindowEx.MinHeight":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "MinHeight", "Double");
                member.Getter = get_21_WindowEx_MinHeight;
                            member.Setter = set_21_WindowEx_MinHeight;
                break;
                case "WinUIEx.WindowEx.MaxWidth":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "MaxWidth", "Double");
                member.Getter = get_22_WindowEx_MaxWidth;
                            member.Setter = set_22_WindowEx_MaxWidth;
                break;
                case "WinUIEx.WindowEx.MaxHeight":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "MaxHeight", "Double");
                member.Getter = get_23_WindowEx_MaxHeight;
                            member.Setter = set_23_WindowEx_MaxHeight;
                break;
                case "WinUIEx.WindowEx.Backdrop":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                member = new XamlMember(this, "Backdrop", "WinUIEx.SystemBackdrop");
                member.Getter = get_24_WindowEx_Backdrop;
                            member.Setter = set_24_WindowEx_Backdrop;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "CompactModeThresholdWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_25_NavigationView_CompactModeThresholdWidth;
                            member.Setter = set_25_NavigationView_CompactModeThresholdWidth;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_26_NavigationView_Header;
                            member.Setter = set_26_NavigationView_Header;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                member.SetIsDependencyProperty();
                member.Getter = get_27_NavigationView_IsBackButtonVisible;
                            member.Setter = set_27_NavigationView_IsBackButtonVisible;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsBackEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_28_NavigationView_IsBackEnabled;
                            member.Setter = set_28_NavigationView_IsBackEnabled;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsPaneOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_29_NavigationView_IsPaneOpen;
                            member.Setter = set_29_NavigationView_IsPaneOpen;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsSettingsVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_30_NavigationView_IsSettingsVisible;
                            member.Setter = set_30_NavigationView_IsSettingsVisible;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_31_NavigationView_IsTitleBarAutoPaddingEnabled;
                            member.Setter = set_31_NavigationView_IsTitleBarAutoPaddingEnabled;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "OpenPaneLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_32_NavigationView_OpenPaneLength;
                            member.Setter = set_32_NavigationView_OpenPaneLength;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_33_NavigationView_PaneDisplayMode;
                            member.Setter = set_33_NavigationView_PaneDisplayMode;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_34_NavigationView_HeaderTemplate;
                            member.Setter = set_34_NavigationView_HeaderTemplate;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                member.SetIsDependencyProperty();
                member.Getter = get_35_NavigationView_MenuItems;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_36_NavigationView_PaneFooter;
                            member.Setter = set_36_NavigationView_PaneFooter;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "AlwaysShowHeader", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_37_NavigationView_AlwaysShowHeader;
                            member.Setter = set_37_NavigationView_AlwaysShowHeader;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                member.SetIsDependencyProperty();
                member.Getter = get_38_NavigationView_AutoSuggestBox;
                            member.Setter = set_38_NavigationView_AutoSuggestBox;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "CompactPaneLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_39_NavigationView_CompactPaneLength;
                            member.Setter = set_39_NavigationView_CompactPaneLength;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_40_NavigationView_ContentOverlay;
                            member.Setter = set_40_NavigationView_ContentOverlay;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_41_NavigationView_DisplayMode;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_42_NavigationView_ExpandedModeThresholdWidth;
                            member.Setter = set_42_NavigationView_ExpandedModeThresholdWidth;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                member.SetIsDependencyProperty();
                member.Getter = get_43_NavigationView_FooterMenuItems;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "FooterMenuItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_44_NavigationView_FooterMenuItemsSource;
                            member.Setter = set_44_NavigationView_FooterMenuItemsSource;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_45_NavigationView_IsPaneToggleButtonVisible;
                            member.Setter = set_45_NavigationView_IsPaneToggleButtonVisible;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "IsPaneVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_46_NavigationView_IsPaneVisible;
                            member.Setter = set_46_NavigationView_IsPaneVisible;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_47_NavigationView_MenuItemContainerStyle;
                            member.Setter = set_47_NavigationView_MenuItemContainerStyle;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_48_NavigationView_MenuItemContainerStyleSelector;
                            member.Setter = set_48_NavigationView_MenuItemContainerStyleSelector;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_49_NavigationView_MenuItemTemplate;
                            member.Setter = set_49_NavigationView_MenuItemTemplate;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_50_NavigationView_MenuItemTemplateSelector;
                            member.Setter = set_50_NavigationView_MenuItemTemplateSelector;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "MenuItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_51_NavigationView_MenuItemsSource;
                            member.Setter = set_51_NavigationView_MenuItemsSource;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                member.SetIsDependencyProperty();
                member.Getter = get_52_NavigationView_OverflowLabelMode;
                            member.Setter = set_52_NavigationView_OverflowLabelMode;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_53_NavigationView_PaneCustomContent;
                            member.Setter = set_53_NavigationView_PaneCustomContent;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_54_NavigationView_PaneHeader;
                            member.Setter = set_54_NavigationView_PaneHeader;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneTitle", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_55_NavigationView_PaneTitle;
                            member.Setter = set_55_NavigationView_PaneTitle;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_56_NavigationView_PaneToggleButtonStyle;
                            member.Setter = set_56_NavigationView_PaneToggleButtonStyle;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "SelectedItem", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_57_NavigationView_SelectedItem;
                            member.Setter = set_57_NavigationView_SelectedItem;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                member.SetIsDependencyProperty();
                member.Getter = get_58_NavigationView_SelectionFollowsFocus;
                            member.Setter = set_58_NavigationView_SelectionFollowsFocus;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "SettingsItem", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_59_NavigationView_SettingsItem;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                member.SetIsDependencyProperty();
                member.Getter = get_60_NavigationView_ShoulderNavigationEnabled;
                            member.Setter = set_60_NavigationView_ShoulderNavigationEnabled;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                member = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                member.SetIsDependencyProperty();
                member.Getter = get_61_NavigationView_TemplateSettings;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "IsIndeterminate", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_62_ProgressRing_IsIndeterminate;
                            member.Setter = set_62_ProgressRing_IsIndeterminate;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "IsActive", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_63_ProgressRing_IsActive;
                            member.Setter = set_63_ProgressRing_IsActive;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "Maximum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_64_ProgressRing_Maximum;
                            member.Setter = set_64_ProgressRing_Maximum;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "Minimum", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_65_ProgressRing_Minimum;
                            member.Setter = set_65_ProgressRing_Minimum;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                member.Getter = get_66_ProgressRing_TemplateSettings;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                member = new XamlMember(this, "Value", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_67_ProgressRing_Value;
                            member.Setter = set_67_ProgressRing_Value;
                break;
                case "Astral.WinUI.Views.TrayIconView.IsWindowVisible":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.TrayIconView");
                member = new XamlMember(this, "IsWindowVisible", "Boolean");
                member.Getter = get_68_TrayIconView_IsWindowVisible;
                            member.Setter = set_68_TrayIconView_IsWindowVisible;
                break;
                case "Astral.WinUI.Views.TrayIconView.ShowHideWindowCommand":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.TrayIconView");
                member = new XamlMember(this, "ShowHideWindowCommand", "CommunityToolkit.Mvvm.Input.IRelayCommand");
                member.Getter = get_69_TrayIconView_ShowHideWindowCommand;
                member.SetIsReadOnly();

                break;
                case "Astral.WinUI.Views.TrayIconView.ToggleMiniWindowCommand":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.TrayIconView");
                member = new XamlMember(this, "ToggleMiniWindowCommand", "CommunityToolkit.Mvvm.Input.IRelayCommand");
                member.Getter = get_70_TrayIconView_ToggleMiniWindowCommand;
                member.SetIsReadOnly();

                break;
                case "Astral.WinUI.Views.TrayIconView.ExitApplicationCommand":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.TrayIconView");
                member = new XamlMember(this, "ExitApplicationCommand", "CommunityToolkit.Mvvm.Input.IAsyncRelayCommand");
                member.Getter = get_71_TrayIconView_ExitApplicationCommand;
                member.SetIsReadOnly();

                break;
                case "Astral.WinUI.Views.TrayIconView.ShowCalCommand":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.TrayIconView");
                member = new XamlMember(this, "ShowCalCommand", "CommunityToolkit.Mvvm.Input.IRelayCommand");
                member.Getter = get_72_TrayIconView_ShowCalCommand;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Content":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_73_InfoBar_Content;
                            member.Setter = set_73_InfoBar_Content;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.ActionButton":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "ActionButton", "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase");
                member.SetIsDependencyProperty();
                member.Getter = get_74_InfoBar_ActionButton;
                            member.Setter = set_74_InfoBar_ActionButton;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommand":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "CloseButtonCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_75_InfoBar_CloseButtonCommand;
                            member.Setter = set_75_InfoBar_CloseButtonCommand;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "CloseButtonCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_76_InfoBar_CloseButtonCommandParameter;
                            member.Setter = set_76_InfoBar_CloseButtonCommandParameter;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.CloseButtonStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "CloseButtonStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_77_InfoBar_CloseButtonStyle;
                            member.Setter = set_77_InfoBar_CloseButtonStyle;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.ContentTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_78_InfoBar_ContentTemplate;
                            member.Setter = set_78_InfoBar_ContentTemplate;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IconSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                member.SetIsDependencyProperty();
                member.Getter = get_79_InfoBar_IconSource;
                            member.Setter = set_79_InfoBar_IconSource;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsClosable":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "IsClosable", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_80_InfoBar_IsClosable;
                            member.Setter = set_80_InfoBar_IsClosable;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsIconVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "IsIconVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_81_InfoBar_IsIconVisible;
                            member.Setter = set_81_InfoBar_IsIconVisible;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_82_InfoBar_IsOpen;
                            member.Setter = set_82_InfoBar_IsOpen;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Message":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "Message", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_83_InfoBar_Message;
                            member.Setter = set_83_InfoBar_Message;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Severity":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "Severity", "Microsoft.UI.Xaml.Controls.InfoBarSeverity");
                member.SetIsDependencyProperty();
                member.Getter = get_84_InfoBar_Severity;
                            member.Setter = set_84_InfoBar_Severity;
                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings");
                member.SetIsDependencyProperty();
                member.Getter = get_85_InfoBar_TemplateSettings;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.InfoBar.Title":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.InfoBar");
                member = new XamlMember(this, "Title", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_86_InfoBar_Title;
                            member.Setter = set_86_InfoBar_Title;
                break;
                case "Microsoft.Xaml.Interactivity.Interaction.Behaviors":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Interaction");
                member = new XamlMember(this, "Behaviors", "Microsoft.Xaml.Interactivity.BehaviorCollection");
                member.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                member.SetIsAttachable();
                member.Getter = get_87_Interaction_Behaviors;
                            member.Setter = set_87_Interaction_Behaviors;
                break;
                case "Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.InfoBar>.AssociatedObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.InfoBar>");
                member = new XamlMember(this, "AssociatedObject", "Microsoft.UI.Xaml.Controls.InfoBar");
                member.Getter = get_88_Behavior_AssociatedObject;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Thickness.Left":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                member = new XamlMember(this, "Left", "Double");
                member.Getter = get_89_Thickness_Left;
                            member.Setter = set_89_Thickness_Left;
                break;
                case "Microsoft.UI.Xaml.Thickness.Top":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                member = new XamlMember(this, "Top", "Double");
                member.Getter = get_90_Thickness_Top;
                            member.Setter = set_90_Thickness_Top;
                break;
                case "Microsoft.UI.Xaml.Thickness.Right":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                member = new XamlMember(this, "Right", "Double");
                member.Getter = get_91_Thickness_Right;
                            member.Setter = set_91_Thickness_Right;
                break;
                case "Microsoft.UI.Xaml.Thickness.Bottom":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                member = new XamlMember(this, "Bottom", "Double");
                member.Getter = get_92_Thickness_Bottom;
                            member.Setter = set_92_Thickness_Bottom;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                member.SetIsDependencyProperty();
                member.Getter = get_93_NavigationViewItem_Icon;
                            member.Setter = set_93_NavigationViewItem_Icon;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "CompactPaneLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_94_NavigationViewItem_CompactPaneLength;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "HasUnrealizedChildren", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_95_NavigationViewItem_HasUnrealizedChildren;
                            member.Setter = set_95_NavigationViewItem_HasUnrealizedChildren;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "InfoBadge", "Microsoft.UI.Xaml.Controls.InfoBadge");
                member.SetIsDependencyProperty();
                member.Getter = get_96_NavigationViewItem_InfoBadge;
                            member.Setter = set_96_NavigationViewItem_InfoBadge;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "IsChildSelected", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_97_NavigationViewItem_IsChildSelected;
                            member.Setter = set_97_NavigationViewItem_IsChildSelected;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "IsExpanded", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_98_NavigationViewItem_IsExpanded;
                            member.Setter = set_98_NavigationViewItem_IsExpanded;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                member.SetIsDependencyProperty();
                member.Getter = get_99_NavigationViewItem_MenuItems;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "MenuItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_100_NavigationViewItem_MenuItemsSource;
                            member.Setter = set_100_NavigationViewItem_MenuItemsSource;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                member = new XamlMember(this, "SelectsOnInvoked", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_101_NavigationViewItem_SelectsOnInvoked;
                            member.Setter = set_101_NavigationViewItem_SelectsOnInvoked;
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase");
                member = new XamlMember(this, "IsSelected", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_102_NavigationViewItemBase_IsSelected;
                            member.Setter = set_102_NavigationViewItemBase_IsSelected;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                member = new XamlMember(this, "IsIndeterminate", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_103_ProgressBar_IsIndeterminate;
                            member.Setter = set_103_ProgressBar_IsIndeterminate;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                member = new XamlMember(this, "ShowError", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_104_ProgressBar_ShowError;
                            member.Setter = set_104_ProgressBar_ShowError;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                member = new XamlMember(this, "ShowPaused", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_105_ProgressBar_ShowPaused;
                            member.Setter = set_105_ProgressBar_ShowPaused;
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                member = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                member.Getter = get_106_ProgressBar_TemplateSettings;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ImageIcon.Source":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ImageIcon");
                member = new XamlMember(this, "Source", "Microsoft.UI.Xaml.Media.ImageSource");
                member.SetIsDependencyProperty();
                member.Getter = get_107_ImageIcon_Source;
                            member.Setter = set_107_ImageIcon_Source;
                break;
                case "Microsoft.Xaml.Interactivity.Trigger.Actions":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Trigger");
                member = new XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_108_Trigger_Actions;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Xaml.Interactivity.EventTriggerBehavior.EventName":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.EventTriggerBehavior");
                member = new XamlMember(this, "EventName", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_109_EventTriggerBehavior_EventName;
                            member.Setter = set_109_EventTriggerBehavior_EventName;
                break;
                case "Microsoft.Xaml.Interactivity.EventTriggerBehavior.SourceObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.EventTriggerBehavior");
                member = new XamlMember(this, "SourceObject", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_110_EventTriggerBehavior_SourceObject;
                            member.Setter = set_110_EventTriggerBehavior_SourceObject;
                break;
                case "Microsoft.Xaml.Interactivity.Behavior.AssociatedObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior");
                member = new XamlMember(this, "AssociatedObject", "Microsoft.UI.Xaml.DependencyObject");
                member.Getter = get_111_Behavior_AssociatedObject;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.PropertyName":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                member = new XamlMember(this, "PropertyName", "Microsoft.UI.Xaml.PropertyPath");
                member.SetIsDependencyProperty();
                member.Getter = get_112_ChangePropertyAction_PropertyName;
                            member.Setter = set_112_ChangePropertyAction_PropertyName;
                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.Value":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                member = new XamlMember(this, "Value", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_113_ChangePropertyAction_Value;
                            member.Setter = set_113_ChangePropertyAction_Value;
                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.TargetObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                member = new XamlMember(this, "TargetObject", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_114_ChangePropertyAction_TargetObject;
                            member.Setter = set_114_ChangePropertyAction_TargetObject;
                break;
                case "Astral.WinUI.MainWindow.viewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.MainWindow");
                member = new XamlMember(this, "viewModel", "Astral.Data.MainWindowVM");
                member.Getter = get_115_MainWindow_viewModel;
                            member.Setter = set_115_MainWindow_viewModel;
                break;
                case "Astral.WinUI.MainWindow.settings":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.MainWindow");
                member = new XamlMember(this, "settings", "Astral.Core.Hubs.SettingsHub");
                member.Getter = get_116_MainWindow_settings;
                            member.Setter = set_116_MainWindow_settings;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.Content":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "Content", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_117_ScrollView_Content;
                            member.Setter = set_117_ScrollView_Content;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ComputedHorizontalScrollBarVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ComputedHorizontalScrollBarVisibility", "Microsoft.UI.Xaml.Visibility");
                member.SetIsDependencyProperty();
                member.Getter = get_118_ScrollView_ComputedHorizontalScrollBarVisibility;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ComputedHorizontalScrollMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ComputedHorizontalScrollMode", "Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                member.SetIsDependencyProperty();
                member.Getter = get_119_ScrollView_ComputedHorizontalScrollMode;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ComputedVerticalScrollBarVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ComputedVerticalScrollBarVisibility", "Microsoft.UI.Xaml.Visibility");
                member.SetIsDependencyProperty();
                member.Getter = get_120_ScrollView_ComputedVerticalScrollBarVisibility;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ComputedVerticalScrollMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ComputedVerticalScrollMode", "Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                member.SetIsDependencyProperty();
                member.Getter = get_121_ScrollView_ComputedVerticalScrollMode;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ContentOrientation":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ContentOrientation", "Microsoft.UI.Xaml.Controls.ScrollingContentOrientation");
                member.SetIsDependencyProperty();
                member.Getter = get_122_ScrollView_ContentOrientation;
                            member.Setter = set_122_ScrollView_ContentOrientation;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.CurrentAnchor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "CurrentAnchor", "Microsoft.UI.Xaml.UIElement");
                member.Getter = get_123_ScrollView_CurrentAnchor;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ExpressionAnimationSources":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ExpressionAnimationSources", "Microsoft.UI.Composition.CompositionPropertySet");
                member.Getter = get_124_ScrollView_ExpressionAnimationSources;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ExtentHeight":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ExtentHeight", "Double");
                member.Getter = get_125_ScrollView_ExtentHeight;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ExtentWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ExtentWidth", "Double");
                member.Getter = get_126_ScrollView_ExtentWidth;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalAnchorRatio":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalAnchorRatio", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_127_ScrollView_HorizontalAnchorRatio;
                            member.Setter = set_127_ScrollView_HorizontalAnchorRatio;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalOffset":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalOffset", "Double");
                member.Getter = get_128_ScrollView_HorizontalOffset;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollBarVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalScrollBarVisibility", "Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility");
                member.SetIsDependencyProperty();
                member.Getter = get_129_ScrollView_HorizontalScrollBarVisibility;
                            member.Setter = set_129_ScrollView_HorizontalScrollBarVisibility;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollChainMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalScrollChainMode", "Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                member.SetIsDependencyProperty();
                member.Getter = get_130_ScrollView_HorizontalScrollChainMode;
                            member.Setter = set_130_ScrollView_HorizontalScrollChainMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalScrollMode", "Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                member.SetIsDependencyProperty();
                member.Getter = get_131_ScrollView_HorizontalScrollMode;
                            member.Setter = set_131_ScrollView_HorizontalScrollMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.HorizontalScrollRailMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "HorizontalScrollRailMode", "Microsoft.UI.Xaml.Controls.ScrollingRailMode");
                member.SetIsDependencyProperty();
                member.Getter = get_132_ScrollView_HorizontalScrollRailMode;
                            member.Setter = set_132_ScrollView_HorizontalScrollRailMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.IgnoredInputKinds":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "IgnoredInputKinds", "Microsoft.UI.Xaml.Controls.ScrollingInputKinds");
                member.SetIsDependencyProperty();
                member.Getter = get_133_ScrollView_IgnoredInputKinds;
                            member.Setter = set_133_ScrollView_IgnoredInputKinds;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.MaxZoomFactor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "MaxZoomFactor", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_134_ScrollView_MaxZoomFactor;
                            member.Setter = set_134_ScrollView_MaxZoomFactor;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.MinZoomFactor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "MinZoomFactor", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_135_ScrollView_MinZoomFactor;
                            member.Setter = set_135_ScrollView_MinZoomFactor;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ScrollPresenter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ScrollPresenter", "Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter");
                member.SetIsDependencyProperty();
                member.Getter = get_136_ScrollView_ScrollPresenter;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter.Content":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter");
                member = new XamlMember(this, "Content", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_137_ScrollPresenter_Content;
                            member.Setter = set_137_ScrollPresenter_Content;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ScrollableHeight":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ScrollableHeight", "Double");
                member.Getter = get_138_ScrollView_ScrollableHeight;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ScrollableWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ScrollableWidth", "Double");
                member.Getter = get_139_ScrollView_ScrollableWidth;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.State":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "State", "Microsoft.UI.Xaml.Controls.ScrollingInteractionState");
                member.Getter = get_140_ScrollView_State;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalAnchorRatio":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalAnchorRatio", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_141_ScrollView_VerticalAnchorRatio;
                            member.Setter = set_141_ScrollView_VerticalAnchorRatio;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalOffset":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalOffset", "Double");
                member.Getter = get_142_ScrollView_VerticalOffset;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollBarVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalScrollBarVisibility", "Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility");
                member.SetIsDependencyProperty();
                member.Getter = get_143_ScrollView_VerticalScrollBarVisibility;
                            member.Setter = set_143_ScrollView_VerticalScrollBarVisibility;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollChainMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalScrollChainMode", "Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                member.SetIsDependencyProperty();
                member.Getter = get_144_ScrollView_VerticalScrollChainMode;
                            member.Setter = set_144_ScrollView_VerticalScrollChainMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalScrollMode", "Microsoft.UI.Xaml.Controls.ScrollingScrollMode");
                member.SetIsDependencyProperty();
                member.Getter = get_145_ScrollView_VerticalScrollMode;
                            member.Setter = set_145_ScrollView_VerticalScrollMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.VerticalScrollRailMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "VerticalScrollRailMode", "Microsoft.UI.Xaml.Controls.ScrollingRailMode");
                member.SetIsDependencyProperty();
                member.Getter = get_146_ScrollView_VerticalScrollRailMode;
                            member.Setter = set_146_ScrollView_VerticalScrollRailMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ViewportHeight":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ViewportHeight", "Double");
                member.Getter = get_147_ScrollView_ViewportHeight;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ViewportWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ViewportWidth", "Double");
                member.Getter = get_148_ScrollView_ViewportWidth;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ZoomChainMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ZoomChainMode", "Microsoft.UI.Xaml.Controls.ScrollingChainMode");
                member.SetIsDependencyProperty();
                member.Getter = get_149_ScrollView_ZoomChainMode;
                            member.Setter = set_149_ScrollView_ZoomChainMode;
                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ZoomFactor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ZoomFactor", "Single");
                member.Getter = get_150_ScrollView_ZoomFactor;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ScrollView.ZoomMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ScrollView");
                member = new XamlMember(this, "ZoomMode", "Microsoft.UI.Xaml.Controls.ScrollingZoomMode");
                member.SetIsDependencyProperty();
                member.Getter = get_151_ScrollView_ZoomMode;
                            member.Setter = set_151_ScrollView_ZoomMode;
                break;
                case "CommunityToolkit.WinUI.Controls.DockPanel.LastChildFill":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.DockPanel");
                member = new XamlMember(this, "LastChildFill", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_152_DockPanel_LastChildFill;
                            member.Setter = set_152_DockPanel_LastChildFill;
                break;
                case "CommunityToolkit.WinUI.Controls.DockPanel.Padding":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.DockPanel");
                member = new XamlMember(this, "Padding", "Microsoft.UI.Xaml.Thickness");
                member.SetIsDependencyProperty();
                member.Getter = get_153_DockPanel_Padding;
                            member.Setter = set_153_DockPanel_Padding;
                break;
                case "CommunityToolkit.WinUI.Controls.DockPanel.HorizontalSpacing":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.DockPanel");
                member = new XamlMember(this, "HorizontalSpacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_154_DockPanel_HorizontalSpacing;
                            member.Setter = set_154_DockPanel_HorizontalSpacing;
                break;
                case "CommunityToolkit.WinUI.Controls.DockPanel.VerticalSpacing":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.DockPanel");
                member = new XamlMember(this, "VerticalSpacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_155_DockPanel_VerticalSpacing;
                            member.Setter = set_155_DockPanel_VerticalSpacing;
                break;
                case "CommunityToolkit.WinUI.Controls.DockPanel.Dock":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.DockPanel");
                member = new XamlMember(this, "Dock", "CommunityToolkit.WinUI.Controls.Dock");
                member.SetTargetTypeName("Microsoft.UI.Xaml.FrameworkElement");
                member.SetIsDependencyProperty();
                member.SetIsAttachable();
                member.Getter = get_156_DockPanel_Dock;
                            member.Setter = set_156_DockPanel_Dock;

                break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ResizeBehavior":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                member = new XamlMember(this, "ResizeBehavior", "CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_157_GridSplitter_ResizeBehavior;
                            member.Setter = set_157_GridSplitter_ResizeBehavior;
                break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ResizeDirection":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                member = new XamlMember(this, "ResizeDirection", "CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection");
                member.SetIsDependencyProperty();
                member.Getter = get_158_GridSplitter_ResizeDirection;
                            member.Setter = set_158_GridSplitter_ResizeDirection;
                break;
                case "CommunityToolkit.WinUI.Controls.GridSplitter.ParentLevel":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.GridSplitter");
                member = new XamlMember(this, "ParentLevel", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_159_GridSplitter_ParentLevel;
                            member.Setter = set_159_GridSplitter_ParentLevel;
                break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.Cursor":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                member = new XamlMember(this, "Cursor", "Microsoft.UI.Input.InputSystemCursorShape");
                member.SetIsDependencyProperty();
                member.Getter = get_160_SizerBase_Cursor;
                            member.Setter = set_160_SizerBase_Cursor;
                break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.DragIncrement":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                member = new XamlMember(this, "DragIncrement", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_161_SizerBase_DragIncrement;
                            member.Setter = set_161_SizerBase_DragIncrement;
                break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.KeyboardIncrement":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                member = new XamlMember(this, "KeyboardIncrement", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_162_SizerBase_KeyboardIncrement;
                            member.Setter = set_162_SizerBase_KeyboardIncrement;
                break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.Orientation":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                member = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                member.SetIsDependencyProperty();
                member.Getter = get_163_SizerBase_Orientation;
                            member.Setter = set_163_SizerBase_Orientation;
                break;
                case "CommunityToolkit.WinUI.Controls.SizerBase.IsThumbVisible":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SizerBase");
                member = new XamlMember(this, "IsThumbVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_164_SizerBase_IsThumbVisible;
                            member.Setter = set_164_SizerBase_IsThumbVisible;
                break;
                case "Astral.WinUI.Views.EventView.ViewLocation":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventView");
                member = new XamlMember(this, "ViewLocation", "Astral.Data.Enums.PageEnum");
                member.SetIsDependencyProperty();
                member.Getter = get_165_EventView_ViewLocation;
                            member.Setter = set_165_EventView_ViewLocation;
                break;
                case "Astral.WinUI.Views.EventView.PageModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventView");
                member = new XamlMember(this, "PageModel", "Astral.WinUI.ViewModels.EventViewViewModel");
                member.Getter = get_166_EventView_PageModel;
                            member.Setter = set_166_EventView_PageModel;
                break;
                case "Astral.WinUI.Views.EventView.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventView");
                member = new XamlMember(this, "ViewModel", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_167_EventView_ViewModel;
                            member.Setter = set_167_EventView_ViewModel;
                break;
                case "Astral.WinUI.Views.EventEdit.IsCreate":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventEdit");
                member = new XamlMember(this, "IsCreate", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_168_EventEdit_IsCreate;
                            member.Setter = set_168_EventEdit_IsCreate;
                break;
                case "Astral.WinUI.Views.EventEdit.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventEdit");
                member = new XamlMember(this, "ViewModel", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_169_EventEdit_ViewModel;
                            member.Setter = set_169_EventEdit_ViewModel;
                break;
                case "Astral.WinUI.Views.EventEdit.PageViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.EventEdit");
                member = new XamlMember(this, "PageViewModel", "Astral.WinUI.ViewModels.EventEditPageViewModel");
                member.Getter = get_170_EventEdit_PageViewModel;
                            member.Setter = set_170_EventEdit_PageViewModel;
                break;
                case "Astral.WinUI.Views.MonthlyViewExp.core":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.MonthlyViewExp");
                member = new XamlMember(this, "core", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_171_MonthlyViewExp_core;
                            member.Setter = set_171_MonthlyViewExp_core;
                break;
                case "Astral.WinUI.Views.MonthlyViewExp.Renderer":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.MonthlyViewExp");
                member = new XamlMember(this, "Renderer", "Astral.Core.Rendering.MonthlyRenderer");
                member.Getter = get_172_MonthlyViewExp_Renderer;
                            member.Setter = set_172_MonthlyViewExp_Renderer;
                break;
                case "Astral.WinUI.Views.MonthlyViewExp.PageModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.MonthlyViewExp");
                member = new XamlMember(this, "PageModel", "Astral.WinUI.ViewModels.MainCalendarViewModel");
                member.Getter = get_173_MonthlyViewExp_PageModel;
                            member.Setter = set_173_MonthlyViewExp_PageModel;
                break;
                case "Astral.WinUI.Views.WeeklyView.Core":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.WeeklyView");
                member = new XamlMember(this, "Core", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_174_WeeklyView_Core;
                            member.Setter = set_174_WeeklyView_Core;
                break;
                case "Astral.WinUI.Views.WeeklyView.PageModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.WeeklyView");
                member = new XamlMember(this, "PageModel", "Astral.Core.ViewModels.WeeklyPageViewModel");
                member.Getter = get_175_WeeklyView_PageModel;
                            member.Setter = set_175_WeeklyView_PageModel;
                break;
                case "CommunityToolkit.WinUI.Controls.WrapPanel.HorizontalSpacing":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.WrapPanel");
                member = new XamlMember(this, "HorizontalSpacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_176_WrapPanel_HorizontalSpacing;
                            member.Setter = set_176_WrapPanel_HorizontalSpacing;
                break;
                case "CommunityToolkit.WinUI.Controls.WrapPanel.VerticalSpacing":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.WrapPanel");
                member = new XamlMember(this, "VerticalSpacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_177_WrapPanel_VerticalSpacing;
                            member.Setter = set_177_WrapPanel_VerticalSpacing;
                break;
                case "CommunityToolkit.WinUI.Controls.WrapPanel.Orientation":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.WrapPanel");
                member = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                member.SetIsDependencyProperty();
                member.Getter = get_178_WrapPanel_Orientation;
                            member.Setter = set_178_WrapPanel_Orientation;
                break;
                case "CommunityToolkit.WinUI.Controls.WrapPanel.Padding":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.WrapPanel");
                member = new XamlMember(this, "Padding", "Microsoft.UI.Xaml.Thickness");
                member.SetIsDependencyProperty();
                member.Getter = get_179_WrapPanel_Padding;
                            member.Setter = set_179_WrapPanel_Padding;
                break;
                case "CommunityToolkit.WinUI.Controls.WrapPanel.StretchChild":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.WrapPanel");
                member = new XamlMember(this, "StretchChild", "CommunityToolkit.WinUI.Controls.StretchChild");
                member.SetIsDependencyProperty();
                member.Getter = get_180_WrapPanel_StretchChild;
                            member.Setter = set_180_WrapPanel_StretchChild;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Description":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_181_SettingsCard_Description;
                            member.Setter = set_181_SettingsCard_Description;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.HeaderIcon":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                member.SetIsDependencyProperty();
                member.Getter = get_182_SettingsCard_HeaderIcon;
                            member.Setter = set_182_SettingsCard_HeaderIcon;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Header":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_183_SettingsCard_Header;
                            member.Setter = set_183_SettingsCard_Header;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIcon":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "ActionIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                member.SetIsDependencyProperty();
                member.Getter = get_184_SettingsCard_ActionIcon;
                            member.Setter = set_184_SettingsCard_ActionIcon;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIconToolTip":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "ActionIconToolTip", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_185_SettingsCard_ActionIconToolTip;
                            member.Setter = set_185_SettingsCard_ActionIconToolTip;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsClickEnabled":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "IsClickEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_186_SettingsCard_IsClickEnabled;
                            member.Setter = set_186_SettingsCard_IsClickEnabled;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ContentAlignment":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "ContentAlignment", "CommunityToolkit.WinUI.Controls.ContentAlignment");
                member.SetIsDependencyProperty();
                member.Getter = get_187_SettingsCard_ContentAlignment;
                            member.Setter = set_187_SettingsCard_ContentAlignment;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsActionIconVisible":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                member = new XamlMember(this, "IsActionIconVisible", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_188_SettingsCard_IsActionIconVisible;
                            member.Setter = set_188_SettingsCard_IsActionIconVisible;
                break;
                case "Astral.WinUI.Pages.HelpPage.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Pages.HelpPage");
                member = new XamlMember(this, "ViewModel", "Astral.WinUI.ViewModels.HelpPageViewModel");
                member.Getter = get_189_HelpPage_ViewModel;
                            member.Setter = set_189_HelpPage_ViewModel;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Content":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_190_SettingsExpander_Content;
                            member.Setter = set_190_SettingsExpander_Content;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Header":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_191_SettingsExpander_Header;
                            member.Setter = set_191_SettingsExpander_Header;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.HeaderIcon":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                member.SetIsDependencyProperty();
                member.Getter = get_192_SettingsExpander_HeaderIcon;
                            member.Setter = set_192_SettingsExpander_HeaderIcon;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.IsExpanded":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "IsExpanded", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_193_SettingsExpander_IsExpanded;
                            member.Setter = set_193_SettingsExpander_IsExpanded;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Items":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "Items", "System.Collections.Generic.IList`1<Object>");
                member.SetIsDependencyProperty();
                member.Getter = get_194_SettingsExpander_Items;
                            member.Setter = set_194_SettingsExpander_Items;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.Description":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_195_SettingsExpander_Description;
                            member.Setter = set_195_SettingsExpander_Description;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "ItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_196_SettingsExpander_ItemsSource;
                            member.Setter = set_196_SettingsExpander_ItemsSource;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "ItemTemplate", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_197_SettingsExpander_ItemTemplate;
                            member.Setter = set_197_SettingsExpander_ItemTemplate;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemContainerStyleSelector":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_198_SettingsExpander_ItemContainerStyleSelector;
                            member.Setter = set_198_SettingsExpander_ItemContainerStyleSelector;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsHeader":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "ItemsHeader", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_199_SettingsExpander_ItemsHeader;
                            member.Setter = set_199_SettingsExpander_ItemsHeader;
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsExpander.ItemsFooter":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsExpander");
                member = new XamlMember(this, "ItemsFooter", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_200_SettingsExpander_ItemsFooter;
                            member.Setter = set_200_SettingsExpander_ItemsFooter;
                break;
                case "CommunityToolkit.WinUI.FontIconExtension.Glyph":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                member = new XamlMember(this, "Glyph", "String");
                member.Getter = get_201_FontIconExtension_Glyph;
                            member.Setter = set_201_FontIconExtension_Glyph;
                break;
                case "CommunityToolkit.WinUI.FontIconExtension.FontFamily":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                member = new XamlMember(this, "FontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                member.Getter = get_202_FontIconExtension_FontFamily;
                            member.Setter = set_202_FontIconExtension_FontFamily;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontSize":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "FontSize", "Double");
                member.Getter = get_203_TextIconExtension_FontSize;
                            member.Setter = set_203_TextIconExtension_FontSize;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontWeight":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "FontWeight", "Windows.UI.Text.FontWeight");
                member.Getter = get_204_TextIconExtension_FontWeight;
                            member.Setter = set_204_TextIconExtension_FontWeight;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontStyle":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "FontStyle", "Windows.UI.Text.FontStyle");
                member.Getter = get_205_TextIconExtension_FontStyle;
                            member.Setter = set_205_TextIconExtension_FontStyle;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.Foreground":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "Foreground", "Microsoft.UI.Xaml.Media.Brush");
                member.Getter = get_206_TextIconExtension_Foreground;
                            member.Setter = set_206_TextIconExtension_Foreground;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.IsTextScaleFactorEnabled":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "IsTextScaleFactorEnabled", "Boolean");
                member.Getter = get_207_TextIconExtension_IsTextScaleFactorEnabled;
                            member.Setter = set_207_TextIconExtension_IsTextScaleFactorEnabled;
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.MirroredWhenRightToLeft":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                member = new XamlMember(this, "MirroredWhenRightToLeft", "Boolean");
                member.Getter = get_208_TextIconExtension_MirroredWhenRightToLeft;
                            member.Setter = set_208_TextIconExtension_MirroredWhenRightToLeft;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.Items":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "Items", "System.Collections.Generic.IList`1<Object>");
                member.Getter = get_209_SfComboBox_Items;
                member.SetIsReadOnly();

                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_210_DropDownListBase_ItemTemplate;
                            member.Setter = set_210_DropDownListBase_ItemTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "ItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_211_DropDownListBase_ItemsSource;
                            member.Setter = set_211_DropDownListBase_ItemsSource;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.PlaceholderText":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_212_DropDownListBase_PlaceholderText;
                            member.Setter = set_212_DropDownListBase_PlaceholderText;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedValue":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "SelectedValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_213_DropDownListBase_SelectedValue;
                            member.Setter = set_213_DropDownListBase_SelectedValue;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionBoxItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "SelectionBoxItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_214_SfComboBox_SelectionBoxItemTemplate;
                            member.Setter = set_214_SfComboBox_SelectionBoxItemTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.GroupStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "GroupStyle", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Controls.GroupStyle>");
                member.Getter = get_215_DropDownListBase_GroupStyle;
                member.SetIsReadOnly();

                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsEditable":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "IsEditable", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_216_SfComboBox_IsEditable;
                            member.Setter = set_216_SfComboBox_IsEditable;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsTextSearchEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "IsTextSearchEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_217_SfComboBox_IsTextSearchEnabled;
                            member.Setter = set_217_SfComboBox_IsTextSearchEnabled;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsFilteringEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "IsFilteringEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_218_SfComboBox_IsFilteringEnabled;
                            member.Setter = set_218_SfComboBox_IsFilteringEnabled;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionChangeTrigger":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "SelectionChangeTrigger", "Syncfusion.UI.Xaml.Editors.ComboBoxSelectionChangeTrigger");
                member.SetIsDependencyProperty();
                member.Getter = get_219_SfComboBox_SelectionChangeTrigger;
                            member.Setter = set_219_SfComboBox_SelectionChangeTrigger;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectedIndex":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "SelectedIndex", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_220_SfComboBox_SelectedIndex;
                            member.Setter = set_220_SfComboBox_SelectedIndex;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.TextSearchMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "TextSearchMode", "Syncfusion.UI.Xaml.Editors.ComboBoxTextSearchMode");
                member.SetIsDependencyProperty();
                member.Getter = get_221_SfComboBox_TextSearchMode;
                            member.Setter = set_221_SfComboBox_TextSearchMode;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.MultiSelectionDisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "MultiSelectionDisplayMode", "Syncfusion.UI.Xaml.Editors.ComboBoxMultiSelectionDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_222_SfComboBox_MultiSelectionDisplayMode;
                            member.Setter = set_222_SfComboBox_MultiSelectionDisplayMode;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.SelectionMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "SelectionMode", "Syncfusion.UI.Xaml.Editors.ComboBoxSelectionMode");
                member.SetIsDependencyProperty();
                member.Getter = get_223_SfComboBox_SelectionMode;
                            member.Setter = set_223_SfComboBox_SelectionMode;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.DelimiterText":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "DelimiterText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_224_SfComboBox_DelimiterText;
                            member.Setter = set_224_SfComboBox_DelimiterText;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.IsMultiSelectCheckBoxEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "IsMultiSelectCheckBoxEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_225_SfComboBox_IsMultiSelectCheckBoxEnabled;
                            member.Setter = set_225_SfComboBox_IsMultiSelectCheckBoxEnabled;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.ItemContainerStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_226_SfComboBox_ItemContainerStyle;
                            member.Setter = set_226_SfComboBox_ItemContainerStyle;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.ItemContainerStyleSelector":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "ItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_227_SfComboBox_ItemContainerStyleSelector;
                            member.Setter = set_227_SfComboBox_ItemContainerStyleSelector;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.FilterBehavior":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "FilterBehavior", "Syncfusion.UI.Xaml.Editors.IComboBoxFilterBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_228_SfComboBox_FilterBehavior;
                            member.Setter = set_228_SfComboBox_FilterBehavior;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.SearchBehavior":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "SearchBehavior", "Syncfusion.UI.Xaml.Editors.IComboBoxSearchBehavior");
                member.SetIsDependencyProperty();
                member.Getter = get_229_SfComboBox_SearchBehavior;
                            member.Setter = set_229_SfComboBox_SearchBehavior;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.TextHighlightMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "TextHighlightMode", "Syncfusion.UI.Xaml.Editors.ComboBoxTextHighlightMode");
                member.SetIsDependencyProperty();
                member.Getter = get_230_SfComboBox_TextHighlightMode;
                            member.Setter = set_230_SfComboBox_TextHighlightMode;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfComboBox.AutoAppendType":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfComboBox");
                member = new XamlMember(this, "AutoAppendType", "Syncfusion.UI.Xaml.Editors.ComboBoxAutoAppendType");
                member.SetIsDependencyProperty();
                member.Getter = get_231_SfComboBox_AutoAppendType;
                            member.Setter = set_231_SfComboBox_AutoAppendType;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Text":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "Text", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_232_DropDownListBase_Text;
                            member.Setter = set_232_DropDownListBase_Text;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TextMemberPath":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TextMemberPath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_233_DropDownListBase_TextMemberPath;
                            member.Setter = set_233_DropDownListBase_TextMemberPath;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TextBoxStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TextBoxStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_234_DropDownListBase_TextBoxStyle;
                            member.Setter = set_234_DropDownListBase_TextBoxStyle;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.PlaceholderForeground":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "PlaceholderForeground", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_235_DropDownListBase_PlaceholderForeground;
                            member.Setter = set_235_DropDownListBase_PlaceholderForeground;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Header":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_236_DropDownListBase_Header;
                            member.Setter = set_236_DropDownListBase_Header;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_237_DropDownListBase_HeaderTemplate;
                            member.Setter = set_237_DropDownListBase_HeaderTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.Description":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_238_DropDownListBase_Description;
                            member.Setter = set_238_DropDownListBase_Description;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.ItemTemplateSelector":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_239_DropDownListBase_ItemTemplateSelector;
                            member.Setter = set_239_DropDownListBase_ItemTemplateSelector;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.DisplayMemberPath":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "DisplayMemberPath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_240_DropDownListBase_DisplayMemberPath;
                            member.Setter = set_240_DropDownListBase_DisplayMemberPath;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedItem":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "SelectedItem", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_241_DropDownListBase_SelectedItem;
                            member.Setter = set_241_DropDownListBase_SelectedItem;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedItems":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "SelectedItems", "System.Collections.Generic.IList`1<Object>");
                member.Getter = get_242_DropDownListBase_SelectedItems;
                member.SetIsReadOnly();

                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.IsDropDownOpen":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "IsDropDownOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_243_DropDownListBase_IsDropDownOpen;
                            member.Setter = set_243_DropDownListBase_IsDropDownOpen;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.MaxDropDownHeight":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "MaxDropDownHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_244_DropDownListBase_MaxDropDownHeight;
                            member.Setter = set_244_DropDownListBase_MaxDropDownHeight;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TokenItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_245_DropDownListBase_TokenItemTemplate;
                            member.Setter = set_245_DropDownListBase_TokenItemTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemTemplateSelector":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TokenItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_246_DropDownListBase_TokenItemTemplateSelector;
                            member.Setter = set_246_DropDownListBase_TokenItemTemplateSelector;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TokenItemStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_247_DropDownListBase_TokenItemStyle;
                            member.Setter = set_247_DropDownListBase_TokenItemStyle;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TokenItemStyleSelector":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TokenItemStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_248_DropDownListBase_TokenItemStyleSelector;
                            member.Setter = set_248_DropDownListBase_TokenItemStyleSelector;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.SelectedValuePath":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "SelectedValuePath", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_249_DropDownListBase_SelectedValuePath;
                            member.Setter = set_249_DropDownListBase_SelectedValuePath;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.LeadingView":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "LeadingView", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_250_DropDownListBase_LeadingView;
                            member.Setter = set_250_DropDownListBase_LeadingView;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.TrailingView":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "TrailingView", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_251_DropDownListBase_TrailingView;
                            member.Setter = set_251_DropDownListBase_TrailingView;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextForeground":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "HighlightedTextForeground", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_252_DropDownListBase_HighlightedTextForeground;
                            member.Setter = set_252_DropDownListBase_HighlightedTextForeground;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontWeight":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "HighlightedTextFontWeight", "Windows.UI.Text.FontWeight");
                member.SetIsDependencyProperty();
                member.Getter = get_253_DropDownListBase_HighlightedTextFontWeight;
                            member.Setter = set_253_DropDownListBase_HighlightedTextFontWeight;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "HighlightedTextFontStyle", "System.Nullable`1<Windows.UI.Text.FontStyle>");
                member.SetIsDependencyProperty();
                member.Getter = get_254_DropDownListBase_HighlightedTextFontStyle;
                            member.Setter = set_254_DropDownListBase_HighlightedTextFontStyle;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.HighlightedTextFontSize":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "HighlightedTextFontSize", "System.Nullable`1<Double>");
                member.SetIsDependencyProperty();
                member.Getter = get_255_DropDownListBase_HighlightedTextFontSize;
                            member.Setter = set_255_DropDownListBase_HighlightedTextFontSize;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.NoResultsFoundContent":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "NoResultsFoundContent", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_256_DropDownListBase_NoResultsFoundContent;
                            member.Setter = set_256_DropDownListBase_NoResultsFoundContent;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.NoResultsFoundTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "NoResultsFoundTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_257_DropDownListBase_NoResultsFoundTemplate;
                            member.Setter = set_257_DropDownListBase_NoResultsFoundTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.singleSelectionSuggestionTextBlock":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "singleSelectionSuggestionTextBlock", "Microsoft.UI.Xaml.Controls.TextBlock");
                member.Getter = get_258_DropDownListBase_singleSelectionSuggestionTextBlock;
                            member.Setter = set_258_DropDownListBase_singleSelectionSuggestionTextBlock;
                break;
                case "Syncfusion.UI.Xaml.Editors.DropDownListBase.multiSelectionSuggestionTextBlock":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DropDownListBase");
                member = new XamlMember(this, "multiSelectionSuggestionTextBlock", "Microsoft.UI.Xaml.Controls.TextBlock");
                member.Getter = get_259_DropDownListBase_multiSelectionSuggestionTextBlock;
                            member.Setter = set_259_DropDownListBase_multiSelectionSuggestionTextBlock;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.IsMiniPalette":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "IsMiniPalette", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_260_SimpleColorPicker_IsMiniPalette;
                            member.Setter = set_260_SimpleColorPicker_IsMiniPalette;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.Color":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "Color", "Windows.UI.Color");
                member.SetIsDependencyProperty();
                member.Getter = get_261_SimpleColorPicker_Color;
                            member.Setter = set_261_SimpleColorPicker_Color;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.IndicatorWidth":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "IndicatorWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_262_SimpleColorPicker_IndicatorWidth;
                            member.Setter = set_262_SimpleColorPicker_IndicatorWidth;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.IsFlyoutOpen":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "IsFlyoutOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_263_SimpleColorPicker_IsFlyoutOpen;
                            member.Setter = set_263_SimpleColorPicker_IsFlyoutOpen;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.ZoomFactor":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "ZoomFactor", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_264_SimpleColorPicker_ZoomFactor;
                            member.Setter = set_264_SimpleColorPicker_ZoomFactor;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.PaletteOrientation":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "PaletteOrientation", "Microsoft.UI.Xaml.Controls.Orientation");
                member.SetIsDependencyProperty();
                member.Getter = get_265_SimpleColorPicker_PaletteOrientation;
                            member.Setter = set_265_SimpleColorPicker_PaletteOrientation;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.Palette":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "Palette", "System.Collections.Generic.IEnumerable`1<Windows.UI.Color>");
                member.SetIsDependencyProperty();
                member.Getter = get_266_SimpleColorPicker_Palette;
                            member.Setter = set_266_SimpleColorPicker_Palette;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.CellsPerColumn":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "CellsPerColumn", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_267_SimpleColorPicker_CellsPerColumn;
                            member.Setter = set_267_SimpleColorPicker_CellsPerColumn;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.ShouldConstrainToRootBounds":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "ShouldConstrainToRootBounds", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_268_SimpleColorPicker_ShouldConstrainToRootBounds;
                            member.Setter = set_268_SimpleColorPicker_ShouldConstrainToRootBounds;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.InitialSelectionMode":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "InitialSelectionMode", "AssyntSoftware.WinUI3Controls.SimpleColorPicker.InitialSelection");
                member.SetIsDependencyProperty();
                member.Getter = get_269_SimpleColorPicker_InitialSelectionMode;
                            member.Setter = set_269_SimpleColorPicker_InitialSelectionMode;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.CellStyle":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "CellStyle", "Microsoft.UI.Xaml.Style");
                            member.Setter = set_270_SimpleColorPicker_CellStyle;
                break;
                case "AssyntSoftware.WinUI3Controls.SimpleColorPicker.FlyoutPresenterStyle":
                _ = (XamlUserType)GetXamlTypeByName("AssyntSoftware.WinUI3Controls.SimpleColorPicker");
                member = new XamlMember(this, "FlyoutPresenterStyle", "Microsoft.UI.Xaml.Style");
                            member.Setter = set_271_SimpleColorPicker_FlyoutPresenterStyle;
                break;
                case "Astral.WinUI.Pages.SettingsPage.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Pages.SettingsPage");
                member = new XamlMember(this, "ViewModel", "Astral.Core.Hubs.SettingsHub");
                member.Getter = get_272_SettingsPage_ViewModel;
                            member.Setter = set_272_SettingsPage_ViewModel;
                break;
                case "Astral.WinUI.Pages.WelcomePage.PageModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Pages.WelcomePage");
                member = new XamlMember(this, "PageModel", "Astral.WinUI.ViewModels.WelcomeViewModel");
                member.Getter = get_273_WelcomePage_PageModel;
                            member.Setter = set_273_WelcomePage_PageModel;
                break;
                case "Microsoft.UI.Xaml.Controls.SplitButton.Flyout":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");
                member = new XamlMember(this, "Flyout", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase");
                member.SetIsDependencyProperty();
                member.Getter = get_274_SplitButton_Flyout;
                            member.Setter = set_274_SplitButton_Flyout;

                break;
                case "Microsoft.UI.Xaml.Controls.SplitButton.Command":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");
                member = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_275_SplitButton_Command;
                            member.Setter = set_275_SplitButton_Command;
                break;
                case "Microsoft.UI.Xaml.Controls.SplitButton.CommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.SplitButton");
                member = new XamlMember(this, "CommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_276_SplitButton_CommandParameter;
                            member.Setter = set_276_SplitButton_CommandParameter;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "ItemTemplate", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_277_ItemsRepeater_ItemTemplate;
                            member.Setter = set_277_ItemsRepeater_ItemTemplate;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "ItemsSource", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_278_ItemsRepeater_ItemsSource;
                            member.Setter = set_278_ItemsRepeater_ItemsSource;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");
                member.SetIsDependencyProperty();
                member.Getter = get_279_ItemsRepeater_Background;
                            member.Setter = set_279_ItemsRepeater_Background;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "HorizontalCacheLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_280_ItemsRepeater_HorizontalCacheLength;
                            member.Setter = set_280_ItemsRepeater_HorizontalCacheLength;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTransitionProvider":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "ItemTransitionProvider", "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider");
                member.SetIsDependencyProperty();
                member.Getter = get_281_ItemsRepeater_ItemTransitionProvider;
                            member.Setter = set_281_ItemsRepeater_ItemTransitionProvider;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");
                member.Getter = get_282_ItemsRepeater_ItemsSourceView;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");
                member.SetIsDependencyProperty();
                member.Getter = get_283_ItemsRepeater_Layout;
                            member.Setter = set_283_ItemsRepeater_Layout;
                break;
                case "Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater");
                member = new XamlMember(this, "VerticalCacheLength", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_284_ItemsRepeater_VerticalCacheLength;
                            member.Setter = set_284_ItemsRepeater_VerticalCacheLength;
                break;
                case "Astral.Core.Calendar.UI.Controls.RecurringEditControl.Model":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.RecurringEditControl");
                member = new XamlMember(this, "Model", "Astral.Core.Calendar.UI.Controls.RecurringEditModel");
                member.Getter = get_285_RecurringEditControl_Model;
                            member.Setter = set_285_RecurringEditControl_Model;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.Content":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_286_SfDropDownBase_Content;
                            member.Setter = set_286_SfDropDownBase_Content;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.DisplayDateFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "DisplayDateFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_287_SfCalendarDatePicker_DisplayDateFormat;
                            member.Setter = set_287_SfCalendarDatePicker_DisplayDateFormat;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.EditMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "EditMode", "Syncfusion.UI.Xaml.Editors.DateTimeEditMode");
                member.SetIsDependencyProperty();
                member.Getter = get_288_DateTimePickerBase_EditMode;
                            member.Setter = set_288_DateTimePickerBase_EditMode;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.SelectedDate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "SelectedDate", "System.Nullable`1<System.DateTimeOffset>");
                member.SetIsDependencyProperty();
                member.Getter = get_289_SfCalendarDatePicker_SelectedDate;
                            member.Setter = set_289_SfCalendarDatePicker_SelectedDate;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MinDate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MinDate", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_290_SfCalendarDatePicker_MinDate;
                            member.Setter = set_290_SfCalendarDatePicker_MinDate;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.DropDownWidth":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "DropDownWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_291_SfCalendarDatePicker_DropDownWidth;
                            member.Setter = set_291_SfCalendarDatePicker_DropDownWidth;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MaxDate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MaxDate", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_292_SfCalendarDatePicker_MaxDate;
                            member.Setter = set_292_SfCalendarDatePicker_MaxDate;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.PlaceholderText":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_293_SfCalendarDatePicker_PlaceholderText;
                            member.Setter = set_293_SfCalendarDatePicker_PlaceholderText;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.DisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "DisplayMode", "Syncfusion.UI.Xaml.Calendar.CalendarDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_294_SfCalendarDatePicker_DisplayMode;
                            member.Setter = set_294_SfCalendarDatePicker_DisplayMode;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.CalendarIdentifier":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "CalendarIdentifier", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_295_SfCalendarDatePicker_CalendarIdentifier;
                            member.Setter = set_295_SfCalendarDatePicker_CalendarIdentifier;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.FirstDayOfWeek":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "FirstDayOfWeek", "Syncfusion.UI.Xaml.Calendar.FirstDayOfWeek");
                member.SetIsDependencyProperty();
                member.Getter = get_296_SfCalendarDatePicker_FirstDayOfWeek;
                            member.Setter = set_296_SfCalendarDatePicker_FirstDayOfWeek;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.DayOfWeekFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "DayOfWeekFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_297_SfCalendarDatePicker_DayOfWeekFormat;
                            member.Setter = set_297_SfCalendarDatePicker_DayOfWeekFormat;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MinDisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MinDisplayMode", "Syncfusion.UI.Xaml.Calendar.CalendarDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_298_SfCalendarDatePicker_MinDisplayMode;
                            member.Setter = set_298_SfCalendarDatePicker_MinDisplayMode;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MaxDisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MaxDisplayMode", "Syncfusion.UI.Xaml.Calendar.CalendarDisplayMode");
                member.SetIsDependencyProperty();
                member.Getter = get_299_SfCalendarDatePicker_MaxDisplayMode;
                            member.Setter = set_299_SfCalendarDatePicker_MaxDisplayMode;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.DayFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "DayFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_300_SfCalendarDatePicker_DayFormat;
                            member.Setter = set_300_SfCalendarDatePicker_DayFormat;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MonthFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MonthFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_301_SfCalendarDatePicker_MonthFormat;
                            member.Setter = set_301_SfCalendarDatePicker_MonthFormat;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.MonthHeaderFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "MonthHeaderFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_302_SfCalendarDatePicker_MonthHeaderFormat;
                            member.Setter = set_302_SfCalendarDatePicker_MonthHeaderFormat;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.OutOfScopeVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "OutOfScopeVisibility", "Syncfusion.UI.Xaml.Calendar.OutOfScopeVisibility");
                member.SetIsDependencyProperty();
                member.Getter = get_303_SfCalendarDatePicker_OutOfScopeVisibility;
                            member.Setter = set_303_SfCalendarDatePicker_OutOfScopeVisibility;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.SelectionHighlightMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "SelectionHighlightMode", "Syncfusion.UI.Xaml.Calendar.SelectionHighlightMode");
                member.SetIsDependencyProperty();
                member.Getter = get_304_SfCalendarDatePicker_SelectionHighlightMode;
                            member.Setter = set_304_SfCalendarDatePicker_SelectionHighlightMode;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.SelectionShape":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "SelectionShape", "Syncfusion.UI.Xaml.Calendar.SelectionShape");
                member.SetIsDependencyProperty();
                member.Getter = get_305_SfCalendarDatePicker_SelectionShape;
                            member.Setter = set_305_SfCalendarDatePicker_SelectionShape;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.NumberOfWeeksInView":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "NumberOfWeeksInView", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_306_SfCalendarDatePicker_NumberOfWeeksInView;
                            member.Setter = set_306_SfCalendarDatePicker_NumberOfWeeksInView;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.BlackoutDates":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "BlackoutDates", "Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_307_SfCalendarDatePicker_BlackoutDates;
                            member.Setter = set_307_SfCalendarDatePicker_BlackoutDates;
                break;
                case "System.DateTimeOffset.Date":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Date", "System.DateTime");
                member.Getter = get_308_DateTimeOffset_Date;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.DateTime":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "DateTime", "System.DateTime");
                member.Getter = get_309_DateTimeOffset_DateTime;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Day":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Day", "Int32");
                member.Getter = get_310_DateTimeOffset_Day;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.DayOfWeek":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "DayOfWeek", "System.DayOfWeek");
                member.Getter = get_311_DateTimeOffset_DayOfWeek;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.DayOfYear":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "DayOfYear", "Int32");
                member.Getter = get_312_DateTimeOffset_DayOfYear;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Hour":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Hour", "Int32");
                member.Getter = get_313_DateTimeOffset_Hour;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.LocalDateTime":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "LocalDateTime", "System.DateTime");
                member.Getter = get_314_DateTimeOffset_LocalDateTime;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Microsecond":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Microsecond", "Int32");
                member.Getter = get_315_DateTimeOffset_Microsecond;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Millisecond":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Millisecond", "Int32");
                member.Getter = get_316_DateTimeOffset_Millisecond;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Minute":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Minute", "Int32");
                member.Getter = get_317_DateTimeOffset_Minute;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Month":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Month", "Int32");
                member.Getter = get_318_DateTimeOffset_Month;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Nanosecond":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Nanosecond", "Int32");
                member.Getter = get_319_DateTimeOffset_Nanosecond;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Offset":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Offset", "TimeSpan");
                member.Getter = get_320_DateTimeOffset_Offset;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Second":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Second", "Int32");
                member.Getter = get_321_DateTimeOffset_Second;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Ticks":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Ticks", "Int64");
                member.Getter = get_322_DateTimeOffset_Ticks;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.TimeOfDay":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "TimeOfDay", "TimeSpan");
                member.Getter = get_323_DateTimeOffset_TimeOfDay;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.TotalOffsetMinutes":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "TotalOffsetMinutes", "Int32");
                member.Getter = get_324_DateTimeOffset_TotalOffsetMinutes;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.UtcDateTime":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "UtcDateTime", "System.DateTime");
                member.Getter = get_325_DateTimeOffset_UtcDateTime;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.UtcTicks":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "UtcTicks", "Int64");
                member.Getter = get_326_DateTimeOffset_UtcTicks;
                member.SetIsReadOnly();

                break;
                case "System.DateTimeOffset.Year":
                _ = (XamlUserType)GetXamlTypeByName("System.DateTimeOffset");
                member = new XamlMember(this, "Year", "Int32");
                member.Getter = get_327_DateTimeOffset_Year;
                member.SetIsReadOnly();

                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.ShowWeekNumbers":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "ShowWeekNumbers", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_328_SfCalendarDatePicker_ShowWeekNumbers;
                            member.Setter = set_328_SfCalendarDatePicker_ShowWeekNumbers;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.WeekNumberRule":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "WeekNumberRule", "System.Globalization.CalendarWeekRule");
                member.SetIsDependencyProperty();
                member.Getter = get_329_SfCalendarDatePicker_WeekNumberRule;
                            member.Setter = set_329_SfCalendarDatePicker_WeekNumberRule;
                break;
                case "Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker.WeekNumberFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Calendar.SfCalendarDatePicker");
                member = new XamlMember(this, "WeekNumberFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_330_SfCalendarDatePicker_WeekNumberFormat;
                            member.Setter = set_330_SfCalendarDatePicker_WeekNumberFormat;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.AllowNull":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "AllowNull", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_331_DateTimePickerBase_AllowNull;
                            member.Setter = set_331_DateTimePickerBase_AllowNull;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.ShowClearButton":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "ShowClearButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_332_DateTimePickerBase_ShowClearButton;
                            member.Setter = set_332_DateTimePickerBase_ShowClearButton;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.Header":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "Header", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_333_DateTimePickerBase_Header;
                            member.Setter = set_333_DateTimePickerBase_Header;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_334_DateTimePickerBase_HeaderTemplate;
                            member.Setter = set_334_DateTimePickerBase_HeaderTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.DateTimePickerBase.Description":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.DateTimePickerBase");
                member = new XamlMember(this, "Description", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_335_DateTimePickerBase_Description;
                            member.Setter = set_335_DateTimePickerBase_Description;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ContentTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "ContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_336_SfDropDownBase_ContentTemplate;
                            member.Setter = set_336_SfDropDownBase_ContentTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownButtonTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "DropDownButtonTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_337_SfDropDownBase_DropDownButtonTemplate;
                            member.Setter = set_337_SfDropDownBase_DropDownButtonTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownHeight":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "DropDownHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_338_SfDropDownBase_DropDownHeight;
                            member.Setter = set_338_SfDropDownBase_DropDownHeight;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownMode":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "DropDownMode", "Syncfusion.UI.Xaml.Editors.DropDownMode");
                member.SetIsDependencyProperty();
                member.Getter = get_339_SfDropDownBase_DropDownMode;
                            member.Setter = set_339_SfDropDownBase_DropDownMode;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.DropDownPlacement":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "DropDownPlacement", "Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_340_SfDropDownBase_DropDownPlacement;
                            member.Setter = set_340_SfDropDownBase_DropDownPlacement;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_341_SfDropDownBase_IsOpen;
                            member.Setter = set_341_SfDropDownBase_IsOpen;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ShowDropDownButton":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "ShowDropDownButton", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_342_SfDropDownBase_ShowDropDownButton;
                            member.Setter = set_342_SfDropDownBase_ShowDropDownButton;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfDropDownBase.ShowSubmitButtons":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfDropDownBase");
                member = new XamlMember(this, "ShowSubmitButtons", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_343_SfDropDownBase_ShowSubmitButtons;
                            member.Setter = set_343_SfDropDownBase_ShowSubmitButtons;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ClockIdentifier":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ClockIdentifier", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_344_SfTimePicker_ClockIdentifier;
                            member.Setter = set_344_SfTimePicker_ClockIdentifier;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.SelectedTime":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "SelectedTime", "System.Nullable`1<System.DateTimeOffset>");
                member.SetIsDependencyProperty();
                member.Getter = get_345_SfTimePicker_SelectedTime;
                            member.Setter = set_345_SfTimePicker_SelectedTime;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MinTime":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "MinTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_346_SfTimePicker_MinTime;
                            member.Setter = set_346_SfTimePicker_MinTime;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MaxTime":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "MaxTime", "System.DateTimeOffset");
                member.SetIsDependencyProperty();
                member.Getter = get_347_SfTimePicker_MaxTime;
                            member.Setter = set_347_SfTimePicker_MaxTime;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DisplayTimeFormat":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "DisplayTimeFormat", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_348_SfTimePicker_DisplayTimeFormat;
                            member.Setter = set_348_SfTimePicker_DisplayTimeFormat;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.VisibleItemsCount":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "VisibleItemsCount", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_349_SfTimePicker_VisibleItemsCount;
                            member.Setter = set_349_SfTimePicker_VisibleItemsCount;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ShowColumnHeaders":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ShowColumnHeaders", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_350_SfTimePicker_ShowColumnHeaders;
                            member.Setter = set_350_SfTimePicker_ShowColumnHeaders;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemWidth":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_351_SfTimePicker_ItemWidth;
                            member.Setter = set_351_SfTimePicker_ItemWidth;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MinItemWidth":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "MinItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_352_SfTimePicker_MinItemWidth;
                            member.Setter = set_352_SfTimePicker_MinItemWidth;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.MaxItemWidth":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "MaxItemWidth", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_353_SfTimePicker_MaxItemWidth;
                            member.Setter = set_353_SfTimePicker_MaxItemWidth;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemHeight":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ItemHeight", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_354_SfTimePicker_ItemHeight;
                            member.Setter = set_354_SfTimePicker_ItemHeight;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DropDownHeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "DropDownHeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_355_SfTimePicker_DropDownHeaderTemplate;
                            member.Setter = set_355_SfTimePicker_DropDownHeaderTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.DropDownHeader":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "DropDownHeader", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_356_SfTimePicker_DropDownHeader;
                            member.Setter = set_356_SfTimePicker_DropDownHeader;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ShowDropDownHeader":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ShowDropDownHeader", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_357_SfTimePicker_ShowDropDownHeader;
                            member.Setter = set_357_SfTimePicker_ShowDropDownHeader;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.PlaceholderText":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "PlaceholderText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_358_SfTimePicker_PlaceholderText;
                            member.Setter = set_358_SfTimePicker_PlaceholderText;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.SetIsDependencyProperty();
                member.Getter = get_359_SfTimePicker_ItemTemplate;
                            member.Setter = set_359_SfTimePicker_ItemTemplate;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemContainerStyle":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ItemContainerStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_360_SfTimePicker_ItemContainerStyle;
                            member.Setter = set_360_SfTimePicker_ItemContainerStyle;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.ItemTemplateSelector":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "ItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                member.SetIsDependencyProperty();
                member.Getter = get_361_SfTimePicker_ItemTemplateSelector;
                            member.Setter = set_361_SfTimePicker_ItemTemplateSelector;
                break;
                case "Syncfusion.UI.Xaml.Editors.SfTimePicker.BlackoutTimes":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Editors.SfTimePicker");
                member = new XamlMember(this, "BlackoutTimes", "Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection");
                member.SetIsDependencyProperty();
                member.Getter = get_362_SfTimePicker_BlackoutTimes;
                            member.Setter = set_362_SfTimePicker_BlackoutTimes;
                break;
                case "Astral.WinUI.Views.ManageAttendeesView.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Views.ManageAttendeesView");
                member = new XamlMember(this, "ViewModel", "Astral.WinUI.ViewModels.ManagingAttendeesViewModel");
                member.Getter = get_363_ManageAttendeesView_ViewModel;
                            member.Setter = set_363_ManageAttendeesView_ViewModel;
                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.ClearColor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "ClearColor", "Windows.UI.Color");
                member.Getter = get_364_CanvasVirtualControl_ClearColor;
                            member.Setter = set_364_CanvasVirtualControl_ClearColor;
                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.CustomDevice":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "CustomDevice", "Microsoft.Graphics.Canvas.CanvasDevice");
                member.Getter = get_365_CanvasVirtualControl_CustomDevice;
                            member.Setter = set_365_CanvasVirtualControl_CustomDevice;
                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.Device":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "Device", "Microsoft.Graphics.Canvas.CanvasDevice");
                member.Getter = get_366_CanvasVirtualControl_Device;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.Dpi":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "Dpi", "Single");
                member.Getter = get_367_CanvasVirtualControl_Dpi;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.DpiScale":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "DpiScale", "Single");
                member.Getter = get_368_CanvasVirtualControl_DpiScale;
                            member.Setter = set_368_CanvasVirtualControl_DpiScale;
                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.ForceSoftwareRenderer":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "ForceSoftwareRenderer", "Boolean");
                member.Getter = get_369_CanvasVirtualControl_ForceSoftwareRenderer;
                            member.Setter = set_369_CanvasVirtualControl_ForceSoftwareRenderer;
                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.ReadyToDraw":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "ReadyToDraw", "Boolean");
                member.Getter = get_370_CanvasVirtualControl_ReadyToDraw;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.Size":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "Size", "Windows.Foundation.Size");
                member.Getter = get_371_CanvasVirtualControl_Size;
                member.SetIsReadOnly();

                break;
                case "Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl.UseSharedDevice":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl");
                member = new XamlMember(this, "UseSharedDevice", "Boolean");
                member.Getter = get_372_CanvasVirtualControl_UseSharedDevice;
                            member.Setter = set_372_CanvasVirtualControl_UseSharedDevice;
                break;
                case "Astral.WinUI.Mini.MiniCal.core":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Mini.MiniCal");
                member = new XamlMember(this, "core", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_373_MiniCal_core;
                            member.Setter = set_373_MiniCal_core;
                break;
                case "Astral.WinUI.Mini.MiniCal.ListViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Mini.MiniCal");
                member = new XamlMember(this, "ListViewModel", "Astral.WinUI.ViewModels.AgendaViewModel");
                member.Getter = get_374_MiniCal_ListViewModel;
                            member.Setter = set_374_MiniCal_ListViewModel;
                break;
                case "Astral.WinUI.Mini.MiniCal.ViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Mini.MiniCal");
                member = new XamlMember(this, "ViewModel", "Astral.WinUI.ViewModels.MiniCalendarViewModel");
                member.Getter = get_375_MiniCal_ViewModel;
                            member.Setter = set_375_MiniCal_ViewModel;
                break;
                case "Astral.WinUI.Mini.MiniPage.Window":
                _ = (XamlUserType)GetXamlTypeByName("Astral.WinUI.Mini.MiniPage");
                member = new XamlMember(this, "Window", "Astral.WinUI.Mini.MiniWin");
                member.Getter = get_376_MiniPage_Window;
                            member.Setter = set_376_MiniPage_Window;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.HeroContentPlacement":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "HeroContentPlacement", "Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_377_TeachingTip_HeroContentPlacement;
                            member.Setter = set_377_TeachingTip_HeroContentPlacement;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.IsLightDismissEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "IsLightDismissEnabled", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_378_TeachingTip_IsLightDismissEnabled;
                            member.Setter = set_378_TeachingTip_IsLightDismissEnabled;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.PreferredPlacement":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "PreferredPlacement", "Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_379_TeachingTip_PreferredPlacement;
                            member.Setter = set_379_TeachingTip_PreferredPlacement;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.ShouldConstrainToRootBounds":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "ShouldConstrainToRootBounds", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_380_TeachingTip_ShouldConstrainToRootBounds;
                            member.Setter = set_380_TeachingTip_ShouldConstrainToRootBounds;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.HeroContent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "HeroContent", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_381_TeachingTip_HeroContent;
                            member.Setter = set_381_TeachingTip_HeroContent;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.ActionButtonCommand":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "ActionButtonCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_382_TeachingTip_ActionButtonCommand;
                            member.Setter = set_382_TeachingTip_ActionButtonCommand;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.ActionButtonCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "ActionButtonCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_383_TeachingTip_ActionButtonCommandParameter;
                            member.Setter = set_383_TeachingTip_ActionButtonCommandParameter;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.ActionButtonContent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "ActionButtonContent", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_384_TeachingTip_ActionButtonContent;
                            member.Setter = set_384_TeachingTip_ActionButtonContent;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.ActionButtonStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "ActionButtonStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_385_TeachingTip_ActionButtonStyle;
                            member.Setter = set_385_TeachingTip_ActionButtonStyle;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.CloseButtonCommand":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "CloseButtonCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_386_TeachingTip_CloseButtonCommand;
                            member.Setter = set_386_TeachingTip_CloseButtonCommand;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.CloseButtonCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "CloseButtonCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_387_TeachingTip_CloseButtonCommandParameter;
                            member.Setter = set_387_TeachingTip_CloseButtonCommandParameter;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.CloseButtonContent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "CloseButtonContent", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_388_TeachingTip_CloseButtonContent;
                            member.Setter = set_388_TeachingTip_CloseButtonContent;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.CloseButtonStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "CloseButtonStyle", "Microsoft.UI.Xaml.Style");
                member.SetIsDependencyProperty();
                member.Getter = get_389_TeachingTip_CloseButtonStyle;
                            member.Setter = set_389_TeachingTip_CloseButtonStyle;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.IconSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Controls.IconSource");
                member.SetIsDependencyProperty();
                member.Getter = get_390_TeachingTip_IconSource;
                            member.Setter = set_390_TeachingTip_IconSource;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_391_TeachingTip_IsOpen;
                            member.Setter = set_391_TeachingTip_IsOpen;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.PlacementMargin":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "PlacementMargin", "Microsoft.UI.Xaml.Thickness");
                member.SetIsDependencyProperty();
                member.Getter = get_392_TeachingTip_PlacementMargin;
                            member.Setter = set_392_TeachingTip_PlacementMargin;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.Subtitle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "Subtitle", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_393_TeachingTip_Subtitle;
                            member.Setter = set_393_TeachingTip_Subtitle;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.TailVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "TailVisibility", "Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility");
                member.SetIsDependencyProperty();
                member.Getter = get_394_TeachingTip_TailVisibility;
                            member.Setter = set_394_TeachingTip_TailVisibility;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.Target":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "Target", "Microsoft.UI.Xaml.FrameworkElement");
                member.SetIsDependencyProperty();
                member.Getter = get_395_TeachingTip_Target;
                            member.Setter = set_395_TeachingTip_Target;
                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.TeachingTipTemplateSettings");
                member.SetIsDependencyProperty();
                member.Getter = get_396_TeachingTip_TemplateSettings;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.TeachingTip.Title":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TeachingTip");
                member = new XamlMember(this, "Title", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_397_TeachingTip_Title;
                            member.Setter = set_397_TeachingTip_Title;
                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.ViewLocation":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "ViewLocation", "Astral.Data.Enums.PageEnum");
                member.SetIsDependencyProperty();
                member.Getter = get_398_DayEventsPopupTip_ViewLocation;
                            member.Setter = set_398_DayEventsPopupTip_ViewLocation;
                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.Core":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "Core", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_399_DayEventsPopupTip_Core;
                            member.Setter = set_399_DayEventsPopupTip_Core;

                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.Target":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "Target", "Microsoft.UI.Xaml.FrameworkElement");
                member.Getter = get_400_DayEventsPopupTip_Target;
                            member.Setter = set_400_DayEventsPopupTip_Target;
                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.Placement":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "Placement", "Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode");
                member.Getter = get_401_DayEventsPopupTip_Placement;
                            member.Setter = set_401_DayEventsPopupTip_Placement;
                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.PlacementMargin":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "PlacementMargin", "Microsoft.UI.Xaml.Thickness");
                member.Getter = get_402_DayEventsPopupTip_PlacementMargin;
                            member.Setter = set_402_DayEventsPopupTip_PlacementMargin;
                break;
                case "Astral.Core.Calendar.UI.Controls.DayEventsPopupTip.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DayEventsPopupTip");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_403_DayEventsPopupTip_IsOpen;
                            member.Setter = set_403_DayEventsPopupTip_IsOpen;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.Config":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "Config", "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownConfig");
                member.SetIsDependencyProperty();
                member.Getter = get_404_MarkdownTextBlock_Config;
                            member.Setter = set_404_MarkdownTextBlock_Config;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.Text":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "Text", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_405_MarkdownTextBlock_Text;
                            member.Setter = set_405_MarkdownTextBlock_Text;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UseEmphasisExtras":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UseEmphasisExtras", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_406_MarkdownTextBlock_UseEmphasisExtras;
                            member.Setter = set_406_MarkdownTextBlock_UseEmphasisExtras;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UsePipeTables":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UsePipeTables", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_407_MarkdownTextBlock_UsePipeTables;
                            member.Setter = set_407_MarkdownTextBlock_UsePipeTables;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UseListExtras":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UseListExtras", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_408_MarkdownTextBlock_UseListExtras;
                            member.Setter = set_408_MarkdownTextBlock_UseListExtras;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UseTaskLists":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UseTaskLists", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_409_MarkdownTextBlock_UseTaskLists;
                            member.Setter = set_409_MarkdownTextBlock_UseTaskLists;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UseAutoLinks":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UseAutoLinks", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_410_MarkdownTextBlock_UseAutoLinks;
                            member.Setter = set_410_MarkdownTextBlock_UseAutoLinks;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.DisableHtml":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "DisableHtml", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_411_MarkdownTextBlock_DisableHtml;
                            member.Setter = set_411_MarkdownTextBlock_DisableHtml;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.DisableLinks":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "DisableLinks", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_412_MarkdownTextBlock_DisableLinks;
                            member.Setter = set_412_MarkdownTextBlock_DisableLinks;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.UseSoftlineBreakAsHardlineBreak":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "UseSoftlineBreakAsHardlineBreak", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_413_MarkdownTextBlock_UseSoftlineBreakAsHardlineBreak;
                            member.Setter = set_413_MarkdownTextBlock_UseSoftlineBreakAsHardlineBreak;
                break;
                case "CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock.MarkdownDocument":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock");
                member = new XamlMember(this, "MarkdownDocument", "Markdig.Syntax.MarkdownDocument");
                member.SetIsDependencyProperty();
                member.Getter = get_414_MarkdownTextBlock_MarkdownDocument;
                member.SetIsReadOnly();

                break;
                case "Markdig.Syntax.Block.Parent":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "Parent", "Markdig.Syntax.ContainerBlock");
                member.Getter = get_415_Block_Parent;
                member.SetIsReadOnly();

                break;
                case "Markdig.Syntax.Block.Parser":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "Parser", "Markdig.Parsers.BlockParser");
                member.Getter = get_416_Block_Parser;
                member.SetIsReadOnly();

                break;
                case "Markdig.Syntax.Block.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.Getter = get_417_Block_IsOpen;
                            member.Setter = set_417_Block_IsOpen;
                break;
                case "Markdig.Syntax.Block.IsBreakable":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "IsBreakable", "Boolean");
                member.Getter = get_418_Block_IsBreakable;
                            member.Setter = set_418_Block_IsBreakable;
                break;
                case "Markdig.Syntax.Block.NewLine":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "NewLine", "Markdig.Helpers.NewLine");
                member.Getter = get_419_Block_NewLine;
                            member.Setter = set_419_Block_NewLine;
                break;
                case "Markdig.Syntax.Block.RemoveAfterProcessInlines":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "RemoveAfterProcessInlines", "Boolean");
                member.Getter = get_420_Block_RemoveAfterProcessInlines;
                            member.Setter = set_420_Block_RemoveAfterProcessInlines;
                break;
                case "Markdig.Syntax.Block.TriviaBefore":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "TriviaBefore", "Markdig.Helpers.StringSlice");
                member.Getter = get_421_Block_TriviaBefore;
                            member.Setter = set_421_Block_TriviaBefore;
                break;
                case "Markdig.Syntax.Block.TriviaAfter":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "TriviaAfter", "Markdig.Helpers.StringSlice");
                member.Getter = get_422_Block_TriviaAfter;
                            member.Setter = set_422_Block_TriviaAfter;
                break;
                case "Markdig.Syntax.Block.LinesBefore":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "LinesBefore", "System.Collections.Generic.List`1<Markdig.Helpers.StringSlice>");
                member.Getter = get_423_Block_LinesBefore;
                            member.Setter = set_423_Block_LinesBefore;
                break;
                case "Markdig.Helpers.StringSlice.Start":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Helpers.StringSlice");
                member = new XamlMember(this, "Start", "Int32");
                member.Getter = get_424_StringSlice_Start;
                            member.Setter = set_424_StringSlice_Start;

                break;
                case "Markdig.Helpers.StringSlice.End":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Helpers.StringSlice");
                member = new XamlMember(this, "End", "Int32");
                member.Getter = get_425_StringSlice_End;
                            member.Setter = set_425_StringSlice_End;

                break;
                case "Markdig.Helpers.StringSlice.Length":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Helpers.StringSlice");
                member = new XamlMember(this, "Length", "Int32");
                member.Getter = get_426_StringSlice_Length;
                member.SetIsReadOnly();

                break;
                case "Markdig.Helpers.StringSlice.CurrentChar":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Helpers.StringSlice");
                member = new XamlMember(this, "CurrentChar", "Char");
                member.Getter = get_427_StringSlice_CurrentChar;
                member.SetIsReadOnly();

                break;
                case "Markdig.Helpers.StringSlice.IsEmpty":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Helpers.StringSlice");
                member = new XamlMember(this, "IsEmpty", "Boolean");
                member.Getter = get_428_StringSlice_IsEmpty;
                member.SetIsReadOnly();

                break;
                case "Markdig.Syntax.Block.LinesAfter":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.Block");
                member = new XamlMember(this, "LinesAfter", "System.Collections.Generic.List`1<Markdig.Helpers.StringSlice>");
                member.Getter = get_429_Block_LinesAfter;
                            member.Setter = set_429_Block_LinesAfter;
                break;
                case "Markdig.Syntax.MarkdownObject.Column":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.MarkdownObject");
                member = new XamlMember(this, "Column", "Int32");
                member.Getter = get_430_MarkdownObject_Column;
                            member.Setter = set_430_MarkdownObject_Column;

                break;
                case "Markdig.Syntax.MarkdownObject.Line":
                _ = (XamlUserType)GetXamlTypeByName("Markdig.Syntax.MarkdownObject");
                member = new XamlMember(this, "Line", "Int32");
                member.Getter = get_431_MarkdownObject_Line;
                            member.Setter = set_431_MarkdownObject_Line;

                break;
                case "H.NotifyIcon.TaskbarIcon.ContextMenuMode":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "ContextMenuMode", "H.NotifyIcon.ContextMenuMode");
                member.SetIsDependencyProperty();
                member.Getter = get_432_TaskbarIcon_ContextMenuMode;
                            member.Setter = set_432_TaskbarIcon_ContextMenuMode;
                break;
                case "H.NotifyIcon.TaskbarIcon.IconSource":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "IconSource", "Microsoft.UI.Xaml.Media.ImageSource");
                member.SetIsDependencyProperty();
                member.Getter = get_433_TaskbarIcon_IconSource;
                            member.Setter = set_433_TaskbarIcon_IconSource;
                break;
                case "H.NotifyIcon.TaskbarIcon.LeftClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "LeftClickCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_434_TaskbarIcon_LeftClickCommand;
                            member.Setter = set_434_TaskbarIcon_LeftClickCommand;
                break;
                case "H.NotifyIcon.TaskbarIcon.NoLeftClickDelay":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "NoLeftClickDelay", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_435_TaskbarIcon_NoLeftClickDelay;
                            member.Setter = set_435_TaskbarIcon_NoLeftClickDelay;
                break;
                case "H.NotifyIcon.TaskbarIcon.ToolTipText":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "ToolTipText", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_436_TaskbarIcon_ToolTipText;
                            member.Setter = set_436_TaskbarIcon_ToolTipText;
                break;
                case "H.NotifyIcon.TaskbarIcon.TrayIcon":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "TrayIcon", "H.NotifyIcon.Core.TrayIcon");
                member.Getter = get_437_TaskbarIcon_TrayIcon;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.IsCreated":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "IsCreated", "Boolean");
                member.Getter = get_438_TaskbarIcon_IsCreated;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.IsDisposed":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "IsDisposed", "Boolean");
                member.Getter = get_439_TaskbarIcon_IsDisposed;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.SupportsCustomToolTips":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "SupportsCustomToolTips", "Boolean");
                member.Getter = get_440_TaskbarIcon_SupportsCustomToolTips;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.DoubleClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "DoubleClickCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_441_TaskbarIcon_DoubleClickCommand;
                            member.Setter = set_441_TaskbarIcon_DoubleClickCommand;
                break;
                case "H.NotifyIcon.TaskbarIcon.DoubleClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "DoubleClickCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_442_TaskbarIcon_DoubleClickCommandParameter;
                            member.Setter = set_442_TaskbarIcon_DoubleClickCommandParameter;
                break;
                case "H.NotifyIcon.TaskbarIcon.LeftClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "LeftClickCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_443_TaskbarIcon_LeftClickCommandParameter;
                            member.Setter = set_443_TaskbarIcon_LeftClickCommandParameter;
                break;
                case "H.NotifyIcon.TaskbarIcon.RightClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "RightClickCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_444_TaskbarIcon_RightClickCommand;
                            member.Setter = set_444_TaskbarIcon_RightClickCommand;
                break;
                case "H.NotifyIcon.TaskbarIcon.RightClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "RightClickCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_445_TaskbarIcon_RightClickCommandParameter;
                            member.Setter = set_445_TaskbarIcon_RightClickCommandParameter;
                break;
                case "H.NotifyIcon.TaskbarIcon.MiddleClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "MiddleClickCommand", "System.Windows.Input.ICommand");
                member.SetIsDependencyProperty();
                member.Getter = get_446_TaskbarIcon_MiddleClickCommand;
                            member.Setter = set_446_TaskbarIcon_MiddleClickCommand;
                break;
                case "H.NotifyIcon.TaskbarIcon.MiddleClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "MiddleClickCommandParameter", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_447_TaskbarIcon_MiddleClickCommandParameter;
                            member.Setter = set_447_TaskbarIcon_MiddleClickCommandParameter;
                break;
                case "H.NotifyIcon.TaskbarIcon.MenuActivation":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "MenuActivation", "H.NotifyIcon.Core.PopupActivationMode");
                member.SetIsDependencyProperty();
                member.Getter = get_448_TaskbarIcon_MenuActivation;
                            member.Setter = set_448_TaskbarIcon_MenuActivation;
                break;
                case "H.NotifyIcon.TaskbarIcon.PopupActivation":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "PopupActivation", "H.NotifyIcon.Core.PopupActivationMode");
                member.SetIsDependencyProperty();
                member.Getter = get_449_TaskbarIcon_PopupActivation;
                            member.Setter = set_449_TaskbarIcon_PopupActivation;
                break;
                case "H.NotifyIcon.TaskbarIcon.TrayPopup":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "TrayPopup", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_450_TaskbarIcon_TrayPopup;
                            member.Setter = set_450_TaskbarIcon_TrayPopup;
                break;
                case "H.NotifyIcon.TaskbarIcon.TrayPopupResolved":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "TrayPopupResolved", "Microsoft.UI.Xaml.Controls.Primitives.Popup");
                member.SetIsDependencyProperty();
                member.Getter = get_451_TaskbarIcon_TrayPopupResolved;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.PopupPlacement":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "PopupPlacement", "Microsoft.UI.Xaml.Controls.Primitives.PlacementMode");
                member.SetIsDependencyProperty();
                member.Getter = get_452_TaskbarIcon_PopupPlacement;
                            member.Setter = set_452_TaskbarIcon_PopupPlacement;
                break;
                case "H.NotifyIcon.TaskbarIcon.PopupOffset":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "PopupOffset", "Microsoft.UI.Xaml.Thickness");
                member.SetIsDependencyProperty();
                member.Getter = get_453_TaskbarIcon_PopupOffset;
                            member.Setter = set_453_TaskbarIcon_PopupOffset;
                break;
                case "H.NotifyIcon.TaskbarIcon.Id":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "Id", "Guid");
                member.SetIsDependencyProperty();
                member.Getter = get_454_TaskbarIcon_Id;
                            member.Setter = set_454_TaskbarIcon_Id;
                break;
                case "H.NotifyIcon.TaskbarIcon.CustomName":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "CustomName", "String");
                member.SetIsDependencyProperty();
                member.Getter = get_455_TaskbarIcon_CustomName;
                            member.Setter = set_455_TaskbarIcon_CustomName;
                break;
                case "H.NotifyIcon.TaskbarIcon.Icon":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "Icon", "System.Drawing.Icon");
                member.SetIsDependencyProperty();
                member.Getter = get_456_TaskbarIcon_Icon;
                            member.Setter = set_456_TaskbarIcon_Icon;
                break;
                case "H.NotifyIcon.TaskbarIcon.TrayToolTip":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "TrayToolTip", "Microsoft.UI.Xaml.UIElement");
                member.SetIsDependencyProperty();
                member.Getter = get_457_TaskbarIcon_TrayToolTip;
                            member.Setter = set_457_TaskbarIcon_TrayToolTip;
                break;
                case "H.NotifyIcon.TaskbarIcon.TrayToolTipResolved":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "TrayToolTipResolved", "Microsoft.UI.Xaml.Controls.ToolTip");
                member.SetIsDependencyProperty();
                member.Getter = get_458_TaskbarIcon_TrayToolTipResolved;
                member.SetIsReadOnly();

                break;
                case "H.NotifyIcon.TaskbarIcon.ParentTaskbarIcon":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                member = new XamlMember(this, "ParentTaskbarIcon", "H.NotifyIcon.TaskbarIcon");
                member.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                member.SetIsDependencyProperty();
                member.SetIsAttachable();
                member.Getter = get_459_TaskbarIcon_ParentTaskbarIcon;
                            member.Setter = set_459_TaskbarIcon_ParentTaskbarIcon;

                break;
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintColor":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");
                member = new XamlMember(this, "TintColor", "Windows.UI.Color");
                member.SetIsDependencyProperty();
                member.Getter = get_460_AcrylicBrush_TintColor;
                            member.Setter = set_460_AcrylicBrush_TintColor;
                break;
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintOpacity":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");
                member = new XamlMember(this, "TintOpacity", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_461_AcrylicBrush_TintOpacity;
                            member.Setter = set_461_AcrylicBrush_TintOpacity;
                break;
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.AlwaysUseFallback":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");
                member = new XamlMember(this, "AlwaysUseFallback", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_462_AcrylicBrush_AlwaysUseFallback;
                            member.Setter = set_462_AcrylicBrush_AlwaysUseFallback;
                break;
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintLuminosityOpacity":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");
                member = new XamlMember(this, "TintLuminosityOpacity", "System.Nullable`1<Double>");
                member.SetIsDependencyProperty();
                member.Getter = get_463_AcrylicBrush_TintLuminosityOpacity;
                            member.Setter = set_463_AcrylicBrush_TintLuminosityOpacity;
                break;
                case "Microsoft.UI.Xaml.Media.AcrylicBrush.TintTransitionDuration":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Media.AcrylicBrush");
                member = new XamlMember(this, "TintTransitionDuration", "TimeSpan");
                member.SetIsDependencyProperty();
                member.Getter = get_464_AcrylicBrush_TintTransitionDuration;
                            member.Setter = set_464_AcrylicBrush_TintTransitionDuration;
                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.Target":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "Target", "Microsoft.UI.Xaml.FrameworkElement");
                member.Getter = get_465_DatePickerPopupTip_Target;
                            member.Setter = set_465_DatePickerPopupTip_Target;
                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.MinDate":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "MinDate", "System.DateTimeOffset");
                member.Getter = get_466_DatePickerPopupTip_MinDate;
                            member.Setter = set_466_DatePickerPopupTip_MinDate;
                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.MaxDate":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "MaxDate", "System.DateTimeOffset");
                member.Getter = get_467_DatePickerPopupTip_MaxDate;
                            member.Setter = set_467_DatePickerPopupTip_MaxDate;
                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.IsOpen":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "IsOpen", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_468_DatePickerPopupTip_IsOpen;
                            member.Setter = set_468_DatePickerPopupTip_IsOpen;
                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.Core":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "Core", "Astral.Core.Calendar.UI.CalUICore");
                member.Getter = get_469_DatePickerPopupTip_Core;
                            member.Setter = set_469_DatePickerPopupTip_Core;

                break;
                case "Astral.Core.Calendar.UI.Controls.DatePickerPopupTip.Placement":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.Controls.DatePickerPopupTip");
                member = new XamlMember(this, "Placement", "Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode");
                member.Getter = get_470_DatePickerPopupTip_Placement;
                            member.Setter = set_470_DatePickerPopupTip_Placement;
                break;
                case "Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");
                member = new XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                member.SetIsDependencyProperty();
                member.Getter = get_471_StackLayout_Orientation;
                            member.Setter = set_471_StackLayout_Orientation;
                break;
                case "Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout");
                member = new XamlMember(this, "Spacing", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_472_StackLayout_Spacing;
                            member.Setter = set_472_StackLayout_Spacing;
                break;
                case "Microsoft.UI.Xaml.Controls.Layout.IndexBasedLayoutOrientation":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout");
                member = new XamlMember(this, "IndexBasedLayoutOrientation", "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation");
                member.Getter = get_473_Layout_IndexBasedLayoutOrientation;
                member.SetIsReadOnly();

                break;
                case "Astral.Core.Calendar.UI.WeeklyEventTemplateSelector.LongEvent":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.WeeklyEventTemplateSelector");
                member = new XamlMember(this, "LongEvent", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_474_WeeklyEventTemplateSelector_LongEvent;
                            member.Setter = set_474_WeeklyEventTemplateSelector_LongEvent;

                break;
                case "Astral.Core.Calendar.UI.WeeklyEventTemplateSelector.MinimumTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.WeeklyEventTemplateSelector");
                member = new XamlMember(this, "MinimumTemplate", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_475_WeeklyEventTemplateSelector_MinimumTemplate;
                            member.Setter = set_475_WeeklyEventTemplateSelector_MinimumTemplate;

                break;
                case "Astral.Core.Calendar.UI.WeeklyEventTemplateSelector.NormalEvent":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.WeeklyEventTemplateSelector");
                member = new XamlMember(this, "NormalEvent", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_476_WeeklyEventTemplateSelector_NormalEvent;
                            member.Setter = set_476_WeeklyEventTemplateSelector_NormalEvent;

                break;
                case "Astral.Core.Calendar.UI.WeeklyEventTemplateSelector.ShortEvent":
                _ = (XamlUserType)GetXamlTypeByName("Astral.Core.Calendar.UI.WeeklyEventTemplateSelector");
                member = new XamlMember(this, "ShortEvent", "Microsoft.UI.Xaml.DataTemplate");
                member.Getter = get_477_WeeklyEventTemplateSelector_ShortEvent;
                            member.Setter = set_477_WeeklyEventTemplateSelector_ShortEvent;

                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                member.Getter = get_478_TreeViewNode_Children;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "Content", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_479_TreeViewNode_Content;
                            member.Setter = set_479_TreeViewNode_Content;
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "Depth", "Int32");
                member.SetIsDependencyProperty();
                member.Getter = get_480_TreeViewNode_Depth;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "HasChildren", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_481_TreeViewNode_HasChildren;
                member.SetIsReadOnly();

                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "HasUnrealizedChildren", "Boolean");
                member.Getter = get_482_TreeViewNode_HasUnrealizedChildren;
                            member.Setter = set_482_TreeViewNode_HasUnrealizedChildren;

                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "IsExpanded", "Boolean");
                member.SetIsDependencyProperty();
                member.Getter = get_483_TreeViewNode_IsExpanded;
                            member.Setter = set_483_TreeViewNode_IsExpanded;
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                member = new XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                member.Getter = get_484_TreeViewNode_Parent;
                member.SetIsReadOnly();

                break;
                case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.TrueValue":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");
                member = new XamlMember(this, "TrueValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_485_DoubleToObjectConverter_TrueValue;
                            member.Setter = set_485_DoubleToObjectConverter_TrueValue;
                break;
                case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.FalseValue":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");
                member = new XamlMember(this, "FalseValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_486_DoubleToObjectConverter_FalseValue;
                            member.Setter = set_486_DoubleToObjectConverter_FalseValue;
                break;
                case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.NullValue":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");
                member = new XamlMember(this, "NullValue", "Object");
                member.SetIsDependencyProperty();
                member.Getter = get_487_DoubleToObjectConverter_NullValue;
                            member.Setter = set_487_DoubleToObjectConverter_NullValue;
                break;
                case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.GreaterThan":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");
                member = new XamlMember(this, "GreaterThan", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_488_DoubleToObjectConverter_GreaterThan;
                            member.Setter = set_488_DoubleToObjectConverter_GreaterThan;
                break;
                case "Syncfusion.UI.Xaml.Core.DoubleToObjectConverter.LessThan":
                _ = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Core.DoubleToObjectConverter");
                member = new XamlMember(this, "LessThan", "Double");
                member.SetIsDependencyProperty();
                member.Getter = get_489_DoubleToObjectConverter_LessThan;
                            member.Setter = set_489_DoubleToObjectConverter_LessThan;

                break;
            }
            return member;
        }
    }
}
