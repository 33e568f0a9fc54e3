/*
 * Wraps and extends Google Calendar and Tasks data for the app: a stored account that rates its
 * OAuth token, a mapper that turns API Event objects into GoogleEvent objects tagged with an
 * account id and calendar id, and small classes that attach an account to a calendar list entry or
 * a set of task lists. Mapping runs from the list method through the tagging overload to the plain
 * copy, and null inputs and null results are filtered out along the way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Astral.Core.GoogOAuth;
using Astral.Data.Google;
using Astral.Data.Utils;
using CommunityToolkit.Mvvm.ComponentModel;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Tasks.v1.Data;
using Newtonsoft.Json;

namespace Astral.Data.Google
{
  public class GoogleStoredAccount
  {
    public enum GoogleCredStatus
    {
      Valid,
      NeedsRefresh,
      Invalid,
      GoodStanding = Valid,
      NeedsAuthorization = Invalid
    }

    public TokenResponse AuthData { get; set; }

    public DataModel.GoogleAccountInfoModel AccountInfo { get; set; }

    /// <summary>
    /// Invalid when there is no token data or either token is empty; NeedsRefresh when the expiry
    /// (IssuedUtc plus ExpiresInSeconds) falls before five seconds from now, so a token about to
    /// lapse is refreshed early; Valid otherwise. Example: issued at 10:00:00 with 3600 seconds
    /// gives expiry 11:00:00, and at 10:59:56 the cutoff is 11:00:01, so the result is
    /// NeedsRefresh. ExpiresInSeconds must have a value once both tokens are set.
    /// </summary>
    public GoogleCredStatus Status
    {
      get
      {
        if (AuthData != null)
        {
          if (! string.IsNullOrEmpty(AuthData.AccessToken) && ! string.IsNullOrEmpty(AuthData.RefreshToken))
          {
            if ((DateTimeOffset)AuthData.IssuedUtc.AddSeconds(AuthData.ExpiresInSeconds.Value) < DateTimeOffset.UtcNow.AddSeconds(5.0))
            {
              return GoogleCredStatus.NeedsRefresh;
            }

            return GoogleCredStatus.Valid;
          }

          return GoogleCredStatus.Invalid;
        }

        return GoogleCredStatus.Invalid;
      }
    }
  }

  public static class EventMapper
  {
    /// <summary>
    /// Copies the listed Event properties into a new GoogleEvent by assignment. The initializer
    /// runs after the GoogleEvent constructor, so a null Start, End, Reminders or Attendees on the
    /// source replaces the non-null defaults set there, and GAccountId and CalId stay unset.
    /// </summary>
    public static GoogleEvent? MapEventToGoogleEvent(Event? sourceEvent)
    {
      return sourceEvent == null ? null : new GoogleEvent {
        AnyoneCanAddSelf = sourceEvent.AnyoneCanAddSelf, 
        Attachments = sourceEvent.Attachments, 
        Attendees = sourceEvent.Attendees, 
        AttendeesOmitted = sourceEvent.AttendeesOmitted, 
        BirthdayProperties = sourceEvent.BirthdayProperties, 
        ColorId = sourceEvent.ColorId, 
        ConferenceData = sourceEvent.ConferenceData, 
        CreatedRaw = sourceEvent.CreatedRaw, 
        Creator = sourceEvent.Creator, 
        Description = sourceEvent.Description, 
        End = sourceEvent.End, 
        EndTimeUnspecified = sourceEvent.EndTimeUnspecified, 
        ETag = sourceEvent.ETag, 
        EventType = sourceEvent.EventType, 
        ExtendedProperties = sourceEvent.ExtendedProperties, 
        FocusTimeProperties = sourceEvent.FocusTimeProperties, 
        Gadget = sourceEvent.Gadget, 
        GuestsCanInviteOthers = sourceEvent.GuestsCanInviteOthers, 
        GuestsCanModify = sourceEvent.GuestsCanModify, 
        GuestsCanSeeOtherGuests = sourceEvent.GuestsCanSeeOtherGuests, 
        HangoutLink = sourceEvent.HangoutLink, 
        HtmlLink = sourceEvent.HtmlLink, 
        ICalUID = sourceEvent.ICalUID, 
        Id = sourceEvent.Id, 
        Kind = sourceEvent.Kind, 
        Location = sourceEvent.Location, 
        Locked = sourceEvent.Locked, 
        Organizer = sourceEvent.Organizer, 
        OriginalStartTime = sourceEvent.OriginalStartTime, 
        OutOfOfficeProperties = sourceEvent.OutOfOfficeProperties, 
        PrivateCopy = sourceEvent.PrivateCopy, 
        Recurrence = sourceEvent.Recurrence, 
        RecurringEventId = sourceEvent.RecurringEventId, 
        Reminders = sourceEvent.Reminders, 
        Sequence = sourceEvent.Sequence, 
        Source = sourceEvent.Source, 
        Start = sourceEvent.Start, 
        Status = sourceEvent.Status, 
        Summary = sourceEvent.Summary, 
        Transparency = sourceEvent.Transparency, 
        UpdatedRaw = sourceEvent.UpdatedRaw, 
        UpdatedDateTimeOffset = sourceEvent.UpdatedDateTimeOffset, 
        Visibility = sourceEvent.Visibility, 
        WorkingLocationProperties = sourceEvent.WorkingLocationProperties };
    }

    /// <summary>
    /// An empty calId or a null gAccountId leaves that field at its default. Any exception is
    /// swallowed, and the method returns whatever ev held when the exception was thrown, possibly
    /// null.
    /// </summary>
    public static GoogleEvent? MapEventToGoogleEvent(Event? sourceEvent, Guid? gAccountId = null, string? calId = null)
    {
      if (sourceEvent == null)
      {
        return null;
      }


      GoogleEvent? ev = null;
      try
      {
        // With a single argument this call resolves to the plain copy overload, because C# prefers
        // the candidate that needs no default parameters, so it does not recurse.
        ev = MapEventToGoogleEvent(sourceEvent);
        if (gAccountId.HasValue)
          ev.GAccountId = gAccountId.Value;

        if (! string.IsNullOrEmpty(calId))
          ev.CalId = calId;
      }
      catch (Exception)
      {
      }

      return ev;
    }

    /// <summary>
    /// A null list gives an empty list. Source order is kept, and entries that map to null, such as
    /// null events, are dropped.
    /// </summary>
    public static List<GoogleEvent> MapEventsToGoogleEvents(IList<Event> sourceEvents, Guid? gAccountId = null, string? calId = null)
    {
      if (sourceEvents == null)
      {
        return new List<GoogleEvent>();
      }

      var list = new List<GoogleEvent>();
      foreach (var googleEvent in sourceEvents)
      {
        var newEvent = MapEventToGoogleEvent(googleEvent, gAccountId, calId);

        if (newEvent != null)
        {
          list.Add(newEvent);
        }
      }

      return list;
    }
  }

  public class GoogleCalendar : CalendarListEntry
  {
    public Guid GAccountId { get; set; }
  }

  public class GoogleTaskLists : ObservableObject
  {
    public GoogleAccount GAccount { get; set; }

    public global::Google.Apis.Tasks.v1.Data.TaskLists TaskLists { get; set; }

    public GoogleTaskLists(GoogleAccount gAccount, global::Google.Apis.Tasks.v1.Data.TaskLists taskLists)
    {
      GAccount = gAccount;
      TaskLists = taskLists;
    }
  }
}
