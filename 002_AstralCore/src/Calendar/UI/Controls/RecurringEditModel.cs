/*
 * Holds the state of a recurrence editor and converts it to and from an iCalendar RRULE value.
 * Reading RRule builds an Ical.Net RecurrencePattern from the frequency, interval, weekday and
 * ending fields and serializes it. Writing RRule parses the text by hand back into those same
 * fields. The RRule and ExDate setters share one guard flag, so a write that arrives while a parse
 * is running is dropped. The EXDATE text is only stored and returned, and StartDate must be set
 * before parsing a weekly rule without BYDAY, because its weekday becomes the selected day.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Ical.Net;
using Ical.Net.DataTypes;
using Ical.Net.Serialization.DataTypes;
using System;
using System.Collections.Generic;

namespace Astral.Core.Calendar.UI.Controls;

public partial class RecurringEditModel : ObservableObject
{
    /// <summary>
    /// When false, RRule reads as empty, so the event counts as non-recurring; ParseRRule sets it
    /// from whether its input was empty.
    /// </summary>
    [ObservableProperty]
    private bool showRecurringUI = false;

    /// <summary>
    /// Index into Daily, Weekly, Monthly, Yearly in that order; values past 3 serialize as Monthly
    /// but give empty unit text.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(RRule))]
    [NotifyPropertyChangedFor(nameof(IntervalUnitText))]
    private int selectedFrequencyIndex = 0;

    [ObservableProperty]
    private bool isWeeklySelected = false;

    /// <summary>
    /// Passed to RecurrencePattern as it is; ParseRRule resets it to 1 when INTERVAL is missing.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IntervalUnitText))]
    private int interval = 1;

    /// <summary>
    /// The day flags feed BYDAY only while the weekly index (1) is selected; for other frequencies
    /// they keep their values but are ignored.
    /// </summary>
    [ObservableProperty]
    private bool isSundaySelected = false;

    [ObservableProperty]
    private bool isMondaySelected = false;

    [ObservableProperty]
    private bool isTuesdaySelected = false;

    [ObservableProperty]
    private bool isWednesdaySelected = false;

    [ObservableProperty]
    private bool isThursdaySelected = false;

    [ObservableProperty]
    private bool isFridaySelected = false;

    [ObservableProperty]
    private bool isSaturdaySelected = false;

    /// <summary>
    /// 0 never ends, 1 ends after OccurrencesCount occurrences, 2 ends at EndDate.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(RRule))]
    private int endingConditions = 0;

    /// <summary>
    /// Used only when EndingConditions is 1; a value of 0 or less leaves the rule without an end.
    /// </summary>
    [ObservableProperty]
    private int occurrencesCount = 10;

    /// <summary>
    /// Used only when EndingConditions is 2; a null value gives a rule without UNTIL.
    /// </summary>
    [ObservableProperty]
    private DateTimeOffset? endDate = DateTimeOffset.Now.AddMonths(1);

    private DateTimeOffset startDate = DateTimeOffset.Now;

    /// <summary>
    /// Raises no change notification; ParseRRule reads only its weekday, as the fallback day for a
    /// weekly rule without BYDAY.
    /// </summary>
    public DateTimeOffset StartDate
    {
        get => startDate;
        set => startDate = value;
    }

    /// <summary>
    /// Example: an RRule of "FREQ=WEEKLY;BYDAY=MO" gives "RRULE:FREQ=WEEKLY;BYDAY=MO"; while the
    /// editor is hidden, RRule is empty and so is the result.
    /// </summary>
    public string GetExportableRRule()
    {
        if (!string.IsNullOrEmpty(RRule))
        {
            return "RRULE:" + RRule;
        }
        return string.Empty;
    }

    private RecurrencePatternSerializer rruleSerializer = new RecurrencePatternSerializer();

    public string IntervalUnitText
    {
        get
        {
            // Example: index 1 with Interval 2 gives "weeks", and with Interval 1 it gives "week".
            return SelectedFrequencyIndex switch
            {
                0 => Interval == 1 ? "day" : "days",
                1 => Interval == 1 ? "week" : "weeks",
                2 => Interval == 1 ? "month" : "months",
                3 => Interval == 1 ? "year" : "years",
                _ => string.Empty
            };
        }
    }

    public bool HasExDate()
    {
        return !string.IsNullOrEmpty(ExDate);
    }

    public bool HasRRule()
    {
        return !string.IsNullOrEmpty(RRule);
    }

    /// <summary>
    /// Set for the length of a ParseRRule or ParseExDate call made through a setter. Any RRule or
    /// ExDate assignment made in the meantime, for example from a handler of the change
    /// notifications the parse raises, is ignored instead of starting a nested parse.
    /// </summary>
    private bool isUpdatingRRule = false;

    public string ExDate
    {
        get => GetExDate();
        set
        {
            if (!isUpdatingRRule)
            {
                isUpdatingRRule = true;
                ParseExDate(value);
                isUpdatingRRule = false;
            }
        }
    }

    /// <summary>
    /// Computed on each read from the current fields, not stored; assigning it replaces those
    /// fields through ParseRRule.
    /// </summary>
    public string RRule
    {
        get => GetRRule();
        set
        {
            if (!isUpdatingRRule)
            {
                isUpdatingRRule = true;
                ParseRRule(value);
                isUpdatingRRule = false;
            }
        }
    }

    /// <summary>
    /// The series' EXDATE line as loaded: the editor has no UI for excluded dates, so they are
    /// kept as they are and written back with the rule.
    /// </summary>
    private string exDateLine = string.Empty;

    public string GetExDate()
    {
        return exDateLine;
    }

    /// <summary>
    /// Builds a new pattern on every call, so the result reflects the field values at the moment of
    /// the read.
    /// </summary>
    public string GetRRule()
    {
        if (!ShowRecurringUI)
        {
            return string.Empty;
        }
        var freq = SelectedFrequencyIndex switch
        {
            0 => FrequencyType.Daily,
            1 => FrequencyType.Weekly,
            2 => FrequencyType.Monthly,
            3 => FrequencyType.Yearly,
            _ => FrequencyType.Monthly
        };
        var rrule = new RecurrencePattern(freq, Interval);

        // Weekdays are added in Sunday-to-Saturday order, whatever order they were selected or
        // parsed in; with no day selected, ByDay stays empty.
        if (SelectedFrequencyIndex == 1)
        {
            if (IsSundaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Sunday));
            }

            if (IsMondaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Monday));
            }

            if (IsTuesdaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Tuesday));
            }

            if (IsWednesdaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Wednesday));
            }

            if (IsThursdaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Thursday));
            }

            if (IsFridaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Friday));
            }

            if (IsSaturdaySelected)
            {
                rrule.ByDay.Add(new WeekDay(DayOfWeek.Saturday));
            }
        }

        // Handle end conditions
        if (EndingConditions == 1 && OccurrencesCount > 0)
        {
            // End after number of occurrences
            rrule.Count = OccurrencesCount;
        }
        else if (EndingConditions == 2)
        {
            // End by date
            if (EndDate.HasValue)
            {
                // Built from the UTC equivalent of EndDate, so end dates given with different
                // offsets that mark the same instant give the same UNTIL.
                rrule.Until = new CalDateTime(EndDate.Value.UtcDateTime, true);
            }
        }

        return rruleSerializer.SerializeToString(rrule);
    }

    public void ParseExDate(string exDate)
    {
        // Null is stored as empty, so HasExDate and GetExDate never see null.
        exDateLine = exDate ?? string.Empty;
    }

    public void ParseRRule(string rrule)
    {
        // An empty rule only hides the editor; the frequency, day and ending fields keep their
        // previous values.
        if (string.IsNullOrEmpty(rrule))
        {
            ShowRecurringUI = false;
            return;
        }

        // Remove RRULE: prefix if present
        var rruleContent = rrule.Replace("RRULE:", "");

        // Split by semicolon to get individual components
        var components = rruleContent.Split(';');
        // Only components with exactly one '=' are kept, and a repeated key keeps its last value;
        // for example "FREQ=DAILY;INTERVAL=2" yields FREQ mapped to DAILY and INTERVAL mapped to
        // 2.
        var parsedComponents = new Dictionary<string, string>();

        foreach (var component in components)
        {
            var keyValue = component.Split('=');
            if (keyValue.Length == 2)
            {
                parsedComponents[keyValue[0]] = keyValue[1];
            }
        }

        // Parse frequency
        if (parsedComponents.TryGetValue("FREQ", out string freq))
        {
            // An unknown FREQ falls back to daily (0); when FREQ is absent, the index keeps its
            // previous value.
            SelectedFrequencyIndex = freq switch
            {
                "DAILY" => 0,
                "WEEKLY" => 1,
                "MONTHLY" => 2,
                "YEARLY" => 3,
                _ => 0
            };
        }

        // Parse interval
        if (parsedComponents.TryGetValue("INTERVAL", out string interval))
        {
            // An INTERVAL that is not an integer leaves Interval unchanged, unlike a missing
            // INTERVAL, which resets it to 1.
            if (int.TryParse(interval, out int intervalValue))
            {
                Interval = intervalValue;
            }
        }
        else
        {
            Interval = 1; // Default interval
        }

        // Parse days of week (for weekly frequency)
        if (SelectedFrequencyIndex == 1) // Weekly
        {
            // Reset all selections first
            IsSundaySelected = false;
            IsMondaySelected = false;
            IsTuesdaySelected = false;
            IsWednesdaySelected = false;
            IsThursdaySelected = false;
            IsFridaySelected = false;
            IsSaturdaySelected = false;

            // Tokens must match exactly, so positional forms such as "1MO" or "-1FR" select no
            // day.
            if (parsedComponents.TryGetValue("BYDAY", out string byDay))
            {
                var days = byDay.Split(',');
                foreach (var day in days)
                {
                    switch (day)
                    {
                        case "SU":
                            IsSundaySelected = true;
                            break;
                        case "MO":
                            IsMondaySelected = true;
                            break;
                        case "TU":
                            IsTuesdaySelected = true;
                            break;
                        case "WE":
                            IsWednesdaySelected = true;
                            break;
                        case "TH":
                            IsThursdaySelected = true;
                            break;
                        case "FR":
                            IsFridaySelected = true;
                            break;
                        case "SA":
                            IsSaturdaySelected = true;
                            break;
                    }
                }
            }
            else
            {
                // If no BYDAY is specified for weekly, use the day from StartDate
                switch (StartDate.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        IsSundaySelected = true;
                        break;
                    case DayOfWeek.Monday:
                        IsMondaySelected = true;
                        break;
                    case DayOfWeek.Tuesday:
                        IsTuesdaySelected = true;
                        break;
                    case DayOfWeek.Wednesday:
                        IsWednesdaySelected = true;
                        break;
                    case DayOfWeek.Thursday:
                        IsThursdaySelected = true;
                        break;
                    case DayOfWeek.Friday:
                        IsFridaySelected = true;
                        break;
                    case DayOfWeek.Saturday:
                        IsSaturdaySelected = true;
                        break;
                }
            }
        }

        // Parse end conditions
        if (parsedComponents.TryGetValue("COUNT", out string count))
        {
            // COUNT wins when both COUNT and UNTIL appear; a COUNT that is not an integer leaves
            // the ending fields unchanged, and UNTIL is not read.
            if (int.TryParse(count, out int countValue))
            {
                EndingConditions = 1; // Counter
                OccurrencesCount = countValue;
            }
        }
        else if (parsedComponents.TryGetValue("UNTIL", out string until))
        {
            // Date-only and floating forms parse with an unspecified kind, so the DateTimeOffset
            // constructor treats them as local time. The 'Z' form is adjusted to UTC and gets a
            // zero offset. An UNTIL in none of these forms leaves the ending fields unchanged.
            if (DateTime.TryParseExact(until, new[] { "yyyyMMdd", "yyyyMMdd'T'HHmmss" }, null,
                System.Globalization.DateTimeStyles.None, out DateTime untilDate)
                || DateTime.TryParseExact(until, "yyyyMMdd'T'HHmmss'Z'", null,
                System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out untilDate))
            {
                EndingConditions = 2; // Date
                EndDate = new DateTimeOffset(untilDate);
            }
        }
        else
        {
            EndingConditions = 0; // Never ends
        }

        // Show the recurring UI
        ShowRecurringUI = true;

        // Notify that RRule has changed to update any bindings
        OnPropertyChanged(nameof(RRule));
    }
}
