/*
 * Bundles the result of an events request: the operation result, events, updated event ids, old
 * updated events and a calendar color.
 */
using System.Collections.Generic;
using Astral.Core.Hubs.GCal;
using Astral.Data.Google;

namespace Astral.Core.Data.Events;

/// <summary>
/// Each parameter is stored in a public, writable field, and the lists are kept by reference, not
/// copied.
/// </summary>
public class GetEventsReturnModel(CalendarOpsResult result, List<GoogleEvent> events, List<string> updatedEventsIds, List<GoogleEvent> oldUpdatedEvents, string calColor) {
  public CalendarOpsResult result = result;
  public List<GoogleEvent> events = events;
  public List<string> updatedEventIds = updatedEventsIds;
  public List<GoogleEvent> oldUpdatedEvents = oldUpdatedEvents;
  public string calColor = calColor;
}
