/*
 * Checks that building a PlatinumConfiguration from onboarding settings carries ApiKey to ApiKey,
 * Secret to SecretKey and SecurityApiUrl to WebSvcEndPoint.
 */
using Torritix.Obviria.UpdateTelemetry.Platinum;
using Xunit;

namespace Torritix.Obviria.UpdateTelemetry.Tests
{
    public class PlatinumConfigurationTests
    {
        [Fact]
        public void CopiesKeySecretAndEndpointFromOnboarding()
        {
            var configuration = new PlatinumConfiguration(new OnboardingConfig
            {
                ApiKey = "key-1",
                Secret = "secret-1",
                SecurityApiUrl = "https://localhost/telemetry",
                FolderPath = "/tmp/logs"
            });

            // FolderPath is set, but none of the asserted properties come from it.
            Assert.Equal("key-1", configuration.ApiKey);
            Assert.Equal("secret-1", configuration.SecretKey);
            Assert.Equal("https://localhost/telemetry", configuration.WebSvcEndPoint);
        }
    }
}
