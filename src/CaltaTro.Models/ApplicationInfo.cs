/*
 * Mutable name-and-version pair for an installed application, set once through the constructor.
 */
using System;

namespace CaltaTro.Models
{
    public class ApplicationInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }

        public ApplicationInfo(string name, string version)
        {
            Name = name;
            Version = version;
        }
    }
}
