/*
 * Wraps a DriverInfo with a selection flag that raises PropertyChanged, so bound views follow
 * selection changes. Name, Version and Manufacturer are read straight from the wrapped object.
 */
using System.ComponentModel;
using CaltaTro.Models;

namespace torvetec.Models
{
    public class SelectableDriverInfo : INotifyPropertyChanged
    {
        private bool _isSelected;

        public DriverInfo DriverInfo { get; set; }

        /// <summary>
        /// Read through on every access, so replacing DriverInfo changes these values without any
        /// notification.
        /// </summary>
        public string Name => DriverInfo.Name;
        public string Version => DriverInfo.Version;
        public string? Manufacturer => DriverInfo.Manufacturer;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Repeated assignments of the same value raise nothing; setting false twice raises
                // one event at most.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public SelectableDriverInfo(DriverInfo driverInfo, bool isSelected = true)
        {
            DriverInfo = driverInfo;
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
