#pragma warning disable 436

namespace Astral.WinUI.Astral_WinUI_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider
    /// </summary>
    internal partial class XamlTypeInfoProvider {
        private object? get_345_SfTimePicker_SelectedTime(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).SelectedTime;
        }
        private void set_345_SfTimePicker_SelectedTime(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).SelectedTime = (global::System.Nullable<global::System.DateTimeOffset>)Value;
        }

        private object? get_346_SfTimePicker_MinTime(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MinTime;
        }
        private void set_346_SfTimePicker_MinTime(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MinTime = (global::System.DateTimeOffset)Value;
        }

        private object? get_347_SfTimePicker_MaxTime(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MaxTime;
        }
        private void set_347_SfTimePicker_MaxTime(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MaxTime = (global::System.DateTimeOffset)Value;
        }

        private object? get_348_SfTimePicker_DisplayTimeFormat(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DisplayTimeFormat;
        }
        private void set_348_SfTimePicker_DisplayTimeFormat(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DisplayTimeFormat = (string)Value;
        }

        private object? get_349_SfTimePicker_VisibleItemsCount(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).VisibleItemsCount;
        }
        private void set_349_SfTimePicker_VisibleItemsCount(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).VisibleItemsCount = (int)Value;
        }

        private object? get_350_SfTimePicker_ShowColumnHeaders(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ShowColumnHeaders;
        }
        private void set_350_SfTimePicker_ShowColumnHeaders(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ShowColumnHeaders = (bool)Value;
        }

        private object? get_351_SfTimePicker_ItemWidth(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemWidth;
        }
        private void set_351_SfTimePicker_ItemWidth(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemWidth = (double)Value;
        }

        private object? get_352_SfTimePicker_MinItemWidth(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MinItemWidth;
        }
        private void set_352_SfTimePicker_MinItemWidth(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MinItemWidth = (double)Value;
        }

        private object? get_353_SfTimePicker_MaxItemWidth(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MaxItemWidth;
        }
        private void set_353_SfTimePicker_MaxItemWidth(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).MaxItemWidth = (double)Value;
        }

        private object? get_354_SfTimePicker_ItemHeight(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemHeight;
        }
        private void set_354_SfTimePicker_ItemHeight(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemHeight = (double)Value;
        }

        private object? get_355_SfTimePicker_DropDownHeaderTemplate(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DropDownHeaderTemplate;
        }
        private void set_355_SfTimePicker_DropDownHeaderTemplate(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DropDownHeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object? get_356_SfTimePicker_DropDownHeader(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DropDownHeader;
        }
        private void set_356_SfTimePicker_DropDownHeader(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).DropDownHeader = Value;
        }

        private object? get_357_SfTimePicker_ShowDropDownHeader(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ShowDropDownHeader;
        }
        private void set_357_SfTimePicker_ShowDropDownHeader(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ShowDropDownHeader = (bool)Value;
        }

        private object? get_358_SfTimePicker_PlaceholderText(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).PlaceholderText;
        }
        private void set_358_SfTimePicker_PlaceholderText(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).PlaceholderText = (string)Value;
        }

        private object? get_359_SfTimePicker_ItemTemplate(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemTemplate;
        }
        private void set_359_SfTimePicker_ItemTemplate(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }

        private object? get_360_SfTimePicker_ItemContainerStyle(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemContainerStyle;
        }
        private void set_360_SfTimePicker_ItemContainerStyle(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object? get_361_SfTimePicker_ItemTemplateSelector(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemTemplateSelector;
        }
        private void set_361_SfTimePicker_ItemTemplateSelector(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object? get_362_SfTimePicker_BlackoutTimes(object? instance)
        {
            return ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).BlackoutTimes;
        }
        private void set_362_SfTimePicker_BlackoutTimes(object? instance, object? Value)
        {
            ((global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance).BlackoutTimes = (global::Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection)Value;
        }

        private object? get_363_ManageAttendeesView_ViewModel(object? instance)
        {
            return ((global::Astral.WinUI.Views.ManageAttendeesView)instance).ViewModel;
        }
        private void set_363_ManageAttendeesView_ViewModel(object? instance, object? Value)
        {
            ((global::Astral.WinUI.Views.ManageAttendeesView)instance).ViewModel = (global::Astral.WinUI.ViewModels.ManagingAttendeesViewModel)Value;
        }

        private object? get_364_CanvasVirtualControl_ClearColor(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).ClearColor;
        }
        private void set_364_CanvasVirtualControl_ClearColor(object? instance, object? Value)
        {
            ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).ClearColor = (global::Windows.UI.Color)Value;
        }

        private object? get_365_CanvasVirtualControl_CustomDevice(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).CustomDevice;
        }
        private void set_365_CanvasVirtualControl_CustomDevice(object? instance, object? Value)
        {
            ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).CustomDevice = (global::Microsoft.Graphics.Canvas.CanvasDevice)Value;
        }

        private object? get_366_CanvasVirtualControl_Device(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).Device;
        }
        private object? get_367_CanvasVirtualControl_Dpi(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).Dpi;
        }
        private object? get_368_CanvasVirtualControl_DpiScale(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).DpiScale;
        }
        private void set_368_CanvasVirtualControl_DpiScale(object? instance, object? Value)
        {
            ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).DpiScale = (float)Value;
        }

        private object? get_369_CanvasVirtualControl_ForceSoftwareRenderer(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).ForceSoftwareRenderer;
        }
        private void set_369_CanvasVirtualControl_ForceSoftwareRenderer(object? instance, object? Value)
        {
            ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).ForceSoftwareRenderer = (bool)Value;
        }

        private object? get_370_CanvasVirtualControl_ReadyToDraw(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).ReadyToDraw;
        }
        private object? get_371_CanvasVirtualControl_Size(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).Size;
        }
        private object? get_372_CanvasVirtualControl_UseSharedDevice(object? instance)
        {
            return ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).UseSharedDevice;
        }
        private void set_372_CanvasVirtualControl_UseSharedDevice(object? instance, object? Value)
        {
            ((global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl)instance).UseSharedDevice = (bool)Value;
        }

        private object? get_373_MiniCal_core(object? instance)
        {
            return ((global::Astral.WinUI.Mini.MiniCal)instance).core;
        }
        private void set_373_MiniCal_core(object? instance, object? Value)
        {
            ((global::Astral.WinUI.Mini.MiniCal)instance).core = (global::Astral.Core.Calendar.UI.CalUICore)Value;
        }

        private object? get_374_MiniCal_ListViewModel(object? instance)
        {
            return ((global::Astral.WinUI.Mini.MiniCal)instance).ListViewModel;
        }
        private void set_374_MiniCal_ListViewModel(object? instance, object? Value)
        {
            ((global::Astral.WinUI.Mini.MiniCal)instance).ListViewModel = (global::Astral.WinUI.ViewModels.AgendaViewModel)Value;
        }

        private object? get_375_MiniCal_ViewModel(object? instance)
        {
            return ((global::Astral.WinUI.Mini.MiniCal)instance).ViewModel;
        }
        private void set_375_MiniCal_ViewModel(object? instance, object? Value)
        {
            ((global::Astral.WinUI.Mini.MiniCal)instance).ViewModel = (global::Astral.WinUI.ViewModels.MiniCalendarViewModel)Value;
        }

        private object? get_376_MiniPage_Window(object? instance)
        {
            return ((global::Astral.WinUI.Mini.MiniPage)instance).Window;
        }
        private void set_376_MiniPage_Window(object? instance, object? Value)
        {
            ((global::Astral.WinUI.Mini.MiniPage)instance).Window = (global::Astral.WinUI.Mini.MiniWin)Value;
        }

        private object? get_377_TeachingTip_HeroContentPlacement(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement;
        }
        private void set_377_TeachingTip_HeroContentPlacement(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContentPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode)Value;
        }

        private object? get_378_TeachingTip_IsLightDismissEnabled(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled;
        }
        private void set_378_TeachingTip_IsLightDismissEnabled(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsLightDismissEnabled = (bool)Value;
        }

        private object? get_379_TeachingTip_PreferredPlacement(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement;
        }
        private void set_379_TeachingTip_PreferredPlacement(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PreferredPlacement = (global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode)Value;
        }

        private object? get_380_TeachingTip_ShouldConstrainToRootBounds(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds;
        }
        private void set_380_TeachingTip_ShouldConstrainToRootBounds(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ShouldConstrainToRootBounds = (bool)Value;
        }

        private object? get_381_TeachingTip_HeroContent(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent;
        }
        private void set_381_TeachingTip_HeroContent(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).HeroContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }

        private object? get_382_TeachingTip_ActionButtonCommand(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand;
        }
        private void set_382_TeachingTip_ActionButtonCommand(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object? get_383_TeachingTip_ActionButtonCommandParameter(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter;
        }
        private void set_383_TeachingTip_ActionButtonCommandParameter(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonCommandParameter = Value;
        }

        private object? get_384_TeachingTip_ActionButtonContent(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent;
        }
        private void set_384_TeachingTip_ActionButtonContent(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonContent = Value;
        }

        private object? get_385_TeachingTip_ActionButtonStyle(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle;
        }
        private void set_385_TeachingTip_ActionButtonStyle(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).ActionButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object? get_386_TeachingTip_CloseButtonCommand(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand;
        }
        private void set_386_TeachingTip_CloseButtonCommand(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object? get_387_TeachingTip_CloseButtonCommandParameter(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter;
        }
        private void set_387_TeachingTip_CloseButtonCommandParameter(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonCommandParameter = Value;
        }

        private object? get_388_TeachingTip_CloseButtonContent(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent;
        }
        private void set_388_TeachingTip_CloseButtonContent(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonContent = Value;
        }

        private object? get_389_TeachingTip_CloseButtonStyle(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle;
        }
        private void set_389_TeachingTip_CloseButtonStyle(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }

        private object? get_390_TeachingTip_IconSource(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource;
        }
        private void set_390_TeachingTip_IconSource(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }

        private object? get_391_TeachingTip_IsOpen(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen;
        }
        private void set_391_TeachingTip_IsOpen(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).IsOpen = (bool)Value;
        }

        private object? get_392_TeachingTip_PlacementMargin(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin;
        }
        private void set_392_TeachingTip_PlacementMargin(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).PlacementMargin = (global::Microsoft.UI.Xaml.Thickness)Value;
        }

        private object? get_393_TeachingTip_Subtitle(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle;
        }
        private void set_393_TeachingTip_Subtitle(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Subtitle = (string)Value;
        }

        private object? get_394_TeachingTip_TailVisibility(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility;
        }
        private void set_394_TeachingTip_TailVisibility(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TailVisibility = (global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility)Value;
        }

        private object? get_395_TeachingTip_Target(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target;
        }
        private void set_395_TeachingTip_Target(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Target = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }

        private object? get_396_TeachingTip_TemplateSettings(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).TemplateSettings;
        }
        private object? get_397_TeachingTip_Title(object? instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title;
        }
        private void set_397_TeachingTip_Title(object? instance, object? Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TeachingTip)instance).Title = (string)Value;
        }

        private object? get_398_DayEventsPopupTip_ViewLocation(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).ViewLocation;
        }
        private void set_398_DayEventsPopupTip_ViewLocation(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).ViewLocation = (global::Astral.Data.Enums.PageEnum)Value;
        }

        private object? get_399_DayEventsPopupTip_Core(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Core;
        }
        private void set_399_DayEventsPopupTip_Core(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Core = (global::Astral.Core.Calendar.UI.CalUICore)Value;
        }

        private object? get_400_DayEventsPopupTip_Target(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Target;
        }
        private void set_400_DayEventsPopupTip_Target(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Target = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }

        private object? get_401_DayEventsPopupTip_Placement(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Placement;
        }
        private void set_401_DayEventsPopupTip_Placement(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).Placement = (global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode)Value;
        }

        private object? get_402_DayEventsPopupTip_PlacementMargin(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).PlacementMargin;
        }
        private void set_402_DayEventsPopupTip_PlacementMargin(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).PlacementMargin = (global::Microsoft.UI.Xaml.Thickness)Value;
        }

        private object? get_403_DayEventsPopupTip_IsOpen(object? instance)
        {
            return ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).IsOpen;
        }
        private void set_403_DayEventsPopupTip_IsOpen(object? instance, object? Value)
        {
            ((global::Astral.Core.Calendar.UI.Controls.DayEventsPopupTip)instance).IsOpen = (bool)Value;
        }

        private object? get_404_MarkdownTextBlock_Config(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).Config;
        }
        private void set_404_MarkdownTextBlock_Config(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).Config = (global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownConfig)Value;
        }

        private object? get_405_MarkdownTextBlock_Text(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).Text;
        }
        private void set_405_MarkdownTextBlock_Text(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).Text = (string)Value;
        }

        private object? get_406_MarkdownTextBlock_UseEmphasisExtras(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseEmphasisExtras;
        }
        private void set_406_MarkdownTextBlock_UseEmphasisExtras(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseEmphasisExtras = (bool)Value;
        }

        private object? get_407_MarkdownTextBlock_UsePipeTables(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UsePipeTables;
        }
        private void set_407_MarkdownTextBlock_UsePipeTables(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UsePipeTables = (bool)Value;
        }

        private object? get_408_MarkdownTextBlock_UseListExtras(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseListExtras;
        }
        private void set_408_MarkdownTextBlock_UseListExtras(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseListExtras = (bool)Value;
        }

        private object? get_409_MarkdownTextBlock_UseTaskLists(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseTaskLists;
        }
        private void set_409_MarkdownTextBlock_UseTaskLists(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseTaskLists = (bool)Value;
        }

        private object? get_410_MarkdownTextBlock_UseAutoLinks(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseAutoLinks;
        }
        private void set_410_MarkdownTextBlock_UseAutoLinks(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseAutoLinks = (bool)Value;
        }

        private object? get_411_MarkdownTextBlock_DisableHtml(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).DisableHtml;
        }
        private void set_411_MarkdownTextBlock_DisableHtml(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).DisableHtml = (bool)Value;
        }

        private object? get_412_MarkdownTextBlock_DisableLinks(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).DisableLinks;
        }
        private void set_412_MarkdownTextBlock_DisableLinks(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).DisableLinks = (bool)Value;
        }

        private object? get_413_MarkdownTextBlock_UseSoftlineBreakAsHardlineBreak(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseSoftlineBreakAsHardlineBreak;
        }
        private void set_413_MarkdownTextBlock_UseSoftlineBreakAsHardlineBreak(object? instance, object? Value)
        {
            ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).UseSoftlineBreakAsHardlineBreak = (bool)Value;
        }

        private object? get_414_MarkdownTextBlock_MarkdownDocument(object? instance)
        {
            return ((global::CommunityToolkit.Labs.WinUI.MarkdownTextBlock.MarkdownTextBlock)instance).MarkdownDocument;
        }
        private object? get_415_Block_Parent(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).Parent;
        }
        private object? get_416_Block_Parser(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).Parser;
        }
        private object? get_417_Block_IsOpen(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).IsOpen;
        }
        private void set_417_Block_IsOpen(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).IsOpen = (bool)Value;
        }

        private object? get_418_Block_IsBreakable(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).IsBreakable;
        }
        private void set_418_Block_IsBreakable(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).IsBreakable = (bool)Value;
        }

        private object? get_419_Block_NewLine(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).NewLine;
        }
        private void set_419_Block_NewLine(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).NewLine = (global::Markdig.Helpers.NewLine)Value;
        }

        private object? get_420_Block_RemoveAfterProcessInlines(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).RemoveAfterProcessInlines;
        }
        private void set_420_Block_RemoveAfterProcessInlines(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).RemoveAfterProcessInlines = (bool)Value;
        }

        private object? get_421_Block_TriviaBefore(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).TriviaBefore;
        }
        private void set_421_Block_TriviaBefore(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).TriviaBefore = (global::Markdig.Helpers.StringSlice)Value;
        }

        private object? get_422_Block_TriviaAfter(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).TriviaAfter;
        }
        private void set_422_Block_TriviaAfter(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).TriviaAfter = (global::Markdig.Helpers.StringSlice)Value;
        }

        private object? get_423_Block_LinesBefore(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).LinesBefore;
        }
        private void set_423_Block_LinesBefore(object? instance, object? Value)
        {
            ((global::Markdig.Syntax.Block)instance).LinesBefore = (global::System.Collections.Generic.List<Markdig.Helpers.StringSlice>?)Value;
        }

        private object? get_424_StringSlice_Start(object? instance)
        {
            return ((global::Markdig.Helpers.StringSlice)instance).Start;
        }
        private void set_424_StringSlice_Start(object? instance, object? Value)
        {
            ref global::Markdig.Helpers.StringSlice temp_instance = ref System.Runtime.CompilerServices.Unsafe.Unbox<global::Markdig.Helpers.StringSlice>(instance);
            temp_instance.Start = (int)Value;
        }

        private object? get_425_StringSlice_End(object? instance)
        {
            return ((global::Markdig.Helpers.StringSlice)instance).End;
        }
        private void set_425_StringSlice_End(object? instance, object? Value)
        {
            ref global::Markdig.Helpers.StringSlice temp_instance = ref System.Runtime.CompilerServices.Unsafe.Unbox<global::Markdig.Helpers.StringSlice>(instance);
            temp_instance.End = (int)Value;
        }

        private object? get_426_StringSlice_Length(object? instance)
        {
            return ((global::Markdig.Helpers.StringSlice)instance).Length;
        }
        private object? get_427_StringSlice_CurrentChar(object? instance)
        {
            return ((global::Markdig.Helpers.StringSlice)instance).CurrentChar;
        }
        private object? get_428_StringSlice_IsEmpty(object? instance)
        {
            return ((global::Markdig.Helpers.StringSlice)instance).IsEmpty;
        }
        private object? get_429_Block_LinesAfter(object? instance)
        {
            return ((global::Markdig.Syntax.Block)instance).LinesAfter;
        }
    }
}

#pragma warning restore 436
