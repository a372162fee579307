/*
 * Checks that LocalDeliveryInfoService writes the scan as one camelCase JSON file and creates a
 * folder path that does not exist yet. It also checks that the service reports Failed instead of
 * throwing when the target path is an existing file. The temporary folder and everything below it
 * are removed afterwards, even when an assertion fails.
 */
using System.Text.Json;
using CaltaTro.Models;
using CaltaTro.Services;
using Xunit;

namespace torvetec.Tests
{
    public class LocalDeliveryInfoServiceTests
    {
        [Fact]
        public async Task SendDataAsync_WritesOneCamelCaseJsonFile_CreatesAMissingFolder_AndFailsWhereNoFolderCanBe()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            var scanData = new ScanData
            {
                ScanToken = "code",
                Applications = new List<ApplicationInfo> { new ApplicationInfo("Editor", "1.0") },
                Drivers = new List<DriverInfo>(),
                Printers = new List<PrinterInfo> { new PrinterInfo("Office", "PCL") }
            };

            try
            {
                Assert.Equal(DeliveryResult.Success, await new LocalDeliveryInfoService(folder).SendDataAsync(scanData));

                string file = Assert.Single(Directory.GetFiles(folder, "*.json"));
                using var json = JsonDocument.Parse(File.ReadAllText(file));
                Assert.Equal("code", json.RootElement.GetProperty("scanToken").GetString());
                Assert.Equal("Editor", json.RootElement.GetProperty("applications")[0].GetProperty("name").GetString());
                Assert.Equal("PCL", json.RootElement.GetProperty("printers")[0].GetProperty("driverName").GetString());

                // The path is two levels deep, so creating only the last folder would not be
                // enough.
                var missingFolder = Path.Combine(folder, "missing", "Logs");
                Assert.Equal(DeliveryResult.Success, await new LocalDeliveryInfoService(missingFolder).SendDataAsync(scanData));
                Assert.Single(Directory.GetFiles(missingFolder, "*.json"));

                // The JSON file written above is passed as the folder, so no folder can be created
                // at that path.
                Assert.Equal(DeliveryResult.Failed, await new LocalDeliveryInfoService(file).SendDataAsync(scanData));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
