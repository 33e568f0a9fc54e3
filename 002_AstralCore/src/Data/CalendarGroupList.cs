/*
 * Holds one account's calendar entries as a list and reports their combined visibility as a
 * three-state flag, with the account's name and id as observable properties. Both visibility
 * setters update the entries first and then raise a change notification for that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.Core.Data;

/// <summary>
/// List of the Google calendars that belong to one Google account
/// </summary>
[ObservableObject]
public partial class CalendarGroupList(IEnumerable<GCalEntryVM> items) : List<GCalEntryVM>(items)
{
  [ObservableProperty] private string accountName;
  [ObservableProperty] private Guid gAccountId;

  public void SetCalendarVisibility(string calDictId, bool isVisible) {
    // When no entry has this id, nothing changes, but the notification below is still raised.
    var calToSet = this.FirstOrDefault(c => c.DictId == calDictId);
    if (calToSet is not null) {
      calToSet.SetCalendarDisplay(isVisible);
    }
    OnPropertyChanged(nameof(ShowAccountCalendars));
  }
  
  public void SetAccountCalendarVisibility(bool isVisible) {
    foreach (var cal in this) {
      cal.SetCalendarDisplay(isVisible);
    }
    OnPropertyChanged(nameof(ShowAccountCalendars));
  }

  public bool? ShowAccountCalendars {
    get {
      var visibleCals = this.Where(c => c.ShowCalendar).ToList();
      if (visibleCals.Count == 0) return false;
      // False when none is shown, true when all are, null when some are, so 2 of 3 visible gives
      // null; an empty list returns false above.
      return visibleCals.Count == Count ? true : null;
    }
  }
}
