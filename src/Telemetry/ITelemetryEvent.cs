using System.Collections.Generic;

namespace Torritix.Obviria.UpdateTelemetry.Telemetry
{
    /// <summary>
    /// What every update telemetry event reports: its tag, whether a required field is missing,
    /// its key/value pairs in sending order, and a line for the log.
    /// </summary>
    public interface ITelemetryEvent
    {
        string EventTag { get; }
        bool HasIncompleteData { get; }
        List<KeyValuePair<string, string>> EventData { get; }
        string GetStateAsString();
    }
}
