/*
 * Screen where the user picks a language. Done applies the chosen culture through the localization
 * service and then raises LanguageSelected. Cancel shuts the application down.
 */
using torvetec.Services;
using System;
using System.Windows;
using System.Windows.Controls;

namespace torvetec.UserControls
{
    public partial class LanguageSelectUserControl : UserControl
    {
        public LanguageSelectUserControl()
        {
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            // English is used when nothing is selected or the selected item's Tag is not a string.
            string selectedCultureCode = "en";

            if (LanguageComboBox.SelectedItem is ComboBoxItem selectedItem &&
                selectedItem.Tag is string tagValue)
            {
                selectedCultureCode = tagValue;
            }

            // The culture changes before the event is raised, so handlers already run under the
            // new language.
            LocalizationService.Instance.ChangeCulture(selectedCultureCode);

            LanguageSelected?.Invoke(this, selectedCultureCode);
        }

        public event EventHandler<string>? LanguageSelected;
    }
}
