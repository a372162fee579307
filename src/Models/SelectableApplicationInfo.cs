/*
 * Wraps an ApplicationInfo with a selection flag that raises PropertyChanged, so bound views
 * follow selection changes. Name and Version are read straight from the wrapped object.
 */
using System.ComponentModel;
using CaltaTro.Models;

namespace torvetec.Models
{
    public class SelectableApplicationInfo : INotifyPropertyChanged
    {
        private bool _isSelected;

        public ApplicationInfo ApplicationInfo { get; set; }

        /// <summary>
        /// Read through on every access, so replacing ApplicationInfo changes these values without
        /// any notification.
        /// </summary>
        public string Name => ApplicationInfo.Name;
        public string Version => ApplicationInfo.Version;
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

        public SelectableApplicationInfo(ApplicationInfo applicationInfo, bool isSelected = true)
        {
            ApplicationInfo = applicationInfo;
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
