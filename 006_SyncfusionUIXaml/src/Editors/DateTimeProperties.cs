/*
 * Bundles settable values with no logic of its own: content text, position, length, key-press
 * count, pattern, month name and a DateTimeField.
 */
namespace Syncfusion.UI.Xaml.Editors
{
    internal class DateTimeProperties
    {
        internal string Content { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from an explicit false.
        /// </summary>
        internal bool? IsReadOnly { get; set; }

        internal int KeyPressCount { get; set; }

        internal int Length { get; set; }

        internal string MonthName { get; set; }

        internal string Pattern { get; set; }

        internal int StartPosition { get; set; }

        internal DateTimeField DateTimeField { get; set; }
    }
}
