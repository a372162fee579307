using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using torvetec.Models;
using torvetec.Services;
using CaltaTro.Models;

namespace torvetec.UserControls.ResultsUC
{
    public partial class DriversListUserControl : UserControl
    {
        // Data collections
        private ObservableCollection<SelectableDriverInfo> _allDrivers;
        private ObservableCollection<SelectableDriverInfo> _filteredDrivers;
        private ObservableCollection<SelectableDriverInfo> _displayedDrivers;

        // Drivers per page
        private const int ItemsPerPage = 9;

        // Page button controls
        private List<Button> _pageButtons;

        // Search state
        private bool _isSearchActive = false;

        // Properties to return selected driver information 
        public List<CaltaTro.Models.DriverInfo> SelectedDrivers
        {
            get
            {
                return SelectionStateManager.Instance.GetSelectedDrivers(
                    _allDrivers?.Select(driver => driver.DriverInfo).ToList());
            }
        }

        // Properties
        private int _currentPage = 1;
        private int _totalPages = 1;
        private string _searchText = string.Empty;

        public DriversListUserControl()
        {
            InitializeComponent();

            // Initialize collections
            _allDrivers = new ObservableCollection<SelectableDriverInfo>();
            _filteredDrivers = new ObservableCollection<SelectableDriverInfo>();
            _displayedDrivers = new ObservableCollection<SelectableDriverInfo>();

            // Bind data grid to displayed drivers collection
            DriversDataGrid.ItemsSource = _displayedDrivers;

            // Initialize page buttons list for easier handling
            _pageButtons = new List<Button> { Page1Button, Page2Button, Page3Button, Page4Button, Page5Button };
        }

        // Call this method to load driver data
        public void LoadDrivers(List<CaltaTro.Models.DriverInfo> drivers)
        {
            _allDrivers.Clear();

            foreach (var driver in drivers)
            {
                // Get saved selection state
                bool isSelected = SelectionStateManager.Instance.GetDriverSelection(driver);
                var selectableDriver = new SelectableDriverInfo(driver, isSelected);

                // Subscribe to property changes
                selectableDriver.PropertyChanged += SelectableDriver_PropertyChanged;

                _allDrivers.Add(selectableDriver);
            }

            // Apply any active filter
            ApplyFilter();

            // Set to first page when loading new data
            GoToPage(1);

            // Update the driver count text
            UpdateDriverCountText();

            // Update selected count
            UpdateSelectedCountText();
        }

        private void ApplyFilter()
        {
            _filteredDrivers.Clear();

            // Null safety check
            if (_allDrivers == null)
            {
                UpdateTotalPages();
                UpdateNoResultsVisibility();
                return;
            }

            // Filter drivers based on search text
            IEnumerable<SelectableDriverInfo> filteredItems;

            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // Filter by name containing the search text
                filteredItems = _allDrivers.Where(driver =>
                    driver.Name.ToLower().Contains(_searchText.ToLower()));
            }
            else
            {
                // No filtering
                filteredItems = _allDrivers;
            }

            // Add filtered items
            foreach (var driver in filteredItems)
            {
                _filteredDrivers.Add(driver);
            }

            // Update total pages based on filtered items
            UpdateTotalPages();
            UpdateNoResultsVisibility();
        }

        private void UpdateTotalPages()
        {
            _totalPages = (int)Math.Ceiling(_filteredDrivers.Count / (double)ItemsPerPage);
            if (_totalPages == 0) _totalPages = 1; // At least one page even if empty
        }

