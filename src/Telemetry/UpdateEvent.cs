/*
 * Defines the update-telemetry event records; each is an ITelemetryEvent that pairs a fixed
 * EventTag with string properties the caller fills in. Every class offers the same three views of
 * its values. HasIncompleteData reports whether any of its properties is missing, EventData builds
 * name/value pairs for sending, and GetStateAsString renders the same values as readable text. No
 * class shares state or checks or changes its values, and each view reads the properties at the
 * moment it is used, so callers set the properties first and read the views afterwards.
 */
using System.Collections.Generic;

namespace Torritix.Obviria.UpdateTelemetry.Telemetry
{
    /// <summary>
    /// Carries NCUpdateList as one opaque string; nothing here splits or checks its contents beyond
    /// it being non-blank.
    /// </summary>
    public class NCUpdateListData : ITelemetryEvent
    {
        public string EventTag => "NCUpdateList";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string NCUpdateList { get; set; }

        /// <summary>
        /// True when any of the three values is null, empty or only whitespace. For example,
        /// AppName = "App", AppVersion = "1.0" and NCUpdateList = " " give true.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(NCUpdateList);

        /// <summary>
        /// A new list is built on every read, so changes to a returned list never reach this
        /// object. Null property values are passed on as null pair values rather than dropped.
        /// </summary>
        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("NCUpdateList", NCUpdateList)
            };

