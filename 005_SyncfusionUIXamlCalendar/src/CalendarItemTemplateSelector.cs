using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using System;

namespace Syncfusion.UI.Xaml.Calendar
{
    /// <summary>
    /// Represents the custom implementation of the template selector class for calendar item templates.
    /// </summary>    
    public class CalendarItemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Defines the default datatemplate for Shape Selected UI.
        /// </summary>
        private static DataTemplate defaultTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalendarItemTemplateSelector"/> class.
        /// </summary>
        public CalendarItemTemplateSelector()
        {
           // Every new instance reloads the shared static fallback template, used when a specific
           // template is not set.
           defaultTemplate = XamlReader.Load("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
                        "<TextBlock Text=\"{Binding DisplayText}\" Margin=\"0,-3,0,0\" TextAlignment =\"Center\" HorizontalAlignment =\"Center\" VerticalAlignment = \"Center\" TextWrapping = \"NoWrap\" TextTrimming = \"CharacterEllipsis\" />" +
                                "</DataTemplate>") as DataTemplate;
        }

        /// <summary>
        /// Gets or sets the day content template.
        /// </summary>
        /// <value>
        /// The DayTemplate.
        /// </value>
        public DataTemplate DayTemplate { get; set; }

        /// <summary>
        /// Gets or sets the month content template.
        /// </summary>
        /// <value>
        /// The MonthTemplate.
        /// </value>
        public DataTemplate MonthTemplate { get; set; }

        /// <summary>
        /// Gets or sets the year content template.
        /// </summary>
        /// <value>
        /// The YearTemplate.
        /// </value>
        public DataTemplate YearTemplate { get; set; }

        /// <summary>
        /// Gets or sets the decade content template.
        /// </summary>
        /// <value>
        /// The DecadeTemplate.
        /// </value>
        public DataTemplate DecadeTemplate { get; set; }

        /// <summary>
        /// Gets or sets the weeknames content template.
        /// </summary>
        /// <value>
        /// The WeekNames template.
        /// </value>
        public DataTemplate WeekNameTemplate { get; set; }

        /// <summary>
        /// Gets or sets the week numbers content template.
        /// </summary>
        /// <value>
        /// The weeknumber template.
        /// </value>
        public DataTemplate WeekNumberTemplate { get; set; }

        /// <summary>
        /// Overrides the select template core method to provide specific data Template.
        /// </summary>
        /// <param name="item">The specified item.</param>
        /// <returns>The datatemplate to be loaded.</returns>
        protected override DataTemplate SelectTemplateCore(object item)
        {
            var info = item as CalendarItemInfo;

            // If the fallback failed to load, null is returned below for every item.
            if (info != null && defaultTemplate != null)
            {
                switch (info.ItemType)
                {
                    case CalendarItemType.Day:
                        return this.DayTemplate ?? defaultTemplate;
                    case CalendarItemType.Month:
                        return this.MonthTemplate ?? defaultTemplate;
                    case CalendarItemType.Year:
                        return this.YearTemplate ?? defaultTemplate;
                    case CalendarItemType.Decade:
                        return this.DecadeTemplate ?? defaultTemplate;
                    case CalendarItemType.Week:
                        return this.WeekNameTemplate ?? defaultTemplate;
                    case CalendarItemType.WeekNumber:
                        return this.WeekNumberTemplate ?? defaultTemplate;
                }
            }

            // Items that are not CalendarItemInfo, or have another ItemType, get the fallback
            // template.
            return defaultTemplate;
        }

        /// <summary>
        /// Overrides the select template core method to provide specific data Template.
        /// </summary>
        /// <param name="item">The specified item.</param>
        /// <param name="container">The container for the templates.</param>
        /// <returns>The datatemplate to be loaded.</returns>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // The container is ignored; the choice depends only on the item.
            return this.SelectTemplateCore(item);
        }
    }

    /// <summary>
    /// Represents the custom implementation of the <see cref="Microsoft.UI.Xaml.Data.IValueConverter"/> class to apply strikethrough decoraton for text.
    /// </summary>
    public class BlackoutDateToTextStrikethroughConverter : Microsoft.UI.Xaml.Data.IValueConverter
    {
        /// <summary>
        /// Converts the source value to the target value for binding.
        /// </summary>
        /// <param name="value">The source value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="language">The language.</param>
        /// <returns>
        /// The converted value.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // value must be a boxed bool; anything else makes this cast throw.
            if ((bool)value)
            {
                // XAML converts these strings to the matching TextDecorations value.
                return "Strikethrough";
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// Converts the bound data value back to the source value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="language">The language of the conversion.</param>
        /// <returns>
        /// The converted value.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // No reverse mapping; the value is passed back unchanged.
            return value;
        }
    }
}
