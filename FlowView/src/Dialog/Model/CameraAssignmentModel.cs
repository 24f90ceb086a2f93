using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Model;
using FlowView.ViewModel;

namespace FlowView.Dialog.Model
{
    /// <summary>
    /// One camera resource of the camera assignment dialog: the device (one of the stack's own)
    /// or the gating group it follows. It is fully assigned once either is chosen.
    /// </summary>
    public class CameraAssignmentModel : SimpleViewModelBase
    {
        private List<Device> _allDevices = new List<Device>();
        private Device _selectedDevice;
        private GatingGroup _selectedGatingGroup;

        public string HardwareAddress { get; private set; }

        public uint CameraStackId { get; private set; }

        /// <summary>The devices this camera can be assigned to: those no other camera holds.</summary>
        public ObservableCollection<Device> AvailableDevices { get; } = new ObservableCollection<Device>();

        public ObservableCollection<GatingGroup> GatingGroups { get; } = new ObservableCollection<GatingGroup>();

        public Device SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                _selectedDevice = value;
                RaisePropertyChanged(nameof(SelectedDevice));
                RaisePropertyChanged(nameof(DeviceID));
                RaisePropertyChanged(nameof(IsLorneDexCamera));
                RaisePropertyChanged(nameof(FullyAssigned));
            }
        }

        public GatingGroup SelectedGatingGroup
        {
            get { return _selectedGatingGroup; }
            set
            {
                _selectedGatingGroup = value;
                RaisePropertyChanged(nameof(SelectedGatingGroup));
                RaisePropertyChanged(nameof(GatingGroupID));
                RaisePropertyChanged(nameof(FullyAssigned));
            }
        }

        /// <summary>The chosen device's ID, 0 for none.</summary>
        public uint DeviceID => _selectedDevice?.ID ?? 0;

        /// <summary>The chosen gating group's ID, 0 for none.</summary>
        public uint GatingGroupID => _selectedGatingGroup?.ID ?? 0;

        /// <summary>The camera is one of the stack's own devices.</summary>
        public bool IsLorneDexCamera => _selectedDevice != null;

        public bool FullyAssigned => DeviceID != 0 || GatingGroupID != 0;

        public void InitDefault(string hardwareAddress, uint cameraStackId, IEnumerable<Device> allDevices, IEnumerable<GatingGroup> allGatingGroups)
        {
            HardwareAddress = hardwareAddress;
            CameraStackId = cameraStackId;
            _allDevices = allDevices.ToList();
            foreach (Device device in _allDevices)
            {
                AvailableDevices.Add(device);
            }
            foreach (GatingGroup gatingGroup in allGatingGroups)
            {
                GatingGroups.Add(gatingGroup);
            }
        }

        public void SetSelecteDevice(uint deviceID)
        {
            SelectedDevice = _allDevices.FirstOrDefault(d => d.ID == deviceID);
        }

        public void SetSelectedGG(uint gatingGroupID)
        {
            SelectedGatingGroup = GatingGroups.FirstOrDefault(g => g.ID == gatingGroupID);
        }

        /// <summary>
        /// Offers again every device but those in <paramref name="unavailableDeviceIDs"/>; the
        /// chosen device stays offered and chosen (a list bound to AvailableDevices drops its
        /// selection when the list is cleared).
        /// </summary>
        public void UpdateCameraAssignmentResources(List<uint> unavailableDeviceIDs)
        {
            Device selectedDevice = _selectedDevice;
            AvailableDevices.Clear();
            foreach (Device device in _allDevices.Where(d => d == selectedDevice || !unavailableDeviceIDs.Contains(d.ID)))
            {
                AvailableDevices.Add(device);
            }
            SelectedDevice = selectedDevice;
        }
    }
}
