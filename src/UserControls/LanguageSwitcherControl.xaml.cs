/*
 * Combo box that lists the cultures offered by the localization service and preselects the current
 * one. Picking another culture switches the application to it.
 */
using torvetec.Services;
using System.Windows.Controls;

namespace torvetec.UserControls
{
    /// <summary>
    /// Interaction logic for LanguageSwitcherControl.xaml
    /// </summary>
    public partial class LanguageSwitcherControl : UserControl
    {
        public LanguageSwitcherControl()
        {
            InitializeComponent();
            LoadLanguages();
        }

        private void LoadLanguages()
        {
            LanguageComboBox.ItemsSource = LocalizationService.Instance.AvailableCultures;
            LanguageComboBox.SelectedItem = LocalizationService.Instance.CurrentCulture;
        }

        private void LanguageComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only CultureInfo items are applied, and the culture's Name is passed as the code;
            // other selections are ignored.
            if (LanguageComboBox.SelectedItem is System.Globalization.CultureInfo culture)
            {
                LocalizationService.Instance.ChangeCulture(culture.Name);
            }
        }
    }
}
