using System.Collections.Generic;
using Windows.ApplicationModel.Resources.Core;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Looks a string up in the application's own resources first, then in the library's, and falls back to
    /// the built-in English text when neither has it (or no resources could be loaded).
    /// </summary>
    public class LocalizationResourceAccessor
    {
        private static readonly Dictionary<string, string> EnglishStrings = new Dictionary<string, string>
        {
            { "Day", "Day" },
            { "DayName", "Day" },
            { "Month", "Month" },
            { "Year", "Year" },
            { "Hour", "Hour" },
            { "Minutes", "Minute" },
            { "Seconds", "Second" },
            { "Meridiem", "AM/PM" },
        };

        protected ResourceMap DefaultResourceMap { get; set; }

        protected ResourceMap CustomResourceMap { get; set; }

        public string GetLocalizedStringResource(string key)
        {
            string value = GetString(this.CustomResourceMap, key) ?? GetString(this.DefaultResourceMap, key);
            if (string.IsNullOrEmpty(value))
            {
                EnglishStrings.TryGetValue(key, out value);
            }

            return value ?? key;
        }

        private static string GetString(ResourceMap map, string key)
        {
            if (map == null)
            {
                return null;
            }

            try
            {
                return map.GetValue(key)?.ValueAsString;
            }
            catch (System.Exception)
            {
                // A key the map does not hold throws.
                return null;
            }
        }
    }
}
