/*
 * Keeps the application's UI culture and looks up localized strings from one resource set, through
 * a single instance created on first access to Instance. The constructor starts from the system UI
 * culture and falls back to English when that exact culture name is not in AvailableCultures.
 * GetString reads strings for CurrentCulture. ChangeCulture moves the thread cultures, this
 * property (which raises PropertyChanged) and the generated resource class's culture together,
 * then asks open windows to redraw.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows;

namespace torvetec.Services
{
    public class LocalizationService : INotifyPropertyChanged
    {
        private static LocalizationService _instance;
        private ResourceManager _resourceManager;
        private CultureInfo _currentCulture;

        public static LocalizationService Instance => _instance ?? (_instance = new LocalizationService());

        public event PropertyChangedEventHandler PropertyChanged;

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            private set
            {
                // CultureInfo does not overload !=, so this compares references: assigning a new
                // CultureInfo with the same name still raises PropertyChanged.
                if (_currentCulture != value)
                {
                    _currentCulture = value;
                    OnPropertyChanged(nameof(CurrentCulture));
                }
            }
        }

        public List<CultureInfo> AvailableCultures { get; } = new List<CultureInfo>
        {
            new CultureInfo("en"),
            new CultureInfo("sr")
        };

        private LocalizationService()
        {
            try
            {
                _resourceManager = Resources.Localization.Strings.ResourceManager;
                _currentCulture = CultureInfo.CurrentUICulture;
                
                // The match is on the exact Name, so a system culture of en-US finds no entry and
                // falls back to plain "en".
                if (!IsCultureSupported(_currentCulture))
                {
                    _currentCulture = new CultureInfo("en");
                }
            }
            catch (System.Exception ex)
            {
                // If there's an error, fall back to English
                System.Windows.MessageBox.Show($"Failed to initialize localization: {ex.Message}");
                _resourceManager = new ResourceManager("torvetec.Resources.Localization.Strings", Assembly.GetExecutingAssembly());
                _currentCulture = new CultureInfo("en");
            }
        }

        public string GetString(string key)
        {
            try
            {
                // A missing key gives "[Key]", so GetString("Save") with no entry returns
                // "[Save]". A lookup exception gives the same result, which keeps gaps visible
                // instead of blank.
                return _resourceManager.GetString(key, CurrentCulture) ?? $"[{key}]";
            }
            catch
            {
                return $"[{key}]";
            }
        }

        public void ChangeCulture(string cultureName)
        {
            // An unknown culture name makes this constructor throw before any state changes. A
            // valid name that is not in AvailableCultures is ignored without notice.
            var culture = new CultureInfo(cultureName);
            if (IsCultureSupported(culture))
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
                CurrentCulture = culture;

                // Update the Resources.Designer.cs culture
                Resources.Localization.Strings.Culture = culture;
                
                // Refresh all windows
                RefreshAllWindows();
            }
        }

        private bool IsCultureSupported(CultureInfo culture)
        {
            return AvailableCultures.Exists(c => c.Name == culture.Name);
        }

        private void RefreshAllWindows()
        {
            // Application.Current.Windows is bound to the dispatcher, so ChangeCulture has to run
            // on the UI thread. InvalidateVisual only requests a redraw and does not rebuild
            // content.
            foreach (Window window in Application.Current.Windows)
            {
                window.InvalidateVisual();
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
