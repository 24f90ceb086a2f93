/*
 * Presents one Connections object as bindable properties for the connection-info settings page.
 * Most properties read and write straight through to the wrapped object and then raise
 * PropertyChanged. Edits therefore land in the caller's Connections instance at once, with no
 * separate save step in this class. The two boolean choices map onto enums: ConnectionType true
 * means serial and false means Telnet/IP, while PhoneType true means Telco and false means VoIP.
 * IsEPN, IsLabel, the serial port list, its selected index and the availability flag live in this
 * class's own fields, and the constructor seeds them from its two arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsDialer.Utils;
using WindowsDialer.ShareModel;

namespace WindowsDialer.Screen.Settings.ViewModel
{
    public class ConnectionInfoPageVM : SimpleViewModelBase
    {
        /// <summary>
        /// Set only at construction, to the opposite of IsEPN. Afterwards it changes only through
        /// the IsLabel setter, because the IsEPN setter does not touch it.
        /// </summary>
        bool _isLabel;
        bool _isEPN;

        /// <summary>
        /// Entries offered in the serial port combobox; the constructor matches their Name against
        /// the stored ConnectionIP.
        /// </summary>
        List<ComboboxEntry> _serialPortItems;

        Connections _connections;

        /// <summary>
        /// Both arguments are dereferenced here (connections.IsEPN and serialPortItems.Any()), so
        /// neither may be null.
        /// </summary>
        public ConnectionInfoPageVM(Connections connections, List<ComboboxEntry> serialPortItems)
        {
            _connections = connections;
            _serialPortItems = serialPortItems;
            _isEPN = _connections.IsEPN;
            _isLabel = !_connections.IsEPN;

            // An empty port list marks serial ports as unavailable; any entry at all marks them
            // available.
            if (serialPortItems.Any() == true)
            {
                SerialPortAvailable = true;
            }
            else
            {
                SerialPortAvailable = false;
            }

            //select the serial port from connections
            int selectedIdx = SerialPortItems.FindIndex(p => p.Name.Equals(connections.ConnectionIP));
            // ConnectionIP doubles as the serial port name for this lookup. For example,
            // ConnectionIP "COM3" with items COM1, COM3 gives index 1.
            if (selectedIdx > -1)
            {
                SerialPortSelectedIndex = selectedIdx;
            }
            else
            {
                //default to 1st item in the list
                SerialPortSelectedIndex = 0;
            }
        }

        public string ConnectionName
        {
            get { return _connections.ConnectionName; }
            set
            {
                _connections.ConnectionName = value;
                RaisePropertyChanged("ConnectionName");
            }     
        }

        /// <summary>
        /// True exactly when ConnectionMethod is enSerial, so any other stored method reads as
        /// false. Writing false always stores enTelnetIP.
        /// </summary>
        public bool ConnectionType
        {
            get
            {
                if (_connections.ConnectionMethod == DialerConnectionMethod.enSerial) return true;
                return false;
            }
            set
            {
                if (value) _connections.ConnectionMethod = DialerConnectionMethod.enSerial;
                else _connections.ConnectionMethod = DialerConnectionMethod.enTelnetIP;
                RaisePropertyChanged("ConnectionType");
            }
        }

        /// <summary>
        /// Reads and writes ConnectionIP, the same field the constructor compares against serial
        /// port names.
        /// </summary>
        public string IPAddress
        {
            get { return _connections.ConnectionIP; }
            set
            {
                _connections.ConnectionIP = value;
                RaisePropertyChanged("IPAddress");
            }
        }

        public string UserName
        {
            get { return _connections.DeviceUserName; }
            set
            {
                _connections.DeviceUserName = value;
                RaisePropertyChanged("UserName");
            }
        }

        public string Password
        {
            get { return _connections.DevicePassword; }
            set
            {
                _connections.DevicePassword = value;
                RaisePropertyChanged("Password");
            }
        }

        /// <summary>
        /// True only for enTelco; writing false always stores enVoIP.
        /// </summary>
        public bool PhoneType
        {
            get
            {
                if (_connections.PhoneType == DialerPhoneType.enTelco) return true;
                return false;
            }
            set
            {
                if (value) _connections.PhoneType = DialerPhoneType.enTelco;
                else _connections.PhoneType = DialerPhoneType.enVoIP;
                RaisePropertyChanged("PhoneType");
            }
        }

        /// <summary>
        /// The getter returns the local copy, not _connections.IsEPN. The setter updates both,
        /// raising the notification before the wrapped object is written.
        /// </summary>
        public bool IsEPN
        {
            get
            {
                return _isEPN;
            }
            set
            {
                _isEPN = value;
                RaisePropertyChanged("IsEPN");
                if (value) _connections.IsEPN = true;
                else _connections.IsEPN = false;
            }
        }

        public bool IsLabel
        {
            get
            {
                return _isLabel;
            }
            set
            {
                _isLabel = value;
                RaisePropertyChanged("IsLabel");
            }
        } 

        /// <summary>
        /// The setter writes the label only when _connections is set, but raises the change
        /// notification in either case. The getter reads the wrapped object directly.
        /// </summary>
        public string EPNContent
        {
            set
            {
                if (_connections != null) _connections.Telco_VoIP_EPN_Label = value;
                RaisePropertyChanged("EPNContent");
            }

            get { return _connections.Telco_VoIP_EPN_Label; }
        }

        public string LabelContent
        {
            set
            {
                if (_connections != null) _connections.Telco_VoIP_Label = value;
                RaisePropertyChanged("LabelContent");
            }

            get { return _connections.Telco_VoIP_Label; }
        }

        public bool AutoConnect
        {
            get
            {
                return _connections.AutoConnect;
            }
            set
            {
                _connections.AutoConnect = value;
                RaisePropertyChanged("AutoConnect");
            }
        }

        public List<ComboboxEntry> SerialPortItems
        {
            get { return _serialPortItems; }
            set 
            { 
                _serialPortItems = value;
                RaisePropertyChanged("SerialPortItems");
            }
        }

        int serialPortSelectedIndex;
        /// <summary>
        /// A plain index into SerialPortItems that is only raised as a change here. Selecting a
        /// port does not write ConnectionIP in this class.
        /// </summary>
        public int SerialPortSelectedIndex
        {
            get { return serialPortSelectedIndex; }
            set
            {
                serialPortSelectedIndex = value;
                RaisePropertyChanged("SerialPortSelectedIndex");
            }
        }

        bool serialPortAvailable;
        public bool SerialPortAvailable
        {
            get { return serialPortAvailable; }
            set
            {
                serialPortAvailable = value;
                RaisePropertyChanged("SerialPortAvailable");
            }
        }
    }
}
