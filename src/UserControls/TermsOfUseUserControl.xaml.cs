/*
 * Fills the terms panel with UI elements built by TermsOfUseService when the control loads, and
 * rebuilds them whenever LocalizationService reports a new CurrentCulture, so the terms follow the
 * selected language. The accept and decline buttons both raise TermsAccepted, with true and false
 * respectively.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using torvetec.Services;

namespace torvetec.UserControls
{
    /// <summary>
    /// Interaction logic for TermsOfUseUserControl.xaml
    /// </summary>
    public partial class TermsOfUseUserControl : UserControl
    {
        private readonly TermsOfUseService _termsService = new TermsOfUseService();

        // Event to notify parent when user makes a choice
        public event EventHandler<bool> TermsAccepted;

        public TermsOfUseUserControl()
        {
            InitializeComponent();
            this.Loaded += OnLoaded;

            // Subscribe to language changes
            LocalizationService.Instance.PropertyChanged += async (sender, args) =>
            {
                // Only a CurrentCulture change triggers a reload; changes to other properties are
                // ignored.
                if (args.PropertyName == nameof(LocalizationService.CurrentCulture))
                {
                    await LoadTermsOfUse();
                }
            };
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            await LoadTermsOfUse();
        }

        private async Task LoadTermsOfUse()
        {
            // Clearing first makes a reload after a language change replace the old elements
            // instead of adding to them.
            TermsContent.Children.Clear();
            var uiElements = await _termsService.GetTermsAsUIElementsAsync("json");
            foreach (var element in uiElements)
            {
                TermsContent.Children.Add(element);
            }
        }

        /// <summary>
        /// Parents tell accept from decline only by the bool argument, since both buttons raise the
        /// same event.
        /// </summary>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Notify that user accepted the terms
            TermsAccepted?.Invoke(this, true);
        }

        private void DeclineButton_Click(object sender, RoutedEventArgs e)
        {
            // Notify that user declined the terms
            TermsAccepted?.Invoke(this, false);
        }
    }
}
