/*
 * Holds shared data constants, here the calendars JSON file name.
 */
namespace Astral.Data;
public class DataConsts
{
    public const string CalendarFileName = "calendars.json";
}
