using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Model;
using Common;
using RmrProtocol_V10;
using Common.Converters;
using GRCommMgr;
using Common.Devices;
using Xceed.Wpf.Toolkit;

using GRStkSettings.View;
using Common.Attributes;
using Common.Dialogs;

namespace GRStkSettings.ViewModel
{
	/// <summary>
	/// View model for one device's settings page. Most properties read and write the device's
	/// protocol object or the Kernel's stack settings directly, so edits take effect there at once
	/// rather than on a save step.
	/// </summary>
	public class DeviceMgtVM : ViewModelBaseWithAttributeValidation
	{
		#region Member Vars
		private RelayCommand _editIPSettingsCommand;				// will launch the Edit IP Settings dialog
		private RelayCommand _changeDeviceNameCommand;				// will launch the dialog to the name of the GR device.

		private GRCommMgr.GRCommunicationManager _commMgr = null;	// communictions with the device
		private Model.Device _device;								// the actual device in the Kernel
		private RmrProtocol_V10.CGRDevice _wGRDevice;				// the _device's GR information
		private Model.Kernel _kernel;								// the Kernel
		private Model.StackSettings _stackSettings;					// Stack Settings.

		private string _ipAddress = String.Empty;
		private string _subnetMask = String.Empty;
		private string _gateway = String.Empty;

		private string _DNSAddress1 = String.Empty;
		private string _DNSAddress2 = String.Empty;

		private IPAddressValidationAttribute _ipValidate;
		private SubnetValidationAttribute _subnetValidate;

		private List<string> _serialPortEnableList;					// simple list containing 2 items, On and Off
		private List<string> _flowControlList;						// simple list containing 2 items, None and Hardware

		private string _multicastIPAddress = String.Empty;

		private readonly bool _useSMTP;
		private readonly string _emailGroup;
		private readonly string _emailRoute;

		#endregion
		//=======================================================================
		#region Contructors
		public DeviceMgtVM( Model.Device device, Model.Kernel kernel, GRCommMgr.GRCommunicationManager commMgr )
		{
			_device = device;
			// The device's properties are taken as CGRDevice; the reads below assume that cast
			// succeeded, since a null here fails on the next property access. Its network values
			// stand in its EthernetValuesObject, its serial settings in its SerialPort.
			_wGRDevice = _device.DeviceProps as CGRDevice;
			_kernel = kernel;
			_stackSettings = _kernel.GetStackSettings();
			_commMgr = commMgr;
			// The address fields keep their own copy of what the user typed, so an invalid entry
			// can stay on screen while the device keeps its last valid value.
			_ipAddress = _wGRDevice.EthernetValuesObject.IPAddress;
			_subnetMask = _wGRDevice.EthernetValuesObject.SubnetMask;
			_gateway = _wGRDevice.EthernetValuesObject.Gateway;
			_DNSAddress1 = _wGRDevice.EthernetValuesObject.DNSAddress1;
			_DNSAddress2 = _wGRDevice.EthernetValuesObject.DNSAddress2;

			// One validator instance is shared by every address setter; the subnet needs its own
			// rule.
			_ipValidate = new IPAddressValidationAttribute( String.Empty, true );
			_subnetValidate = new SubnetValidationAttribute( String.Empty, true );

			DeviceTypeString = DeviceInfo.GetDeviceTypeName( device.ProductID );
			DeviceName = device.Name;

			_multicastIPAddress = _wGRDevice.DanteCustEvtMulticastIPAddress;

			// These three fields are captured once and never read again; the properties below go
			// straight to the stack settings.
			_useSMTP = _stackSettings.UseSMTP;
			_emailGroup = _stackSettings.EmailGroup;
			_emailRoute = _stackSettings.EmailRoute;
		}
		#endregion
		//=======================================================================
		#region ICommands

		public ICommand EditIPSettingsCommand
		{
			get
			{
				if ( _editIPSettingsCommand == null )
				{
					_editIPSettingsCommand = new RelayCommand(
						param => EditIPSettingsCommandHandler(),
						param => true );
				}
				return _editIPSettingsCommand;
			}
		}

