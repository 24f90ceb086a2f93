/*
 * Holds one network interface's addressing settings, status flags and traffic figures, all as
 * strings or bools, and raises PropertyChanged from every setter so views stay current. No member
 * is XmlIgnore, so XmlSerializer writes all public properties, counters included.
 */
using DanteController.Model.Enumeration;
using System;

namespace DanteController.Model
{
    [Serializable]
    public class EthernetModel : ModelBase
    {
         
        /// <summary>
        /// Addresses, bandwidth, error counts and link speed are kept as text exactly as supplied;
        /// nothing here parses or checks them.
        /// </summary>
        private bool _dhcp;
        private string _ipAddress;
        private string _netmask;
        private string _dnsServer;
        private string _gateway;
        private string _ipInterfaceStatus;
        private string _macAddress;
        private string _txBandwidth;
        private string _rxBandwidth;
        private string _txErrors;
        private string _rxErrors;
        private string _linkSpeed;
        private bool _isUp;
        /// <summary>
        /// Stored separately from DHCP; neither setter changes the other.
        /// </summary>
        private bool _isStaticIP;
        private bool _isShouldReboot;

        public bool DHCP
        {
            get { return _dhcp; }
            set { _dhcp = value; OnPropertyChanged("DHCP"); }
        }

        public String IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; OnPropertyChanged("IPAddress"); }
        }

        public String Netmask
        {
            get { return _netmask; }
            set { _netmask = value; OnPropertyChanged("Netmask"); }
        }

        public String DNSServer
        {
            get { return _dnsServer; }
            set { _dnsServer = value; OnPropertyChanged("DNSServer"); }
        }

        public String Gateway
        {
            get { return _gateway; }
            set { _gateway = value; OnPropertyChanged("Gateway"); }
        }

        public String MACAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; OnPropertyChanged("MACAddress"); }
        }

        public String TXBandwidth
        {
            get { return _txBandwidth; }
            set { _txBandwidth = value; OnPropertyChanged("TXBandwidth"); }
        }

        public String RXBandwidth
        {
            get { return _rxBandwidth; }
            set { _rxBandwidth = value; OnPropertyChanged("RXBandwidth"); }
        }

        public String TXErrors
        {
            get { return _txErrors; }
            set { _txErrors = value; OnPropertyChanged("TXErrors"); }
        }

        public String RXErrors
        {
            get { return _rxErrors; }
            set { _rxErrors = value; OnPropertyChanged("RXErrors"); }
        }

        public String LinkSpeed
        {
            get { return _linkSpeed; }
            set { _linkSpeed = value; OnPropertyChanged("LinkSpeed"); }
        }

        /// <summary>
        /// IsUp and IpInterfaceStatus are separate values; setting one does not update the other.
        /// </summary>
        public bool IsUp
        {
            get { return _isUp; }
            set { _isUp = value; OnPropertyChanged("IsUp"); }
        }

        public bool IsStaticIP
        {
            get { return _isStaticIP; }
            set { _isStaticIP = value; OnPropertyChanged("IsStaticIP"); }
        }

        /// <summary>
        /// Only a flag for other code to read; setting it starts nothing in this class.
        /// </summary>
        public bool IsShouldReboot
        {
            get { return _isShouldReboot; }
            set { _isShouldReboot = value; OnPropertyChanged("IsShouldReboot"); }
        }

         public string IpInterfaceStatus
        {
            get { return _ipInterfaceStatus; }
            set { _ipInterfaceStatus = value; OnPropertyChanged("IpInterfaceStatus"); }
        }

        public override string ToString()
        {
            // IsUp, IsStaticIP, IsShouldReboot and IpInterfaceStatus are not included; the bool
            // DHCP prints as True or False, and null strings print as empty.
            return String.Format("DHCP: {0}, IPAddress: {1}, Netmask: {2}, " +
             "DNSServer: {3}, Gateway: {4}, MACAddress: {5}, " +
             "TXBandwidth: {6}, RXBandwidth: {7}, TXErrors: {8}, " +
             "RXErrors: {9}, LinkSpeed: {10}",
             this.DHCP, this.IPAddress, this.Netmask,
             this.DNSServer, this.Gateway, this.MACAddress,
             this.TXBandwidth, this.RXBandwidth, this.TXErrors,
             this.RXErrors, this.LinkSpeed);
        }
    }
        
}
