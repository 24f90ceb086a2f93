using System;
using System.Collections.Generic;
using Common;
using System.ComponentModel.DataAnnotations;
using Common.Attributes;
using RoomRWrappers;
using RmrProtocol_V10;
using Common.Converters;
using System.Windows.Input;
using System.Windows;

namespace GRSystemView.ViewModel
{
    public class DevicePropertiesDlgVM : ViewModelBaseWithAttributeValidation
    {
        #region Member Variables
        private Model.Device _device = null;
        /// <summary>
        /// Obtained by casting _device.DevicePropsWrapper with as. The constructor reads every
        /// network and serial value through it, and ExecuteOkCommand writes them back through it.
        /// </summary>
        private WGRDevice _wGRDevice = null;
        private string _deviceName;
        /// <summary>
        /// Starts as true, but the constructor always overwrites it from the wrapper.
        /// </summary>
        private bool _useDHCP = true;
        private bool _useDNS;
        private string _ipAddress;
        private string _subnetMask;
        private string _gateway;
        private string _dnsAddress1;
        private string _dnsAddress2;
        private DeviceInfo.EBaudRate _baudRate;
        private DeviceInfo.ESerialEchoEnable _serialEchoEnable;
        private DeviceInfo.EFlowControl _flowControl;
        private ICommand _okCommand = null;
        #endregion
        #region Constructors
        public DevicePropertiesDlgVM(Model.Device device)
        {
            _device = device;
            _wGRDevice = _device.DevicePropsWrapper as WGRDevice;

            DeviceName = _device.Name;
            UseDHCP = _wGRDevice.DHCPEnable;
            UseDNS = _wGRDevice.DNSEnable;
            IPAddress = _wGRDevice.IPAddress;
            SubnetMask = _wGRDevice.SubnetMask;
            Gateway = _wGRDevice.Gateway;
            DNSAddress1 = _wGRDevice.DNSAddress1;
            DNSAddress2 = _wGRDevice.DNSAddress2;
            BaudRate = _wGRDevice.BaudRate;
            SerialEchoEnable = _wGRDevice.SerialEchoEnable;
            FlowControl = _wGRDevice.FlowControl;

            // An empty property name tells WPF bindings that every property changed. Most setters
            // here raise nothing, so this single call is what makes the copied values appear in
            // the view.
            this.RaisePropertyChanged(string.Empty);
        }
        #endregion
        #region Properties
        [DeviceNameValidation]
        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        /// <summary>
        /// This is a fixed limit the view can bind to; the DeviceName setter itself does not check
        /// it.
        /// </summary>
        public int DeviceNameMaxLength { get { return 40; } } //Length from GreenRiver model
        public bool UseDHCP
        {
            get { return _useDHCP; }
            set {
                _useDHCP = value;

                if (value == true)
                {
                    // These validators use the same constructor arguments as the attributes on
                    // Gateway and the DNS properties; the attribute on IPAddress passes null
                    // instead of "" as the first argument.
                    ValidationAttribute IpAddVal = new IPAddressValidationAttribute("", true); // apply customized attribute
                    ValidationAttribute subVal = new SubnetValidationAttribute("", true);

                    if(!IpAddVal.IsValid(IPAddress))
                    {
                        IPAddress = "0.0.0.0";
                        this.RaisePropertyChanged("IPAddress");
                    }
                    if(!subVal.IsValid(SubnetMask))
                    {
                        SubnetMask = "0.0.0.0";
                        this.RaisePropertyChanged("SubnetMask");
                    }
                    if(!IpAddVal.IsValid(Gateway))
                    {
                        Gateway = "0.0.0.0";
                        this.RaisePropertyChanged("Gateway");
                    }
                    if(!IpAddVal.IsValid(DNSAddress1))
                    {
                        DNSAddress1 = "0.0.0.0";
                        this.RaisePropertyChanged("DNSAddress1");
                    }
                }
                // Raised in both directions because IsStaticIPSettingEnabled is derived from this
                // flag and has no setter of its own.
                this.RaisePropertyChanged("IsStaticIPSettingEnabled");
            } 
        }
        public bool IsStaticIPSettingEnabled
        {
            // It is true whenever DHCP is off and is read straight from the field, so it changes
            // only through UseDHCP.
            get { return !_useDHCP; }
        }
        public bool UseDNS
        {
            get { return _useDNS; }
            set {
                _useDNS = value;
                // apply customized attribute
                ValidationAttribute IpAddVal = new IPAddressValidationAttribute("", true);

                // Only turning DNS off resets DNSAddress1, and only when it fails the IP
                // validator. Turning DNS on changes no address, and DNSAddress2 is never touched
                // here.
                if (value == false && !IpAddVal.IsValid(DNSAddress1))
                {
                    DNSAddress1 = "0.0.0.0";
                    this.RaisePropertyChanged("DNSAddress1");
                }
                this.RaisePropertyChanged("UseDNS");
            }
        }
        [IPAddressValidation(null, true)] // apply customized attribute
        public string IPAddress
        {
            get { return _ipAddress; }
            // Like the other address setters, this raises no notification. Code in this class that
            // changes an address raises RaisePropertyChanged itself after the assignment.
            set { _ipAddress = value; }
        }
        [SubnetValidation("", true)]
        public string SubnetMask
        {
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }
        [IPAddressValidation("",true)]
        public string Gateway
        {
            get { return _gateway; }
            set { _gateway = value; }
        }
        [IPAddressValidation("", true)]
        public string DNSAddress1
        {
            get { return _dnsAddress1; }
            set { _dnsAddress1 = value; }
        }
        [IPAddressValidation("", true)]
        public string DNSAddress2
        {
            get { return _dnsAddress2; }
            set { _dnsAddress2 = value; }
        }
        #region Serial Port Properties
        /// <summary>
        /// BaudRate holds the enum value; SelectedBaudRate is the string form the view binds to,
        /// converting in both directions.
        /// </summary>
        public DeviceInfo.EBaudRate BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }
        public List<string> BaudRateList
        {
            // This list is built from enum descriptions, not names, so its items are the same
            // strings SelectedBaudRate returns. A new list is created on every read.
            get { return DevicePropertiesDlgVM.EnumToEnumDescriptionList(typeof(DeviceInfo.EBaudRate)); }
        }
        public string SelectedBaudRate
        {
            get
            {
                string selectedBaudRate;
                // Only the five listed baud rates map to their description; any other EBaudRate
                // value gives an empty string.
                switch(BaudRate)
                {
                    case DeviceInfo.EBaudRate.Baud9600:
                        selectedBaudRate = DeviceInfo.EBaudRate.Baud9600.GetDescription();
                        break;
                    case DeviceInfo.EBaudRate.Baud38400:
                        selectedBaudRate = DeviceInfo.EBaudRate.Baud38400.GetDescription();
                        break;
                    case DeviceInfo.EBaudRate.Baud19200:
                        selectedBaudRate = DeviceInfo.EBaudRate.Baud19200.GetDescription();
                        break;
                    case DeviceInfo.EBaudRate.Baud2400:
                        selectedBaudRate = DeviceInfo.EBaudRate.Baud2400.GetDescription();
                        break;
                    case DeviceInfo.EBaudRate.Baud57600:
                        selectedBaudRate = DeviceInfo.EBaudRate.Baud57600.GetDescription();
                        break;
                    default:
                        selectedBaudRate = string.Empty;
                        break;
                }
                return selectedBaudRate;
            }
            set
            {
                // This reverses the description mapping used by the getter and by BaudRateList.
                BaudRate = value.GetValueFromDescription<DeviceInfo.EBaudRate>();
            }
        }
        public DeviceInfo.ESerialEchoEnable SerialEchoEnable
        {
            get { return _serialEchoEnable; }
            set { _serialEchoEnable = value; }
        }
        public List<string> SerialEchoEnableList
        {
            // This list uses enum names, which match the ToString results that
            // SelectedSerialEchoEnable returns.
            get { return DevicePropertiesDlgVM.EnumToStringList(typeof(DeviceInfo.ESerialEchoEnable)); }
        }
        public string SelectedSerialEchoEnable
        {
            get
            {
                DeviceInfo.ESerialEchoEnable setting = SerialEchoEnable;
                // On and Off return their enum names; any other value returns an empty string.
                switch (setting)
                {
                    case DeviceInfo.ESerialEchoEnable.On:
                        setting = DeviceInfo.ESerialEchoEnable.On;
                        return setting.ToString();
                    case DeviceInfo.ESerialEchoEnable.Off:
                        setting = DeviceInfo.ESerialEchoEnable.Off;
                        return setting.ToString();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Enum.Parse with this overload is case-sensitive. It throws ArgumentException for
                // text that is not a member name and ArgumentNullException for null.
                SerialEchoEnable = (DeviceInfo.ESerialEchoEnable)Enum.Parse(typeof(DeviceInfo.ESerialEchoEnable),value);
            }
        }
        public DeviceInfo.EFlowControl FlowControl
        {
            get { return _flowControl; }
            set { _flowControl = value; }
        }
        public List<string> FlowControlList
        {
            get { return DevicePropertiesDlgVM.EnumToStringList(typeof(DeviceInfo.EFlowControl)); }
        }
        public string SelectedFlowControl
        {
            get 
            {
                DeviceInfo.EFlowControl setting = FlowControl;
                // Hardware and None return their enum names; any other value returns an empty
                // string.
                switch (setting)
                {
                    case DeviceInfo.EFlowControl.Hardware:
                        setting = DeviceInfo.EFlowControl.Hardware;
                        return setting.ToString();
                    case DeviceInfo.EFlowControl.None:
                        setting = DeviceInfo.EFlowControl.None;
                        return setting.ToString();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // The value is parsed the same way as SelectedSerialEchoEnable, so the text must
                // be an exact EFlowControl member name.
                FlowControl = (DeviceInfo.EFlowControl)Enum.Parse(typeof(DeviceInfo.EFlowControl), value);
            }
        }
        #endregion
        public ICommand OkCommand
        {
            get
            {
                // The command is created on first read and then cached, so every binding gets the
                // same instance.
                if (_okCommand == null)
                {
                    _okCommand = new RelayCommand(param => this.ExecuteOkCommand(param), param => this.CanOkCommand(param));
                }
                return _okCommand;
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Copies every edited value back: the name onto the model device and everything else onto
        /// the wrapper, including the address fields while DHCP is on. Edits stay local to this
        /// object until this runs. The window is closed only when the command parameter is a
        /// Window.
        /// </summary>
        private void ExecuteOkCommand(object obj)
        {
            // write the data to the wrapper and device
            _device.Name = DeviceName;
            _wGRDevice.DHCPEnable = UseDHCP;
            _wGRDevice.DNSEnable = UseDNS;
            _wGRDevice.IPAddress = IPAddress;
            _wGRDevice.SubnetMask = SubnetMask;
            _wGRDevice.Gateway = Gateway;
            _wGRDevice.DNSAddress1 = DNSAddress1;
            _wGRDevice.DNSAddress2 = DNSAddress2;
            _wGRDevice.BaudRate = BaudRate;
            _wGRDevice.SerialEchoEnable = SerialEchoEnable;
            _wGRDevice.FlowControl = FlowControl;
            Window dlg = obj as Window;
            if (dlg != null)
                dlg.Close();
        }

        public bool CanOkCommand(object obj)
        {
            // Both counts come from the validation base class. For example, 6 validated properties
            // with 5 valid gives 6 - 5 = 1, so OK is disabled; with all 6 valid it gives 0 and OK
            // is enabled.
            return ((TotalPropertiesWithValidationCount - ValidPropertiesCount) <= 0);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Converts a EnumType to a list of strings.  Used for setting up listboxes.
        /// </summary>
        /// <param name="enumType">enum type</param>
        /// <returns>List of strings.</returns>
        static public List<string> EnumToStringList(Type enumType)
        {
            // A null or non-enum type returns null rather than an empty list.
            if (enumType != null && enumType.IsEnum)
            {
                //convert the array to a list
                return new List<string>(Enum.GetNames(enumType));
            }
            return null;
        }
        /// <summary>
        /// Converts a EnumType to a list of strings derived from the EnumDescription attribute.
        /// These descriptions are used for use in control names, and so forth. 
        /// </summary>
        /// <param name="enumType">enum type.</param>
        /// <returns>List of EnumDescription text.</returns>
        static public List<string> EnumToEnumDescriptionList(Type enumType)
        {
            if (enumType != null && enumType.IsEnum)
            {
                List<string> list = new List<string>();
                // Enum.GetValues returns values ordered by their numeric value, so the list
                // follows numeric order rather than declaration order.
                foreach (var enumValue in Enum.GetValues(enumType))
                {
                    list.Add(((Enum)enumValue).GetDescription());
                }
                return list;
            }
            return null;
        }
        #endregion
    }
}
