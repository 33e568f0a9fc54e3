/*
 * Converters that the XAML bindings use to turn calendar values into text or Visibility, for the
 * agenda headers, month names, account status, invitation answers and reminders. Most work one way
 * only, and their ConvertBack throws. The two agenda header converters share
 * AgendaDateTextConverter.Qualify, so the date line and the day line agree on which dates count as
 * today, tomorrow or yesterday.
 */
using Astral.Core.Converters;
using Astral.Data.Enums;
using Google.Apis.Calendar.v3.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using System;
using System.Globalization;
using static Astral.Data.Google.GoogleStoredAccount;

namespace Astral.WinUI.Helpers
{
    /// <summary>
    /// The agenda header's date: "Today", "Tomorrow", "Yesterday", else e.g. "December 16".
    /// </summary>
    public class AgendaDateTextConverter : IValueConverter
    {
        public static DateQualifier Qualify(DateOnly date)
        {
            // This is the distance in days from today, e.g. tomorrow gives 1 and two days ago
            // gives -2.
            var offset = date.DayNumber - DateOnly.FromDateTime(DateTime.Today).DayNumber;
            // The offset is cast straight to DateQualifier, so that enum needs members at -1, 0
            // and 1 whose names are the text shown, and None must be none of these. Any other
            // offset, e.g. -2, gives None.
            return offset >= -1 && offset <= 1 ? (DateQualifier)offset : DateQualifier.None;
        }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The value is unboxed directly, so a bound value that isn't a DateOnly throws.
            var date = (DateOnly)value;
            var qualifier = Qualify(date);
            // A qualified date shows only the qualifier's name; any other date is formatted as
            // month and day in the current culture.
            return qualifier != DateQualifier.None ? qualifier.ToString() : date.ToString("MMMM d", CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// The agenda header's day: the weekday, with the date where the date text says "Today" etc.
    /// </summary>
    public class AgendaDayTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var date = (DateOnly)value;
            // When the date line already says e.g. "Tomorrow", this line carries the full date.
            // Otherwise the date line shows it already, so this line gives only the weekday.
            return AgendaDateTextConverter.Qualify(date) != DateQualifier.None
                ? date.ToString("dddd, MMMM d", CultureInfo.CurrentCulture)
                : date.ToString("dddd", CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// Month number (1-12) to its name.
    /// </summary>
    public class MonthConverter : IValueConverter
    {
        /// <summary>
        /// A value that isn't an int, or lies outside 1–12, gives an empty string rather than a
        /// month name.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is int month && month >= 1 && month <= 12 ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month) : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// Shows the account's Fix button when the account must be signed in again.
    /// </summary>
    public class StatusConverter : IValueConverter
    {
        /// <summary>
        /// Only NeedsAuthorization shows the button; null and every other status collapse it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is GoogleCredStatus.NeedsAuthorization ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// true → Visible.
    /// </summary>
    public class BoolConverter : IValueConverter
    {
        /// <summary>
        /// Anything but a boxed true, including null and non-bool values, gives Collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is true ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Only Visible maps back to true.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language) => value is Visibility.Visible;
    }

    /// <summary>
    /// true → Collapsed. NegVisConverter is the same.
    /// </summary>
    public class NegBoolVisConverter : IValueConverter
    {
        /// <summary>
        /// Anything but a boxed true, including null, gives Visible.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is true ? Visibility.Collapsed : Visibility.Visible;

        public object ConvertBack(object value, Type targetType, object parameter, string language) => value is not Visibility.Visible;
    }

    /// <summary>
    /// Negates a bool in both directions; null or a non-bool value gives true.
    /// </summary>
    public class NegBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language) => value is not true;

        public object ConvertBack(object value, Type targetType, object parameter, string language) => value is not true;
    }

    /// <summary>
    /// The user's answer to an invitation as text.
    /// </summary>
    public class RsvpConverter : IValueConverter
    {
        /// <summary>
        /// Accepted and Confirmed read the same. Null and any other value, NotInvited included,
        /// fall to "Going?".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) => value switch
        {
            EventResponseEnum.Accepted or EventResponseEnum.Confirmed => "You're going",
            EventResponseEnum.Declined => "You declined",
            EventResponseEnum.Tentative => "You might go",
            _ => "Going?"
        };

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// Shows the answer line only for invitations.
    /// </summary>
    public class RsvpVisConverter : IValueConverter
    {
        /// <summary>
        /// Null or a non-EventResponseEnum value is collapsed too.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is EventResponseEnum status && status != EventResponseEnum.NotInvited ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }

    /// <summary>
    /// A reminder as text, e.g. "15 minutes before (popup)".
    /// </summary>
    public class NotifyConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is not EventReminder reminder)
            {
                return string.Empty;
            }

            // A reminder without minutes counts as 0 and reads "0 minutes".
            var minutes = reminder.Minutes ?? 0;
            // Whole days are tested before whole hours, so 1440 reads "1 day(s)", not "24
            // hour(s)". Likewise 120 reads "2 hour(s)" and 90 reads "90 minutes". The minutes > 0
            // guards keep 0 out of the day and hour forms.
            var before = minutes % 1440 == 0 && minutes > 0 ? $"{minutes / 1440} day(s)"
                : minutes % 60 == 0 && minutes > 0 ? $"{minutes / 60} hour(s)"
                : $"{minutes} minutes";
            // Method is put in as it is; a null method leaves empty parentheses.
            return $"{before} before ({reminder.Method})";
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
    }
}
