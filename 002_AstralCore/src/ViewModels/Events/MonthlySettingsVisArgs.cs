namespace Astral.Core.ViewModels.Events;

/// <summary>
/// Asks the month view to toggle its settings pane.
/// </summary>
public class MonthlySettingsVisArgs : EventArgs
{
}
