using System.Windows;
using torvetec.Configuration;
using torvetec.Services;

namespace torvetec
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Initialize localization service
            var _ = LocalizationService.Instance;

            // Backend and dashboard URLs given on the command line
            if (e.Args.Length == 2)
            {
                // Only exactly two arguments are used: the backend URL first, then the dashboard
                // URL. This must run before MainWindow is built, because its field initializers
                // read both URLs.
                AppConfiguration.SetCustomUrls(e.Args[0], e.Args[1]);
            }

            base.OnStartup(e);

            // Create and show the main window
            var mainWindow = new MainWindow();
            MainWindow = mainWindow;
            mainWindow.WindowState = WindowState.Normal;
            mainWindow.Show();
        }
    }
}
