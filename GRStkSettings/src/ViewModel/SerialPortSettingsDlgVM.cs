using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;

using Common;
using Common.Converters;

namespace GRStkSettings.ViewModel
{
	/// <summary>
	/// ViewModel Class that handles the Serial Port Settings
	/// </summary>
	class SerialPortSettingsDlgVM : ViewModelBaseWithAttributeValidation
	{
		#region Member Variables

		private EBaudRate _baudRate;
		private ESerialEchoEnable _serialEchoEnable;
		private EFlowControl _flowControl;

		private ICommand _okCommand;

		#endregion
		#region Constructor

		public SerialPortSettingsDlgVM()
		{

		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the current Baud rate
		/// </summary>
		public EBaudRate BaudRate
		{
			get
			{
				return _baudRate;
			}
			set
			{
				_baudRate = value;
			}
		}

		/// <summary>
		/// Gets the list of available baud rates
		/// </summary>
		public List<string> BaudRateList
		{
			get
			{
				return EnumToEnumDescriptionList( typeof( EBaudRate ) );
			}
		}

		/// <summary>
		/// Gets or sets the description of the selected BaudRate
		/// </summary>
		public string SelectedBaudRate
		{
			get
			{
				switch ( BaudRate )
				{
					case EBaudRate.Baud_9600 :
						return EnumDescription.GetDescription( EBaudRate.Baud_9600 );
					case EBaudRate.Baud_57600 :
						return EnumDescription.GetDescription( EBaudRate.Baud_57600 );
					case EBaudRate.Baud_38400 :
						return EnumDescription.GetDescription( EBaudRate.Baud_38400 );
					case EBaudRate.Baud_19200 :
						return EnumDescription.GetDescription( EBaudRate.Baud_19200 );
					case EBaudRate.Baud_115200 :
						return EnumDescription.GetDescription( EBaudRate.Baud_115200 );
					default :
						return String.Empty;
				}
			}
			set
			{
				// The text is mapped back to a value through the Description attribute. For
				// example, "19200" gives Baud_19200.
				BaudRate = EnumDescription.ValueOf<EBaudRate>( value );
			}
		}

		/// <summary>
		/// Gets or sets the current Serial Echo setting
		/// </summary>
		public ESerialEchoEnable SerialEchoEnable
		{
			get
			{
				return _serialEchoEnable;
			}
			set
			{
				_serialEchoEnable = value;
			}
		}

		/// <summary>
		/// Gets the list of Serial Echo Enable settings (On or Off)
		/// </summary>
		public List<string> SerialEchoEnableList
		{
			get
			{
				return EnumToStringList( typeof( ESerialEchoEnable ) );
			}
		}

		/// <summary>
		/// Gets or sets the description of the current Serial Echo Enable setting.
		/// </summary>
		public string SelectedSerialEchoEnable
		{
			get
			{
				switch ( SerialEchoEnable )
				{
					case ESerialEchoEnable.Off :
						return ESerialEchoEnable.Off.ToString();
					case ESerialEchoEnable.On :
						return ESerialEchoEnable.On.ToString();
					default:
						return String.Empty;
				}
			}
			set
			{
				// Enum.Parse throws if the text is null or is not a name in the enum.
				SerialEchoEnable = (ESerialEchoEnable)Enum.Parse( typeof( ESerialEchoEnable ), value );
			}
		}

		/// <summary>
		/// Gets or sets the current Flow Control setting
		/// </summary>
		public EFlowControl FlowControl
		{
			get
			{
				return _flowControl;
			}
			set
			{
				_flowControl = value;
			}
		}

		/// <summary>
		/// Gets the list of available flow contol settings (None and Hardware)
		/// </summary>
		public List<string> FlowControlList
		{
			get
			{
				return EnumToStringList( typeof( EFlowControl ) );
			}
		}

		/// <summary>
		/// Gets or sets the description of the selected FlowControl
		/// </summary>
		public string SelectedFlowControl
		{
			get
			{
				switch ( FlowControl )
				{
					case EFlowControl.None :
						return EFlowControl.None.ToString();
					case EFlowControl.Hardware :
						return EFlowControl.Hardware.ToString();
					default :
						return String.Empty;
				}
			}
			set
			{
				FlowControl = (EFlowControl)Enum.Parse( typeof( EFlowControl ), value );
			}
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

		private void ExecuteOkCommand(object e)
		{
			System.Windows.Window window = e as System.Windows.Window;
			if ( window != null )
			{
				// This dialog does not record whether OK was pressed, and its caller reads nothing
				// back from it.
				window.Close();
			}
		}

		public bool CanOkCommand(object e)
		{
			// With no validation attributes in this class, the check depends only on the counts
			// kept by the base class.
			return ( TotalPropertiesWithValidationCount - ValidPropertiesCount ) <= 0;
		}

		#endregion
		#region generic enum methods

		public static List<string> EnumToStringList( Type enumType )
		{
			if ( enumType != null && enumType.IsEnum )
			{
				return new List<string>( Enum.GetNames( enumType ) );
			}
			return null;
		}

		public static List<string> EnumToEnumDescriptionList( Type enumType )
		{
			if ( enumType != null && enumType.IsEnum )
			{
				List<string> enumDescriptionList = new List<string>();
				foreach ( Enum thisEnum in Enum.GetValues( enumType ))
				{
					enumDescriptionList.Add( EnumDescription.GetDescription( thisEnum ) );
				}
				return enumDescriptionList;
			}
			return null;
		}
		#endregion
		#region enums
		/// <summary>
		/// For baudrate for serial communications
		/// </summary>
		public enum EBaudRate
		{
			/// <summary>
			/// The Description text is what the list shows and what SelectedBaudRate parses back
			/// into a value.
			/// </summary>
			[Description( "9600" )]
			Baud_9600 = 0,
			[Description( "19200" )]
			Baud_19200 = 1,
			[Description( "38400" )]
			Baud_38400 = 2,
			[Description( "57600" )]
			Baud_57600 = 3,
			[Description( "115200" )]
			Baud_115200 = 4
		}
		/// <summary>
		/// Used to determine if the Serial echo is on or off
		/// </summary>
		public enum ESerialEchoEnable
		{
			Off = 0,
			On = 1
		}
		/// <summary>
		/// Used to determine if the hardware flow controls is on or off.
		/// </summary>
		public enum EFlowControl
		{
			None = 0,
			Hardware = 1
		}
		public enum EOnOffToggle
		{
			Off = 0,
			On = 1,
			Toggle = 2
		}
		#endregion
	}
}
