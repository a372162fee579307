// Stand-in for the product's backend, for tests and for trying the program: not the real server.
// It does the backend's work for the desktop program from the file backend.json of a data folder:
//   GET  /api/scans/desktop-versions  the versions and the download link
//   POST /api/scans                   a scan with its access code, stored in the folder "scans"
using System.Net;
using System.Text;
using System.Text.Json;

namespace Backend
{
    public class BackendServer : IDisposable
    {
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        private readonly HttpListener _listener = new HttpListener();
        private readonly BackendData _data;
        private readonly string _scansFolder;
        private readonly Dictionary<string, DateTime> _generatingUntil = new Dictionary<string, DateTime>();

        public BackendServer(string url, string dataFolder)
        {
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            _data = JsonSerializer.Deserialize<BackendData>(File.ReadAllText(Path.Combine(dataFolder, "backend.json")), JsonOptions);
            _scansFolder = Path.Combine(dataFolder, "scans");
        }

        public void Start()
        {
            _listener.Start();
            _ = Task.Run(ListenAsync);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task ListenAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (request.HttpMethod == "GET" && path == "/api/scans/desktop-versions")
                {
                    Respond(context, 200, new { status = 200, data = new { versions = _data.Versions, downloadLink = _data.DownloadLink }, message = "" });
                }
                else if (request.HttpMethod == "POST" && path == "/api/scans")
                {
                    using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
                    var (status, message) = ReceiveScan(reader.ReadToEnd());
                    Respond(context, status, new { status, message });
                }
                else
                {
                    Respond(context, 404, new { status = 404, message = "Not found" });
                }
            }
            catch (Exception ex)
            {
                Respond(context, 500, new { status = 500, message = ex.Message });
            }
        }

        private (int Status, string Message) ReceiveScan(string body)
        {
            ScanRequest scan;
            try
            {
                scan = JsonSerializer.Deserialize<ScanRequest>(body, JsonOptions);
            }
            catch (JsonException)
            {
                return (400, "The scan could not be read");
            }

            if (scan?.Applications == null || scan.Applications.Count == 0)
            {
                return (400, "A scan needs at least one application");
            }

            var accessCode = _data.AccessCodes.FirstOrDefault(code => code.Code == scan.ScanToken);
            if (accessCode == null)
            {
                return (400, "Invalid token");
            }

            if (!accessCode.EmailVerified)
            {
                return (400, "Email not verified");
            }

            lock (_generatingUntil)
            {
                if (_generatingUntil.TryGetValue(accessCode.Code, out DateTime until) && until > DateTime.UtcNow)
                {
                    return (400, "There is ongoing generation, please try later.");
                }

                Directory.CreateDirectory(_scansFolder);
                File.WriteAllText(Path.Combine(_scansFolder, $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.json"), body);
                _generatingUntil[accessCode.Code] = DateTime.UtcNow.AddSeconds(_data.ReportGenerationSeconds);
            }

            return (201, "Scan received");
        }

        private static void Respond(HttpListenerContext context, int status, object body)
        {
            byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(body, JsonOptions);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }

        private class BackendData
        {
            // Served as written, so that isActive may be a boolean or a string
            public JsonElement Versions { get; set; }
            public string DownloadLink { get; set; } = string.Empty;
            public List<AccessCode> AccessCodes { get; set; } = new List<AccessCode>();
            public int ReportGenerationSeconds { get; set; }
        }

        private class AccessCode
        {
            public string Code { get; set; } = string.Empty;
            public bool EmailVerified { get; set; }
        }

        private class ScanRequest
        {
            public string ScanToken { get; set; }
            public List<JsonElement> Applications { get; set; }
        }
    }
}
