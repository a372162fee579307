using System.Windows;
using torvetec.Services;

namespace torvetec
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Initialize localization service
            var _ = LocalizationService.Instance;

            base.OnStartup(e);

            // Create and show the main window
            var mainWindow = new MainWindow();
            MainWindow = mainWindow;
            mainWindow.WindowState = WindowState.Normal;
            mainWindow.Show();
        }
    }
}
