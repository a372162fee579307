/*
 * Checks the shared SelectionStateManager singleton: items count as selected until deselected,
 * deselecting one hides only that item, and ClearAllSelections restores the default.
 */
using CaltaTro.Models;
using torvetec.Services;
using Xunit;

namespace torvetec.Tests
{
    public class SelectionStateManagerTests
    {
        [Fact]
        public void Selections_DefaultToSelected_DropDeselectedItems_AndResetOnClear()
        {
            var manager = SelectionStateManager.Instance;
            // The instance outlives each test, so earlier selections are cleared first.
            manager.ClearAllSelections();
            // Each pair differs in only one field. The asserts below therefore show that
            // deselecting one item leaves its near twin selected.
            var apps = new List<ApplicationInfo> { new ApplicationInfo("Editor", "1.0"), new ApplicationInfo("Editor", "2.0") };
            var drivers = new List<DriverInfo> { new DriverInfo("Audio", "1.0"), new DriverInfo("Video", "1.0") };
            var printers = new List<PrinterInfo> { new PrinterInfo("Office", "PCL"), new PrinterInfo("Office", "PS") };

            Assert.Equal(apps, manager.GetSelectedApplications(apps));
            Assert.Equal(drivers, manager.GetSelectedDrivers(drivers));
            Assert.Equal(printers, manager.GetSelectedPrinters(printers));

            manager.SetApplicationSelection(apps[0], false);
            manager.SetDriverSelection(drivers[1], false);
            manager.SetPrinterSelection(printers[1], false);

            Assert.Equal(new[] { apps[1] }, manager.GetSelectedApplications(apps));
            Assert.Equal(new[] { drivers[0] }, manager.GetSelectedDrivers(drivers));
            Assert.Equal(new[] { printers[0] }, manager.GetSelectedPrinters(printers));

            // Clearing turns every item back to selected, not to deselected.
            manager.ClearAllSelections();

            Assert.Equal(apps, manager.GetSelectedApplications(apps));
            Assert.Equal(drivers, manager.GetSelectedDrivers(drivers));
            Assert.Equal(printers, manager.GetSelectedPrinters(printers));
        }
    }
}
