using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using CaltaTro.Models;
using System.IO;
using Microsoft.Win32;
using torvetec.Models;
using System.Diagnostics;

namespace torvetec.Services.Scanning
{
    /// <summary>
    /// Gathers driver lists from WMI and from the Services registry key. Most failures are caught
    /// and skipped or printed, so callers may get a partial list.
    /// </summary>
    public static class DriverHelper
    {
        /// <summary>
        /// Retrieves combined driver information from both the registry services key and Win32_PnPSignedDriver
        /// </summary>
        /// <returns>List of combined driver information</returns>
        public static List<DriverInfo> GetAllDrivers()
        {
            // Get drivers from both sources
            var pnpDrivers = GetInstalledDrivers();
            var kernelDrivers = GetKernelModeDriversViaRegistry()
                .Select(ConvertKernelDriverToDriverInfo)
                .ToList();
            
            // Combine both lists and remove duplicates based on driver name and version
            var allDrivers = new List<DriverInfo>();
            // PnP entries are added first, so when GroupBy keeps First(), a PnP driver wins over a
            // registry entry with the same name and version.
            allDrivers.AddRange(pnpDrivers);
            allDrivers.AddRange(kernelDrivers);
            
            // Remove duplicates using name+version as the unique key
            return allDrivers
                .GroupBy(d => new { d.Name, d.Version })
                .Select(g => g.First())
                .ToList();
        }
        
        /// <summary>
        /// Converts a KernelDriverInfo object to a DriverInfo object
        /// </summary>
        private static DriverInfo ConvertKernelDriverToDriverInfo(KernelDriverInfo kernelDriver)
        {
            // A blank display name falls back to the service key name. A missing file version
            // becomes "Unknown", so all registry drivers without a readable file share that
            // version in the name+version key.
            return new DriverInfo(
                string.IsNullOrEmpty(kernelDriver.DisplayName) ? kernelDriver.ServiceName : kernelDriver.DisplayName,
                kernelDriver.Version ?? "Unknown",
                kernelDriver.Manufacturer
            );
        }

