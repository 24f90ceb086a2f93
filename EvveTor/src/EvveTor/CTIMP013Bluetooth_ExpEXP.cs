/*
 * Stores one settings record: four strings, two 16-bit timeouts, three one-byte flags, an ID and a
 * label. Each value sits behind a property that clamps numeric input, checks it with a matching
 * IsValid method and raises PropertyChanged only when that check passes. SetDefaultValues and
 * SetValues both go through those setters, so defaults and copies get the same limits and
 * notifications as direct assignment. The GetEPA methods turn the values into comma-separated
 * config lines, a macro string, a payload length and a fixed-width payload. SetEPACommandPayload
 * reads that payload back in the same field order, so the two methods and the size constants must
 * change together.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Linq;

#endregion

namespace EvveTor
{
	/// <summary>
	/// Keeps all state in one private struct plus two XML lists, and tells listeners about each
	/// accepted change through INotifyPropertyChanged.
	/// </summary>
	public class CTIMP013Bluetooth_ExpEXP : System.ComponentModel.INotifyPropertyChanged
	{
		#region Structures
		/// <summary>
		/// Requests sequential layout with 1-byte packing. Within this class the struct is simply
		/// the single store that every property reads and writes.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP013Bluetooth_ExpEXP
		{
			public String TIMP013Bluetooth_ExpEXP_EXP_SN;                                                              /* packet field, character string */
			public String EXP_BT_MAC_ADDRESS;                                                                          /* packet field, character string */
			public String EXP_BT_PAIR_NAME;                                                                            /* packet field, character string */
			public String EXP_DEVICE_PAIRED_NAME;                                                                      /* packet field, character string */
			public UInt16 EXP_OUT_OF_RANGE_TIMEOUT;                                                                    /* packet field, 16 bit number */
			public UInt16 EXP_NO_AUDIO_TIMEOUT;                                                                        /* packet field, 16 bit number */
			public Byte EXP_OUT_OF_RANGE_ENABLE;                                                                       /* packet field, 8 bit number */
			public Byte EXP_NO_AUDIO_ENABLE;                                                                           /* packet field, 8 bit number */
			public Byte TIMP013Bluetooth_ExpEXP_EXP_DISABLE;                                                           /* packet field, 8 bit number */
			/// <summary>
			/// ID and RmrLabel are not written by GetEPACommandPayload or read by
			/// SetEPACommandPayload. ID does reach the config strings as part of their prefix.
			/// </summary>
			public UInt32 ID;                                                                                          /* property, 32 bit number */
			public String RmrLabel;                                                                                    /* property, character string */
		}
		#endregion

		#region Data
		/// <summary>
		/// Holds the current values. Equals reads these fields directly instead of going through
		/// the properties.
		/// </summary>
		private STIMP013Bluetooth_ExpEXP _TIMP013Bluetooth_ExpEXP;                                                     /* all the data members */
		/// <summary>
		/// Created empty for each instance and reachable from derived types. Neither SetValues nor
		/// Equals copies or compares this list or _UnknownAttributes.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// OnPropertyChanged checks this flag. It starts true and no member of this class changes
		/// it.
		/// </summary>
		private Boolean _SendNotification = true;                                                                      /* whether to send notifications for changed properties */
		#endregion
		
		#region Constructors
		/// <summary>
		/// PropertyChanged has no subscribers while the constructor runs, so the setter calls made
		/// here raise no events.
		/// </summary>
		public CTIMP013Bluetooth_ExpEXP()
		{
			// Sets the strings to empty directly before SetDefaultValues runs, so they are never
			// null even if an override of that virtual method skips some fields.
			_TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN = String.Empty;
			_TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS = String.Empty;
			_TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME = String.Empty;
			_TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME = String.Empty;
			_TIMP013Bluetooth_ExpEXP.RmrLabel = String.Empty;
			// SetDefaultValues is virtual, so an override in a derived type runs here before that
			// type's own constructor body.
			SetDefaultValues();
		}

		/// <summary>
		/// Runs this() first to set defaults, then copies the argument's values. A null argument
		/// makes SetValues throw a NullReferenceException when it reads the first property.
		/// </summary>
		public CTIMP013Bluetooth_ExpEXP(CTIMP013Bluetooth_ExpEXP timp013bluetooth_expexp) : this()
		{
			SetValues(timp013bluetooth_expexp);
		}

		~CTIMP013Bluetooth_ExpEXP()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// A null string, or one longer than 32 characters, is dropped silently: the old value
		/// stays and no event is raised. The string is not truncated. An accepted value raises the
		/// event even when it equals the current one.
		/// </summary>
		public String TIMP013Bluetooth_ExpEXP_EXP_SN
		{
			get { return _TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN; }
			set {
				String l_TIMP013Bluetooth_ExpEXP_EXP_SN = value;
				if(IsValidTIMP013Bluetooth_ExpEXP_EXP_SN(l_TIMP013Bluetooth_ExpEXP_EXP_SN)) {
					_TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN = l_TIMP013Bluetooth_ExpEXP_EXP_SN;
					OnPropertyChanged("TIMP013Bluetooth_ExpEXP_EXP_SN");
				}
			}
		}

		/// <summary>
		/// Accepts any non-null string up to 129 characters; anything else is ignored without
		/// notice.
		/// </summary>
		public String EXP_BT_MAC_ADDRESS
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS; }
			set {
				String l_EXP_BT_MAC_ADDRESS = value;
				if(IsValidEXP_BT_MAC_ADDRESS(l_EXP_BT_MAC_ADDRESS)) {
					_TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS = l_EXP_BT_MAC_ADDRESS;
					OnPropertyChanged("EXP_BT_MAC_ADDRESS");
				}
			}
		}

		/// <summary>
		/// Accepts any non-null string up to 52 characters; anything else is ignored without
		/// notice.
		/// </summary>
		public String EXP_BT_PAIR_NAME
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME; }
			set {
				String l_EXP_BT_PAIR_NAME = value;
				if(IsValidEXP_BT_PAIR_NAME(l_EXP_BT_PAIR_NAME)) {
					_TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME = l_EXP_BT_PAIR_NAME;
					OnPropertyChanged("EXP_BT_PAIR_NAME");
				}
			}
		}

		/// <summary>
		/// Accepts any non-null string up to 129 characters; anything else is ignored without
		/// notice.
		/// </summary>
		public String EXP_DEVICE_PAIRED_NAME
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME; }
			set {
				String l_EXP_DEVICE_PAIRED_NAME = value;
				if(IsValidEXP_DEVICE_PAIRED_NAME(l_EXP_DEVICE_PAIRED_NAME)) {
					_TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME = l_EXP_DEVICE_PAIRED_NAME;
					OnPropertyChanged("EXP_DEVICE_PAIRED_NAME");
				}
			}
		}

		/// <summary>
		/// Clamps to the range 1 to 3600 before validating, so every assignment stores a value and
		/// raises the event. For example, 0 is stored as 1 and 5000 as 3600.
		/// </summary>
		public UInt16 EXP_OUT_OF_RANGE_TIMEOUT
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT; }
			set {
				UInt16 l_EXP_OUT_OF_RANGE_TIMEOUT = value;
				if (l_EXP_OUT_OF_RANGE_TIMEOUT > 3600) l_EXP_OUT_OF_RANGE_TIMEOUT = 3600;
				if (l_EXP_OUT_OF_RANGE_TIMEOUT < 1) l_EXP_OUT_OF_RANGE_TIMEOUT = 1;
				if(IsValidEXP_OUT_OF_RANGE_TIMEOUT(l_EXP_OUT_OF_RANGE_TIMEOUT)) {
					_TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT = l_EXP_OUT_OF_RANGE_TIMEOUT;
					OnPropertyChanged("EXP_OUT_OF_RANGE_TIMEOUT");
				}
			}
		}

		/// <summary>
		/// Uses the same 1 to 3600 clamp as the out-of-range timeout. For example, 4000 is stored
		/// as 3600.
		/// </summary>
		public UInt16 EXP_NO_AUDIO_TIMEOUT
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT; }
			set {
				UInt16 l_EXP_NO_AUDIO_TIMEOUT = value;
				if (l_EXP_NO_AUDIO_TIMEOUT > 3600) l_EXP_NO_AUDIO_TIMEOUT = 3600;
				if (l_EXP_NO_AUDIO_TIMEOUT < 1) l_EXP_NO_AUDIO_TIMEOUT = 1;
				if(IsValidEXP_NO_AUDIO_TIMEOUT(l_EXP_NO_AUDIO_TIMEOUT)) {
					_TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT = l_EXP_NO_AUDIO_TIMEOUT;
					OnPropertyChanged("EXP_NO_AUDIO_TIMEOUT");
				}
			}
		}

		/// <summary>
		/// Forces any byte above 1 to 1, so the stored flag is always 0 or 1. For example, 7 is
		/// stored as 1.
		/// </summary>
		public Byte EXP_OUT_OF_RANGE_ENABLE
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE; }
			set {
				Byte l_EXP_OUT_OF_RANGE_ENABLE = value;
				if (l_EXP_OUT_OF_RANGE_ENABLE > 1) l_EXP_OUT_OF_RANGE_ENABLE = 1;
				if (l_EXP_OUT_OF_RANGE_ENABLE < 0) l_EXP_OUT_OF_RANGE_ENABLE = 0;
				if(IsValidEXP_OUT_OF_RANGE_ENABLE(l_EXP_OUT_OF_RANGE_ENABLE)) {
					_TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE = l_EXP_OUT_OF_RANGE_ENABLE;
					OnPropertyChanged("EXP_OUT_OF_RANGE_ENABLE");
				}
			}
		}

		/// <summary>
		/// Same 0 or 1 clamp as the out-of-range flag. For example, 255 is stored as 1.
		/// </summary>
		public Byte EXP_NO_AUDIO_ENABLE
		{
			get { return _TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE; }
			set {
				Byte l_EXP_NO_AUDIO_ENABLE = value;
				if (l_EXP_NO_AUDIO_ENABLE > 1) l_EXP_NO_AUDIO_ENABLE = 1;
				if (l_EXP_NO_AUDIO_ENABLE < 0) l_EXP_NO_AUDIO_ENABLE = 0;
				if(IsValidEXP_NO_AUDIO_ENABLE(l_EXP_NO_AUDIO_ENABLE)) {
					_TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE = l_EXP_NO_AUDIO_ENABLE;
					OnPropertyChanged("EXP_NO_AUDIO_ENABLE");
				}
			}
		}

		/// <summary>
		/// Same 0 or 1 clamp. Any nonzero input ends up as 1.
		/// </summary>
		public Byte TIMP013Bluetooth_ExpEXP_EXP_DISABLE
		{
			get { return _TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE; }
			set {
				Byte l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE = value;
				if (l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE > 1) l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE = 1;
				if (l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE < 0) l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE = 0;
				if(IsValidTIMP013Bluetooth_ExpEXP_EXP_DISABLE(l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE)) {
					_TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE = l_TIMP013Bluetooth_ExpEXP_EXP_DISABLE;
					OnPropertyChanged("TIMP013Bluetooth_ExpEXP_EXP_DISABLE");
				}
			}
		}

		/// <summary>
		/// Caps the value at 4294967040, so UInt32.MaxValue (4294967295) is stored as 4294967040.
		/// Every input is then accepted and raises the event.
		/// </summary>
		public UInt32 ID
		{
			get { return _TIMP013Bluetooth_ExpEXP.ID; }
			set {
				UInt32 l_ID = value;
				if (l_ID > 4294967040) l_ID = 4294967040;
				if (l_ID < 0) l_ID = 0;
				if(IsValidID(l_ID)) {
					_TIMP013Bluetooth_ExpEXP.ID = l_ID;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Accepts any non-null string up to 255 characters; anything else leaves the current label
		/// in place.
		/// </summary>
		public String RmrLabel
		{
			get { return _TIMP013Bluetooth_ExpEXP.RmrLabel; }
			set {
				String l_RmrLabel = value;
				if(IsValidRmrLabel(l_RmrLabel)) {
					_TIMP013Bluetooth_ExpEXP.RmrLabel = l_RmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion

		#region Constants
		/// <summary>
		/// ParameterNumber is the slot written into config and macro strings. MaxParameterSize is
		/// the field's fixed width in the command payload. None of the methods in this class read
		/// the PropertyID values.
		/// </summary>
		public static uint TIMP013Bluetooth_ExpEXP_EXP_SN_ParameterNumber { get { return (UInt32)1; } } /* parameter number */
		public static uint TIMP013Bluetooth_ExpEXP_EXP_SN_MaxParameterSize { get { return (UInt32)32; } } /* parameter size */
		public static uint TIMP013Bluetooth_ExpEXP_EXP_SN_PropertyID { get { return (UInt32)2921; } } /* property ID */
		public static uint EXP_BT_MAC_ADDRESS_ParameterNumber { get { return (UInt32)2; } } /* parameter number */
		public static uint EXP_BT_MAC_ADDRESS_MaxParameterSize { get { return (UInt32)129; } } /* parameter size */
		public static uint EXP_BT_MAC_ADDRESS_PropertyID { get { return (UInt32)2922; } } /* property ID */
		public static uint EXP_BT_PAIR_NAME_ParameterNumber { get { return (UInt32)3; } } /* parameter number */
		public static uint EXP_BT_PAIR_NAME_MaxParameterSize { get { return (UInt32)52; } } /* parameter size */
		public static uint EXP_BT_PAIR_NAME_PropertyID { get { return (UInt32)2923; } } /* property ID */
		public static uint EXP_DEVICE_PAIRED_NAME_ParameterNumber { get { return (UInt32)4; } } /* parameter number */
		public static uint EXP_DEVICE_PAIRED_NAME_MaxParameterSize { get { return (UInt32)129; } } /* parameter size */
		public static uint EXP_DEVICE_PAIRED_NAME_PropertyID { get { return (UInt32)2924; } } /* property ID */
		public static uint EXP_OUT_OF_RANGE_TIMEOUT_ParameterNumber { get { return (UInt32)5; } } /* parameter number */
		/// <summary>
		/// Five characters can hold any UInt16 written in decimal, up to 65535.
		/// </summary>
		public static uint EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize { get { return (UInt32)5; } } /* parameter size */
		public static uint EXP_OUT_OF_RANGE_TIMEOUT_PropertyID { get { return (UInt32)2925; } } /* property ID */
		public static uint EXP_NO_AUDIO_TIMEOUT_ParameterNumber { get { return (UInt32)6; } } /* parameter number */
		public static uint EXP_NO_AUDIO_TIMEOUT_MaxParameterSize { get { return (UInt32)5; } } /* parameter size */
		public static uint EXP_NO_AUDIO_TIMEOUT_PropertyID { get { return (UInt32)2926; } } /* property ID */
		public static uint EXP_OUT_OF_RANGE_ENABLE_ParameterNumber { get { return (UInt32)7; } } /* parameter number */
		/// <summary>
		/// Three characters can hold any byte written in decimal, up to 255.
		/// </summary>
		public static uint EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize { get { return (UInt32)3; } } /* parameter size */
		public static uint EXP_OUT_OF_RANGE_ENABLE_PropertyID { get { return (UInt32)2927; } } /* property ID */
		public static uint EXP_NO_AUDIO_ENABLE_ParameterNumber { get { return (UInt32)8; } } /* parameter number */
		public static uint EXP_NO_AUDIO_ENABLE_MaxParameterSize { get { return (UInt32)3; } } /* parameter size */
		public static uint EXP_NO_AUDIO_ENABLE_PropertyID { get { return (UInt32)2928; } } /* property ID */
		public static uint TIMP013Bluetooth_ExpEXP_EXP_DISABLE_ParameterNumber { get { return (UInt32)9; } } /* parameter number */
		public static uint TIMP013Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize { get { return (UInt32)3; } } /* parameter size */
		public static uint TIMP013Bluetooth_ExpEXP_EXP_DISABLE_PropertyID { get { return (UInt32)2929; } } /* property ID */
		/// <summary>
		/// ID and RmrLabel have no parameter slot and take no width, so adding them into the
		/// payload length changes nothing.
		/// </summary>
		public static uint ID_ParameterNumber { get { return (UInt32)0; } } /* parameter number */
		public static uint ID_MaxParameterSize { get { return (UInt32)0; } } /* parameter size */
		public static uint ID_PropertyID { get { return (UInt32)4969; } } /* property ID */
		public static uint RmrLabel_ParameterNumber { get { return (UInt32)0; } } /* parameter number */
		public static uint RmrLabel_MaxParameterSize { get { return (UInt32)0; } } /* parameter size */
		public static uint RmrLabel_PropertyID { get { return (UInt32)65538; } } /* property ID */
		#endregion

		#region Methods
		/// <summary>
		/// sets field values to default values
		/// </summary>
		/// <returns>void</returns>
		public virtual void SetDefaultValues()
		{
			// Assigns through the public setters, so each default is validated and raises
			// PropertyChanged when listeners exist. The timeout defaults, 60 and 900, already lie
			// inside the 1 to 3600 clamp.
			TIMP013Bluetooth_ExpEXP_EXP_SN = "";
			EXP_BT_MAC_ADDRESS = "";
			EXP_BT_PAIR_NAME = "";
			EXP_DEVICE_PAIRED_NAME = "";
			EXP_OUT_OF_RANGE_TIMEOUT = (UInt16)(60);
			EXP_NO_AUDIO_TIMEOUT = (UInt16)(900);
			EXP_OUT_OF_RANGE_ENABLE = (Byte)(0);
			EXP_NO_AUDIO_ENABLE = (Byte)(0);
			TIMP013Bluetooth_ExpEXP_EXP_DISABLE = (Byte)(0);
			ID = (UInt32)(0);
			RmrLabel = "";
		}

		/// <summary>
		/// sets field values to values of parameter timp013bluetooth_expexp
		/// </summary>
		/// <returns>void</returns>
		public void SetValues(CTIMP013Bluetooth_ExpEXP timp013bluetooth_expexp)
		{
			// Reads the source's getters and assigns through this object's setters, so every value
			// is checked again and one event per field may fire. The XML lists are not copied.
			TIMP013Bluetooth_ExpEXP_EXP_SN = timp013bluetooth_expexp.TIMP013Bluetooth_ExpEXP_EXP_SN;
			EXP_BT_MAC_ADDRESS = timp013bluetooth_expexp.EXP_BT_MAC_ADDRESS;
			EXP_BT_PAIR_NAME = timp013bluetooth_expexp.EXP_BT_PAIR_NAME;
			EXP_DEVICE_PAIRED_NAME = timp013bluetooth_expexp.EXP_DEVICE_PAIRED_NAME;
			EXP_OUT_OF_RANGE_TIMEOUT = timp013bluetooth_expexp.EXP_OUT_OF_RANGE_TIMEOUT;
			EXP_NO_AUDIO_TIMEOUT = timp013bluetooth_expexp.EXP_NO_AUDIO_TIMEOUT;
			EXP_OUT_OF_RANGE_ENABLE = timp013bluetooth_expexp.EXP_OUT_OF_RANGE_ENABLE;
			EXP_NO_AUDIO_ENABLE = timp013bluetooth_expexp.EXP_NO_AUDIO_ENABLE;
			TIMP013Bluetooth_ExpEXP_EXP_DISABLE = timp013bluetooth_expexp.TIMP013Bluetooth_ExpEXP_EXP_DISABLE;
			ID = timp013bluetooth_expexp.ID;
			RmrLabel = timp013bluetooth_expexp.RmrLabel;
		}

		/// <summary>
		/// compares field values to field values of parameter other
		/// </summary>
		/// <returns>true if all parameters are equal, false otherwise</returns>
		public override bool Equals(object other)
		{
			// Uses `is`, so a null or foreign object yields false while a derived instance can
			// compare equal. String == compares ordinal content, so two distinct "Car" strings
			// match.
			return(other is CTIMP013Bluetooth_ExpEXP && _TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN && _TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS && _TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME && _TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME && _TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT && _TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT && _TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE && _TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE && _TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE && _TIMP013Bluetooth_ExpEXP.ID == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.ID && _TIMP013Bluetooth_ExpEXP.RmrLabel == ((CTIMP013Bluetooth_ExpEXP)other)._TIMP013Bluetooth_ExpEXP.RmrLabel);
		}

		/// <summary>
		/// gets the hash code of this object
		/// </summary>
		/// <returns>integer</returns>
		public override int GetHashCode()
		{
			// Uses only ID. Objects that are Equal always share an ID, so this agrees with Equals.
			// Objects left at the default ID 0 all land in the same bucket. Changing ID after an
			// object is placed in a hash-based collection stops it from being found.
			return ID.GetHashCode();
		}

		/// <summary>
		/// determines field validity
		/// </summary>
		/// <returns>true if any field is valid, false otherwise</returns>
		public virtual Boolean IsValid()
		{
			// Combines the checks with ||, so one passing field makes the result true. For
			// example, the empty serial number set by the constructor already passes its length
			// check.
			return (IsValidTIMP013Bluetooth_ExpEXP_EXP_SN(_TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN) ||
					IsValidEXP_BT_MAC_ADDRESS(_TIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS) ||
					IsValidEXP_BT_PAIR_NAME(_TIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME) ||
					IsValidEXP_DEVICE_PAIRED_NAME(_TIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME) ||
					IsValidEXP_OUT_OF_RANGE_TIMEOUT(_TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT) ||
					IsValidEXP_NO_AUDIO_TIMEOUT(_TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT) ||
					IsValidEXP_OUT_OF_RANGE_ENABLE(_TIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE) ||
					IsValidEXP_NO_AUDIO_ENABLE(_TIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE) ||
					IsValidTIMP013Bluetooth_ExpEXP_EXP_DISABLE(_TIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE) ||
					IsValidID(_TIMP013Bluetooth_ExpEXP.ID) ||
					IsValidRmrLabel(_TIMP013Bluetooth_ExpEXP.RmrLabel));
		}

		/// <summary>
		/// formats EPA configuration string, uses the sub block number and the ID
		/// </summary>
		/// <param name="configString"> reference configuration string</param>
		/// <returns>void</returns>
		public virtual void GetEPAConfigString(ref String configString)
		{
			// Builds the prefix from sub-block 5 and the ID, e.g. ID 12 gives "5,12,". The
			// overload below then appends one line per parameter after this prefix.
			String configBeginning = String.Format("{0},{1},", (UInt16)5, (UInt32)this.ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// formats EPA configuration string
		/// </summary>
		/// <param name="configBeginning"> text before each config string item</param>
		/// <param name="configString"> reference configuration string</param>
		/// <returns>void</returns>
		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{
			// Appends rather than replaces. Each line is prefix, 5, parameter number and value,
			// ending in CRLF; with ID 12 and pair name "Car" this gives "5,12,5,3,Car\r\n". Only
			// parameters 3 and 5 to 9 are written, so the serial number, MAC address and paired
			// device name are left out.
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME_ParameterNumber, this.EXP_BT_PAIR_NAME);
			// With the default timeout this line reads "5,12,5,5,60\r\n" for ID 12.
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT_ParameterNumber, this.EXP_OUT_OF_RANGE_TIMEOUT);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT_ParameterNumber, this.EXP_NO_AUDIO_TIMEOUT);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE_ParameterNumber, this.EXP_OUT_OF_RANGE_ENABLE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE_ParameterNumber, this.EXP_NO_AUDIO_ENABLE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)CTIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE_ParameterNumber, this.TIMP013Bluetooth_ExpEXP_EXP_DISABLE);
		}

		/// <summary>
		/// formats EPA configuration group string, uses the sub block number and the ID
		/// </summary>
		/// <param name="configString"> reference configuration string</param>
		/// <returns>void</returns>
		public virtual void GetEPAGroupConfigString(ref String configString)
		{
			// Replaces configString instead of appending, and adds no trailing comma: ID 12 gives
			// "5,12".
			configString = String.Format("{0},{1}", (UInt16)5, (UInt32)this.ID);
		}

		/// <summary>
		/// formats EPA configuration macro string
		/// </summary>
		/// <param name="prefix"> prefix before config string item</param>
		/// <param name="subBlockNumber"> number before prefix</param>
		/// <param name="parameterNumber"> channel for parameter</param>
		/// <param name="macrostring"> reference configuration string</param>
		/// <returns>void</returns>
		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// Cleared first, so a sub-block other than 5, or parameter numbers 1, 2, 4 or anything
			// outside 1 to 9, returns an empty string.
			macrostring = String.Empty;
			String macroBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 5)
			{
				switch (parameterNumber)
				{
					case 1: break;
					case 2: break;
					// Output is the prefix, a comma and the value. For example, prefix "M1" with
					// parameter 5 at its default gives "M1,60".
					case 3: macrostring = String.Format("{0},{1}", prefix, this.EXP_BT_PAIR_NAME); break;
					case 4: break;
					case 5: macrostring = String.Format("{0},{1}", prefix, this.EXP_OUT_OF_RANGE_TIMEOUT); break;
					case 6: macrostring = String.Format("{0},{1}", prefix, this.EXP_NO_AUDIO_TIMEOUT); break;
					case 7: macrostring = String.Format("{0},{1}", prefix, this.EXP_OUT_OF_RANGE_ENABLE); break;
					case 8: macrostring = String.Format("{0},{1}", prefix, this.EXP_NO_AUDIO_ENABLE); break;
					case 9: macrostring = String.Format("{0},{1}", prefix, this.TIMP013Bluetooth_ExpEXP_EXP_DISABLE); break;
				}
			}
		}

		/// <summary>
		/// formats EPA payload length string
		/// </summary>
		/// <param name="payloadLength"> reference payload length string</param>
		/// <returns>void</returns>
		public virtual void GetEPAPayloadLength(ref String payloadLength)
		{
			// Adds up every MaxParameterSize constant: 32+129+52+129+5+5+3+3+3+0 = 361, so
			// payloadLength becomes "361".
			UInt32 parameterSize = CTIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_SN_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_BT_MAC_ADDRESS_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_BT_PAIR_NAME_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_DEVICE_PAIRED_NAME_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_TIMEOUT_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.EXP_NO_AUDIO_ENABLE_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.TIMP013Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize + CTIMP013Bluetooth_ExpEXP.ID_MaxParameterSize;
			// Overwrites the caller's string rather than appending to it.
			payloadLength = String.Format("{0}", parameterSize);
		}

		/// <summary>
		/// formats the EPA command packet payload from field values
		/// </summary>
		/// <param name="payload"> reference of the payload string</param>
		/// <returns>void, the payload string is updated with field values</returns>
		public virtual void GetEPACommandPayload(ref String payload)
		{
			// Appends to the caller's payload. PadRight fills with NUL up to the width but never
			// shortens. The setter limits for the four strings (32, 129, 52, 129) equal these
			// widths, so each string segment is exactly its width; together they fill 342
			// characters.
			payload = payload + ((String)TIMP013Bluetooth_ExpEXP_EXP_SN).PadRight((Int32)TIMP013Bluetooth_ExpEXP_EXP_SN_MaxParameterSize, '\0');
			payload = payload + ((String)EXP_BT_MAC_ADDRESS).PadRight((Int32)EXP_BT_MAC_ADDRESS_MaxParameterSize, '\0');
			payload = payload + ((String)EXP_BT_PAIR_NAME).PadRight((Int32)EXP_BT_PAIR_NAME_MaxParameterSize, '\0');
			payload = payload + ((String)EXP_DEVICE_PAIRED_NAME).PadRight((Int32)EXP_DEVICE_PAIRED_NAME_MaxParameterSize, '\0');
			// Passes the field width and the current decimal digit count to
			// C1Packet.ConvertNumberToString. For example, 60 goes in with width 5 and length 2.
			payload = payload + C1Packet.ConvertNumberToString(EXP_OUT_OF_RANGE_TIMEOUT, EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize, EXP_OUT_OF_RANGE_TIMEOUT.ToString().Length); 
			payload = payload + C1Packet.ConvertNumberToString(EXP_NO_AUDIO_TIMEOUT, EXP_NO_AUDIO_TIMEOUT_MaxParameterSize, EXP_NO_AUDIO_TIMEOUT.ToString().Length); 
			payload = payload + C1Packet.ConvertNumberToString(EXP_OUT_OF_RANGE_ENABLE, EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize, EXP_OUT_OF_RANGE_ENABLE.ToString().Length); 
			payload = payload + C1Packet.ConvertNumberToString(EXP_NO_AUDIO_ENABLE, EXP_NO_AUDIO_ENABLE_MaxParameterSize, EXP_NO_AUDIO_ENABLE.ToString().Length); 
			payload = payload + C1Packet.ConvertNumberToString(TIMP013Bluetooth_ExpEXP_EXP_DISABLE, TIMP013Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize, TIMP013Bluetooth_ExpEXP_EXP_DISABLE.ToString().Length); 
		}

		/// <summary>
		/// copies payload values into fields
		/// </summary>
		/// <param name="payload"> payload string</param>
		/// <returns>void, fields are updated</returns>
		public virtual void SetEPACommandPayload(String payload)
		{
			// Reads the fields back in the order GetEPACommandPayload writes them. The string
			// segments start at offsets 0, 32, 161 and 290, and NUL is trimmed from both ends of
			// each. Substring throws ArgumentOutOfRangeException when the payload is too short.
			int startNdx = 0;
			TIMP013Bluetooth_ExpEXP_EXP_SN = payload.Substring(startNdx, (Int32)TIMP013Bluetooth_ExpEXP_EXP_SN_MaxParameterSize).Trim('\0');
			startNdx += (Int32)TIMP013Bluetooth_ExpEXP_EXP_SN_MaxParameterSize;
			EXP_BT_MAC_ADDRESS = payload.Substring(startNdx, (Int32)EXP_BT_MAC_ADDRESS_MaxParameterSize).Trim('\0');
			startNdx += (Int32)EXP_BT_MAC_ADDRESS_MaxParameterSize;
			EXP_BT_PAIR_NAME = payload.Substring(startNdx, (Int32)EXP_BT_PAIR_NAME_MaxParameterSize).Trim('\0');
			startNdx += (Int32)EXP_BT_PAIR_NAME_MaxParameterSize;
			EXP_DEVICE_PAIRED_NAME = payload.Substring(startNdx, (Int32)EXP_DEVICE_PAIRED_NAME_MaxParameterSize).Trim('\0');
			startNdx += (Int32)EXP_DEVICE_PAIRED_NAME_MaxParameterSize;
			// From offset 342 on, startNdx is passed by ref and not advanced here, so each later
			// read depends on C1Packet.ConvertStringToNumber moving it past the field. The setter
			// then clamps the result to 1 to 3600.
			EXP_OUT_OF_RANGE_TIMEOUT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startNdx, EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize));
			EXP_NO_AUDIO_TIMEOUT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startNdx, EXP_NO_AUDIO_TIMEOUT_MaxParameterSize));
			// After conversion the flag setter turns any value above 1 into 1.
			EXP_OUT_OF_RANGE_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startNdx, EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize));
			EXP_NO_AUDIO_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startNdx, EXP_NO_AUDIO_ENABLE_MaxParameterSize));
			TIMP013Bluetooth_ExpEXP_EXP_DISABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startNdx, TIMP013Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize));
		}
		#endregion

		#region Validation Methods
		protected bool IsValidTIMP013Bluetooth_ExpEXP_EXP_SN(String timp013bluetooth_expexp_exp_sn)
		{
			Boolean valid = true;
			// Null fails, and so does any string longer than 32 characters. The empty string
			// passes.
			if(timp013bluetooth_expexp_exp_sn == null || timp013bluetooth_expexp_exp_sn.Length < 0 || timp013bluetooth_expexp_exp_sn.Length > 32) valid = false;
			return valid;
		}

		protected bool IsValidEXP_BT_MAC_ADDRESS(String exp_bt_mac_address)
		{
			Boolean valid = true;
			// Null fails, and so does any string longer than 129 characters. The empty string
			// passes.
			if(exp_bt_mac_address == null || exp_bt_mac_address.Length < 0 || exp_bt_mac_address.Length > 129) valid = false;
			return valid;
		}

		protected bool IsValidEXP_BT_PAIR_NAME(String exp_bt_pair_name)
		{
			Boolean valid = true;
			// Null fails, and so does any string longer than 52 characters.
			if(exp_bt_pair_name == null || exp_bt_pair_name.Length < 0 || exp_bt_pair_name.Length > 52) valid = false;
			return valid;
		}

		protected bool IsValidEXP_DEVICE_PAIRED_NAME(String exp_device_paired_name)
		{
			Boolean valid = true;
			// Null fails, and so does any string longer than 129 characters.
			if(exp_device_paired_name == null || exp_device_paired_name.Length < 0 || exp_device_paired_name.Length > 129) valid = false;
			return valid;
		}

		protected bool IsValidEXP_OUT_OF_RANGE_TIMEOUT(UInt16 exp_out_of_range_timeout)
		{
			Boolean valid = true;
			// With a step of 1 every whole number in range passes, so in effect the range 1 to
			// 3600 decides. 0 and 3601 fail.
			if (exp_out_of_range_timeout < 1 || exp_out_of_range_timeout > 3600) valid = false;
			else if((exp_out_of_range_timeout - 1) % 1 != 0 && exp_out_of_range_timeout != 3600) valid = false;
			return valid;
		}

		protected bool IsValidEXP_NO_AUDIO_TIMEOUT(UInt16 exp_no_audio_timeout)
		{
			Boolean valid = true;
			// Same rule as the out-of-range timeout: 1 to 3600 inclusive.
			if (exp_no_audio_timeout < 1 || exp_no_audio_timeout > 3600) valid = false;
			else if((exp_no_audio_timeout - 1) % 1 != 0 && exp_no_audio_timeout != 3600) valid = false;
			return valid;
		}

		protected bool IsValidEXP_OUT_OF_RANGE_ENABLE(Byte exp_out_of_range_enable)
		{
			Boolean valid = true;
			// Only 0 and 1 pass.
			if (exp_out_of_range_enable < 0 || exp_out_of_range_enable > 1) valid = false;
			else if(exp_out_of_range_enable % 1 != 0 && exp_out_of_range_enable != 1) valid = false;
			return valid;
		}

		protected bool IsValidEXP_NO_AUDIO_ENABLE(Byte exp_no_audio_enable)
		{
			Boolean valid = true;
			// Only 0 and 1 pass.
			if (exp_no_audio_enable < 0 || exp_no_audio_enable > 1) valid = false;
			else if(exp_no_audio_enable % 1 != 0 && exp_no_audio_enable != 1) valid = false;
			return valid;
		}

		protected bool IsValidTIMP013Bluetooth_ExpEXP_EXP_DISABLE(Byte timp013bluetooth_expexp_exp_disable)
		{
			Boolean valid = true;
			// Only 0 and 1 pass.
			if (timp013bluetooth_expexp_exp_disable < 0 || timp013bluetooth_expexp_exp_disable > 1) valid = false;
			else if(timp013bluetooth_expexp_exp_disable % 1 != 0 && timp013bluetooth_expexp_exp_disable != 1) valid = false;
			return valid;
		}

		protected bool IsValidID(UInt32 id)
		{
			Boolean valid = true;
			// Passes 0 through 4294967040 inclusive. Larger values fail, though the ID setter
			// clamps before it calls this check.
			if (id < 0 || id > 4294967040) valid = false;
			else if(id % 1 != 0 && id != 4294967040) valid = false;
			return valid;
		}

		protected bool IsValidRmrLabel(String rmrlabel)
		{
			Boolean valid = true;
			// Null fails, and so does any label longer than 255 characters.
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) valid = false;
			return valid;
		}
		#endregion

		#region INotifyPropertyChanged Members
		/// <summary>
		/// Raised once for each accepted property assignment, from constructors and copy methods as
		/// well as direct sets, whenever handlers are attached.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region INotifyPropertyChanged Helper
		protected virtual void OnPropertyChanged(string name)
		{
			// Fires only if a handler is attached and _SendNotification is true. The names passed
			// in are string literals, so renaming a property means updating its literal too.
			if(PropertyChanged != null && _SendNotification) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
		}
		#endregion
	}
}
