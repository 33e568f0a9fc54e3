/*
 * Defines cancelable argument types that carry the old and new date or time, plus an internal
 * holder that pairs a new date-time with text and selection values; setters are internal, so only
 * this assembly fills them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
#nullable enable
namespace Syncfusion.UI.Xaml.Editors
{
    public class DateChangingEventArgs : CancelEventArgs
    {
        public DateTimeOffset? NewDate { get; internal set; }
        public DateTimeOffset? OldDate { get; internal set; }
    }
    public class TimeChangingEventArgs : CancelEventArgs
    {
        public DateTimeOffset? NewTime { get; internal set; }
        public DateTimeOffset? OldTime { get; internal set; }
    }

    internal class DateTimePropertiesChangedEventArgs
    {
        internal DateTimeOffset? NewDateTime { get; set; }

        /// <summary>
        /// Nullable, so null can mark an unset value apart from a real offset of zero.
        /// </summary>
        internal int? SelectionStart { get; set; }

        internal int? SelectionEnd { get; set; }

        internal string? SelectedText { get; set; }

        internal string? Text { get; set; }
    }
}
