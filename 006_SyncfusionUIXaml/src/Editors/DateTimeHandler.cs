/*
 * Turns a date/time format into an editable mask and interprets keystrokes against it. A format is
 * split into DateTimeProperties segments (fields and literals). Each field is rendered through a
 * Windows DateTimeFormatter into DisplayText, and every segment records its StartPosition and
 * Length so the caret can be matched back to a field. The host sets FormatString, Language,
 * CalendarIdentifier, ClockIdentifier, CurrentDate, SelectionStart and SelectedText, then calls
 * the key and selection handlers, and changes reach it through PropertyChanged. selectedFieldIndex
 * is the shared cursor, and each segment's KeyPressCount holds typed digits until
 * ValidateDateTimeField commits them into CurrentDate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Syncfusion.UI.Xaml.Editors;
using Windows.Globalization;
using Windows.Globalization.DateTimeFormatting;
using Windows.System;
using Windows.UI.Core;

namespace Syncfusion.UI.Xaml.Editors
{
    internal class DateTimeHandler
    {
        /// <summary>
        /// Index into DateTimeProperties of the field being edited. Many methods index the list
        /// with it directly, so it must stay below the list count. The FormatString setter resets
        /// it to 0 when a new, shorter pattern would leave it out of range.
        /// </summary>
        private int selectedFieldIndex;

        /// <summary>
        /// Cached segment list. The DateTimeProperties getter builds it on first read when a format
        /// is known, and the FormatString setter rebuilds it whenever the format changes.
        /// </summary>
        private ObservableCollection<DateTimeProperties> dateTimeProperties;

        /// <summary>
        /// Maps a key code, written as its decimal string, to the character produced with Shift
        /// held. GetKeyCode consults it only while Shift is down. Because the keys are strings,
        /// lookups format the integer code the same way before searching.
        /// </summary>
        private Dictionary<string, string> shiftSpecialCharacterList = new Dictionary<string, string>();

        /// <summary>
        /// Unshifted counterpart of the table above, consulted while Shift is up. Two codes, "189"
        /// and "142", both produce "-", so either key types the minus separator.
        /// </summary>
        private Dictionary<string, string> specialCharacterList = new Dictionary<string, string>();

        /// <summary>
        /// Numeric-keypad codes mapped to the digits and operators they type. GetKeyCode checks
        /// this table after the two punctuation tables and ignores Shift for it.
        /// </summary>
        private Dictionary<string, string> numberPadCharacterList = new Dictionary<string, string>();

        /// <summary>
        /// Raw format as the host gave it. It can be a one-letter standard specifier such as "G", a
        /// custom .NET pattern such as "dd/MM/yyyy", or a brace template. CreateDateTimePattern
        /// expands it and splits it into segments.
        /// </summary>
        private string formatString;

        /// <summary>
        /// Fills the three lookup tables used by GetKeyCode. Dictionary.Add throws on a repeated
        /// key, so each code appears once per table. The same code may appear in several tables
        /// with different characters, and GetKeyCode picks the table from the Shift state.
        /// </summary>
        internal DateTimeHandler()
        {
            shiftSpecialCharacterList.Clear();
            specialCharacterList.Clear();
            numberPadCharacterList.Clear();
            shiftSpecialCharacterList.Add("186", ":");
            shiftSpecialCharacterList.Add("187", "+");
            shiftSpecialCharacterList.Add("188", "<");
            shiftSpecialCharacterList.Add("189", "_");
            shiftSpecialCharacterList.Add("190", ">");
            shiftSpecialCharacterList.Add("191", "?");
            shiftSpecialCharacterList.Add("192", "~");
            shiftSpecialCharacterList.Add("219", "{");
            shiftSpecialCharacterList.Add("220", "|");
            shiftSpecialCharacterList.Add("221", "}");
            shiftSpecialCharacterList.Add("222", "\"");
            shiftSpecialCharacterList.Add("48", ")");
            shiftSpecialCharacterList.Add("49", "!");
            shiftSpecialCharacterList.Add("50", "@");
            shiftSpecialCharacterList.Add("51", "#");
            shiftSpecialCharacterList.Add("52", "$");
            shiftSpecialCharacterList.Add("53", "%");
            shiftSpecialCharacterList.Add("54", "^");
            shiftSpecialCharacterList.Add("55", "&");
            shiftSpecialCharacterList.Add("56", "*");
            shiftSpecialCharacterList.Add("57", "(");
            specialCharacterList.Add("186", ";");
            specialCharacterList.Add("187", "=");
            specialCharacterList.Add("188", ",");
            specialCharacterList.Add("189", "-");
            specialCharacterList.Add("142", "-");
            specialCharacterList.Add("191", "/");
            specialCharacterList.Add("192", "'");
            specialCharacterList.Add("190", ".");
            specialCharacterList.Add("219", "[");
            specialCharacterList.Add("220", "\\");
            specialCharacterList.Add("221", "]");
            specialCharacterList.Add("222", "'");
            numberPadCharacterList.Add("96", "0");
            numberPadCharacterList.Add("97", "1");
            numberPadCharacterList.Add("98", "2");
            numberPadCharacterList.Add("99", "3");
            numberPadCharacterList.Add("100", "4");
            numberPadCharacterList.Add("101", "5");
            numberPadCharacterList.Add("102", "6");
            numberPadCharacterList.Add("103", "7");
            numberPadCharacterList.Add("104", "8");
            numberPadCharacterList.Add("105", "9");
            numberPadCharacterList.Add("107", "+");
            numberPadCharacterList.Add("109", "-");
            numberPadCharacterList.Add("110", ".");
            numberPadCharacterList.Add("111", "/");
        }

        /// <summary>
        /// Main way results reach the host besides the properties it reads back. Each raise fills
        /// just the args members relevant to that change, such as Text, NewDateTime, SelectedText
        /// or a selection. Wherever SelectionEnd is set here, it carries a length counted from
        /// SelectionStart, not an end index.
        /// </summary>
        internal event EventHandler<DateTimePropertiesChangedEventArgs> PropertyChanged;

        /// <summary>
        /// The getter builds the segments when a format is set but the cache is null. With no
        /// format it returns null, which is why callers use ?. or null checks before indexing.
        /// </summary>
        internal ObservableCollection<DateTimeProperties> DateTimeProperties
        {
            get
            {
                if (this.FormatString != null && this.dateTimeProperties == null)
                {
                    this.dateTimeProperties = CreateDateTimePattern(this.FormatString);
                }

                return this.dateTimeProperties;
            }

            set
            {
                if (this.dateTimeProperties != value)
                {
                    this.dateTimeProperties = value;
                }
            }
        }

        /// <summary>
        /// Only DateTimeEditMode.Mask lets ValidateDateTimeField commit typed input and lets
        /// UpdateDisplayText and UpdateSelection skip literal segments. With None,
        /// UpdateDisplayText leaves the selection where it was.
        /// </summary>
        internal DateTimeEditMode? EditMode { get; set; }

        /// <summary>
        /// The committed value; null means no value. Several edits then do nothing, while
        /// CreateDisplayText still renders the current time when AllowNullValue is false.
        /// </summary>
        internal DateTimeOffset? CurrentDate { get; set; }

        /// <summary>
        /// Text currently shown. CreateDisplayText produces it from the segments, and
        /// MatchWithYearField inserts typed digits into it directly.
        /// </summary>
        internal string DisplayText { get; set; }

        /// <summary>
        /// Copy of DisplayText taken each time UpdateDisplayText renders. ValidateDateTimeField
        /// commits only when DisplayText differs from it, meaning the shown text changed since the
        /// last render. HandleSelection snaps the selection only when the two are equal.
        /// </summary>
        internal string MaskText { get; set; }

        /// <summary>
        /// Text of the current selection as the host reports it. Handlers read the field's current
        /// value from it and compare its length with DisplayText to detect a whole-text selection.
        /// They also write new field text into it before raising PropertyChanged.
        /// </summary>
        internal string SelectedText { get; set; }

        /// <summary>
        /// Lower bound used only inside ValidateDateTimeField, and there only for committed dates
        /// earlier than its fixed minDate bound.
        /// </summary>
        internal DateTimeOffset MinDate { get; set; }

        /// <summary>
        /// Upper bound used with MinDate in ValidateDateTimeField. Its year also caps the leap year
        /// ValidateLeapYear may move a 29 February into.
        /// </summary>
        internal DateTimeOffset MaxDate { get; set; }

        /// <summary>
        /// Language tag passed to DateTimeFormatter. Together with CalendarIdentifier it also
        /// picks, through GetCultureInfo, the .NET culture used for month names and AM/PM
        /// designators.
        /// </summary>
        internal string Language { get; set; }

        /// <summary>
        /// When false, a null CurrentDate is still rendered, using the current time, instead of
        /// leaving the text empty.
        /// </summary>
        internal bool AllowNullValue { get; set; }

        /// <summary>
        /// ValidateDateTimeField commits nothing while this is true.
        /// </summary>
        internal bool IsReadOnly { get; set; }

        /// <summary>
        /// Setting a different non-null value rebuilds the segments at once so they follow the new
        /// format. Setting null keeps the previous segments, because neither the setter nor the
        /// getter clears them.
        /// </summary>
        internal string FormatString
        {
            get
            {
                return this.formatString;
            }

            set
            {
                if (this.formatString != value)
                {
                    this.formatString = value;
                    if (this.formatString != null)
                    {
                        this.DateTimeProperties = CreateDateTimePattern(this.formatString);
                        // Keeps selectedFieldIndex usable. For example, with index 4 under
                        // "M/d/yyyy" (5 segments), switching to "h:mm" (3 segments) resets it to
                        // 0.
                        if (this.selectedFieldIndex >= this.DateTimeProperties.Count)
                        {
                            this.selectedFieldIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Caret or selection start as a character offset into DisplayText. Handlers find the field
        /// under it by comparing it with each segment's StartPosition and Length. When they select
        /// a field, they move it to that field's start.
        /// </summary>
        internal int SelectionStart { get; set; }

        /// <summary>
        /// Windows calendar name given to DateTimeFormatter. GetCalendar also looks it up as a
        /// System.Globalization type name to clamp CurrentDate to that calendar's range.
        /// CreateDisplayText returns null while it is null.
        /// </summary>
        internal string CalendarIdentifier { get; set; }

        /// <summary>
        /// Clock passed to DateTimeFormatter for hour fields, though Hour24 segments override it
        /// with the 24-hour clock. CreateDisplayText returns null while it is null.
        /// </summary>
        internal string ClockIdentifier { get; set; }

        /// <summary>
        /// Expands a standard specifier with the current UI culture, splits the result into tokens
        /// and classifies each token. For example, "dd/MM/yyyy" becomes the tokens "dd", "/", "MM",
        /// "/", "yyyy", giving Day, Others("/"), Month, Others("/") and Year segments in that
        /// order. StartPosition and Length stay at their defaults until CreateDisplayText renders
        /// the segments.
        /// </summary>
        internal static ObservableCollection<DateTimeProperties> CreateDateTimePattern(string formatString)
        {
            ObservableCollection<DateTimeProperties> dateTimeProperties = new ObservableCollection<DateTimeProperties>();
            // Expansion uses CurrentUICulture, not Language. A standard specifier such as "d"
            // therefore becomes the UI culture's short date pattern even when the text is later
            // rendered in another language.
            formatString = GetSpecificFormat(formatString, new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentUICulture.Name).DateTimeFormat);
            List<string> dateTimeFields = GetFormatCollection(formatString);

            foreach (string dateTimeField in dateTimeFields)
            {
                dateTimeProperties.Add(GetDatetimeProperties(dateTimeField));
            }

            return dateTimeProperties;
        }

        /// <summary>
        /// Resolves a standard format specifier to the custom pattern it stands for. Null or empty
        /// input becomes "G", which yields ShortDatePattern, a space and LongTimePattern. Single
        /// letters outside the switch, such as "h", come back unchanged. Longer formats pass
        /// through, apart from the "%" prefix handled below.
        /// </summary>
        internal static string GetSpecificFormat(string format, System.Globalization.DateTimeFormatInfo info)
        {
            if (format == null || format.Length == 0)
            {
                format = "G";
            }

            // Without a DateTimeFormatInfo no expansion happens, and a one-letter format is
            // returned as it stands.
            if (info != null && format.Length == 1)
            {
                switch (format[0])
                {
                    case 'd':
                        return info.ShortDatePattern;
                    case 'D':
                        return info.LongDatePattern;
                    case 'f':
                        return info.LongDatePattern + " " + info.ShortTimePattern;
                    case 'F':
                        return info.FullDateTimePattern;
                    case 'g':
                        return info.ShortDatePattern + " " + info.ShortTimePattern;
                    case 'G':
                        return info.ShortDatePattern + " " + info.LongTimePattern;
                    case 'M':
                    case 'm':
                        return info.MonthDayPattern;
                    case 'R':
                    case 'r':
                        return info.RFC1123Pattern;
                    case 's':
                        return info.SortableDateTimePattern;
                    case 't':
                        return info.ShortTimePattern;
                    case 'T':
                        return info.LongTimePattern;
                    case 'u':
                        return info.UniversalSortableDateTimePattern;

                    case 'Y':
                    case 'y':
                        return info.YearMonthPattern;
                }
            }

            // "%x" is the .NET way to write a single custom specifier, so stripping the "%" lets
            // "%d" mean day-of-month instead of the short date pattern. Only formats of exactly
            // two characters are changed, so "%dd" stays as it is.
            if (format.Length == 2 && format[0] == '%')
            {
                format = format.Substring(1);
            }

            return format;
        }

        /// <summary>
        /// Reads a key's state as seen by the calling thread's keyboard input, not from an event.
        /// Handlers use it to test Shift, Ctrl, Tab, Caps Lock and the A key at the moment they
        /// run.
        /// </summary>
        internal static Windows.UI.Core.CoreVirtualKeyStates GetVirtualKeyStates(Windows.System.VirtualKey virtualKey)
        {
            return Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(virtualKey);
        }

        /// <summary>
        /// Builds a System.Globalization calendar by reflection from "System.Globalization." plus
        /// the identifier; for example, "GregorianCalendar" gives a GregorianCalendar.
        /// "ThaiCalendar" is first renamed to the .NET type name ThaiBuddhistCalendar. Names with
        /// no matching type return null, and CreateDisplayText then skips range clamping.
        /// </summary>
        internal static System.Globalization.Calendar GetCalendar(string identifier)
        {
            System.Globalization.Calendar calendar = null;
            if (identifier == "ThaiCalendar")
            {
                identifier = "ThaiBuddhistCalendar";
            }

            Type type = Type.GetType("System.Globalization." + identifier);
            if (type != null)
            {
                calendar = Activator.CreateInstance(type) as System.Globalization.Calendar;
            }

            return calendar;
        }

        /// <summary>
        /// Asks a throwaway DateTimeFormatter which language Windows resolves for this language,
        /// the user's home region and the calendar. It then returns the .NET culture with that
        /// name, so month names and AM/PM designators match the rendered text. A missing language
        /// or calendar falls back to CurrentUICulture.
        /// </summary>
        internal static System.Globalization.CultureInfo GetCultureInfo(string language, string calendarIdentifier)
        {
            if (string.IsNullOrEmpty(language) || string.IsNullOrEmpty(calendarIdentifier))
            {
                return System.Globalization.CultureInfo.CurrentUICulture;
            }

            Windows.Globalization.GeographicRegion geographicRegion = new Windows.Globalization.GeographicRegion();

            // The "{day.integer}" template already starts with "{", so GetValidFormat returns it
            // untouched. Only ResolvedLanguage is read; nothing is formatted.
            var formatter = new DateTimeFormatter(GetValidFormat("{day.integer}"), new List<string> { language }, geographicRegion.CodeTwoLetter, calendarIdentifier, ClockIdentifiers.TwelveHour);
            return System.Globalization.CultureInfo.GetCultureInfo(formatter.ResolvedLanguage);
        }

        /// <summary>
        /// Converts a .NET custom pattern into the brace template DateTimeFormatter expects, and
        /// passes brace templates through unchanged. Patterns with several segments are converted
        /// piece by piece and joined, with literals copied as they are: "dd/MM/yyyy" becomes
        /// "{day.integer(2)}/{month.integer(2)}/{year.abbreviated(4)}". A single field maps by its
        /// letter and length, and letters with no mapping are returned unchanged.
        /// </summary>
        internal static string GetValidFormat(string format)
        {
            if (format.StartsWith("{", StringComparison.Ordinal) || string.IsNullOrEmpty(format))
            {
                return format;
            }

            ObservableCollection<DateTimeProperties> dateTimeProperties = CreateDateTimePattern(format);

            string key;

            // Each field segment's Pattern is a single token, and one-letter fields carry a "%"
            // prefix. The recursive call therefore lands in the single-token path below instead of
            // expanding the letter as a standard format.
            if (dateTimeProperties != null && dateTimeProperties.Count > 1)
            {
                string nonSupportedFormat = string.Empty;
                foreach (DateTimeProperties property in dateTimeProperties)
                {
                    if (property.DateTimeField == DateTimeField.Others)
                    {
                        nonSupportedFormat += property.Content;
                    }
                    else
                    {
                        nonSupportedFormat += GetValidFormat(property.Pattern);
                    }
                }

                return nonSupportedFormat;
            }

            key = format[0].ToString();

            // A leading "%" is dropped before reading the letter, so "%d" yields key "d" and a
            // length of one.
            if (key == "%" && format.Length > 1)
            {
                format = format.Substring(1);
                key = format[0].ToString();
            }

            // Three or more d's name the weekday: "ddd" gives the abbreviated name and "dddd" the
            // full one.
            if (format.Length > 2)
            {
                if (key == "D" || key == "d")
                {
                    format = format.Length > 3 ? "{dayofweek.full}" : "{dayofweek.abbreviated}";
                    return format;
                }
            }

            // Length picks the padding: "d" gives "{day.integer}" and "dd" gives
            // "{day.integer(2)}". Numeric month, hour, minute and second follow the same
            // one-versus-two rule.
            if (key == "D" || key == "d")
            {
                format = format.Length > 1 ? "{day.integer(2)}" : "{day.integer}";
            }
            else if (format.Length > 2 && key == "M")
            {
                format = format.Length > 3 ? "{month.full}" : "{month.abbreviated}";
            }
            else if (key == "M")
            {
                format = format.Length > 1 ? "{month.integer(2)}" : "{month.integer}";
            }
            else if (key == "Y" || key == "y")
            {
                format = format.Length > 2 ? "{year.abbreviated(4)}" : "{year.abbreviated(2)}";
            }
            else if (key == "h" || key == "H")
            {
                format = format.Length > 1 ? "{hour.integer(2)}" : "{hour.integer}";
            }
            else if (key == "m")
            {
                format = format.Length > 1 ? "{minute.integer(2)}" : "{minute.integer}";
            }
            else if (key == "S" || key == "s")
            {
                format = format.Length > 1 ? "{second.integer(2)}" : "{second.integer}";
            }
            else if (key == "T" || key == "t")
            {
                format = "{period.abbreviated}";
            }

            return format;
        }

        /// <summary>
        /// Turns a raw key code into the character it types plus a flag saying whether that
        /// character may be entered, returned as object[] { char, bool }. Punctuation is looked up
        /// by Shift state, then the numeric keypad; any other code is cast to a char and cased. For
        /// example, code 49 with Shift gives '!' and true, and code 65 with Shift held and Caps
        /// Lock off gives 'A' and true.
        /// </summary>
        internal object[] GetKeyCode(int key)
        {
            bool isShiftDown;

            VirtualKey virtualKey = VirtualKey.Shift;

            CoreVirtualKeyStates states = CoreVirtualKeyStates.Down;
            char keyValue;
            bool isPermissibleKeyPress = false;

            // Shift is read from the live keyboard, so the result reflects the state when this
            // runs, not the event that carried the code.
            isShiftDown = (DateTimeHandler.GetVirtualKeyStates(virtualKey) & states) == states;
            if (!isShiftDown && this.specialCharacterList.ContainsKey(key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)))
            {
                keyValue = specialCharacterList[key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)].ToCharArray()[0];
                isPermissibleKeyPress = true;
            }
            else if (isShiftDown && this.shiftSpecialCharacterList.ContainsKey(key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)))
            {
                keyValue = shiftSpecialCharacterList[key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)].ToCharArray()[0];
                isPermissibleKeyPress = true;
            }
            else if (this.numberPadCharacterList.ContainsKey(key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)))
            {
                keyValue = numberPadCharacterList[key.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat)].ToCharArray()[0];
                isPermissibleKeyPress = true;
            }
            else
            {
                // Caps Lock inverts the Shift rule: with the lock on, Shift produces lowercase and
                // no Shift produces uppercase.
                if (IsKeyOn(VirtualKey.CapitalLock))
                {
                    keyValue = isShiftDown ? Convert.ToChar(key).ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).ToLower(System.Globalization.CultureInfo.CurrentUICulture)[0] : Convert.ToChar(key).ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).ToUpper(System.Globalization.CultureInfo.CurrentUICulture)[0];
                }
                else
                {
                    keyValue = isShiftDown ? Convert.ToChar(key).ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).ToUpper(System.Globalization.CultureInfo.CurrentUICulture)[0] : Convert.ToChar(key).ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).ToLower(System.Globalization.CultureInfo.CurrentUICulture)[0];
                }
            }

            // Letters and top-row digits are accepted whichever table matched. Codes found in no
            // table and outside these ranges still yield a character, but with the flag false.
            if ((key >= (int)VirtualKey.A && key <= (int)VirtualKey.Z) || (key >= (int)VirtualKey.Number0 && key <= (int)VirtualKey.Number9))
            {
                isPermissibleKeyPress = true;
            }

            return new object[] { keyValue, isPermissibleKeyPress };
        }

        /// <summary>
        /// Entry point for a key press. Navigation and commit keys first run ValidateDateTimeField
        /// so digits typed into the current field are committed; its result becomes e.Handled, and
        /// a true result ends processing with false. A typed separator can then jump ahead to the
        /// next field. Every call that gets past that point ends in HandleKeyDown with the same
        /// arguments.
        /// </summary>
        internal bool HandlePreviewKeyDown(KeyRoutedEventArgs e, string keyValue)
        {
            if (e != null)
            {
                if (e.Key == Windows.System.VirtualKey.Space || e.Key == Windows.System.VirtualKey.Left || e.Key == Windows.System.VirtualKey.Right || e.Key == Windows.System.VirtualKey.Up || e.Key == Windows.System.VirtualKey.Down || e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Tab || e.Key == Windows.System.VirtualKey.Escape || e.Key == Windows.System.VirtualKey.F4 || (e.KeyStatus.IsMenuKeyDown && e.Key == Windows.System.VirtualKey.Down))
                {
                    e.Handled = this.ValidateDateTimeField(e.Key);
                    if (e.Handled)
                    {
                        return false;
                    }
                }
            }

            // Separator skip-ahead: when the caret is at a field's start and the typed character
            // equals the literal right after it, the following field is selected. With "M/d/yyyy",
            // the caret on the month and "/" typed, the month is committed and the day becomes
            // selected. The literal must not be the list's last segment.
            for (int i = 0; i < this.DateTimeProperties?.Count; i++)
            {
                DateTimeProperties property = this.DateTimeProperties[i];
                int nextFieldIndex = i + 1;
                if (property.StartPosition == this.SelectionStart && nextFieldIndex < this.DateTimeProperties.Count - 1)
                {
                    property = this.DateTimeProperties[nextFieldIndex];
                    if (property.DateTimeField == DateTimeField.Others && keyValue == property.Content.ToString(System.Globalization.CultureInfo.CurrentUICulture))
                    {
                        // Literals have no Pattern, so this walks past them to the next formatted
                        // segment. If the end is reached without one, nothing moves.
                        while ((property.DateTimeField == DateTimeField.None || property.Pattern == null) && nextFieldIndex < this.DateTimeProperties.Count - 1)
                        {
                            property = this.DateTimeProperties[++nextFieldIndex];
                        }

                        if (property.Pattern == null)
                        {
                            break; 
                        }

                        // The field being left is committed before selectedFieldIndex changes,
                        // because ValidateDateTimeField reads the field at the current index.
                        this.ValidateDateTimeField(VirtualKey.None);
                        this.selectedFieldIndex = nextFieldIndex;
                        var args = new DateTimePropertiesChangedEventArgs
                        {
                            SelectionStart = property.StartPosition,
                            SelectionEnd = property.Length
                        };
                        this.PropertyChanged?.Invoke(this, args);
                        break;
                    }
                }
            }

            return this.HandleKeyDown(e, keyValue);
        }

        /// <summary>
        /// Snaps a click or focus selection onto a whole field. It acts only when DisplayText
        /// equals MaskText, and not while Tab is held without Ctrl. A whole-text selection is
        /// replaced by the current field; otherwise the caret position picks the field, with
        /// literals redirected to a neighbouring field. The raised selection has a null length when
        /// no field applies.
        /// </summary>
        internal void HandleSelection()
        {
            if (!(!GetVirtualKeyStates(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down) && GetVirtualKeyStates(VirtualKey.Tab).HasFlag(CoreVirtualKeyStates.Down)) && this.DisplayText == this.MaskText)
            {
                int? length = null;
                if(this.DateTimeProperties != null && this.SelectedText?.Length == this.DisplayText?.Length)
                {
                    this.SelectionStart = this.DateTimeProperties[this.selectedFieldIndex].StartPosition;
                    length = this.DateTimeProperties[this.selectedFieldIndex].Length;
                }

                if (this.DateTimeProperties != null && this.DateTimeProperties.Count > 0)
                {
                    if (this.DisplayText?.Length != this.SelectedText?.Length)
                    {
                        // If the caret is at the end of the text, select the last segment.
                        if (this.SelectionStart == this.DisplayText?.Length)
                        {
                            this.selectedFieldIndex = this.DateTimeProperties.Count - 1;
                            this.SelectionStart = this.DateTimeProperties[this.selectedFieldIndex].StartPosition;
                            length = this.DateTimeProperties[this.selectedFieldIndex].Length;
                        }
                        else
                        {
                            for (int i = 0; i < this.DateTimeProperties.Count; i++)
                            {
                                DateTimeProperties dateTimeProperty = this.DateTimeProperties[i];

                                // The span test excludes the segment end. The caret between "3"
                                // and "/" in "3/7/2024" (offset 1) therefore falls in the "/"
                                // literal, not in the month.
                                if (dateTimeProperty.StartPosition <= this.SelectionStart && this.SelectionStart < dateTimeProperty.StartPosition + dateTimeProperty.Length)
                                {
                                    // On a literal or None segment, the selection moves to the
                                    // previous segment when that one is neither a literal nor
                                    // None. Otherwise it scans forward past literals, and scans
                                    // back when the forward scan stops on the final literal. In
                                    // "3/7/2024", a caret at offset 1 selects the month "3".
                                    if (dateTimeProperty.DateTimeField == DateTimeField.Others || dateTimeProperty.DateTimeField == DateTimeField.None)
                                    {
                                        var index = i;
                                        if (index != 0 && this.DateTimeProperties[index - 1].DateTimeField != DateTimeField.Others && this.DateTimeProperties[index - 1].DateTimeField != DateTimeField.None)
                                        {
                                            dateTimeProperty = this.DateTimeProperties[index - 1];
                                        }
                                        else
                                        {
                                            if (index < this.DateTimeProperties.Count - 1)
                                            {
                                                while ((dateTimeProperty.DateTimeField == DateTimeField.None || dateTimeProperty.Pattern == null) && index < this.DateTimeProperties.Count - 1)
                                                {
                                                    dateTimeProperty = this.DateTimeProperties[++index];
                                                }
                                            }

                                            // Reached when every segment after the caret is
                                            // literal text, such as a trailing suffix. Walking
                                            // backwards finds the last formatted field instead.
                                            if (dateTimeProperty.Pattern == null && dateTimeProperty == this.DateTimeProperties[this.DateTimeProperties.Count - 1])
                                            {
                                                while ((dateTimeProperty.DateTimeField == DateTimeField.None || dateTimeProperty.Pattern == null) && index > 0)
                                                {
                                                    dateTimeProperty = this.DateTimeProperties[--index];
                                                }
                                            }
                                        }

                                        if (dateTimeProperty.Pattern != null)
                                        {
                                            if (index >= 0)
                                            {
                                                this.selectedFieldIndex = index;
                                            }

                                            this.SelectionStart = dateTimeProperty.StartPosition;
                                            length = dateTimeProperty.Length;
                                        }
                                    }
                                    else
                                    {
                                        // A formatted field under the caret is selected whole and
                                        // becomes the current field.
                                        this.SelectionStart = dateTimeProperty.StartPosition;
                                        length = dateTimeProperty.Length;
                                        this.selectedFieldIndex = i;
                                    }
                                }
                            }
                        }
                    }
                }

                // SelectionEnd stays null when nothing above picked a field.
                var args = new DateTimePropertiesChangedEventArgs
                {
                     SelectionStart = this.SelectionStart,
                     SelectionEnd = length
                };

                this.PropertyChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Steps the field under the caret up or down by one, wrapping at its limits, and shows the
        /// new text without changing CurrentDate; ValidateDateTimeField can commit it later. The
        /// current value comes from SelectedText, with month names turned into 1 to 12. Returns
        /// true when a value was stepped or no field is under the caret. Returns false when there
        /// is no date or SelectedText holds no number.
        /// </summary>
        internal bool HandleUpDownKey(bool isUpKey)
        {
            DateTimeProperties property = this.GetDateTimeEditProperties();
            if (property == null)
            {
                return true;
            }

            int value = -1;
            // Culture matching the rendered language, so the month names and designators compared
            // here are the ones on screen.
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);

            if (property.DateTimeField == DateTimeField.MonthName)
            {
                // FindIndex returns -1 when no name matches, so value becomes 0 and the numeric
                // parse below gets a chance. A match gives 1 for the first month through 12 for
                // the last. Abbreviated patterns search the abbreviated names.
                value = Array.FindIndex(property.Pattern == "MMM" || property.Pattern == "{month.abbreviated}" || property.Pattern == "{month.abbreviated(3)}" ? cultureInfo.DateTimeFormat.AbbreviatedMonthNames : cultureInfo.DateTimeFormat.MonthNames, m => m.Equals(this.SelectedText?.ToString(System.Globalization.CultureInfo.CurrentUICulture), StringComparison.OrdinalIgnoreCase)) + 1;
            }

            if (this.CurrentDate.HasValue)
            {
                // AM/PM is stepped by toggling the hour, so it needs no numeric value.
                if (property.DateTimeField == DateTimeField.Meridiem || value > 0 || int.TryParse(this.SelectedText?.ToString(System.Globalization.CultureInfo.CurrentUICulture), out value))
                {
                    int maxValue = -1;
                    int minValue = -1;

                    if (property.DateTimeField == DateTimeField.Year)
                    {
                        minValue = 0;
                        maxValue = 9999;
                    }
                    else if (property.DateTimeField == DateTimeField.Month || property.DateTimeField == DateTimeField.MonthName || property.DateTimeField == DateTimeField.Hour12)
                    {
                        minValue = 1;
                        maxValue = 12;
                    }
                    else if (property.DateTimeField == DateTimeField.Day)
                    {
                        minValue = 1;
                        // The day range follows CurrentDate's month, not the text on screen. In
                        // February 2024 it is 1 to 29, so Down on "1" gives "29".
                        maxValue = DateTime.DaysInMonth(this.CurrentDate.Value.Year, this.CurrentDate.Value.Month);
                    }
                    else if (property.DateTimeField == DateTimeField.Minute)
                    {
                        minValue = 0;
                        maxValue = 59;
                    }
                    else if (property.DateTimeField == DateTimeField.Second)
                    {
                        minValue = 0;
                        maxValue = 59;
                    }
                    else if (property.DateTimeField == DateTimeField.Hour24)
                    {
                        minValue = 0;
                        maxValue = 23;
                    }
                    else if (property.DateTimeField == DateTimeField.Millisecond)
                    {
                        minValue = 0;
                        maxValue = 999;
                    }

                    // Wrap-around example: Up on 12 in a month field gives 13, above the maximum,
                    // so it becomes 1. Down on minute 0 gives -1, which becomes 59.
                    value = isUpKey ? value + 1 : value - 1;

                    if (value < minValue && !isUpKey)
                    {
                        value = maxValue;
                    }
                    else if (value > maxValue & isUpKey)
                    {
                        value = minValue;
                    }

                    if (property.DateTimeField == DateTimeField.MonthName)
                    {
                        if (property.Pattern == "MMM" || property.Pattern == "{month.abbreviated}" || property.Pattern == "{month.abbreviated(3)}")
                        {
                            this.SelectedText = cultureInfo.DateTimeFormat.GetAbbreviatedMonthName(value);
                        }
                        else
                        {
                            this.SelectedText = cultureInfo.DateTimeFormat.GetMonthName(value);
                        }
                    }
                    else if (property.DateTimeField == DateTimeField.Year)
                    {
                        // Patterns with three or four y's, and the four-digit brace forms, show
                        // the whole number. Down on year 0 wraps to 9999.
                        if (property.Pattern.ToLower(System.Globalization.CultureInfo.CurrentUICulture) == "yyyy" || property.Pattern.ToLower(System.Globalization.CultureInfo.CurrentUICulture) == "yyy" || property.Pattern == "{year.full}" || property.Pattern == "{year.full(2)}" || property.Pattern == "{year.abbreviated(4)}" || property.Pattern == "{year.full(4)}")
                        {
                            this.SelectedText = value.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);
                        }
                        else
                        {
                            // Two-digit years keep only the last two digits. For example, 2024
                            // becomes "24" and 5 becomes "05".
                            this.SelectedText = (value % 100).ToString("00", System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);
                        }
                    }
                    else if (property.DateTimeField == DateTimeField.Meridiem)
                    {
                        // The period is flipped by moving a copy of CurrentDate twelve hours and
                        // rendering it. If SelectedText and the current rendering both start with
                        // the AM designator's first character, 12 hours are added. If SelectedText
                        // does not, and the rendering starts with the PM designator's first
                        // character, 12 are subtracted. Only first characters are compared.
                        DateTimeOffset date1 = this.CurrentDate.Value;
                        string datePeriod = date1.ToString(property.Pattern, cultureInfo.DateTimeFormat);
                        if (this.SelectedText?[0] == cultureInfo.DateTimeFormat.AMDesignator[0] && datePeriod[0] == cultureInfo.DateTimeFormat.AMDesignator[0])
                        {
                            date1 = date1.AddHours(12);
                        }
                        else if (this.SelectedText?[0] != cultureInfo.DateTimeFormat.AMDesignator[0] && datePeriod[0] == cultureInfo.DateTimeFormat.PMDesignator[0])
                        {
                            date1 = date1.AddHours(-12);
                        }

                        this.SelectedText = date1.ToString(property.Pattern, cultureInfo.DateTimeFormat);
                    }
                    else
                    {
                        string text = value.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);
                        // Single digits get a leading zero unless the pattern is one of the
                        // unpadded forms. Stepping "MM" up from 9 gives "10" and from 12 gives
                        // "01", while "%M" shows "1".
                        if (text.Length == 1 && ShouldIncludeZeroText(property))
                        {
                            text = "0" + text;
                        }

                        this.SelectedText = text;
                    }

                    // The segment must track the new text because later caret matching uses these
                    // spans. Stepping a full month name from "May" to "June" grows the field by
                    // one character.
                    property.StartPosition = this.SelectionStart;
                    property.Length = this.SelectedText.Length;
                    property.Content = this.SelectedText;

                    DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                    {
                        SelectedText = this.SelectedText,
                        SelectionStart = this.SelectionStart,
                        SelectionEnd = this.SelectedText.Length
                    };

                    this.PropertyChanged?.Invoke(this, args);
                    // Clearing the count makes the next typed digit start a new value instead of
                    // being appended to the stepped one.
                    property.KeyPressCount = 0;

                    return true;
                }
            }

            return false;
        }

        // If the TryParseExact is not work, then go for normal parse. TryParseExact used for M and d dates validation.
        internal object[] IsValidDate(string dateTimeText)
        {
            // Without a format there is nothing to validate against, so the caller receives null
            // instead of the usual { bool, DateTimeOffset } pair.
            if (this.FormatString == null)
            {
                return null;
            }

            DateTimeOffset dateTime;
            // The expanded format is tried exactly first, in the current UI culture; the fallback
            // accepts any text that culture can parse. When both fail, the second element is
            // DateTimeOffset's default value. With DateTimeStyles.None, text carrying no offset is
            // read as local time.
            bool isValidDate = DateTimeOffset.TryParseExact(dateTimeText, GetSpecificFormat(this.FormatString, System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat), System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dateTime);
            if (!isValidDate)
            {
                isValidDate = DateTimeOffset.TryParse(dateTimeText, System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dateTime);
                if (isValidDate)
                {
                    dateTime = DateTimeOffset.Parse(dateTimeText, System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);
                }
            }

            return new object[] { isValidDate, dateTime };
        }

        /// <summary>
        /// Re-renders DisplayText from CurrentDate, records it as MaskText, and raises
        /// PropertyChanged with the new text, date and selection. Rendering happens when a language
        /// and a date are both set, or whenever null values are not allowed. Unless Tab is held,
        /// the selection returns to the field at selectedFieldIndex, advanced past literals in Mask
        /// mode.
        /// </summary>
        internal void UpdateDisplayText()
        {
            int tempIndex = this.selectedFieldIndex;
            int? length = null;
            // Operator precedence groups this as (language set and date set) or nulls not allowed.
            // A missing language therefore still reaches CreateDisplayText when AllowNullValue is
            // false, which then returns null.
            if (this.Language != null && this.CurrentDate != null || !this.AllowNullValue)
            {
                this.DisplayText = this.CreateDisplayText(this.Language);
                DateTimeOffset result;
                // With no date, the text rendered from the current time is parsed so the event can
                // still carry a value. If it cannot be parsed, nothing is raised.
                bool isValidDate = DateTimeOffset.TryParse(this.DisplayText, out result);

                if (this.CurrentDate == null && !isValidDate)
                {
                    return;
                }

                // While Tab is held the selection is left alone, and the event carries a null
                // length.
                if (!(DateTimeHandler.GetVirtualKeyStates(VirtualKey.Tab).HasFlag(CoreVirtualKeyStates.Down)))
                {
                    if (this.DateTimeProperties != null)
                    {
                        if (this.EditMode == DateTimeEditMode.Mask && tempIndex > -1 && tempIndex < this.DateTimeProperties.Count)
                        {
                            DateTimeProperties property = this.DateTimeProperties[tempIndex];
                            // Walks forward from a literal to the next formatted segment and makes
                            // that the current field; for example, from the "/" at index 1 in
                            // "M/d/yyyy" to the day at index 2.
                            while ((property.DateTimeField == DateTimeField.None || property.Pattern == null) && tempIndex < this.DateTimeProperties.Count - 1)
                            {
                                property = this.DateTimeProperties[++tempIndex];
                                this.selectedFieldIndex = tempIndex;
                            }
                        }
                    }

                    if (tempIndex > -1 && this.DateTimeProperties != null)
                    {
                        if (this.EditMode != DateTimeEditMode.None && tempIndex < this.DateTimeProperties.Count)
                        {
                            this.SelectionStart = this.DateTimeProperties[tempIndex].StartPosition;
                            length = this.DateTimeProperties[tempIndex].Length;
                        }
                    }

                    this.selectedFieldIndex = tempIndex;
                }

                // Recording the rendered text as MaskText marks it as committed.
                // ValidateDateTimeField then sees no pending edit until the text changes again.
                this.MaskText = this.DisplayText;
                DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                {
                    NewDateTime = this.CurrentDate == null ? result : this.CurrentDate,
                    Text = this.DisplayText,
                    SelectionStart = this.SelectionStart,
                    SelectionEnd = length
                };

                this.PropertyChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Commits the current field's typed Content into CurrentDate. It does nothing outside Mask
        /// mode, without a date or segments, when read-only, or when DisplayText still equals
        /// MaskText. Up and Down are ignored unless the whole text is selected. The other
        /// components of CurrentDate are kept, the typed one replaces its part, dependent parts are
        /// adjusted, and UpdateDisplayText re-renders.
        /// </summary>
        internal bool ValidateDateTimeField(VirtualKey key)
        {
            if (this.EditMode != DateTimeEditMode.Mask)
            {
                return false;
            }

            //// If the key is pressed immediately after the on focus, then the SelectedText is set as full DisplayText.
            //// In this case the Up or down key won't worked, So we need to set this Boolean.
            bool hasFullSelection = false;
            if (this.SelectedText == this.DisplayText)
            {
                hasFullSelection = true;
            }

            if (this.CurrentDate != null && this.DateTimeProperties != null && !string.IsNullOrEmpty(this.CurrentDate.ToString()) && !this.IsReadOnly)
            {
                if ((key != VirtualKey.Up && key != VirtualKey.Down) || (hasFullSelection && (key == VirtualKey.Up || key == VirtualKey.Down)))
                {
                    if (!string.IsNullOrEmpty(this.DisplayText) && !string.IsNullOrEmpty(this.MaskText) && this.DisplayText != this.MaskText)
                    {
                        // Starts from every component of the current date, then overwrites only
                        // the one belonging to the selected field.
                        DateTimeOffset? updatedValue = this.CurrentDate;
                        int convertedText = -1;
                        int month = this.CurrentDate.Value.Month;
                        int day = this.CurrentDate.Value.Day;
                        int hour = this.CurrentDate.Value.Hour;
                        int year = this.CurrentDate.Value.Year;
                        int minute = this.CurrentDate.Value.Minute;
                        int second = this.CurrentDate.Value.Second;

                        //// Fetching the DateTime field properties of the particular index.
                        DateTimeProperties selectedFieldProperty = this.DateTimeProperties[this.selectedFieldIndex];

                        //// Creating culture info for searching the month.
                        System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);

                        if (selectedFieldProperty.DateTimeField == DateTimeField.MonthName)
                        {
                            // Same 1-based month-name lookup as in HandleUpDownKey, but matched
                            // against the field's Content, which holds the text typed or stepped
                            // into it.
                            convertedText = Array.FindIndex(selectedFieldProperty.Pattern == "MMM" || selectedFieldProperty.Pattern == "{month.abbreviated}" || selectedFieldProperty.Pattern == "{month.abbreviated(3)}" ? cultureInfo.DateTimeFormat.AbbreviatedMonthNames : cultureInfo.DateTimeFormat.MonthNames, m => m.Equals(selectedFieldProperty.Content.ToString(System.Globalization.CultureInfo.CurrentUICulture), StringComparison.OrdinalIgnoreCase)) + 1;
                        }
                        else
                        {
                            convertedText = ConvertDirect(selectedFieldProperty.Content.ToString(System.Globalization.CultureInfo.CurrentUICulture));
                        }

                        // Non-numeric content aborts the commit, except for AM/PM, whose content
                        // is text.
                        if (convertedText < 0 && selectedFieldProperty.DateTimeField != DateTimeField.Meridiem)
                        {
                            return false;
                        }

                        if (selectedFieldProperty.DateTimeField == DateTimeField.Year)
                        {
                            // The year is rebuilt through ValidateYearField, which may also move
                            // 29 February back a day, so month and day are read back from its
                            // result.
                            DateTimeOffset? yearValue = ValidateYearField(updatedValue.Value, selectedFieldProperty);
                            year = yearValue.Value.Year;
                            month = yearValue.Value.Month;
                            day = yearValue.Value.Day;
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Day)
                        {
                            // A typed day of 0 becomes 1. ValidateDayField then makes the day fit
                            // its month, possibly changing month or year when those fields come
                            // later.
                            day = convertedText == 0 ? 1 : convertedText;
                            this.ValidateDayField(ref month, ref day, ref year, this.selectedFieldIndex);
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Hour12)
                        {
                            // The 12-hour value is mapped into 24 hours using whether CurrentDate
                            // is in the afternoon. At 15:00, a typed 7 gives 19 and a typed 12
                            // stays 12. In the morning, a typed 12 gives 0 and other values are
                            // kept. A typed 0 counts as 1.
                            hour = convertedText == 0 ? 1 : convertedText;
                            string datePeriod = this.CurrentDate.Value.ToString("tt", System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);
                            if (!string.IsNullOrEmpty(datePeriod) && !string.IsNullOrEmpty(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.PMDesignator) && System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.PMDesignator[0] == datePeriod[0])
                            {
                                hour = hour + 12 == 24 ? 12 : hour + 12;
                            }
                            else
                            {
                                hour = hour - 12 == 0 ? 0 : hour;
                            }
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Hour24)
                        {
                            hour = convertedText;
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Minute)
                        {
                            minute = convertedText;
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Second)
                        {
                            second = convertedText;
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Month || selectedFieldProperty.DateTimeField == DateTimeField.MonthName)
                        {
                            month = convertedText == 0 ? 1 : convertedText;
                            this.ValidateMonthField(ref month, ref day, ref year, this.selectedFieldIndex);
                        }
                        else if (selectedFieldProperty.DateTimeField == DateTimeField.Meridiem)
                        {
                            // The typed period is matched by its first letter, ignoring case. An
                            // AM letter moves an afternoon hour back 12, a PM letter moves a
                            // morning hour forward 12, and an hour already in the right half is
                            // kept.
                            string meridiemText = selectedFieldProperty.Content.ToString(cultureInfo);
                            if (!string.IsNullOrEmpty(cultureInfo.DateTimeFormat.AMDesignator) && !string.IsNullOrEmpty(meridiemText) && cultureInfo.DateTimeFormat.AMDesignator.ToLower(cultureInfo)[0] == meridiemText.ToLower(cultureInfo)[0])
                            {
                                hour = hour >= 12 ? hour - 12 : hour;
                            }
                            else if (!string.IsNullOrEmpty(cultureInfo.DateTimeFormat.PMDesignator) && !string.IsNullOrEmpty(meridiemText) && System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.PMDesignator.ToLower(cultureInfo)[0] == meridiemText.ToLower(cultureInfo)[0])
                            {
                                hour = hour < 12 ? hour + 12 : hour;
                            }
                        }
                        else
                        {
                            // Field kinds not handled above, such as a day name, commit nothing.
                            return false;
                        }

                        // The millisecond is carried over. Results outside DateTimeOffset's range
                        // are pinned to its UTC minimum or maximum; otherwise the original offset
                        // is kept. ToUniversalTime treats this unspecified-kind value as local
                        // time.
                        var newDateTime = new System.DateTime(year, month, day, hour, minute, second, this.CurrentDate.Value.Millisecond);

                        if (newDateTime.ToUniversalTime() <= DateTimeOffset.MinValue.UtcDateTime)
                        {
                            this.CurrentDate = DateTimeOffset.MinValue.UtcDateTime;
                        }
                        else if (newDateTime.ToUniversalTime() >= DateTimeOffset.MaxValue.UtcDateTime)
                        {
                            this.CurrentDate = DateTimeOffset.MaxValue.UtcDateTime;
                        }
                        else
                        {
                            this.CurrentDate = new DateTimeOffset(newDateTime, this.CurrentDate.Value.Offset);
                        }

                        // Only dates earlier than this fixed minDate are checked against MinDate
                        // and MaxDate: one before MinDate becomes MinDate, and one after MaxDate
                        // becomes MaxDate. Later dates are kept as committed.
                        DateTimeOffset? minDate = new DateTimeOffset(1601, 1, 1, 6, 0, 0, TimeSpan.Zero);

                        if (this.CurrentDate != null && minDate != null)
                        {
                            if (this.CurrentDate < minDate)
                            {
                                if (this.CurrentDate.Value.DateTime < this.MinDate.DateTime)
                                {
                                    this.CurrentDate = this.MinDate;
                                }
                                else if (this.CurrentDate.Value.DateTime > this.MaxDate.DateTime)
                                {
                                    this.CurrentDate = this.MaxDate;
                                }
                            }
                        }

                        // Re-rendering also copies the new text into MaskText, so a repeated
                        // commit without further typing changes nothing.
                        this.UpdateDisplayText();

                        // After a commit made while the whole text was selected, the whole text is
                        // selected again.
                        if (hasFullSelection)
                        {
                            DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                            {
                                SelectionStart = 0,
                                SelectionEnd = this.DisplayText.Length
                            };

                            this.PropertyChanged?.Invoke(this, args);
                        }

                        // Clearing the count ends the field's digit entry, so the next digit
                        // starts fresh.
                        selectedFieldProperty.KeyPressCount = 0;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the display string segment by segment and records each segment's StartPosition
        /// and Length, the spans every caret test relies on. Literals are copied. Fields are
        /// formatted by a DateTimeFormatter built from the converted template, language, home
        /// region, calendar and clock. Returns null without a language, calendar or clock. Returns
        /// an empty string when there are no segments, or when a null date is allowed and there is
        /// none.
        /// </summary>
        internal string CreateDisplayText(string language)
        {
            if (string.IsNullOrEmpty(language) || this.CalendarIdentifier == null || this.ClockIdentifier == null)
            {
                return null;
            }

            string text = string.Empty;

            if (this.DateTimeProperties != null)
            {
                if (this.CurrentDate != null || !this.AllowNullValue)
                {
                    // CurrentDate is clamped into the calendar's supported range before rendering,
                    // so this method can change CurrentDate as a side effect.
                    System.Globalization.Calendar calendar = DateTimeHandler.GetCalendar(this.CalendarIdentifier);

                    if (calendar != null)
                    {
                        if (this.CurrentDate != null)
                        {
                            if (this.CurrentDate.Value.DateTime < calendar.MinSupportedDateTime)
                            {
                                this.CurrentDate = calendar.MinSupportedDateTime;
                            }
                            else if (this.CurrentDate.Value.DateTime > calendar.MaxSupportedDateTime)
                            {
                                this.CurrentDate = calendar.MaxSupportedDateTime;
                            }
                        }
                    }

                    for (int i = 0; i < this.DateTimeProperties.Count; i++)
                    {
                        DateTimeProperties dateTimeProperty = this.DateTimeProperties[i];
                        // Literals have no Pattern, and their Content is the literal text fixed
                        // when the format was parsed.
                        if (dateTimeProperty.Pattern == null)
                        {
                            this.DateTimeProperties[i].StartPosition = text.Length;
                            this.DateTimeProperties[i].Length = dateTimeProperty.Content.Length;
                            text += dateTimeProperty.Content;
                        }
                        else
                        {
                            // With no date, which is possible here only when null values are not
                            // allowed, the current time is rendered instead.
                            DateTimeOffset? currentDateOffset = DateTimeOffset.Now;

                            if (this.CurrentDate != null)
                            {
                                currentDateOffset = this.CurrentDate;
                            }

                            // Positions are running offsets. If the segments render as "3", "/",
                            // "7", "/", "2024", the StartPositions are 0, 1, 2, 3 and 4, and the
                            // year's Length is 4.
                            this.DateTimeProperties[i].StartPosition = text.Length;
                            string clockIdentifier = this.ClockIdentifier;

                            // "h" and "H" share one template, so the 24-hour clock is forced here
                            // for Hour24 segments whatever ClockIdentifier says.
                            if (dateTimeProperty.DateTimeField == DateTimeField.Hour24)
                            {
                                clockIdentifier = ClockIdentifiers.TwentyFourHour;
                            }

                            var formatter = new DateTimeFormatter(DateTimeHandler.GetValidFormat(dateTimeProperty.Pattern), new List<string> { language }, new Windows.Globalization.GeographicRegion().CodeTwoLetter, this.CalendarIdentifier, clockIdentifier);
                            // Content is overwritten with the rendered text, so after a render it
                            // holds exactly what is on screen for that field.
                            dateTimeProperty.Content = formatter.Format(currentDateOffset.Value.DateTime);
                            this.DateTimeProperties[i].Length = dateTimeProperty.Content.Length;
                            text += dateTimeProperty.Content;
                        }
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Routes one typed digit to the current field. Year, month and day have their own methods;
        /// minute, hour and second are handled here. A second digit is appended to the value
        /// already in SelectedText, and the result is padded and shown. The field commits and moves
        /// right after two digits, or after a first digit that no valid two-digit value can start
        /// with.
        /// </summary>
        internal bool MatchWithMask(string text)
        {
            // With no text or no segments nothing is matched, and true is returned as if the key
            // were handled.
            if (text == null || this.DateTimeProperties == null || this.DateTimeProperties.Count <= 0)
            {
                return true;
            }

            string tempText = text;
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);
            // The field's current numeric value, or -1 when SelectedText is not a number. A second
            // keystroke is appended to it.
            int num = ConvertDirect(this.SelectedText?.ToString(cultureInfo));

            DateTimeProperties datePart = this.DateTimeProperties[this.selectedFieldIndex];

            // A read-only year segment is not routed to MatchWithYearField and falls through the
            // remaining checks.
            if (datePart.IsReadOnly == false && datePart.DateTimeField == DateTimeField.Year)
            {
                this.MatchWithYearField(datePart, text);
                return true;
            }
            else if (datePart.DateTimeField == DateTimeField.Month || datePart.DateTimeField == DateTimeField.MonthName)
            {
                this.MatchWithMonthField(datePart, text);
                return true;
            }
            else if (datePart.DateTimeField == DateTimeField.Day)
            {
                this.MatchWithDayField(datePart, text);
                return true;
            }
            else if (datePart.DateTimeField == DateTimeField.Minute)
            {
                // Minute example with "mm": typing 3 shows "03" and waits. With SelectedText then
                // holding "03", typing 4 builds "34", shows it and commits on this second
                // keystroke. Typing 7 first shows "07" and commits at once, because no minute
                // starts with 7.
                if (datePart.KeyPressCount > 0)
                {
                    text = num + text;
                }

                int convertedText = ConvertDirect(text);

                // A first 0 goes to ValidateZeroInput, which shows the field's zero placeholder
                // instead.
                if (convertedText > 0 || (datePart.KeyPressCount > 0 && num > 0))
                {
                    if (convertedText.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).Length == 1 && ShouldIncludeZeroText(datePart))
                    {
                        text = "0" + text;
                    }

                    this.InvokePropertyChangedEvent(datePart, datePart.KeyPressCount, text);
                }
                else if (convertedText == 0)
                {
                    this.ValidateZeroInput(datePart, false);
                }

                datePart.KeyPressCount++;

                if (datePart.KeyPressCount == 2 || ConvertDirect(text) > 5)
                {
                    this.ValidateDateTimeField(VirtualKey.None);
                    datePart.KeyPressCount = 0;
                    this.HandleLeftRightKey(false);
                }

                return true;
            }
            else if (datePart.DateTimeField == DateTimeField.Hour24 || datePart.DateTimeField == DateTimeField.Hour12)
            {
                // Hour example with "hh": 1 then 5 builds "15", which is above 12, so only the
                // last digit is kept and "05" is shown. A 2 typed first commits at once as "02".
                if (datePart.KeyPressCount > 0)
                {
                    text = num + text;
                }

                int convertedText = ConvertDirect(text);

                // Values above the clock's maximum keep only the newest digit. The second test
                // does the same when a first keystroke arrives with more than one character.
                if (convertedText > (datePart.DateTimeField == DateTimeField.Hour12 ? 12 : 23) || (int.Parse(tempText, System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat) > 0 && datePart.KeyPressCount == 0 && text.Length > 1))
                {
                    text = text.Substring(text.Length - 1, 1);
                }

                convertedText = ConvertDirect(text);

                if (convertedText > 0 || (datePart.KeyPressCount > 0 && num > 0))
                {
                    if (convertedText.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).Length == 1 && ShouldIncludeZeroText(datePart))
                    {
                        text = "0" + text;
                    }

                    this.InvokePropertyChangedEvent(datePart, datePart.KeyPressCount, text);
                }
                else if (convertedText == 0)
                {
                    this.ValidateZeroInput(datePart, false);
                }

                datePart.KeyPressCount++;

                // Commits early when the first digit cannot start a valid two-digit hour: above 1
                // on a 12-hour clock, or above 2 on a 24-hour clock.
                if (datePart.KeyPressCount == 2 || (datePart.DateTimeField == DateTimeField.Hour12 && ConvertDirect(text) > 1) || (datePart.DateTimeField == DateTimeField.Hour24 && ConvertDirect(text) > 2))
                {
                    this.ValidateDateTimeField(VirtualKey.None);
                    datePart.KeyPressCount = 0;
                    this.HandleLeftRightKey(false);
                }

                return true;
            }
            else if (datePart.DateTimeField == DateTimeField.Second)
            {
                // Seconds follow the same two-digit rule as minutes, committing early on a first
                // digit above 5.
                if (datePart.KeyPressCount > 0)
                {
                    text = num + text;
                }

                int convertedText = ConvertDirect(text);

                if (convertedText > 0 || (datePart.KeyPressCount > 0 && num > 0))
                {
                    if (convertedText.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).Length == 1 && ShouldIncludeZeroText(datePart))
                    {
                        text = "0" + text;
                    }

                    this.InvokePropertyChangedEvent(datePart, datePart.KeyPressCount, text);
                }
                else if (convertedText == 0)
                {
                    this.ValidateZeroInput(datePart, false);
                }

                datePart.KeyPressCount++;

                if (datePart.KeyPressCount == 2 || ConvertDirect(text) > 5)
                {
                    this.ValidateDateTimeField(VirtualKey.None);
                    datePart.KeyPressCount = 0;
                    this.HandleLeftRightKey(false);
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Moves the current field one editable segment left or right and selects it. It first
        /// finds the segment under the caret; when the whole text is selected it starts from the
        /// first field instead, and Left then just selects that first field. Read-only segments,
        /// which are literals and day names, are skipped, and at either end nothing moves. It
        /// returns true in every case.
        /// </summary>
        internal bool HandleLeftRightKey(bool isLeft)
        {
            int index = -1;
            int i = 0;
            for (; i < this.DateTimeProperties?.Count; i++)
            {
                DateTimeProperties property = this.DateTimeProperties[i];
                // The span test includes the segment end, so a caret on a boundary matches both
                // neighbours and the later editable one wins. Only editable or None segments
                // become current.
                if (property.StartPosition <= this.SelectionStart && property.StartPosition + property.Length >= this.SelectionStart)
                {
                    if (property.IsReadOnly == false || property.DateTimeField == DateTimeField.None)
                    {
                        this.selectedFieldIndex = i;
                    }

                    // When the whole text is selected, navigation restarts at the first segment.
                    if (this.DisplayText != null && this.SelectedText?.Length == this.DisplayText?.Length)
                    {
                        this.selectedFieldIndex = 0;
                        if (isLeft)
                        {
                            this.UpdateSelection(true);
                            this.DateTimeProperties[this.selectedFieldIndex].KeyPressCount = 0;
                            return true;
                        }

                        // For Right, UpdateSelection advances past leading literals without
                        // raising anything, and the step below then moves one field beyond that.
                        this.UpdateSelection(false);
                    }
                }
            }

            if (this.selectedFieldIndex >= 0 && this.selectedFieldIndex < this.DateTimeProperties?.Count)
            {
                index = isLeft ? this.selectedFieldIndex - 1 : this.selectedFieldIndex + 1;
            }

            // Example in "M/d/yyyy" with the day current: Right tries index 3, a read-only "/",
            // then index 4, the year. The year is selected with its count cleared.
            while (index >= 0 && index < this.DateTimeProperties?.Count)
            {
                if (this.DateTimeProperties[index].IsReadOnly == false)
                {
                    this.selectedFieldIndex = index;
                    this.DateTimeProperties[index].KeyPressCount = 0;
                    this.NavigateSelectionToNextField(index);
                    return true;
                }
                else
                {
                    index = isLeft ? index - 1 : index + 1;
                    continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Classifies one token into a segment, setting its kind, pattern and whether it is
        /// editable. Non-brace tokens are recognised by their first letter and length, and brace
        /// templates by their exact text. Quoted text and unknown letters become read-only Others
        /// literals with no Pattern. Weekday tokens become read-only DayName fields.
        /// </summary>
        private static DateTimeProperties GetDatetimeProperties(string dateTimeField)
        {
            DateTimeProperties datePart = new DateTimeProperties();
            string key = dateTimeField;

            if (!key.StartsWith("{", StringComparison.Ordinal))
            {
                key = dateTimeField[0].ToString(System.Globalization.CultureInfo.CurrentUICulture);
            }

            // Quoted literal: the text between the quotes becomes Content, so "'at'" gives "at".
            // Length is only a placeholder here, because CreateDisplayText sets it from Content.
            if (dateTimeField[0] == '"' || dateTimeField[0] == '\'')
            {
                int endIndex = dateTimeField.IndexOf(dateTimeField[0], 1);
                datePart.IsReadOnly = true;
                datePart.DateTimeField = DateTimeField.Others;
                datePart.Length = 1;
                datePart.Content = dateTimeField.Substring(1, Math.Max(1, endIndex - 1)).ToString(System.Globalization.CultureInfo.CurrentUICulture);
            }
            else if ((dateTimeField.Length > 2 && (key == "D" || key == "d")) || (key == "{dayofweek.full}" || key == "{dayofweek.abbreviated}" || key == "{dayofweek.abbreviated(3)}"))
            {
                datePart.DateTimeField = DateTimeField.DayName;
                // One-letter fields get a "%" prefix. Later passes through GetSpecificFormat then
                // treat "d" as day-of-month, not as the short date pattern.
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = true;
            }
            else if (key == "D" || key == "d" || key == "{day.integer}" || key == "{day.integer(2)}")
            {
                datePart.DateTimeField = DateTimeField.Day;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if ((dateTimeField.Length > 2 && key == "M") || (key == "{month.full}" || key == "{month.abbreviated}" || key == "{month.abbreviated(3)}"))
            {
                datePart.DateTimeField = DateTimeField.MonthName;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "M" || key == "{month.integer}" || key == "{month.integer(2)}")

            {
                datePart.DateTimeField = DateTimeField.Month;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "Y" || key == "y" || key == "{year.full}" || key == "{year.full(2)}" || key == "{year.full(4)}" || key == "{year.abbreviated(4)}" || key == "{year.abbreviated(2)}" || key == "{year.abbreviated}")
            {
                datePart.DateTimeField = DateTimeField.Year;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "h" || key == "{hour.integer}" || key == "{hour.integer(2)}")
            {
                datePart.DateTimeField = DateTimeField.Hour12;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "H")
            {
                datePart.DateTimeField = DateTimeField.Hour24;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "m" || key == "{minute.integer}" || key == "{minute.integer(2)}")
            {
                datePart.DateTimeField = DateTimeField.Minute;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "S" || key == "s" || key == "{second.integer}" || key == "{second.integer(2)}")
            {
                datePart.DateTimeField = DateTimeField.Second;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else if (key == "T" || key == "t" || key == "{period.abbreviated}")
            {
                datePart.DateTimeField = DateTimeField.Meridiem;
                datePart.Pattern = (dateTimeField.Length == 1 ? "%" + dateTimeField : dateTimeField);
                datePart.IsReadOnly = false;
            }
            else
            {
                // A non-brace unknown token keeps only its first character as Content, so a run
                // such as "--" contributes a single "-".
                datePart.DateTimeField = DateTimeField.Others;
                datePart.Content = key.ToString(System.Globalization.CultureInfo.CurrentUICulture);
                datePart.IsReadOnly = true;
            }

            return datePart;
        }

        /// <summary>
        /// Cuts a pattern into tokens: a brace template up to its "}", a quoted literal through its
        /// closing quote, or a run of one repeated character. "h:mm tt" gives "h", ":", "mm", " ",
        /// "tt". Each pass removes at least one character, so the loop ends.
        /// </summary>
        private static List<string> GetFormatCollection(string formatString)
        {
            List<string> dateTimeFieldsCollection = new List<string>();

            while (formatString.Length > 0)
            {
                int nextStrLength;
                nextStrLength = GetGroupLengthByMask(formatString);

                if (formatString[0] == '"' || formatString[0] == '\'')
                {
                    int endIndex = formatString.IndexOf(formatString[0], 1);
                    nextStrLength = Math.Max(1, endIndex + 1);
                }

                string nextStr = formatString.Substring(0, nextStrLength);
                dateTimeFieldsCollection.Add(nextStr);
                formatString = formatString.Substring(nextStrLength);
            }

            return dateTimeFieldsCollection;
        }

        // method to convert keypressed text to it's numeric value.
        private static int ConvertDirect(string input)
        {
            // Returns -1 for null or non-numeric text, so callers test for negatives to mean "no
            // number". "0" stays 0, which callers treat separately as a zero entry.
            int val;

            if (int.TryParse(input, out val))
            {
                return val;
            }

            return -1;
        }

        // method to check whether it is leap year or not.
        private static bool CheckLeapYear(int year)
        {
            // Gregorian rule: 2024 and 2000 are leap years, while 1900 is not, being divisible by
            // 100 but not by 400.
            if (((year % 4 == 0) && (year % 100 != 0)) || year % 400 == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Length of the next token. For a brace template it runs up to and including the first
        /// "}", which gives 13 for "{day.integer}". Otherwise it is the run of the first character,
        /// which gives 4 for "yyyy/MM". A brace with no closing "}" is measured as a run.
        /// </summary>
        private static int GetGroupLengthByMask(string mask)
        {
            if (mask.StartsWith("{", StringComparison.Ordinal))
            {
                for (int i = 0; i < mask.Length; i++)
                {
                    if (mask[i].ToString() == "}")
                    {
                        return i + 1;
                    }
                }
            }

            for (int i = 1; i < mask.Length; i++)
            {
                if (mask[i] != mask[0])
                {
                    return i;
                }
            }

            return mask.Length;
        }

        // Method used to add zeros to one digital keypress.
        private static bool ShouldIncludeZeroText(DateTimeProperties dateTimeProperty)
        {
            // True for every pattern except the listed unpadded ones. "dd", "MM", "mm" and
            // "{day.integer(2)}" get a leading zero, while "%d" and "{day.integer}" do not.
            // "{hour.integer(2)}" is absent from the list and is therefore padded.
            if (dateTimeProperty.Pattern != "%d" && dateTimeProperty.Pattern != "{day.integer}" && dateTimeProperty.Pattern != "%M" && dateTimeProperty.Pattern != "{month.integer}" && dateTimeProperty.Pattern != "%s" && dateTimeProperty.Pattern != "{second.integer}" && dateTimeProperty.Pattern != "%m" && dateTimeProperty.Pattern != "{minute.integer}" && dateTimeProperty.Pattern != "%h" && dateTimeProperty.Pattern != "%H" && dateTimeProperty.Pattern != "{hour.integer}")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the year of currentDate with the typed Content. The date is written as
        /// "M/d/yyyy" in the invariant culture, its four-digit year is replaced by the typed text,
        /// and the result is parsed back. For 2/29/2024 with "2023" typed, it first steps back to
        /// the 28th and returns 2/28/2023. Non-numeric Content returns the date unchanged.
        /// </summary>
        private static DateTimeOffset? ValidateYearField(DateTimeOffset currentDate, DateTimeProperties selectedFieldProperty)
        {
            int typedYear;

            if (int.TryParse(selectedFieldProperty.Content.ToString(System.Globalization.CultureInfo.CurrentUICulture), out typedYear))
            {
                if (!DateTimeHandler.CheckLeapYear(typedYear) && currentDate.Month == 2 && currentDate.Day > 28)
                {
                    currentDate = currentDate.AddDays(-1);
                }

                // "yyyy" pads to four digits, so removing the last four characters leaves exactly
                // "M/d/".
                var dateValue = currentDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateValue = dateValue.Remove(dateValue.Length - 4, 4);
                // A typed 0 is appended as "0"; other values are appended as the Content holds
                // them, including any leading zeros.
                if (typedYear == 0)
                {
                    dateValue = dateValue.Insert(dateValue.Length, typedYear.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    dateValue = dateValue.Insert(dateValue.Length, selectedFieldProperty.Content.ToString(System.Globalization.CultureInfo.CurrentUICulture));
                }

                // TryParse's out parameter replaces currentDate even when parsing fails, leaving
                // the default value in that case. Two-digit years follow the invariant calendar's
                // century rule.
                DateTimeOffset.TryParse(dateValue.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out currentDate);
            }

            return currentDate;
        }

        /// <summary>
        /// True only when the key's state is exactly Locked, which is how a toggled lock key
        /// reports; Down or None give false.
        /// </summary>
        private static bool IsKeyOn(VirtualKey key)
        {
            bool isKeyOn = false;
            switch (GetVirtualKeyStates(key))
            {
                case CoreVirtualKeyStates.Locked:
                    isKeyOn = true;
                    break;

                case CoreVirtualKeyStates.None:
                    isKeyOn = false;
                    break;

                case CoreVirtualKeyStates.Down:
                    isKeyOn = false;
                    break;
            }

            return isKeyOn;
        }

        /// <summary>
        /// Makes a 29 February fit by changing the year. With validateYearField set, it finds the
        /// latest leap year not after MaxDate's year. It moves the year up toward that year, or
        /// down once past it, until the day fits; otherwise it just takes one day off. For example,
        /// with MaxDate in 2100 the bound is 2096, and 29 February in 2023 moves to 2024.
        /// </summary>
        private void ValidateLeapYear(ref int month, ref int day, ref int year, bool validateYearField)
        {
            if (validateYearField)
            {
                int leapYear = this.MaxDate.Year;
                while (!CheckLeapYear(leapYear))
                {
                    leapYear--;
                }

                while (day > System.DateTime.DaysInMonth(year, month))
                {
                    if (year <= leapYear)
                    {
                        year++;
                    }
                    else
                    {
                        year--;
                    }
                }
            }
            else
            {
                day--;
            }
        }

        /// <summary>
        /// Returns the field to act on at the caret. The first segment whose span contains
        /// SelectionStart, end included, becomes current if it is editable. The segment returned is
        /// the one at selectedFieldIndex, so a caret on a literal yields the previously current
        /// field. Returns null when no span contains the caret.
        /// </summary>
        private DateTimeProperties GetDateTimeEditProperties()
        {
            for (int i = 0; i < this.DateTimeProperties?.Count; i++)
            {
                DateTimeProperties property = this.DateTimeProperties[i];
                if (property.StartPosition <= this.SelectionStart && this.SelectionStart <= property.StartPosition + property.Length)
                {
                    if (property.IsReadOnly == false && i >= 0)
                    {
                        this.selectedFieldIndex = i;
                    }

                    property = this.DateTimeProperties[this.selectedFieldIndex];
                    return property;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects up to four typed year digits. The first keystroke clears SelectedText so digits
        /// replace the old year. Each digit is inserted into DisplayText at the field start plus
        /// the count, and the selection spans the digits typed so far. Two-digit patterns commit
        /// after two keys, others after four, and then the selection moves right.
        /// </summary>
        private void MatchWithYearField(DateTimeProperties dateTimeProperties, string text)
        {
            int? length = null;
            // The count before this keystroke, used both for the selection length and for the new
            // count.
            int tempLen = dateTimeProperties.KeyPressCount;
            if (dateTimeProperties.KeyPressCount == 0)
            {
                this.SelectedText = string.Empty;
                DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                {
                    SelectedText = this.SelectedText
                };

                this.PropertyChanged?.Invoke(this, args);
            }

            if (this.DisplayText != null)
            {
                // Digits are inserted only while SelectedText is shorter than four characters.
                this.DisplayText = this.SelectedText?.Length < 4 ? this.DisplayText?.Insert(dateTimeProperties.StartPosition + dateTimeProperties.KeyPressCount, text) : this.DisplayText;
            }

            if (tempLen < 4)
            {
                this.SelectionStart = dateTimeProperties.StartPosition;
                length = tempLen + 1;
            }

            DateTimePropertiesChangedEventArgs arg = new DateTimePropertiesChangedEventArgs
            {
                Text = this.DisplayText,
                SelectionStart = this.SelectionStart,
                SelectionEnd = length
            };

            this.PropertyChanged?.Invoke(this, arg);

            // The count advances only when SelectedText is set, since it is stored as tempLen plus
            // one together with the new content.
            if (this.SelectedText != null)
            {
                dateTimeProperties.Content = this.SelectedText;
                dateTimeProperties.Length = this.SelectedText.Length;
                dateTimeProperties.KeyPressCount = tempLen + 1;
            }

            if (dateTimeProperties.KeyPressCount == 2)
            {
                if (dateTimeProperties.Pattern.ToLower(System.Globalization.CultureInfo.CurrentUICulture) == "yy" || dateTimeProperties.Pattern.ToLower(System.Globalization.CultureInfo.CurrentUICulture) == "%y" || dateTimeProperties.Pattern == "{year.abbreviated(2)}" || dateTimeProperties.Pattern == "{year.abbreviated}")
                {
                    this.ValidateDateTimeField(VirtualKey.None);
                    dateTimeProperties.KeyPressCount = 0;
                    this.HandleLeftRightKey(false);
                    return;
                }
            }

            if (dateTimeProperties.KeyPressCount == 4)
            {
                this.ValidateDateTimeField(VirtualKey.None);
                dateTimeProperties.KeyPressCount = 0;
                this.HandleLeftRightKey(false);
            }
        }

        /// <summary>
        /// Builds the day from one or two digits. A second digit is appended to the held value. A
        /// combined value too large for CurrentDate's month normally keeps just the new digit, but
        /// is kept whole when a later month or year field could still make it valid. The padded
        /// value is then shown, and the method decides whether to wait for a second digit.
        /// </summary>
        private void MatchWithDayField(DateTimeProperties dateTimeProperties, string text)
        {
            int convertedText;

            DateTimeOffset? tempDate = this.CurrentDate;
            int num = ConvertDirect(this.SelectedText?.ToString(System.Globalization.CultureInfo.CurrentUICulture));

            if (dateTimeProperties.KeyPressCount > 0 && num > 0)
            {
                text = num + text;
            }

            bool hasYear = true;

            // Example with "d/M/yyyy" in April: typing 3 then 1 gives 31, above April's 30. A
            // Month field follows and 31 fits January, so "31" is kept and the commit later sets
            // the month to January. In February, 29 is also kept when a year field follows.
            for (int i = this.selectedFieldIndex + 1; i < this.DateTimeProperties?.Count && ConvertDirect(text) > DateTime.DaysInMonth(tempDate.Value.Year, tempDate.Value.Month); i++)
            {
                DateTimeProperties tempProperty = this.DateTimeProperties[i];
                if (tempProperty.DateTimeField == DateTimeField.Year && tempDate.Value.Month == 2)
                {
                    char firstDigit = text.ToString()[0];

                    if (ConvertDirect(firstDigit.ToString(System.Globalization.CultureInfo.CurrentUICulture)) < 3)
                    {
                        hasYear = false;
                        break;
                    }
                }

                if (tempProperty.DateTimeField == DateTimeField.Month || tempProperty.DateTimeField == DateTimeField.MonthName)
                {
                    int typedDay = ConvertDirect(text);
                    if (typedDay <= DateTime.DaysInMonth(tempDate.Value.Year, 1))
                    {
                        hasYear = false;
                        break;
                    }
                }
            }

            if (hasYear)
            {
                if (ConvertDirect(text) > DateTime.DaysInMonth(tempDate.Value.Year, tempDate.Value.Month))
                {
                    text = text.Substring(text.Length - 1, 1);
                }
            }

            convertedText = ConvertDirect(text);
            if (convertedText > 0 || (dateTimeProperties.KeyPressCount > 0 && num > 0))
            {
                if (convertedText.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat).Length == 1 && ShouldIncludeZeroText(dateTimeProperties))
                {
                    text = "0" + text;
                }

                this.InvokePropertyChangedEvent(dateTimeProperties, dateTimeProperties.KeyPressCount, text);
            }
            else if (convertedText == 0)
            {
                this.ValidateZeroInput(dateTimeProperties, false);
            }

            dateTimeProperties.KeyPressCount++;
            bool hasLaterMonthField = false;

            for (int i = 0; i < this.DateTimeProperties?.Count; i++)
            {
                DateTimeProperties temp = this.DateTimeProperties[i];
                if (i > this.selectedFieldIndex)
                {
                    if (temp.DateTimeField == DateTimeField.Month || temp.DateTimeField == DateTimeField.MonthName)
                    {
                        hasLaterMonthField = true;
                    }
                }
            }

            // Waits for a second digit when fewer than two keys came and the value is at most 3.
            // It does not wait in February with no later month field and a value of 3, which no
            // second digit can complete. A first digit of 4 to 9 commits at once.
            if (dateTimeProperties.KeyPressCount != 2 && ConvertDirect(text) <= 3)
            {
                if (hasLaterMonthField || this.CurrentDate == null || this.CurrentDate.Value.Month != 2 || ConvertDirect(text) <= 2)
                {
                    return;
                }
            }

            this.ValidateDateTimeField(VirtualKey.None);
            dateTimeProperties.KeyPressCount = 0;
            this.HandleLeftRightKey(false);
        }

        // method used for month pressing.
        private void MatchWithMonthField(DateTimeProperties dateTimeProperties, string text)
        {
            // Builds the month from one or two digits, for both numeric and name fields. A second
            // digit is appended to the current month, and if that exceeds 12 only the new digit is
            // kept. Name fields show the culture's name for the number. The field commits after
            // two keys or on any value above 1: 3 commits as "03", while 1 waits and a following 0
            // makes 10.
            int convertedText;
            int currentMonthCharValue = -1;
            System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);
            if (this.SelectedText != null && dateTimeProperties.DateTimeField == DateTimeField.MonthName)
            {
                // For a name field, the current month comes from matching SelectedText against the
                // culture's month names, giving 0 when it matches none.
                currentMonthCharValue = Array.FindIndex(dateTimeProperties.Pattern == "MMM" || dateTimeProperties.Pattern == "{month.abbreviated}" || dateTimeProperties.Pattern == "{month.abbreviated(3)}" ? cultureInfo.DateTimeFormat.AbbreviatedMonthNames : cultureInfo.DateTimeFormat.MonthNames, m => m.Equals(this.SelectedText.ToString(cultureInfo), StringComparison.OrdinalIgnoreCase)) + 1;
            }
            else if (this.SelectedText != null)
            {
                currentMonthCharValue = ConvertDirect(this.SelectedText.ToString(cultureInfo));
            }

            if (dateTimeProperties.KeyPressCount > 0 && currentMonthCharValue > 0)
            {
                text = currentMonthCharValue + text;
            }

            convertedText = ConvertDirect(text);

            if (dateTimeProperties.KeyPressCount > 0 && convertedText > 12)
            {
                text = text.Substring(text.Length - 1, 1);
            }

            convertedText = ConvertDirect(text);
            if (convertedText > 0 || (dateTimeProperties.KeyPressCount > 0 && currentMonthCharValue > 0))
            {
                if (dateTimeProperties.DateTimeField == DateTimeField.MonthName)
                {
                    if (dateTimeProperties.Pattern == "MMM" || dateTimeProperties.Pattern == "{month.abbreviated}" || dateTimeProperties.Pattern == "{month.abbreviated(3)}")
                    {
                        text = cultureInfo.DateTimeFormat.GetAbbreviatedMonthName(convertedText);
                    }
                    else
                    {
                        text = cultureInfo.DateTimeFormat.GetMonthName(convertedText);
                    }
                }

                if (dateTimeProperties.DateTimeField != DateTimeField.MonthName && convertedText.ToString(cultureInfo.DateTimeFormat).Length == 1 && ShouldIncludeZeroText(dateTimeProperties))
                {
                    text = "0" + text;
                }

                this.InvokePropertyChangedEvent(dateTimeProperties, dateTimeProperties.KeyPressCount, text);
            }
            else if (convertedText == 0)
            {
                this.ValidateZeroInput(dateTimeProperties, false);
            }

            dateTimeProperties.KeyPressCount++;

            if (dateTimeProperties.KeyPressCount == 2 || convertedText > 1)
            {
                this.ValidateDateTimeField(VirtualKey.None);
                dateTimeProperties.KeyPressCount = 0;
                this.HandleLeftRightKey(false);
            }
        }

        /// <summary>
        /// In a MonthName field, a letter key picks the next month whose culture name starts with
        /// that letter, searching from the month after the current one and wrapping past December.
        /// From March, "j" in English gives June; pressed again it gives July, then January. The
        /// date moves by AddMonths and is re-rendered at once, so no separate commit is needed.
        /// Other fields ignore letters.
        /// </summary>
        private bool HandleAlphaKeys(VirtualKey key)
        {
            DateTimeProperties selectedFieldProperty = this.DateTimeProperties?[this.selectedFieldIndex];

            if (selectedFieldProperty?.DateTimeField == DateTimeField.MonthName)
            {
                DateTimeOffset? tempDate = this.CurrentDate;
                if (tempDate == null)
                {
                    return true;
                }

                int month = tempDate.Value.Month;
                int i = month;

                // VirtualKey names letters by their capital, such as J, so lowercasing gives the
                // character to compare.
                string letter = key.ToString();
                letter = letter.ToLower(System.Globalization.CultureInfo.CurrentUICulture);
                System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);
                i = i >= 12 ? 1 : i + 1;
                bool hasProcess = false;
                while (i <= 12 && i > 0)
                {
                    if (letter[0] == cultureInfo.DateTimeFormat.GetMonthName(i).ToLower(cultureInfo)[0])
                    {
                        month = i;
                        hasProcess = true;
                        break;
                    }

                    i++;
                }

                while (i > 12 || (!hasProcess && i < 12))
                {
                    if (i > 12)
                    {
                        i = 1;
                    }

                    if (letter[0] == cultureInfo.DateTimeFormat.GetMonthName(i).ToLower(cultureInfo)[0])
                    {
                        month = i;
                        break;
                    }

                    i++;
                    if (i >= 12)
                    {
                        break;
                    }
                }

                // If no month matches, month still equals the current one and the shift below is
                // zero. AddMonths clamps the day to the target month's last day, so 31 January
                // moved to February gives its 28th or 29th.
                if (month > 0)
                {
                    month -= tempDate.Value.Month;
                    tempDate = tempDate.Value.AddMonths(month);
                }

                this.CurrentDate = tempDate;

                this.UpdateDisplayText();
                selectedFieldProperty.KeyPressCount = 0;

                return true;
            }

            return true;
        }

        /// <summary>
        /// Applies a key to the current field. An AM/PM field at the caret flips the period when a
        /// different designator letter is typed. Ctrl+A selects all, and letters go to
        /// HandleAlphaKeys. Without Alt, Backspace, Delete, the arrows, Space, Tab and Page Up/Down
        /// each get their own handling. Tab is answered with false directly; most other paths
        /// answer true.
        /// </summary>
        private bool HandleKeyDown(KeyRoutedEventArgs eventArgs, string keyValue)
        {
            if (this.DateTimeProperties != null)
            {
                DateTimeProperties dateTimePart = this.DateTimeProperties[this.selectedFieldIndex];
                if (dateTimePart.Pattern != null && dateTimePart.StartPosition == this.SelectionStart)
                {
                    // Example: at 09:30 showing "AM", typing "p" adds 12 hours and re-renders
                    // 21:30. Typing "a" changes nothing, because it matches the letter already
                    // shown.
                    if (dateTimePart.DateTimeField == DateTimeField.Meridiem && this.CurrentDate != null && !string.IsNullOrEmpty(this.CurrentDate.ToString()))
                    {
                        System.Globalization.CultureInfo cinfo = GetCultureInfo(this.Language, this.CalendarIdentifier);
                        if (cinfo.DateTimeFormat != null && this.CurrentDate != null && !string.IsNullOrEmpty(this.CurrentDate.Value.ToString(cinfo.DateTimeFormat)) && !string.IsNullOrEmpty(keyValue))
                        {
                            if (keyValue.ToLower(cinfo) != dateTimePart.Content[0].ToString(cinfo).ToLower(cinfo))
                            {
                                DateTimeOffset? setDateTime = this.CurrentDate;
                                if (keyValue.ToLower(cinfo) == cinfo.DateTimeFormat.AMDesignator[0].ToString(cinfo).ToLower(cinfo))
                                {
                                    setDateTime = this.CurrentDate.Value.AddHours(-12);
                                }
                                else if (keyValue.ToLower(cinfo) == cinfo.DateTimeFormat.PMDesignator[0].ToString(cinfo).ToLower(cinfo))
                                {
                                    setDateTime = this.CurrentDate.Value.AddHours(12);
                                }

                                if (this.CurrentDate != setDateTime)
                                {
                                    this.CurrentDate = setDateTime;
                                    this.UpdateDisplayText();
                                }
                            }
                        }
                    }
                    else if (eventArgs != null && eventArgs.Key == Windows.System.VirtualKey.Escape)
                    {
                        if (dateTimePart.KeyPressCount > 0)
                        {
                            dateTimePart.KeyPressCount = 0;
                        }
                    }
                }
            }

            // Ctrl and A are read from live key states, not from this event's key.
            if (GetVirtualKeyStates(VirtualKey.LeftControl).HasFlag(CoreVirtualKeyStates.Down) || GetVirtualKeyStates(VirtualKey.RightControl).HasFlag(CoreVirtualKeyStates.Down))
            {
                if (GetVirtualKeyStates(VirtualKey.A).HasFlag(CoreVirtualKeyStates.Down))
                {
                    var args = new DateTimePropertiesChangedEventArgs
                    {
                        SelectionStart = 0,
                        SelectionEnd = this.DisplayText?.Length
                    };

                    this.PropertyChanged?.Invoke(this, args);
                    return true;
                }
            }

            if (eventArgs == null)
            {
                return true;
            }

            if (eventArgs.Key >= Windows.System.VirtualKey.A && eventArgs.Key <= Windows.System.VirtualKey.Z)
            {
                return this.HandleAlphaKeys(eventArgs.Key);
            }

            if (!eventArgs.KeyStatus.IsMenuKeyDown)
            {
                switch (eventArgs.Key)
                {
                    case Windows.System.VirtualKey.End:
                        break;

                    case Windows.System.VirtualKey.Home:
                        break;

                    case Windows.System.VirtualKey.Insert:
                        break;

                    case Windows.System.VirtualKey.Select:
                        break;

                    case Windows.System.VirtualKey.Print:
                        break;

                    case Windows.System.VirtualKey.Execute:
                        break;

                    case Windows.System.VirtualKey.Snapshot:
                        break;

                    // Backspace or Delete on the whole text moves to the first field. On a single
                    // field, it clears pending digits and shows the reset placeholder, such as
                    // "01" in an "MM" field or "00" in "mm". AM/PM and literal fields are left
                    // alone.
                    case Windows.System.VirtualKey.Back:
                    case Windows.System.VirtualKey.Delete:
                        if (string.IsNullOrEmpty(this.DisplayText))
                        {
                            return true;
                        }

                        DateTimeProperties property = this.DateTimeProperties?[this.selectedFieldIndex];
                        if (this.SelectedText?.Length == this.DisplayText.Length)
                        {
                            this.HandleLeftRightKey(true);
                        }
                        else if (property != null && property.DateTimeField != DateTimeField.Meridiem && property.DateTimeField != DateTimeField.Others)
                        {
                            property.KeyPressCount = 0;
                            this.ValidateZeroInput(property, true);
                        }

                        return true;

                    case Windows.System.VirtualKey.Left:
                        return this.HandleLeftRightKey(true);

                    case Windows.System.VirtualKey.Up:
                        return this.HandleUpDownKey(true);

                    case Windows.System.VirtualKey.Space:
                    case Windows.System.VirtualKey.Right:
                        return this.HandleLeftRightKey(false);

                    // Tab is the only key in this switch answered with false directly.
                    case Windows.System.VirtualKey.Tab:
                        return false;

                    case Windows.System.VirtualKey.Down:
                        return this.HandleUpDownKey(false);

                    case Windows.System.VirtualKey.PageUp:
                    case Windows.System.VirtualKey.PageDown:
                        this.HandlePageUpDownKey(eventArgs.Key);
                        return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Raises a selection for the segment at index when it is a formatted field; literals and
        /// None segments raise nothing.
        /// </summary>
        private void NavigateSelectionToNextField(int index)
        {
            DateTimeProperties dateTimeProperty = this.DateTimeProperties?[index];

            if (dateTimeProperty?.DateTimeField != DateTimeField.None && dateTimeProperty?.Pattern != null)
            {
                var args = new DateTimePropertiesChangedEventArgs
                {
                    SelectionStart = dateTimeProperty.StartPosition,
                    SelectionEnd = dateTimeProperty.Length
                };

                this.PropertyChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// In Mask mode, advances selectedFieldIndex from the current segment past None and literal
        /// segments to the next formatted one. It raises that selection only when isUpdateSelection
        /// is true. HandleLeftRightKey uses the silent form to settle the index before stepping.
        /// </summary>
        private void UpdateSelection(bool isUpdateSelection)
        {
            if (this.EditMode == DateTimeEditMode.Mask && !string.IsNullOrEmpty(this.DisplayText) && this.selectedFieldIndex >= 0)
            {
                int index = this.selectedFieldIndex;

                if (this.DateTimeProperties != null)
                {
                    DateTimeProperties property = this.DateTimeProperties[this.selectedFieldIndex];
                    while ((property.DateTimeField == DateTimeField.None || property.Pattern == null) && index < this.DateTimeProperties.Count - 1)
                    {
                        property = this.DateTimeProperties[++index];
                        this.selectedFieldIndex = index;
                    }

                    if (isUpdateSelection)
                    {
                        DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                        {
                            SelectionStart = property.StartPosition,
                            SelectionEnd = property.Length
                        };

                        this.PropertyChanged?.Invoke(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a placeholder in the current field when a zero is typed or the field is reset, but
        /// only when no digits are pending for it. Padded patterns get "00", or "01" on reset for
        /// month, 12-hour and day fields. A reset month name gets the first month's name, and
        /// unpadded fields get "0" or "1" by the same rule. Year fields and non-reset month names
        /// get "0". Nothing happens without Language and CalendarIdentifier.
        /// </summary>
        private void ValidateZeroInput(DateTimeProperties fieldProperty, bool isReset)
        {
            if (this.Language != null && this.CalendarIdentifier != null)
            {
                if (fieldProperty.KeyPressCount == 0)
                {
                    System.Globalization.CultureInfo cultureInfo = GetCultureInfo(this.Language, this.CalendarIdentifier);
                    if (ShouldIncludeZeroText(fieldProperty) && fieldProperty.DateTimeField != DateTimeField.MonthName && fieldProperty.DateTimeField != DateTimeField.Year)
                    {
                        if ((fieldProperty.DateTimeField == DateTimeField.Month || fieldProperty.DateTimeField == DateTimeField.Hour12 || fieldProperty.DateTimeField == DateTimeField.Day) && isReset)
                        {
                            this.SelectedText = "01";
                        }
                        else
                        {
                            this.SelectedText = "00";
                        }
                    }
                    else if (fieldProperty.DateTimeField == DateTimeField.MonthName && isReset)
                    {
                        if (fieldProperty.Pattern == "MMM" || fieldProperty.Pattern == "{month.abbreviated}" || fieldProperty.Pattern == "{month.abbreviated(3)}")
                        {
                            this.SelectedText = cultureInfo.DateTimeFormat.GetAbbreviatedMonthName(1);
                        }
                        else
                        {
                            this.SelectedText = cultureInfo.DateTimeFormat.GetMonthName(1);
                        }
                    }
                    else if ((fieldProperty.DateTimeField == DateTimeField.Month || fieldProperty.DateTimeField == DateTimeField.Hour12 || fieldProperty.DateTimeField == DateTimeField.Day) && isReset)
                    {
                        this.SelectedText = "1";
                    }
                    else
                    {
                        this.SelectedText = "0";
                    }

                    // The field's content and length follow the placeholder, so later caret
                    // matching uses the new span.
                    fieldProperty.Content = this.SelectedText;
                    fieldProperty.Length = this.SelectedText.Length;

                    DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                    {
                        SelectedText = this.SelectedText
                    };

                    this.PropertyChanged?.Invoke(this, args);
                }
            }
        }

        /// <summary>
        /// Makes a committed day fit its month. While the day is too large for the month, later
        /// segments are checked. A year field in February, with a day whose first digit is below 3
        /// (that is, 29), moves the year to a leap year. A month field resets the month to January
        /// when the day fits there. Whatever remains too large is reduced to the month's last day,
        /// so 31 typed for February with only a year after it becomes 28 or 29.
        /// </summary>
        private void ValidateDayField(ref int month, ref int day, ref int year, int selectedIndex)
        {
            string convertedText = day.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);

            // reset month to 1 if day is outside the allowed days for the set month.
            for (int i = selectedIndex + 1; day > System.DateTime.DaysInMonth(year, month) && i < this.DateTimeProperties?.Count; i++)
            {
                DateTimeProperties nextProperty = this.DateTimeProperties[i];
                if (nextProperty.DateTimeField == DateTimeField.Year && month == 2)
                {
                    if (ConvertDirect(convertedText[0].ToString(System.Globalization.CultureInfo.CurrentUICulture)) < 3)
                    {
                        this.ValidateLeapYear(ref month, ref day, ref year, true);
                        break;
                    }
                }

                if (nextProperty.DateTimeField == DateTimeField.Month || nextProperty.DateTimeField == DateTimeField.MonthName)
                {
                    if (day <= System.DateTime.DaysInMonth(year, 1))
                    {
                        month = 1;
                        break;
                    }
                }
            }

            while (day > System.DateTime.DaysInMonth(year, month))
            {
                day--;
            }
        }

        /// <summary>
        /// Makes the day fit a newly committed month. While the day exceeds the month's length,
        /// later segments are checked. A later day field clamps the day to the month's last day. A
        /// later year field in February, with a day whose first digit is below 3, may move the year
        /// through ValidateLeapYear. Any remainder is trimmed, so day 31 with the month changed to
        /// 4 becomes 30.
        /// </summary>
        private void ValidateMonthField(ref int month, ref int day, ref int year, int selectedIndex)
        {
            string convertedText;
            int tempSelectedIndex = selectedIndex + 1;

            // The day's digits are taken before any adjustment, and only the first digit is used,
            // to spot a 29 in February.
            convertedText = day.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat);

            // reset day if month doesn't have the required set of days.
            while (month > 0 && day > System.DateTime.DaysInMonth(year, month) && tempSelectedIndex < this.DateTimeProperties?.Count)
            {
                DateTimeProperties nextProperty = this.DateTimeProperties[tempSelectedIndex];

                if (nextProperty.DateTimeField == DateTimeField.Day && day > System.DateTime.DaysInMonth(year, month))
                {
                    day = System.DateTime.DaysInMonth(year, month);
                }
                else if (nextProperty.DateTimeField == DateTimeField.Year && month == 2)
                {
                    if (int.Parse(convertedText[0].ToString(System.Globalization.CultureInfo.CurrentUICulture), System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat) < 3)
                    {
                        this.ValidateLeapYear(ref month, ref day, ref year, true);
                    }
                }

                tempSelectedIndex++;
            }

            while (day > System.DateTime.DaysInMonth(year, month))
            {
                day--;
            }
        }

        /// <summary>
        /// Commits the current field, then selects the first formatted segment for Page Up or the
        /// last one for Page Down. Only the selection is raised; selectedFieldIndex stays where it
        /// was.
        /// </summary>
        private void HandlePageUpDownKey(VirtualKey virtualKey)
        {
            this.ValidateDateTimeField(VirtualKey.None);
            if (this.DateTimeProperties != null && this.DateTimeProperties.Any())
            {
                DateTimeProperties property = null;
                if (virtualKey == VirtualKey.PageUp)
                {
                    int i = 0;
                    property = this.DateTimeProperties[i];
                    while ((property.DateTimeField == DateTimeField.None || property.Pattern == null) && i < this.DateTimeProperties.Count - 1)
                    {
                        property = this.DateTimeProperties[++i];
                    }
                }
                else if (this.DateTimeProperties.Count - 1 >= 0 && this.DateTimeProperties.Count > this.DateTimeProperties.Count - 1)
                {
                    int j = this.DateTimeProperties.Count - 1;
                    property = this.DateTimeProperties[j];

                    while ((property.DateTimeField == DateTimeField.None || property.Pattern == null) && j >= 0)
                    {
                        property = this.DateTimeProperties[--j];
                    }
                }

                if (property == null)
                {
                    return;
                }

                DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
                {
                    SelectionStart = property.StartPosition,
                    SelectionEnd = property.Length
                };

                this.PropertyChanged?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Stores text as the field's content and length, then raises it as SelectedText with a
        /// selection from SelectionStart spanning the text. SelectionStart moves to the field start
        /// only while keyPressCount is below the field's length, for example before the first or
        /// second digit of a two-character field.
        /// </summary>
        private void InvokePropertyChangedEvent(DateTimeProperties dateTimeProperties, int keyPressCount, string text)
        {
            if (keyPressCount < dateTimeProperties.Length)
            {
                this.SelectionStart = dateTimeProperties.StartPosition;
            }

            dateTimeProperties.Content = text;
            dateTimeProperties.Length = text.Length;

            DateTimePropertiesChangedEventArgs args = new DateTimePropertiesChangedEventArgs
            {
                SelectedText = text,
                SelectionStart = this.SelectionStart,
                SelectionEnd = text.Length
            };

            this.PropertyChanged?.Invoke(this, args);
        }
    }
}
