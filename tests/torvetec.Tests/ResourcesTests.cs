/*
 * Checks that every string key the program looks up has a non-empty value in both the en and sr
 * cultures. Keys come from the designer class's static string properties, the CodeKeys list and
 * the Localize markup in every XAML file under src. It then checks that the keys used with
 * string.Format place their one argument in the text.
 */
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using StringResources = torvetec.Resources.Localization.Strings;
using Xunit;

namespace torvetec.Tests
{
    public class ResourcesTests
    {
        // Keys the code asks LocalizationService for that Strings.Designer.cs has no property for
        private static readonly string[] CodeKeys =
        {
            "AccessCodePlaceholder", "SelectAtLeastOneAppError", "AlreadyGeneratingError", "ServerUnavailableError",
            "ServerTimeoutError", "InvalidRequestError", "InvalidTokenError", "EmailNotVerifiedError",
            "OpenDashboardErrorTitle", "OpenDashboardErrorMessage", "VersionBlockedUnsupportedMessage",
            "VersionCheckServerUnavailableError", "DownloadCsvNoApplicationsMessage", "DownloadCsvFileFilter",
            "DownloadCsvSaveDialogTitle", "DownloadCsvSuccessMessage", "DownloadCsvErrorMessage"
        };

        [Fact]
        public void EveryKeyTheCodeAndViewsLookUpResolves()
        {
            var designerKeys = typeof(StringResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(property => property.PropertyType == typeof(string))
                .Select(property => property.Name);
            // Only the exact form {strings:Localize Key} with a single space is collected.
            // NotEmpty below catches a pattern or a folder that finds nothing.
            var viewKeys = Directory.GetFiles(SourceFolder(), "*.xaml", SearchOption.AllDirectories)
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"\{strings:Localize (\w+)\}"))
                .Select(match => match.Groups[1].Value)
                .ToList();

            Assert.NotEmpty(viewKeys);
            foreach (var key in designerKeys.Concat(CodeKeys).Concat(viewKeys))
            {
                // ResourceManager falls back to the neutral resources when a culture lacks a key,
                // so the sr check also passes where only the neutral file holds the value.
                Assert.False(string.IsNullOrEmpty(StringResources.ResourceManager.GetString(key, new CultureInfo("en"))), key);
                Assert.False(string.IsNullOrEmpty(StringResources.ResourceManager.GetString(key, new CultureInfo("sr"))), key);
            }

            // The code passes these through string.Format with one argument
            foreach (var key in new[] { "OpenDashboardErrorMessage", "DownloadCsvErrorMessage", "AppsInstalledText", "DriversInstalledText", "PrintersInstalledText" })
            {
                // A template without {0} yields text lacking "reason" and fails. One using {1} or
                // higher throws FormatException.
                Assert.Contains("reason", string.Format(StringResources.ResourceManager.GetString(key)!, "reason"));
            }
        }

        private static string SourceFolder()
        {
            var folder = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test's output folder. Some ancestor must hold src/torvetec.csproj,
            // since the loop has no other stop.
            while (!File.Exists(Path.Combine(folder.FullName, "src", "torvetec.csproj")))
            {
                folder = folder.Parent!;
            }
            return Path.Combine(folder.FullName, "src");
        }
    }
}
