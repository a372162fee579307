/*
 * Sends collected scan data to a backend over HTTP and fetches the list of desktop versions, both
 * under one base URL. SendDataAsync serializes a ScanData as camelCase JSON, posts it to
 * /api/scans and turns the outcome into a DeliveryResult: success codes give Success, 400
 * responses go through MapBadRequestResponse, and connection failures or timeouts get their own
 * results. GetDesktopVersionsAsync reads /api/scans/desktop-versions and returns null on failure.
 * Both calls share one HttpClient per instance and log to the console.
 */
using CaltaTro.Interfaces;
using CaltaTro.Models;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace CaltaTro.Services
{
    public class CloudService : IDeliverInfoService
    {
        /// <summary>
        /// No timeout is set, so the HttpClient default applies and a slow server surfaces as
        /// TaskCanceledException.
        /// </summary>
        private readonly HttpClient _client;
        /// <summary>
        /// Prefixed to each path with no separator added, so a trailing slash here yields a double
        /// slash in the request URL.
        /// </summary>
        private readonly string _baseUrl;
        /// <summary>
        /// These texts only go to the console; callers receive just the DeliveryResult.
        /// </summary>
        private const string ServerUnavailableMessage = "Unable to connect to the server. Please check your internet connection and security software, then try again.";
        private const string ServerTimeoutMessage = "The server did not respond in time. Please try again.";
        private const string AlreadyGeneratingMessage = "Previous report generation in progress. Please try again later.";
        private const string InvalidTokenMessage = "Invalid access code. Please check your access code and try again.";
        private const string EmailNotVerifiedMessage = "Your account is not verified or is inactive. Please verify your email and try again.";
        private const string InvalidRequestMessage = "The request could not be processed. Please verify your input and try again.";

        public CloudService(string baseUrl)
        {
            _client = new HttpClient();
            _baseUrl = baseUrl;
        }

        /// <summary>
        /// Checks the body for three server phrases in fixed order, ignoring case; the first match
        /// wins, so a body containing both "Invalid token" and "Email not verified" maps to
        /// InvalidToken. Any other 400 body becomes InvalidRequest.
        /// </summary>
        private static (DeliveryResult Result, string Message) MapBadRequestResponse(string responseBody)
        {
            if (responseBody.Contains("There is ongoing generation, please try later.", StringComparison.OrdinalIgnoreCase))
            {
                return (DeliveryResult.AlreadyGenerating, AlreadyGeneratingMessage);
            }

            if (responseBody.Contains("Invalid token", StringComparison.OrdinalIgnoreCase))
            {
                return (DeliveryResult.InvalidToken, InvalidTokenMessage);
            }

            if (responseBody.Contains("Email not verified", StringComparison.OrdinalIgnoreCase))
            {
                return (DeliveryResult.EmailNotVerified, EmailNotVerifiedMessage);
            }

            return (DeliveryResult.InvalidRequest, InvalidRequestMessage);
        }

        public async Task<DeliveryResult> SendDataAsync(ScanData scanData)
        {
            // Same settings as LocalDeliveryInfoService, so the posted body matches the saved
            // file.
            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                WriteIndented = true
            };
            var jsonContent = new StringContent(
                JsonSerializer.Serialize(scanData, options),
                Encoding.UTF8,
                "application/json");

            try
            {
                var response = await _client.PostAsync($"{_baseUrl}/api/scans", jsonContent);
                // The body is read for every status so it can be logged and scanned for known
                // phrases.
                var responseBody = await response.Content.ReadAsStringAsync();

                Console.WriteLine($"[SendDataAsync] Status Code: {(int)response.StatusCode} ({response.StatusCode})");
                Console.WriteLine($"[SendDataAsync] Response Body: {responseBody}");

                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("Scan data sent successfully.");
                    return DeliveryResult.Success;
                }

                // Only 400 is classified further; other failures such as 401 or 500 all become
                // Failed.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    var (badRequestResult, badRequestMessage) = MapBadRequestResponse(responseBody);
                    Console.WriteLine(badRequestMessage);
                    return badRequestResult;
                }

                Console.WriteLine($"Failed to send scan data. Status Code: {response.StatusCode}");
                Console.WriteLine($"Response Body: {responseBody}");
                return DeliveryResult.Failed;
            }
            catch (HttpRequestException)
            {
                // Network-level failures like refused connections or DNS errors land here.
                Console.WriteLine(ServerUnavailableMessage);
                return DeliveryResult.ServerUnavailable;
            }
            catch (TaskCanceledException)
            {
                // No cancellation token is passed, so this arises from the client timeout
                // elapsing.
                Console.WriteLine(ServerTimeoutMessage);
                return DeliveryResult.ServerTimeout;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"An error occurred while sending scan data: {ex.Message}");
                return DeliveryResult.Failed;
            }
        }

        /// <summary>
        /// Returns null on a non-success status, any exception or a JSON null body; callers must
        /// handle null.
        /// </summary>
        public async Task<DesktopVersionApiResponse?> GetDesktopVersionsAsync()
        {
            try
            {
                var response = await _client.GetAsync($"{_baseUrl}/api/scans/desktop-versions");
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    Console.WriteLine($"Desktop versions response: {json}");

                    // Case-insensitive matching accepts any property casing; absent Data or
                    // Message keep their initialized defaults.
                    var options = new JsonSerializerOptions
                    {
                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                        PropertyNameCaseInsensitive = true
                    };

                    return JsonSerializer.Deserialize<DesktopVersionApiResponse>(json, options);
                }
                else
                {
                    Console.WriteLine($"Failed to fetch desktop versions. Status Code: {response.StatusCode}");
                    var errorContent = await response.Content.ReadAsStringAsync();
                    Console.WriteLine($"Response Body: {errorContent}");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"An error occurred while fetching desktop versions: {ex.Message}");
                return null;
            }
        }

    }
}
