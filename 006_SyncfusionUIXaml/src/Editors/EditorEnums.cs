using System;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Specifies how text is appended automatically while typing in an auto-complete editor.
    /// </summary>
    public enum AutoCompleteAutoAppendType
    {
        TextWithSelection = 0,
        Text = 1,
    }

    /// <summary>
    /// Specifies the selection mode of an auto-complete editor.
    /// </summary>
    public enum AutoCompleteSelectionMode
    {
        Single = 0,
        Multiple = 1,
    }

    /// <summary>
    /// Specifies which part of the text is highlighted in an auto-complete editor.
    /// </summary>
    public enum AutoCompleteTextHighlightMode
    {
        None = 0,
        Matched = 1,
        Unmatched = 2,
    }

    /// <summary>
    /// Specifies how the typed text is matched against the items of an auto-complete editor.
    /// </summary>
    public enum AutoCompleteTextSearchMode
    {
        StartsWith = 0,
        Contains = 1,
    }

    /// <summary>
    /// Specifies the axis input option.
    /// </summary>
    public enum AxisInputOption
    {
        Simple = 0,
        Advanced = 1,
    }

    /// <summary>
    /// Specifies the brush types that can be chosen.
    /// </summary>
    [Flags]
    public enum BrushTypeOptions
    {
        /// <summary>
        /// Values are single bits, so options combine with a bitwise OR.
        /// </summary>
        SolidColorBrush = 1,
        LinearGradientBrush = 2,
        RadialGradientBrush = 4,
        /// <summary>
        /// 6 is LinearGradientBrush | RadialGradientBrush (2 + 4).
        /// </summary>
        Gradient = 6,
        /// <summary>
        /// 7 combines all three brush types (1 + 2 + 4).
        /// </summary>
        All = 7,
    }

    /// <summary>
    /// Specifies the color channels that can be edited.
    /// </summary>
    [Flags]
    public enum ColorChannelOptions
    {
        RGB = 1,
        HSV = 2,
        HSL = 4,
        CMYK = 8,
        /// <summary>
        /// 15 combines all four channel groups (1 + 2 + 4 + 8).
        /// </summary>
        All = 15,
    }

    /// <summary>
    /// Specifies how the color editors are shown.
    /// </summary>
    public enum ColorEditorsVisibilityMode
    {
        Collapsed = 0,
        Expandable = 1,
        Inline = 2,
    }

    /// <summary>
    /// Specifies the kinds of color input that are available.
    /// </summary>
    [Flags]
    public enum ColorInputOptions
    {
        SliderInput = 1,
        TextInput = 2,
        /// <summary>
        /// 3 combines slider and text input (1 + 2).
        /// </summary>
        All = 3,
    }

    /// <summary>
    /// Specifies how the text of a date or time picker can be edited.
    /// </summary>
    public enum DateTimeEditMode
    {
        None = 0,
        Normal = 1,
        Mask = 2,
        /// <summary>
        /// The name the calendar date picker uses for <see cref="Normal"/>.
        /// </summary>
        TextBox = Normal,
        /// <summary>
        /// The name the calendar date picker uses for <see cref="Mask"/>.
        /// </summary>
        All = Mask,
    }

    /// <summary>
    /// Specifies how the drop-down of a drop-down control is shown.
    /// </summary>
    public enum DropDownMode
    {
        Auto = 0,
        Flyout = 1,
    }

    /// <summary>
    /// Specifies whether the minimum and maximum limits compare the date only or the date and time.
    /// </summary>
    public enum MinMaxDateValidationMode
    {
        Date = 0,
        DateTime = 1,
    }

    /// <summary>
    /// Specifies the part of a date or time that a segment of the text or a spinner column shows.
    /// </summary>
    public enum DateTimeField
    {
        None = 0,
        Day = 1,
        DayName = 2,
        Month = 3,
        MonthName = 4,
        Year = 5,
        Hour12 = 6,
        Hour24 = 7,
        Minute = 8,
        Second = 9,
        Millisecond = 10,
        Meridiem = 11,
        Others = 12,
    }

    /// <summary>
    /// Specifies the error display of a <see cref="TextBoxExt"/>.
    /// </summary>
    public enum ErrorType
    {
        Default = 0,
        Custom = 1,
    }

    /// <summary>
    /// Specifies where a radial gradient preset is centred.
    /// </summary>
    public enum GradientDirection
    {
        Center,
        Left,
        Right,
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }

    /// <summary>
    /// Specifies whether a combo box selects one item or several.
    /// </summary>
    public enum ComboBoxSelectionMode
    {
        Single = 0,
        Multiple = 1,
    }

    /// <summary>
    /// Specifies how the items selected in a multi-selection combo box are shown: as delimited text or as tokens.
    /// </summary>
    public enum ComboBoxMultiSelectionDisplayMode
    {
        Default = 0,
        Token = 1,
    }

    /// <summary>
    /// Specifies which part of an item's text is highlighted while typing in a combo box.
    /// </summary>
    public enum ComboBoxTextHighlightMode
    {
        None = 0,
        Matched = 1,
        Unmatched = 2,
    }

    /// <summary>
    /// Specifies how the typed text is matched against the items of a combo box.
    /// </summary>
    public enum ComboBoxTextSearchMode
    {
        StartsWith = 0,
        Contains = 1,
    }

    /// <summary>
    /// Specifies how the rest of a matching item's text is appended while typing in a combo box.
    /// </summary>
    public enum ComboBoxAutoAppendType
    {
        TextWithSelection = 0,
        Text = 1,
    }

    /// <summary>
    /// Specifies when a combo box commits the item picked with the keyboard: at once, or on Enter or closing.
    /// </summary>
    public enum ComboBoxSelectionChangeTrigger
    {
        Committed = 0,
        Always = 1,
    }
}