        /// <summary>
        /// Retrieves a list of installed drivers on the system
        /// </summary>
        /// <returns>List of driver information objects</returns>
        public static List<DriverInfo> GetInstalledDrivers()
        {
            // This stays empty if the WMI query itself fails, because the outer catch prints the
            // error and falls through to return it.
            var drivers = new List<DriverInfo>();

            try
            {
                // Query Windows Management Instrumentation for signed drivers
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPSignedDriver");
                using var collection = searcher.Get();
                // Each ManagementObject is disposed in finally, which also runs when the catch
                // below continues.
                foreach (ManagementObject driver in collection)
                {
                    try
                    {
                        // `as string` yields null for absent or non-string properties. Only name
                        // and version are checked, so vendor may be null.
                        string name = driver["DeviceName"] as string;
                        string version = driver["DriverVersion"] as string;
                        string vendor = driver["Manufacturer"] as string;

                        // Only add drivers with valid name and version
                        if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrWhiteSpace(version))
                        {
                            drivers.Add(new DriverInfo(name, version, vendor));
                        }
                    }
                    catch
                    {
                        // Catch errors for individual drivers, continue with the next
                        continue;
                    }
                    finally
                    {
                        // Clean up resources
                        driver.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Log error in case of failure of the global query
                Console.WriteLine($"Error obtaining driver information: {ex.Message}");
            }

            // Remove drivers with names starting with '@'
            drivers.RemoveAll(driver => driver.Name.StartsWith("@"));
            
            return drivers;
        }
        
        /// <summary>
        /// Retrieves information about kernel mode drivers directly from registry
        /// </summary>
        /// <returns>List of kernel driver information</returns>
        public static List<KernelDriverInfo> GetKernelModeDriversViaRegistry()
        {
            var drivers = new List<KernelDriverInfo>();

            try
            {
                // Open the registry key path for services
                using var servicesKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services");
                // A missing Services key yields an empty list rather than an error.
                if (servicesKey == null)
                    return drivers;

                // Loop through all services
                foreach (string serviceName in servicesKey.GetSubKeyNames())
                {
                    try
                    {
                        using var serviceKey = servicesKey.OpenSubKey(serviceName);
                        if (serviceKey == null)
                            continue;

                        // Check if this is a driver (Type & 1 != 0) or filesystem driver (Type & 2 != 0)
                        object typeObj = serviceKey.GetValue("Type");
                        // Type is stored as a DWORD and read back as int. An absent value, or one
                        // of any other type, skips the service.
                        if (!(typeObj is int serviceType))
                            continue;
                        
                        // Check if it's a kernel driver or file system driver
                        if ((serviceType & 0x1) == 0 && (serviceType & 0x2) == 0)
                            continue;

                        // Basic driver details
                        string displayName = serviceKey.GetValue("DisplayName") as string;
                        string imagePath = serviceKey.GetValue("ImagePath") as string;
                        
                        // Get driver start type
                        string startType;
                        object startObj = serviceKey.GetValue("Start");
                        if (startObj is int start)
                        {
                            // Start values outside 0–4 leave the start type null.
                            startType = start switch
                            {
                                0 => "Boot",
                                1 => "System",
                                2 => "Auto",
                                3 => "Demand",
                                4 => "Disabled",
                                _ => null
                            };
                        }
                        else
                        {
                            startType = null;
                        }
                        
                        // Default values
                        string location = null;
                        string version = null;
                        
                        // Handle driver path
                        if (!string.IsNullOrWhiteSpace(imagePath))
                        {
                            // A quoted ImagePath uses the text between the first pair of quotes;
                            // otherwise everything before the first space is used. For example,
                            // "\"C:\\d\\a.sys\" -x" gives C:\d\a.sys.
                            try
                            {
                                // Clean up the path
                                string cleanPath = Environment.ExpandEnvironmentVariables(
                                    imagePath.StartsWith("\"") ? imagePath.Split('"')[1] : imagePath.Split(' ')[0]);

                                // Paths under \SystemRoot\ or without a root are relative to the Windows folder
                                if (cleanPath.StartsWith(@"\SystemRoot\", StringComparison.OrdinalIgnoreCase))
                                    cleanPath = cleanPath.Substring(@"\SystemRoot\".Length);
                                // This must run after the \SystemRoot\ prefix is stripped, because
                                // that prefix counts as rooted. For example,
                                // System32\drivers\a.sys becomes the Windows folder joined with
                                // System32\drivers\a.sys.
                                if (!Path.IsPathRooted(cleanPath))
                                    cleanPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), cleanPath);
                                
                                location = cleanPath;
                            }
                            catch
                            {
                                // If we can't parse the path, just use the raw value
                                location = imagePath;
                            }
                        }
                        
                        // Try to get version info
                        try
                        {
                            // location is null when there is no ImagePath, and File.Exists(null)
                            // returns false, so such drivers keep a null version.
                            if (File.Exists(location))
                            {
                                var fileInfo = FileVersionInfo.GetVersionInfo(location);
                                version = fileInfo.FileVersion;
                            }
                        }
                        catch
                        {
                            // Silently handle file info errors
                        }
                        
                        // Create driver object
                        drivers.Add(new KernelDriverInfo(
                            serviceName,
                            displayName,
                            version,
                            location,
                            startType,
                            null,
                            null
                        ));
                    }
                    catch
                    {
                        // Skip drivers that cause errors
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Log error in case of failure of the registry access
                Console.WriteLine($"Error obtaining kernel driver information: {ex.Message}");
            }
            
            // Remove drivers with names starting with '@' (filtered entries)
            drivers.RemoveAll(driver => driver.DisplayName?.StartsWith("@") == true);

            // Entries with a null DisplayName are kept; only display names starting with '@' are
            // dropped.
            return drivers;
        }
    }
}