        private void UpdateNoResultsVisibility()
        {
            bool hasResults = _filteredDrivers != null && _filteredDrivers.Count > 0;
            bool hasSearch = !string.IsNullOrWhiteSpace(_searchText);

            // Show "No results" message only when search is active and no results found
            NoResultsMessage.Visibility = !hasResults && hasSearch ? Visibility.Visible : Visibility.Collapsed;

            // Hide driver grid when no results
            DriversDataGrid.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateClearButtonVisibility()
        {
            // Always show the clear button
            ClearSearchButton.Visibility = Visibility.Visible;
        }

        private void UpdateDriverCountText()
        {
            if (_allDrivers == null) return;

            // Get localized text for driver count
            string driversInstalledText = LocalizationService.Instance.GetString("DriversInstalledText");
            DriverCountText.Text = string.Format(driversInstalledText, _allDrivers.Count);
        }

        private void UpdateSelectedCountText()
        {
            if (_allDrivers == null)
            {
                SelectedCountText.Text = "0 drivers selected";
                return;
            }

            // Count selected drivers
            int selectedCount = _allDrivers.Count(driver => driver.IsSelected);

            // Update the text
            SelectedCountText.Text = $"{selectedCount} drivers selected";
        }

        private void GoToPage(int page)
        {
            // Validate page request
            if (page < 1 || page > _totalPages || _filteredDrivers == null)
                return;

            _currentPage = page;

            // Display items for the current page
            _displayedDrivers.Clear();

            int startIndex = (page - 1) * ItemsPerPage;
            int itemsToShow = Math.Min(ItemsPerPage, _filteredDrivers.Count - startIndex);

            for (int i = startIndex; i < startIndex + itemsToShow; i++)
            {
                _displayedDrivers.Add(_filteredDrivers[i]);
            }

            // Update pagination controls
            UpdatePaginationControls();
        }

        private void UpdatePaginationControls()
        {
            // Update First, Previous, Next, and Last button states
            FirstButton.IsEnabled = _currentPage > 1;
            PreviousButton.IsEnabled = _currentPage > 1;
            NextButton.IsEnabled = _currentPage < _totalPages;
            LastButton.IsEnabled = _currentPage < _totalPages;

            // Update current page text box
            CurrentPageTextBox.Text = _currentPage.ToString();

            // Update total pages display
            TotalPagesText.Text = $"of {_totalPages} pages";

            // Update page buttons
            UpdatePageButtons();
        }

        private void UpdatePageButtons()
        {
            // First, reset all page buttons
            foreach (var button in _pageButtons)
            {
                SetButtonDefaultStyle(button);
                button.Visibility = Visibility.Hidden;
                button.IsEnabled = false;
            }

            // Calculate the range of page buttons to display
            int startPage, endPage;
            CalculatePageRange(out startPage, out endPage);

            // Set up visible page buttons
            for (int i = 0; i < Math.Min(5, (endPage - startPage + 1)); i++)
            {
                int pageNumber = startPage + i;
                var button = _pageButtons[i];

                button.Content = pageNumber.ToString();
                button.Tag = pageNumber;
                button.Visibility = Visibility.Visible;
                button.IsEnabled = pageNumber <= _totalPages;

                // Highlight current page
                if (pageNumber == _currentPage)
                {
                    SetButtonSelectedStyle(button);
                }
                else
                {
                    SetButtonDefaultStyle(button);
                }
            }
        }

        private void CalculatePageRange(out int startPage, out int endPage)
        {
            int maxButtons = 5; // We have 5 page buttons

            if (_totalPages <= maxButtons)
            {
                // If total pages is less than or equal to max buttons, show all pages
                startPage = 1;
                endPage = _totalPages;
            }
            else
            {
                // Calculate start page to center the current page
                int half = maxButtons / 2;
                startPage = Math.Max(1, _currentPage - half);
                endPage = Math.Min(_totalPages, startPage + maxButtons - 1);

                // Adjust start page if we're near the end
                if (endPage - startPage + 1 < maxButtons)
                {
                    startPage = Math.Max(1, endPage - maxButtons + 1);
                }
            }
        }

        private void SetButtonDefaultStyle(Button button)
        {
            button.Background = Brushes.Transparent;
            button.BorderThickness = new Thickness(0);
            button.Foreground = (SolidColorBrush)FindResource("TextBrush");
        }

        private void SetButtonSelectedStyle(Button button)
        {
            button.Background = (SolidColorBrush)FindResource("PrimaryRedBrush");
            button.BorderThickness = new Thickness(0);
            button.BorderBrush = Brushes.Transparent;
            button.Foreground = Brushes.White;
        }

        // Button click event handlers
        private void FirstButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(1);
        }

        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_currentPage - 1);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_currentPage + 1);
        }

        private void LastButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_totalPages);
        }

        private void PageButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button button && int.TryParse(button.Tag.ToString(), out int pageNumber))
            {
                if (pageNumber > 0)
                {
                    GoToPage(pageNumber);
                }
            }
        }

        private void CurrentPageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Try to parse what's in the "Go to" text box
                if (int.TryParse(CurrentPageTextBox.Text, out int page) && page > 0 && page <= _totalPages)
                {
                    GoToPage(page);
                }
                else
                {
                    // Reset to current page if invalid
                    CurrentPageTextBox.Text = _currentPage.ToString();
                }
            }
        }

        // Search event handlers
        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (SearchTextBox.Text == "Search driver name")
            {
                SearchTextBox.Text = "";
                SearchTextBox.Foreground = new SolidColorBrush(Colors.Black);
            }
            _isSearchActive = true;
            UpdateClearButtonVisibility();
        }

        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(SearchTextBox.Text))
            {
                SearchTextBox.Text = "Search driver name";
                SearchTextBox.Foreground = new SolidColorBrush(Color.FromRgb(153, 153, 153));
                _isSearchActive = false;

                // Clear search when placeholder is shown
                _searchText = string.Empty;
                ApplyFilter();
                GoToPage(1);
            }
            UpdateClearButtonVisibility();
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Don't process changes if it's the placeholder text
            if (!_isSearchActive && SearchTextBox.Text == "Search driver name")
                return;

            _searchText = SearchTextBox.Text;
            UpdateClearButtonVisibility();

            // Apply filter if search is active
            if (_isSearchActive)
            {
                ApplyFilter();
                GoToPage(1); // Reset to first page when searching
            }
        }

        private void ClearSearchButton_Click(object sender, RoutedEventArgs e)
        {
            SearchTextBox.Text = "Search driver name";
            SearchTextBox.Foreground = new SolidColorBrush(Color.FromRgb(153, 153, 153));
            _isSearchActive = false;
            _searchText = string.Empty;
            ApplyFilter();
            GoToPage(1);
            UpdateClearButtonVisibility();
        }

        private void SendResultCheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void SendResultCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is SelectableDriverInfo driver)
            {
                driver.IsSelected = true;
                SelectionStateManager.Instance.SetDriverSelection(driver.DriverInfo, true);
                UpdateSelectedCountText();
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is SelectableDriverInfo driver)
            {
                driver.IsSelected = false;
                SelectionStateManager.Instance.SetDriverSelection(driver.DriverInfo, false);
                UpdateSelectedCountText();
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Prevent the click from propagating to the DataGrid
            e.Handled = true;
        }

        private void SelectableDriver_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectableDriverInfo.IsSelected))
            {
                if (sender is SelectableDriverInfo driver)
                {
                    SelectionStateManager.Instance.SetDriverSelection(driver.DriverInfo, driver.IsSelected);
                    UpdateSelectedCountText();
                }
            }
        }
    }
}
