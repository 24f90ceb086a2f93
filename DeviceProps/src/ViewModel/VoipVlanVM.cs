/*
 * Binds one device's VoIP VLAN settings to the UI. The constructor fetches the device from the
 * kernel and keeps its CTimpDeviceProps, which each bound property then reads and writes directly.
 * Setters raise change notifications, and the network sub-view model is built lazily on first
 * access.
 */
using System;
using System.Collections.Generic;
using Model;
using ViewModelSupport;
using RmrProtocol_V10;
using System.Windows;
using Common.Converters;
using Common.Enumerations;
using Common.Interfaces;

namespace DeviceProps.ViewModel
{
    public class VoipVlanVM : ViewModelBase
    {
		#region construction
		public VoipVlanVM(Kernel kernel, ICommandConsumer commMgr, uint deviceID, bool isPlanningMode, bool arePropertiesOfflineOrFwGreater7_0)
		{
			_kernel = kernel;
			_deviceID = deviceID;
			_commMgr = commMgr;
			IsPlanningMode = isPlanningMode;
			ArePropertiesOfflineOrFwGreater7_0 = arePropertiesOfflineOrFwGreater7_0;

			Device dev = _kernel.GetDevice(deviceID);
			ProductID = dev.ProductID;

			if (dev.DeviceProps is CTimpDeviceProps)
			{
				_props = (CTimpDeviceProps)dev.DeviceProps;
				// An empty property name tells bindings to re-read every property once the props
				// are attached.
				RaisePropertyChanged(String.Empty);
			}
		}
        #endregion


		#region properties
		public bool IsPlanningMode { get; private set; }
		private DeviceNetworkVM _networkData = null;

		public bool VlanEnabled
		{
			// Editing is allowed only when the VLAN is switched on and the device supports these
			// properties.
			get { return this.UseVoIPVLan && ArePropertiesOfflineOrFwGreater7_0; }
		}

		public Visibility LLDP_MED_VlanVisible
		{
			get { return Visibility.Collapsed; }
		}

		/// <summary>
		/// Indicates if the device property were supplied by the device in offline mode 
		/// or by an online device of FW version >= 7.0, meaning that they are supported.
		/// </summary>
		public bool ArePropertiesOfflineOrFwGreater7_0 { get; }

		public bool UseVoIPVLan
		{
			get { return _props.UseVoIPVLan; }
			set
			{
				_props.UseVoIPVLan = value;
				// Raises VlanEnabled because that derived value changes with this flag.
				RaisePropertyChanged("VlanEnabled");
			}
		}

		public UInt32 VoipVlanId
		{
			get { return _props.VoipVLanId; }
			set
			{
				_props.VoipVLanId = value;
				RaisePropertyChanged("VoipVlanId");
			}
		}

		public int VoipVlanId_Min
		{
			get { return 1; }
		}

		/// <summary>
		/// 1 to 4094 is the usable 802.1Q VLAN ID range; 0 and 4095 are reserved by the standard.
		/// </summary>
		public int VoipVlanId_Max
		{
			get { return 4094; }
		}

		public int VoipVlanId_Inc
		{
			get { return 1; }
        }

		public int SipVlanPriority
		{
			get { return _props.SipVlanPriority; }
			set
			{
				_props.SipVlanPriority = value;
				RaisePropertyChanged("SipVlanPriority");
			}
		}

		public int SipVlanPriority_Min
		{
			get { return 0; }
		}

		/// <summary>
		/// 0 to 7 covers the three-bit 802.1p priority field.
		/// </summary>
		public int SipVlanPriority_Max
		{
			get { return 7; }
		}

		public int SipVlanPriority_Inc
		{
			get { return 1; }
		}

		public DeviceNetworkVM NetworkData
		{
			get
			{
				// Built once on first read from the first Ethernet entry of the VoIP VLAN
				// settings. If the device props are not CTimpDeviceProps, it stays null and
				// creation is retried on the next read.
				if (_networkData == null)
				{
					CTimpDeviceProps props = _kernel.GetDevice(_deviceID).DeviceProps as CTimpDeviceProps;
					if (props != null)
					{
						_networkData = new DeviceNetworkVM(_kernel, _commMgr, props, _props.VoipVlan.EthernetValues[0], IsPlanningMode, ArePropertiesOfflineOrFwGreater7_0);
					}
				}
				return _networkData;
			}
		}

		public int RedirectUSBMac
		{
			// Maps the stored flag to enum values: true gives Reassign, false gives FrontPanelUSB.
			get { return _props.RedirectUSBMac ? (int)Common.Enumerations.VoipUSBMACAssignment.Reassign : (int)Common.Enumerations.VoipUSBMACAssignment.FrontPanelUSB; }
			set
			{
				_props.RedirectUSBMac = value == (int)Common.Enumerations.VoipUSBMACAssignment.Reassign;
				RaisePropertyChanged("RedirectUSBMac");
			}
		}

		public Dictionary<int, string> RedirectUSBMacList
		{
			get
			{
				// Rebuilt on each read; keys are cast from uint to int so they match the int
				// values RedirectUSBMac returns.
				Dictionary<uint, String> map = Common.Converters.EnumToDictionary.Convert(typeof(Common.Enumerations.VoipUSBMACAssignment));
				Dictionary<int, string> machines = new Dictionary<int, string>();
				foreach (KeyValuePair<uint, string> i in map)
				{
					machines.Add((int)i.Key, i.Value);
				}
				return machines;
			}
		}
		#endregion


		#region private
		private ICommandConsumer _commMgr { get; set; }
        private Kernel _kernel { get; set; }
        private uint _deviceID { get; set; }
        private DeviceInfo.ProductID ProductID { get; set; }
        CTimpDeviceProps _props { get; set; }
		#endregion
	}
}
