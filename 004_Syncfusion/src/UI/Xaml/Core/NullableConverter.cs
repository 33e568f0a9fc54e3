using System;
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Converts XAML text to a nullable value: empty text or "null" gives null, other text is converted to T.
    /// </summary>
    public class NullableConverter<T> : TypeConverter where T : struct
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                if (string.IsNullOrWhiteSpace(text) || text.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                return (T?)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(context, culture ?? CultureInfo.InvariantCulture, text);
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
