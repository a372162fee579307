/*
 * Blocks use of the application and offers two choices: exit, or open a download link in the
 * default browser. Callers can replace the link and the message before showing the control, and
 * ResetBlockedMessage restores the localized default text. The close button shuts down the whole
 * application directly.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using torvetec.Services;

namespace torvetec.UserControls
{
    public partial class VersionBlockedUserControl : UserControl
    {
        public event EventHandler ExitRequested;
        /// <summary>
        /// Used until SetDownloadLink receives a non-empty value.
        /// </summary>
        private string _downloadLink = "https://softwarecenter.talvavan.com/catalog/item/Snapdragon_ESRT";
        private const string DefaultBlockedMessageKey = "VersionBlockedUnsupportedMessage";

        public VersionBlockedUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null or empty input keeps the current link, but whitespace-only input replaces it,
        /// unlike SetBlockedMessage.
        /// </summary>
        public void SetDownloadLink(string downloadLink)
        {
            if (!string.IsNullOrEmpty(downloadLink))
            {
                _downloadLink = downloadLink;
            }
        }

        /// <summary>
        /// Null, empty or whitespace-only input leaves the previous text in place.
        /// </summary>
        public void SetBlockedMessage(string message)
        {
            if (!string.IsNullOrWhiteSpace(message))
            {
                BlockedMessageText.Text = message;
            }
        }

        public void ResetBlockedMessage()
        {
            BlockedMessageText.Text = LocalizationService.Instance.GetString(DefaultBlockedMessageKey);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Exit the application
            Application.Current.Shutdown();
        }

        /// <summary>
        /// If opening fails, the localized general error shows the exception message, followed by
        /// the link on its own line.
        /// </summary>
        private void UpdateNowButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Open the download link in the default browser
                Process.Start(new ProcessStartInfo
                {
                    FileName = _downloadLink,
                    UseShellExecute = true
                });

                Console.WriteLine($"Opening download link: {_downloadLink}");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Failed to open download link: {ex.Message}");
                MessageBox.Show(
                    string.Format(LocalizationService.Instance.GetString("GeneralErrorMessage"), ex.Message) + Environment.NewLine + _downloadLink,
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
    }
}
