/*
 * Read-only view over a Calendar EventAttendee that formats its name and role flags for display;
 * the attendee passed in must not be null.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Apis.Calendar.v3.Data;

namespace Astral.Data.Google
{
  public class GoogleAttendee
  {
    private string attribListStr;

    private EventAttendee data;

    public GoogleAttendee(EventAttendee attendee)
    {
      data = attendee;
    }

    public string PrimaryName
    {
      get
      {
        // With no display name and Self true, the result is the email followed by " (self)".
        var text = IsSelf ? " (self)" : "";
        return (HasDisplayName ? DisplayName : Email) + text;
      }
    }

    public string Attributes
    {
      get
      {
        if (HasAttributes == false)
        {
          return string.Empty;
        }

        if (string.IsNullOrEmpty(attribListStr))
        {
          var list = new List<string>();

          if (IsOrganizer)
          {
            list.Add("Organizer");
          }

          if (IsOptional)
          {
            list.Add("Optional");
          }

          // HasAttributes guarantees at least one entry, so Aggregate never sees an empty list. An
          // organizer who is also optional yields "Organizer | Optional", and the result is cached
          // for later reads.
          attribListStr = list.Aggregate((a, b) => a + " | " + b);
        }

        return attribListStr;
      }
    }

    public bool HasAttributes => IsOrganizer || IsOptional == true;

    public bool HasDisplayName => string.IsNullOrEmpty(data.DisplayName) == false;

    public string? DisplayName => data.DisplayName;

    public string? Email => data.Email;

    public bool IsSelf => data.Self == true;

    public bool IsOrganizer => data.Organizer == true;

    public bool IsOptional => data.Optional == true;
  }
}
