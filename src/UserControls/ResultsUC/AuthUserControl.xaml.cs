/*
 * Shows an access-code prompt that reports its outcome only through events: TokenSubmitted carries
 * the trimmed code, Cancelled is raised by both the cancel and close buttons, and
 * EmptyAccessCodeError is raised when nothing real was typed. The text box shows a localized
 * placeholder in grey. _isPlaceholderActive records whether the box holds that placeholder rather
 * than user input, so a code equal to the placeholder text is never sent. Show resets the box
 * before focusing it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using torvetec.Services;

namespace torvetec.UserControls.ResultsUC
{
    /// <summary>
    /// Interaction logic for AuthUserControl.xaml
    /// </summary>
    public partial class AuthUserControl : UserControl
    {
        public event EventHandler<string> TokenSubmitted;
        public event EventHandler Cancelled;
        public event EventHandler EmptyAccessCodeError;

        /// <summary>
        /// Set by Show and Hide, together with the control's Visibility.
        /// </summary>
        public bool IsVisible { get; private set; }
        /// <summary>
        /// Starts true because Reset puts the placeholder in the box. The focus handlers flip it as
        /// the placeholder is removed or restored.
        /// </summary>
        private bool _isPlaceholderActive = true;

        public AuthUserControl()
        {
            InitializeComponent();
            IsVisible = false;
        }

        public void Show()
        {
            // Reset comes first so the Focus call below triggers GotFocus, which clears the
            // placeholder for typing.
            Reset();
            IsVisible = true;
            Visibility = Visibility.Visible;
            AccessCodeTextBox?.Focus();
        }

        public void Hide()
        {
            IsVisible = false;
            Visibility = Visibility.Collapsed;
        }

        public void Reset()
        {
            if (AccessCodeTextBox != null)
            {
                var bindingExpression = AccessCodeTextBox.GetBindingExpression(TextBox.TextProperty);
                if (bindingExpression != null)
                {
                    // Clears any validation error left on the Text binding, so a reopened prompt
                    // shows no error state.
                    System.Windows.Controls.Validation.ClearInvalid(bindingExpression);
                }

                AccessCodeTextBox.Text = LocalizationService.Instance.GetString("AccessCodePlaceholder");
                AccessCodeTextBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#717171"));
                AccessCodeTextBox.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CCCCCC"));
                AccessCodeTextBox.BorderThickness = new Thickness(1);
                _isPlaceholderActive = true;
            }
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only input or the placeholder raises EmptyAccessCodeError and leaves the
            // prompt open. A valid code is sent first, then the prompt hides.
            if (!string.IsNullOrWhiteSpace(AccessCodeTextBox.Text) && !_isPlaceholderActive)
            {
                TokenSubmitted?.Invoke(this, AccessCodeTextBox.Text.Trim());
                Hide();
            }
            else
            {
                EmptyAccessCodeError?.Invoke(this, EventArgs.Empty);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void AccessCodeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_isPlaceholderActive)
            {
                // This clear raises TextChanged with an empty box, but the flag is still true at
                // that moment, so TextChanged leaves the box alone.
                AccessCodeTextBox.Text = "";
                AccessCodeTextBox.Foreground = new SolidColorBrush(Colors.Black);
                _isPlaceholderActive = false;
            }
        }

        private void AccessCodeTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving a box that holds only spaces also brings back the placeholder, dropping the
            // spaces.
            if (string.IsNullOrWhiteSpace(AccessCodeTextBox.Text))
            {
                AccessCodeTextBox.Text = LocalizationService.Instance.GetString("AccessCodePlaceholder");
                AccessCodeTextBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#717171"));
                _isPlaceholderActive = true;
            }
        }

        private void AccessCodeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // While the user is typing, an emptied field stays empty; the placeholder returns on LostFocus
            if (!_isPlaceholderActive && string.IsNullOrEmpty(AccessCodeTextBox.Text) && !AccessCodeTextBox.IsFocused)
            {
                AccessCodeTextBox.Text = LocalizationService.Instance.GetString("AccessCodePlaceholder");
                AccessCodeTextBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#717171"));
                _isPlaceholderActive = true;
            }
        }

    }
}
