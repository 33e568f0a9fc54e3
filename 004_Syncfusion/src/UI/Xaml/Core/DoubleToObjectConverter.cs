using System;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Converts a number to <see cref="TrueValue"/> when it lies above <see cref="GreaterThan"/> and below
    /// <see cref="LessThan"/> (a NaN limit is not checked), otherwise to <see cref="FalseValue"/>; null gives
    /// <see cref="NullValue"/>.
    /// </summary>
    public class DoubleToObjectConverter : DependencyObject, IValueConverter
    {
        public static readonly DependencyProperty TrueValueProperty =
            DependencyProperty.Register(nameof(TrueValue), typeof(object), typeof(DoubleToObjectConverter), new PropertyMetadata(null));

        public static readonly DependencyProperty FalseValueProperty =
            DependencyProperty.Register(nameof(FalseValue), typeof(object), typeof(DoubleToObjectConverter), new PropertyMetadata(null));

        public static readonly DependencyProperty NullValueProperty =
            DependencyProperty.Register(nameof(NullValue), typeof(object), typeof(DoubleToObjectConverter), new PropertyMetadata(null));

        public static readonly DependencyProperty GreaterThanProperty =
            DependencyProperty.Register(nameof(GreaterThan), typeof(double), typeof(DoubleToObjectConverter), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty LessThanProperty =
            DependencyProperty.Register(nameof(LessThan), typeof(double), typeof(DoubleToObjectConverter), new PropertyMetadata(double.NaN));

        public object TrueValue
        {
            get { return GetValue(TrueValueProperty); }
            set { SetValue(TrueValueProperty, value); }
        }

        public object FalseValue
        {
            get { return GetValue(FalseValueProperty); }
            set { SetValue(FalseValueProperty, value); }
        }

        public object NullValue
        {
            get { return GetValue(NullValueProperty); }
            set { SetValue(NullValueProperty, value); }
        }

        public double GreaterThan
        {
            get { return (double)GetValue(GreaterThanProperty); }
            set { SetValue(GreaterThanProperty, value); }
        }

        public double LessThan
        {
            get { return (double)GetValue(LessThanProperty); }
            set { SetValue(LessThanProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool? result = IsInRange(value, this.GreaterThan, this.LessThan);
            object picked = result == null ? this.NullValue : result.Value ? this.TrueValue : this.FalseValue;
            // Values written in XAML arrive as text ("Visible"); an enum target gets the named value.
            return picked is string text && targetType != null && targetType.IsEnum ? Enum.Parse(targetType, text) : picked;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Null for a null value, else whether the number passes both limits.
        /// </summary>
        internal static bool? IsInRange(object value, double greaterThan, double lessThan)
        {
            if (value == null)
            {
                return null;
            }

            double number = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return (double.IsNaN(greaterThan) || number > greaterThan) && (double.IsNaN(lessThan) || number < lessThan);
        }
    }
}
