/*
 * Confirmation overlay for leaving the app. Show and Hide keep the IsVisible flag in step with
 * Visibility. Each button raises its event first and then hides the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace torvetec.UserControls
{
    public partial class ExitConfirmationUserControl : UserControl
    {
        public event EventHandler? YesClicked;
        public event EventHandler? NoClicked;

        /// <summary>
        /// This control's own shown state, changed only by Show and Hide.
        /// </summary>
        public bool IsVisible { get; private set; }

        public ExitConfirmationUserControl()
        {
            InitializeComponent();
            IsVisible = false;
        }

        public void Show()
        {
            IsVisible = true;
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            IsVisible = false;
            Visibility = Visibility.Collapsed;
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            YesClicked?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            NoClicked?.Invoke(this, EventArgs.Empty);
            Hide();
        }
    }
}
