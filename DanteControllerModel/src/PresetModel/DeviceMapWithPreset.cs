namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// A device on the network and the preset's device applied to it.
    /// </summary>
    public class DeviceMapWithPreset : ModelBase
    {
        private Device _presetDevice;
        private bool _isChecked;
        private DeviceMapWithPresetType _mapStatus;
        private bool _isCurrentSelected;

        public Device Device { get; set; }

        public Device PresetDevice
        {
            get { return _presetDevice; }
            set { _presetDevice = value; OnPropertyChanged("PresetDevice"); }
        }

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

        public bool IsCurrentSelected
        {
            get { return _isCurrentSelected; }
            set { _isCurrentSelected = value; OnPropertyChanged("IsCurrentSelected"); }
        }
    }
}
