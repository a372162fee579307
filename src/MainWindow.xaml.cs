/*
 * Hosts the app's single window and swaps user controls inside MainContent. The user moves from a
 * startup version check through language choice, terms, scanning and results. From there the
 * selected results are either sent after an access-code dialog or saved as CSV. The window draws
 * its own frame, so mouse moves near the edges record a resize direction, and a left click turns
 * that direction into a system size command sent to the window handle. Close requests are
 * cancelled and routed through a confirmation overlay. The scan result kept in _scannedData is
 * shared by the results view, the CSV export and the submission path, which reads it after the
 * token arrives.
 */
using Microsoft.Win32;
using torvetec.Configuration;
using torvetec.Services;
using torvetec.Services.Scanning;
using torvetec.UserControls;
using torvetec.UserControls.ResultsUC;
using CaltaTro.Interfaces;
using CaltaTro.Models;
using CaltaTro.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace torvetec
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each screen control is created once in LoadControls and the same instance is reused
        /// every time that screen is shown.
        /// </summary>
        private LanguageSelectUserControl _languageSelectControl;
        private TermsOfUseUserControl _termsOfUseControl;
        private VersionBlockedUserControl _versionBlockedControl;
        private StartScanUserControl _startScanUserControl;
        private ScanningUserControl _scanningUserControl;
        private ResultsUserControl _resultsUserControl;
        /// <summary>
        /// Latest scan result. It stays null until the first scan finishes, and it receives the
        /// access token just before submission.
        /// </summary>
        private ScanData _scannedData;
        private ScanningService _scanningService;
        private IDeliverInfoService _deliverInfoService;
        private VersionValidationService _versionValidationService;

        /// <summary>
        /// Both backend services share this base URL. The frontend URL is only handed to the
        /// success notification.
        /// </summary>
        private string _backendBaseUrl = AppConfiguration.BackendBaseUrl;
        private string _frontendUrl = AppConfiguration.FrontendUrl;

        /// <summary>
        /// Width, in device-independent pixels, of the edge band where the pointer turns into a
        /// resize cursor.
        /// </summary>
        private const int RESIZE_BORDER_SIZE = 5;
        /// <summary>
        /// Set on mouse moves and read by Window_MouseDown, so a click acts on the edge the pointer
        /// was last over.
        /// </summary>
        private ResizeDirection _currentResizeDirection;

        /// <summary>
        /// Resizing sends WM_SYSCOMMAND with SC_SIZE plus an edge offset, from 1 for left to 8 for
        /// bottom-right, to start a system sizing operation from that edge.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_SIZE = 0xF000;
        private const int SC_SIZE_LEFT = 0xF001;
        private const int SC_SIZE_RIGHT = 0xF002;
        private const int SC_SIZE_TOP = 0xF003;
        private const int SC_SIZE_TOPLEFT = 0xF004;
        private const int SC_SIZE_TOPRIGHT = 0xF005;
        private const int SC_SIZE_BOTTOM = 0xF006;
        private const int SC_SIZE_BOTTOMLEFT = 0xF007;
        private const int SC_SIZE_BOTTOMRIGHT = 0xF008;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern nint SendMessage(nint hWnd, int Msg, nint wParam, nint lParam);

        /// <summary>
        /// The edge or corner under the pointer. None means the pointer is away from every edge
        /// band.
        /// </summary>
        private enum ResizeDirection
        {
            None,
            Left,
            Right,
            Top,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        /// <summary>
        /// Controls and their handlers are set up before the services. The version check waits for
        /// Loaded, and only after it finishes does MainContent get its first screen.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            VersionTextBlock.Text = "v " + VersionInfo.CurrentVersion;
            LoadControls();

            MouseMove += Window_MouseMove;
            MouseLeave += (s, ev) => Cursor = Cursors.Arrow;
            MouseDown += Window_MouseDown;

            _scanningService = new ScanningService();
            _deliverInfoService = new CloudService(_backendBaseUrl);
            _versionValidationService = new VersionValidationService(_backendBaseUrl);

            Loaded += async (s, e) => await ValidateVersionAtStartup();
        }

        /// <summary>
        /// Wires the screen sequence: language choice leads to terms, accepted terms lead to the
        /// start screen, and results events lead to rescan, send or CSV export. The auth and exit
        /// dialogs are XAML overlays that only need their events hooked.
        /// </summary>
        private void LoadControls()
        {
            _languageSelectControl = new LanguageSelectUserControl();
            _languageSelectControl.LanguageSelected += OnLanguageSelected;

            _termsOfUseControl = new TermsOfUseUserControl();
            _termsOfUseControl.TermsAccepted += OnTermsAccepted;

            _versionBlockedControl = new VersionBlockedUserControl();
            _versionBlockedControl.ExitRequested += (s, e) => Application.Current.Shutdown();

            _startScanUserControl = new StartScanUserControl();
            _startScanUserControl.ScanStarted += OnStartScan;

            _scanningUserControl = new ScanningUserControl();

            _resultsUserControl = new ResultsUserControl();
            // A rescan reuses the start handler, and the bool it passes is ignored there.
            _resultsUserControl.RescanRequested += (s, e) => OnStartScan(s, true);
            _resultsUserControl.SendResultsRequested += OnSendResultsRequested;
            _resultsUserControl.DownloadCsvRequested += OnDownloadCsvRequested;

            AuthDialog.TokenSubmitted += OnTokenSubmitted;
            AuthDialog.Cancelled += (s, e) => HideAuthDialog();
            // An empty access code only shows an error notification; the dialog is not hidden
            // here.
            AuthDialog.EmptyAccessCodeError += (s, e) => SendResultNotification.ShowEmptyBoxError();

            ExitDialog.YesClicked += (s, e) => Application.Current.Shutdown();
            ExitDialog.NoClicked += (s, e) => HideExitDialog();
        }

        /// <summary>
        /// Maps the pointer position to a resize direction and cursor. Left and right bands are
        /// tested first, then top and bottom, and corners are where two bands meet. For example, in
        /// an 800x600 window, (2, 3) gives TopLeft, (798, 300) gives Right, and (400, 597) gives
        /// Bottom because 597 &gt; 600 - 5.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // A maximized window is not resized by its edges, so only the cursor is reset and the
            // stored direction keeps its last value. Window_MouseDown rejects any state other than
            // Normal.
            if (WindowState == WindowState.Maximized)
            {
                Cursor = Cursors.Arrow;
                return;
            }

            Point position = e.GetPosition(this);
            double width = ActualWidth;
            double height = ActualHeight;

            if (position.X < RESIZE_BORDER_SIZE)
            {
                if (position.Y < RESIZE_BORDER_SIZE)
                {
                    Cursor = Cursors.SizeNWSE;
                    _currentResizeDirection = ResizeDirection.TopLeft;
                }
                else if (position.Y > height - RESIZE_BORDER_SIZE)
                {
                    Cursor = Cursors.SizeNESW;
                    _currentResizeDirection = ResizeDirection.BottomLeft;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    _currentResizeDirection = ResizeDirection.Left;
                }
            }
            else if (position.X > width - RESIZE_BORDER_SIZE)
            {
                if (position.Y < RESIZE_BORDER_SIZE)
                {
                    Cursor = Cursors.SizeNESW;
                    _currentResizeDirection = ResizeDirection.TopRight;
                }
                else if (position.Y > height - RESIZE_BORDER_SIZE)
                {
                    Cursor = Cursors.SizeNWSE;
                    _currentResizeDirection = ResizeDirection.BottomRight;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    _currentResizeDirection = ResizeDirection.Right;
                }
            }
            else if (position.Y < RESIZE_BORDER_SIZE && !IsPositionInTitleBar(position))
            {
                Cursor = Cursors.SizeNS;
                _currentResizeDirection = ResizeDirection.Top;
            }
            else if (position.Y > height - RESIZE_BORDER_SIZE)
            {
                Cursor = Cursors.SizeNS;
                _currentResizeDirection = ResizeDirection.Bottom;
            }
            else
            {
                Cursor = Cursors.Arrow;
                _currentResizeDirection = ResizeDirection.None;
            }
        }

        /// <summary>
        /// The title bar is the strip from the bottom of the top resize band down to Y = 40.
        /// </summary>
        private bool IsPositionInTitleBar(Point position)
        {
            return position.Y >= RESIZE_BORDER_SIZE && position.Y <= 40;
        }

        /// <summary>
        /// Turns a left click on an edge into a system sizing operation, using the direction saved
        /// by the last mouse move. It does nothing for other buttons, for the interior, or for a
        /// maximized or minimized window.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left ||
                _currentResizeDirection == ResizeDirection.None ||
                WindowState != WindowState.Normal)
            {
                return;
            }

            // If the click lands in the title-bar strip, a top-side direction left over from an
            // earlier move is ignored, and the event is left unhandled.
            if (IsPositionInTitleBar(e.GetPosition(this)) &&
                (_currentResizeDirection == ResizeDirection.Top ||
                 _currentResizeDirection == ResizeDirection.TopLeft ||
                 _currentResizeDirection == ResizeDirection.TopRight))
            {
                return;
            }

            // SC_SIZE is only the starting value; every direction other than None replaces it
            // below.
            int command = SC_SIZE;
            switch (_currentResizeDirection)
            {
                case ResizeDirection.Left:
                    command = SC_SIZE_LEFT;
                    break;
                case ResizeDirection.Right:
                    command = SC_SIZE_RIGHT;
                    break;
                case ResizeDirection.Top:
                    command = SC_SIZE_TOP;
                    break;
                case ResizeDirection.Bottom:
                    command = SC_SIZE_BOTTOM;
                    break;
                case ResizeDirection.TopLeft:
                    command = SC_SIZE_TOPLEFT;
                    break;
                case ResizeDirection.TopRight:
                    command = SC_SIZE_TOPRIGHT;
                    break;
                case ResizeDirection.BottomLeft:
                    command = SC_SIZE_BOTTOMLEFT;
                    break;
                case ResizeDirection.BottomRight:
                    command = SC_SIZE_BOTTOMRIGHT;
                    break;
            }

            SendMessage(new WindowInteropHelper(this).Handle, WM_SYSCOMMAND, command, IntPtr.Zero);
            // Marking the event handled keeps it from reaching later mouse handlers once sizing
            // has started.
            e.Handled = true;
        }

        /// <summary>
        /// The language control has already applied the chosen code, so only the screen changes
        /// here.
        /// </summary>
        private void OnLanguageSelected(object sender, string languageCode)
        {
            MainContent.Content = _termsOfUseControl;
        }

        /// <summary>
        /// Declining calls Close, which OnClosing cancels and replaces with the exit confirmation.
        /// </summary>
        private void OnTermsAccepted(object sender, bool accepted)
        {
            if (accepted)
            {
                MainContent.Content = _startScanUserControl;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Picks the first screen: language selection when the version is supported, otherwise the
        /// blocked screen with the download link and the default message. Any exception from the
        /// check falls back to language selection, so a failing check does not stop startup.
        /// </summary>
        private async Task ValidateVersionAtStartup()
        {
            try
            {
                if (await _versionValidationService.IsVersionSupportedAsync())
                {
                    MainContent.Content = _languageSelectControl;
                    return;
                }

                string downloadLink = _versionValidationService.GetDownloadLink();
                _versionBlockedControl.SetDownloadLink(downloadLink);
                _versionBlockedControl.ResetBlockedMessage();
                MainContent.Content = _versionBlockedControl;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error during version validation: " + ex.Message);
                MainContent.Content = _languageSelectControl;
            }
        }

        /// <summary>
        /// Clears earlier selections, shows progress while the scanning service runs, then loads
        /// applications, drivers and printers into the results view. Progress is created on the UI
        /// thread, so its callbacks update the progress control on that thread.
        /// </summary>
        private async void OnStartScan(object sender, bool e)
        {
            SelectionStateManager.Instance.ClearAllSelections();
            MainContent.Content = _scanningUserControl;

            var progress = new Progress<int>(percentage => _scanningUserControl.UpdateProgress(percentage));
            _scannedData = await _scanningService.ScanData(true, true, progress);

            _resultsUserControl.LoadScanData(_scannedData.Applications, _scannedData.Drivers, _scannedData.Printers);
            MainContent.Content = _resultsUserControl;
        }

        /// <summary>
        /// Submission needs at least one selected application. Otherwise an error is shown and the
        /// auth dialog stays hidden.
        /// </summary>
        private void OnSendResultsRequested(object sender, EventArgs e)
        {
            List<ApplicationInfo> applications = GetApplicationsForSubmission();
            if (applications == null || applications.Count == 0)
            {
                SendResultNotification.ShowAppSelectionError();
                return;
            }

            ShowAuthDialog();
        }

        /// <summary>
        /// Exports the selected applications to a CSV file the user chooses. The two checks give
        /// different messages: one when the scan found no applications at all, and one when none is
        /// selected.
        /// </summary>
        private void OnDownloadCsvRequested(object sender, EventArgs e)
        {
            if (_scannedData?.Applications == null || _scannedData.Applications.Count == 0)
            {
                string noApplicationsMessage = LocalizationService.Instance.GetString("DownloadCsvNoApplicationsMessage");
                SendResultNotification.ShowCustomErrorMessage(noApplicationsMessage);
                return;
            }

            List<ApplicationInfo> applications = GetApplicationsForSubmission();
            if (applications.Count == 0)
            {
                SendResultNotification.ShowAppSelectionError();
                return;
            }

            // The default file name carries a local timestamp in yyyyMMdd-HHmmss form.
            var saveFileDialog = new SaveFileDialog
            {
                Filter = LocalizationService.Instance.GetString("DownloadCsvFileFilter"),
                DefaultExt = ".csv",
                AddExtension = true,
                FileName = $"applications-{DateTime.Now:yyyyMMdd-HHmmss}.csv",
                Title = LocalizationService.Instance.GetString("DownloadCsvSaveDialogTitle")
            };

            // ShowDialog returns false or null on cancel, and either one ends the export without a
            // message.
            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            // A write failure, such as a denied path, is reported with the exception text inserted
            // into the localized error format.
            try
            {
                string csv = BuildApplicationsCsv(applications);
                File.WriteAllText(saveFileDialog.FileName, csv);
                string successMessage = LocalizationService.Instance.GetString("DownloadCsvSuccessMessage");
                SendResultNotification.ShowCustomSuccessMessage(successMessage);
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(LocalizationService.Instance.GetString("DownloadCsvErrorMessage"), ex.Message);
                SendResultNotification.ShowCustomErrorMessage(errorMessage);
            }
        }

        /// <summary>
        /// Writes a header row and then one name,version row per application. A null entry or null
        /// field becomes an empty field, so a null application yields a row holding just a comma.
        /// </summary>
        private static string BuildApplicationsCsv(List<ApplicationInfo> applications)
        {
            var builder = new StringBuilder();
            builder.AppendLine("Application Name,Application Version");

            foreach (ApplicationInfo application in applications)
            {
                string name = EscapeCsvField(application?.Name ?? string.Empty);
                string version = EscapeCsvField(application?.Version ?? string.Empty);
                builder.AppendLine($"{name},{version}");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Never returns null, so callers can test Count directly.
        /// </summary>
        private List<ApplicationInfo> GetApplicationsForSubmission()
        {
            return _resultsUserControl.GetSelectedApplications() ?? new List<ApplicationInfo>();
        }

        /// <summary>
        /// Quotes a field in the usual CSV way: inner quotes are doubled, and the field is wrapped
        /// in quotes when it holds a comma, quote or line break. For example, Foo, "Pro" becomes
        /// "Foo, ""Pro""".
        /// </summary>
        private static string EscapeCsvField(string value)
        {
            string escaped = value.Replace("\"", "\"\"");
            bool needsQuotes = escaped.Contains(',') || escaped.Contains('"') ||
                               escaped.Contains('\n') || escaped.Contains('\r');
            return needsQuotes ? "\"" + escaped + "\"" : escaped;
        }

        private void ShowAuthDialog()
        {
            // Reset clears the previous entry before the dialog and its overlay appear.
            AuthDialog.Reset();
            AuthDialog.Visibility = Visibility.Visible;
            AuthDialogOverlay.Visibility = Visibility.Visible;
        }

        private void HideAuthDialog()
        {
            AuthDialog.Visibility = Visibility.Collapsed;
            AuthDialogOverlay.Visibility = Visibility.Collapsed;
        }

        private void ShowExitDialog()
        {
            ExitDialog.Show();
            ExitDialogOverlay.Visibility = Visibility.Visible;
        }

        private void HideExitDialog()
        {
            ExitDialog.Hide();
            ExitDialogOverlay.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The token is stored on the current scan result and then copied into the payload that
        /// SendScanData builds.
        /// </summary>
        private async void OnTokenSubmitted(object sender, string token)
        {
            HideAuthDialog();
            _scannedData.ScanToken = token;
            await SendScanData();
        }

        /// <summary>
        /// Runs a second version check meant for submission, then sends the selected items with the
        /// token. A failed check shows the blocked screen, with a localized message when the
        /// service gives a key and the default message otherwise. Each delivery result maps to its
        /// own notification. Failed, any unlisted value and any exception all show the generic
        /// error.
        /// </summary>
        private async Task SendScanData()
        {
            try
            {
                if (!await _versionValidationService.IsVersionSupportedForSubmissionAsync())
                {
                    Console.WriteLine("Version validation failed before submission - showing version blocked dialog");
                    string downloadLink = _versionValidationService.GetDownloadLink();
                    _versionBlockedControl.SetDownloadLink(downloadLink);

                    string messageKey = _versionValidationService.GetSubmissionBlockedMessageKey();
                    if (!string.IsNullOrWhiteSpace(messageKey))
                    {
                        _versionBlockedControl.SetBlockedMessage(LocalizationService.Instance.GetString(messageKey));
                    }
                    else
                    {
                        _versionBlockedControl.ResetBlockedMessage();
                    }

                    MainContent.Content = _versionBlockedControl;
                    return;
                }

                // The payload is a new ScanData carrying only the current selections, not the full
                // scan result.
                var dataToSend = new ScanData
                {
                    ScanToken = _scannedData.ScanToken,
                    Applications = GetApplicationsForSubmission(),
                    Drivers = _resultsUserControl.GetSelectedDrivers(),
                    Printers = _resultsUserControl.GetSelectedPrinters()
                };

                DeliveryResult result = await _deliverInfoService.SendDataAsync(dataToSend);
                switch (result)
                {
                    case DeliveryResult.Success:
                        SendResultNotification.ShowSuccess(_frontendUrl);
                        break;
                    case DeliveryResult.AlreadyGenerating:
                        SendResultNotification.ShowAlreadyGeneratingError();
                        break;
                    case DeliveryResult.ServerUnavailable:
                        SendResultNotification.ShowServerUnavailableError();
                        break;
                    case DeliveryResult.ServerTimeout:
                        SendResultNotification.ShowServerTimeoutError();
                        break;
                    case DeliveryResult.InvalidRequest:
                        SendResultNotification.ShowInvalidRequestError();
                        break;
                    case DeliveryResult.InvalidToken:
                        SendResultNotification.ShowInvalidTokenError();
                        break;
                    case DeliveryResult.EmailNotVerified:
                        SendResultNotification.ShowEmailNotVerifiedError();
                        break;
                    case DeliveryResult.Failed:
                    default:
                        SendResultNotification.ShowError();
                        break;
                }
            }
            catch (Exception)
            {
                SendResultNotification.ShowError();
            }
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // A double click toggles maximize; any other click starts a window drag.
                WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
                return;
            }

            DragMove();
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            ShowExitDialog();
        }

        /// <summary>
        /// Every close request is cancelled here and shown as the confirmation dialog instead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            ShowExitDialog();
        }
    }
}
