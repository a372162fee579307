/*
 * Builds a name-sorted list of installed programs from two sources. The first is the registry
 * Uninstall keys: the machine hive, its 32-bit view on 64-bit Windows, and the current-user hive.
 * The second is the packages reported by PackageManager. Registry entries are dropped when they
 * are flagged as system components, have no name, or carry a ReleaseType. Packages are dropped by
 * kind, by signature, by an unresolved display name, or when they match a wildcard list that is
 * compiled to regexes at type initialization. Read failures are swallowed, so a bad entry or
 * unreadable hive adds nothing. No de-duplication is done, so a program listed in several hives
 * appears once per hive.
 */
using CaltaTro.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Immutable;
using System.Text.RegularExpressions;
using Windows.ApplicationModel;
using Windows.Foundation.Collections;
using Windows.Management.Deployment;
using Windows.Storage;
using Microsoft.Win32;
using System.Collections.Concurrent;

namespace torvetec.Services.Scanning
{
    public static class ApplicationHelper
    {
        /// <summary>
        /// Package identity names to leave out of the result; a * stands for any run of characters.
        /// The case-insensitive comparer only affects duplicate handling inside the set, since
        /// matching goes through the compiled regexes below.
        /// </summary>
        static readonly HashSet<string> WindowsStoreAppsBlacklist = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Microsoft.StorePurchaseApp",
            "Microsoft.VP9VideoExtensions",
            "Microsoft.Wallet",
            "Microsoft.WebpImageExtension",
            "Microsoft.WindowsStore",
            "Microsoft.SecHealthUI",
            "Microsoft.XboxGameOverlay",
            "Microsoft.XboxIdentityProvider",
            "Microsoft.XboxSpeechToTextOverlay",
            "Microsoft.XboxGamingOverlay",
            "Microsoft.GetHelp",
            "Microsoft.YourPhone",
            "Microsoft.GetStarted",
            "Microsoft.DesktopAppInstaller",
            "Microsoft.Windows.DevHome",
            "Microsoft.HEIFImageExtension",
            "Microsoft.HEVCVideoExtension",
            "Microsoft.RawImageExtension",
            "Microsoft.AV1VideoExtension",
            "Microsoft.AVCEncoderVideoExtension",
            "Microsoft.MPEG2VideoExtension",
            "Microsoft.MixedReality.Portal",
            "MicrosoftWindows.Client.WebExperience",
            "MicrosoftWindows.CrossDevice",
            "Microsoft.WidgetsPlatformRuntime",
            "Microsoft.ApplicationCompatibilityEnhancements",
            "aimgr",
            "Microsoft.6365217CE6EB4",
            "Microsoft.BingNews",
            "Microsoft.BingSearch",
            "Microsoft.BingWeather",
            "Microsoft.Edge.GameAssist",
            "Microsoft.MicrosoftEdge.Stable",
            "Microsoft.MicrosoftOfficeHub",
            "Microsoft.MicrosoftSolitaireCollection",
            "Microsoft.MicrosoftStickyNotes",
            "Microsoft.Office.ActionsServer",
            "Microsoft.OfficePushNotificationUtility",
            "Microsoft.OutlookForWindows",
            "Microsoft.Paint",
            "Microsoft.ScreenSketch",
            "Microsoft.Todos",
            "Microsoft.WebMediaExtensions",
            "Microsoft.Windows.Photos",
            "Microsoft.WindowsAlarms",
            "Microsoft.WindowsCalculator",
            "Microsoft.WindowsCamera",
            "Microsoft.WindowsFeedbackHub",
            "Microsoft.WindowsNotepad",
            "Microsoft.WindowsSoundRecorder",
            "Microsoft.WindowsTerminal",
            "Microsoft.Xbox.TCUI",
            "Microsoft.ZuneMusic",
            "MicrosoftCorporationII.QuickAssist",
            "Microsoft.AutoSuperResolution",
            "Microsoft.D3DMappingLayers",
            "Microsoft.GamingApp",
            "Microsoft.ImageGenerationExtension",
            "Microsoft.M365Companions",
            "Microsoft.MicrosoftJournal",
            "Microsoft.OneDriveSync",
            "Microsoft.PowerAutomateDesktop",
            "Microsoft.PowerShell",
            "Microsoft.Whiteboard",
            "MicrosoftCorporationII.MicrosoftFamily",
            "MicrosoftWindows.Speech.*",
            "WindowsWorkload.Host.*",
            "WindowsWorkload.ImageSearch.*",
            "WindowsWorkload.ImageTextSearch.*",
            "WindowsWorkload.LocalSkills.*",
            "WindowsWorkload.NamedEntityRecognition.*",
            "WindowsWorkload.PSOnnxRuntime.*",
            "WindowsWorkload.Manager.*",
            "WindowsWorkload.SessionManager.*",
            "WindowsWorkload.QueryBlockList.*",
            "WindowsWorkload.Data.Analysis.Qnn.*",
            "WindowsWorkload.Data.ContentExtraction.Qnn.*",
            "WindowsWorkload.Data.ImageSearch.Qnn.*",
            "WindowsWorkload.Data.SettingsModel.Qnn.*",
            "WindowsWorkload.ImageContentModeration.*",
            "WindowsWorkload.PSTokenizer.Qnn.*",
            "WindowsWorkload.PSTokenizerShared.Data.*",
            "WindowsWorkload.PSTokenizerShared.Qnn.*",
            "WindowsWorkload.QueryProcessor.Data.*",
            "WindowsWorkload.QueryProcessor.Qnn.*",
            "WindowsWorkload.ScrRegDetection.Data.*",
            "WindowsWorkload.ScrRegDetection.Qnn.*",
            "WindowsWorkload.SemanticText.Data.*",
            "WindowsWorkload.SemanticText.Qnn.*",
            "WindowsWorkload.SettingsModel.Data.*",
            "WindowsWorkload.SettingsModel.Qnn.*",
            "WindowsWorkload.TextRecognition.Qnn.*",
            "WindowsWorkload.EP.Qualcomm.QNN.*",
            "WindowsWorkload.OnnxRuntime.Qnn.*"
        };

