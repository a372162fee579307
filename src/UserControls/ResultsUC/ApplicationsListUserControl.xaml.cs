/*
 * Shows a list of applications as a paged, searchable grid with a checkbox per row, and keeps each
 * row's checked state in the shared SelectionStateManager so a choice survives reloads and
 * searches. Data moves through three collections: LoadApplications fills the full list,
 * ApplyFilter copies the matches for the search text into the filtered list and recounts the
 * pages, and GoToPage copies one page of matches into the collection the DataGrid shows. GoToPage
 * checks the page number against the page count, so ApplyFilter has to run before it whenever the
 * list or the search text changes. Search uses a placeholder string inside the search box,
 * together with the _isSearchActive flag, to tell placeholder text apart from typed text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using torvetec.Models;
using torvetec.Services;
using CaltaTro.Models;

namespace torvetec.UserControls.ResultsUC
{
    public partial class ApplicationsListUserControl : UserControl
    {
        /// <summary>
        /// Every loaded row, whatever the search; the installed and selected counts are taken from
        /// this list.
        /// </summary>
        private ObservableCollection<SelectableApplicationInfo> _allApplications;
        /// <summary>
        /// The rows that match the current search, in load order; paging indexes into this list.
        /// </summary>
        private ObservableCollection<SelectableApplicationInfo> _filteredApplications;
        /// <summary>
        /// Only the current page of _filteredApplications; this is the DataGrid's ItemsSource, so
        /// changing it redraws the grid.
        /// </summary>
        private ObservableCollection<SelectableApplicationInfo> _displayedApplications;
        private const int ItemsPerPage = 9;

        private int _currentPage = 1;
        private int _totalPages = 1;
        private List<Button> _pageButtons;
        private string _searchText = string.Empty;
        private bool _isSearchActive = false;

        public List<ApplicationInfo> SelectedApplications
        {
            // Passes every loaded ApplicationInfo, including rows hidden by the search, and
            // returns whatever the selection manager picks from them.
            get { return SelectionStateManager.Instance.GetSelectedApplications(_allApplications?.Select(app => app.ApplicationInfo).ToList()); }
        }

        public ApplicationsListUserControl()
        {
            InitializeComponent();
            _allApplications = new ObservableCollection<SelectableApplicationInfo>();
            _filteredApplications = new ObservableCollection<SelectableApplicationInfo>();
            _displayedApplications = new ObservableCollection<SelectableApplicationInfo>();
            ApplicationsDataGrid.ItemsSource = _displayedApplications;
            // At most five page-number buttons are shown at once; CalculatePageRange picks which
            // pages they stand for.
            _pageButtons = new List<Button> { Page1Button, Page2Button, Page3Button, Page4Button, Page5Button };
        }

        public void LoadApplications(List<ApplicationInfo> applications)
        {
            _allApplications.Clear();
            foreach (var app in applications)
            {
                // The starting check state comes from the selection manager, so apps checked
                // before a reload stay checked.
                bool isSelected = SelectionStateManager.Instance.GetApplicationSelection(app);
                var selectableApp = new SelectableApplicationInfo(app, isSelected);
                selectableApp.PropertyChanged += SelectableApp_PropertyChanged;
                _allApplications.Add(selectableApp);
            }
            // ApplyFilter must run before GoToPage(1), because GoToPage rejects any page above
            // _totalPages, which ApplyFilter sets.
            ApplyFilter();
            GoToPage(1);
            UpdateAppCountText();
            UpdateSelectedCountText();
        }

        private void ApplyFilter()
        {
            _filteredApplications.Clear();

            if (_allApplications == null)
            {
                UpdateTotalPages();
                UpdateNoResultsVisibility();
                return;
            }

            IEnumerable<SelectableApplicationInfo> filtered;

            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // Matching is a case-insensitive substring test on Name: "code" matches "VS Code".
                filtered = _allApplications.Where(app =>
                    app.Name.ToLower().Contains(_searchText.ToLower()));
            }
            else
            {
                filtered = _allApplications;
            }

            foreach (var app in filtered)
            {
                _filteredApplications.Add(app);
            }

            UpdateTotalPages();
            UpdateNoResultsVisibility();
        }

        private void UpdateTotalPages()
        {
            // Ceiling division: 19 matches give (19 + 8) / 9 = 3 pages. No matches give 0, which
            // is raised to 1 so that page 1 stays a valid target.
            _totalPages = (_filteredApplications.Count + ItemsPerPage - 1) / ItemsPerPage;
            if (_totalPages == 0)
            {
                _totalPages = 1;
            }
        }

        private void UpdateNoResultsVisibility()
        {
            bool hasResults = _filteredApplications != null && _filteredApplications.Count > 0;
            bool isSearching = !string.IsNullOrWhiteSpace(_searchText);

            // The no-results message appears only while searching. An empty list with no search
            // hides both the message and the grid.
            NoResultsMessage.Visibility = !hasResults && isSearching ? Visibility.Visible : Visibility.Collapsed;
            ApplicationsDataGrid.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateClearButtonVisibility()
        {
            // Always show the clear button now that TextBox always contains something
            ClearSearchButton.Visibility = Visibility.Visible;
        }

        private void UpdateAppCountText()
        {
            if (_allApplications == null) return;

            string appsInstalledText = LocalizationService.Instance.GetString("AppsInstalledText");
            // The localized string is a format string, and the total count of loaded apps fills
            // its argument.
            AppCountText.Text = string.Format(appsInstalledText, _allApplications.Count);
        }

        private void UpdateSelectedCountText()
        {
            if (_allApplications == null)
            {
                SelectedCountText.Text = "0 apps selected";
                return;
            }

            // Counts checked rows across all loaded apps, not just the filtered or displayed ones.
            int selectedCount = _allApplications.Count(app => app.IsSelected);
            SelectedCountText.Text = $"{selectedCount} apps selected";
        }

        private void GoToPage(int page)
        {
            // Out-of-range requests do nothing, so Previous on page 1 or Next on the last page are
            // harmless.
            if (page < 1 || page > _totalPages || _filteredApplications == null)
                return;

            _currentPage = page;
            _displayedApplications.Clear();

            int startIndex = (page - 1) * ItemsPerPage;
            // Trims the last page: with 19 matches, page 3 starts at index 18 and shows Min(9, 1)
            // = 1 item. With no matches, page 1 shows 0 items.
            int itemCount = Math.Min(ItemsPerPage, _filteredApplications.Count - startIndex);

            for (int i = startIndex; i < startIndex + itemCount; i++)
            {
                _displayedApplications.Add(_filteredApplications[i]);
            }

            UpdatePaginationControls();
        }

        private void UpdatePaginationControls()
        {
            FirstButton.IsEnabled = _currentPage > 1;
            PreviousButton.IsEnabled = _currentPage > 1;
            NextButton.IsEnabled = _currentPage < _totalPages;
            LastButton.IsEnabled = _currentPage < _totalPages;

            CurrentPageTextBox.Text = _currentPage.ToString();
            TotalPagesText.Text = $"of {_totalPages} pages";

            UpdatePageButtons();
        }

        private void UpdatePageButtons()
        {
            foreach (var button in _pageButtons)
            {
                SetButtonDefaultStyle(button);
                // Every button is reset and hidden first, so buttons beyond the range (for
                // example, buttons 4 and 5 when there are 3 pages) stay hidden. Hidden keeps their
                // layout space.
                button.Visibility = Visibility.Hidden;
                button.IsEnabled = false;
            }

            int startPage, endPage;
            CalculatePageRange(out startPage, out endPage);

            for (int i = 0; i < Math.Min(5, endPage - startPage + 1); i++)
            {
                int pageNum = startPage + i;
                var button = _pageButtons[i];

                button.Content = pageNum.ToString();
                // PageButton_Click reads the page number back from Tag.
                button.Tag = pageNum;
                button.Visibility = Visibility.Visible;
                button.IsEnabled = pageNum <= _totalPages;

                if (pageNum == _currentPage)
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
            const int maxVisiblePages = 5;

            // With five or fewer pages, all of them are shown, starting from 1.
            if (_totalPages <= maxVisiblePages)
            {
                startPage = 1;
                endPage = _totalPages;
                return;
            }

            int halfVisible = maxVisiblePages / 2;
            // Tries to center the current page. With 12 pages and page 7, the range is 5 to 9.
            startPage = Math.Max(1, _currentPage - halfVisible);
            endPage = Math.Min(_totalPages, startPage + maxVisiblePages - 1);

            if (endPage - startPage + 1 < maxVisiblePages)
            {
                // Near the end, the window shifts left to keep five buttons. With 12 pages and
                // page 11, start 9 and end 12 give only four, so start becomes 8.
                startPage = Math.Max(1, endPage - maxVisiblePages + 1);
            }
        }

        private void SetButtonDefaultStyle(Button button)
        {
            button.Background = Brushes.Transparent;
            button.BorderThickness = new Thickness(0);
            // TextBrush and PrimaryRedBrush must exist as resources reachable from this control.
            // FindResource throws if they are missing.
            button.Foreground = (SolidColorBrush)FindResource("TextBrush");
        }

        private void SetButtonSelectedStyle(Button button)
        {
            button.Background = (SolidColorBrush)FindResource("PrimaryRedBrush");
            button.BorderThickness = new Thickness(0);
            button.BorderBrush = Brushes.Transparent;
            button.Foreground = Brushes.White;
        }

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
            // Tag holds the int set in UpdatePageButtons. It is turned to text and parsed back
            // here.
            if (sender is Button button && int.TryParse(button.Tag.ToString(), out int page) && page > 0)
            {
                GoToPage(page);
            }
        }

        private void CurrentPageTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                if (int.TryParse(CurrentPageTextBox.Text, out int page) && page > 0 && page <= _totalPages)
                {
                    GoToPage(page);
                }
                else
                {
                    // Input that is not a number, or is out of range, is replaced by the current
                    // page number.
                    CurrentPageTextBox.Text = _currentPage.ToString();
                }
            }
        }

        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The placeholder is recognised by its exact text. A user who really types this phrase
            // is treated as not searching.
            if (SearchTextBox.Text == "Search app name")
            {
                SearchTextBox.Text = "";
                SearchTextBox.Foreground = new SolidColorBrush(Colors.Black);
            }
            // While this flag is true, each TextChanged filters the list at once.
            _isSearchActive = true;
            UpdateClearButtonVisibility();
        }

        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(SearchTextBox.Text))
            {
                // Setting Text raises TextChanged while _isSearchActive is still true, so the
                // search briefly runs on the placeholder phrase. The lines after this one reset
                // _searchText and filter again.
                SearchTextBox.Text = "Search app name";
                SearchTextBox.Foreground = new SolidColorBrush(Color.FromRgb(153, 153, 153));
                _isSearchActive = false;
                _searchText = string.Empty;
                ApplyFilter();
                GoToPage(1);
            }
            UpdateClearButtonVisibility();
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Don't process text changes when placeholder is showing
            if (!_isSearchActive && SearchTextBox.Text == "Search app name")
            {
                return;
            }

            // When the box is not focused and holds something other than the placeholder, the text
            // is stored but no filter runs until a later event.
            _searchText = SearchTextBox.Text;
            UpdateClearButtonVisibility();

            // Apply filter immediately when user is actively searching
            if (_isSearchActive)
            {
                ApplyFilter();
                GoToPage(1);
            }
        }

        private void ClearSearchButton_Click(object sender, RoutedEventArgs e)
        {
            // Only clear the search content and restore placeholder
            SearchTextBox.Text = "Search app name";
            // The Text change above can set off a filter pass on the placeholder phrase if the box
            // was focused. Clearing _searchText and calling ApplyFilter afterwards undo that.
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
            if (sender is CheckBox checkBox)
            {
                // The checkbox's DataContext is the row's SelectableApplicationInfo. Any other
                // DataContext is ignored.
                if (checkBox.DataContext is SelectableApplicationInfo selectableApp)
                {
                    selectableApp.IsSelected = true;
                    SelectionStateManager.Instance.SetApplicationSelection(selectableApp.ApplicationInfo, true);
                    // The row object and the shared selection manager are both updated here, so
                    // SelectedApplications and the count agree with the checkbox.
                    UpdateSelectedCountText();
                }
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                if (checkBox.DataContext is SelectableApplicationInfo selectableApp)
                {
                    selectableApp.IsSelected = false;
                    SelectionStateManager.Instance.SetApplicationSelection(selectableApp.ApplicationInfo, false);
                    UpdateSelectedCountText();
                }
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Marking Click as handled keeps it from reaching handlers higher in the tree, such as
            // the DataGrid row. The Checked and Unchecked events still do the work.
            e.Handled = true;
        }

        private void SelectableApp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSelected changes matter here. Other property changes on a row are ignored.
            if (e.PropertyName == nameof(SelectableApplicationInfo.IsSelected))
            {
                if (sender is SelectableApplicationInfo selectableApp)
                {
                    // Covers IsSelected changes that do not come from the checkbox handlers, so
                    // the manager and the count stay current.
                    SelectionStateManager.Instance.SetApplicationSelection(selectableApp.ApplicationInfo, selectableApp.IsSelected);
                    UpdateSelectedCountText();
                }
            }
        }
    }
}
