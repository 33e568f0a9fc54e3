/*
 * Defines named sets of Google OAuth scope strings, drawn from the Calendar, OAuth2 and People
 * service libraries, for requesting different levels of access. Each property is
 * expression-bodied, so every read builds a new list, and a caller can change its copy without
 * affecting later reads.
 */
using Google.Apis.Calendar.v3;
using Google.Apis.Oauth2.v2;
using Google.Apis.PeopleService.v1;
using System.Collections.Generic;

namespace Astral.Core.GoogOAuth;
public static class GoogleScopes
{

    public static List<string> AllScopes => [
        CalendarService.Scope.CalendarReadonly,
        CalendarService.Scope.CalendarEvents,
        CalendarService.Scope.CalendarSettingsReadonly,
        Oauth2Service.Scope.UserinfoEmail,
        PeopleServiceService.Scope.ContactsReadonly
      ];

    public static List<string> AlmostAllScopes => [
        CalendarService.Scope.CalendarReadonly,
        CalendarService.Scope.CalendarEvents
      ];

    public static List<string> CalendarOnlyScopes => [
        CalendarService.Scope.CalendarReadonly,
        CalendarService.Scope.CalendarEvents,
        CalendarService.Scope.CalendarSettingsReadonly
      ];

    /// <summary>
    /// Only this set includes Openid and UserinfoProfile.
    /// </summary>
    public static List<string> ProfileOnlyScopes => [
        Oauth2Service.Scope.Openid,
        Oauth2Service.Scope.UserinfoEmail,
        Oauth2Service.Scope.UserinfoProfile
      ];
}
