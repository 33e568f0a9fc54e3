/*
 * Plain classes whose lowercase property names match the JSON keys of a Google Calendar events
 * list response, so a JSON deserializer can fill them directly. The top level carries calendar
 * metadata, default reminders, a paging token and the event items, and each item has nested
 * creator, organizer, start, end and reminder objects.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

namespace Astral.Data.Google.DataModel
{
  public class GoogleEventResponse
  {
    public string kind { get; set; }

    public string etag { get; set; }

    public string summary { get; set; }

    public string description { get; set; }

    public DateTimeOffset updated { get; set; }

    public string timeZone { get; set; }

    public string accessRole { get; set; }

    public List<Defaultreminder> defaultReminders { get; set; }

    /// <summary>
    /// Present only when more results exist; passing it back as the page token fetches the next
    /// page.
    /// </summary>
    public string nextPageToken { get; set; }

    public List<GoogleEventDataModel> items { get; set; }
  }

  public class Defaultreminder
  {
    public string method { get; set; }

    public int minutes { get; set; }
  }

  public class GoogleEventDataModel
  {
    public string kind { get; set; }

    public string etag { get; set; }

    public string id { get; set; }

    public string status { get; set; }

    public string htmlLink { get; set; }

    public DateTimeOffset created { get; set; }

    public DateTimeOffset updated { get; set; }

    public string summary { get; set; }

    public string location { get; set; }

    public Creator creator { get; set; }

    public Organizer organizer { get; set; }

    public Start start { get; set; }

    public End end { get; set; }

    public string iCalUID { get; set; }

    public int sequence { get; set; }

    public Reminders reminders { get; set; }

    public string eventType { get; set; }

    public string transparency { get; set; }

    public string description { get; set; }
  }

  public class Creator
  {
    public string email { get; set; }

    public string displayName { get; set; }

    public bool self { get; set; }
  }

  public class Organizer
  {
    public string email { get; set; }

    public string displayName { get; set; }

    public bool self { get; set; }
  }

  public class Start
  {
    /// <summary>
    /// This cannot be null, so an all-day event, which carries only date, leaves it at
    /// default(DateTimeOffset); check date to tell the two cases apart.
    /// </summary>
    public DateTimeOffset dateTime { get; set; }

    public string timeZone { get; set; }

    public string date { get; set; }
  }

  public class End
  {
    public DateTimeOffset dateTime { get; set; }

    public string timeZone { get; set; }

    public string date { get; set; }
  }

  public class Reminders
  {
    /// <summary>
    /// When true the calendar's default reminders apply; overrides lists custom reminders, each
    /// with a delivery method and a number of minutes before the event start.
    /// </summary>
    public bool useDefault { get; set; }

    public Override[] overrides { get; set; }
  }

  public class Override
  {
    public string method { get; set; }

    public int minutes { get; set; }
  }
}
