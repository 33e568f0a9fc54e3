/*
 * Wraps either a Google calendar entry or a set of task lists behind one Name for a side calendar
 * list.
 */
using Astral.Core.Data;
using Astral.Data.Google;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.Core.ViewModels;

public class AstralSideCalWrapper : ObservableObject
{
    private GCalEntryVM gCal;
    private GoogleTaskLists gTaskLists;
    public bool IsTaskCalendar { get; set; }

    public string Name
    {
        get
        {
            // Each constructor sets only its own field, so the other stays null; IsTaskCalendar
            // decides which one Name reads.
            if (IsTaskCalendar)
                return gTaskLists.GAccount.Email;

            return gCal.Name;
        }
    }

    public AstralSideCalWrapper(GCalEntryVM cal)
    {
        gCal = cal;
    }

    public AstralSideCalWrapper(GoogleTaskLists taskLists)
    {
        gTaskLists = taskLists;
        IsTaskCalendar = true;
    }
}
