#pragma warning disable 1591

namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_Net90_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2408")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private object get_296_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_296_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.PreventKeyboardDisplayOnProgrammaticFocus = (bool)Value;
        }
        private object get_297_NumberBox_SelectionFlyout(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SelectionFlyout;
        }
        private void set_297_NumberBox_SelectionFlyout(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)Value;
        }
        private object get_298_NumberBox_SelectionHighlightColor(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SelectionHighlightColor;
        }
        private void set_298_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_299_NumberBox_SpinButtonPlacementMode(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SpinButtonPlacementMode;
        }
        private void set_299_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value;
        }
        private object get_300_NumberBox_Text(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Text;
        }
        private void set_300_NumberBox_Text(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Text = (string)Value;
        }
        private object get_301_NumberBox_TextReadingOrder(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.TextReadingOrder;
        }
        private void set_301_NumberBox_TextReadingOrder(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder)Value;
        }
        private object get_302_NumberBox_ValidationMode(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.ValidationMode;
        }
        private void set_302_NumberBox_ValidationMode(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode)Value;
        }
        private object get_303_EnumValuesExtension_Type(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Core.EnumValuesExtension)instance;
            return that.Type;
        }
        private void set_303_EnumValuesExtension_Type(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Core.EnumValuesExtension)instance;
            that.Type = (global::System.Type)Value;
        }
        private object get_304_SfRating_Items(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.Items;
        }
        private object get_305_SfRating_Precision(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.Precision;
        }
        private void set_305_SfRating_Precision(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.Precision = (global::Syncfusion.UI.Xaml.Editors.RatingPrecision)Value;
        }
        private object get_306_SfRating_Value(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.Value;
        }
        private void set_306_SfRating_Value(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.Value = (double)Value;
        }
        private object get_307_SfRating_ItemSize(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.ItemSize;
        }
        private void set_307_SfRating_ItemSize(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.ItemSize = (double)Value;
        }
        private object get_308_SfRating_IsReadOnly(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.IsReadOnly;
        }
        private void set_308_SfRating_IsReadOnly(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.IsReadOnly = (bool)Value;
        }
        private object get_309_SfRating_RatedItemStyle(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.RatedItemStyle;
        }
        private void set_309_SfRating_RatedItemStyle(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.RatedItemStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_310_SfRating_UnratedItemStyle(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.UnratedItemStyle;
        }
        private void set_310_SfRating_UnratedItemStyle(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.UnratedItemStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_311_SfRating_ItemTemplateSelector(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.ItemTemplateSelector;
        }
        private void set_311_SfRating_ItemTemplateSelector(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_312_SfRating_ItemsCount(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.ItemsCount;
        }
        private void set_312_SfRating_ItemsCount(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.ItemsCount = (int)Value;
        }
        private object get_313_SfRating_EnableToolTip(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.EnableToolTip;
        }
        private void set_313_SfRating_EnableToolTip(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.EnableToolTip = (bool)Value;
        }
        private object get_314_SfRating_ToolTipFormat(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.ToolTipFormat;
        }
        private void set_314_SfRating_ToolTipFormat(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.ToolTipFormat = (string)Value;
        }
        private object get_315_SfRating_Orientation(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.Orientation;
        }
        private void set_315_SfRating_Orientation(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_316_SfRating_PlaceholderValue(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.PlaceholderValue;
        }
        private void set_316_SfRating_PlaceholderValue(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.PlaceholderValue = (double)Value;
        }
        private object get_317_SfRating_IsClearEnabled(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            return that.IsClearEnabled;
        }
        private void set_317_SfRating_IsClearEnabled(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfRating)instance;
            that.IsClearEnabled = (bool)Value;
        }
        private object get_318_ColorSpectrum_Components(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.Components;
        }
        private void set_318_ColorSpectrum_Components(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.Components = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents)Value;
        }
        private object get_319_ColorSpectrum_Shape(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.Shape;
        }
        private void set_319_ColorSpectrum_Shape(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.Shape = (global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape)Value;
        }
        private object get_320_ColorSpectrum_Color(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.Color;
        }
        private void set_320_ColorSpectrum_Color(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.Color = (global::Windows.UI.Color)Value;
        }
        private object get_321_ColorSpectrum_HsvColor(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.HsvColor;
        }
        private void set_321_ColorSpectrum_HsvColor(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.HsvColor = (global::System.Numerics.Vector4)Value;
        }
        private object get_322_ColorSpectrum_MaxHue(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MaxHue;
        }
        private void set_322_ColorSpectrum_MaxHue(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MaxHue = (int)Value;
        }
        private object get_323_ColorSpectrum_MaxSaturation(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MaxSaturation;
        }
        private void set_323_ColorSpectrum_MaxSaturation(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MaxSaturation = (int)Value;
        }
        private object get_324_ColorSpectrum_MaxValue(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MaxValue;
        }
        private void set_324_ColorSpectrum_MaxValue(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MaxValue = (int)Value;
        }
        private object get_325_ColorSpectrum_MinHue(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MinHue;
        }
        private void set_325_ColorSpectrum_MinHue(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MinHue = (int)Value;
        }
        private object get_326_ColorSpectrum_MinSaturation(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MinSaturation;
        }
        private void set_326_ColorSpectrum_MinSaturation(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MinSaturation = (int)Value;
        }
        private object get_327_ColorSpectrum_MinValue(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            return that.MinValue;
        }
        private void set_327_ColorSpectrum_MinValue(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum)instance;
            that.MinValue = (int)Value;
        }
        private object get_328_SpinnerColumnView_ItemTemplate(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            return that.ItemTemplate;
        }
        private void set_328_SpinnerColumnView_ItemTemplate(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            that.ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_329_SpinnerColumnView_ItemContainerStyle(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            return that.ItemContainerStyle;
        }
        private void set_329_SpinnerColumnView_ItemContainerStyle(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            that.ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_330_SpinnerColumnView_Column(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            return that.Column;
        }
        private void set_330_SpinnerColumnView_Column(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView)instance;
            that.Column = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)Value;
        }
        private object get_331_IconTemplateSelector_CriticalIcon(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            return that.CriticalIcon;
        }
        private void set_331_IconTemplateSelector_CriticalIcon(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            that.CriticalIcon = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_332_IconTemplateSelector_WarningIcon(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            return that.WarningIcon;
        }
        private void set_332_IconTemplateSelector_WarningIcon(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            that.WarningIcon = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_333_IconTemplateSelector_InformationIcon(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            return that.InformationIcon;
        }
        private void set_333_IconTemplateSelector_InformationIcon(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            that.InformationIcon = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_334_IconTemplateSelector_SuccessIcon(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            return that.SuccessIcon;
        }
        private void set_334_IconTemplateSelector_SuccessIcon(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector)instance;
            that.SuccessIcon = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_335_SfTimePicker_ItemHeight(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ItemHeight;
        }
        private void set_335_SfTimePicker_ItemHeight(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ItemHeight = (double)Value;
        }
        private object get_336_SfTimePicker_SelectedTime(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.SelectedTime;
        }
        private void set_336_SfTimePicker_SelectedTime(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.SelectedTime = (global::System.Nullable<global::System.DateTimeOffset>)Value;
        }
        private object get_337_SfTimePicker_MinTime(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.MinTime;
        }
        private void set_337_SfTimePicker_MinTime(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.MinTime = (global::System.DateTimeOffset)Value;
        }
        private object get_338_SfTimePicker_MaxTime(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.MaxTime;
        }
        private void set_338_SfTimePicker_MaxTime(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.MaxTime = (global::System.DateTimeOffset)Value;
        }
        private object get_339_SfTimePicker_DisplayTimeFormat(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.DisplayTimeFormat;
        }
        private void set_339_SfTimePicker_DisplayTimeFormat(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.DisplayTimeFormat = (string)Value;
        }
        private object get_340_SfTimePicker_VisibleItemsCount(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.VisibleItemsCount;
        }
        private void set_340_SfTimePicker_VisibleItemsCount(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.VisibleItemsCount = (int)Value;
        }
        private object get_341_SfTimePicker_ShowColumnHeaders(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ShowColumnHeaders;
        }
        private void set_341_SfTimePicker_ShowColumnHeaders(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ShowColumnHeaders = (bool)Value;
        }
        private object get_342_SfTimePicker_ItemWidth(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ItemWidth;
        }
        private void set_342_SfTimePicker_ItemWidth(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ItemWidth = (double)Value;
        }
        private object get_343_SfTimePicker_MinItemWidth(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.MinItemWidth;
        }
        private void set_343_SfTimePicker_MinItemWidth(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.MinItemWidth = (double)Value;
        }
        private object get_344_SfTimePicker_MaxItemWidth(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.MaxItemWidth;
        }
        private void set_344_SfTimePicker_MaxItemWidth(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.MaxItemWidth = (double)Value;
        }
        private object get_345_SfTimePicker_DropDownHeaderTemplate(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.DropDownHeaderTemplate;
        }
        private void set_345_SfTimePicker_DropDownHeaderTemplate(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.DropDownHeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_346_SfTimePicker_DropDownHeader(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.DropDownHeader;
        }
        private void set_346_SfTimePicker_DropDownHeader(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.DropDownHeader = Value;
        }
        private object get_347_SfTimePicker_ShowDropDownHeader(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ShowDropDownHeader;
        }
        private void set_347_SfTimePicker_ShowDropDownHeader(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ShowDropDownHeader = (bool)Value;
        }
        private object get_348_SfTimePicker_PlaceholderText(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.PlaceholderText;
        }
        private void set_348_SfTimePicker_PlaceholderText(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.PlaceholderText = (string)Value;
        }
        private object get_349_SfTimePicker_ItemTemplate(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ItemTemplate;
        }
        private void set_349_SfTimePicker_ItemTemplate(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_350_SfTimePicker_ItemContainerStyle(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ItemContainerStyle;
        }
        private void set_350_SfTimePicker_ItemContainerStyle(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_351_SfTimePicker_ItemTemplateSelector(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ItemTemplateSelector;
        }
        private void set_351_SfTimePicker_ItemTemplateSelector(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_352_SfTimePicker_BlackoutTimes(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.BlackoutTimes;
        }
        private void set_352_SfTimePicker_BlackoutTimes(object instance, object Value)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            that.BlackoutTimes = (global::Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection)Value;
        }
        private object get_353_SfTimePicker_ClockIdentifier(object instance)
        {
            var that = (global::Syncfusion.UI.Xaml.Editors.SfTimePicker)instance;
            return that.ClockIdentifier;
        }
    }
}

#pragma warning restore 1591
