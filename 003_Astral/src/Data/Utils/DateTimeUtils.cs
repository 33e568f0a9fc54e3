using Astral.Data.Google;

namespace Astral.Data.Utils;

public static class DateTimeUtils
{
    /// <summary>
    /// A timed start keeps its instant; an all-day start is local midnight of its date.
    /// </summary>
    public static DateTimeOffset GetStartDTO(GoogleEvent e)
    {
        return GetDTO(e.Start?.DateTimeDateTimeOffset, e.Start?.Date);
    }

    /// <summary>
    /// The end is exclusive: an all-day event on the 3rd ends at local midnight of the 4th.
    /// </summary>
    public static DateTimeOffset GetEndDTO(GoogleEvent e)
    {
        return GetDTO(e.End?.DateTimeDateTimeOffset, e.End?.Date);
    }

    /// <summary>
    /// True when the event covers any moment of [start, end]. An event with no length (start equal
    /// to end) counts when it falls inside the range.
    /// </summary>
    public static bool EventOverlapsDateRange(GoogleEvent e, DateTimeOffset start, DateTimeOffset end)
    {
        var evStart = GetStartDTO(e);
        var evEnd = GetEndDTO(e);
        return evStart <= end && (evEnd > start || evStart >= start);
    }

    public static DateOnly ToDateOnly(this DateTimeOffset dto) => DateOnly.FromDateTime(dto.DateTime);

    private static DateTimeOffset GetDTO(DateTimeOffset? dateTime, string date)
    {
        if (dateTime.HasValue)
        {
            return dateTime.Value;
        }

        return string.IsNullOrEmpty(date)
            ? DateTimeOffset.MinValue
            : new DateTimeOffset(DateOnly.Parse(date).ToDateTime(TimeOnly.MinValue));
    }
}
