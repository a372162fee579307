/*
 * Remembers which applications, drivers and printers the user has checked, in one shared instance,
 * so the choices outlive any single view. Each kind has its own map from a composite string key to
 * a flag. Reading an unknown item stores and returns true, so everything starts selected until a
 * Set call clears it. The GetSelected methods filter a supplied list through those reads.
 * ClearAllSelections empties all three maps and resets the initialized flag together.
 */
using CaltaTro.Models;
using System.Collections.Generic;
using System.Linq;

namespace torvetec.Services
{
    public class SelectionStateManager
    {
        private static SelectionStateManager _instance;
        /// <summary>
        /// Only MarkAsInitialized sets this and only ClearAllSelections resets it; nothing else in
        /// this class reads it to make a decision.
        /// </summary>
        private bool _isInitialized = false;

        public static SelectionStateManager Instance => _instance ?? (_instance = new SelectionStateManager());

        // Dictionary to store selection state for each category
        private readonly Dictionary<string, bool> _applicationSelections = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> _driverSelections = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> _printerSelections = new Dictionary<string, bool>();

        private SelectionStateManager()
        {
        }

        public bool GetApplicationSelection(ApplicationInfo app)
        {
            // The key is name and version joined by an underscore. Two apps whose parts join the
            // same way share one entry: name A_B with version C, and name A with version B_C, both
            // give A_B_C.
            var key = $"{app.Name}_{app.Version}";
            if (!_applicationSelections.ContainsKey(key))
            {
                _applicationSelections[key] = true; // Default to checked
            }
            return _applicationSelections[key];
        }

        public void SetApplicationSelection(ApplicationInfo app, bool isSelected)
        {
            var key = $"{app.Name}_{app.Version}";
            _applicationSelections[key] = isSelected;
        }

        public bool GetDriverSelection(DriverInfo driver)
        {
            var key = $"{driver.Name}_{driver.Version}";
            if (!_driverSelections.ContainsKey(key))
            {
                _driverSelections[key] = true; // Default to checked
            }
            return _driverSelections[key];
        }

        public void SetDriverSelection(DriverInfo driver, bool isSelected)
        {
            var key = $"{driver.Name}_{driver.Version}";
            _driverSelections[key] = isSelected;
        }

        public bool GetPrinterSelection(PrinterInfo printer)
        {
            // Printers are keyed by driver name rather than a version, so one printer name with
            // two different drivers is tracked as two entries.
            var key = $"{printer.Name}_{printer.DriverName}";
            if (!_printerSelections.ContainsKey(key))
            {
                _printerSelections[key] = true; // Default to checked
            }
            return _printerSelections[key];
        }

        public void SetPrinterSelection(PrinterInfo printer, bool isSelected)
        {
            var key = $"{printer.Name}_{printer.DriverName}";
            _printerSelections[key] = isSelected;
        }

        public List<ApplicationInfo> GetSelectedApplications(List<ApplicationInfo> allApplications)
        {
            // A null list gives an empty list. Filtering also records a true default for every
            // item not seen before.
            return allApplications?.Where(app => GetApplicationSelection(app)).ToList() ?? new List<ApplicationInfo>();
        }

        public List<DriverInfo> GetSelectedDrivers(List<DriverInfo> allDrivers)
        {
            return allDrivers?.Where(driver => GetDriverSelection(driver)).ToList() ?? new List<DriverInfo>();
        }

        public List<PrinterInfo> GetSelectedPrinters(List<PrinterInfo> allPrinters)
        {
            return allPrinters?.Where(printer => GetPrinterSelection(printer)).ToList() ?? new List<PrinterInfo>();
        }

        public void ClearAllSelections()
        {
            _applicationSelections.Clear();
            _driverSelections.Clear();
            _printerSelections.Clear();
            _isInitialized = false;
        }

        public bool IsInitialized => _isInitialized;

        public void MarkAsInitialized()
        {
            _isInitialized = true;
        }
    }
}
