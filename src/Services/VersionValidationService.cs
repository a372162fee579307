using CaltaTro.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using CaltaTro.Models;
using torvetec.Configuration;

namespace torvetec.Services
{
    /// <summary>
    /// Checks the running version against the server list under two policies: startup fails open,
    /// while submission fails closed. It holds its own CloudService, separate from MainWindow's.
    /// </summary>
    public class VersionValidationService
    {
        private readonly CloudService _cloudService;
        /// <summary>
        /// Updated only from responses with a non-empty link, so a later response without one keeps
        /// the earlier value.
        /// </summary>
        private string _cachedDownloadLink;
        /// <summary>
        /// Set only when the server cannot be reached during a submission check. It stays null when
        /// the version is merely unsupported, so the caller shows the default text.
        /// </summary>
        private string _lastSubmissionBlockedMessageKey;
        
        public VersionValidationService(string baseUrl)
        {
            _cloudService = new CloudService(baseUrl);
        }
        
        /// <summary>
        /// Gets the cached download link from the last version check
        /// </summary>
        public string GetDownloadLink()
        {
            // Falls back to a fixed link when no response has supplied one.
            return _cachedDownloadLink ?? "https://software-center.example/catalog/item/Snapdragon_ESRT";
        }

        public string GetSubmissionBlockedMessageKey()
        {
            return _lastSubmissionBlockedMessageKey;
        }
        
        /// <summary>
        /// Checks if the current application version is supported based on server versions
        /// </summary>
        public async Task<bool> IsVersionSupportedAsync()
        {
            try
            {
                var versionsResponse = await _cloudService.GetDesktopVersionsAsync();
                
                // GetDesktopVersionsAsync returns null on any failure, so a missing or empty list
                // is treated as "unknown" and allowed.
                if (versionsResponse?.Data?.Versions == null || versionsResponse.Data.Versions.Count == 0)
                {
                    Console.WriteLine("No supported versions returned from API");
                    return true; // Allow if we can't get version info
                }
                
                // Cache the download link
                if (!string.IsNullOrEmpty(versionsResponse.Data.DownloadLink))
                {
                    _cachedDownloadLink = versionsResponse.Data.DownloadLink;
                    Console.WriteLine("Cached download link: " + _cachedDownloadLink);
                }
                
                // Current application version
                var currentVersion = VersionInfo.CurrentVersion;
                
                // Check if current version is in the supported versions list AND is active
                var currentVersionEntry = versionsResponse.Data.Versions
                    .FirstOrDefault(v => v.Version == currentVersion);
                
                // A listed but inactive version is blocked the same way as an unlisted one.
                var isValid = currentVersionEntry != null && currentVersionEntry.IsActive;
                
                Console.WriteLine($"Current version: {currentVersion}");
                Console.WriteLine($"Available versions: {string.Join(", ", versionsResponse.Data.Versions.Select(v => $"{v.Version} (Active: {v.IsActive})"))}");
                Console.WriteLine($"Version is supported and active: {isValid}");
                
                return isValid;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error validating version: {ex.Message}");
                // If we can't contact the server, allow the app to run (fail open)
                return true;
            }
        }

        /// <summary>
        /// Checks version support before sensitive actions such as final results submission.
        /// Unlike startup validation, this intentionally fails closed when the server
        /// cannot be contacted to confirm that the current version is still allowed.
        /// </summary>
        public async Task<bool> IsVersionSupportedForSubmissionAsync()
        {
            // Cleared first so a key from an earlier failed check never leaks into this result.
            _lastSubmissionBlockedMessageKey = null;

            try
            {
                var versionsResponse = await _cloudService.GetDesktopVersionsAsync();

                // Unlike the startup check, a missing or empty list blocks submission.
                if (versionsResponse?.Data?.Versions == null || versionsResponse.Data.Versions.Count == 0)
                {
                    _lastSubmissionBlockedMessageKey = "VersionCheckServerUnavailableError";
                    Console.WriteLine("Could not contact the server to verify the app version. Please try again later.");
                    return false;
                }

                if (!string.IsNullOrEmpty(versionsResponse.Data.DownloadLink))
                {
                    _cachedDownloadLink = versionsResponse.Data.DownloadLink;
                    Console.WriteLine("Cached download link: " + _cachedDownloadLink);
                }

                var currentVersion = VersionInfo.CurrentVersion;
                var currentVersionEntry = versionsResponse.Data.Versions
                    .FirstOrDefault(v => v.Version == currentVersion);

                var isValid = currentVersionEntry != null && currentVersionEntry.IsActive;

                Console.WriteLine($"[Submission Check] Current version: {currentVersion}");
                Console.WriteLine($"[Submission Check] Available versions: {string.Join(", ", versionsResponse.Data.Versions.Select(v => $"{v.Version} (Active: {v.IsActive})"))}");
                Console.WriteLine($"[Submission Check] Version is supported and active: {isValid}");

                return isValid;
            }
            catch (Exception)
            {
                // GetDesktopVersionsAsync handles its own exceptions, so this mostly catches
                // failures in the rest of this method.
                _lastSubmissionBlockedMessageKey = "VersionCheckServerUnavailableError";
                Console.WriteLine("Could not contact the server to verify the app version. Please try again later.");
                return false;
            }
        }
    }
}
