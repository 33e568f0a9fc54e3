/*
 * View model that wraps a stored calendar entry for binding: the entry constructor records the
 * account id and copies the entry's summary, description, id, visibility and mapped color into
 * observable properties. The entry object itself is kept, and visibility changes are written both
 * to the property and back into that stored entry. ColorFill follows ShowCalendar and Color,
 * showing the calendar color when visible and transparent when hidden.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Astral.WinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System;

namespace Astral.Core.Data
{
    public partial class GCalEntryVM : ObservableObject
    {
        private static readonly string TransparentColor = "Transparent";
        /// <summary>
        /// Null after the parameterless constructor, so CanWrite, Permissions, GetBaseData and
        /// SetCalendarDisplay rely on UpdateCalendarEntry having run first.
        /// </summary>
        Astral.Data.Storage.SavedCalendarEntry listEntry;
        private readonly Guid gAccountId;

        /// <summary>
        /// Changing visibility or color also raises a change notification for ColorFill, since
        /// ColorFill is computed from both.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ColorFill))]
        public partial bool ShowCalendar { get; private set; }
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ColorFill))]
        private string color = GoogleColorHelper.DefaultGoogleCalColor;

        [ObservableProperty] private string name = "";
        [ObservableProperty] private string description = "";
        [ObservableProperty] private string id = "";  // GoogleCalendar.ID, not Google Event.ID

        public GCalEntryVM() { ShowCalendar = true; }
        public GCalEntryVM(Astral.Data.Storage.SavedCalendarEntry calEntry) : this()
        {
            gAccountId = calEntry.GAccountId;
            UpdateCalendarEntry(calEntry);
        }

        public Guid GAccountId => gAccountId;
        public Astral.Data.Storage.SavedCalendarEntry GetBaseData() => listEntry;

        public void UpdateCalendarEntry(Astral.Data.Storage.SavedCalendarEntry listEntry)
        {
            this.listEntry = listEntry;

            Name = listEntry.Summary;
            Description = listEntry.Description;
            Id = listEntry.Id;
            ShowCalendar = listEntry.Visible;

            // The entry's color key is looked up in the helper table, and its Modern shade
            // replaces the default color.
            var gColor = GoogleColorHelper.CalendarColorDict[this.listEntry.Color];
            Color = gColor.Modern;
        }

        /// <summary>
        /// Only Owner or Writer access permits writes; any other access level gives false.
        /// </summary>
        public bool CanWrite => listEntry.Access == Astral.Data.Storage.SavedCalendarEntry.CalendarAccess.Owner || listEntry.Access == Astral.Data.Storage.SavedCalendarEntry.CalendarAccess.Writer;
        public Astral.Data.Storage.SavedCalendarEntry.CalendarAccess Permissions => listEntry.Access;


        public string ColorFill => ShowCalendar ? Color : TransparentColor;

        /// <summary>
        /// Joins account and calendar ids, e.g. account guid G and calendar id "work" give
        /// "G.work", so equal calendar ids under different accounts stay distinct.
        /// </summary>
        public string DictId => $"{gAccountId}.{Id}";

        public void SetCalendarDisplay(bool showCalendarSetting)
        {
            ShowCalendar = showCalendarSetting;
            listEntry.Visible = showCalendarSetting;
        }

        public void ToggleCalendarDisplay() => SetCalendarDisplay(!ShowCalendar);
    }
}
