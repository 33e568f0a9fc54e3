namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_XamlTypeInfo
{
    using global::Syncfusion.Editors.WinUI;
    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections.Generic;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Documents;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Microsoft.UI.Xaml.Media.Imaging;
    using global::Microsoft.UI.Xaml.Input;
    using global::Syncfusion.UI.Xaml.Core;
    using global::Syncfusion.UI.Xaml.Editors;


    internal partial class XamlTypeInfoProvider
    {

        private object get_237_SfDropDownColorPalette_Command(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette)instance).Command; // Command
        }

        private void set_237_SfDropDownColorPalette_Command(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette)instance).Command = (global::System.Windows.Input.ICommand)Value; // Command
        }
        private object get_238_SfDropDownColorPalette_SelectedBrush(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette)instance).SelectedBrush; // SelectedBrush
        }

        private void set_238_SfDropDownColorPalette_SelectedBrush(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette)instance).SelectedBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value; // SelectedBrush
        }
        private object get_239_SfDropDownColorPicker_Command(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker)instance).Command; // Command
        }

        private void set_239_SfDropDownColorPicker_Command(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker)instance).Command = (global::System.Windows.Input.ICommand)Value; // Command
        }
        private object get_240_SfDropDownColorPicker_SelectedBrush(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker)instance).SelectedBrush; // SelectedBrush
        }

        private void set_240_SfDropDownColorPicker_SelectedBrush(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker)instance).SelectedBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value; // SelectedBrush
        }
        private object get_241_GradientStopsEditor_ColorInfo(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.GradientStopsEditor)instance).ColorInfo; // ColorInfo
        }

        private void set_241_GradientStopsEditor_ColorInfo(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.GradientStopsEditor)instance).ColorInfo = (global::Syncfusion.UI.Xaml.Editors.GradientInfo)Value; // ColorInfo
        }
        private object get_242_GradientStopsEditor_ActiveStop(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.GradientStopsEditor)instance).ActiveStop; // ActiveStop
        }

        private void set_242_GradientStopsEditor_ActiveStop(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.GradientStopsEditor)instance).ActiveStop = (global::Syncfusion.UI.Xaml.Editors.SolidColorInfo)Value; // ActiveStop
        }
        private object get_243_GradientStopThumb_Offset(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).Offset; // Offset
        }

        private void set_243_GradientStopThumb_Offset(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).Offset = (double)Value; // Offset
        }
        private object get_244_GradientStopThumb_Color(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).Color; // Color
        }

        private void set_244_GradientStopThumb_Color(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).Color = (global::Windows.UI.Color)Value; // Color
        }
        private object get_245_GradientStopThumb_IsSelected(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).IsSelected; // IsSelected
        }

        private void set_245_GradientStopThumb_IsSelected(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.GradientStopThumb)instance).IsSelected = (bool)Value; // IsSelected
        }
        private object get_246_NumberBox_Maximum(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum; // Maximum
        }

        private void set_246_NumberBox_Maximum(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum = (double)Value; // Maximum
        }
        private object get_247_NumberBox_Minimum(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum; // Minimum
        }

        private void set_247_NumberBox_Minimum(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum = (double)Value; // Minimum
        }
        private object get_248_NumberBox_Value(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value; // Value
        }

        private void set_248_NumberBox_Value(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value = (double)Value; // Value
        }
        private object get_249_NumberBox_SmallChange(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange; // SmallChange
        }

        private void set_249_NumberBox_SmallChange(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange = (double)Value; // SmallChange
        }
        private object get_250_NumberBox_LargeChange(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange; // LargeChange
        }

        private void set_250_NumberBox_LargeChange(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange = (double)Value; // LargeChange
        }
        private object get_251_NumberBox_AcceptsExpression(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression; // AcceptsExpression
        }

        private void set_251_NumberBox_AcceptsExpression(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression = (bool)Value; // AcceptsExpression
        }
        private object get_252_NumberBox_Description(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description; // Description
        }

        private void set_252_NumberBox_Description(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description = (object)Value; // Description
        }
        private object get_253_NumberBox_Header(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header; // Header
        }

        private void set_253_NumberBox_Header(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header = (object)Value; // Header
        }
        private object get_254_NumberBox_HeaderTemplate(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate; // HeaderTemplate
        }

        private void set_254_NumberBox_HeaderTemplate(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value; // HeaderTemplate
        }
        private object get_255_NumberBox_IsWrapEnabled(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled; // IsWrapEnabled
        }

        private void set_255_NumberBox_IsWrapEnabled(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled = (bool)Value; // IsWrapEnabled
        }
        private object get_256_NumberBox_NumberFormatter(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter; // NumberFormatter
        }

        private void set_256_NumberBox_NumberFormatter(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)Value; // NumberFormatter
        }
        private object get_257_NumberBox_PlaceholderText(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText; // PlaceholderText
        }

        private void set_257_NumberBox_PlaceholderText(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText = (string)Value; // PlaceholderText
        }
        private object get_258_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus; // PreventKeyboardDisplayOnProgrammaticFocus
        }

        private void set_258_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus = (bool)Value; // PreventKeyboardDisplayOnProgrammaticFocus
        }
        private object get_259_NumberBox_SelectionFlyout(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout; // SelectionFlyout
        }

        private void set_259_NumberBox_SelectionFlyout(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)Value; // SelectionFlyout
        }
        private object get_260_NumberBox_SelectionHighlightColor(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor; // SelectionHighlightColor
        }

        private void set_260_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value; // SelectionHighlightColor
        }
        private object get_261_NumberBox_SpinButtonPlacementMode(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode; // SpinButtonPlacementMode
        }

        private void set_261_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value; // SpinButtonPlacementMode
        }
        private object get_262_NumberBox_Text(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text; // Text
        }

        private void set_262_NumberBox_Text(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text = (string)Value; // Text
        }
        private object get_263_NumberBox_TextReadingOrder(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder; // TextReadingOrder
        }

        private void set_263_NumberBox_TextReadingOrder(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder)Value; // TextReadingOrder
        }
        private object get_264_NumberBox_ValidationMode(object instance)
        {
              return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode; // ValidationMode
        }

        private void set_264_NumberBox_ValidationMode(object instance, object Value)
        {
              ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode)Value; // ValidationMode
        }
        private object get_265_EnumValuesExtension_Type(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Core.EnumValuesExtension)instance).Type; // Type
        }

        private void set_265_EnumValuesExtension_Type(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Core.EnumValuesExtension)instance).Type = (global::System.Type)Value; // Type
        }
        private object get_266_SfMaskedTextBox_Mask(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Mask; // Mask
        }

        private void set_266_SfMaskedTextBox_Mask(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Mask = (string)Value; // Mask
        }
        private object get_267_SfMaskedTextBox_Culture(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Culture; // Culture
        }

        private void set_267_SfMaskedTextBox_Culture(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Culture = (global::System.Globalization.CultureInfo)Value; // Culture
        }
        private object get_268_SfMaskedTextBox_PromptChar(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).PromptChar; // PromptChar
        }

        private void set_268_SfMaskedTextBox_PromptChar(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).PromptChar = (char)Value; // PromptChar
        }
        private object get_269_SfMaskedTextBox_Value(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Value; // Value
        }

        private void set_269_SfMaskedTextBox_Value(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Value = (object)Value; // Value
        }
        private object get_270_SfMaskedTextBox_Text(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Text; // Text
        }
        private object get_271_SfMaskedTextBox_MaskType(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).MaskType; // MaskType
        }

        private void set_271_SfMaskedTextBox_MaskType(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).MaskType = (global::Syncfusion.UI.Xaml.Editors.MaskedTextBoxMaskType)Value; // MaskType
        }
        private object get_272_SfMaskedTextBox_ValueMaskFormat(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ValueMaskFormat; // ValueMaskFormat
        }

        private void set_272_SfMaskedTextBox_ValueMaskFormat(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ValueMaskFormat = (global::Syncfusion.UI.Xaml.Editors.MaskedTextBoxMaskFormat)Value; // ValueMaskFormat
        }
        private object get_273_SfMaskedTextBox_Header(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Header; // Header
        }

        private void set_273_SfMaskedTextBox_Header(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Header = (object)Value; // Header
        }
        private object get_274_SfMaskedTextBox_HeaderTemplate(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).HeaderTemplate; // HeaderTemplate
        }

        private void set_274_SfMaskedTextBox_HeaderTemplate(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value; // HeaderTemplate
        }
        private object get_275_SfMaskedTextBox_Description(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Description; // Description
        }

        private void set_275_SfMaskedTextBox_Description(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).Description = (object)Value; // Description
        }
        private object get_276_SfMaskedTextBox_ErrorType(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorType; // ErrorType
        }

        private void set_276_SfMaskedTextBox_ErrorType(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorType = (global::Syncfusion.UI.Xaml.Editors.ErrorType)Value; // ErrorType
        }
        private object get_277_SfMaskedTextBox_ErrorContent(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorContent; // ErrorContent
        }

        private void set_277_SfMaskedTextBox_ErrorContent(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorContent = (string)Value; // ErrorContent
        }
        private object get_278_SfMaskedTextBox_ErrorContentTemplate(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorContentTemplate; // ErrorContentTemplate
        }

        private void set_278_SfMaskedTextBox_ErrorContentTemplate(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).ErrorContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value; // ErrorContentTemplate
        }
        private object get_279_SfMaskedTextBox_CustomErrorIcon(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).CustomErrorIcon; // CustomErrorIcon
        }

        private void set_279_SfMaskedTextBox_CustomErrorIcon(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).CustomErrorIcon = (global::Microsoft.UI.Xaml.Media.ImageSource)Value; // CustomErrorIcon
        }
        private object get_280_SfMaskedTextBox_CustomErrorBorderBrush(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).CustomErrorBorderBrush; // CustomErrorBorderBrush
        }

        private void set_280_SfMaskedTextBox_CustomErrorBorderBrush(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox)instance).CustomErrorBorderBrush = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value; // CustomErrorBorderBrush
        }
        private object get_281_TextBoxExt_ErrorType(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorType; // ErrorType
        }

        private void set_281_TextBoxExt_ErrorType(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorType = (global::Syncfusion.UI.Xaml.Editors.ErrorType)Value; // ErrorType
        }
        private object get_282_TextBoxExt_ErrorContent(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorContent; // ErrorContent
        }

        private void set_282_TextBoxExt_ErrorContent(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorContent = (string)Value; // ErrorContent
        }
        private object get_283_TextBoxExt_CustomErrorIcon(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).CustomErrorIcon; // CustomErrorIcon
        }

        private void set_283_TextBoxExt_CustomErrorIcon(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).CustomErrorIcon = (global::Microsoft.UI.Xaml.Media.ImageSource)Value; // CustomErrorIcon
        }
        private object get_284_TextBoxExt_ErrorContentTemplate(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorContentTemplate; // ErrorContentTemplate
        }

        private void set_284_TextBoxExt_ErrorContentTemplate(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).ErrorContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value; // ErrorContentTemplate
        }
        private object get_285_TextBoxExt_CustomErrorBorderBrush(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).CustomErrorBorderBrush; // CustomErrorBorderBrush
        }

        private void set_285_TextBoxExt_CustomErrorBorderBrush(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.TextBoxExt)instance).CustomErrorBorderBrush = (global::Microsoft.UI.Xaml.Media.SolidColorBrush)Value; // CustomErrorBorderBrush
        }
        private object get_286_SfNumberBox_Value(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Value; // Value
        }

        private void set_286_SfNumberBox_Value(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Value = (global::System.Nullable<double>)Value; // Value
        }
        private object get_287_SfNumberBox_Minimum(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Minimum; // Minimum
        }

        private void set_287_SfNumberBox_Minimum(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Minimum = (double)Value; // Minimum
        }
        private object get_288_SfNumberBox_Culture(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Culture; // Culture
        }

        private void set_288_SfNumberBox_Culture(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Culture = (global::System.Globalization.CultureInfo)Value; // Culture
        }
        private object get_289_SfNumberBox_Maximum(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Maximum; // Maximum
        }

        private void set_289_SfNumberBox_Maximum(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Maximum = (double)Value; // Maximum
        }
        private object get_290_SfNumberBox_SmallChange(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).SmallChange; // SmallChange
        }

        private void set_290_SfNumberBox_SmallChange(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).SmallChange = (double)Value; // SmallChange
        }
        private object get_291_SfNumberBox_LargeChange(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).LargeChange; // LargeChange
        }

        private void set_291_SfNumberBox_LargeChange(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).LargeChange = (double)Value; // LargeChange
        }
        private object get_292_SfNumberBox_NumberFormatter(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).NumberFormatter; // NumberFormatter
        }

        private void set_292_SfNumberBox_NumberFormatter(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter)Value; // NumberFormatter
        }
        private object get_293_SfNumberBox_CustomFormat(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).CustomFormat; // CustomFormat
        }

        private void set_293_SfNumberBox_CustomFormat(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).CustomFormat = (string)Value; // CustomFormat
        }
        private object get_294_SfNumberBox_PlaceholderText(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).PlaceholderText; // PlaceholderText
        }

        private void set_294_SfNumberBox_PlaceholderText(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).PlaceholderText = (string)Value; // PlaceholderText
        }
        private object get_295_SfNumberBox_AllowNull(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).AllowNull; // AllowNull
        }

        private void set_295_SfNumberBox_AllowNull(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).AllowNull = (bool)Value; // AllowNull
        }
        private object get_296_SfNumberBox_IsEditable(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).IsEditable; // IsEditable
        }

        private void set_296_SfNumberBox_IsEditable(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).IsEditable = (bool)Value; // IsEditable
        }
        private object get_297_SfNumberBox_ShowClearButton(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).ShowClearButton; // ShowClearButton
        }

        private void set_297_SfNumberBox_ShowClearButton(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).ShowClearButton = (bool)Value; // ShowClearButton
        }
        private object get_298_SfNumberBox_TextBoxVisibility(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).TextBoxVisibility; // TextBoxVisibility
        }

        private void set_298_SfNumberBox_TextBoxVisibility(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).TextBoxVisibility = (global::Microsoft.UI.Xaml.Visibility)Value; // TextBoxVisibility
        }
        private object get_299_SfNumberBox_UpDownPlacementMode(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).UpDownPlacementMode; // UpDownPlacementMode
        }

        private void set_299_SfNumberBox_UpDownPlacementMode(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).UpDownPlacementMode = (global::Syncfusion.UI.Xaml.Editors.NumberBoxUpDownPlacementMode)Value; // UpDownPlacementMode
        }
        private object get_300_SfNumberBox_InputScope(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).InputScope; // InputScope
        }

        private void set_300_SfNumberBox_InputScope(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).InputScope = (global::Microsoft.UI.Xaml.Input.InputScope)Value; // InputScope
        }
        private object get_301_SfNumberBox_Header(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Header; // Header
        }

        private void set_301_SfNumberBox_Header(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Header = (object)Value; // Header
        }
        private object get_302_SfNumberBox_HeaderTemplate(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).HeaderTemplate; // HeaderTemplate
        }

        private void set_302_SfNumberBox_HeaderTemplate(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value; // HeaderTemplate
        }
        private object get_303_SfNumberBox_Description(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Description; // Description
        }

        private void set_303_SfNumberBox_Description(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfNumberBox)instance).Description = (object)Value; // Description
        }
        private object get_304_SfRating_Items(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Items; // Items
        }
        private object get_305_SfRating_Precision(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Precision; // Precision
        }

        private void set_305_SfRating_Precision(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Precision = (global::Syncfusion.UI.Xaml.Editors.RatingPrecision)Value; // Precision
        }
        private object get_306_SfRating_Value(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Value; // Value
        }

        private void set_306_SfRating_Value(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Value = (double)Value; // Value
        }
        private object get_307_SfRating_ItemSize(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemSize; // ItemSize
        }

        private void set_307_SfRating_ItemSize(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemSize = (double)Value; // ItemSize
        }
        private object get_308_SfRating_IsReadOnly(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).IsReadOnly; // IsReadOnly
        }

        private void set_308_SfRating_IsReadOnly(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).IsReadOnly = (bool)Value; // IsReadOnly
        }
        private object get_309_SfRating_RatedItemStyle(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).RatedItemStyle; // RatedItemStyle
        }

        private void set_309_SfRating_RatedItemStyle(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).RatedItemStyle = (global::Microsoft.UI.Xaml.Style)Value; // RatedItemStyle
        }
        private object get_310_SfRating_UnratedItemStyle(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).UnratedItemStyle; // UnratedItemStyle
        }

        private void set_310_SfRating_UnratedItemStyle(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).UnratedItemStyle = (global::Microsoft.UI.Xaml.Style)Value; // UnratedItemStyle
        }
        private object get_311_SfRating_ItemTemplateSelector(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemTemplateSelector; // ItemTemplateSelector
        }

        private void set_311_SfRating_ItemTemplateSelector(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value; // ItemTemplateSelector
        }
        private object get_312_SfRating_ItemsCount(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemsCount; // ItemsCount
        }

        private void set_312_SfRating_ItemsCount(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ItemsCount = (int)Value; // ItemsCount
        }
        private object get_313_SfRating_EnableToolTip(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).EnableToolTip; // EnableToolTip
        }

        private void set_313_SfRating_EnableToolTip(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).EnableToolTip = (bool)Value; // EnableToolTip
        }
        private object get_314_SfRating_ToolTipFormat(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ToolTipFormat; // ToolTipFormat
        }

        private void set_314_SfRating_ToolTipFormat(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).ToolTipFormat = (string)Value; // ToolTipFormat
        }
        private object get_315_SfRating_Orientation(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Orientation; // Orientation
        }

        private void set_315_SfRating_Orientation(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value; // Orientation
        }
        private object get_316_SfRating_PlaceholderValue(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).PlaceholderValue; // PlaceholderValue
        }

        private void set_316_SfRating_PlaceholderValue(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).PlaceholderValue = (double)Value; // PlaceholderValue
        }
        private object get_317_SfRating_IsClearEnabled(object instance)
        {
              return ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).IsClearEnabled; // IsClearEnabled
        }

        private void set_317_SfRating_IsClearEnabled(object instance, object Value)
        {
              ((global::Syncfusion.UI.Xaml.Editors.SfRating)instance).IsClearEnabled = (bool)Value; // IsClearEnabled
        }
    }
}