		public ICommand ChangeDeviceNameCmd
		{
			get
			{
				if ( _changeDeviceNameCommand == null )
				{
					_changeDeviceNameCommand = new RelayCommand(
						param => ChangeDeviceNameCommandHandler(),
						param => true );
				}
				return _changeDeviceNameCommand;
			}
		}

		#endregion
		//=======================================================================
		#region Public Properties

		public bool IsConnectedToStack
		{
			get
			{
				// With no communication manager this always reports not connected instead of
				// throwing.
				return (_commMgr != null) ? _commMgr.IsConnected() : false;
			}
		}

		public List<DeviceVM> Devices
		{
			get;
			private set;
		}

		public string DeviceType
		{
			get;
			private set;
		}

		public string MACAddress
		{
			get;
			private set;
		}

		public string DeviceTypeString
		{
			get;
			private set;
		}

		public string FirmwareVersion
		{
			get;
			private set;
		}

		public string FPGAVersion
		{
			get;
			private set;
		}

		public string HostDSPDate
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets or sets the name of the device directly from the Kernel.
		/// </summary>
		public string DeviceName
		{
			get
			{
				return _device.Name; 
			}
			set
			{
				_device.Name = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the Dante card is installed. Set will add or remove as needeed.
		/// </summary>
		public bool HasDanteCard
		{
			get
			{
				// Only slot 0 is checked, so a card in any other slot is not seen here.
				return _kernel.HasDeviceCardInSlot( _device.ID, 0 );	// we are looking only at Slot0
			}
			set
			{
				if ( !value )	// removing card
				{
					// The card is removed only if the user confirms, because removal also removes
					// all crosspoints. On Cancel nothing changes, but the bound check box has
					// already toggled, so it may need a refresh.
					if( MessageBoxResult.OK == C1MessageBox.Show(Properties.Resources.RemovingCardRemovesAllCrosspoints, Properties.Resources.CardRemovalWarning, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation ) )
					{
						uint cardID = _kernel.GetDeviceCardID( _device.ID, 0 );
						_kernel.RemoveDeviceCard( _device.ID, cardID );
					}
				}
				else	// adding card
				{
					// DanteCard256 is the default; products 1000 and 1001 get the 64 and 128
					// channel cards instead.
					DeviceCardInfo.DeviceCardType devCardType = DeviceCardInfo.DeviceCardType.DANTE_256;	// It will always be the first card type if you add a card

					if ( (int)_device.ProductID == 1000 )
					{
						devCardType = DeviceCardInfo.DeviceCardType.DANTE_64;
					}
					else if ( (int)_device.ProductID == 1001 )
					{
						 devCardType = DeviceCardInfo.DeviceCardType.DANTE_128;
					}

					// The card is placed in the system room, in slot 0, to match the slot the
					// getter reads.
					_kernel.AddDeviceCard( _device.ID, devCardType, _kernel.GetSystemRoom().ID, 0 );
				}
			}
		}

		/// <summary>
		/// Gets the 'name' of the Dante card that is installed on the device. If none none is installed, it returns the name of the 'no card' type.
		/// </summary>
		public string DeviceCardType
		{
			get
			{
				if ( _kernel.HasDeviceCardInSlot( _device.ID, 0 ) )
				{
					DeviceCardInfo.DeviceCardType devCardType = _kernel.GetCardType( _device.ID, 0 );
					switch ( devCardType )
					{
						case DeviceCardInfo.DeviceCardType.DANTE_256 :
							// These names are fixed English text, not resources; an unknown card
							// type falls through to "None".
							return "Dante (256 Channels)";
						case DeviceCardInfo.DeviceCardType.DANTE_128 :
							return "Dante (128 Channels)";
						case DeviceCardInfo.DeviceCardType.DANTE_64 :
							return "Dante (64 Channels)";
						default :
							return "None";
					}
				}
				else
				{
					return DeviceCardInfo.GetDeviceTypeName( DeviceCardInfo.DeviceCardType.NONE );
				}
			}
		}

		/// <summary>
		/// Gets or sets whether there is a second GR device. If one was added or removed, it will update the Kernel to reflect this.
		/// </summary>
		public bool HasRedundantDevice
		{
			get
			{
				return _kernel.HasRedundantGRDevice;
			}
			set
			{
				_kernel.HasRedundantGRDevice = value;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the user chose to use the DHCP in the Edit IP Settings Dialog.
		/// </summary>
		public bool UsesDHCP
		{
			get
			{
				return _wGRDevice.EthernetValuesObject.DHCPEnable;
			}
			set
			{
				_wGRDevice.EthernetValuesObject.DHCPEnable = value;

				if ( !value )	// needed if not using DHCP so the values won't be of 0.0.0.0
				{
					ValidateIPAddresses();
				}
			}
		}

		public bool StaticIPAddressEnable
		{
			get
			{
				return !_wGRDevice.EthernetValuesObject.DHCPEnable;
			}
			set
			{
				// set the actual Kernel device
				_wGRDevice.EthernetValuesObject.DHCPEnable = !value;
				// Need to check all IP settings to ensure none of the fields have 0.0.0.0

				if ( value )
				{
					ValidateIPAddresses();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether or not the user chose to use the DNS in the Edit IP Settings Dialog.
		/// </summary>
		public bool UsesDNS
		{
			get
			{
				return _wGRDevice.EthernetValuesObject.DNSEnable;
			}
			set
			{
				_wGRDevice.EthernetValuesObject.DNSEnable = value;

				if ( !value )	// needed if not using DNS so the values won't be of 0.0.0.0
				{
					ValidationAttribute ipValidate = new IPAddressValidationAttribute( String.Empty, true );

					if ( !ipValidate.IsValid( DNSAddress1 ) )
					{
						DNSAddress1 = "0.0.0.0";
						RaisePropertyChanged( "DNSAddress1" );
					}

					if ( !ipValidate.IsValid( DNSAddress2 ) )
					{
						DNSAddress2 = "0.0.0.0";
						RaisePropertyChanged( "DNSAddress2" );
					}
				}
				// The notification name is "UseDNS", but the property here is UsesDNS; bindings to
				// UsesDNS do not get this notification.
				RaisePropertyChanged( "UseDNS" );
			}
		}

		public string Connected_UsesDHCPString
		{
			get
			{
				return UsesDHCP ? Properties.Resources.Yes : Properties.Resources.No;
			}
		}

		public string Connected_UsesDNSString
		{
			get
			{
				return UsesDNS ? Properties.Resources.Yes : Properties.Resources.No;
			}
		}

		public string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				_ipAddress = value;

				// The typed text is always kept, but only a valid address reaches the device. For
				// example, "192.168.1" shows in the box while the device keeps its old address.
				if ( _ipValidate.IsValid( value ) )
				{
					_wGRDevice.EthernetValuesObject.IPAddress = value;
				}
			}
		}

		public string Subnet
		{
			get
			{
				return _subnetMask;
			}
			set
			{
				_subnetMask = value;

				if ( _subnetValidate.IsValid( value ) )
				{
					_wGRDevice.EthernetValuesObject.SubnetMask = value;
				}
			}
		}

		public string Gateway
		{
			get
			{
				return _gateway;
			}
			set
			{
				_gateway = value;

				if ( _ipValidate.IsValid( value ) )
				{
					_wGRDevice.EthernetValuesObject.Gateway = value;
				}
			}
		}

		public string DNSAddress1
		{
			get
			{
				return _DNSAddress1;
			}
			set
			{
				_DNSAddress1 = value;

				if ( _ipValidate.IsValid( value ) )
				{
					_wGRDevice.EthernetValuesObject.DNSAddress1 = value;
				}
			}
		}

		public string DNSAddress2
		{
			get
			{
				return _DNSAddress2;
			}
			set
			{
				_DNSAddress2 = value;

				if ( _ipValidate.IsValid( value ) )
				{
					_wGRDevice.EthernetValuesObject.DNSAddress2 = value;
				}
			}
		}

		public int SelectedBaudRateIndex
		{
			get
			{
				// The combo box index is cast straight to the enum, so the list order must match
				// the enum's numeric values.
				return (int)_wGRDevice.SerialPort.BaudRate;
			}
			set
			{
				_wGRDevice.SerialPort.BaudRate = (byte)value;
			}
		}

		public List<string> ESerialEchoEnableStringsList
		{
			get
			{
				if ( _serialPortEnableList == null )
				{
					// The order Off, On must match the enum values 0 and 1, because the selected
					// index is cast straight to the enum.
					_serialPortEnableList = new List<string>() { Properties.Resources.Off, Properties.Resources.On };
				}
				return _serialPortEnableList;
			}
		}

		public int SelectedSerialEchoIndex
		{
			get
			{
				return (int)_wGRDevice.SerialPort.Echo;
			}
			set
			{
				_wGRDevice.SerialPort.Echo = (byte)value;
			}
		}

		public List<string> FlowControlList
		{
			get
			{
				if ( _flowControlList == null )
				{
					// The order None, Hardware must match the enum values 0 and 1 for the same
					// reason.
					_flowControlList = new List<string>() { Properties.Resources.None, Properties.Resources.Hardware };
				}
				return _flowControlList;
			}
		}

		public int SelectedFlowControlIndex
		{
			get
			{
				return (int)_wGRDevice.SerialPort.FlowControl;
			}
			set
			{
				_wGRDevice.SerialPort.FlowControl = (byte)value;
			}
		}

		public List<string> BaudRateList
		{
			get
			{
				// A new list is built on every read.
				return EnumToEnumDescriptionList( typeof( DeviceInfo.EBaudRate ) );
			}
		}

		public bool DoesNotUseDHCP
		{
			get
			{
				return !UsesDHCP;
			}
		}

		#region Dante Customer Event

		public string MulticastIPAddress
		{
			get
			{
				return _multicastIPAddress;
			}
			set
			{
				_multicastIPAddress = value;

				if ( _ipValidate.IsValid( value ) )
				{
					_wGRDevice.DanteCustEvtMulticastIPAddress = value;
				}
			}
		}

		public ushort ListenPort
		{
			get
			{
				return _wGRDevice.DanteCustEvtListenPort;
			}
			set
			{
				_wGRDevice.DanteCustEvtListenPort = value;
			}
		}

		public ushort DestinationPort
		{
			get
			{
				return _wGRDevice.DanteCustEvtDestinationPort;
			}
			set
			{
				_wGRDevice.DanteCustEvtDestinationPort = value;
			}
		}

		#endregion

		#region Fail Notifications

		/// <summary>
		/// Gets or sets whether or not the Kernel is set to use SMTP. If one was added or removed, it will update the Kernel to reflect this.
		/// </summary>
		public bool UseSMTP
		{
			get
			{
				return _stackSettings.UseSMTP;
			}
			set
			{
				_stackSettings.UseSMTP = value;
			}
		}
		 
		/// <summary>
		/// Gets or sets the Email Group value. If this was changed, it will update the Kernel.
		/// </summary>
		public string EmailGroup
		{
			get
			{
				return _stackSettings.EmailGroup;
			}
			set
			{
				_stackSettings.EmailGroup = value;
			}
		}

		/// <summary>
		/// Gets or sets the Email Route value. If this was changed, it will update the Kernel.
		/// </summary>
		public string EmailRoute
		{
			get
			{
				return _stackSettings.EmailRoute;
			}
			set
			{
				_stackSettings.EmailRoute = value;
			}
		}

		#endregion

		#endregion
		//=======================================================================
		#region Command Handlers / INotifyPropertyChanged handlers

		private void EditIPSettingsCommandHandler()
		{
			// The dialog opens only when a communication manager exists; otherwise the command
			// does nothing.
			if ( _commMgr != null )
			{
				IPSettingsDlg dialog = new IPSettingsDlg();
				IPSettingsDlgVM vm = new IPSettingsDlgVM( UsesDHCP, IPAddress, Gateway, Subnet, UsesDNS, DNSAddress1, DNSAddress2 );
				dialog.DataContext = vm;
				dialog.Owner = Application.Current.MainWindow;
				dialog.ShowDialog();

				if ( vm.UserClickedOK )
				{
					// The addresses are applied before the DHCP and DNS flags. The flag setters
					// then replace any still-invalid address with 0.0.0.0.
					IPAddress = vm.IPAddress;
					Subnet = vm.SubnetMask;
					Gateway = vm.Gateway;
					UsesDHCP = vm.UseDHCP;
					UsesDNS = vm.UseDNS;
					DNSAddress1 = vm.DNSAddress1;
					DNSAddress2 = vm.DNSAddress2;
					// An empty property name tells WPF that every property has changed, so all
					// bindings refresh, including the Yes/No strings.
					RaisePropertyChanged( string.Empty );
				}
			}
		}

		private void ChangeDeviceNameCommandHandler()
		{
			// Launch the dialog
			
			RenameDeviceDlg dlg = new RenameDeviceDlg( _device.Name, Model.Utilities.ModelUtils.GetEPAFileNameConflictList( _kernel ) );
			dlg.Owner = Application.Current.MainWindow;
			bool? result = dlg.ShowDialog();

			if ( result == true )
			{
				// update the staging Kernel
				_device.Name = dlg.NewDeviceName;
				RaisePropertyChanged( "DeviceName" );
			}

			// The dialog is closed after ShowDialog has returned, whatever the result.
			dlg.Close();
		}

		private void Resource_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsSelected")
			{
				HandleMultiSelect();
			}
		}

		private void GetDeviceNames()
		{
		}

		private void EditSerialPortSettingsCommandHandler()
		{
			if ( _commMgr != null )
			{
				SerialPortSettingsDlg dialog = new SerialPortSettingsDlg();
				SerialPortSettingsDlgVM vm = new SerialPortSettingsDlgVM();
				dialog.DataContext = vm;
				dialog.Owner = Application.Current.MainWindow;
				dialog.ShowDialog();
			}
		}
		#endregion
		//=======================================================================
		#region other private methods
		private void HandleMultiSelect()
		{
		}

		/// <summary>
        /// Returns a string list of all the names of the items in an enum.
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
		public static List<string> EnumToStringList( Type enumType )
		{
			if ( enumType != null && enumType.IsEnum )
			{
				return new List<string>( Enum.GetNames( enumType ) );
			}
			// Returns null, not an empty list, when the type is null or not an enum.
			return null;
		}

        /// <summary>
        /// Returns a string list of all the description of the items in an enum. The enum description must have the DescriptionAttribute
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
		public static List<string> EnumToEnumDescriptionList( Type enumType )
		{
			if ( enumType != null && enumType.IsEnum )
			{
				List<string> enumDescriptionList = new List<string>();
				// Values come out in the order Enum.GetValues gives, which is ascending numeric
				// order, so each list index matches its enum value.
				foreach ( Enum thisEnum in Enum.GetValues( enumType ) )
				{
					enumDescriptionList.Add( EnumDescription.GetDescription( thisEnum ) );
				}
				return enumDescriptionList;
			}
			return null;
		}

		private void ValidateIPAddresses()
		{
			ValidationAttribute ipValidate = new IPAddressValidationAttribute( String.Empty, true );
			SubnetValidationAttribute subnetValidate = new SubnetValidationAttribute( String.Empty, true );

			if ( !ipValidate.IsValid( IPAddress ) )
			{
				IPAddress = "0.0.0.0";
				RaisePropertyChanged( "IPAddress" );
			}

			if ( !subnetValidate.IsValid( Subnet ) )
			{
				Subnet = "0.0.0.0";
				RaisePropertyChanged( "Subnet" );
			}

			if ( !ipValidate.IsValid( Gateway ) )
			{
				Gateway = "0.0.0.0";
				RaisePropertyChanged( "Gateway" );
			}

			if ( !ipValidate.IsValid( DNSAddress1 ) )
			{
				DNSAddress1 = "0.0.0.0";
				RaisePropertyChanged( "DNSAddress1" );
			}

			if ( !ipValidate.IsValid( DNSAddress2 ) )
			{
				DNSAddress2 = "0.0.0.0";
				RaisePropertyChanged( "DNSAddress2" );
			}
		}

		#endregion
	}
}
