/*
 * Keeps fifteen numbered setting parameters, plus an ID and a label, in one private packed struct,
 * and exposes each through a property. Each property setter clamps the value to a fixed range,
 * checks it with a matching IsValid method, stores it only if that check passes and then raises
 * PropertyChanged. SetDefaultValues, SetValues and SetEPACommandPayload all write through those
 * setters, so those paths get the same clamping and validation. Going out, the values become
 * comma-separated config lines, single macro strings or a fixed-width payload whose slot widths
 * come from the static MaxParameterSize constants. SetEPACommandPayload reads that payload back in
 * the same order.
 */
#pragma warning disable 162, 219, 414
#pragma warning disable 1591, 1592

using System;
using RmrProtocol_V10;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZalviVio
{
	/// <summary>
	/// Observers subscribed to PropertyChanged hear about each accepted change. A value that the
	/// validators reject leaves the field unchanged and raises nothing.
	/// </summary>
	public class CTIMP017Telco_RxSETTINGS : global::System.ComponentModel.INotifyPropertyChanged
	{
	
	    /// <summary>
	    /// Backing store for every property, with fields in parameter-number order 1 to 15 followed
	    /// by ID and RmrLabel. Equals, IsValid and GetEPACommandPayload read it directly. Only the
	    /// constructor and the property setters write to it.
	    /// </summary>
	    [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP017Telco_RxSETTINGS
		{
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT;
	
			/// <summary>
			/// Unlike the byte fields this is a decimal, because its valid values are multiples of
			/// 0.5 between 50 and 2000 rather than whole numbers.
			/// </summary>
			public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE;
	
			/// <summary>
			/// Holds values from -12 to 12 in steps of 0.5. HOOK_LEVEL below follows the same rule.
			/// </summary>
			public decimal TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE;
	
			public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME;
	
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE;
	
			/// <summary>
			/// The struct's default leaves this null. The constructor replaces it with an empty
			/// string before any setter or validator sees it.
			/// </summary>
			public string TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS;
	
			public string TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER;
	
			/// <summary>
			/// Limited to 0 through 4294967040 by the ID setter and IsValidID.
			/// </summary>
			public uint ID;
	
			/// <summary>
			/// Allowed up to 255 characters, unlike the two 45-character setting strings above it.
			/// </summary>
			public string RmrLabel;
	
		};
		/// <summary>
		/// A value-type field, so each instance owns its own copy of every setting, and copying
		/// between instances goes through SetValues rather than sharing.
		/// </summary>
		STIMP017Telco_RxSETTINGS _TIMP017Telco_RxSETTINGS;
		/// <summary>
		/// OnPropertyChanged checks this gate. It starts true, so each accepted set notifies
		/// subscribers.
		/// </summary>
		bool _SendNotification = true;
		

	//
	// Accessor methods for all properties
	//

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS;
			}
			set
			{
				byte _value = value;
				// Values above 4 are lowered to 4 rather than refused; for example, 9 is stored as
				// 4. A byte cannot fall below the validator's minimum of 0, so no lower clamp is
				// needed.
				if (_value > 4)
					_value = 4;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS(_value) == true)
				{
					// Reached only when the validator accepts the clamped value. Otherwise the old
					// value stays and no event fires.
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE;
			}
			set
			{
				byte _value = value;
				// Upper bound 3; for example, 200 becomes 3. Every byte therefore reaches the
				// validator inside its 0 to 3 range.
				if (_value > 3)
					_value = 3;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE;
			}
			set
			{
				byte _value = value;
				// The range is 1 to 3, so values above 3 become 3 and the next line raises 0 to 1.
				// Without the lower clamp, 0 would fail
				// IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE and the set would be silently
				// ignored.
				if (_value > 3)
					_value = 3;
				if (_value < 1)
					_value = 1;
				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT;
			}
			set
			{
				byte _value = value;
				// Upper bound 2; for example, 5 is stored as 2. The same 0 to 2 limit applies to
				// RING_ENABLE, HOOK_ENABLE and RING_CAD_CUST below.
				if (_value > 2)
					_value = 2;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT");
				}
			}
		}

		public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION;
			}
			set
			{
				decimal _value = value;
				// Held to 50 through 2000; for example, 10 becomes 50.000m and 5000 becomes
				// 2000.000m. Because the literals carry three decimal places, a clamped value
				// keeps that scale and prints as 50.000 in config strings.
				if (_value > 2000.000m)
					_value = 2000.000m;
				if (_value < 50.000m)
					_value = 50.000m;
				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION(_value) == true)
				{
					// Stored only if the value is also a multiple of 0.5. For example, 120.5 is
					// kept, while 120.3 passes the clamps but fails the step check and is dropped
					// with no event.
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE;
			}
			set
			{
				byte _value = value;
				// Same 0 to 2 clamp as ADAPT, so any byte above 2 is stored as 2.
				if (_value > 2)
					_value = 2;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE");
				}
			}
		}

		public decimal TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL;
			}
			set
			{
				decimal _value = value;
				// Held to -12 through 12 before validation; for example, 20 becomes 12.000m and
				// -30 becomes -12.000m.
				if (_value > 12.000m)
					_value = 12.000m;
				if (_value < -12.000m)
					_value = -12.000m;
				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL(_value) == true)
				{
					// Kept only for multiples of 0.5. For example, -3.5 is stored, but 1.25 is
					// rejected by the step check and the previous level remains.
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE;
			}
			set
			{
				byte _value = value;
				// Same 0 to 2 clamp as RING_ENABLE.
				if (_value > 2)
					_value = 2;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE");
				}
			}
		}

		public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL;
			}
			set
			{
				decimal _value = value;
				// Same -12 to 12 clamp and 0.5 step rule as RING_LEVEL, applied through
				// IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL.
				if (_value > 12.000m)
					_value = 12.000m;
				if (_value < -12.000m)
					_value = -12.000m;
				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST;
			}
			set
			{
				byte _value = value;
				// Upper bound 2, with the same pattern as the other 0 to 2 settings.
				if (_value > 2)
					_value = 2;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME;
			}
			set
			{
				byte _value = value;
				// Upper bound 7; for example, 10 is stored as 7.
				if (_value > 7)
					_value = 7;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME;
			}
			set
			{
				byte _value = value;
				// Upper bound 15; for example, 40 is stored as 15.
				if (_value > 15)
					_value = 15;

				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME");
				}
			}
		}

		public byte TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE;
			}
			set
			{
				byte _value = value;
				// The range is 1 to 16: 20 becomes 16 here and 0 becomes 1 on the next check, so
				// every byte maps to a value the validator accepts.
				if (_value > 16)
					_value = 16;
				if (_value < 1)
					_value = 1;
				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE");
				}
			}
		}

		public string TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS;
			}
			set
			{
				// Strings are not clamped, trimmed or truncated. A null or a string longer than 45
				// characters fails validation and leaves the previous value in place.
				string _value = value;


				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS");
				}
			}
		}

		public string TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER;
			}
			set
			{
				// Same rule as LAST_DIALED_DIGITS: at most 45 characters and not null, or the set
				// is ignored.
				string _value = value;


				// Set the value.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = _value;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER");
				}
			}
		}

		public uint ID
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.ID;
			}
			set
			{
				uint _value = value;
				// Values above 4294967040 are lowered to it, so the few largest uint values can
				// never be stored.
				if (_value > 4294967040)
					_value = 4294967040;
				if (_value < 0)
					_value = 0;
				// Set the value.
				if (IsValidID(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.ID = _value;
					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
		    get
		    {
				return _TIMP017Telco_RxSETTINGS.RmrLabel;
			}
			set
			{
				// A null or a string over 255 characters is refused without an exception or an
				// event.
				string _value = value;


				// Set the value.
				if (IsValidRmrLabel(_value) == true)
				{
					_TIMP017Telco_RxSETTINGS.RmrLabel = _value;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

	// Constant accessor methods for protocol fields
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_ParameterNumber { get { return (uint)1; } }
		/// <summary>
		/// ParameterNumber is the index written after sub-block 2 in config lines and matched in
		/// GetEPAMacroString. MaxParameterSize is the slot width in the fixed-width payload.
		/// PropertyID runs from 242 to 256 across the fifteen settings.
		/// </summary>
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_PropertyID { get { return (uint)242; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_ParameterNumber { get { return (uint)2; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_PropertyID { get { return (uint)243; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_ParameterNumber { get { return (uint)3; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_PropertyID { get { return (uint)244; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_ParameterNumber { get { return (uint)4; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_PropertyID { get { return (uint)245; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_ParameterNumber { get { return (uint)5; } }
		/// <summary>
		/// At 8 characters this is the widest numeric slot; GetEPAPayloadLength sums these widths.
		/// </summary>
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize { get { return (uint)8; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_PropertyID { get { return (uint)246; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_ParameterNumber { get { return (uint)6; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize { get { return (uint)3; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_PropertyID { get { return (uint)247; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_ParameterNumber { get { return (uint)7; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize { get { return (uint)7; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_PropertyID { get { return (uint)248; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_ParameterNumber { get { return (uint)8; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_MaxParameterSize { get { return (uint)3; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_PropertyID { get { return (uint)249; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_ParameterNumber { get { return (uint)9; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_MaxParameterSize { get { return (uint)7; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_PropertyID { get { return (uint)250; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_ParameterNumber { get { return (uint)10; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_PropertyID { get { return (uint)251; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_ParameterNumber { get { return (uint)11; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_PropertyID { get { return (uint)252; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_ParameterNumber { get { return (uint)12; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize { get { return (uint)5; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_PropertyID { get { return (uint)253; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_ParameterNumber { get { return (uint)13; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize { get { return (uint)3; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_PropertyID { get { return (uint)254; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_ParameterNumber { get { return (uint)14; } }
		/// <summary>
		/// A width of 45 matches the length limit in
		/// IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS, so a valid string fits its
		/// NUL-padded slot without growing it.
		/// </summary>
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize { get { return (uint)45; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_PropertyID { get { return (uint)255; } }
	
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_ParameterNumber { get { return (uint)15; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize { get { return (uint)45; } }
		public static uint TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_PropertyID { get { return (uint)256; } }
	
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0. Neither is emitted as a numbered
		/// parameter or packed into the payload, and ID adds nothing to the summed payload length.
		/// </summary>
		public static uint ID_ParameterNumber { get { return (uint)0; } }
		public static uint ID_MaxParameterSize { get { return (uint)0; } }
		public static uint ID_PropertyID { get { return (uint)3082; } }
	
		public static uint RmrLabel_ParameterNumber { get { return (uint)0; } }
		public static uint RmrLabel_MaxParameterSize { get { return (uint)0; } }
		public static uint RmrLabel_PropertyID { get { return (uint)65538; } }
		
	//
	// Default and copy methods
	//

		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so it is clamped, validated and announced to
			// any subscribers. During construction no handler can be attached yet, so nothing is
			// raised then.
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = 0;
			// Ring type and country code default to 1 rather than 0 because their valid ranges
			// start at 1.
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = 1;
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = 0;
			// 1007 passes the hook flash step check: 1007 × 1000 = 1007000, which divides evenly
			// by 500.
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = 1007m;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = 0m;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL = 0m;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = 1;
			// Empty strings pass validation with length 0, unlike null, which the string
			// validators reject.
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = "";
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = "";
			ID = 0;
			RmrLabel = "";
		}
	
	
		/// <summary>
		/// Copies field by field through the setters, so each value is clamped and revalidated, and
		/// each accepted field raises its own PropertyChanged. A null argument throws on the first
		/// read.
		/// </summary>
		public void SetValues(CTIMP017Telco_RxSETTINGS timp017telco_rxsettings)
		{
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE;
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME;
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE;
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS;
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER;
			// ID is copied like the other fields, so after this call the two objects also share a
			// hash code.
			ID = timp017telco_rxsettings.ID;
			RmrLabel = timp017telco_rxsettings.RmrLabel;
		}

	//
	// Constructor
	//

		public CTIMP017Telco_RxSETTINGS()
		{
			// These are set directly on the struct first, so the strings are not null even if an
			// override of the virtual SetDefaultValues skips them.
			_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = string.Empty;
			_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = string.Empty;
			_TIMP017Telco_RxSETTINGS.RmrLabel = string.Empty;

			// SetDefaultValues is virtual, so a derived override runs here, before the derived
			// constructor's body.
			SetDefaultValues();
		}

		/// <summary>
		/// Chains to the default constructor, so defaults are applied first and then overwritten
		/// from the source. The source's values are revalidated by the setters on the way in.
		/// </summary>
		public CTIMP017Telco_RxSETTINGS(CTIMP017Telco_RxSETTINGS timp017telco_rxsettings) : this()
		{
			SetValues(timp017telco_rxsettings);
		}

	// Destructor
	
		~CTIMP017Telco_RxSETTINGS()
		{
		}

	//
	// Equals override operator
	//

		public override bool Equals(object other)
		{
			// Compares the backing struct fields directly rather than through the getters. Strings
			// compare by content, and decimals compare by value, so 1.0m equals 1.00m.
			bool retValue = false;

			// A null or an unrelated type fails the is test, so false is returned before any cast
			// runs.
			if (other is CTIMP017Telco_RxSETTINGS
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS
			    && _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER
			    && _TIMP017Telco_RxSETTINGS.ID == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.ID
			    && _TIMP017Telco_RxSETTINGS.RmrLabel == ((CTIMP017Telco_RxSETTINGS)other)._TIMP017Telco_RxSETTINGS.RmrLabel)
				retValue = true; // Values are the same
			else
				retValue = false; // Values are Not the same

			return retValue;
		}

	//
	// GetHashCode override operator
	//

        public override int GetHashCode()
        {
            // Only ID is hashed. Since Equals requires equal IDs, equal objects share a hash code,
            // while objects that differ only in other settings collide.
            return ID.GetHashCode();
        }

	//
	// Validation methods
	//

		public virtual bool IsValid()
		{
			// Check to see if all data is valid.
			if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE((byte)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS((string)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS) == true
			    && IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER((string)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER) == true
			    && IsValidID((uint)_TIMP017Telco_RxSETTINGS.ID) == true
			    && IsValidRmrLabel((string)_TIMP017Telco_RxSETTINGS.RmrLabel) == true)

				return true;
			else
				return false;
		}

	//
	// CreateEPAConfigString methods
	//

		public virtual void GetEPAConfigString(ref string configString)
		{
			// Called when no prefix is given
		    String configBeginning = String.Format("{0},{1},", (ushort)2, ID);

			// The prefix is sub-block 2 followed by ID and a comma; for example, ID 7 gives
			// "2,7,". Each line built by the overload below starts with it.
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter 1 to 15, in the form prefix, then "2,",
		/// the parameter number, a comma and the value. configString is extended rather than
		/// replaced, so any text the caller already holds is kept.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// With ID 7 and auto-answer rings 3, this line adds "2,7,2,1,3\r\n".
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)1, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)2, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)3, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)4, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT);
			// Decimals use the invariant culture, so the decimal separator is a point in every
			// locale and cannot be mistaken for the comma field separator; for example, 50.000m
			// prints as 50.000.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)5, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)6, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)7, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)8, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)9, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL.ToString(System.Globalization.CultureInfo.InvariantCulture));
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)10, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)11, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)12, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)13, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE);
			// Strings are written as they are, without padding. An empty string leaves the line
			// ending in a comma, as in "2,7,2,14,\r\n".
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)14, TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)15, TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER);
		}

	//
	// Get GetEPAGroupConfigString
	//

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces the string rather than appending to it. The result is only the sub-block
			// and ID, for example "2,7", with no trailing comma or line break.
			configString = String.Format("{0},{1}", (ushort)2, ID);
		}

	//
	// GetEPAMacroString methods for EPA ASCII Macro present this node
	//

		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 2, or a parameter number outside 1 to 15,
			// returns an empty string.
			macrostring = String.Empty;

			// Set the reference string to the match.
		    String refMatch = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			if (subBlockNumber == 2)
			{
			// The cases mirror the ParameterNumber constants. The output is the prefix, a comma
			// and the value; for example, prefix "M" with parameter 13 and country code 4 gives
			// "M,4".
			switch (parameterNumber)
			{
				case (uint)1:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS);
					break;
				case (uint)2:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE);
					break;
				case (uint)3:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE);
					break;
				case (uint)4:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT);
					break;
				case (uint)5:
					// Decimal parameters 5, 7 and 9 use invariant formatting here as well,
					// matching GetEPAConfigString.
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION.ToString(System.Globalization.CultureInfo.InvariantCulture));
					break;
				case (uint)6:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE);
					break;
				case (uint)7:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL.ToString(System.Globalization.CultureInfo.InvariantCulture));
					break;
				case (uint)8:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE);
					break;
				case (uint)9:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL.ToString(System.Globalization.CultureInfo.InvariantCulture));
					break;
				case (uint)10:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST);
					break;
				case (uint)11:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME);
					break;
				case (uint)12:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME);
					break;
				case (uint)13:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE);
					break;
				case (uint)14:
					// String parameters 14 and 15 are written unpadded, so an empty value yields
					// just the prefix and a comma.
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS);
					break;
				case (uint)15:
					macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER);
					break;
			}
			}
		}

	//
	// Get EPA Payload methods
	//

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the fixed widths: 5+5+5+5+8+3+7+3+7+5+5+5+3+45+45+0 = 156. payloadLength is
			// therefore "156" whatever the current values are.
			uint maxParamSize =
				TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize
				+ TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize
				+ ID_MaxParameterSize
				;

			// Overwrites payloadLength rather than appending to it.
			payloadLength = String.Format("{0}", maxParamSize);
		}

		/// <summary>
		/// Appends each numeric field in parameter order 1 to 13, converted by
		/// C1Packet.ConvertNumberToString with its slot width. It then appends the two strings,
		/// NUL-padded to 45 characters each. SetEPACommandPayload must read in exactly this order.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The third argument is the length of the value's default text; for example, 12 gives
			// 2 and 3 gives 1.
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS,
				TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE,
				TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT,
				TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT.ToString().Length);
			// For decimals the length comes from the unformatted ToString text; for example, the
			// default 1007 gives 4.
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION,
				TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE,
				TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL,
				TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME,
				TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE,
				TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize,
				_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE.ToString().Length);
			// PadRight fills the string to 45 characters with '\0'. A valid string has at most 45
			// characters, so this slot stays exactly 45 wide.
			payload += _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS.PadRight((int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize, '\0');
			payload += _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER.PadRight((int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Reads fields in the order GetEPACommandPayload wrote them, with location as a running
		/// cursor passed by reference to C1Packet.ConvertStringToNumber. Every value then goes
		/// through its setter, so out-of-range numbers are clamped and invalid ones dropped.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// The cursor starts at the first character of the payload.
			int location = 0;

			// Convert.ToByte rounds the decimal to the nearest integer and throws
			// OverflowException outside 0 to 255. For example, 300 throws before the setter's
			// clamp can run, while 9 is clamped to 4.
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize));
			// Decimal fields are assigned without conversion, and the setter's range clamp and 0.5
			// step check then decide whether they are kept.
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = (C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = (C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL = (C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize));
			// After the thirteen numeric fields the cursor must sit at the first string slot.
			// Substring takes exactly 45 characters and throws ArgumentOutOfRangeException if the
			// payload is shorter. Trim removes the NUL padding from both ends.
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = payload.Substring(location, (int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize).Trim('\0');
			// Advanced by hand because Substring, unlike the number helper, has no cursor to move.
			location += (int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize;
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = payload.Substring(location, (int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize).Trim('\0');
			location += (int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize;
		}


	//
	// Validation methods for each field
	//

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS(byte timp017telco_rxsettings_settings_auto_answer_rings)
		{
			bool retValue = true;

			// The range 0 to 4 matches the setter's clamp, so values that arrive through the
			// setter pass. IsValid applies the same check to the stored field.
			if (timp017telco_rxsettings_settings_auto_answer_rings < (byte)0
			    || timp017telco_rxsettings_settings_auto_answer_rings > (byte)4)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_auto_answer_rings%1 != 0
				&& timp017telco_rxsettings_settings_auto_answer_rings != 4)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE(byte timp017telco_rxsettings_settings_auto_disconnect_mode)
		{
			bool retValue = true;

			// Accepts 0 through 3, the same range the setter clamps to.
			if (timp017telco_rxsettings_settings_auto_disconnect_mode < (byte)0
			    || timp017telco_rxsettings_settings_auto_disconnect_mode > (byte)3)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_auto_disconnect_mode%1 != 0
				&& timp017telco_rxsettings_settings_auto_disconnect_mode != 3)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE(byte timp017telco_rxsettings_settings_ring_type)
		{
			bool retValue = true;

			// Lower bound 1: 0 is rejected here, which is why the setter raises 0 to 1 before
			// calling this.
			if (timp017telco_rxsettings_settings_ring_type < (byte)1
			    || timp017telco_rxsettings_settings_ring_type > (byte)3)
			{
				retValue = false;
			}
			else if ((timp017telco_rxsettings_settings_ring_type-1)%1 != 0
				&& timp017telco_rxsettings_settings_ring_type != 3)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT(byte timp017telco_rxsettings_settings_adapt)
		{
			bool retValue = true;

			// Accepts 0 through 2, matching the ADAPT setter's clamp.
			if (timp017telco_rxsettings_settings_adapt < (byte)0
			    || timp017telco_rxsettings_settings_adapt > (byte)2)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_adapt%1 != 0
				&& timp017telco_rxsettings_settings_adapt != 2)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION(decimal timp017telco_rxsettings_settings_hook_flash_duration)
		{
			bool retValue = true;

			// Scales by 1000 and rounds to a whole number with Convert.ToInt64, so the bounds and
			// the step are compared as integers: 50 to 2000 becomes 50000 to 2000000.
			if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration*(decimal)1000) < Convert.ToInt64((decimal)50.0*(decimal)1000)
			    || Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration*(decimal)1000) > Convert.ToInt64((decimal)2000.0*(decimal)1000))
			{
				retValue = false;
			}
			else if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration*(decimal)1000)%Convert.ToInt64((decimal)0.5*(decimal)1000) != 0
				&& timp017telco_rxsettings_settings_hook_flash_duration != (decimal)2000.0)
			{
				// Step rule: the scaled value must divide evenly by 500, that is, be a multiple of
				// 0.5. 1007.5 gives 1007500 and passes; 1007.25 gives 1007250 and fails.
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE(byte timp017telco_rxsettings_settings_ring_enable)
		{
			bool retValue = true;

			if (timp017telco_rxsettings_settings_ring_enable < (byte)0
			    || timp017telco_rxsettings_settings_ring_enable > (byte)2)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_ring_enable%1 != 0
				&& timp017telco_rxsettings_settings_ring_enable != 2)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL(decimal timp017telco_rxsettings_settings_ring_level)
		{
			bool retValue = true;

			// -12 to 12 is scaled to -12000 to 12000. C#'s % keeps the sign of the dividend, so
			// -3.5 gives -3500 % 500 = 0 and passes.
			if (Convert.ToInt64(timp017telco_rxsettings_settings_ring_level*(decimal)1000) < Convert.ToInt64((decimal)-12.0*(decimal)1000)
			    || Convert.ToInt64(timp017telco_rxsettings_settings_ring_level*(decimal)1000) > Convert.ToInt64((decimal)12.0*(decimal)1000))
			{
				retValue = false;
			}
			else if (Convert.ToInt64(timp017telco_rxsettings_settings_ring_level*(decimal)1000)%Convert.ToInt64((decimal)0.5*(decimal)1000) != 0
				&& timp017telco_rxsettings_settings_ring_level != (decimal)12.0)
			{
				// For example, 1.25 gives 1250 % 500 = 250, so it is rejected.
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_ENABLE(byte timp017telco_rxsettings_settings_hook_enable)
		{
			bool retValue = true;

			if (timp017telco_rxsettings_settings_hook_enable < (byte)0
			    || timp017telco_rxsettings_settings_hook_enable > (byte)2)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_hook_enable%1 != 0
				&& timp017telco_rxsettings_settings_hook_enable != 2)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_LEVEL(decimal timp017telco_rxsettings_settings_hook_level)
		{
			bool retValue = true;

			// Uses the same scaling and 0.5 step as the ring level check; for example, 6.5 gives
			// 6500, which divides by 500 and passes.
			if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_level*(decimal)1000) < Convert.ToInt64((decimal)-12.0*(decimal)1000)
			    || Convert.ToInt64(timp017telco_rxsettings_settings_hook_level*(decimal)1000) > Convert.ToInt64((decimal)12.0*(decimal)1000))
			{
				retValue = false;
			}
			else if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_level*(decimal)1000)%Convert.ToInt64((decimal)0.5*(decimal)1000) != 0
				&& timp017telco_rxsettings_settings_hook_level != (decimal)12.0)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST(byte timp017telco_rxsettings_settings_ring_cad_cust)
		{
			bool retValue = true;

			// Accepts 0 through 2, matching the RING_CAD_CUST setter's clamp.
			if (timp017telco_rxsettings_settings_ring_cad_cust < (byte)0
			    || timp017telco_rxsettings_settings_ring_cad_cust > (byte)2)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_ring_cad_cust%1 != 0
				&& timp017telco_rxsettings_settings_ring_cad_cust != 2)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME(byte timp017telco_rxsettings_settings_ring_on_time)
		{
			bool retValue = true;

			// Accepts 0 through 7, the range the RING_ON_TIME setter clamps to.
			if (timp017telco_rxsettings_settings_ring_on_time < (byte)0
			    || timp017telco_rxsettings_settings_ring_on_time > (byte)7)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_ring_on_time%1 != 0
				&& timp017telco_rxsettings_settings_ring_on_time != 7)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME(byte timp017telco_rxsettings_settings_ring_off_time)
		{
			bool retValue = true;

			// Accepts 0 through 15, the range the RING_OFF_TIME setter clamps to.
			if (timp017telco_rxsettings_settings_ring_off_time < (byte)0
			    || timp017telco_rxsettings_settings_ring_off_time > (byte)15)
			{
				retValue = false;
			}
			else if (timp017telco_rxsettings_settings_ring_off_time%1 != 0
				&& timp017telco_rxsettings_settings_ring_off_time != 15)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE(byte timp017telco_rxsettings_settings_country_code)
		{
			bool retValue = true;

			// The range 1 to 16 starts at 1, so 0 is refused here; the setter lifts 0 to 1 before
			// calling this.
			if (timp017telco_rxsettings_settings_country_code < (byte)1
			    || timp017telco_rxsettings_settings_country_code > (byte)16)
			{
				retValue = false;
			}
			else if ((timp017telco_rxsettings_settings_country_code-1)%1 != 0
				&& timp017telco_rxsettings_settings_country_code != 16)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS(string timp017telco_rxsettings_settings_last_dialed_digits)
		{
			bool retValue = true;

			// Null is rejected, and the length must be at most 45, the same as the payload slot
			// width, so the padded field never grows past its slot.
			if (timp017telco_rxsettings_settings_last_dialed_digits == null
			    || (long)timp017telco_rxsettings_settings_last_dialed_digits.Length < (long)0
			    || (long)timp017telco_rxsettings_settings_last_dialed_digits.Length > (long)45)
				retValue = false;

			return retValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER(string timp017telco_rxsettings_settings_local_number)
		{
			bool retValue = true;

			// Same rule as the dialed-digits check: not null and at most 45 characters.
			if (timp017telco_rxsettings_settings_local_number == null
			    || (long)timp017telco_rxsettings_settings_local_number.Length < (long)0
			    || (long)timp017telco_rxsettings_settings_local_number.Length > (long)45)
				retValue = false;

			return retValue;
		}

		protected bool IsValidID(uint id)
		{
			bool retValue = true;

			// The upper limit 4294967040 equals the setter's clamp, so an ID set through the
			// property passes.
			if (id < (uint)0
			    || id > (uint)4294967040)
			{
				retValue = false;
			}
			else if (id%1 != 0
				&& id != (uint)4294967040)
			{
				retValue = false;
			}

			return retValue;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool retValue = true;

			// Allows up to 255 characters. RmrLabel has no payload slot, so this limit is not tied
			// to any MaxParameterSize.
			if (rmrlabel == null
			    || (long)rmrlabel.Length < (long)0
			    || (long)rmrlabel.Length > (long)255)
				retValue = false;

			return retValue;
		}

	//
	// Property Changed Section
	//

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Each setter calls this once, after storing an accepted value, with its own property name
		/// as the argument.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// The null check skips raising when nothing is subscribed, as during construction, and
			// the flag lets the class hold notifications back while it stays false.
			if (PropertyChanged != null && _SendNotification == true)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
    }
}
#pragma warning restore 162, 219, 414
#pragma warning restore 1591, 1592
