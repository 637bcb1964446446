/*
 * Builds a platinum configuration from onboarding settings, prints its endpoint, then prints each
 * sample event's tag, completeness, key/value pairs and state line.
 */
using System;
using System.Collections.Generic;
using Torritix.Obviria.UpdateTelemetry.Platinum;
using Torritix.Obviria.UpdateTelemetry.Telemetry;

var configuration = new PlatinumConfiguration(new OnboardingConfig
{
    ApiKey = "example-key",
    Secret = "example-secret",
    SecurityApiUrl = "https://localhost/telemetry"
});
Console.WriteLine("Endpoint: " + configuration.WebSvcEndPoint);

// RingIdAssigned gets an empty RingId, so it prints as incomplete, while the other two events have
// every field set and print as complete.
var events = new List<ITelemetryEvent>
{
    new ApplicationHeartbeat { AppName = "UpdateAgent", AppVersion = "3.1.0" },
    new DownloadStarted { AppName = "UpdateAgent", AppVersion = "3.1.0", FileName = "bios.exe", ReleaseId = "R42", Url = "https://localhost/bios.exe" },
    new RingIdAssigned { AppName = "UpdateAgent", AppVersion = "3.1.0", RingId = "" }
};

foreach (var telemetryEvent in events)
{
    Console.WriteLine();
    Console.WriteLine(telemetryEvent.EventTag + (telemetryEvent.HasIncompleteData ? ": incomplete" : ": complete"));
    // Pairs print in the event's sending order.
    foreach (var pair in telemetryEvent.EventData)
        Console.WriteLine("  " + pair.Key + " = " + pair.Value);
    Console.WriteLine("  state: " + telemetryEvent.GetStateAsString());
}
