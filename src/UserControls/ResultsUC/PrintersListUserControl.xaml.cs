/*
 * Shows a paged, searchable list of printers with checkboxes whose state is kept in the shared
 * SelectionStateManager. LoadPrinters wraps each PrinterInfo in a SelectablePrinterInfo. Data then
 * flows through three collections: all printers, those matching the search text, and the slice for
 * the current page, which is the only one bound to the grid. ApplyFilter rebuilds the filtered
 * list and page count, and GoToPage fills the page slice and redraws the pager, so every search
 * change runs them in that order. Selection changes are written back to the manager and recounted
 * over all printers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    public partial class PrintersListUserControl : UserControl
    {
        /// <summary>
        /// Master list from the last LoadPrinters; the installed and selected counts are computed
        /// over it, not over the filtered or paged views.
        /// </summary>
        private ObservableCollection<SelectablePrinterInfo> _allPrinters;
        /// <summary>
        /// Subset of _allPrinters matching _searchText, in the same order; GoToPage indexes into
        /// this list.
        /// </summary>
        private ObservableCollection<SelectablePrinterInfo> _filteredPrinters;
        /// <summary>
        /// Only this collection is the grid's ItemsSource, so the grid shows at most ItemsPerPage
        /// rows.
        /// </summary>
        private ObservableCollection<SelectablePrinterInfo> _displayedPrinters;
        private int _currentPage = 1;
        /// <summary>
        /// Kept at 1 or more even with no matches, so page 1 is always a valid target for GoToPage.
        /// </summary>
        private int _totalPages = 1;
        private const int ItemsPerPage = 9; // 每页显示9条记录
        private string _searchText = string.Empty;
        /// <summary>
        /// Fixed pool of five numeric buttons; UpdatePageButtons relabels them as the visible page
        /// window moves.
        /// </summary>
        private List<Button> _pageButtons;
        private bool _isSearchActive = false;
        /// <summary>
        /// Asked of the manager on each read, passing the PrinterInfo of every loaded printer, or
        /// null when _allPrinters is null.
        /// </summary>
        public List<PrinterInfo> SelectedPrinters => SelectionStateManager.Instance.GetSelectedPrinters(_allPrinters?.Select(printer => printer.PrinterInfo).ToList());
        public PrintersListUserControl()
        {
            InitializeComponent();
            _allPrinters = new ObservableCollection<SelectablePrinterInfo>();
            _filteredPrinters = new ObservableCollection<SelectablePrinterInfo>();
            _displayedPrinters = new ObservableCollection<SelectablePrinterInfo>();
            // The grid is bound once here; page changes mutate this collection instead of
            // replacing it, so the binding stays in place.
            PrintersDataGrid.ItemsSource = _displayedPrinters;
            
            // 初始化页码按钮列表
            _pageButtons = new List<Button>
            {
                Page1Button,
                Page2Button,
                Page3Button,
                Page4Button,
                Page5Button
            };
        }

        public void LoadPrinters(List<PrinterInfo> printers)
        {
            _allPrinters.Clear();
            // printers must not be null. Each item takes its checked state from
            // SelectionStateManager, so a printer's checkbox reflects what the manager holds
            // rather than starting cleared.
            foreach (var printer in printers)
            {
                bool isSelected = SelectionStateManager.Instance.GetPrinterSelection(printer);
                var selectablePrinter = new SelectablePrinterInfo(printer, isSelected);
                // 添加属性变更事件监听
                selectablePrinter.PropertyChanged += SelectablePrinter_PropertyChanged;
                _allPrinters.Add(selectablePrinter);
            }
            
            // ApplyFilter must run first because it recomputes _totalPages, which GoToPage checks
            // against. The current search text is kept, so a reload stays filtered.
            ApplyFilter();
            // Always returns to page 1, since the old page number may exceed the new page count.
            GoToPage(1);
            UpdatePrinterCountText();
            UpdateSelectedCountText();
        }
        
        /// <summary>
        /// 应用搜索过滤器
        /// </summary>
        private void ApplyFilter()
        {
            // Rebuilds the filtered list from scratch with a case-insensitive substring match on
            // Name; whitespace-only search text counts as no filter and keeps every printer.
            _filteredPrinters.Clear();
            
            if (_allPrinters == null)
            {
                UpdateTotalPages();
                UpdateNoResultsVisibility();
                return;
            }
            
            // 根据搜索条件过滤打印机
            var filteredList = !string.IsNullOrWhiteSpace(_searchText)
                ? _allPrinters.Where(printer => printer.Name.ToLower().Contains(_searchText.ToLower()))
                : _allPrinters;
            
            foreach (var printer in filteredList)
            {
                _filteredPrinters.Add(printer);
            }
            
            UpdateTotalPages();
            UpdateNoResultsVisibility();
        }
        
        /// <summary>
        /// 更新总页数
        /// </summary>
        private void UpdateTotalPages()
        {
            // Ceiling division, e.g. 20 matches / 9 = 2.22, giving 3 pages; 0 matches gives 0,
            // which is raised to 1 below.
            _totalPages = (int)Math.Ceiling((double)_filteredPrinters.Count / ItemsPerPage);
            if (_totalPages == 0)
            {
                _totalPages = 1;
            }
        }
        
        /// <summary>
        /// 更新无结果消息的显示状态
        /// </summary>
        private void UpdateNoResultsVisibility()
        {
            bool hasResults = _filteredPrinters != null && _filteredPrinters.Count > 0;
            bool hasSearchText = !string.IsNullOrWhiteSpace(_searchText);
            
            // The no-results message appears only when search text is present and nothing matches;
            // an empty list without search text hides both the message and the grid.
            NoResultsMessage.Visibility = (!hasResults && hasSearchText) ? Visibility.Visible : Visibility.Collapsed;
            PrintersDataGrid.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
        }
        
        /// <summary>
        /// 更新清除按钮的显示状态
        /// </summary>
        private void UpdateClearButtonVisibility()
        {
            // 无论是否有搜索文本，都始终显示清除按钮
            ClearSearchButton.Visibility = Visibility.Visible;
        }
        
        /// <summary>
        /// 更新找到的打印机数量文本
        /// </summary>
        private void UpdatePrinterCountText()
        {
            if (_allPrinters == null) return;
            string printersInstalledText = LocalizationService.Instance.GetString("PrintersInstalledText");
            // The localized text is used as a format string, with the total printer count, not the
            // filtered count, as argument {0}.
            PrinterCountText.Text = string.Format(printersInstalledText, _allPrinters.Count);
        }
        
        /// <summary>
        /// 更新已选中打印机数量文本
        /// </summary>
        private void UpdateSelectedCountText()
        {
            if (_allPrinters == null)
            {
                SelectedCountText.Text = "0 printers selected";
                return;
            }
            // 计算所有打印机中选中的数量
            int selectedCount = _allPrinters.Count(printer => printer.IsSelected);
            // Counts across all printers, so checked items on other pages or hidden by the search
            // are included.
            SelectedCountText.Text = $"{selectedCount} printers selected";
        }
        
        /// <summary>
        /// 跳转到指定页码
        /// </summary>
        private void GoToPage(int page)
        {
            // Out-of-range requests return without change, which makes Previous on page 1 or Next
            // on the last page no-ops.
            if (page < 1 || page > _totalPages || _filteredPrinters == null) return;
            
            _currentPage = page;
            _displayedPrinters.Clear();
            
            int startIndex = (page - 1) * ItemsPerPage;
            // Clips the last page: with 20 matches, page 3 gives startIndex 18 and itemCount
            // min(9, 2) = 2, showing items 18 and 19. With no matches, page 1 gives 0 items and an
            // empty grid.
            int itemCount = Math.Min(ItemsPerPage, _filteredPrinters.Count - startIndex);
            
            for (int i = startIndex; i < startIndex + itemCount; i++)
            {
                _displayedPrinters.Add(_filteredPrinters[i]);
            }
            
            UpdatePaginationControls();
        }

        /// <summary>
        /// 更新分页按钮的启用/禁用状态和按钮文字
        /// </summary>
        private void UpdatePaginationControls()
        {
            // 更新首页/上一页按钮状态
            FirstButton.IsEnabled = _currentPage > 1;
            PreviousButton.IsEnabled = _currentPage > 1;
            
            // 更新尾页/下一页按钮状态
            NextButton.IsEnabled = _currentPage < _totalPages;
            LastButton.IsEnabled = _currentPage < _totalPages;
            
            // 更新当前页输入框
            CurrentPageTextBox.Text = _currentPage.ToString();
            
            // 更新总页数显示
            TotalPagesText.Text = $"of {_totalPages} pages";
            
            // 更新页码按钮
            UpdatePageButtons();
        }
        
        /// <summary>
        /// 更新页码按钮
        /// </summary>
        private void UpdatePageButtons()
        {
            // 默认设置所有页码按钮为未选中状态
            foreach (var button in _pageButtons)
            {
                SetButtonDefaultStyle(button);
                // Hidden rather than Collapsed keeps the unused buttons' space, so the pager
                // layout does not shift as the page count changes.
                button.Visibility = Visibility.Hidden; // 默认隐藏所有按钮
                button.IsEnabled = false;
            }
            
            // 计算要显示的页码范围
            CalculatePageRange(out int startPage, out int endPage);
            
            // 更新按钮内容和样式
            for (int i = 0; i < Math.Min(5, endPage - startPage + 1); i++)
            {
                // Buttons are filled left to right from startPage; with 3 total pages only the
                // first three become visible.
                int pageNumber = startPage + i;
                var button = _pageButtons[i];
                
                // 设置按钮内容和标记
                button.Content = pageNumber.ToString();
                // Tag carries the page number that PageButton_Click reads back.
                button.Tag = pageNumber;
                button.Visibility = Visibility.Visible;
                // 确保当前页按钮始终启用，以便显示选中样式
                button.IsEnabled = pageNumber <= _totalPages;
                
                // 设置选中状态 - 红色背景+白色文字
                if (pageNumber == _currentPage)
                {
                    SetButtonSelectedStyle(button);
                }
                else
                {
                    // 非当前页使用默认样式
                    SetButtonDefaultStyle(button);
                }
            }
        }
        
        /// <summary>
        /// 计算要显示的页码范围
        /// </summary>
        private void CalculatePageRange(out int startPage, out int endPage)
        {
            const int maxVisiblePages = 5; // 最大显示页码数
            
            // With five or fewer pages, every page gets its own button.
            if (_totalPages <= maxVisiblePages)
            {
                // 总页数不超过最大显示数，显示所有页码
                startPage = 1;
                endPage = _totalPages;
            }
            else
            {
                // 计算居中的页码范围
                int halfVisiblePages = maxVisiblePages / 2;
                // Centres the current page: with 10 pages and current page 5, start is 3 and end
                // is min(10, 7) = 7. On page 9, start is 7 and end is 10, only 4 pages, so the
                // check below moves start back.
                startPage = Math.Max(1, _currentPage - halfVisiblePages);
                endPage = Math.Min(_totalPages, startPage + maxVisiblePages - 1);
                
                // 调整起始页，确保始终显示maxVisiblePages个页码
                if (endPage - startPage + 1 < maxVisiblePages)
                {
                    // Continuing the page 9 example, start becomes max(1, 6) = 6, giving pages 6
                    // to 10, so five buttons still show near the last page.
                    startPage = Math.Max(1, endPage - maxVisiblePages + 1);
                }
            }
        }
        
        /// <summary>
        /// 设置按钮默认样式
        /// </summary>
        private void SetButtonDefaultStyle(Button button)
        {
            button.Background = Brushes.Transparent;
            button.BorderThickness = new Thickness(0);
            button.Foreground = (SolidColorBrush)FindResource("TextBrush");
        }
        
        /// <summary>
        /// 设置按钮选中样式（红色背景+白色文字）
        /// </summary>
        private void SetButtonSelectedStyle(Button button)
        {
            button.Background = (SolidColorBrush)FindResource("PrimaryRedBrush");
            button.BorderThickness = new Thickness(0);
            button.BorderBrush = Brushes.Transparent;
            button.Foreground = Brushes.White;
        }

        /// <summary>
        /// 首页按钮点击事件
        /// </summary>
        private void FirstButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(1);
        }

        /// <summary>
        /// 上一页按钮点击事件
        /// </summary>
        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_currentPage - 1);
        }

        /// <summary>
        /// 下一页按钮点击事件
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_currentPage + 1);
        }

        /// <summary>
        /// 尾页按钮点击事件
        /// </summary>
        private void LastButton_Click(object sender, RoutedEventArgs e)
        {
            GoToPage(_totalPages);
        }

        /// <summary>
        /// 页码按钮点击事件
        /// </summary>
        private void PageButton_Click(object sender, RoutedEventArgs e)
        {
            // Reads the page number stored in Tag by UpdatePageButtons; GoToPage still rejects
            // numbers past _totalPages.
            if (sender is Button button && int.TryParse(button.Tag.ToString(), out int page))
            {
                if (page > 0) // 确保页码有效
                {
                    GoToPage(page);
                }
            }
        }

        /// <summary>
        /// 当前页输入框按键事件
        /// </summary>
        private void CurrentPageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits; non-numeric or out-of-range text is replaced with the current
            // page number.
            if (e.Key == Key.Enter)
            {
                if (int.TryParse(CurrentPageTextBox.Text, out int page))
                {
                    if (page > 0 && page <= _totalPages)
                    {
                        GoToPage(page);
                    }
                    else
                    {
                        // 输入无效，恢复为当前页
                        CurrentPageTextBox.Text = _currentPage.ToString();
                    }
                }
                else
                {
                    // 输入无效，恢复为当前页
                    CurrentPageTextBox.Text = _currentPage.ToString();
                }
            }
        }

        /// <summary>
        /// 搜索框获取焦点事件
        /// </summary>
        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // 当搜索框获得焦点时，如果显示的是占位符文本，则清空文本并恢复原始样式
            if (SearchTextBox.Text == "Search printer name")
            {
                // The placeholder string doubles as the empty-search marker, so it is cleared
                // before typing starts and the text colour is set back to black.
                SearchTextBox.Text = "";
                SearchTextBox.Foreground = new SolidColorBrush(Colors.Black);
            }
            
            // 切换到活跃搜索状态
            _isSearchActive = true;
            
            // 显示清除按钮
            UpdateClearButtonVisibility();
        }

        /// <summary>
        /// 搜索框失去焦点事件
        /// </summary>
        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // 当搜索框失去焦点时，如果文本框为空，则显示占位符文本
            if (string.IsNullOrWhiteSpace(SearchTextBox.Text))
            {
                // Setting the placeholder fires TextChanged while _isSearchActive is still true,
                // briefly filtering by the placeholder text; the reset of _searchText and the
                // ApplyFilter call below restore the full list.
                SearchTextBox.Text = "Search printer name";
                SearchTextBox.Foreground = new SolidColorBrush(Color.FromRgb(153, 153, 153)); // 恢复灰色
                
                // 取消搜索状态，重置搜索文本
                _isSearchActive = false;
                // Clearing _searchText makes ApplyFilter keep every printer.
                _searchText = string.Empty;
                ApplyFilter();
                GoToPage(1);
            }
            
            UpdateClearButtonVisibility();
        }
        
        /// <summary>
        /// 搜索框文本变化事件
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // 如果不是激活状态且显示的是占位符文本，不进行搜索
            if (!_isSearchActive && SearchTextBox.Text == "Search printer name")
            {
                // Skips the TextChanged raised by writing the placeholder once search is inactive,
                // so the placeholder is not taken as a search term.
                return;
            }
            
            _searchText = SearchTextBox.Text;
            
            // 更新清除按钮的可见性
            UpdateClearButtonVisibility();
            
            // 仅在激活状态下执行搜索
            if (_isSearchActive)
            {
                // Each keystroke re-filters and jumps to page 1, since the old page may no longer
                // exist in the smaller list.
                ApplyFilter();
                GoToPage(1);
            }
        }
        
        /// <summary>
        /// 清除搜索按钮点击事件
        /// </summary>
        private void ClearSearchButton_Click(object sender, RoutedEventArgs e)
        {
            // As in LostFocus, this assignment fires TextChanged while search may still be active;
            // the flag and filter reset after it leave the unfiltered list on page 1.
            SearchTextBox.Text = "Search printer name";
            SearchTextBox.Foreground = new SolidColorBrush(Color.FromRgb(153, 153, 153)); // 恢复灰色
            _isSearchActive = false;
            _searchText = string.Empty;
            ApplyFilter();
            GoToPage(1);
            UpdateClearButtonVisibility();
        }
        
        /// <summary>
        /// 是否发送结果复选框选中事件
        /// </summary>
        private void SendResultCheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// 是否发送结果复选框取消选中事件
        /// </summary>
        private void SendResultCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
        }
        
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is SelectablePrinterInfo printer)
            {
                // Both the checkbox handlers and SelectablePrinter_PropertyChanged write to
                // SelectionStateManager, so the manager is updated whether the change arrives as a
                // checkbox event or as an IsSelected change on the item.
                printer.IsSelected = true;
                SelectionStateManager.Instance.SetPrinterSelection(printer.PrinterInfo, true);
                UpdateSelectedCountText();
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is SelectablePrinterInfo printer)
            {
                printer.IsSelected = false;
                SelectionStateManager.Instance.SetPrinterSelection(printer.PrinterInfo, false);
                UpdateSelectedCountText();
            }
        }
        
        /// <summary>
        /// 复选框点击事件处理程序 - 阻止事件冒泡到数据行
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // 阻止事件冒泡到数据行
            e.Handled = true;
        }
        
        /// <summary>
        /// 打印机选择状态变更事件处理
        /// </summary>
        private void SelectablePrinter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectablePrinterInfo.IsSelected))
            {
                if (sender is SelectablePrinterInfo printer)
                {
                    // Fires for items created in LoadPrinters, which attaches this handler to each
                    // one.
                    SelectionStateManager.Instance.SetPrinterSelection(printer.PrinterInfo, printer.IsSelected);
                    UpdateSelectedCountText();
                }
            }
        }
    }
}
