using System;
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// Converts XAML text such as "2024-05-01" to a <see cref="DateTimeOffset"/>; a date without an offset is local.
    /// </summary>
    public class SfDateTimeOffSetConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return DateTimeOffset.Parse(text, culture ?? CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
