using System.Text.Json;
using CaltaTro.Models;
using CaltaTro.Services;
using Xunit;

namespace torvetec.Tests
{
    public class CloudServiceTests
    {
        /// <summary>
        /// Builds a scan whose applications all have version 1.0, with one driver and one printer.
        /// Passing no names gives an empty application list.
        /// </summary>
        private static ScanData Scan(string token, params string[] applicationNames)
        {
            return new ScanData
            {
                ScanToken = token,
                Applications = applicationNames.Select(name => new ApplicationInfo(name, "1.0")).ToList(),
                Drivers = new List<DriverInfo> { new DriverInfo("Audio", "2.0", "Vendor") },
                Printers = new List<PrinterInfo> { new PrinterInfo("Office", "PCL") }
            };
        }

        [Fact]
        public async Task SendDataAsync_MapsEachAnswerOfTheBackend()
        {
            using var backend = new TestBackend("""[{ "version": "1.0.4.0", "isActive": true }]""");
            var cloudService = new CloudService(backend.BaseUrl);

            Assert.Equal(DeliveryResult.Success, await cloudService.SendDataAsync(Scan("VERIFIED", "Editor")));
            string stored = Assert.Single(Directory.GetFiles(Path.Combine(backend.DataFolder, "scans")));
            using (var json = JsonDocument.Parse(File.ReadAllText(stored)))
            {
                Assert.Equal("VERIFIED", json.RootElement.GetProperty("scanToken").GetString());
                Assert.Equal("Editor", json.RootElement.GetProperty("applications")[0].GetProperty("name").GetString());
            }

            Assert.Equal(DeliveryResult.AlreadyGenerating, await cloudService.SendDataAsync(Scan("VERIFIED", "Editor")));
            Assert.Equal(DeliveryResult.InvalidToken, await cloudService.SendDataAsync(Scan("UNKNOWN", "Editor")));
            Assert.Equal(DeliveryResult.EmailNotVerified, await cloudService.SendDataAsync(Scan("UNVERIFIED", "Editor")));
            Assert.Equal(DeliveryResult.InvalidRequest, await cloudService.SendDataAsync(Scan("VERIFIED")));
            Assert.Equal(DeliveryResult.Failed, await new CloudService(backend.BaseUrl + "/unknown").SendDataAsync(Scan("VERIFIED", "Editor")));
            Assert.Equal(DeliveryResult.ServerUnavailable, await new CloudService(TestBackend.UnusedBaseUrl()).SendDataAsync(Scan("VERIFIED", "Editor")));
            Assert.Single(Directory.GetFiles(Path.Combine(backend.DataFolder, "scans")));
        }
    }
}
