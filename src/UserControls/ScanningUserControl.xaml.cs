using System.Windows.Controls;

namespace torvetec.UserControls
{
    public partial class ScanningUserControl : UserControl
    {
        public ScanningUserControl()
        {
            InitializeComponent();
        }

        public void UpdateProgress(int percentage)
        {
            // Ensure we're on the UI thread
            if (!Dispatcher.CheckAccess())
            {
                // Invoke blocks the calling thread until the UI thread has re-run this method, so
                // the bar is updated on return.
                Dispatcher.Invoke(() => UpdateProgress(percentage));
                return;
            }

            // Direct update without animation for more responsive feel
            ScanningProgressBar.Value = percentage;
            ProgressText.Text = $"{percentage}%";
        }
    }
}
