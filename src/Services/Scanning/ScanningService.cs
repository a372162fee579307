using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaTro.Models;

namespace torvetec.Services.Scanning
{
    public class ScanningService
    {
        /// <summary>
        /// Progress values are random but drawn from ascending ranges whose upper bounds are
        /// exclusive, so reports never go backwards and always end at 100, whichever scans run.
        /// </summary>
        public async Task<ScanData> ScanData(bool scanDrivers, bool scanPrinters, IProgress<int> progress)
        {
            Random random = new Random();
            List<DriverInfo> drivers = new List<DriverInfo>();
            List<PrinterInfo> printers = new List<PrinterInfo>();

            // Initial scan progress at 10%
            progress?.Report(10);

            // Get the list of installed applications
            var applications = ApplicationHelper.GetInstalledApps();
            progress?.Report(random.Next(10, 20));

            // Wait a bit before starting to scan other components
            await Task.Delay(random.Next(500, 1000));
            progress?.Report(random.Next(20, 49));

            // Perform driver scan if requested
            if (scanDrivers)
            {
                // Task.Run keeps the blocking WMI and registry enumeration off the caller's
                // thread. Applications above are read synchronously.
                drivers = await Task.Run(() => DriverHelper.GetAllDrivers());
            }
            progress?.Report(random.Next(50, 70));

            // Wait a bit before starting the next scan phase
            await Task.Delay(random.Next(100, 800));
            progress?.Report(random.Next(70, 80));

            // Perform printer scan if requested
            if (scanPrinters)
            {
                printers = await Task.Run(() => PrinterHelper.GetInstalledPrinters());
            }
            progress?.Report(random.Next(80, 96));

            // Wait a bit before finishing the scan
            await Task.Delay(random.Next(100, 1000));

            // Final progress update
            progress?.Report(random.Next(96, 99));
            // Sorting happens once at the end, so every list is ordered by name; a skipped scan
            // leaves its list empty.
            applications = applications.OrderBy(app => app.Name).ToList();
            drivers = drivers.OrderBy(driver => driver.Name).ToList();
            printers = printers.OrderBy(printer => printer.Name).ToList();
            // Complete the progress
            progress?.Report(100);

            return new ScanData()
            {
                ScanToken = "",  // Default scan token
                Applications = applications,
                Drivers = drivers,
                Printers = printers
            };
        }
    }
}
