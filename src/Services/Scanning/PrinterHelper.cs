/*
 * Lists the machine's printers by querying WMI's Win32_Printer class and turning each entry that
 * has both a non-blank name and a driver name into a PrinterInfo. Errors never reach the caller: a
 * printer whose properties fail to read is skipped, and a failed query is only written to the
 * console.
 */
using System;
using System.Collections.Generic;
using System.Management;
using CaltaTro.Models;

namespace torvetec.Services.Scanning
{
    public static class PrinterHelper
    {
        // Retrieves the list of installed printers
        public static List<PrinterInfo> GetInstalledPrinters()
        {
            var printers = new List<PrinterInfo>();

            try
            {
                // Use WMI to retrieve printer information
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
                using var results = searcher.Get();

                foreach (ManagementObject printer in results)
                {
                    try
                    {
                        string name = printer["Name"] as string;
                        string driver = printer["DriverName"] as string;

                        // A property that holds no string comes back null from the cast, so such
                        // printers are left out.
                        if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrWhiteSpace(driver))
                        {
                            printers.Add(new PrinterInfo(name, driver));
                        }
                    }
                    catch
                    {
                        // Skip printers that cause errors
                    }
                    finally
                    {
                        // Releasing the object in finally frees it even when reading its
                        // properties threw.
                        printer.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Log the error with basic error handling
                Console.WriteLine($"Error obtaining printer information: {ex.Message}");
            }

            // The list is never null; after a failure it holds only the printers read before it,
            // possibly none.
            return printers;
        }
    }
}
