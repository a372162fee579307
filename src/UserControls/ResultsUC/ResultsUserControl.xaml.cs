/*
 * Hosts the scan results as three tabbed lists of applications, drivers and printers, with one
 * visible at a time. LoadScanData hands each list to its child control, and the GetSelected
 * methods return what each child reports as selected. The action buttons do no work themselves.
 * They raise data-less events so the hosting window can rescan, send or export, reading the
 * selections back through the getters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CaltaTro.Models;

namespace torvetec.UserControls.ResultsUC
{
    public partial class ResultsUserControl : UserControl
    {
        /// <summary>
        /// Tab whose list is currently visible; updated only by SetActiveTab.
        /// </summary>
        private Button _currentActiveTab;
        
        public event EventHandler RescanRequested;
        public event EventHandler SendResultsRequested;
        public event EventHandler DownloadCsvRequested;
        
        public ResultsUserControl()
        {
            InitializeComponent();
            
            // 默认选中应用选项卡
            _currentActiveTab = AppsTabButton;
            // Starting on the applications tab means only that list is visible before any data is
            // loaded.
            SetActiveTab(AppsTabButton);
        }

        /// <summary>
        /// Each child loads independently; the printer list keeps its current search filter and
        /// returns to page 1.
        /// </summary>
        public void LoadScanData(List<ApplicationInfo> applications, List<DriverInfo> drivers, List<PrinterInfo> printers)
        {
            // 加载应用数据
            ApplicationsListControl.LoadApplications(applications);
            
            // 加载驱动数据
            DriversListControl.LoadDrivers(drivers);
            
            // 加载打印机数据
            PrintersListControl.LoadPrinters(printers);
        }

        public List<ApplicationInfo> GetSelectedApplications()
        {
            return ApplicationsListControl.SelectedApplications;
        }

        public List<DriverInfo> GetSelectedDrivers()
        {
            return DriversListControl.SelectedDrivers;
        }

        public List<PrinterInfo> GetSelectedPrinters()
        {
            // The printer control asks the selection manager on each read, so this reflects
            // selections made since the data was loaded.
            return PrintersListControl.SelectedPrinters;
        }
        
        /// <summary>
        /// 设置当前激活的选项卡
        /// </summary>
        private void SetActiveTab(Button selectedTab)
        {
            // 更新按钮样式
            AppsTabButton.BorderBrush = Brushes.Transparent;
            // Every tab border is cleared and every list collapsed first, so one highlight and at
            // most one list remain after the matching branch below; a button other than the three
            // tabs leaves all lists collapsed.
            DriversTabButton.BorderBrush = Brushes.Transparent;
            PrintersTabButton.BorderBrush = Brushes.Transparent;
            
            // 隐藏所有列表
            ApplicationsListControl.Visibility = Visibility.Collapsed;
            DriversListControl.Visibility = Visibility.Collapsed;
            PrintersListControl.Visibility = Visibility.Collapsed;
            
            // 显示当前选中的列表并更新按钮样式
            _currentActiveTab = selectedTab;
            // FindResource throws if PrimaryRedBrush is not found in scope, which happens before
            // any list is made visible.
            selectedTab.BorderBrush = (Brush)FindResource("PrimaryRedBrush");
            
            if (selectedTab == AppsTabButton)
            {
                ApplicationsListControl.Visibility = Visibility.Visible;
            }
            else if (selectedTab == DriversTabButton)
            {
                DriversListControl.Visibility = Visibility.Visible;
            }
            else if (selectedTab == PrintersTabButton)
            {
                PrintersListControl.Visibility = Visibility.Visible;
            }
        }
        
        private void AppsTabButton_Click(object sender, RoutedEventArgs e)
        {
            SetActiveTab(AppsTabButton);
        }

        private void DriversTabButton_Click(object sender, RoutedEventArgs e)
        {
            SetActiveTab(DriversTabButton);
        }

        private void PrintersTabButton_Click(object sender, RoutedEventArgs e)
        {
            SetActiveTab(PrintersTabButton);
        }

        /// <summary>
        /// These three button handlers only raise their events, with no data; nothing happens if no
        /// handler is attached.
        /// </summary>
        private void StartRescanButton_Click(object sender, RoutedEventArgs e)
        {
            // 这里处理开始重新扫描按钮的点击事件
             RescanRequested?.Invoke(this, EventArgs.Empty);
        }

        private void SendResultsButton_Click(object sender, RoutedEventArgs e)
        {
            // 处理发送结果点击事件
            SendResultsRequested?.Invoke(this, EventArgs.Empty);
        }
        
        private void DownloadCsvButton_Click(object sender, RoutedEventArgs e)
        {
            // 触发事件通知MainWindow处理导出逻辑
            DownloadCsvRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
