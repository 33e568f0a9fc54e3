/*
 * Builds and splits composite calendar keys of the form accountGuid.calendarId.
 */
namespace Astral.Data.Utils;
public static class CalendarHelpers
{

    public static string GetDictCalId(Guid gAccountStorageId, string calId)
    {
        return $"{gAccountStorageId}.{calId}";
    }

    public static (Guid gAccountStorageId, string calId) ExtractDictCalId(string dictCalId)
    {
        // Relies on the Guid's default 36-character text form, so index 36 is the dot and the
        // calendar id starts at 37.
        return (Guid.Parse(dictCalId[..36]), dictCalId[37..]);
    }
}
