/*
 * Raises ScanStarted with true when the start button is clicked, and holds no state of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace torvetec.UserControls
{
    public partial class StartScanUserControl : UserControl
    {
        public event System.EventHandler<bool> ScanStarted;

        public StartScanUserControl()
        {
            InitializeComponent();
        }

        private void StartScanningButton_Click(object sender, RoutedEventArgs e)
        {
            ScanStarted?.Invoke(this, true);
        }
    }
}
