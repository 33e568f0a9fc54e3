/*
 * Holds small enums, each declared in its own namespace. Several members are aliases sharing a
 * numeric value, so Close equals ClosePane, Success equals Ok, and CalendarDay equals Day, and
 * each pair compares equal.
 */
namespace Astral.Core.Data.Events
{
    /// <summary>
    ///     The action to perform on the detail event pane.
    /// </summary>
    public enum EventDetailAction
    {
        ClosePane = 0,
        OpenPane = 1,
        Close = ClosePane,
        Open = OpenPane
    }
}

namespace Astral.Core.ViewModels.Events
{
    public enum CalChangedAction
    {
        None = 0,
        CalsAdded = 1,
        /// <summary>
        /// Implicitly 2.
        /// </summary>
        CalsRemoved
    }
}

namespace Astral.Core.Clients
{
    public enum GCalClientResult
    {
        Ok = 0,
        AccountError,
        UnknownError,
        NotFoundError,
        PermissionsError,
        ResyncRequired,
        EventCreationFailed
    }
}

namespace Astral.Core.Hubs.GCal
{
    public enum CalendarOpsResult
    {
        Ok = 0,
        AccountError,
        UnknownError,
        ResetSyncError,
        PermissionsError,
        Success = Ok
    }
}

namespace Astral.Core.Rendering
{
    public enum PointerTargetType
    {
        None = 0,
        Event,
        Day,
        CalendarDay = Day
    }
}

namespace Astral.Core.Converters
{
    public enum DateQualifier
    {
        /// <summary>
        /// Today and Tomorrow follow implicitly as 0 and 1, so the named days run -1, 0, 1, with
        /// None set apart at -2.
        /// </summary>
        None = -2,
        Yesterday = -1,
        Today,
        Tomorrow
    }
}

namespace Astral.Core.ViewModels
{
    public enum LoadDirection
    {
        Future = 0,
        Past = 1
    }
}
