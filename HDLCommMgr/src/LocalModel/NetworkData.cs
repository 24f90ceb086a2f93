/*
 * Holds the addressing and availability of one network interface and derives a status and display
 * colours from them. The address setters turn "0" into an empty string, and the status members
 * read the stored mask.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace HDLCommMgr.LocalModel
{
    public class NetworkData
    {
        private string _ipaddress = String.Empty;
        private string _macAddress = String.Empty;
        private string _subNetMask = String.Empty;
        private string _gateway = String.Empty;
        private string _dns1 = String.Empty;
        private string _dns2 = String.Empty;

        /// <summary>
        /// Device Name.
        /// </summary>
        public string DeviceName { get; set; }

        public NetworkTypeEnum NetworkType { get; set; }

		/// <summary>
		/// A value of "0" is stored as an empty string, so getters never return "0". Other values,
		/// null included, are stored as given.
		/// </summary>
		public string IPAddress { get { return _ipaddress; } set { _ipaddress = value == "0" ? string.Empty : value; } }

        public string MACAddress { get { return _macAddress; } set { _macAddress = value == "0" ? string.Empty : value; } }

        public bool IsNetworkAvailable { get; set; }

        public string SubNetMask { get { return _subNetMask; } set { _subNetMask = value == "0" ? string.Empty : value; } }
        
        public string Gateway { get { return _gateway; } set { _gateway = value == "0" ? string.Empty : value; } }
        
        public string DNS1 { get { return _dns1; } set { _dns1 = value == "0" ? string.Empty : value; } }

        public string DNS2 { get { return _dns2; } set { _dns2 = value == "0" ? string.Empty : value; } }

        public NetworkStatusEnum Status { 
            get {
				// The setter never stores "0", so this reports Down whenever IsNetworkAvailable is
				// false.
				if ((!IsNetworkAvailable) && (SubNetMask != "0"))
					return NetworkStatusEnum.Down;

                return NetworkStatusEnum.Up;
            }
        }

        public string StatusDisplayColor
        {
            get
            {
				// Example: IsNetworkAvailable false and SubNetMask set to "0" gives a stored "",
				// so the colour is Yellow.
				if ((!IsNetworkAvailable) && string.IsNullOrEmpty(SubNetMask))
					return "Yellow";
                else
                    return "Transparent";
            }
        }

        public Brush StatusDisplayTextColor
        {
            get
            {
                // Black contrasts with the yellow background. Otherwise the brush comes from
                // Application.Current resources, which needs that key present.
                if ((!IsNetworkAvailable) && string.IsNullOrEmpty(SubNetMask))
                    return Brushes.Black;
                else
                    return (Brush)Application.Current.Resources["StandardView.ForegroundBrush"];
            }
        }
        public enum NetworkStatusEnum { Up = 0, Down };
        public enum NetworkTypeEnum { Ethernet = 0, VoIP, USB, Wireless, VLAN }
    }
}
