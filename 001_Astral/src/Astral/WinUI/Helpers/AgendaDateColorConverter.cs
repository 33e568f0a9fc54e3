/*
 * Maps a DateOnly to a brush from the application resources: the accent fill brush for today's
 * date, the secondary text brush for any other date. ConvertBack throws.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using System;

namespace Astral.WinUI.Helpers
{
    public class AgendaDateColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The cast throws if the bound value is null or not a DateOnly. Today is read from the
            // local clock on every call.
            var date = (DateOnly)value;
            if (date == DateOnly.FromDateTime(DateTimeOffset.Now.Date))
                return Application.Current.Resources["AccentAAFillColorDefaultBrush"];
            else
                return Application.Current.Resources["TextFillColorSecondaryBrush"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
