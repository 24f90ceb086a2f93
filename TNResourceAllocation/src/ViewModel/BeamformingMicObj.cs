using System.ComponentModel;
using Model;
using RoomRWrappers.Interfaces;

namespace TNResourceAllocation.ViewModel
{
    /// <summary>
    /// Wraps one beamforming mic that no room holds yet, with the device it hangs on, and adds the
    /// selection state. Its name is the mic's own; it is not renamed here.
    /// </summary>
    public class BeamformingMicObj : INotifyPropertyChanged
    {

        #region Bindable Properties
        public bool IsSelected
        {
            set { _selected = value; OnPropertyChanged("IsSelected"); }
            get { return _selected; }
        }

        public string Name
        {
            get { return _props.Name; }
        }

        public byte PLinkOrder
        {
            get { return _props.PLinkOrder; }
        }

        public string DeviceName
        {
            get { return _owningDevice == null ? string.Empty : _owningDevice.Name; }
        }

        public string DeviceType
        {
            get { return _owningDevice == null ? string.Empty : _owningDevice.DeviceTypeName; }
        }

        /// <summary>
        /// The ID of the mic's P-Link device.
        /// </summary>
        public uint ID
        {
            get { return _props.ID; }
        }
        #endregion // Bindable Properties

        #region Construction
        public BeamformingMicObj(Device owningDevice, IPLinkDeviceProps props)
        {
            _owningDevice = owningDevice;
            _props = props;
        }
        #endregion // Construction

        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion // Implementation of INotifyPropertyChanged

        #region Private Data
        bool _selected;
        Device _owningDevice;
        IPLinkDeviceProps _props;
        #endregion // Private Data
    }
}