        /// <summary>
        /// Concatenation turns a null property into nothing, so AppName = null, AppVersion = "2"
        /// and NCUpdateList = "a" yield "AppName = ; AppVersion = 2; NCUpdateList=a".
        /// </summary>
        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; NCUpdateList=" + NCUpdateList;
        }
    }

    /// <summary>
    /// Carries the penetration rate as plain text; nothing here parses or range-checks it, so the
    /// completeness test only requires it to be non-blank.
    /// </summary>
    public class BKCComplianceData : ITelemetryEvent
    {
        public string EventTag => "BKCCompliance";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string PenetrationRate { get; set; }

        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(PenetrationRate);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("PenetrationRate", PenetrationRate)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; PenetrationRate=" + PenetrationRate;
        }
    }

    /// <summary>
    /// Holds only the application name and version. It and ApplicationOneTimePing differ in nothing
    /// but EventTag, so the tag alone tells the two apart once their pairs are sent.
    /// </summary>
    public class ApplicationHeartbeat : ITelemetryEvent
    {
        public string EventTag => "ApplicationHeartbeat";

        public string AppName { get; set; }
        public string AppVersion { get; set; }

        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion;
        }
    }

    public class ApplicationOneTimePing : ITelemetryEvent
    {
        public string EventTag => "ApplicationOneTimePing";

        public string AppName { get; set; }
        public string AppVersion { get; set; }

        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion;
        }
    }

    public class BiosUpdated : ITelemetryEvent
    {
        public string EventTag => "BiosUpdated";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string InstalledVersion { get; set; }
        public string ReleaseId { get; set; }
        public string ArgList { get; set; }

        /// <summary>
        /// All five values must be non-blank, so an empty ArgList, for example, makes the event
        /// count as incomplete.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(InstalledVersion) ||
            string.IsNullOrWhiteSpace(ReleaseId) ||
            string.IsNullOrWhiteSpace(ArgList);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("InstalledVersion", InstalledVersion),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("ArgList", ArgList)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; InstalledVersion = " + InstalledVersion +
                "; ReleaseId = " + ReleaseId + "; ArgList = " + ArgList;
        }
    }

    public class DownloadCompleted : ITelemetryEvent
    {
        public string EventTag => "DownloadCompleted";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string FileHash { get; set; }
        public string FileName { get; set; }
        public string ReleaseId { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a value of only spaces, such as
        /// FileHash = " ", still counts as present and leaves the result false when the rest are
        /// filled.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrEmpty(AppName) ||
            string.IsNullOrEmpty(AppVersion) ||
            string.IsNullOrEmpty(FileHash) ||
            string.IsNullOrEmpty(FileName) ||
            string.IsNullOrEmpty(ReleaseId) ||
            string.IsNullOrEmpty(Url);

        /// <summary>
        /// The Url property goes out under the key "URL", while GetStateAsString labels it "Url";
        /// anything matching on the sent key must use the upper-case form.
        /// </summary>
        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("FileHash", FileHash),
                new KeyValuePair<string, string>("FileName", FileName),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("URL", Url)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; FileHash = " + FileHash + "; FileName = " + FileName +
                "; ReleaseId = " + ReleaseId + "; Url = " + Url;
        }
    }

    public class DownloadFailed : ITelemetryEvent
    {
        public string EventTag => "DownloadFailed";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        /// <summary>
        /// FailureCode and FileSize are kept as strings, so callers format them before setting; a
        /// size of "0" is non-empty and passes the completeness check.
        /// </summary>
        public string FailureCode { get; set; }
        public string FileHash { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string ReleaseId { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Eight values must each be non-null and non-empty. As in DownloadCompleted,
        /// whitespace-only values pass.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrEmpty(AppName) ||
            string.IsNullOrEmpty(AppVersion) ||
            string.IsNullOrEmpty(FailureCode) ||
            string.IsNullOrEmpty(FileHash) ||
            string.IsNullOrEmpty(FileName) ||
            string.IsNullOrEmpty(FileSize) ||
            string.IsNullOrEmpty(ReleaseId) ||
            string.IsNullOrEmpty(Url);

        /// <summary>
        /// As in the other download events, Url is sent under the key "URL".
        /// </summary>
        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("FailureCode", FailureCode),
                new KeyValuePair<string, string>("FileHash", FileHash),
                new KeyValuePair<string, string>("FileName", FileName),
                new KeyValuePair<string, string>("FileSize", FileSize),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("URL", Url)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; FailureCode = " + FailureCode + "; FileHash = " + FileHash +
                "; FileName = " + FileName + "; FileSize = " + FileSize + "; ReleaseId = " + ReleaseId + "; Url = " + Url;
        }
    }

    public class DownloadStarted : ITelemetryEvent
    {
        public string EventTag => "DownloadStarted";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string FileName { get; set; }
        public string ReleaseId { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Unlike the other two download events, this check uses IsNullOrWhiteSpace. FileName = " "
        /// therefore makes this event incomplete but would not in DownloadCompleted or
        /// DownloadFailed.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(FileName) ||
            string.IsNullOrWhiteSpace(ReleaseId) ||
            string.IsNullOrWhiteSpace(Url);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("FileName", FileName),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("URL", Url)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; FileName = " + FileName +
                "; ReleaseId = " + ReleaseId + "; Url = " + Url;
        }
    }

    public class RingIdAssigned : ITelemetryEvent
    {
        public string EventTag => "RingIdAssigned";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        /// <summary>
        /// RingId is plain text; no format or range is enforced beyond it being non-blank.
        /// </summary>
        public string RingId { get; set; }

        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(RingId);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("RingId", RingId)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; RingId = " + RingId;
        }
    }

    public class UpdateFailed : ITelemetryEvent
    {
        public string EventTag => "UpdateFailed";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string ComponentId { get; set; }
        public string ComponentType { get; set; }
        public string CustomReturnData { get; set; }
        public string ExecutionReturnCode { get; set; }
        public string InstalledVersion { get; set; }
        public string ReleaseId { get; set; }
        public string CustomCatalog { get; set; }

        /// <summary>
        /// Each of the nine values is required, so a failure event also needs CustomReturnData and
        /// CustomCatalog to be non-blank, not just the return code.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(ComponentId) ||
            string.IsNullOrWhiteSpace(ComponentType) ||
            string.IsNullOrWhiteSpace(CustomReturnData) ||
            string.IsNullOrWhiteSpace(ExecutionReturnCode) ||
            string.IsNullOrWhiteSpace(InstalledVersion) ||
            string.IsNullOrWhiteSpace(ReleaseId) ||
            string.IsNullOrWhiteSpace(CustomCatalog);

        /// <summary>
        /// Pairs come out in the same order as the properties above, and each key here matches its
        /// property name exactly.
        /// </summary>
        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("ComponentId", ComponentId),
                new KeyValuePair<string, string>("ComponentType", ComponentType),
                new KeyValuePair<string, string>("CustomReturnData", CustomReturnData),
                new KeyValuePair<string, string>("ExecutionReturnCode", ExecutionReturnCode),
                new KeyValuePair<string, string>("InstalledVersion", InstalledVersion),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("CustomCatalog", CustomCatalog)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; ComponentId = " + ComponentId +
                "; ComponentType = " + ComponentType + "; CustomReturnData = " + CustomReturnData +
                "; ExecutionReturnCode = " + ExecutionReturnCode + "; InstalledVersion = " + InstalledVersion + "; ReleaseId = " + ReleaseId + "; CustomCatalog = " + CustomCatalog;
        }
    }

    public class UpdateCompleted : ITelemetryEvent
    {
        public string EventTag => "UpdateCompleted";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string ComponentId { get; set; }
        public string ComponentType { get; set; }
        public string CustomReturnData { get; set; }
        public string ExecutionReturnCode { get; set; }
        public string InstalledVersion { get; set; }
        public string ReleaseId { get; set; }
        public string ArgList { get; set; }
        public string CustomCatalog { get; set; }

        /// <summary>
        /// Checks the same fields as UpdateFailed plus ArgList, so ten values must all be
        /// non-blank.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrWhiteSpace(AppName) ||
            string.IsNullOrWhiteSpace(AppVersion) ||
            string.IsNullOrWhiteSpace(ComponentId) ||
            string.IsNullOrWhiteSpace(ComponentType) ||
            string.IsNullOrWhiteSpace(CustomReturnData) ||
            string.IsNullOrWhiteSpace(ExecutionReturnCode) ||
            string.IsNullOrWhiteSpace(InstalledVersion) ||
            string.IsNullOrWhiteSpace(ReleaseId) ||
            string.IsNullOrWhiteSpace(ArgList) ||
            string.IsNullOrWhiteSpace(CustomCatalog);

        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("ComponentId", ComponentId),
                new KeyValuePair<string, string>("ComponentType", ComponentType),
                new KeyValuePair<string, string>("CustomReturnData", CustomReturnData),
                new KeyValuePair<string, string>("ExecutionReturnCode", ExecutionReturnCode),
                new KeyValuePair<string, string>("InstalledVersion", InstalledVersion),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("ArgList", ArgList),
                new KeyValuePair<string, string>("CustomCatalog", CustomCatalog)
            };

        /// <summary>
        /// The text ends with a space and has two spaces before CustomCatalog, so any exact
        /// comparison against this string must allow for that spacing.
        /// </summary>
        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; ComponentId = " + ComponentId +
                "; ComponentType = " + ComponentType + "; CustomReturnData = " + CustomReturnData +
                "; ExecutionReturnCode = " + ExecutionReturnCode + "; InstalledVersion = " + InstalledVersion +
                "; ReleaseId = " + ReleaseId + "; ArgList = " + ArgList + ";  CustomCatalog = " + CustomCatalog + " ";
        }
    }

    public class UpdateStarted : ITelemetryEvent
    {
        public string EventTag => "UpdateStarted";

        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public string ComponentId { get; set; }
        public string ComponentType { get; set; }
        public string InstalledVersion { get; set; }
        public string ReleaseId { get; set; }
        public string CustomCatalog { get; set; }

        /// <summary>
        /// Mixes the two tests. The first five values need only be non-null and non-empty, while
        /// ReleaseId and CustomCatalog must also contain a non-space character. With every other
        /// value filled, ComponentId = " " gives false, but ReleaseId = " " gives true.
        /// </summary>
        public bool HasIncompleteData =>
            string.IsNullOrEmpty(AppName) ||
            string.IsNullOrEmpty(AppVersion) ||
            string.IsNullOrEmpty(ComponentId) ||
            string.IsNullOrEmpty(ComponentType) ||
            string.IsNullOrEmpty(InstalledVersion) ||
            string.IsNullOrWhiteSpace(ReleaseId) ||
            string.IsNullOrWhiteSpace(CustomCatalog);

        /// <summary>
        /// Has no CustomReturnData, ExecutionReturnCode or ArgList, so both views list seven
        /// values, ending with CustomCatalog.
        /// </summary>
        public List<KeyValuePair<string, string>> EventData =>
            new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("AppName", AppName),
                new KeyValuePair<string, string>("AppVersion", AppVersion),
                new KeyValuePair<string, string>("ComponentId", ComponentId),
                new KeyValuePair<string, string>("ComponentType", ComponentType),
                new KeyValuePair<string, string>("InstalledVersion", InstalledVersion),
                new KeyValuePair<string, string>("ReleaseId", ReleaseId),
                new KeyValuePair<string, string>("CustomCatalog", CustomCatalog)
            };

        public string GetStateAsString()
        {
            return "AppName = " + AppName + "; AppVersion = " + AppVersion + "; ComponentId = " + ComponentId + "; ComponentType = " +
                ComponentType + "; InstalledVersion = " + InstalledVersion + "; ReleaseId = " + ReleaseId + "; CustomCatalog = " + CustomCatalog;
        }
    }
}
