using System.Collections.Generic;

using Common;
using Common.Devices;

using DebugUtils;

using RmrProtocol_V10;

using Model.Interfaces;

namespace Model
{
    /// <summary>
    /// Summary description for Device.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Device class models a device in a room. It derives from the ModelNotifyChanged class, which supports updating and propagation of model changes between the Model and ViewModel within the MVVM architecture.
    ///</para>
    /// <para>
    /// The device properties are held in the DeviceProps object, and each Device keeps the list of its GPIO pin descriptors.
    /// </para>
    /// </remarks>
    /// 
    /// <event cref="LongDistancePlinkChanged">
    /// Notifies the VM and View when the plink state changes.
    /// </event>
    ///
    public class Device : ModelNotifyChanged, IDevice
    {
        /// <summary>
        /// Raised by the LongDistancePlink setter with the device ID and the new value, before the
        /// property-change notification.
        /// </summary>
        public delegate void LongDistancePlinkChangedDelegate(uint deviceID, bool longDistancePlink);
        public event LongDistancePlinkChangedDelegate LongDistancePlinkChanged;

        #region Private members

        /// <summary>
        /// Filled through AddGPIOPinDescriptor; the same list instance is returned by
        /// GetGPIOPinDescriptors, so callers see and can change the live list.
        /// </summary>
        private readonly List<GPIOPinDescriptor> _gpioPinDescriptors;
        #endregion

        #region Constructor

