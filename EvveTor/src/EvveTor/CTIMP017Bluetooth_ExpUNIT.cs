/*
 * Holds a unit record of three text fields (model, serial number, PCB number) plus an ID and an
 * RmrLabel, stored in one private sequential struct behind properties that validate each value and
 * raise PropertyChanged. A setter silently drops any invalid value. The private struct is written
 * only by the constructor, which stores empty strings, and by these setters, so every stored value
 * passes its IsValid check. The constructors, SetDefaultValues, SetValues and SetEPACommandPayload
 * all go through the setters. The three text fields travel as a fixed payload of three null-padded
 * 32-character slots, built by GetEPACommandPayload and read back by SetEPACommandPayload, while
 * the ID appears in the comma-separated config strings instead.
 */
namespace EvveTor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Linq;


	public class CTIMP017Bluetooth_ExpUNIT : INotifyPropertyChanged
	{
		 
		     /// <summary>
		     /// Backing storage for every property; the string fields of this struct start out null
		     /// until the constructor assigns them.
		     /// </summary>
		     [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
			 private struct STIMP017Bluetooth_ExpUNIT
			 {
public string TIMP017Bluetooth_ExpUNIT_UNIT_MODEL;
public string TIMP017Bluetooth_ExpUNIT_UNIT_SN;
public string TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
public uint    ID;
public string RmrLabel;
			 }
			 private STIMP017Bluetooth_ExpUNIT _TIMP017Bluetooth_ExpUNIT;
			 /// <summary>
			 /// Protected, initially empty collections of XML elements and attributes, reachable
			 /// from derived classes.
			 /// </summary>
			 protected List<XElement> _UnknownNodes           = new List<XElement>();
			 protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
			 
			 /**
			  * Value         Description  
			  * 1             TIMP017Bluetooth_ExpUNIT.UNIT_MODEL_PARAMETER - Unit model number format XXX/YY/ZZ where XXX is the base option with or without RF card, YY is the RF band (RF:200 or 756 MHz only), and ZZ is the Display option (DS) installed. Example 200-1RF-RB/DS 
			  * 2             TIMP017Bluetooth_ExpUNIT.UNIT_SN_PARAMETER - Base unit serial number. Unique for each unit 
			  * 3             TIMP017Bluetooth_ExpUNIT.UNIT_PCB_NUMBER_PARAMETER - PCB part number. Stuffed PCB PN with resistor versions. 
			  */
			 
public CTIMP017Bluetooth_ExpUNIT()
{
// Sets the string fields to empty before SetDefaultValues runs, so they are non-null even if an
// override of that virtual method skips them; such an override also runs before any derived
// constructor body.
_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL = string.Empty;
_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN = string.Empty;
_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = string.Empty;
_TIMP017Bluetooth_ExpUNIT.RmrLabel = string.Empty;
			   SetDefaultValues();
}

/// <summary>
/// this() applies the defaults first, then SetValues copies each value through the validating
/// setters; a null argument throws NullReferenceException.
/// </summary>
public CTIMP017Bluetooth_ExpUNIT(CTIMP017Bluetooth_ExpUNIT timp017bluetooth_expunit)
: this()
{
			   SetValues(timp017bluetooth_expunit);
			}
			 ~CTIMP017Bluetooth_ExpUNIT()
{
}

public string TIMP017Bluetooth_ExpUNIT_UNIT_MODEL
{
get 
{
return _TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL;
}
set
{
            // A null string or one longer than 32 characters is ignored without error, keeping the
            // old value and raising no event.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpUNIT_UNIT_MODEL(valueTmp))
            {
			_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpUNIT_UNIT_MODEL");
}
}
}

public string TIMP017Bluetooth_ExpUNIT_UNIT_SN
{
get 
{
return _TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN;
}
set
{
            // Same rule as the model: null or more than 32 characters leaves the serial number
            // unchanged.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpUNIT_UNIT_SN(valueTmp))
            {
			_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpUNIT_UNIT_SN");
}
}
}

public string TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER
{
get 
{
return _TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
}
set
{
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(valueTmp))
            {
			_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER");
}
}
}

public uint ID
{
get 
{
return _TIMP017Bluetooth_ExpUNIT.ID;
}
set
{
            var valueTmp = value;
			// Clamps instead of rejecting, so for example 0xFFFFFFFF is stored as 0xFFFFFF00, the
			// largest ID that IsValidID accepts.
			if (valueTmp > 0xFFFFFF00) 
			{
				valueTmp = 0xFFFFFF00;
			}

			if (valueTmp < 0)
			{
				valueTmp = 0;
			}

            if (IsValidID(valueTmp))
            {
			_TIMP017Bluetooth_ExpUNIT.ID = valueTmp;
                OnPropertyChanged("ID");
}
}
}

public string RmrLabel
{
get 
{
return _TIMP017Bluetooth_ExpUNIT.RmrLabel;
}
set
{
            var valueTmp = value;
            // Accepts up to 255 characters, unlike the 32-character limit of the three unit
            // fields.
            if (IsValidRmrLabel(valueTmp))
            {
			_TIMP017Bluetooth_ExpUNIT.RmrLabel = valueTmp;
                OnPropertyChanged("RmrLabel");
}
}
}
/// <summary>
/// ParameterNumber matches the numbered table above, MaxParameterSize is both the validator limit
/// and the fixed payload width, and PropertyID is a fixed identifier per field.
/// </summary>
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_MODEL_ParameterNumber
{
	get { return 1;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize
{
	get { return 32;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_MODEL_PropertyID
{
	get { return 2953;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_SN_ParameterNumber
{
	get { return 2;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize
{
	get { return 32;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_SN_PropertyID
{
	get { return 2954;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
{
	get { return 3;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
{
	get { return 32;}
}
public static uint TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
{
	get { return 2955;}
}
/// <summary>
/// ID and RmrLabel report parameter number and size 0, so they add nothing to the payload length
/// and are not written into the command payload.
/// </summary>
public static uint ID_ParameterNumber
{
	get { return 0;}
}
public static uint ID_MaxParameterSize
{
	get { return 0;}
}
public static uint ID_PropertyID
{
	get { return 4969;}
}
public static uint RmrLabel_ParameterNumber
{
	get { return 0;}
}
public static uint RmrLabel_MaxParameterSize
{
	get { return 0;}
}
public static uint RmrLabel_PropertyID
{
	get { return 65538;}
}

		 /// <summary>
		 /// Goes through the setters, so each reset value is validated and raises PropertyChanged
		 /// for current subscribers.
		 /// </summary>
		 public virtual void SetDefaultValues()
		 {
TIMP017Bluetooth_ExpUNIT_UNIT_MODEL = "";
TIMP017Bluetooth_ExpUNIT_UNIT_SN = "";
TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = "";
ID = 0;
RmrLabel = "";

		 }

		 /// <summary>
		 /// Copies through the public getters and setters, so values are validated again and
		 /// notifications fire; a null source throws NullReferenceException.
		 /// </summary>
		 public void SetValues(CTIMP017Bluetooth_ExpUNIT timp017bluetooth_expunit)
		{
TIMP017Bluetooth_ExpUNIT_UNIT_MODEL = timp017bluetooth_expunit.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL;
TIMP017Bluetooth_ExpUNIT_UNIT_SN = timp017bluetooth_expunit.TIMP017Bluetooth_ExpUNIT_UNIT_SN;
TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = timp017bluetooth_expunit.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
ID = timp017bluetooth_expunit.ID;
RmrLabel = timp017bluetooth_expunit.RmrLabel;
		}

		 /// <summary>
		 /// Compares the stored struct fields directly; strings compare by value, and because of
		 /// the is check an instance of a derived class can equal a base instance.
		 /// </summary>
		 public override bool Equals(Object other)     
		{
			return (other is CTIMP017Bluetooth_ExpUNIT) && 
(this._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL == ((CTIMP017Bluetooth_ExpUNIT)other)._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL) && 
(this._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN == ((CTIMP017Bluetooth_ExpUNIT)other)._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN) && 
(this._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP017Bluetooth_ExpUNIT)other)._TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER) && 
(this._TIMP017Bluetooth_ExpUNIT.ID == ((CTIMP017Bluetooth_ExpUNIT)other)._TIMP017Bluetooth_ExpUNIT.ID) && 
(this._TIMP017Bluetooth_ExpUNIT.RmrLabel == ((CTIMP017Bluetooth_ExpUNIT)other)._TIMP017Bluetooth_ExpUNIT.RmrLabel);
		}

		 /// <summary>
		 /// Hashes only ID, which stays consistent with Equals because objects that compare equal
		 /// have the same ID.
		 /// </summary>
		 public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		 /// <summary>
		 /// Runs each field validator on the stored values, stopping at the first one that fails.
		 /// </summary>
		 public virtual bool IsValid()
		 {
return IsValidTIMP017Bluetooth_ExpUNIT_UNIT_MODEL(_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_MODEL) &&
IsValidTIMP017Bluetooth_ExpUNIT_UNIT_SN(_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_SN) &&
IsValidTIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(_TIMP017Bluetooth_ExpUNIT.TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER) &&
IsValidID(_TIMP017Bluetooth_ExpUNIT.ID) &&
IsValidRmrLabel(_TIMP017Bluetooth_ExpUNIT.RmrLabel);
		 }

		 public virtual void GetEPAConfigString(ref string configString)
		{
			// Prefixes block number 2 and the ID, for example ID 7 gives "2,7,", and passes that
			// to the overridable two-argument overload.
			string configBeginning = String.Format("{0},{1},", (ushort)2, ID);
			GetEPAConfigString( configBeginning, ref configString);
		}

		 public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		}

		 public virtual void GetEPAGroupConfigString(ref string configString)
		 {
// Overwrites configString with the same prefix but no trailing comma, for example "2,7".
configString = String.Format("{0},{1}", (ushort)2, ID);
		 }

		 public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string prefixComplete = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if ( subBlockNumber == 2) 
{
switch (parameterNumber)
{
case 1 :
break;
case 2 :
break;
case 3 :
break;
}
}
		}

		 public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the declared widths, 32 + 32 + 32 + 0 = 96, and returns the decimal string
			// "96".
			UInt32 payloadLengthNum = TIMP017Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize +
TIMP017Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize +
TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize +
ID_MaxParameterSize;
			payloadLength = String.Format("{0}", payloadLengthNum);
		}

		 public virtual void GetEPACommandPayload(ref string payload)
		{
// Appends to whatever payload already holds; each field is padded with '\0' to 32 characters, so
// "AB" becomes AB followed by 30 nulls, and since validation caps each field at 32, every field
// adds exactly 32.
payload += String.Format("{0}", TIMP017Bluetooth_ExpUNIT_UNIT_MODEL).PadRight((int)TIMP017Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize, '\0');
payload += String.Format("{0}", TIMP017Bluetooth_ExpUNIT_UNIT_SN).PadRight((int)TIMP017Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize, '\0');
payload += String.Format("{0}", TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER).PadRight((int)TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}

		 public virtual void SetEPACommandPayload(string payload)
		{
			// Reads three 32-character slices starting at index 0, so the payload needs at least
			// 96 characters or Substring throws ArgumentOutOfRangeException; Trim('\0') strips
			// padding from both ends, and each slice then fits the 32-character validator.
			int index = 0;

TIMP017Bluetooth_ExpUNIT_UNIT_MODEL = payload.Substring(index, 32).Trim('\0');
			index += 32;
TIMP017Bluetooth_ExpUNIT_UNIT_SN = payload.Substring(index, 32).Trim('\0');
			index += 32;
TIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(index, 32).Trim('\0');
			index += 32;
		}
		 protected bool IsValidTIMP017Bluetooth_ExpUNIT_UNIT_MODEL(string timp017bluetooth_expunit_unit_model)
		 {
			var condition = true;
			// Rejects null and strings over 32 characters; an empty string is valid, which is how
			// SetDefaultValues clears the field.
			if ((timp017bluetooth_expunit_unit_model == null) ||
				(timp017bluetooth_expunit_unit_model.Length < 0) ||
				(timp017bluetooth_expunit_unit_model.Length > 32))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidTIMP017Bluetooth_ExpUNIT_UNIT_SN(string timp017bluetooth_expunit_unit_sn)
		 {
			var condition = true;
			if ((timp017bluetooth_expunit_unit_sn == null) ||
				(timp017bluetooth_expunit_unit_sn.Length < 0) ||
				(timp017bluetooth_expunit_unit_sn.Length > 32))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidTIMP017Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(string timp017bluetooth_expunit_unit_pcb_number)
		 {
			var condition = true;
			if ((timp017bluetooth_expunit_unit_pcb_number == null) ||
				(timp017bluetooth_expunit_unit_pcb_number.Length < 0) ||
				(timp017bluetooth_expunit_unit_pcb_number.Length > 32))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidID(uint id)
		 {
			var condition = true;

			// Accepts any ID from 0 to 0xFFFFFF00 inclusive.
			if (( id < 0) || (id > 0xFFFFFF00))
			{
				condition = false;
			}
			else
			if ((id % 1 != 0) && (id != 0xFFFFFF00))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidRmrLabel(string rmrlabel)
		 {
			var condition = true;
			// Null is rejected, empty is allowed, and the limit is 255 characters.
			if ((rmrlabel == null) ||
				(rmrlabel.Length < 0) ||
				(rmrlabel.Length > 255))
			{
				condition = false;
			}
			return condition;
		 }
		/// <summary>
		/// Starts true and is read only by OnPropertyChanged, where false would suppress every
		/// notification.
		/// </summary>
		private bool _SendNotification = true;
public virtual event PropertyChangedEventHandler PropertyChanged;
protected virtual void OnPropertyChanged(string name)
{
// Copies the delegate to a local first, so an unsubscribe between the null check and the call
// cannot leave the call on null.
var handler = PropertyChanged;
            if (handler != null && (_SendNotification))
{
                handler(this, new PropertyChangedEventArgs(name));
}
}

	}

}
