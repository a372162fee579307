/*
 * Payload sent or saved per scan; the lists start null unless assigned.
 */
namespace CaltaTro.Models
{
    public class ScanData
    {
        public string ScanToken { get; set; }
        public List<ApplicationInfo> Applications { get; set; }
        public List<DriverInfo> Drivers { get; set; }
        public List<PrinterInfo> Printers { get; set; }
    }
}
