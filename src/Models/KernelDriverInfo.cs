/*
 * Holds one kernel driver's details (names, version, file path, start mode, state, optional
 * manufacturer) as read-only values that are set once by the constructor.
 */
using CaltaTro.Models;

namespace torvetec.Models
{
    public class KernelDriverInfo
    {
        public string ServiceName { get; }
        public string DisplayName { get; }
        public string Version { get; }
        public string FilePath { get; }
        public string StartMode { get; }
        public string State { get; }
        /// <summary>
        /// Stays null when the constructor is called without a manufacturer.
        /// </summary>
        public string? Manufacturer { get; }

        /// <summary>
        /// Stores each argument exactly as given, without checks or trimming.
        /// </summary>
        public KernelDriverInfo(string serviceName, string displayName, string version, string filePath,
                           string startMode, string state, string? manufacturer = null)
        {
            ServiceName = serviceName;
            DisplayName = displayName;
            Version = version;
            FilePath = filePath;
            StartMode = startMode;
            State = state;
            Manufacturer = manufacturer;
        }
    }
}
