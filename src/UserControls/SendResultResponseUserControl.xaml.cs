/*
 * Shows the outcome of a send as a panel with a green check or red cross icon and one of three
 * message areas: a success panel with a dashboard link, a fixed error text, or a single text line
 * used for custom and localized messages. Each public Show method sets the icon, makes one of the
 * three areas visible and collapses the other two, then calls Show. Show and Hide keep IsVisible
 * in step with Visibility, and Hide raises Closed. The dashboard link opens whatever URL the last
 * ShowSuccess call stored.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using torvetec.Services;

namespace torvetec.UserControls
{
    public partial class SendResultResponseUserControl : UserControl
    {
        /// <summary>
        /// Set only by ShowSuccess and stays null until that runs; the link click handler reads it.
        /// </summary>
        private string _dashboardUrl;

        /// <summary>
        /// Changed only by Show and Hide, so callers can check whether the panel is up without
        /// reading Visibility.
        /// </summary>
        public bool IsVisible { get; private set; }
        /// <summary>
        /// Raised by every Hide call, whether it comes from the close button or from code.
        /// </summary>
        public event EventHandler Closed;

        public SendResultResponseUserControl()
        {
            InitializeComponent();
            IsVisible = false;
            // Hidden rather than Collapsed, so the control keeps its layout space while it is not
            // shown.
            Visibility = Visibility.Hidden;
        }

        private void SetSuccessIcon()
        {
            StatusIcon.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0x4C, 0xAF, 0x50));
            IconText.Text = "✓";
            IconText.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
        }

        private void SetErrorIcon()
        {
            StatusIcon.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0xF4, 0x43, 0x36));
            IconText.Text = "✕";
            IconText.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
        }

        private void ShowInlineErrorMessage(string message)
        {
            ShowInlineMessage(message, false);
        }

        /// <summary>
        /// The message always goes into the access-code text line, even for success; isSuccess
        /// changes only the icon, and the success panel and fixed error text are collapsed.
        /// </summary>
        private void ShowInlineMessage(string message, bool isSuccess)
        {
            if (isSuccess)
            {
                SetSuccessIcon();
            }
            else
            {
                SetErrorIcon();
            }
            AccessCodeErrorMessageText.Text = message;
            SuccessMessagePanel.Visibility = Visibility.Collapsed;
            ErrorMessageText.Visibility = Visibility.Collapsed;
            AccessCodeErrorMessageText.Visibility = Visibility.Visible;
            Show();
        }

        /// <summary>
        /// The URL is stored as given, without any check, and used only when the dashboard link is
        /// clicked.
        /// </summary>
        public void ShowSuccess(string dashboardUrl)
        {
            _dashboardUrl = dashboardUrl;
            SetSuccessIcon();
            SuccessMessagePanel.Visibility = Visibility.Visible;
            ErrorMessageText.Visibility = Visibility.Collapsed;
            AccessCodeErrorMessageText.Visibility = Visibility.Collapsed;
            Show();
        }

        /// <summary>
        /// Takes no message because it shows the fixed error text defined in the markup.
        /// </summary>
        public void ShowError()
        {
            SetErrorIcon();
            SuccessMessagePanel.Visibility = Visibility.Collapsed;
            ErrorMessageText.Visibility = Visibility.Visible;
            AccessCodeErrorMessageText.Visibility = Visibility.Collapsed;
            Show();
        }

        public void ShowCustomSuccessMessage(string message)
        {
            ShowInlineMessage(message, true);
        }

        public void ShowCustomErrorMessage(string message)
        {
            ShowInlineMessage(message, false);
        }

        /// <summary>
        /// Each of these error methods looks up one localization key at call time, so the text is
        /// in the language current at that moment.
        /// </summary>
        public void ShowEmptyBoxError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("AccessCodeRequired"));
        }

        public void ShowAppSelectionError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("SelectAtLeastOneAppError"));
        }

        public void ShowAlreadyGeneratingError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("AlreadyGeneratingError"));
        }

        public void ShowServerUnavailableError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("ServerUnavailableError"));
        }

        public void ShowServerTimeoutError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("ServerTimeoutError"));
        }

        public void ShowInvalidRequestError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("InvalidRequestError"));
        }

        public void ShowInvalidTokenError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("InvalidTokenError"));
        }

        public void ShowEmailNotVerifiedError()
        {
            ShowInlineErrorMessage(torvetec.Services.LocalizationService.Instance.GetString("EmailNotVerifiedError"));
        }

        private void Show()
        {
            IsVisible = true;
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Closed fires even if the panel was already hidden.
        /// </summary>
        public void Hide()
        {
            IsVisible = false;
            Visibility = Visibility.Hidden;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// UseShellExecute set to true lets the shell hand the URL to the default browser; if that
        /// throws, a localized error box is shown instead.
        /// </summary>
        private void WebDashboardLink_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Open the URL in the default browser
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = _dashboardUrl,
                    UseShellExecute = true
                };

                Process.Start(psi);
            }
            catch (Exception ex)
            {
                string title = LocalizationService.Instance.GetString("OpenDashboardErrorTitle");
                // The localized format string gets the exception message as its first argument,
                // {0}.
                string message = string.Format(
                    LocalizationService.Instance.GetString("OpenDashboardErrorMessage"),
                    ex.Message);

                MessageBox.Show(
                    message,
                    title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
    }
}