        /// <summary>
        /// Main constructor for a Device instance.  It initializes the GPIO pin descriptor list.
        /// </summary>
        /// <param name="productId"></param>
        public Device(DeviceInfo.ProductID productId)
        {
            // DeviceProps is not set here, so every property that reads it fails until a caller
            // assigns DeviceProps after construction.
            _gpioPinDescriptors = new List<GPIOPinDescriptor>();
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Gets/sets the name of this Device.
        /// </summary>
        public string Name
        {
            get => DeviceProps.Name;
            set
            {
                DeviceProps.Name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public bool EnableFTP
        {
            get => DeviceProps.EnableFTP;
            set
            {
                DeviceProps.EnableFTP = value;
                RaisePropertyChanged(nameof(EnableFTP));
            }
        }

        /// <summary>
        /// Get/Sets the Cisco Mute Sync 
        /// </summary>
        public bool CiscoMuteSync
        {
            get => DeviceProps.CiscoMuteSync;
            set
            {
                DeviceProps.CiscoMuteSync = value;
                RaisePropertyChanged(nameof(CiscoMuteSync));
            }
        }
        public bool UsbAudioMuteSync
        {
            get => DeviceProps.UsbAudioMuteSync;
            set 
            {
                DeviceProps.UsbAudioMuteSync = value;
                RaisePropertyChanged(nameof(UsbAudioMuteSync));
            }
        }

        /// <summary>
        /// Device management information
        /// </summary>
        public string SerialNumber
        {
            get => DeviceProps.SerialNumber;
            set
            {
                DeviceProps.SerialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        public string MacAddress
        {
            get => DeviceProps.MacAddress;
        }

        /// <summary>
        /// Derived from ProductID on each read, so it follows any later change to ProductID, but no
        /// change notification is raised for it.
        /// </summary>
        public string ProductNumberID => DeviceInfo.ProductIDToDefaultDeviceName(ProductID);

        /// <summary>
        /// Get the device order index.
        /// </summary>
        public int OrderIndex
        {
            get => DeviceProps.OrderIndex;
            set
            {
                // The cast through byte keeps only the low eight bits, so the stored index is
                // always 0 to 255; for example 300 is stored as 44 and -1 as 255. Callers that
                // need larger orders would see them wrap silently.
                DeviceProps.OrderIndex = (int) (byte) value;
                RaisePropertyChanged(nameof(OrderIndex));
            }
        }
        /// <summary>
        /// Gets the member ID of this Device.
        /// </summary>
        public uint ID
        {
            get => DeviceProps.ID;
            set
            {
                DeviceProps.ID = value;
                RaisePropertyChanged(nameof(ID));
            }
        }

        public int DID
        {
            get => DeviceProps.DID;
            set
            {
                DeviceProps.DID = value;
                RaisePropertyChanged(nameof(DID));
            }
        }

        /// <summary>
        /// Gets the device product model.
        /// </summary>
        public DeviceInfo.ProductID ProductID
        {
            get => DeviceProps.ProductID;
            set
            {
                DeviceProps.ProductID = value;
                RaisePropertyChanged(nameof(ProductID));
            }
        }

        public string DeviceTypeName
        {
            get => DeviceProps.DeviceTypeName;
            set
            {
                DeviceProps.DeviceTypeName = value;
                RaisePropertyChanged(nameof(DeviceTypeName));
            }
        }

        public IDeviceProps DeviceProps { get; set; }

        private Common.Interfaces.IWDeviceProps _devicePropsWrapper;

        /// <summary>
        /// The device's properties as RoomRWrappers' wrapper over the same DeviceProps object
        /// (WTimpDeviceProps, WHuddleDeviceProps or WGRDevice), made when first asked for and again
        /// when DeviceProps is replaced; null for other kinds of props.
        /// </summary>
        public Common.Interfaces.IWDeviceProps DevicePropsWrapper
        {
            get
            {
                if (_devicePropsWrapper == null || _devicePropsWrapper.GetRmrObject() != DeviceProps)
                {
                    switch (DeviceProps)
                    {
                        case CTimpDeviceProps timpProps:
                            _devicePropsWrapper = new RoomRWrappers.WTimpDeviceProps(ID, ProductID, timpProps);
                            break;
                        case CHuddleDeviceProps huddleProps:
                            _devicePropsWrapper = new RoomRWrappers.WHuddleDeviceProps(ID, ProductID, huddleProps);
                            break;
                        case CGRDevice grDevice:
                            _devicePropsWrapper = new RoomRWrappers.WGRDevice(ID, ProductID, grDevice);
                            break;
                        default:
                            _devicePropsWrapper = null;
                            break;
                    }
                }
                return _devicePropsWrapper;
            }
        }

        /// <summary>
        /// Gets a string of the device's IP address.  
        /// <para>NOTE: Only gets set when the device is one of:</para>
        /// CTIMP
        /// CHUDDLE360
        /// Dialog360
        /// </summary>
        public string CurrentIPAddress
        {
            get
            {
                // Only these three property types carry an IP address; every other device reports
                // an empty string rather than null.
                if (DeviceProps is CTimpDeviceProps)
                    return ((CTimpDeviceProps) DeviceProps).CurrentIPAddress;
                if (DeviceProps is CHuddleDeviceProps)
                    return ((CHuddleDeviceProps) DeviceProps).CurrentIPAddress;
                if (DeviceProps is CDialog360DeviceProps)
                    return ((CDialog360DeviceProps) DeviceProps).CurrentIPAddress;
                return string.Empty;
            }
        }
        public bool IsEncryptionEnabled
        {
            get
            {
                // Defaults to true, so devices whose props are not CTimpDeviceProps always report
                // encryption as enabled.
                var encryptionEnabled = true;

                //only works for timps and CODEC timps, not for hudLobby or audio or NetPoints etc
                if (DeviceProps is CTimpDeviceProps propTimp)
                {
                    // An EncryptionMode of zero counts as enabled; any nonzero mode counts as
                    // disabled.
                    encryptionEnabled = propTimp.EncryptionMode == 0;
                }

                return encryptionEnabled;
            }
        }

        public bool IsTLSEnabled
        {
            get
            {
                var tlsOn = false; //only applies to timp, defaults to false for others

                //only works for timps and CODEC timps, not for hudLobby or audio or NetPoints etc
                if (DeviceProps is CTimpDeviceProps propTimp)
                {
                    if (propTimp.HasVoIP)
                    {
                        // A missing VoipBase counts as TLS off rather than throwing.
                        tlsOn = propTimp.VoipBase?.EnableTLS ?? false;
                    }
                }

                return tlsOn;
            }
        }

        /// <summary>
        /// True only for a CTimpDeviceProps device with VoIP, TLS on and a nonzero EncryptionMode,
        /// since other devices report encryption enabled.
        /// </summary>
        public bool IsEncryptionSupressed => IsTLSEnabled && !IsEncryptionEnabled;

        /// <summary>
        /// Get/Sets the plink state of the device.
        /// </summary>
        public bool LongDistancePlink
        {
            get => DeviceProps.LongDistancePlink;
            set
            {
                DeviceProps.LongDistancePlink = value;
                // The event fires on every set, even when the value is unchanged, and before the
                // UI is told of the property change.
                LongDistancePlinkChanged?.Invoke(ID, value);
                RaisePropertyChanged(nameof(LongDistancePlink));
            }
        }

        public int LocateTimeout
        {
            get => DeviceProps.LocateTimeout;
            set
            {
                DeviceProps.LocateTimeout = value;
                RaisePropertyChanged(nameof(LocateTimeout));
            }
        }

        public string FanSpeed
        {
            get => DeviceProps.FanSpeed;
            set
            {
                DeviceProps.FanSpeed = value;
                RaisePropertyChanged(nameof(FanSpeed));
            }
        }

        public string CpuTemp
        {
            get => DeviceProps.CpuTemp;
            set
            {
                DeviceProps.CpuTemp = value;
                RaisePropertyChanged(nameof(CpuTemp));
            }
        }

        public string PowerSupplyTemp
        {
            get => DeviceProps.PowerSupplyTemp;
            set
            {
                DeviceProps.PowerSupplyTemp = value;
                RaisePropertyChanged(nameof(PowerSupplyTemp));
            }
        }

        internal void AddGPIOPinDescriptor(GPIOPinDescriptor pinDescriptor)
        {
            _gpioPinDescriptors.Add(pinDescriptor);
        }

        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public List<GPIOPinDescriptor> GetGPIOPinDescriptors()
        {
            return _gpioPinDescriptors;
        }

        internal object GetRmrObject()
        {
            return DeviceProps.GetRmrObject();
        }

        #endregion

        public override string ToString()
        {
            // A null Name or SerialNumber appears as empty text between the parentheses.
            return ("(" + Name + ") (" + SerialNumber + ")");
        }
    }
}
