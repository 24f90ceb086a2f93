using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Common;
using Common.Attributes;

namespace GRStkSettings.ViewModel
{
	/// <summary>
	/// ViewModel Class that handles all IPSettings
	/// </summary>
	internal class IPSettingsDlgVM : ViewModelBaseWithAttributeValidation
	{
		#region Member Variables

		private bool _useDHCP = true;
		private bool _useDNS;

		private string _ipAddress;
		private string _subnetMask;
		private string _gateway;
		private string _dnsAddress1;
		private string _dnsAddress2;

		private ICommand _okCommand;

		#endregion
		#region Constructor

		/// <summary>
		/// Note the argument order: the gateway comes before the subnet.
		/// </summary>
		public IPSettingsDlgVM( bool usesDHCP, string ipAddress, string gateway, string subnet, bool usesDNS, string DNS1, string DNS2 )
		{
			_useDHCP = usesDHCP;
			_useDNS = usesDNS;
			_ipAddress = ipAddress;
			_subnetMask = subnet;
			_gateway = gateway;
			_dnsAddress1 = DNS1;
			_dnsAddress2 = DNS2;

			ValidateIPAddresses();	// will fix any server mess-ups on the IP Adresses

			RaisePropertyChanged( String.Empty );
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets whether the Device is to use DHCP.
		/// </summary>
		public bool UseDHCP
		{
			get
			{
				return _useDHCP;
			}
			set
			{
				_useDHCP = value;

				// Turning DHCP on also turns DNS off.
				if ( _useDHCP )
				{
					UseDNS = false;
				}

				if ( value ) // if we are using DHCP, then we need to update the IP Addresses incase they were currupted by the server on start-up
				{
					ValidateIPAddresses();
				}

				// Only IsStaticIPSettingEnabled is announced here; UseDHCP and UseStaticIP raise
				// no change notice of their own.
				RaisePropertyChanged( "IsStaticIPSettingEnabled" );
			}
		}

		public bool UseStaticIP
		{
			get
			{
				return !_useDHCP;
			}
		}

		public bool IsStaticIPSettingEnabled
		{
			get
			{
				return !_useDHCP; 
			}
		}
		/// <summary>
        /// Gets or sets whether the Device will use the DNS.
		/// </summary>
		public bool UseDNS
		{
			get
			{
				return _useDNS;
			}
			set
			{
				_useDNS = value;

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
				RaisePropertyChanged( "UseDNS" );
			}
		}

		/// <summary>
		/// Validated IP Address
		/// </summary>
		[IPAddressValidationAttribute( null, true )]
		public string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				_ipAddress = value;
			}
		}

		/// <summary>
		/// Validated IP Address
		/// </summary>
		[SubnetValidationAttribute( "", true )]
		public string SubnetMask
		{
			get
			{
				return _subnetMask;
			}
			set
			{
				_subnetMask = value;
			}
		}

		/// <summary>
		/// Validated IP Address.
		/// </summary>
		[IPAddressValidationAttribute( "", true )]
		public string Gateway
		{
			get
			{
				return _gateway;
			}
			set
			{
				_gateway = value;
			}
		}

		/// <summary>
		/// Validated IP Address.
		/// </summary>
		[IPAddressValidationAttribute( "", true )]
		public string DNSAddress1
		{
			get
			{
				return _dnsAddress1;
			}
			set
			{
				_dnsAddress1 = value;
			}
		}

		/// <summary>
		/// Validated IP Address.
		/// </summary>
		[IPAddressValidationAttribute( "", true )]
		public string DNSAddress2
		{
			get
			{
				return _dnsAddress2;
			}
			set
			{
				_dnsAddress2 = value;
			}
		}

		/// <summary>
		/// Indicates whether or not the User pressed 'OK.'
		/// </summary>
		public bool UserClickedOK
		{
			get;
			private set;
		}

		#endregion
		#region ICommands

		public ICommand OkCommand
		{
			get
			{
				if ( _okCommand == null )
				{
					_okCommand = new RelayCommand(
						param => ExecuteOkCommand( param ),
						param => CanOkCommand( param ) );
				}
				return _okCommand;
			}
		}

		/// <summary>
		/// Handles the OK Button. Sets the UserClickedOK and closes the window.
		/// </summary>
		/// <param name="e"></param>
		private void ExecuteOkCommand( object e )
		{
			System.Windows.Window window = e as System.Windows.Window;
			if ( window != null )
			{
				// The window is closed before UserClickedOK is set. This still works because
				// ShowDialog returns to the caller only after this handler finishes.
				window.Close();
			}
			UserClickedOK = true;
		}

		/// <summary>
		/// Checks to see if the Validations passed, if so, OK is enabled.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public bool CanOkCommand( object e )
		{
			// OK is enabled only while every validated property is valid; a count of zero invalid
			// properties enables it.
			return ( TotalPropertiesWithValidationCount - ValidPropertiesCount ) <= 0;
		}

		#endregion
		#region Private Methods

		private void ValidateIPAddresses()
		{
			ValidationAttribute ipValidate = new IPAddressValidationAttribute( String.Empty, true );
			SubnetValidationAttribute subnetValidate = new SubnetValidationAttribute( String.Empty, true );

			if ( !ipValidate.IsValid( IPAddress ) )
			{
				IPAddress = "0.0.0.0";
				RaisePropertyChanged( "IPAddress" );
			}

			if ( !subnetValidate.IsValid( SubnetMask ) )
			{
				SubnetMask = "0.0.0.0";
				RaisePropertyChanged( "SubnetMask" );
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
