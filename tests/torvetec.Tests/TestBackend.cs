using System.Net;
using System.Net.Sockets;
using Backend;

namespace torvetec.Tests
{
    // Starts the backend stand-in on a free localhost port, with a data folder of its own
    internal sealed class TestBackend : IDisposable
    {
        private readonly BackendServer _server;

        public string BaseUrl { get; }
        public string DataFolder { get; }

        public TestBackend(string versionsJson, string downloadLink = "https://downloads.example/esrt")
        {
            DataFolder = Directory.CreateTempSubdirectory().FullName;
            // versionsJson is pasted in as raw JSON, so it must be a valid JSON value.
            File.WriteAllText(Path.Combine(DataFolder, "backend.json"), $$"""
                {
                  "versions": {{versionsJson}},
                  "downloadLink": "{{downloadLink}}",
                  "accessCodes": [
                    { "code": "VERIFIED", "emailVerified": true },
                    { "code": "UNVERIFIED", "emailVerified": false }
                  ],
                  "reportGenerationSeconds": 600
                }
                """);
            BaseUrl = UnusedBaseUrl();
            _server = new BackendServer(BaseUrl, DataFolder);
            _server.Start();
        }

        // A localhost URL where nothing listens
        public static string UnusedBaseUrl()
        {
            // Port 0 lets the system pick a free port. After Stop nothing holds that port, so
            // another process could take it before it is used.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return $"http://localhost:{port}";
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(DataFolder, true);
        }
    }
}
