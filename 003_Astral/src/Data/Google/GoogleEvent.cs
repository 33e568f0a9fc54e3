/*
 * Calendar Event subclass that records which account and calendar an event came from and treats
 * the status "cancelled" as deleted.
 */
using System;
using System.Collections.Generic;
using Astral.Data.Utils;
using Google.Apis.Calendar.v3.Data;
using Newtonsoft.Json;

namespace Astral.Data.Google
{
  public class GoogleEvent : Event
  {
    public Guid GAccountId { get; set; }

    public string DictCalId => CalendarHelpers.GetDictCalId(GAccountId, CalId);

    public string CalId { get; set; }

    public bool IsDeleted => Status == "cancelled";

    public GoogleEvent()
    {
      Reminders = new Event.RemindersData();
      Start = new EventDateTime();
      End = new EventDateTime();
      Attendees = new List<EventAttendee>();
    }

    /// <summary>
    /// Copies the events by serializing them to JSON and reading them back as new GoogleEvent
    /// objects, then tags each one with the account and calendar. Events must not be null, and an
    /// empty list gives an empty list.
    /// </summary>
    public static List<GoogleEvent> ToGoogleEvents(IList<Event> events, Guid gAccountId, string calId)
    {
      var list = JsonConvert.DeserializeObject<List<GoogleEvent>>(JsonConvert.SerializeObject(events));

      foreach (var eev in list)
      {
        eev.GAccountId = gAccountId;
        eev.CalId = calId;
      }

      return list;
    }
  }

    internal class GoogleRecurringEvent
    {
    }

    internal class GoogleRecurringEventInstance
    {
    }


}
