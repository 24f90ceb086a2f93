namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// A device as the preset dialogs list it, with its tick and, for a preset's device, how it maps
    /// and whether a row already uses it.
    /// </summary>
    public class SelectDeviceVO : ModelBase
    {
        private bool _isChecked;
        private DeviceMapWithPresetType _mapStatus;
        private bool _isNotAvailable;

        public SelectDeviceVO(Device device, bool isChecked)
        {
            Device = device;
            _isChecked = isChecked;
        }

        public SelectDeviceVO(Device device, bool isChecked, DeviceMapWithPresetType mapStatus, bool isNotAvailable)
            : this(device, isChecked)
        {
            _mapStatus = mapStatus;
            _isNotAvailable = isNotAvailable;
        }

        public Device Device { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        public DeviceMapWithPresetType MapStatus
        {
            get { return _mapStatus; }
            set { _mapStatus = value; OnPropertyChanged("MapStatus"); }
        }

        public bool IsNotAvailable
        {
            get { return _isNotAvailable; }
            set { _isNotAvailable = value; OnPropertyChanged("IsNotAvailable"); }
        }
    }
}
