/*
 * Pairs a printer's name with the name of the driver it uses.
 */
namespace CaltaTro.Models
{
    public class PrinterInfo
    {
        public string Name { get; set; }
        public string DriverName { get; set; }
        public PrinterInfo(string name, string driverName)
        {
            Name = name;
            DriverName = driverName;
        }
    }
}
