/*
 * Fills each event type through reflection, then pins its tag, its keys and values in sending
 * order, which fields make it incomplete when blank or whitespace-only, and the exact text of its
 * state line. The Events rows drive both theories, and Filled hands out a fresh instance so one
 * field's change never leaks into the next check.
 */
using System;
using System.Linq;
using System.Reflection;
using Torritix.Obviria.UpdateTelemetry.Telemetry;
using Xunit;

namespace Torritix.Obviria.UpdateTelemetry.Tests
{
    public class TelemetryEventTests
    {
        /// <summary>
        /// Each row is the class, its expected EventTag, and its EventData keys in sending order
        /// separated by spaces; the tag can differ from the class name, as NCUpdateListData sends
        /// NCUpdateList.
        /// </summary>
        public static TheoryData<Type, string, string> Events => new TheoryData<Type, string, string>
        {
            { typeof(ApplicationHeartbeat), "ApplicationHeartbeat", "AppName AppVersion" },
            { typeof(ApplicationOneTimePing), "ApplicationOneTimePing", "AppName AppVersion" },
            { typeof(NCUpdateListData), "NCUpdateList", "AppName AppVersion NCUpdateList" },
            { typeof(BKCComplianceData), "BKCCompliance", "AppName AppVersion PenetrationRate" },
            { typeof(RingIdAssigned), "RingIdAssigned", "AppName AppVersion RingId" },
            { typeof(BiosUpdated), "BiosUpdated", "AppName AppVersion InstalledVersion ReleaseId ArgList" },
            { typeof(DownloadStarted), "DownloadStarted", "AppName AppVersion FileName ReleaseId URL" },
            { typeof(DownloadCompleted), "DownloadCompleted", "AppName AppVersion FileHash FileName ReleaseId URL" },
            { typeof(DownloadFailed), "DownloadFailed", "AppName AppVersion FailureCode FileHash FileName FileSize ReleaseId URL" },
            { typeof(UpdateStarted), "UpdateStarted", "AppName AppVersion ComponentId ComponentType InstalledVersion ReleaseId CustomCatalog" },
            { typeof(UpdateCompleted), "UpdateCompleted", "AppName AppVersion ComponentId ComponentType CustomReturnData ExecutionReturnCode InstalledVersion ReleaseId ArgList CustomCatalog" },
            { typeof(UpdateFailed), "UpdateFailed", "AppName AppVersion ComponentId ComponentType CustomReturnData ExecutionReturnCode InstalledVersion ReleaseId CustomCatalog" },
        };

        // Every string property of an event is one of its fields; each gets "v" + its name in capitals.
        private static PropertyInfo[] Fields(Type type) =>
            type.GetProperties().Where(p => p.CanWrite && p.PropertyType == typeof(string)).ToArray();

        /// <summary>
        /// Needs a public parameterless constructor; each field gets a distinct value such as
        /// vAPPNAME for AppName, so a value in the wrong slot fails the ordered comparison.
        /// </summary>
        private static ITelemetryEvent Filled(Type type)
        {
            var telemetryEvent = (ITelemetryEvent)Activator.CreateInstance(type);
            foreach (var field in Fields(type))
                field.SetValue(telemetryEvent, "v" + field.Name.ToUpperInvariant());
            return telemetryEvent;
        }

        [Theory]
        [MemberData(nameof(Events))]
        public void CompleteEventGivesItsTagAndPairsInOrderAndABlankFieldMarksItIncomplete(Type type, string tag, string keys)
        {
            ITelemetryEvent telemetryEvent = Filled(type);

            Assert.Equal(tag, telemetryEvent.EventTag);
            Assert.False(telemetryEvent.HasIncompleteData);
            // Keys map to values the same way Filled builds them, so BiosUpdated must send
            // vAPPNAME, vAPPVERSION, vINSTALLEDVERSION, vRELEASEID, vARGLIST in that order.
            Assert.Equal(keys.Split(' ').Select(k => "v" + k.ToUpperInvariant()), telemetryEvent.EventData.Select(p => p.Value));
            Assert.Equal(keys.Split(' '), telemetryEvent.EventData.Select(p => p.Key));

            foreach (var field in Fields(type))
            {
                // Refilled on each pass so exactly one field is empty; the message names the field
                // whose blank went unnoticed.
                telemetryEvent = Filled(type);
                field.SetValue(telemetryEvent, "");
                Assert.True(telemetryEvent.HasIncompleteData, field.Name);
            }
        }

        [Theory]
        [MemberData(nameof(Events))]
        public void WhitespaceOnlyValueCountsAsPresentOnlyInDownloadResultsAndSomeUpdateStartedFields(Type type, string tag, string _)
        {
            foreach (var field in Fields(type))
            {
                ITelemetryEvent telemetryEvent = Filled(type);
                field.SetValue(telemetryEvent, "  ");
                // Whitespace counts as present for every field of DownloadCompleted and
                // DownloadFailed, and for UpdateStarted fields other than ReleaseId and
                // CustomCatalog; elsewhere it counts as missing.
                bool accepted = type == typeof(DownloadCompleted) || type == typeof(DownloadFailed) ||
                    (type == typeof(UpdateStarted) && field.Name != "ReleaseId" && field.Name != "CustomCatalog");
                // Exactly one of the two holds: UpdateStarted.ComponentId set to two spaces must
                // stay complete, while UpdateStarted.ReleaseId set the same way must not.
                Assert.True(accepted != telemetryEvent.HasIncompleteData, tag + "." + field.Name);
            }
        }

        [Fact]
        public void UrlGoesOutUnderKeyURLButIsLabelledUrlInTheStateLine()
        {
            foreach (var type in new[] { typeof(DownloadStarted), typeof(DownloadCompleted), typeof(DownloadFailed) })
            {
                ITelemetryEvent telemetryEvent = Filled(type);
                // The property Url is filled with vURL because its name uppercases to URL, and
                // that value must go out under the key URL only.
                Assert.Equal("vURL", telemetryEvent.EventData.Single(p => p.Key == "URL").Value);
                Assert.DoesNotContain(telemetryEvent.EventData, p => p.Key == "Url");
                Assert.EndsWith("; Url = vURL", telemetryEvent.GetStateAsString());
            }
        }

        [Fact]
        public void StateLineListsTheFieldsAndWritesNullAsEmpty()
        {
            var list = new NCUpdateListData { AppName = "Agent", AppVersion = "1.2" };
            // NCUpdateList is never set, and the state line shows it as an empty value with no
            // spaces around the equals sign.
            Assert.Equal("AppName = Agent; AppVersion = 1.2; NCUpdateList=", list.GetStateAsString());

            // The exact text is pinned, including the double space before CustomCatalog and the
            // trailing space.
            Assert.Equal(
                "AppName = vAPPNAME; AppVersion = vAPPVERSION; ComponentId = vCOMPONENTID; ComponentType = vCOMPONENTTYPE; " +
                "CustomReturnData = vCUSTOMRETURNDATA; ExecutionReturnCode = vEXECUTIONRETURNCODE; InstalledVersion = vINSTALLEDVERSION; " +
                "ReleaseId = vRELEASEID; ArgList = vARGLIST;  CustomCatalog = vCUSTOMCATALOG ",
                Filled(typeof(UpdateCompleted)).GetStateAsString());
        }
    }
}
