/*
 * Wraps a PrinterInfo with a selection flag that raises PropertyChanged, so bound views follow
 * selection changes. Name and DriverName are read straight from the wrapped object.
 */
using System.ComponentModel;
using CaltaTro.Models;

namespace torvetec.Models
{
    public class SelectablePrinterInfo : INotifyPropertyChanged
    {
        private bool _isSelected;

        public PrinterInfo PrinterInfo { get; set; }

        /// <summary>
        /// Read through on every access, so replacing PrinterInfo changes these values without any
        /// notification.
        /// </summary>
        public string Name => PrinterInfo.Name;
        public string? DriverName => PrinterInfo.DriverName;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Repeated assignments of the same value raise nothing; setting true twice raises
                // one event at most.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public SelectablePrinterInfo(PrinterInfo printerInfo, bool isSelected = true)
        {
            PrinterInfo = printerInfo;
            // Goes through the property, but no handler can be attached yet, so nothing is
            // observed.
            IsSelected = isSelected;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
