using System.Text.Json;

namespace torvetec.Configuration
{
    public static class AppConfiguration
    {
        // Back End URLS
        public static string BackendBaseUrl { get; private set; }
        public static string FrontendUrl { get; private set; }

        // Current Stage/Environment
        public static string Stage { get; private set; }

        // Static constructor to set the default stage and URLs
        static AppConfiguration()
        {
            Stage = GetStage();
            SetUrlsForStage(Stage);
        }

        // Helper method to get the current stage
        private static string GetStage()
        {
            return "Prod";
        }

        // Helper method to set URLs based on the current stage
        private static void SetUrlsForStage(string stage)
        {
            switch (stage)
            {
                case "Local":
                    BackendBaseUrl = "http://localhost:3000";
                    FrontendUrl = "http://localhost:5173/en/dashboard";
                    break;
                case "Dev":
                    BackendBaseUrl = "https://api.dev-enterprise-software.example";
                    FrontendUrl = "https://www.dev-enterprise-software.example/en/dashboard";
                    break;
                case "Npd":
                    BackendBaseUrl = "https://api.npd-enterprise-software.example";
                    FrontendUrl = "https://www.npd-enterprise-software.example/en/dashboard";
                    break;
                case "Prod":
                    BackendBaseUrl = "https://api.enterprise-software.example";
                    FrontendUrl = "https://www.enterprise-software.example/en/dashboard";
                    break;
                default:
                    // Default to local development environment
                    BackendBaseUrl = "http://localhost:3000";
                    FrontendUrl = "http://localhost:5173/en/dashboard";
                    break;
            }
        }

        // Method to allow runtime specification of custom URLs
        public static void SetCustomUrls(string backendUrl, string frontendUrl)
        {
            BackendBaseUrl = backendUrl;
            FrontendUrl = frontendUrl;
        }
    }
}
