/*
 * Keeps sixteen values in a private struct: twelve numeric parameters, two text parameters, an ID
 * and a label. It also turns the fourteen parameters into several text forms and reads them back.
 * Every write goes through a property setter, which clamps numbers to their range and then runs a
 * validator. The setter stores the value and raises PropertyChanged only if the validator accepts
 * it. The constructor fills in defaults through those same setters. The static ParameterNumber and
 * MaxParameterSize values tie the outputs together: numbered config lines, single macro strings, a
 * fixed-width command payload and its total length. SetEPACommandPayload parses that payload back
 * in the same field order, so any change to a field's order or width must be made in
 * GetEPACommandPayload, SetEPACommandPayload and GetEPAPayloadLength together.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
  /// <summary>
  /// Implements INotifyPropertyChanged so that listeners see each accepted change by property name.
  /// A rejected write leaves the stored value as it was and raises no event.
  /// </summary>
  public class CTIMP017Telco_RxSETTINGS :
     INotifyPropertyChanged 
  {
#region Member Variable Declarations

 	/// <summary>
 	/// Single store for all values. Getters read it directly, and Equals and IsValid compare or
 	/// check its fields. Because it is a struct held in a field, each instance owns its own copy,
 	/// so an object filled by SetValues shares no storage with its source.
 	/// </summary>
 	private STIMP017Telco_RxSETTINGS _TIMP017Telco_RxSETTINGS;

    protected
		List<XElement> 
			_UnknownNodes = new List<XElement>(); 

    protected
		List<XAttribute> 
			_UnknownAttributes = new List<XAttribute>(); 


	/// <summary>
	/// Checked by OnPropertyChanged alongside the presence of handlers. It starts true; whenever it
	/// is false, setters still store accepted values but announce nothing.
	/// </summary>
	private bool _SendNotification = true;

    #endregion

#region Constructor

	// Default Constructor
		public CTIMP017Telco_RxSETTINGS()
		{
			// A new struct starts with null strings and zero numbers. These three strings are made
			// empty directly before SetDefaultValues runs, so the struct does not hold null text
			// even if a derived override of SetDefaultValues skips them.
			_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = string.Empty;
			_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = string.Empty;
			_TIMP017Telco_RxSETTINGS.RmrLabel = string.Empty;
			// Defaults go through the setters, which moves RING_TYPE and COUNTRY_CODE from the
			// struct's zero up to 1, their lowest valid value. No handler can be attached yet, so
			// no events reach anyone. Because the method is virtual, an override in a derived
			// class runs here, before that class's own constructor body.
			SetDefaultValues();
		}

	// Copy Constructor
		public CTIMP017Telco_RxSETTINGS(
						 CTIMP017Telco_RxSETTINGS timp017telco_rxsettings			)
			: this()
		{
	  		// The chained this() has already applied defaults. SetValues then overwrites every
	  		// field from the source through the setters, so each copied value is clamped and
	  		// validated again. A null source throws NullReferenceException on its first property
	  		// read.
	  		SetValues(timp017telco_rxsettings);
		}

   ~CTIMP017Telco_RxSETTINGS()
   {
   }

#endregion

#region	Publicly Available Data

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS property
		/// It is a single byte, between 0 and 4. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS; }
			// Clamps to 0..4 before validating, e.g. 9 is stored as 4. After the clamp the byte is
			// always inside the validator's range, so the value is always stored and announced.
			set 
			{
                byte TempValue = value;
                if (TempValue > 4)
                {
                    TempValue = 4;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				// Every setter in this class follows this pattern: store and notify only when the
				// validator accepts. A rejected value is dropped silently, with no exception and
				// no event, and the previous value stays.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE property
		/// It is a single byte, between 0 and 3. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE; }
			set 
			{
                byte TempValue = value;
                // Upper clamp at 3, e.g. 200 is stored as 3 rather than rejected.
                if (TempValue > 3)
                {
                    TempValue = 3;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE property
		/// It is a single byte, between 1 and 3. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE; }
			set 
			{
                byte TempValue = value;
                // Range is 1..3, so the lower clamp matters here: 0 is raised to 1 instead of
                // being stored as a value the validator would refuse.
                if (TempValue > 3)
                {
                    TempValue = 3;
                } //Don't allow out of range values.
                if (TempValue < 1)
                {
                    TempValue = 1;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT property
		/// It is a single byte, between 0 and 2. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..2; values above 2 become 2.
                if (TempValue > 2)
                {
                    TempValue = 2;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION property
		/// It is a decimal number. Range is from 5.0000e+001 up to 2.0000e+003. default power-up value is 1.0070e+003
		/// </summary>
		public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION; }
			set 
			{
                decimal tempValue = value;
                // Decimals are clamped to 50..2000 first, e.g. 2500 becomes 2000. Unlike the byte
                // fields, a clamped value can still be rejected afterwards by the half-unit step
                // rule in the validator.
                if (tempValue > 2.0000e+003M)
                {
                    tempValue = 2.0000e+003M;
                } //Don't allow out of range values.
                if (tempValue < 5.0000e+001M)
                {
                    tempValue = 5.0000e+001M;
                } //Don't allow out of range values.

				// On rejection the previous duration stays: assigning 1007.3 to an object holding
				// 1007 leaves 1007 and raises no event, while 1007.5 is accepted.
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION(tempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = tempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE property
		/// It is a single byte, between 0 and 2. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..2; values above 2 become 2.
                if (TempValue > 2)
                {
                    TempValue = 2;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL property
		/// It is a decimal number. Range is from -1.2000e+001 up to 1.2000e+001. default power-up value is 0.0000
		/// </summary>
		public decimal TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL; }
			set 
			{
                decimal tempValue = value;
                // Clamped to -12..12, e.g. -20 becomes -12. The same 0.5 step rule then applies,
                // so 3.25 is rejected and 3.5 accepted.
                if (tempValue > 1.2000e+001M)
                {
                    tempValue = 1.2000e+001M;
                } //Don't allow out of range values.
                if (tempValue < -1.2000e+001M)
                {
                    tempValue = -1.2000e+001M;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL(tempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = tempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE property
		/// It is a single byte, between 0 and 2. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..2; values above 2 become 2.
                if (TempValue > 2)
                {
                    TempValue = 2;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST property
		/// It is a single byte, between 0 and 2. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..2; values above 2 become 2.
                if (TempValue > 2)
                {
                    TempValue = 2;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME property
		/// It is a single byte, between 0 and 7. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..7; values above 7 become 7.
                if (TempValue > 7)
                {
                    TempValue = 7;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME property
		/// It is a single byte, between 0 and 15. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME; }
			set 
			{
                byte TempValue = value;
                // Clamped to 0..15, the widest of the zero-based byte ranges; values above 15
                // become 15.
                if (TempValue > 15)
                {
                    TempValue = 15;
                } //Don't allow out of range values.
                if (TempValue < 0)
                {
                    TempValue = 0;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE property
		/// It is a single byte, between 1 and 16. 
		/// </summary>
		public byte TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE; }
			set 
			{
                byte TempValue = value;
                // Range is 1..16: 0 is raised to 1 and 200 is lowered to 16, so a stored country
                // code is never 0.
                if (TempValue > 16)
                {
                    TempValue = 16;
                } //Don't allow out of range values.
                if (TempValue < 1)
                {
                    TempValue = 1;
                } //Don't allow out of range values.

				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS property
		/// It is a string containing between 0 and 45 ASCII characters. 
		/// </summary>
		public string TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS; }
			set 
			{
                // Strings are neither clamped nor cut. A null value or one longer than 45
                // characters is rejected outright and the old text kept, while an empty string is
                // accepted.
                string TempValue = value;
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Gets or sets the TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER property
		/// It is a string containing between 0 and 45 ASCII characters. 
		/// </summary>
		public string TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER
		{
			get { return _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER; }
			set 
			{
                // Same rule as LAST_DIALED_DIGITS: null or more than 45 characters is refused
                // without changing the stored text.
                string TempValue = value;
				if (IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = TempValue;
					OnPropertyChanged("TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER");
				        
				} //Don't allow invalid values.
			}
		}

		public uint ID
		{
			get { return _TIMP017Telco_RxSETTINGS.ID; }
			set 
			{
				uint TempValue = value;
                // Caps at 0xffffff00, so 0xffffffff is stored as 0xffffff00; every other uint
                // passes through unchanged.
                if (TempValue > 0xffffff00)
                {
                    TempValue = 0xffffff00;
                } //Don't allow out of range values.
                if (TempValue < 0x00000000)
                {
                    TempValue = 0x00000000;
                } //Don't allow out of range values.

				if (IsValidID(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.ID = TempValue;
					OnPropertyChanged("ID");
				        
				} //Don't allow invalid values.
			}
		}

		public string RmrLabel
		{
			get { return _TIMP017Telco_RxSETTINGS.RmrLabel; }
			set 
			{
                // Accepts any non-null string of up to 255 characters. Longer text is rejected
                // whole rather than truncated.
                string TempValue = value;
				if (IsValidRmrLabel(TempValue)) 
				{
					_TIMP017Telco_RxSETTINGS.RmrLabel = TempValue;
					OnPropertyChanged("RmrLabel");
				        
				} //Don't allow invalid values.
			}
		}

		/// <summary>
		/// Each of the fourteen parameters has three constants. ParameterNumber is the index
		/// written into config lines and matched in GetEPAMacroString. MaxParameterSize is its
		/// width in the command payload. PropertyID runs from 0xfc for this field up to 0x109 for
		/// LOCAL_NUMBER.
		/// </summary>
		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_ParameterNumber
		{
			get { return  1; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_PropertyID
		{
			get { return  0xfc; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_ParameterNumber
		{
			get { return  2; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_PropertyID
		{
			get { return  0xfd; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_ParameterNumber
		{
			get { return  3; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_PropertyID
		{
			get { return  0xfe; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_ParameterNumber
		{
			get { return  4; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_PropertyID
		{
			get { return  0xff; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_ParameterNumber
		{
			get { return  5; }
		}

		/// <summary>
		/// Hook-flash duration has width 8 and ring level width 7, the two widest numeric slots;
		/// these are also the two decimal fields.
		/// </summary>
		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize
		{
			get { return  8; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_PropertyID
		{
			get { return  0x100; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_ParameterNumber
		{
			get { return  6; }
		}

		/// <summary>
		/// RING_ENABLE, AUDIBLE_CONNECT_ENABLE and COUNTRY_CODE use width 3. The other byte
		/// parameters use 5, so widths do not follow value range.
		/// </summary>
		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize
		{
			get { return  3; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_PropertyID
		{
			get { return  0x101; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_ParameterNumber
		{
			get { return  7; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize
		{
			get { return  7; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_PropertyID
		{
			get { return  0x102; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_ParameterNumber
		{
			get { return  8; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize
		{
			get { return  3; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_PropertyID
		{
			get { return  0x103; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_ParameterNumber
		{
			get { return  9; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_PropertyID
		{
			get { return  0x104; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_ParameterNumber
		{
			get { return  10; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_PropertyID
		{
			get { return  0x105; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_ParameterNumber
		{
			get { return  11; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize
		{
			get { return  5; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_PropertyID
		{
			get { return  0x106; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_ParameterNumber
		{
			get { return  12; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize
		{
			get { return  3; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_PropertyID
		{
			get { return  0x107; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_ParameterNumber
		{
			get { return  13; }
		}

		/// <summary>
		/// Matches the 45-character limit in the string validators, so padding in
		/// GetEPACommandPayload always yields exactly this many characters for the field.
		/// </summary>
		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize
		{
			get { return  45; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_PropertyID
		{
			get { return  0x108; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_ParameterNumber
		{
			get { return  14; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize
		{
			get { return  45; }
		}

		public static UInt32 TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_PropertyID
		{
			get { return  0x109; }
		}

		/// <summary>
		/// ID and RmrLabel both have parameter number 0 and size 0. They get no numbered config
		/// line or payload slot, and ID's zero size adds nothing in GetEPAPayloadLength.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get { return  0; }
		}

		public static UInt32 ID_MaxParameterSize
		{
			get { return  0; }
		}

		public static UInt32 ID_PropertyID
		{
			get { return  0xd55; }
		}

		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return  0; }
		}

		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return  0; }
		}

		public static UInt32 RmrLabel_PropertyID
		{
			get { return  0x10002; }
		}

#endregion
#region Protected Methods

		/// <summary>
		/// Assigns through the setters rather than the struct, so each default passes the same
		/// clamp and validation as any other input. Once a handler is attached, calling this raises
		/// one PropertyChanged per property, sixteen in all, and resets ID to 0 and RmrLabel to
		/// empty along with the parameters.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = 1;
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = 0;
			// 1007 lies inside 50..2000 and 1007000 % 500 == 0, so this default passes the step
			// check. A default off the 0.5 grid would be dropped by the setter, leaving the
			// struct's initial 0 in place.
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = 1.0070e+003M;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = 0.0000e+000M;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = 0;
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = 1;
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = "";
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = "";
			ID = 0;
			RmrLabel = "";
		}


		/// <summary>
		/// Sets the values using another object.
		/// </summary>
		/// <param name="timp017telco_rxsettings">The source of the values.</param>
		public void SetValues(
						 CTIMP017Telco_RxSETTINGS timp017telco_rxsettings		)
		{
			// Copies in declaration order through the setters, so a listener sees one event per
			// property, ID and RmrLabel included. The source's values already passed the same
			// checks, so none is rejected here.
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE;
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT;
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL;
			TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME;
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME;
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE;
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS;
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = timp017telco_rxsettings.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER;
			ID = timp017telco_rxsettings.ID;
			RmrLabel = timp017telco_rxsettings.RmrLabel;
		}

		/// <summary>
		/// A null argument or an object of another type returns false. A derived instance passes
		/// the type test and is compared on these fields only.
		/// </summary>
		public override bool Equals(
			  object other		)
		{
			if(!(other is CTIMP017Telco_RxSETTINGS))
				return false;

			// Compares every stored field, ID and RmrLabel included. The string fields use
			// string.Equals, which is ordinal and treats two nulls as equal.
			return
				   _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME 
				&& _TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE 
				&& string.Equals(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS, ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS) 
				&& string.Equals(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER, ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER) 
				&& _TIMP017Telco_RxSETTINGS.ID == ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.ID 
				&& string.Equals(_TIMP017Telco_RxSETTINGS.RmrLabel, ((CTIMP017Telco_RxSETTINGS) other)._TIMP017Telco_RxSETTINGS.RmrLabel)		;
		}

		public override int GetHashCode()
		{
			// Hashes ID alone. This stays consistent with Equals, because equal objects must have
			// equal IDs, though objects differing only in other fields share a hash. Changing ID
			// while the object sits in a hash-based collection leaves it filed under the old hash.
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Runs each validator on the stored struct values and stops at the first failure
			// through &&. Every default passes its check, so a freshly constructed object returns
			// true.
			return			 
				   IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS) 
				&& IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER(_TIMP017Telco_RxSETTINGS.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER) 
				&& IsValidID(_TIMP017Telco_RxSETTINGS.ID)
				&& IsValidRmrLabel(_TIMP017Telco_RxSETTINGS.RmrLabel)		;
		}

		public virtual void GetEPAConfigString(
			ref string configString		)
		{
			// Builds the shared line prefix from the constant 2 and the ID, each followed by a
			// comma, e.g. ID 7 gives "2,7,".
			string configBeginning = string.Format("{0},{1},",(UInt16)2,ID);

			GetEPAConfigString(
				configBeginning, 
				ref configString		);
		}

		public virtual void GetEPAConfigString(
			 string configBeginning,
			ref string configString		)
		{
			// Each line is prefix, sub-block number 2, parameter number and value, ended by CR LF.
			// With prefix "2,7," and the default AUTO_ANSWER_RINGS of 0, this appends
			// "2,7,2,1,0\r\n". Text already in configString is kept, and fourteen lines are added
			// with no separate line for ID or RmrLabel.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 1,TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 2,TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 3,TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 4,TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT);
			// string.Format uses the invariant culture here, so hook-flash duration and ring level
			// always have a decimal point.
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 5,TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 6,TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 7,TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 8,TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 9,TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 10,TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 11,TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 12,TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE);
			// Strings are written as they are, so an empty LAST_DIALED_DIGITS yields
			// "2,7,2,13,\r\n", with nothing after the last comma.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 13,TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16) 14,TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER);
		}

		public virtual void GetEPAGroupConfigString(
			ref string configString		)
		{
			// Unlike GetEPAConfigString, this replaces configString instead of appending to it,
			// e.g. ID 7 gives "2,7" with no trailing comma or line end.
			configString = string.Format("{0},{1}",(UInt16)2,ID);
		}

		public virtual void GetEPAMacroString(
			 string prefix,
			 uint subBlockNumber,
			 uint parameterNumber,
			ref string macrostring		)
		{
			// Cleared first, so a sub-block other than 2, or a parameter number outside 1..14,
			// returns an empty string.
			macrostring = string.Empty;

			string parameterNameString = string.Format("{0},{1},{2},",prefix, subBlockNumber, parameterNumber);
			// Case numbers match the ParameterNumber constants and the numbers in the config
			// lines. For example, prefix "M", sub-block 2 and parameter 12 with the default
			// country code give "M,1".
			if(2 == subBlockNumber)
			{
				switch(parameterNumber)
				{
					default:
					break;
					case 1:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS);
					break;
					case 2:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE);
					break;
					case 3:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE);
					break;
					case 4:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT);
					break;
					case 5:
					// Hook-flash duration and ring level are formatted with the invariant culture,
					// as in the config lines, so the decimal separator does not depend on the
					// machine's locale.
					macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION);
					break;
					case 6:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE);
					break;
					case 7:
					macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL);
					break;
					case 8:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE);
					break;
					case 9:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST);
					break;
					case 10:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME);
					break;
					case 11:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME);
					break;
					case 12:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE);
					break;
					case 13:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS);
					break;
					case 14:
					macrostring = string.Format("{0},{1}",prefix, TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER);
					break;
				}//end of switch
			}//if(2 == subBlockNumber)
		}

		public virtual void GetEPAPayloadLength(
			ref string payloadLength		)
		{
			// Adds the fixed widths of all fourteen parameters plus ID's zero:
			// 5+5+5+5+8+3+7+3+5+5+5+3+45+45 = 149. The result is therefore "149" whatever the
			// current values are, and RmrLabel is not counted.
			uint payloadSize = 0;

			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS
			payloadSize += TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize; // TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER
			payloadSize += ID_MaxParameterSize; // ID

			// Overwrites payloadLength with the sum as decimal text rather than appending.
			payloadLength = string.Format("{0}", payloadSize);
		}

		public virtual void GetEPACommandPayload(
			ref string payload		)
		{
			// Appends fields to payload in parameter order 1..14. SetEPACommandPayload reads them
			// back in this order with these widths, so reordering or resizing a field on one side
			// only misaligns every later field. Each numeric field passes
			// C1Packet.ConvertNumberToString its MaxParameterSize and the length of its current
			// text.
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE, TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME
			payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize , TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE.ToString().Length); // TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE
			// The string fields are padded with '\0' to the 45 characters SetEPACommandPayload
			// expects for each one.
			payload += TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS.PadRight((int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize, '\0'); // TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS
			// The two string slots add 90 characters at the end. Because the validators cap each
			// string at 45, PadRight never produces a slot longer than its size.
			payload += TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER.PadRight((int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize, '\0'); // TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER
		}

		public virtual void SetEPACommandPayload(
			 string payload		)
		{
			// Read position in payload. It is passed by ref to C1Packet.ConvertStringToNumber for
			// each numeric field, then moved by hand past the two 45-character string slots.
			int paramStartPos = 0;
			// Each parsed number goes through its setter. Convert.ToByte throws OverflowException
			// for a number outside 0..255, while a number inside that range but beyond the field's
			// limit is clamped, e.g. 9 for AUTO_ANSWER_RINGS is stored as 4.
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT_MaxParameterSize));
			// The setter clamps the parsed decimal to 50..2000 and then drops any value off the
			// 0.5 grid, keeping the previous duration with no error.
			TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION = (decimal) C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION_MaxParameterSize);
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL = (decimal) C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL_MaxParameterSize);
			TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME_MaxParameterSize));
			TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref paramStartPos, TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE_MaxParameterSize));
			// Strings are taken as fixed 45-character slices and stripped of '\0' at both ends. A
			// payload too short for a slice makes Substring throw ArgumentOutOfRangeException
			// after the numeric fields have already been assigned, leaving the object partly
			// updated.
			TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = Convert.ToString(payload.Substring(paramStartPos, (int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize)).Trim('\0');
			paramStartPos += (int)TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS_MaxParameterSize;
			TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = Convert.ToString(payload.Substring(paramStartPos, (int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize)).Trim('\0');
			paramStartPos += (int)TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER_MaxParameterSize;

		}

#endregion

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS(byte timp017telco_rxsettings_settings_auto_answer_rings)
		{
            bool returnValue = true;
			// Returns false outside 0..4; every whole value inside that range is accepted.
			if (timp017telco_rxsettings_settings_auto_answer_rings < 0 || timp017telco_rxsettings_settings_auto_answer_rings > 4)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_auto_answer_rings - 0) % 1 != 0 && timp017telco_rxsettings_settings_auto_answer_rings != 4)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE(byte timp017telco_rxsettings_settings_auto_disconnect_mode)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_auto_disconnect_mode < 0 || timp017telco_rxsettings_settings_auto_disconnect_mode > 3)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_auto_disconnect_mode - 0) % 1 != 0 && timp017telco_rxsettings_settings_auto_disconnect_mode != 3)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE(byte timp017telco_rxsettings_settings_ring_type)
		{
            bool returnValue = true;
			// Lower bound is 1, so 0 fails here, unlike the zero-based byte fields.
			if (timp017telco_rxsettings_settings_ring_type < 1 || timp017telco_rxsettings_settings_ring_type > 3)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_ring_type - 1) % 1 != 0 && timp017telco_rxsettings_settings_ring_type != 3)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_ADAPT(byte timp017telco_rxsettings_settings_adapt)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_adapt < 0 || timp017telco_rxsettings_settings_adapt > 2)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_adapt - 0) % 1 != 0 && timp017telco_rxsettings_settings_adapt != 2)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION(decimal timp017telco_rxsettings_settings_hook_flash_duration)
		{
            bool returnValue = true;
			// Works in thousandths so the comparison uses whole numbers. The value times 1000 is
			// converted with Convert.ToInt64, which rounds to the nearest integer with halves to
			// even, and must then lie within 50000..2000000, that is 50..2000.
			if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration * (decimal) (1.0000e+003)) < Convert.ToInt64((decimal) (5.0000e+004)) || Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration * (decimal) (1.0000e+003)) > Convert.ToInt64((decimal) (2.0000e+006)))
			{
			    returnValue = false;
			}

			else if (Convert.ToInt64(timp017telco_rxsettings_settings_hook_flash_duration * (decimal) (1.0000e+003)) % Convert.ToInt64((decimal) (5.0000e+002)) != 0 && timp017telco_rxsettings_settings_hook_flash_duration != (decimal) (2.0000e+003))
			{
			    // Reached when the thousandths are not a multiple of 500, meaning the value is off
			    // the 0.5 grid, unless it is exactly 2000. For example, 1007.3 gives 1007300 % 500
			    // = 300 and fails, while 1007.5 gives 0 and passes. Because of the earlier
			    // rounding, 1007.0004 becomes 1007000, passes, and is stored unrounded.
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE(byte timp017telco_rxsettings_settings_ring_enable)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_ring_enable < 0 || timp017telco_rxsettings_settings_ring_enable > 2)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_ring_enable - 0) % 1 != 0 && timp017telco_rxsettings_settings_ring_enable != 2)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL(decimal timp017telco_rxsettings_settings_ring_level)
		{
            bool returnValue = true;
			// Same thousandths method over -12000..12000. The C# remainder takes the sign of the
			// dividend, so -3.5 (-3500 % 500 == 0) passes and -3.25 (-3250 % 500 == -250) fails.
			if (Convert.ToInt64(timp017telco_rxsettings_settings_ring_level * (decimal) (1.0000e+003)) < Convert.ToInt64((decimal) (-1.2000e+004)) || Convert.ToInt64(timp017telco_rxsettings_settings_ring_level * (decimal) (1.0000e+003)) > Convert.ToInt64((decimal) (1.2000e+004)))
			{
			    returnValue = false;
			}

			else if (Convert.ToInt64(timp017telco_rxsettings_settings_ring_level * (decimal) (1.0000e+003)) % Convert.ToInt64((decimal) (5.0000e+002)) != 0 && timp017telco_rxsettings_settings_ring_level != (decimal) (1.2000e+001))
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE(byte timp017telco_rxsettings_settings_audible_connect_enable)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_audible_connect_enable < 0 || timp017telco_rxsettings_settings_audible_connect_enable > 2)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_audible_connect_enable - 0) % 1 != 0 && timp017telco_rxsettings_settings_audible_connect_enable != 2)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST(byte timp017telco_rxsettings_settings_ring_cad_cust)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_ring_cad_cust < 0 || timp017telco_rxsettings_settings_ring_cad_cust > 2)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_ring_cad_cust - 0) % 1 != 0 && timp017telco_rxsettings_settings_ring_cad_cust != 2)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME(byte timp017telco_rxsettings_settings_ring_on_time)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_ring_on_time < 0 || timp017telco_rxsettings_settings_ring_on_time > 7)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_ring_on_time - 0) % 1 != 0 && timp017telco_rxsettings_settings_ring_on_time != 7)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME(byte timp017telco_rxsettings_settings_ring_off_time)
		{
            bool returnValue = true;
			// Returns false above 15; all of 0..15 is accepted.
			if (timp017telco_rxsettings_settings_ring_off_time < 0 || timp017telco_rxsettings_settings_ring_off_time > 15)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_ring_off_time - 0) % 1 != 0 && timp017telco_rxsettings_settings_ring_off_time != 15)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE(byte timp017telco_rxsettings_settings_country_code)
		{
            bool returnValue = true;
			// Lower bound is 1, so a country code of 0 fails, matching the setter's lower clamp.
			if (timp017telco_rxsettings_settings_country_code < 1 || timp017telco_rxsettings_settings_country_code > 16)
			{
			    returnValue = false;
			}

			else if ((timp017telco_rxsettings_settings_country_code - 1) % 1 != 0 && timp017telco_rxsettings_settings_country_code != 16)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS(string timp017telco_rxsettings_settings_last_dialed_digits)
		{
            bool returnValue = true;
			// Fails for null or more than 45 characters, counted as UTF-16 chars; an empty string
			// passes.
			if (timp017telco_rxsettings_settings_last_dialed_digits == null || timp017telco_rxsettings_settings_last_dialed_digits.Length < 0 || timp017telco_rxsettings_settings_last_dialed_digits.Length > 45)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidTIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER(string timp017telco_rxsettings_settings_local_number)
		{
            bool returnValue = true;
			if (timp017telco_rxsettings_settings_local_number == null || timp017telco_rxsettings_settings_local_number.Length < 0 || timp017telco_rxsettings_settings_local_number.Length > 45)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidID(uint id)
		{
            bool returnValue = true;
			// Only values above 0xffffff00 fail, and the setter's clamp keeps the stored ID from
			// ever reaching that case.
			if (id < 0x00000000 || id > 0xffffff00)
			{
			    returnValue = false;
			}

			else if ((id - 0x00000000) % 1 != 0 && id != 0xffffff00)
			{
			    returnValue = false;
			}

			return returnValue;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
            bool returnValue = true;
			// Same null-and-length rule as the parameter strings, but with a 255-character limit.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
			    returnValue = false;
			}

			return returnValue;
		}

#region INotifyPropertyChanged Members


		/// <summary>
		/// Virtual, so a derived class may override its accessors. Handlers run synchronously on
		/// the thread that performed the set, inside the setter call.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Raises only when at least one handler is attached and _SendNotification is true. The
			// event carries the property name string passed by each setter.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
				
		}

		/// <summary>
		/// Sequential layout with Pack=1 fixes field order and packing for interop marshalling.
		/// Within this class it serves as plain storage, one copy per instance.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP017Telco_RxSETTINGS 
		{
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_ANSWER_RINGS;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUTO_DISCONNECT_MODE;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_TYPE;		// 01 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_ADAPT;		// 00 
			public decimal TIMP017Telco_RxSETTINGS_SETTINGS_HOOK_FLASH_DURATION;		// 1.0070e+003 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ENABLE;		// 00 
			public decimal TIMP017Telco_RxSETTINGS_SETTINGS_RING_LEVEL;		// 00.0000e+000 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_AUDIBLE_CONNECT_ENABLE;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_CAD_CUST;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_ON_TIME;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_RING_OFF_TIME;		// 00 
			public byte TIMP017Telco_RxSETTINGS_SETTINGS_COUNTRY_CODE;		// 01 
			public string TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS;		//  ""
			public string TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER;		//  ""
			public uint ID;		// 00000000 
			public string RmrLabel;		//  ""
		}
#endregion
    }

}
