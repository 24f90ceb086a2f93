/*
 * Lets a view edit the addressing of one Ethernet interface of a device: DHCP or static mode,
 * address, subnet mask, gateway and two DNS servers. Every property reads and writes directly on
 * the CEthernetValues held in _selectedNetwork, which comes either from the device properties by
 * index or from the caller. Setters raise change notifications and set HasChanged, and
 * ValidateIPAddresses can later reset any field that fails its validation rule to 0.0.0.0. Nothing
 * is sent to the device here; the class only holds and edits values.
 */
using Common.Attributes;
using Common.Helpers;
using Common.Interfaces;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// Edits one Ethernet interface's addressing in place on the shared values object; HasChanged
    /// records that an edit was made, not that the values differ.
    /// </summary>
    public class DeviceNetworkVM : ViewModelBase
    {
        #region Member Variables
        private Kernel _kernel;
        private readonly ICommandConsumer _commMgr;
        /// <summary>
        /// The single values object behind all the properties; it is set once by a constructor and
        /// never replaced.
        /// </summary>
        private CEthernetValues _selectedNetwork;
        private CTimpDeviceProps _deviceProps;
        /// <summary>
        /// Read only by IsMainNetwork, so its value matters only in whether it is 0.
        /// </summary>
        private int _ethernetIndex;
        #endregion //Member Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new DeviceNetworkVM given the device properties and an ethernet index.
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="commMgr"></param>
        /// <param name="deviceProps"></param>
        /// <param name="ethernetIndex">0 = main, 1 = aux, 2 = backup</param>
        /// <param name="isPlanningMode">Is this a planning mode NetworkVM</param>
        public DeviceNetworkVM(Kernel kernel, ICommandConsumer commMgr, CTimpDeviceProps deviceProps, int ethernetIndex,
            bool isPlanningMode, bool arePropertiesOfflineOrFwGreater7_0)
        {
            _kernel = kernel;
            _commMgr = commMgr;
            _deviceProps = deviceProps;
            _ethernetIndex = ethernetIndex;
            IsPlanningMode = isPlanningMode;
            // Both flags are stored for binding only; no logic in this class reads them.
            ArePropertiesOfflineOrFwGreater7_0 = arePropertiesOfflineOrFwGreater7_0;

            // Throws if the device has no entry at this index.
            _selectedNetwork = _deviceProps.EthernetValues[_ethernetIndex];
        }

        /// <summary>
        /// Initializes a new DeviceNetworkVM given explicit ethernet values.
        /// </summary>
        /// <param name="ethernetValues"></param>
        public DeviceNetworkVM(Kernel kernel, ICommandConsumer commMgr, CTimpDeviceProps deviceProps, CEthernetValues ethernetValues,
            bool isPlanningMode, bool arePropertiesOfflineOrFwGreater7_0)
        {
            _kernel = kernel;
            _commMgr = commMgr;
            _deviceProps = deviceProps;
            // Explicit values are treated as index 2, so IsMainNetwork is always false for this
            // constructor.
            _ethernetIndex = 2;
            IsPlanningMode = isPlanningMode;
            ArePropertiesOfflineOrFwGreater7_0 = arePropertiesOfflineOrFwGreater7_0;

            _selectedNetwork = ethernetValues;
        }

        #endregion //Constructor(s)

        #region Dispose(bool)

        /// <summary>
        /// Override Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The class holds nothing of its own to release, so it only defers to the base.
            base.Dispose(disposing);
        }
        #endregion //Dispose(bool)

        #region Properties

        public EIPType SelectedIPType
        {
            get
            {
                // The single DHCP flag yields one of two modes, so the getter never returns None.
                if (_selectedNetwork.DHCPEnable)
                    return EIPType.DHCP;
                else
                    return EIPType.StaticIP;
            }
            // None is ignored and does not set HasChanged.
            set
            {
                // Choosing the current mode again still sets HasChanged; for example, choosing
                // DHCP when DHCP is already on marks the interface changed without any real
                // difference.
                switch (value)
                {
                    case EIPType.DHCP:
                        _selectedNetwork.DHCPEnable = true;
                        HasChanged = true;
                        break;

                    case EIPType.StaticIP:
                        _selectedNetwork.DHCPEnable = false;
                        HasChanged = true;
                        break;

                    default:
                        break;
                }
            }
        }

        public bool ArePropertiesOfflineOrFwGreater7_0 { get; }

        [IPAddressValidation(null, true)]
        public string IPAddress
        {
            get
            {
                return _selectedNetwork.IPAddress;
            }
            // Unlike Gateway and the DNS fields, IP address and mask mark a change even when the
            // same value is set again.
            set
            {
                _selectedNetwork.IPAddress = (string)value;
                HasChanged = true;
                RaisePropertyChanged("IPAddress");
            }
        }

        [SubnetValidation("", true)]
        public string SubnetMask
        {
            get
            {
                return _selectedNetwork.SubnetMask;
            }
            set
            {
                _selectedNetwork.SubnetMask = (string)value;
                HasChanged = true;
                RaisePropertyChanged("SubnetMask");
            }
        }

        [IPAddressValidation("", true)]
        public string Gateway
        {
            get
            {
                return _selectedNetwork.Gateway;
            }
            set
            {
                if (((string)value) != _selectedNetwork.Gateway)
                {
                    _selectedNetwork.Gateway = (string)value;
                    HasChanged = true;
                    RaisePropertyChanged("Gateway");
                }
            }
        }

        [IPAddressValidation("", true)]
        public string DNSAddress1
        {
            get
            {
                return _selectedNetwork.DNSAddress1;
            }
            set
            {
                // Uses the same equality guard as Gateway, so only a real change marks the
                // interface changed.
                if (_selectedNetwork.DNSAddress1 != (string)value)
                {
                    _selectedNetwork.DNSAddress1 = (string)value;
                    HasChanged = true;
                    RaisePropertyChanged("DNSAddress1");
                }
            }
        }

        [IPAddressValidation("", true)]
        public string DNSAddress2
        {
            get
            {
                return _selectedNetwork.DNSAddress2;
            }
            set
            {
                if (_selectedNetwork.DNSAddress2 != (string)value)
                {
                    _selectedNetwork.DNSAddress2 = (string)value;
                    HasChanged = true;
                    RaisePropertyChanged("DNSAddress2");
                }
            }
        }
        
        public bool IsMainNetwork
        {
            // Only the first interface counts as main; for example, aux at 1 and backup at 2 both
            // return false.
            get { return _ethernetIndex == 0 ? true : false; }
        }

        /// <summary>
        /// Nothing in this class sets it back to false, so it stays true after the first edit.
        /// </summary>
        public bool HasChanged { get; set; }

        /// <summary>
        /// The private setter means only the constructors fix the mode.
        /// </summary>
        public bool IsPlanningMode { get; private set; }
        #endregion //Properties
        
        #region Private Helpers

        private void ValidateIPAddresses()
        {
            // Both rules are built with an empty string and true, the same arguments the Gateway,
            // DNS and subnet properties carry; the IPAddress property carries null instead.
            var ipAddressValidationAttribute = new IPAddressValidationAttribute("", true);
            var subnetValidationAttribute = new SubnetValidationAttribute("", true);

            if (!ipAddressValidationAttribute.IsValid(IPAddress))
            {
                IPAddress = "0.0.0.0";
                RaisePropertyChanged("IPAddress");
            }

            if (!subnetValidationAttribute.IsValid(SubnetMask))
            {
                SubnetMask = "0.0.0.0";
                RaisePropertyChanged("SubnetMask");
            }

            if (!ipAddressValidationAttribute.IsValid(Gateway))
            {
                Gateway = "0.0.0.0";
                RaisePropertyChanged("Gateway");
            }

            if (!ipAddressValidationAttribute.IsValid(DNSAddress1))
            {
                DNSAddress1 = "0.0.0.0";
                RaisePropertyChanged("DNSAddress1");
            }

            if (!ipAddressValidationAttribute.IsValid(DNSAddress2))
            {
                DNSAddress2 = "0.0.0.0";
                RaisePropertyChanged("DNSAddress2");
            }
        }

        /// <summary>
        /// Declared inside the view model, so outside code refers to it as DeviceNetworkVM.EIPType.
        /// By declaration order None is 0, DHCP 1 and StaticIP 2.
        /// </summary>
        public enum EIPType
        {
            None,
            DHCP,
            StaticIP
        }
        #endregion //Private Helpers
    }
}
