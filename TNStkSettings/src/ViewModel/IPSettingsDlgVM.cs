using System;
using System.Windows.Input;
using Common;
using Common.Attributes;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace TNStkSettings.ViewModel
{
    class IPSettingsDlgVM : ViewModelBaseWithAttributeValidation
    {       
        private bool _useDHCP = true;
        private bool _useDNS = false;
        private string _ipAddress;
        private string _subnetMask;
        private string _gateway;
        private string _dnsAddress1;
        private string _dnsAddress2;
        private ICommand _okCommand;

        public IPSettingsDlgVM(bool usesDHCP, string ipAddress, string gateway, string subnet, bool usesDNS, string DNS1, string DNS2)
        {
            _useDHCP    = usesDHCP;
            _useDNS     = usesDNS;
            _ipAddress  = ipAddress;
            _subnetMask = subnet;
            _gateway    = gateway;
            _dnsAddress1 = DNS1;
            _dnsAddress2 = DNS2;

            // Validation runs before the notification so bindings read values that are already
            // corrected. An empty property name tells listeners that every property changed.
            ValidateIPAddresses();
            // need raise property changed here to trigger binding refresh
            RaisePropertyChanged(String.Empty);
        }

        #region Properties
        public bool UseDHCP 
        { 
            get { return _useDHCP; } 
            set    
            { 
                // There is no equality check, so each assignment revalidates and notifies. Setting
                // UseDNS below goes through its setter, which resets invalid DNS entries and
                // raises UseDNS.
                _useDHCP = value;
                if (_useDHCP)
                    UseDNS = false;     //DNS is also using DHCP

                if (value) 
                    ValidateIPAddresses();     // need to reset to defaults if the adaptor does not support IP edition
                // Only IsStaticIPSettingEnabled is raised here, so controls bound to it enable or
                // disable as DHCP is toggled.
                RaisePropertyChanged("IsStaticIPSettingEnabled");
            } 
        }
        public bool UseStaticIP { get { return !_useDHCP; } }
        public bool IsStaticIPSettingEnabled { get { return !_useDHCP; } }

        public bool UseDNS 
        { 
            get { return _useDNS; }
            set
            {
                _useDNS = value;
                ValidationAttribute ipAddressValidator = new IPAddressValidationAttribute("", true);
                // Invalid DNS entries are reset only when DNS is switched off. Switching it on
                // leaves the current text in place for the user to edit.
                if (!value)
                {
                    if (!ipAddressValidator.IsValid(DNSAddress1))
                    {
                        DNSAddress1= "0.0.0.0";  // reset
                        RaisePropertyChanged("DNSAddress1");
                    }
                    if (!ipAddressValidator.IsValid(DNSAddress2))
                    {
                        DNSAddress2 = "0.0.0.0";  // reset
                        RaisePropertyChanged("DNSAddress2");
                    }
                }
                RaisePropertyChanged("UseDNS");
            } 
        }

        /// <summary>
        /// These setters only store the value and raise nothing. Code that changes them must raise
        /// the change itself, as ValidateIPAddresses does.
        /// </summary>
        [IPAddressValidation(null, true)]
        public string IPAddress { 
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        
        [SubnetValidation("", true)]
        public string SubnetMask { 
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }
        
        [IPAddressValidation("", true)]
        public string Gateway { 
            get { return _gateway; }
            set { _gateway = value; } 
        }
        
        [IPAddressValidation("", true)]
        public string DNSAddress1 { 
            get { return _dnsAddress1; }
            set { _dnsAddress1 = value; }            
        }
        
        [IPAddressValidation("", true)]
        public string DNSAddress2 { 
            get { return _dnsAddress2; }
            set { _dnsAddress2 = value; }
        }

        /// <summary>
        /// Starts false and is set only by ExecuteOkCommand, so closing the dialog any other way
        /// leaves it false.
        /// </summary>
        public bool UserClickedOK { get; private set; }
        #endregion

        #region Commands
        ///<summary>
        /// Returns a command that invokes OK command. Used by dialog.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                // The command is built once on first read and then cached, so every binding gets
                // the same instance.
                if (_okCommand == null)
                {
                    _okCommand = new RelayCommand(
                        (param) => this.ExecuteOkCommand(param),
                        (param) => this.CanOkCommand(param)
                        );
                }
                return _okCommand;
            }
        }
        private void ExecuteOkCommand(object e) 
        {
            // If the parameter is not a Window, nothing is closed, but UserClickedOK is still set.
            Window w = e as Window;
            if (w != null)
                w.Close();

            UserClickedOK = true;
        }        
        public bool CanOkCommand(object e)
        {            
            // Both counts come from the base class. With 5 validated properties and 4 valid, 5 - 4
            // = 1 > 0, so OK is disabled. With all 5 valid the result is 0, so it is enabled.
            return ((TotalPropertiesWithValidationCount - ValidPropertiesCount) <= 0);
        }
        #endregion

        private void ValidateIPAddresses()
        {
            ValidationAttribute ipAddressValidator = new IPAddressValidationAttribute("", true);
            SubnetValidationAttribute subnetValidator = new SubnetValidationAttribute("", true);
            if(!ipAddressValidator.IsValid(IPAddress))
            {
                IPAddress = "0.0.0.0";  // reset
                RaisePropertyChanged("IPAddress");
            }
            if (!subnetValidator.IsValid(SubnetMask))
            {
                SubnetMask = "0.0.0.0";  // reset
                RaisePropertyChanged("SubnetMask");
            }
            if (!ipAddressValidator.IsValid(Gateway))
            {
                Gateway = "0.0.0.0";  // reset
                RaisePropertyChanged("Gateway");
            }
            if (!ipAddressValidator.IsValid(DNSAddress1))
            {
                DNSAddress1 = "0.0.0.0";  // reset
                RaisePropertyChanged("DNSAddress1");
            }
            if (!ipAddressValidator.IsValid(DNSAddress2))
            {
                DNSAddress2 = "0.0.0.0";  // reset
                RaisePropertyChanged("DNSAddress2");
            }
        }
    }
}
