#pragma warning disable 1591

namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        #nullable enable

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i < _typeNameTable!.Length; i++)
            {
                if (global::System.StringComparer.Ordinal.Equals(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i < _typeTable!.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object? Activate_4_StringVisibilityConverter() { return new global::Syncfusion.UI.Xaml.Core.StringVisibilityConverter(); }

        private object? Activate_5_EmptyStringToObjectConverter() { return new global::Syncfusion.UI.Xaml.Core.EmptyStringToObjectConverter(); }

        private object? Activate_6_EmptyObjectToObjectConverter() { return new global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter(); }

        private object? Activate_9_AutoCompleteTokenItem() { return new global::Syncfusion.UI.Xaml.Editors.AutoCompleteTokenItem(); }

        private object? Activate_13_SfAutoCompleteItem() { return new global::Syncfusion.UI.Xaml.Editors.SfAutoCompleteItem(); }

        private object? Activate_14_SfAutoComplete() { return new global::Syncfusion.UI.Xaml.Editors.SfAutoComplete(); }

        private object? Activate_39_TokenContainer() { return new global::Syncfusion.UI.Xaml.Editors.TokenContainer(); }

        private object? Activate_44_BoolToVisibilityConverter() { return new global::Syncfusion.UI.Xaml.Core.BoolToVisibilityConverter(); }

        private object? Activate_45_BoolToObjectConverter() { return new global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter(); }

        private object? Activate_46_MoreColorsView() { return new global::Syncfusion.UI.Xaml.Editors.MoreColorsView(); }

        private object? Activate_47_ColorItem() { return new global::Syncfusion.UI.Xaml.Editors.ColorItem(); }

        private object? Activate_48_ColorPalette() { return new global::Syncfusion.UI.Xaml.Editors.ColorPalette(); }

        private object? Activate_49_ColorPaletteModel() { return new global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel(); }

        private object? Activate_51_SfColorPalette() { return new global::Syncfusion.UI.Xaml.Editors.SfColorPalette(); }

        private object? Activate_52_StandardPaletteModel() { return new global::Syncfusion.UI.Xaml.Editors.StandardPaletteModel(); }

        private object? Activate_53_ColorCollection() { return new global::Syncfusion.UI.Xaml.Editors.ColorCollection(); }

        private object? Activate_54_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Syncfusion.UI.Xaml.Editors.ColorModel>(); }

        private object? Activate_55_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Syncfusion.UI.Xaml.Editors.ColorModel>(); }

        private object? Activate_56_ColorModel() { return new global::Syncfusion.UI.Xaml.Editors.ColorModel(); }

        private object? Activate_59_EditorsLocalizationResourceExtension() { return new global::Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension(); }

        private object? Activate_61_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }

        private object? Activate_64_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }

        private object? Activate_66_ColorGrid() { return new global::Syncfusion.UI.Xaml.Editors.ColorGrid(); }

        private object? Activate_67_NonVirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout(); }

        private object? Activate_69_SfColorPicker() { return new global::Syncfusion.UI.Xaml.Editors.SfColorPicker(); }

        private object? Activate_78_SolidColorSpectrumEditor() { return new global::Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor(); }

        private object? Activate_80_SolidColorChannelEditor() { return new global::Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor(); }

        private object? Activate_81_LinearGradientEditor() { return new global::Syncfusion.UI.Xaml.Editors.LinearGradientEditor(); }

        private object? Activate_84_RadialGradientEditor() { return new global::Syncfusion.UI.Xaml.Editors.RadialGradientEditor(); }

        private object? Activate_86_DecimalFormatter() { return new global::Windows.Globalization.NumberFormatting.DecimalFormatter(); }

        private object? Activate_87_EnumDisplayNameConverter() { return new global::Syncfusion.UI.Xaml.Core.EnumDisplayNameConverter(); }

        private object? Activate_88_ColorFilterConverter() { return new global::Syncfusion.UI.Xaml.Editors.ColorFilterConverter(); }

        private object? Activate_91_ComboBoxTokenItem() { return new global::Syncfusion.UI.Xaml.Editors.ComboBoxTokenItem(); }

        private object? Activate_92_SfComboBoxItem() { return new global::Syncfusion.UI.Xaml.Editors.SfComboBoxItem(); }

        private object? Activate_93_SfComboBox() { return new global::Syncfusion.UI.Xaml.Editors.SfComboBox(); }

        private object? Activate_103_AnimatedIcon() { return new global::Microsoft.UI.Xaml.Controls.AnimatedIcon(); }

        private object? Activate_107_AnimatedChevronDownSmallVisualSource() { return new global::Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedChevronDownSmallVisualSource(); }

        private object? Activate_109_SfDatePicker() { return new global::Syncfusion.UI.Xaml.Editors.SfDatePicker(); }

        private object? Activate_110_DateTimePickerBase() { return new global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase(); }

        private object? Activate_114_DateTimeOffsetCollection() { return new global::Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection(); }

        private object? Activate_115_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::System.DateTimeOffset>(); }

        private object? Activate_116_Collection() { return new global::System.Collections.ObjectModel.Collection<global::System.DateTimeOffset>(); }

        private object? Activate_124_HorizontalToTextAlignmentConverter() { return new global::Syncfusion.UI.Xaml.Core.HorizontalToTextAlignmentConverter(); }

        private object? Activate_125_DateTimeSpinnerBase() { return new global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase(); }

        private object? Activate_126_SpinnerView() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerView(); }

        private object? Activate_127_SpinnerColumns() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerColumns(); }

        private object? Activate_128_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Syncfusion.UI.Xaml.Editors.SpinnerColumn>(); }

        private object? Activate_129_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Syncfusion.UI.Xaml.Editors.SpinnerColumn>(); }

        private object? Activate_130_SpinnerColumn() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerColumn(); }

        private object? Activate_132_List() { return new global::System.Collections.Generic.List<object>(); }

        private object? Activate_133_DropDownFlyoutPresenter() { return new global::Syncfusion.UI.Xaml.Editors.DropDownFlyoutPresenter(); }

        private object? Activate_135_SfDropDownColorPalette() { return new global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPalette(); }

        private object? Activate_137_SfDropDownColorPicker() { return new global::Syncfusion.UI.Xaml.Editors.SfDropDownColorPicker(); }

        private object? Activate_138_GradientStopsEditor() { return new global::Syncfusion.UI.Xaml.Editors.GradientStopsEditor(); }

        private object? Activate_139_GradientStopThumb() { return new global::Syncfusion.UI.Xaml.Editors.GradientStopThumb(); }

        private object? Activate_140_NumberBox() { return new global::Microsoft.UI.Xaml.Controls.NumberBox(); }

        private object? Activate_147_EnumValuesExtension() { return new global::Syncfusion.UI.Xaml.Core.EnumValuesExtension(); }

        private object? Activate_151_SfListView() { return new global::Syncfusion.UI.Xaml.Editors.SfListView(); }

        private object? Activate_152_SfMaskedTextBox() { return new global::Syncfusion.UI.Xaml.Editors.SfMaskedTextBox(); }

        private object? Activate_159_TextBoxExt() { return new global::Syncfusion.UI.Xaml.Editors.TextBoxExt(); }

        private object? Activate_160_BoolNegationConverter() { return new global::Syncfusion.UI.Xaml.Core.BoolNegationConverter(); }

        private object? Activate_161_SfNumberBox() { return new global::Syncfusion.UI.Xaml.Editors.SfNumberBox(); }

        private object? Activate_167_GradientItemsPanel() { return new global::Syncfusion.UI.Xaml.Editors.GradientItemsPanel(); }

        private object? Activate_170_SfRating() { return new global::Syncfusion.UI.Xaml.Editors.SfRating(); }

        private object? Activate_171_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::Syncfusion.UI.Xaml.Editors.SfRatingItem>(); }

        private object? Activate_172_Collection() { return new global::System.Collections.ObjectModel.Collection<global::Syncfusion.UI.Xaml.Editors.SfRatingItem>(); }

        private object? Activate_173_SfRatingItem() { return new global::Syncfusion.UI.Xaml.Editors.SfRatingItem(); }

        private object? Activate_177_RatingPanel() { return new global::Syncfusion.UI.Xaml.Editors.RatingPanel(); }

        private object? Activate_179_SelectedSegmentBorder() { return new global::Syncfusion.UI.Xaml.Editors.SelectedSegmentBorder(); }

        private object? Activate_180_SfSegmentedControl() { return new global::Syncfusion.UI.Xaml.Editors.SfSegmentedControl(); }

        private object? Activate_182_SfSegmentedItem() { return new global::Syncfusion.UI.Xaml.Editors.SfSegmentedItem(); }

        private object? Activate_183_SegmentItemsControl() { return new global::Syncfusion.UI.Xaml.Editors.SegmentItemsControl(); }

        private object? Activate_184_SegmentPanel() { return new global::Syncfusion.UI.Xaml.Editors.SegmentPanel(); }

        private object? Activate_186_ColorSpectrum() { return new global::Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum(); }

        private object? Activate_188_SpinnerItem() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerItem(); }

        private object? Activate_189_SpinnerColumnView() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerColumnView(); }

        private object? Activate_190_SpinnerItemsPanel() { return new global::Syncfusion.UI.Xaml.Editors.SpinnerItemsPanel(); }

        private object? Activate_191_IconTemplateSelector() { return new global::Syncfusion.UI.Xaml.Editors.IconTemplateSelector(); }

        private object? Activate_192_SfTimePicker() { return new global::Syncfusion.UI.Xaml.Editors.SfTimePicker(); }

        private object? Activate_193_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }

        private object? Activate_195_DoubleToObjectConverter() { return new global::Syncfusion.UI.Xaml.Core.DoubleToObjectConverter(); }

        private object? Activate_196_DoubleToVisibilityConverter() { return new global::Syncfusion.UI.Xaml.Core.DoubleToVisibilityConverter(); }

        private void StaticInitializer_0_Thickness() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle); }

        private void StaticInitializer_1_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }

        private void StaticInitializer_4_StringVisibilityConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.StringVisibilityConverter).TypeHandle); }

        private void StaticInitializer_5_EmptyStringToObjectConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.EmptyStringToObjectConverter).TypeHandle); }

        private void StaticInitializer_6_EmptyObjectToObjectConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.EmptyObjectToObjectConverter).TypeHandle); }

        private void StaticInitializer_8_CornerRadius() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.CornerRadius).TypeHandle); }

        private void StaticInitializer_9_AutoCompleteTokenItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AutoCompleteTokenItem).TypeHandle); }

        private void StaticInitializer_10_TokenItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.TokenItem).TypeHandle); }

        private void StaticInitializer_13_SfAutoCompleteItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfAutoCompleteItem).TypeHandle); }

        private void StaticInitializer_14_SfAutoComplete() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfAutoComplete).TypeHandle); }

        private void StaticInitializer_15_DropDownListBase() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.DropDownListBase).TypeHandle); }

        private void StaticInitializer_18_AutoCompleteTextSearchMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AutoCompleteTextSearchMode).TypeHandle); }

        private void StaticInitializer_19_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }

        private void StaticInitializer_20_AutoCompleteSelectionMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AutoCompleteSelectionMode).TypeHandle); }

        private void StaticInitializer_21_IAutoCompleteFilterBehavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.IAutoCompleteFilterBehavior).TypeHandle); }

        private void StaticInitializer_22_IAutoCompleteSearchBehavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.IAutoCompleteSearchBehavior).TypeHandle); }

        private void StaticInitializer_24_AutoCompleteTextHighlightMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AutoCompleteTextHighlightMode).TypeHandle); }

        private void StaticInitializer_25_AutoCompleteAutoAppendType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AutoCompleteAutoAppendType).TypeHandle); }

        private void StaticInitializer_30_IList() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<object>).TypeHandle); }

        private void StaticInitializer_31_IObservableVector() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Foundation.Collections.IObservableVector<global::Microsoft.UI.Xaml.Controls.GroupStyle>).TypeHandle); }

        private void StaticInitializer_34_FontWeight() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Text.FontWeight).TypeHandle); }

        private void StaticInitializer_35_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::Windows.UI.Text.FontStyle>).TypeHandle); }

        private void StaticInitializer_36_FontStyle() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Text.FontStyle).TypeHandle); }

        private void StaticInitializer_37_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<double>).TypeHandle); }

        private void StaticInitializer_39_TokenContainer() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.TokenContainer).TypeHandle); }

        private void StaticInitializer_44_BoolToVisibilityConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.BoolToVisibilityConverter).TypeHandle); }

        private void StaticInitializer_45_BoolToObjectConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.BoolToObjectConverter).TypeHandle); }

        private void StaticInitializer_46_MoreColorsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.MoreColorsView).TypeHandle); }

        private void StaticInitializer_47_ColorItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorItem).TypeHandle); }

        private void StaticInitializer_48_ColorPalette() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorPalette).TypeHandle); }

        private void StaticInitializer_49_ColorPaletteModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorPaletteModel).TypeHandle); }

        private void StaticInitializer_50_NotificationObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.NotificationObject).TypeHandle); }

        private void StaticInitializer_51_SfColorPalette() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfColorPalette).TypeHandle); }

        private void StaticInitializer_52_StandardPaletteModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.StandardPaletteModel).TypeHandle); }

        private void StaticInitializer_53_ColorCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorCollection).TypeHandle); }

        private void StaticInitializer_54_ObservableCollection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Syncfusion.UI.Xaml.Editors.ColorModel>).TypeHandle); }

        private void StaticInitializer_55_Collection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.ObjectModel.Collection<global::Syncfusion.UI.Xaml.Editors.ColorModel>).TypeHandle); }

        private void StaticInitializer_56_ColorModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorModel).TypeHandle); }

        private void StaticInitializer_57_Color() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle); }

        private void StaticInitializer_58_ColorPaletteNames() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorPaletteNames).TypeHandle); }

        private void StaticInitializer_59_EditorsLocalizationResourceExtension() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.EditorsLocalizationResourceExtension).TypeHandle); }

        private void StaticInitializer_61_ItemsRepeater() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater).TypeHandle); }

        private void StaticInitializer_63_Layout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Layout).TypeHandle); }

        private void StaticInitializer_64_ItemCollectionTransitionProvider() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider).TypeHandle); }

        private void StaticInitializer_65_ItemsSourceView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView).TypeHandle); }

        private void StaticInitializer_66_ColorGrid() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorGrid).TypeHandle); }

        private void StaticInitializer_67_NonVirtualizingLayout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout).TypeHandle); }

        private void StaticInitializer_68_IndexBasedLayoutOrientation() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation).TypeHandle); }

        private void StaticInitializer_69_SfColorPicker() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfColorPicker).TypeHandle); }

        private void StaticInitializer_70_BrushTypeOptions() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.BrushTypeOptions).TypeHandle); }

        private void StaticInitializer_71_ColorEditorsVisibilityMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorEditorsVisibilityMode).TypeHandle); }

        private void StaticInitializer_72_ColorSpectrumComponents() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumComponents).TypeHandle); }

        private void StaticInitializer_73_ColorSpectrumShape() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape).TypeHandle); }

        private void StaticInitializer_74_ColorChannelOptions() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorChannelOptions).TypeHandle); }

        private void StaticInitializer_75_ColorInputOptions() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorInputOptions).TypeHandle); }

        private void StaticInitializer_76_AxisInputOption() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.AxisInputOption).TypeHandle); }

        private void StaticInitializer_77_ColorInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorInfo).TypeHandle); }

        private void StaticInitializer_78_SolidColorSpectrumEditor() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SolidColorSpectrumEditor).TypeHandle); }

        private void StaticInitializer_79_SolidColorInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SolidColorInfo).TypeHandle); }

        private void StaticInitializer_80_SolidColorChannelEditor() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SolidColorChannelEditor).TypeHandle); }

        private void StaticInitializer_81_LinearGradientEditor() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.LinearGradientEditor).TypeHandle); }

        private void StaticInitializer_82_LinearGradientInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.LinearGradientInfo).TypeHandle); }

        private void StaticInitializer_83_GradientInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.GradientInfo).TypeHandle); }

        private void StaticInitializer_84_RadialGradientEditor() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.RadialGradientEditor).TypeHandle); }

        private void StaticInitializer_85_RadialGradientInfo() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.RadialGradientInfo).TypeHandle); }

        private void StaticInitializer_86_DecimalFormatter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.Globalization.NumberFormatting.DecimalFormatter).TypeHandle); }

        private void StaticInitializer_87_EnumDisplayNameConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Core.EnumDisplayNameConverter).TypeHandle); }

        private void StaticInitializer_88_ColorFilterConverter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ColorFilterConverter).TypeHandle); }

        private void StaticInitializer_91_ComboBoxTokenItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxTokenItem).TypeHandle); }

        private void StaticInitializer_92_SfComboBoxItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfComboBoxItem).TypeHandle); }

        private void StaticInitializer_93_SfComboBox() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.SfComboBox).TypeHandle); }

        private void StaticInitializer_94_ComboBoxSelectionChangeTrigger() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxSelectionChangeTrigger).TypeHandle); }

        private void StaticInitializer_96_ComboBoxTextSearchMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxTextSearchMode).TypeHandle); }

        private void StaticInitializer_97_ComboBoxMultiSelectionDisplayMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxMultiSelectionDisplayMode).TypeHandle); }

        private void StaticInitializer_98_ComboBoxSelectionMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxSelectionMode).TypeHandle); }

        private void StaticInitializer_99_IComboBoxFilterBehavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.IComboBoxFilterBehavior).TypeHandle); }

        private void StaticInitializer_100_IComboBoxSearchBehavior() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.IComboBoxSearchBehavior).TypeHandle); }

        private void StaticInitializer_101_ComboBoxTextHighlightMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxTextHighlightMode).TypeHandle); }

        private void StaticInitializer_102_ComboBoxAutoAppendType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Syncfusion.UI.Xaml.Editors.ComboBoxAutoAppendType).TypeHandle); }

        #nullable restore
    }
}
