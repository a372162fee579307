/*
 * Plain name-and-version record for an application; both properties start null.
 */
using System;

namespace ESRT_Tool_Scanning.Models
{
    public class ApplicationInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
