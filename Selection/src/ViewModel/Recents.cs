using Common;

using RmrProtocol_V10;

using ViewModelSupport;

using Common.Interfaces;

namespace Selection.ViewModel
{
    /// <summary>
    /// Tracks a previous network connection.
    /// </summary>
    public class RecentConnectInfo : ViewModelBase
    {
        #region Private Members.

        private string _networkAddress;
        private string _serialNumber;
        private string _deviceName;
        private string _deviceType;
        private bool _discovered;
        private IDiscoveryDeviceInfo _discoveryDeviceInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecentConnectInfo class. 
        /// </summary>
        /// <param name="networkAddress">The network address we connected to.</param>
        /// <param name="deviceName">The device connected to.</param>
        /// <param name="serialNumber">The device serial number.</param>
        public RecentConnectInfo(string networkAddress, string deviceName, string deviceType, string serialNumber)
        {
            // The setters raise PropertyChanged, but nothing can be listening during construction.
            NetworkAddress = networkAddress;
            DeviceName = deviceName;
            DeviceType = deviceType;
            SerialNumber = serialNumber;
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// Gets or sets the network address.
        /// </summary>
        public string NetworkAddress
        {
            get => _networkAddress;
            // NetworkAddress and SerialNumber cannot change after construction, while DeviceName
            // and DeviceType can be updated later.
            private set
            {
                _networkAddress = value;
                RaisePropertyChanged(nameof(NetworkAddress));
            }
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        public string SerialNumber
        {
            get => _serialNumber;
            private set
            {
                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public string DeviceName
        {
            get => _deviceName;
            set
            {
                _deviceName = value;
                RaisePropertyChanged(nameof(DeviceName));
            }
        }

        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        public string DeviceType
        {
            get => _deviceType;
            set
            {
                _deviceType = value;
                RaisePropertyChanged(nameof(DeviceType));
            }
        }

        /// <summary>
        /// Gets if the device has been discovered.
        /// </summary>
        public bool Discovered
        {
            // Nothing in this class ties Discovered to DiscoveryDeviceInfo. The caller sets each
            // of them on its own.
            get => _discovered;

            set
            {
                _discovered = value;
                RaisePropertyChanged(nameof(Discovered));
            }
        }

        /// <summary>
        /// Gets the device discovery info block.
        /// </summary>
        public IDiscoveryDeviceInfo DiscoveryDeviceInfo
        {
            get => _discoveryDeviceInfo;
            // Setting this raises no PropertyChanged, so bindings to it are not refreshed when it
            // changes.
            set => _discoveryDeviceInfo = value;
        }

        #endregion
    }

    /// <summary>
    /// Tracks previously connetcted to IP addresses.
    /// </summary>
    public class RecentManualConnectInfo : ViewModelBase
    {
        #region Private Members.

        private string _networkAddress;
        private bool _lastUsed;
        private string _deviceFamily;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecentManualConnectInfo class. 
        /// </summary>
        /// <param name="networkAddress">The network address we connected to.</param>
        public RecentManualConnectInfo(string networkAddress, string deviceFamily)
        {
            // The family is kept as a string, and LastUsed starts as false.
            NetworkAddress = networkAddress;
            DeviceFamily = deviceFamily;
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// Gets or sets the network address.
        /// </summary>
        public string NetworkAddress
        {
            get => _networkAddress;
            private set
            {
                _networkAddress = value;
                RaisePropertyChanged(nameof(NetworkAddress));
            }
        }

        /// <summary>
        /// Gets or sets if the was the last used manual IP connect
        /// </summary>
        public bool LastUsed
        {
            get => _lastUsed;
            // Setting this does not clear LastUsed on other entries. Keeping only one entry marked
            // as last used is up to the owner of the list.
            set
            {
                _lastUsed = value;
                RaisePropertyChanged(nameof(LastUsed));
            }
        }

        /// <summary>
        /// Gets or sets the device family.
        /// </summary>
        public string DeviceFamily
        {
            get => _deviceFamily;
            set
            {
                _deviceFamily = value;
                RaisePropertyChanged(nameof(DeviceFamily));
            }
        }

        #endregion
    }
}