        /// <summary>
        /// This has to stay below WindowsStoreAppsBlacklist, because static initializers run in
        /// text order; placed first, it would read a null set and fail type initialization. Blank
        /// entries are skipped before they are compiled.
        /// </summary>
        static readonly Regex[] WindowsStoreAppsBlacklistMatchers = WindowsStoreAppsBlacklist
            .Where(template => !string.IsNullOrWhiteSpace(template))
            .Select(GlobToRegex)
            .ToArray();

        /// <summary>
        /// OrderBy is stable, so equal names keep the append order: 64-bit machine hive, 32-bit
        /// view, user hive, then packages.
        /// </summary>
        public static List<ApplicationInfo> GetInstalledApps()
        {
            var apps = new List<ApplicationInfo>();

            GetAppsFromRegistry(apps, Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");

            // The WOW6432Node path holds entries for 32-bit installers on 64-bit Windows, so it is
            // read only on a 64-bit OS.
            if (Environment.Is64BitOperatingSystem)
            {
                GetAppsFromRegistry(apps, Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall");
            }

            GetAppsFromRegistry(apps, Registry.CurrentUser, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");

            GetWindowsStoreApps(apps);

            return apps.OrderBy(app => app.Name).ToList();
        }

        private static void GetAppsFromRegistry(List<ApplicationInfo> apps, RegistryKey rootKey, string registryPath)
        {
            try
            {
                using (var uninstallKey = rootKey.OpenSubKey(registryPath))
                {
                    if (uninstallKey == null)
                        return;
    
                    // Each subkey has its own try, so a value that fails to read or convert drops
                    // only that one entry.
                    foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                    {
                        try
                        {
                            using (var subKey = uninstallKey.OpenSubKey(subKeyName))
                            {
                                if (subKey == null)
                                    continue;

                                var systemComponent = subKey.GetValue("SystemComponent");
                                // Convert.ToInt32 accepts a DWORD or a numeric string. A value it
                                // cannot convert throws, and the inner catch then drops the entry.
                                if (systemComponent != null && Convert.ToInt32(systemComponent) == 1)
                                    continue;
            
                                var displayName = subKey.GetValue("DisplayName") as string;
                                if (string.IsNullOrEmpty(displayName))
                                    continue;

                                // Only the presence of ReleaseType is checked; any value, whatever
                                // it holds, excludes the entry.
                                if (subKey.GetValue("ReleaseType") != null)
                                    continue;

                                // A missing or non-string DisplayVersion becomes an empty version
                                // instead of excluding the app.
                                var displayVersion = subKey.GetValue("DisplayVersion") as string ?? "";

                                apps.Add(new ApplicationInfo(displayName, displayVersion));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a wildcard template into an anchored, case-insensitive pattern: Regex.Escape turns
        /// * into \*, which is then replaced by .*. For example, WindowsWorkload.Host.* becomes
        /// ^WindowsWorkload\.Host\..*$. That pattern matches WindowsWorkload.Host.X but not
        /// WindowsWorkload.Host itself. Templates without * must match the whole name exactly.
        /// </summary>
        private static Regex GlobToRegex(string template)
        {
            var escaped = Regex.Escape(template).Replace(@"\*", ".*");
            return new Regex("^" + escaped + "$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        }

        private static bool IsWindowsStoreAppBlacklisted(string packageIdName)
        {
            // Empty/null package name can't be matched - skip rather than blacklist.
            if (string.IsNullOrWhiteSpace(packageIdName))
                return true;

            // Tries every compiled pattern in turn; the first match excludes the package.
            return WindowsStoreAppsBlacklistMatchers.Any(r => r.IsMatch(packageIdName));
        }

        private static void GetWindowsStoreApps(List<ApplicationInfo> apps)
        {
            try
            {
                var pm = new PackageManager();
                // A failure while enumerating abandons all packages through the outer catch.
                // Failures on a single package are caught inside the loop.
                var packages = pm.FindPackagesForUser("");

                foreach (var package in packages)
                {
                    try
                    {
                        // Skips framework, resource and bundle packages, packages with no install
                        // folder, and system-signed packages before any name checks are made.
                        if (package.IsFramework || package.IsResourcePackage || package.IsBundle ||
                            package.InstalledLocation == null ||
                            package.SignatureKind == PackageSignatureKind.System)
                            continue;

                        if (IsWindowsStoreAppBlacklisted(package.Id.Name))
                            continue;

                        var displayName = package.DisplayName;
                        // A name that still begins with ms-resource: is an unresolved resource
                        // reference rather than readable text, so the package is skipped.
                        if (string.IsNullOrEmpty(displayName) || displayName.StartsWith("ms-resource:"))
                            continue;

                        // Gives the full four-part version: Major 1, Minor 2, Build 3 and Revision
                        // 0 produce 1.2.3.0.
                        var version = $"{package.Id.Version.Major}.{package.Id.Version.Minor}.{package.Id.Version.Build}.{package.Id.Version.Revision}";
                        apps.Add(new ApplicationInfo(displayName, version));
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
