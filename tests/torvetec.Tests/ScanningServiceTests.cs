/*
 * Runs the real ScanningService on the machine under test, so what is found depends on what is
 * installed. The tests therefore check only ordering, progress values and the empty token, never
 * particular items.
 */
using torvetec.Services.Scanning;
using Xunit;

namespace torvetec.Tests
{
    public class ScanningServiceTests
    {
        private class RecordingProgress : IProgress<int>
        {
            public List<int> Values { get; } = new List<int>();

            public void Report(int value) => Values.Add(value);
        }

        [Fact]
        public async Task ScanData_ReportsProgressToHundredAndReturnsListsSortedByName()
        {
            var progress = new RecordingProgress();

            var scanData = await new ScanningService().ScanData(true, true, progress);

            // Last throws when no progress was reported, so at least one report is required.
            Assert.Equal(100, progress.Values.Last());
            // OrderBy is stable and uses the default, culture-aware string comparer. Equal names
            // pass, and the service's order must agree with that comparer.
            Assert.Equal(scanData.Applications.OrderBy(app => app.Name).Select(app => app.Name), scanData.Applications.Select(app => app.Name));
            Assert.Equal(scanData.Drivers.OrderBy(driver => driver.Name).Select(driver => driver.Name), scanData.Drivers.Select(driver => driver.Name));
            Assert.Equal(scanData.Printers.OrderBy(printer => printer.Name).Select(printer => printer.Name), scanData.Printers.Select(printer => printer.Name));
            Assert.Equal("", scanData.ScanToken);
        }

        [Fact]
        public async Task ScanData_NeverReportsLessProgressThanAlreadyShown()
        {
            // The steps are random, so several scans run at once to meet a low draw
            var progresses = Enumerable.Range(0, 16).Select(_ => new RecordingProgress()).ToList();

            await Task.WhenAll(progresses.Select(progress => new ScanningService().ScanData(false, false, progress)));

            foreach (RecordingProgress progress in progresses)
            {
                // Comparing the sorted copy with the recorded sequence passes only when values
                // never decrease. Repeated values are allowed.
                Assert.Equal(progress.Values.OrderBy(value => value), progress.Values);
            }
        }
    }
}
