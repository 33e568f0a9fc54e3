using Astral.Data.Enums;

namespace Astral.Data.Utils;

public static class EnumUtils
{
    /// <summary>
    /// Maps the Calendar API's attendee responseStatus; anything else means not invited.
    /// </summary>
    public static EventResponseEnum ConvertResponseStatusToEnum(string responseStatus)
    {
        return responseStatus switch
        {
            "needsAction" => EventResponseEnum.NeedsAction,
            "declined" => EventResponseEnum.Declined,
            "tentative" => EventResponseEnum.Tentative,
            "accepted" => EventResponseEnum.Accepted,
            _ => EventResponseEnum.NotInvited
        };
    }
}
