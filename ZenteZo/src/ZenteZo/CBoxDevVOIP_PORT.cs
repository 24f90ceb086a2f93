/*
 * Holds the network settings and reported status of one VOIP port in a single private struct. Each
 * value is exposed through a property whose setter clamps numeric input, validates it, stores it
 * and raises PropertyChanged. The same values are written as text in several shapes:
 * comma-separated config lines, a group header, single-parameter macro strings, and a fixed-width
 * payload whose total width comes from the static MaxParameterSize values. SetEPACommandPayload
 * reads that payload back. Construction fills every string with empty text and then applies
 * SetDefaultValues, so no struct field is ever null. A rejected value is dropped silently and the
 * previous value stays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <unit>EM60 ROOM</unit>
	///
	/// <sublocation>VOIP_PORT</sublocation>
	///
	public class CBoxDevVOIP_PORT : System.ComponentModel.INotifyPropertyChanged
	{
		#region Structs
		/// <summary>
		/// Primary data struct
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
		private struct SBoxDevVOIP_PORT
		{
			/// <summary>
			/// The trailing number on each field is its parameter number. It equals the value
			/// returned by the matching _ParameterNumber property and is the parameter column used
			/// in the config and macro strings.
			/// </summary>
			public byte VOIP_PORT_DHCP_ENABLE;			//1;
			/// <summary>
			/// Parameters 2 to 7 are the only string fields that GetEPAConfigString and
			/// GetEPAMacroString write out.
			/// </summary>
			public string VOIP_PORT_STATIC_IP;			//2;
			public string VOIP_PORT_STATIC_SUBNET;			//3;
			public string VOIP_PORT_STATIC_GATEWAY;			//4;
			public string VOIP_PORT_STATIC_DNS;			//5;
			public string VOIP_PORT_STATIC_ALT_DNS;			//6;
			public string VOIP_PORT_STATIC_DOMAIN_NAME;			//7;
			/// <summary>
			/// MAC, IP and LINK_STATUS have a maximum size of 0. Their validators accept only the
			/// empty string, and the payload gives them no width.
			/// </summary>
			public string VOIP_PORT_MAC;			//8;
			public string VOIP_PORT_IP;			//9;
			public string VOIP_PORT_LINK_STATUS;			//10;
			public string VOIP_PORT_SUBNET;			//11;
			public string VOIP_PORT_GATEWAY;			//12;
			public string VOIP_PORT_DNS;			//13;
			public string VOIP_PORT_ALT_DNS;			//14;
			public string VOIP_PORT_DOMAIN_NAME;			//15;
			/// <summary>
			/// ID and RmrLabel both carry parameter number 0. Neither is written into the command
			/// payload, and the macro switch has no case for them.
			/// </summary>
			public uint ID;			//0;
			public string RmrLabel;
		}

		#endregion //Structs

		#region Attributes

		/// <summary>
		/// All per-instance values live in this struct. The properties read and write its fields in
		/// place, while Equals and IsValid read the fields directly without going through the
		/// getters.
		/// </summary>
		private CBoxDevVOIP_PORT.SBoxDevVOIP_PORT _BoxDevVOIP_PORT;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Checked by OnPropertyChanged. While it is false, accepted sets still store their values
		/// but raise no event.
		/// </summary>
		private bool _SendNotification = true;

		#endregion //Attributes

		#region Constructor, Copy constructor, Destructor

		/// <summary>
		/// Strings are set to empty directly on the struct before SetDefaultValues runs. This keeps
		/// every field non-null even if an override of the virtual SetDefaultValues skips some of
		/// them.
		/// </summary>
		public CBoxDevVOIP_PORT()
		{
			// These direct struct writes bypass validation and raise no PropertyChanged event.
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_MAC = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_IP = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_SUBNET = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_GATEWAY = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_DNS = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS = string.Empty;
			_BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = string.Empty;
			_BoxDevVOIP_PORT.RmrLabel = string.Empty;

			// Defaults go through the property setters, so they are clamped and validated like any
			// other assigned value.
			SetDefaultValues();
		}

		/// <summary>
		/// Starts from the defaults via this() and then copies the other instance through the
		/// setters. A null argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CBoxDevVOIP_PORT(CBoxDevVOIP_PORT boxdevvoip_port)
			: this()
		{
			SetValues(boxdevvoip_port);
		}

		~CBoxDevVOIP_PORT()
		{
		}

		#endregion //Constructor, Copy constructor, Destructor

		#region Property methods

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public byte VOIP_PORT_DHCP_ENABLE
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE;
			}
			// Values above 1 are clamped to 1 before validation, so assigning 7 stores 1. After
			// clamping the validator always passes, so every set reaches OnPropertyChanged, even
			// when the value equals the old one.
			set
			{
				byte tmpValue = value;

				// check and bounds
				if (tmpValue > 1)
				{
					tmpValue = 1;
				}
				if (tmpValue < 0)
				{
					tmpValue = 0;
				}

	            if(IsValidVOIP_PORT_DHCP_ENABLE(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE = tmpValue;
	                OnPropertyChanged("VOIP_PORT_DHCP_ENABLE");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_IP
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP;
			}
			// Same pattern as the other string setters. A null value, or one longer than the limit
			// in its validator (20 characters here), is ignored with no error and no event,
			// leaving the old value. An accepted value is stored and announced even if it is
			// unchanged.
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_IP(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_IP");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_SUBNET
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_SUBNET(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_SUBNET");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_GATEWAY
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_GATEWAY(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_GATEWAY");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_DNS
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_DNS(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_DNS");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_ALT_DNS
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_ALT_DNS(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_ALT_DNS");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_STATIC_DOMAIN_NAME
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_STATIC_DOMAIN_NAME(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME = tmpValue;
	                OnPropertyChanged("VOIP_PORT_STATIC_DOMAIN_NAME");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_MAC
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_MAC;
			}
			// IsValidVOIP_PORT_MAC accepts only the empty string. Any non-empty value assigned
			// here is dropped and the field stays empty.
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_MAC(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_MAC = tmpValue;
	                OnPropertyChanged("VOIP_PORT_MAC");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_IP
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_IP;
			}
			// Like VOIP_PORT_MAC, only the empty string passes validation here, so the field
			// cannot be given any other value.
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_IP(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_IP = tmpValue;
	                OnPropertyChanged("VOIP_PORT_IP");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_LINK_STATUS
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS;
			}
			// Also limited to the empty string by its validator, so non-empty assignments are
			// ignored.
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_LINK_STATUS(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS = tmpValue;
	                OnPropertyChanged("VOIP_PORT_LINK_STATUS");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_SUBNET
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_SUBNET;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_SUBNET(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_SUBNET = tmpValue;
	                OnPropertyChanged("VOIP_PORT_SUBNET");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_GATEWAY
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_GATEWAY;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_GATEWAY(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_GATEWAY = tmpValue;
	                OnPropertyChanged("VOIP_PORT_GATEWAY");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_DNS
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_DNS;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_DNS(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_DNS = tmpValue;
	                OnPropertyChanged("VOIP_PORT_DNS");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_ALT_DNS
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_ALT_DNS(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS = tmpValue;
	                OnPropertyChanged("VOIP_PORT_ALT_DNS");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string VOIP_PORT_DOMAIN_NAME
		{
			get
			{
				return _BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME;
			}
			set
			{
				string tmpValue = value;

	            if(IsValidVOIP_PORT_DOMAIN_NAME(tmpValue))
	            {
	                _BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME = tmpValue;
	                OnPropertyChanged("VOIP_PORT_DOMAIN_NAME");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public uint ID
		{
			get
			{
				return _BoxDevVOIP_PORT.ID;
			}
			// Values above 4294967040 (0xFFFFFF00) are clamped to it, so 4294967295 becomes
			// 4294967040. After clamping IsValidID always passes.
			set
			{
				uint tmpValue = value;

				// check and bounds
				if (tmpValue > 4294967040)
				{
					tmpValue = 4294967040;
				}
				if (tmpValue < 0)
				{
					tmpValue = 0;
				}

	            if(IsValidID(tmpValue))
	            {
	                _BoxDevVOIP_PORT.ID = tmpValue;
	                OnPropertyChanged("ID");
	            }
			}
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public string RmrLabel
		{
			get
			{
				return _BoxDevVOIP_PORT.RmrLabel;
			}
			// RmrLabel allows up to 255 characters. It is not part of the config lines, the macro
			// string or the command payload.
			set
			{
				string tmpValue = value;

	            if(IsValidRmrLabel(tmpValue))
	            {
	                _BoxDevVOIP_PORT.RmrLabel = tmpValue;
	                OnPropertyChanged("RmrLabel");
	            }
			}
		}

		#endregion //Property methods

		#region Parameter Numbers Methods

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DHCP_ENABLE_ParameterNumber
		{
			// Parameter numbers 1 to 15 follow the struct's field order. They are the values
			// GetEPAMacroString switches on and GetEPAConfigString writes for parameters 1 to 7.
			get { return 1; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DHCP_ENABLE_MaxParameterSize
		{
			// Maximum sizes are the widths GetEPACommandPayload pads to and GetEPAPayloadLength
			// adds up. The string sizes also match the length limits in the validators and the
			// widths hard-coded in SetEPACommandPayload, so a change here must be made in all of
			// those places.
			get { return 3; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DHCP_ENABLE_PropertyID
		{
			// Property IDs run consecutively from 2740 for parameter 1 to 2754 for parameter 15.
			// No method in this class reads them.
			get { return 2740; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_IP_ParameterNumber
		{
			get { return 2; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_IP_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_IP_PropertyID
		{
			get { return 2741; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_SUBNET_ParameterNumber
		{
			get { return 3; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_SUBNET_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_SUBNET_PropertyID
		{
			get { return 2742; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_GATEWAY_ParameterNumber
		{
			get { return 4; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_GATEWAY_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_GATEWAY_PropertyID
		{
			get { return 2743; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DNS_ParameterNumber
		{
			get { return 5; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DNS_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DNS_PropertyID
		{
			get { return 2744; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_ALT_DNS_ParameterNumber
		{
			get { return 6; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_ALT_DNS_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_ALT_DNS_PropertyID
		{
			get { return 2745; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DOMAIN_NAME_ParameterNumber
		{
			get { return 7; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DOMAIN_NAME_MaxParameterSize
		{
			get { return 50; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_STATIC_DOMAIN_NAME_PropertyID
		{
			get { return 2746; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_MAC_ParameterNumber
		{
			get { return 8; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_MAC_MaxParameterSize
		{
			// A size of 0 gives MAC no room in the payload. PadRight(0) adds nothing to its
			// always-empty string, and SetEPACommandPayload skips it.
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_MAC_PropertyID
		{
			get { return 2747; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_IP_ParameterNumber
		{
			get { return 9; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_IP_MaxParameterSize
		{
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_IP_PropertyID
		{
			get { return 2748; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_LINK_STATUS_ParameterNumber
		{
			get { return 10; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_LINK_STATUS_MaxParameterSize
		{
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_LINK_STATUS_PropertyID
		{
			get { return 2749; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_SUBNET_ParameterNumber
		{
			get { return 11; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_SUBNET_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_SUBNET_PropertyID
		{
			get { return 2750; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_GATEWAY_ParameterNumber
		{
			get { return 12; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_GATEWAY_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_GATEWAY_PropertyID
		{
			get { return 2751; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DNS_ParameterNumber
		{
			get { return 13; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DNS_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DNS_PropertyID
		{
			get { return 2752; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_ALT_DNS_ParameterNumber
		{
			get { return 14; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_ALT_DNS_MaxParameterSize
		{
			get { return 20; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_ALT_DNS_PropertyID
		{
			get { return 2753; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DOMAIN_NAME_ParameterNumber
		{
			get { return 15; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DOMAIN_NAME_MaxParameterSize
		{
			get { return 50; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint VOIP_PORT_DOMAIN_NAME_PropertyID
		{
			get { return 2754; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint ID_ParameterNumber
		{
			// ID has parameter number 0 and width 0, but it is still included in
			// GetEPAPayloadLength's sum, where it adds nothing.
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint ID_PropertyID
		{
			get { return 3413; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		/// <unit>EM60 ROOM</unit>
		///
		/// <sublocation>VOIP_PORT</sublocation>
		///
		public static uint RmrLabel_PropertyID
		{
			// RmrLabel's size is not part of GetEPAPayloadLength's sum, and its property ID stands
			// apart from the 2740 to 2754 run.
			get { return 65538; }
		}

		#endregion //Parameter Numbers Methods

		#region Methods

		/// <summary>
		/// Virtual and called from the constructor, so an override runs before any derived
		/// constructor body has executed. Every assignment goes through a setter and may raise
		/// PropertyChanged. The DHCP flag defaults to 1, ID to 0 and every string to empty.
		/// </summary>
		public virtual void SetDefaultValues()
		{
	        VOIP_PORT_DHCP_ENABLE = 1;
	        VOIP_PORT_STATIC_IP = "";
	        VOIP_PORT_STATIC_SUBNET = "";
	        VOIP_PORT_STATIC_GATEWAY = "";
	        VOIP_PORT_STATIC_DNS = "";
	        VOIP_PORT_STATIC_ALT_DNS = "";
	        VOIP_PORT_STATIC_DOMAIN_NAME = "";
	        VOIP_PORT_MAC = "";
	        VOIP_PORT_IP = "";
	        VOIP_PORT_LINK_STATUS = "";
	        VOIP_PORT_SUBNET = "";
	        VOIP_PORT_GATEWAY = "";
	        VOIP_PORT_DNS = "";
	        VOIP_PORT_ALT_DNS = "";
	        VOIP_PORT_DOMAIN_NAME = "";
	        ID = 0;
	        RmrLabel = "";
		}

		/// <summary>
		/// Copies through the setters, so the source's values are validated again and each of the
		/// 17 properties raises its own notification. A value the setter rejects leaves this
		/// instance's current value in place.
		/// </summary>
		public void SetValues(CBoxDevVOIP_PORT boxdevvoip_port)
		{
            VOIP_PORT_DHCP_ENABLE = boxdevvoip_port.VOIP_PORT_DHCP_ENABLE;
            VOIP_PORT_STATIC_IP = boxdevvoip_port.VOIP_PORT_STATIC_IP;
            VOIP_PORT_STATIC_SUBNET = boxdevvoip_port.VOIP_PORT_STATIC_SUBNET;
            VOIP_PORT_STATIC_GATEWAY = boxdevvoip_port.VOIP_PORT_STATIC_GATEWAY;
            VOIP_PORT_STATIC_DNS = boxdevvoip_port.VOIP_PORT_STATIC_DNS;
            VOIP_PORT_STATIC_ALT_DNS = boxdevvoip_port.VOIP_PORT_STATIC_ALT_DNS;
            VOIP_PORT_STATIC_DOMAIN_NAME = boxdevvoip_port.VOIP_PORT_STATIC_DOMAIN_NAME;
            VOIP_PORT_MAC = boxdevvoip_port.VOIP_PORT_MAC;
            VOIP_PORT_IP = boxdevvoip_port.VOIP_PORT_IP;
            VOIP_PORT_LINK_STATUS = boxdevvoip_port.VOIP_PORT_LINK_STATUS;
            VOIP_PORT_SUBNET = boxdevvoip_port.VOIP_PORT_SUBNET;
            VOIP_PORT_GATEWAY = boxdevvoip_port.VOIP_PORT_GATEWAY;
            VOIP_PORT_DNS = boxdevvoip_port.VOIP_PORT_DNS;
            VOIP_PORT_ALT_DNS = boxdevvoip_port.VOIP_PORT_ALT_DNS;
            VOIP_PORT_DOMAIN_NAME = boxdevvoip_port.VOIP_PORT_DOMAIN_NAME;
            ID = boxdevvoip_port.ID;
            RmrLabel = boxdevvoip_port.RmrLabel;
		}

		public override bool Equals(object other)
		{
			// A null argument or an object of an unrelated type fails the is test and returns
			// false. A derived instance can still compare equal.
			if (!(other is CBoxDevVOIP_PORT))
				return false;

			// Compares every struct field, including ID and RmrLabel. Strings are compared by
			// value through ==.
			return
			_BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS && _BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME && _BoxDevVOIP_PORT.VOIP_PORT_MAC == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_MAC && _BoxDevVOIP_PORT.VOIP_PORT_IP == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_IP && _BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS && _BoxDevVOIP_PORT.VOIP_PORT_SUBNET == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_SUBNET && _BoxDevVOIP_PORT.VOIP_PORT_GATEWAY == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_GATEWAY && _BoxDevVOIP_PORT.VOIP_PORT_DNS == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_DNS && _BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS && _BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME && _BoxDevVOIP_PORT.ID == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.ID && _BoxDevVOIP_PORT.RmrLabel == ((CBoxDevVOIP_PORT)other)._BoxDevVOIP_PORT.RmrLabel;
		}

		/// <summary>
		/// The hash uses only ID. Equal instances always share an ID, so the contract holds, but
		/// instances that differ only in other fields collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Rechecks the stored struct fields with the same validators the setters use. The
		/// &amp;&amp; chain stops at the first field that fails.
		/// </summary>
		public virtual bool IsValid()
		{
			return
			IsValidVOIP_PORT_DHCP_ENABLE(_BoxDevVOIP_PORT.VOIP_PORT_DHCP_ENABLE)  &&
			IsValidVOIP_PORT_STATIC_IP(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_IP)  &&
			IsValidVOIP_PORT_STATIC_SUBNET(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_SUBNET)  &&
			IsValidVOIP_PORT_STATIC_GATEWAY(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_GATEWAY)  &&
			IsValidVOIP_PORT_STATIC_DNS(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_DNS)  &&
			IsValidVOIP_PORT_STATIC_ALT_DNS(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_ALT_DNS)  &&
			IsValidVOIP_PORT_STATIC_DOMAIN_NAME(_BoxDevVOIP_PORT.VOIP_PORT_STATIC_DOMAIN_NAME)  &&
			IsValidVOIP_PORT_MAC(_BoxDevVOIP_PORT.VOIP_PORT_MAC)  &&
			IsValidVOIP_PORT_IP(_BoxDevVOIP_PORT.VOIP_PORT_IP)  &&
			IsValidVOIP_PORT_LINK_STATUS(_BoxDevVOIP_PORT.VOIP_PORT_LINK_STATUS)  &&
			IsValidVOIP_PORT_SUBNET(_BoxDevVOIP_PORT.VOIP_PORT_SUBNET)  &&
			IsValidVOIP_PORT_GATEWAY(_BoxDevVOIP_PORT.VOIP_PORT_GATEWAY)  &&
			IsValidVOIP_PORT_DNS(_BoxDevVOIP_PORT.VOIP_PORT_DNS)  &&
			IsValidVOIP_PORT_ALT_DNS(_BoxDevVOIP_PORT.VOIP_PORT_ALT_DNS)  &&
			IsValidVOIP_PORT_DOMAIN_NAME(_BoxDevVOIP_PORT.VOIP_PORT_DOMAIN_NAME)  &&
			IsValidID(_BoxDevVOIP_PORT.ID)  &&
			IsValidRmrLabel(_BoxDevVOIP_PORT.RmrLabel) ;
		}

		public virtual void GetEPAConfigString(ref System.String configString)
		{
			// Builds a prefix from sub-block 15 (0xf formats as decimal) and the ID, so ID 3 gives
			// "15,3,".
			string configBeginning = string.Format("{0},{1},", 0xf, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends to the existing text rather than replacing it, adding one CRLF-terminated line
		/// for each of parameters 1 to 7. Each line is the given beginning, then 15, the parameter
		/// number and the value. With beginning "15,3," and DHCP flag 1, the first line is
		/// "15,3,15,1,1".
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning,ref System.String configString)
		{
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)1, VOIP_PORT_DHCP_ENABLE);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)2, VOIP_PORT_STATIC_IP);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)3, VOIP_PORT_STATIC_SUBNET);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)4, VOIP_PORT_STATIC_GATEWAY);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)5, VOIP_PORT_STATIC_DNS);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)6, VOIP_PORT_STATIC_ALT_DNS);
		 	configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)15, (ushort)7, VOIP_PORT_STATIC_DOMAIN_NAME);
		}

		/// <summary>
		/// Replaces the whole string with sub-block 15 and the ID, for example "15,3" for ID 3.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref System.String configString)
		{
			configString = string.Format("{0},{1}", (ushort)15, ID);
		}

		/// <summary>
		/// Output is produced only for sub-block 15 with parameters 1 to 7, as the prefix and the
		/// value joined by a comma. Prefix "P", parameter 1 and flag 1 give "P,1". Parameters 8 to
		/// 15, any other parameter number and any other sub-block all leave the result empty.
		/// </summary>
		public virtual void GetEPAMacroString(System.String prefix, System.UInt32 subBlockNumber, System.UInt32 parameterNumber, ref System.String macrostring)
		{
			// Cleared first, so every unmatched case returns an empty string rather than the
			// caller's earlier text.
			macrostring = string.Empty;
			string header = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 0xf)
			{
				switch (parameterNumber)
				{
					case 1: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_DHCP_ENABLE); break;
					case 2: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_IP); break;
					case 3: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_SUBNET); break;
					case 4: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_GATEWAY); break;
					case 5: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_DNS); break;
					case 6: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_ALT_DNS); break;
					case 7: macrostring = string.Format("{0},{1}", prefix, VOIP_PORT_STATIC_DOMAIN_NAME); break;
					case 8: break;
					case 9: break;
					case 10: break;
					case 11: break;
					case 12: break;
					case 13: break;
					case 14: break;
					case 15: break;
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref System.String payloadLength)
		{
			// Adds the maximum sizes of parameters 1 to 15 and ID: 3 + 5×20 + 50 + 3×0 + 4×20 + 50
			// + 0 = 283. RmrLabel is left out.
			uint length =
				VOIP_PORT_DHCP_ENABLE_MaxParameterSize +				VOIP_PORT_STATIC_IP_MaxParameterSize +				VOIP_PORT_STATIC_SUBNET_MaxParameterSize +				VOIP_PORT_STATIC_GATEWAY_MaxParameterSize +				VOIP_PORT_STATIC_DNS_MaxParameterSize +				VOIP_PORT_STATIC_ALT_DNS_MaxParameterSize +				VOIP_PORT_STATIC_DOMAIN_NAME_MaxParameterSize +				VOIP_PORT_MAC_MaxParameterSize +				VOIP_PORT_IP_MaxParameterSize +				VOIP_PORT_LINK_STATUS_MaxParameterSize +				VOIP_PORT_SUBNET_MaxParameterSize +				VOIP_PORT_GATEWAY_MaxParameterSize +				VOIP_PORT_DNS_MaxParameterSize +				VOIP_PORT_ALT_DNS_MaxParameterSize +				VOIP_PORT_DOMAIN_NAME_MaxParameterSize +				ID_MaxParameterSize				;
			// Returned as decimal text, so the result is "283" unless a size changes.
			payloadLength = string.Format("{0}", length);
		}

		/// <summary>
		/// Appends the fields in parameter order, without ID or RmrLabel. Each string is NUL-padded
		/// to exactly its maximum size, and the validators never let a stored string exceed that
		/// size. The strings therefore always add 280 characters, plus whatever the DHCP flag
		/// contributes.
		/// </summary>
		public virtual void GetEPACommandPayload(ref System.String payload)
		{
			// The DHCP flag is formatted with its size of 3. The third argument is the length of
			// the flag's decimal text, which is 1 for both 0 and 1.
			payload += C1Packet.ConvertNumberToString((decimal)VOIP_PORT_DHCP_ENABLE, VOIP_PORT_DHCP_ENABLE_MaxParameterSize, VOIP_PORT_DHCP_ENABLE.ToString().Length);
			// Padding uses '\0', which SetEPACommandPayload trims off when reading the payload
			// back.
			payload += VOIP_PORT_STATIC_IP.PadRight((int)VOIP_PORT_STATIC_IP_MaxParameterSize, '\0');
			payload += VOIP_PORT_STATIC_SUBNET.PadRight((int)VOIP_PORT_STATIC_SUBNET_MaxParameterSize, '\0');
			payload += VOIP_PORT_STATIC_GATEWAY.PadRight((int)VOIP_PORT_STATIC_GATEWAY_MaxParameterSize, '\0');
			payload += VOIP_PORT_STATIC_DNS.PadRight((int)VOIP_PORT_STATIC_DNS_MaxParameterSize, '\0');
			payload += VOIP_PORT_STATIC_ALT_DNS.PadRight((int)VOIP_PORT_STATIC_ALT_DNS_MaxParameterSize, '\0');
			payload += VOIP_PORT_STATIC_DOMAIN_NAME.PadRight((int)VOIP_PORT_STATIC_DOMAIN_NAME_MaxParameterSize, '\0');
			// MAC, IP and LINK_STATUS are always empty and have width 0, so these three lines add
			// nothing to the payload.
			payload += VOIP_PORT_MAC.PadRight((int)VOIP_PORT_MAC_MaxParameterSize, '\0');
			payload += VOIP_PORT_IP.PadRight((int)VOIP_PORT_IP_MaxParameterSize, '\0');
			payload += VOIP_PORT_LINK_STATUS.PadRight((int)VOIP_PORT_LINK_STATUS_MaxParameterSize, '\0');
			payload += VOIP_PORT_SUBNET.PadRight((int)VOIP_PORT_SUBNET_MaxParameterSize, '\0');
			payload += VOIP_PORT_GATEWAY.PadRight((int)VOIP_PORT_GATEWAY_MaxParameterSize, '\0');
			payload += VOIP_PORT_DNS.PadRight((int)VOIP_PORT_DNS_MaxParameterSize, '\0');
			payload += VOIP_PORT_ALT_DNS.PadRight((int)VOIP_PORT_ALT_DNS_MaxParameterSize, '\0');
			payload += VOIP_PORT_DOMAIN_NAME.PadRight((int)VOIP_PORT_DOMAIN_NAME_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Reads the layout that GetEPACommandPayload writes: the DHCP number first, then
		/// fixed-width slices starting wherever C1Packet.ConvertStringToNumber leaves index. If
		/// index ends at 3, static IP is characters 3–22 and the last domain name is 233–282,
		/// matching the 283 from GetEPAPayloadLength. A shorter payload makes Substring throw
		/// ArgumentOutOfRangeException partway through, after the earlier fields are already set.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Convert.ToByte throws if the number falls outside the byte range. A number from 2 to
			// 255 passes and the setter clamps it to 1.
			VOIP_PORT_DHCP_ENABLE =  Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, VOIP_PORT_DHCP_ENABLE_MaxParameterSize));
			// Trim('\0') strips padding from both ends of each slice. The widths 20 and 50 are
			// written out here and must track the MaxParameterSize values.
			VOIP_PORT_STATIC_IP =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_STATIC_SUBNET =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_STATIC_GATEWAY =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_STATIC_DNS =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_STATIC_ALT_DNS =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_STATIC_DOMAIN_NAME =  payload.Substring(index, 50).Trim('\0');
			index += 50;
			// MAC, IP and LINK_STATUS have width 0 in the payload, so reading jumps from the
			// static domain name straight to SUBNET. Those three fields keep their current values.
			VOIP_PORT_SUBNET =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_GATEWAY =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_DNS =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_ALT_DNS =  payload.Substring(index, 20).Trim('\0');
			index += 20;
			VOIP_PORT_DOMAIN_NAME =  payload.Substring(index, 50).Trim('\0');
			index += 50;
		}

		#endregion //Methods

		#region Validation Methods

		/// <summary>
		/// Accepts only 0 and 1. The setter clamps first, so an assignment never fails this check.
		/// </summary>
		protected bool IsValidVOIP_PORT_DHCP_ENABLE(System.Byte voip_port_dhcp_enable)
		{
			bool isValid = true;
			if ((voip_port_dhcp_enable < 0 || voip_port_dhcp_enable > 1))
			{
				isValid = false;
			}
			else if ( voip_port_dhcp_enable % 1 != 0 && voip_port_dhcp_enable != 1)
			{
				isValid = false;
			}

		    return isValid;
		}

		/// <summary>
		/// Rejects null and anything over 20 characters, while an empty string passes. The other
		/// string validators follow the same pattern with limits of 20, 50, 0 or 255.
		/// </summary>
		protected bool IsValidVOIP_PORT_STATIC_IP(System.String voip_port_static_ip)
		{
			bool isValid = true;
			if (voip_port_static_ip == null || voip_port_static_ip.Length < 0 || voip_port_static_ip.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_STATIC_SUBNET(System.String voip_port_static_subnet)
		{
			bool isValid = true;
			if (voip_port_static_subnet == null || voip_port_static_subnet.Length < 0 || voip_port_static_subnet.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_STATIC_GATEWAY(System.String voip_port_static_gateway)
		{
			bool isValid = true;
			if (voip_port_static_gateway == null || voip_port_static_gateway.Length < 0 || voip_port_static_gateway.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_STATIC_DNS(System.String voip_port_static_dns)
		{
			bool isValid = true;
			if (voip_port_static_dns == null || voip_port_static_dns.Length < 0 || voip_port_static_dns.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_STATIC_ALT_DNS(System.String voip_port_static_alt_dns)
		{
			bool isValid = true;
			if (voip_port_static_alt_dns == null || voip_port_static_alt_dns.Length < 0 || voip_port_static_alt_dns.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_STATIC_DOMAIN_NAME(System.String voip_port_static_domain_name)
		{
			bool isValid = true;
			// The domain name fields allow 50 characters, matching their payload width of 50.
			if (voip_port_static_domain_name == null || voip_port_static_domain_name.Length < 0 || voip_port_static_domain_name.Length > 50)
			{
				isValid = false;
			}

		    return isValid;
		}

		/// <summary>
		/// A maximum length of 0 means only the empty string passes, matching the zero
		/// MaxParameterSize for this field.
		/// </summary>
		protected bool IsValidVOIP_PORT_MAC(System.String voip_port_mac)
		{
			bool isValid = true;
			if (voip_port_mac == null || voip_port_mac.Length < 0 || voip_port_mac.Length > 0)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_IP(System.String voip_port_ip)
		{
			bool isValid = true;
			if (voip_port_ip == null || voip_port_ip.Length < 0 || voip_port_ip.Length > 0)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_LINK_STATUS(System.String voip_port_link_status)
		{
			bool isValid = true;
			if (voip_port_link_status == null || voip_port_link_status.Length < 0 || voip_port_link_status.Length > 0)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_SUBNET(System.String voip_port_subnet)
		{
			bool isValid = true;
			if (voip_port_subnet == null || voip_port_subnet.Length < 0 || voip_port_subnet.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_GATEWAY(System.String voip_port_gateway)
		{
			bool isValid = true;
			if (voip_port_gateway == null || voip_port_gateway.Length < 0 || voip_port_gateway.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_DNS(System.String voip_port_dns)
		{
			bool isValid = true;
			if (voip_port_dns == null || voip_port_dns.Length < 0 || voip_port_dns.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_ALT_DNS(System.String voip_port_alt_dns)
		{
			bool isValid = true;
			if (voip_port_alt_dns == null || voip_port_alt_dns.Length < 0 || voip_port_alt_dns.Length > 20)
			{
				isValid = false;
			}

		    return isValid;
		}

		protected bool IsValidVOIP_PORT_DOMAIN_NAME(System.String voip_port_domain_name)
		{
			bool isValid = true;
			if (voip_port_domain_name == null || voip_port_domain_name.Length < 0 || voip_port_domain_name.Length > 50)
			{
				isValid = false;
			}

		    return isValid;
		}

		/// <summary>
		/// The upper bound 0xFFFFFF00 equals the 4294967040 that the ID setter clamps to, so
		/// clamped values always pass.
		/// </summary>
		protected bool IsValidID(System.UInt32 id)
		{
			bool isValid = true;
			if (id < 0 || id > 0xffffff00)
			{
				isValid = false;
			}
			else if ( id % 1 != 0 && id != 0xffffff00)
			{
				isValid = false;
			}

		    return isValid;
		}

		/// <summary>
		/// The 255-character limit has no matching payload width, since RmrLabel's MaxParameterSize
		/// is 0 and it is never serialized here.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}

		    return isValid;
		}

		#endregion

		#region NotifyPropertyChanged

	    /// <summary>
	    /// Raised once for each accepted property assignment, carrying the property's name.
	    /// </summary>
	    public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when there is at least one subscriber and _SendNotification is
		/// true. A rejected assignment never reaches this method.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged != null && _SendNotification)
			{
                PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

	    #endregion //NotifyPropertyChanged

	}
}
