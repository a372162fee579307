// Stand-in for the product's backend, for tests and for trying the program: not the real server.
// Usage: dotnet run --project stubs/Backend [url] [data folder]
// (defaults: http://localhost:3000/, the data folder beside this file)
using Backend;

string url = args.Length > 0 ? args[0] : "http://localhost:3000/";
string dataFolder = args.Length > 1 ? args[1] : "data";

using var server = new BackendServer(url, dataFolder);
server.Start();
Console.WriteLine($"Backend stand-in serving {url} from {Path.GetFullPath(dataFolder)}. Press Ctrl+C to stop.");
await Task.Delay(Timeout.Infinite);
