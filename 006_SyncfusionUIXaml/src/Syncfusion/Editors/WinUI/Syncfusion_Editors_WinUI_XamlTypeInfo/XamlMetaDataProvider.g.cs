#nullable disable


namespace Syncfusion.Editors.WinUI.Syncfusion_Editors_WinUI_XamlTypeInfo
{

    internal partial class XamlTypeInfoProvider
        {
    private void set_146_SfDropDownBase_DropDownButtonTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.DropDownButtonTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_147_SfDropDownBase_ContentTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.ContentTemplate;
    }
    private void set_147_SfDropDownBase_ContentTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_148_SfDatePicker_SelectedDate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.SelectedDate;
    }
    private void set_148_SfDatePicker_SelectedDate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.SelectedDate = (global::System.Nullable<global::System.DateTimeOffset>)Value;
    }
    private global::System.Object get_149_SfDatePicker_MinDate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.MinDate;
    }
    private void set_149_SfDatePicker_MinDate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.MinDate = (global::System.DateTimeOffset)Value;
    }
    private global::System.Object get_150_SfDatePicker_MaxDate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.MaxDate;
    }
    private void set_150_SfDatePicker_MaxDate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.MaxDate = (global::System.DateTimeOffset)Value;
    }
    private global::System.Object get_151_SfDatePicker_DisplayDateFormat(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.DisplayDateFormat;
    }
    private void set_151_SfDatePicker_DisplayDateFormat(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.DisplayDateFormat = (global::System.String)Value;
    }
    private global::System.Object get_152_SfDatePicker_DayFormat(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.DayFormat;
    }
    private void set_152_SfDatePicker_DayFormat(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.DayFormat = (global::System.String)Value;
    }
    private global::System.Object get_153_SfDatePicker_MonthFormat(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.MonthFormat;
    }
    private void set_153_SfDatePicker_MonthFormat(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.MonthFormat = (global::System.String)Value;
    }
    private global::System.Object get_154_SfDatePicker_YearFormat(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.YearFormat;
    }
    private void set_154_SfDatePicker_YearFormat(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.YearFormat = (global::System.String)Value;
    }
    private global::System.Object get_155_SfDatePicker_VisibleItemsCount(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.VisibleItemsCount;
    }
    private void set_155_SfDatePicker_VisibleItemsCount(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.VisibleItemsCount = (global::System.Int32)Value;
    }
    private global::System.Object get_156_SfDatePicker_ShowColumnHeaders(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ShowColumnHeaders;
    }
    private void set_156_SfDatePicker_ShowColumnHeaders(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ShowColumnHeaders = (global::System.Boolean)Value;
    }
    private global::System.Object get_157_SfDatePicker_ItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ItemWidth;
    }
    private void set_157_SfDatePicker_ItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_158_SfDatePicker_MinItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.MinItemWidth;
    }
    private void set_158_SfDatePicker_MinItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.MinItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_159_SfDatePicker_MaxItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.MaxItemWidth;
    }
    private void set_159_SfDatePicker_MaxItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.MaxItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_160_SfDatePicker_DropDownHeaderTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.DropDownHeaderTemplate;
    }
    private void set_160_SfDatePicker_DropDownHeaderTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.DropDownHeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_161_SfDatePicker_DropDownHeader(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.DropDownHeader;
    }
    private void set_161_SfDatePicker_DropDownHeader(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.DropDownHeader = Value;
    }
    private global::System.Object get_162_SfDatePicker_ShowDropDownHeader(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ShowDropDownHeader;
    }
    private void set_162_SfDatePicker_ShowDropDownHeader(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ShowDropDownHeader = (global::System.Boolean)Value;
    }
    private global::System.Object get_163_SfDatePicker_PlaceholderText(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.PlaceholderText;
    }
    private void set_163_SfDatePicker_PlaceholderText(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.PlaceholderText = (global::System.String)Value;
    }
    private global::System.Object get_164_SfDatePicker_ItemTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ItemTemplate;
    }
    private void set_164_SfDatePicker_ItemTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_165_SfDatePicker_ItemContainerStyle(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ItemContainerStyle;
    }
    private void set_165_SfDatePicker_ItemContainerStyle(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private global::System.Object get_166_SfDatePicker_ItemTemplateSelector(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.ItemTemplateSelector;
    }
    private void set_166_SfDatePicker_ItemTemplateSelector(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
    }
    private global::System.Object get_167_SfDatePicker_BlackoutDates(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.BlackoutDates;
    }
    private void set_167_SfDatePicker_BlackoutDates(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.BlackoutDates = (global::Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection)Value;
    }
    private global::System.Object get_168_DateTimeOffset_Date(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Date;
    }
    private global::System.Object get_169_DateTimeOffset_DateTime(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.DateTime;
    }
    private global::System.Object get_170_DateTimeOffset_Day(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Day;
    }
    private global::System.Object get_171_DateTimeOffset_DayOfWeek(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.DayOfWeek;
    }
    private global::System.Object get_172_DateTimeOffset_DayOfYear(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.DayOfYear;
    }
    private global::System.Object get_173_DateTimeOffset_Hour(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Hour;
    }
    private global::System.Object get_174_DateTimeOffset_LocalDateTime(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.LocalDateTime;
    }
    private global::System.Object get_175_DateTimeOffset_Microsecond(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Microsecond;
    }
    private global::System.Object get_176_DateTimeOffset_Millisecond(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Millisecond;
    }
    private global::System.Object get_177_DateTimeOffset_Minute(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Minute;
    }
    private global::System.Object get_178_DateTimeOffset_Month(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Month;
    }
    private global::System.Object get_179_DateTimeOffset_Nanosecond(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Nanosecond;
    }
    private global::System.Object get_180_DateTimeOffset_Offset(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Offset;
    }
    private global::System.Object get_181_DateTimeOffset_Second(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Second;
    }
    private global::System.Object get_182_DateTimeOffset_Ticks(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Ticks;
    }
    private global::System.Object get_183_DateTimeOffset_TimeOfDay(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.TimeOfDay;
    }
    private global::System.Object get_184_DateTimeOffset_TotalOffsetMinutes(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.TotalOffsetMinutes;
    }
    private global::System.Object get_185_DateTimeOffset_UtcDateTime(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.UtcDateTime;
    }
    private global::System.Object get_186_DateTimeOffset_UtcTicks(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.UtcTicks;
    }
    private global::System.Object get_187_DateTimeOffset_Year(global::System.Object instance)
    {
        var that = ((global::System.DateTimeOffset)instance);
        return that.Year;
    }
    private global::System.Object get_188_SfDatePicker_CalendarIdentifier(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        return that.CalendarIdentifier;
    }
    private void set_188_SfDatePicker_CalendarIdentifier(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDatePicker)instance;
        that.CalendarIdentifier = (global::System.String)Value;
    }
    private global::System.Object get_189_DateTimePickerBase_AllowNull(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.AllowNull;
    }
    private void set_189_DateTimePickerBase_AllowNull(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.AllowNull = (global::System.Boolean)Value;
    }
    private global::System.Object get_190_DateTimePickerBase_EditMode(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.EditMode;
    }
    private void set_190_DateTimePickerBase_EditMode(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.EditMode = (global::Syncfusion.UI.Xaml.Editors.DateTimeEditMode)Value;
    }
    private global::System.Object get_191_DateTimePickerBase_ShowClearButton(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.ShowClearButton;
    }
    private void set_191_DateTimePickerBase_ShowClearButton(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.ShowClearButton = (global::System.Boolean)Value;
    }
    private global::System.Object get_192_DateTimePickerBase_Header(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.Header;
    }
    private void set_192_DateTimePickerBase_Header(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.Header = Value;
    }
    private global::System.Object get_193_DateTimePickerBase_HeaderTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.HeaderTemplate;
    }
    private void set_193_DateTimePickerBase_HeaderTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_194_DateTimePickerBase_Description(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        return that.Description;
    }
    private void set_194_DateTimePickerBase_Description(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimePickerBase)instance;
        that.Description = Value;
    }
    private global::System.Object get_195_SfDropDownBase_DropDownHeight(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.DropDownHeight;
    }
    private void set_195_SfDropDownBase_DropDownHeight(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.DropDownHeight = (global::System.Double)Value;
    }
    private global::System.Object get_196_SfDropDownBase_DropDownMode(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.DropDownMode;
    }
    private void set_196_SfDropDownBase_DropDownMode(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.DropDownMode = (global::Syncfusion.UI.Xaml.Editors.DropDownMode)Value;
    }
    private global::System.Object get_197_SfDropDownBase_DropDownPlacement(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.DropDownPlacement;
    }
    private void set_197_SfDropDownBase_DropDownPlacement(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.DropDownPlacement = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode)Value;
    }
    private global::System.Object get_198_SfDropDownBase_IsOpen(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.IsOpen;
    }
    private void set_198_SfDropDownBase_IsOpen(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.IsOpen = (global::System.Boolean)Value;
    }
    private global::System.Object get_199_SfDropDownBase_ShowDropDownButton(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.ShowDropDownButton;
    }
    private void set_199_SfDropDownBase_ShowDropDownButton(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.ShowDropDownButton = (global::System.Boolean)Value;
    }
    private global::System.Object get_200_SfDropDownBase_ShowSubmitButtons(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        return that.ShowSubmitButtons;
    }
    private void set_200_SfDropDownBase_ShowSubmitButtons(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SfDropDownBase)instance;
        that.ShowSubmitButtons = (global::System.Boolean)Value;
    }
    private global::System.Object get_201_DateTimeSpinnerBase_SelectedDateTime(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.SelectedDateTime;
    }
    private void set_201_DateTimeSpinnerBase_SelectedDateTime(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.SelectedDateTime = (global::System.Nullable<global::System.DateTimeOffset>)Value;
    }
    private global::System.Object get_202_DateTimeSpinnerBase_MinDateTime(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.MinDateTime;
    }
    private void set_202_DateTimeSpinnerBase_MinDateTime(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.MinDateTime = (global::System.DateTimeOffset)Value;
    }
    private global::System.Object get_203_DateTimeSpinnerBase_MaxDateTime(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.MaxDateTime;
    }
    private void set_203_DateTimeSpinnerBase_MaxDateTime(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.MaxDateTime = (global::System.DateTimeOffset)Value;
    }
    private global::System.Object get_204_DateTimeSpinnerBase_DisplayDateTimeFormat(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.DisplayDateTimeFormat;
    }
    private void set_204_DateTimeSpinnerBase_DisplayDateTimeFormat(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.DisplayDateTimeFormat = (global::System.String)Value;
    }
    private global::System.Object get_205_DateTimeSpinnerBase_ItemTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.ItemTemplate;
    }
    private void set_205_DateTimeSpinnerBase_ItemTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_206_DateTimeSpinnerBase_ItemContainerStyle(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.ItemContainerStyle;
    }
    private void set_206_DateTimeSpinnerBase_ItemContainerStyle(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private global::System.Object get_207_DateTimeSpinnerBase_ItemTemplateSelector(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.ItemTemplateSelector;
    }
    private void set_207_DateTimeSpinnerBase_ItemTemplateSelector(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
    }
    private global::System.Object get_208_DateTimeSpinnerBase_BlackoutDates(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.BlackoutDates;
    }
    private void set_208_DateTimeSpinnerBase_BlackoutDates(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.BlackoutDates = (global::Syncfusion.UI.Xaml.Editors.DateTimeOffsetCollection)Value;
    }
    private global::System.Object get_209_DateTimeSpinnerBase_CalendarIdentifier(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        return that.CalendarIdentifier;
    }
    private void set_209_DateTimeSpinnerBase_CalendarIdentifier(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DateTimeSpinnerBase)instance;
        that.CalendarIdentifier = (global::System.String)Value;
    }
    private global::System.Object get_210_SpinnerView_Columns(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.Columns;
    }
    private void set_210_SpinnerView_Columns(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.Columns = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumns)Value;
    }
    private global::System.Object get_211_SpinnerColumn_Header(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.Header;
    }
    private void set_211_SpinnerColumn_Header(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.Header = Value;
    }
    private global::System.Object get_212_SpinnerColumn_HeaderTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.HeaderTemplate;
    }
    private void set_212_SpinnerColumn_HeaderTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_213_SpinnerColumn_ShowHeader(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ShowHeader;
    }
    private void set_213_SpinnerColumn_ShowHeader(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ShowHeader = (global::System.Boolean)Value;
    }
    private global::System.Object get_214_SpinnerColumn_ItemsSource(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemsSource;
    }
    private void set_214_SpinnerColumn_ItemsSource(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemsSource = (global::System.Collections.Generic.IEnumerable<global::System.Object>)Value;
    }
    private global::System.Object get_215_SpinnerColumn_ItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemWidth;
    }
    private void set_215_SpinnerColumn_ItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_216_SpinnerColumn_MinItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.MinItemWidth;
    }
    private void set_216_SpinnerColumn_MinItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.MinItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_217_SpinnerColumn_MaxItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.MaxItemWidth;
    }
    private void set_217_SpinnerColumn_MaxItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.MaxItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_218_SpinnerColumn_ItemHeight(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemHeight;
    }
    private void set_218_SpinnerColumn_ItemHeight(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemHeight = (global::System.Double)Value;
    }
    private global::System.Object get_219_SpinnerColumn_ItemTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemTemplate;
    }
    private void set_219_SpinnerColumn_ItemTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_220_SpinnerColumn_ItemTemplateSelector(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemTemplateSelector;
    }
    private void set_220_SpinnerColumn_ItemTemplateSelector(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
    }
    private global::System.Object get_221_SpinnerColumn_ItemContainerStyleSelector(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemContainerStyleSelector;
    }
    private void set_221_SpinnerColumn_ItemContainerStyleSelector(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
    }
    private global::System.Object get_222_SpinnerColumn_ItemContainerStyle(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ItemContainerStyle;
    }
    private void set_222_SpinnerColumn_ItemContainerStyle(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
    }
    private global::System.Object get_223_SpinnerColumn_SelectedIndex(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.SelectedIndex;
    }
    private void set_223_SpinnerColumn_SelectedIndex(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.SelectedIndex = (global::System.Int32)Value;
    }
    private global::System.Object get_224_SpinnerColumn_ShouldLoop(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.ShouldLoop;
    }
    private void set_224_SpinnerColumn_ShouldLoop(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        that.ShouldLoop = (global::System.Boolean)Value;
    }
    private global::System.Object get_225_SpinnerColumn_SelectedItem(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerColumn)instance;
        return that.SelectedItem;
    }
    private global::System.Object get_226_SpinnerView_VisibleItemsCount(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.VisibleItemsCount;
    }
    private void set_226_SpinnerView_VisibleItemsCount(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.VisibleItemsCount = (global::System.Int32)Value;
    }
    private global::System.Object get_227_SpinnerView_ShowColumnHeaders(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.ShowColumnHeaders;
    }
    private void set_227_SpinnerView_ShowColumnHeaders(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.ShowColumnHeaders = (global::System.Boolean)Value;
    }
    private global::System.Object get_228_SpinnerView_ItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.ItemWidth;
    }
    private void set_228_SpinnerView_ItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.ItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_229_SpinnerView_MinItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.MinItemWidth;
    }
    private void set_229_SpinnerView_MinItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.MinItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_230_SpinnerView_MaxItemWidth(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.MaxItemWidth;
    }
    private void set_230_SpinnerView_MaxItemWidth(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.MaxItemWidth = (global::System.Double)Value;
    }
    private global::System.Object get_231_SpinnerView_ItemHeight(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.ItemHeight;
    }
    private void set_231_SpinnerView_ItemHeight(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.ItemHeight = (global::System.Double)Value;
    }
    private global::System.Object get_232_SpinnerView_HeaderTemplate(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.HeaderTemplate;
    }
    private void set_232_SpinnerView_HeaderTemplate(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
    }
    private global::System.Object get_233_SpinnerView_Header(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.Header;
    }
    private void set_233_SpinnerView_Header(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.Header = Value;
    }
    private global::System.Object get_234_SpinnerView_ShowHeader(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.ShowHeader;
    }
    private void set_234_SpinnerView_ShowHeader(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        that.ShowHeader = (global::System.Boolean)Value;
    }
    private global::System.Object get_235_SpinnerView_SelectedItem(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.SpinnerView)instance;
        return that.SelectedItem;
    }
    private global::System.Object get_236_DropDownFlyoutPresenter_ShowSubmitButtons(global::System.Object instance)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DropDownFlyoutPresenter)instance;
        return that.ShowSubmitButtons;
    }
    private void set_236_DropDownFlyoutPresenter_ShowSubmitButtons(global::System.Object instance, global::System.Object Value)
    {
        var that = (global::Syncfusion.UI.Xaml.Editors.DropDownFlyoutPresenter)instance;
        that.ShowSubmitButtons = (global::System.Boolean)Value;
    }
        }
}
