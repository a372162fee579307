using System.IO;
using System.Text.Json;
using CaltaTro.Interfaces;
using CaltaTro.Models;

namespace CaltaTro.Services
{
    /// <summary>
    /// Service responsible for serializing scan data and writing it to a JSON file.
    /// </summary>
    public class LocalDeliveryInfoService : IDeliverInfoService
    {
        /// <summary>
        /// A relative path such as the default "Logs" resolves against the process's current
        /// working directory.
        /// </summary>
        private readonly string _outputDirectory;

        /// <summary>
        /// Constructor to set the output directory for saving scan data.
        /// </summary>
        /// <param name="outputDirectory">The directory where the JSON file will be saved.</param>
        public LocalDeliveryInfoService(string outputDirectory = "Logs")
        {
            _outputDirectory = outputDirectory;
        }

        /// <summary>
        /// Saves all collected scan data to a JSON file
        /// </summary>
        /// <param name="scanData">The scan data to save</param>
        public async Task<DeliveryResult> SendDataAsync(ScanData scanData)
        {
            // Serialize the data to JSON
            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase, // Use camelCase for JSON properties
                WriteIndented = true // Pretty print JSON
            };
            // Serialization runs outside the try, so a serialization exception reaches the caller
            // instead of becoming Failed.
            string jsonString = JsonSerializer.Serialize(scanData, options);

            try
            {
                // Create filename with timestamp
                string timestamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                // Names have one-second resolution. Two saves within the same second write the
                // same file, and the later one overwrites the earlier.
                string fileName = $"{timestamp}.json";
                string filePath = Path.Combine(_outputDirectory, fileName);

                // Create the output directory if it does not exist yet
                Directory.CreateDirectory(_outputDirectory);

                // Write the JSON to a file
                await File.WriteAllTextAsync(filePath, jsonString);
                Console.WriteLine($"Scan data saved to file: {filePath}");

                return DeliveryResult.Success;
            }
            catch (Exception ex)
            {
                // Any I/O or permission error is logged and reported as Failed, so the caller
                // never sees the exception.
                Console.WriteLine($"An error occurred while saving scan data: {ex.Message}");
                return DeliveryResult.Failed;
            }
        }
    }
}
