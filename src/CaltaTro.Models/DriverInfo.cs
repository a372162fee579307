/*
 * Name and version of an installed driver; the manufacturer is optional and stays null when the
 * caller omits it.
 */
using System;

namespace CaltaTro.Models
{
    public class DriverInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Manufacturer { get; set; }
        public DriverInfo(string name, string version, string manufacturer = null)
        {
            Name = name;
            Version = version;
            Manufacturer = manufacturer;
        }
    }
}
