/*
 * Holds onboarding settings and turns them into a client configuration. The constructor copies
 * only the key, secret and service address, so the file-size, file-count and folder settings stay
 * on OnboardingConfig alone.
 */
using System.Net;
namespace Torritix.Obviria.UpdateTelemetry.Platinum
{
    public class OnboardingConfig
    {
        public string ApiKey { get; set; }
        public string Secret { get; set; }
        public string SecurityApiUrl { get; set; }
        public long FileSizeLimitInBytes { get; set; }
        public int RetainedFileCountLimit { get; set; }
        public string FolderPath { get; set; }
    }

    public class PlatinumConfiguration
    {
        /// <summary>
        /// A null config throws here. ApiKey and WebSvcEndPoint are fixed from this point on, while
        /// the settable properties keep their defaults (0 for Timeout, null for UserProxy and
        /// ApplicationVersion) until a caller sets them.
        /// </summary>
        public PlatinumConfiguration(OnboardingConfig config)
        {
            ApiKey = config.ApiKey;
            SecretKey = config.Secret;
            WebSvcEndPoint = config.SecurityApiUrl;
        }

        public string ApiKey { get; }
        public string SecretKey { get; set; }
        public string WebSvcEndPoint { get; }
        public string ApplicationVersion { get; set; }
        public int Timeout { get; set; }
        public IWebProxy UserProxy { get; set; }

    }
}
