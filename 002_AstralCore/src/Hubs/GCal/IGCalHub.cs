namespace Astral.Core.Hubs.GCal;

/// <summary>
/// The Google Calendar data hub.
/// </summary>
public interface IGCalHub
{
}
