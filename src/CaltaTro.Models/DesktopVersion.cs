/*
 * JSON shapes for the desktop-version endpoint: an envelope with status and message, wrapping the
 * version list and a download link.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CaltaTro.Models
{
    public class DesktopVersionApiResponse
    {
        public int Status { get; set; }
        public DesktopVersionResponse Data { get; set; } = new DesktopVersionResponse();
        public string Message { get; set; } = string.Empty;
    }

    public class DesktopVersionResponse
    {
        public List<DesktopVersion> Versions { get; set; } = new List<DesktopVersion>();
        public string DownloadLink { get; set; } = string.Empty;
    }

    public class DesktopVersion
    {
        public string Version { get; set; }
        /// <summary>
        /// IsActive is read through a custom converter rather than the default boolean handling.
        /// </summary>
        [JsonConverter(typeof(BoolOrStringJsonConverter))]
        public bool IsActive { get; set; }

        /// <summary>
        /// With no parameterless constructor, System.Text.Json binds version and isActive by
        /// matching parameter names to properties.
        /// </summary>
        public DesktopVersion(string version, bool isActive)
        {
            Version = version;
            IsActive = isActive;
        }
    }
}
