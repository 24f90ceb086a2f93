/*
 * Holds four version strings (the MDO, base and two serial-port application entries listed in the
 * table below) with an ID and an RmrLabel in one private sequential struct, exposed through
 * properties that validate each value and raise PropertyChanged. A setter drops an invalid value
 * silently. The constructors, SetDefaultValues, SetValues and SetEPACommandPayload all reuse these
 * setters. For transport the four strings form a fixed payload of four null-padded 128-character
 * slots in MDO, BASE, APP1, APP2 order, written by GetEPACommandPayload and parsed by
 * SetEPACommandPayload. The ID is not part of that payload; it appears in the comma-separated
 * config strings, which use block number 4.
 */
namespace EvveTor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Linq;


	public class CTIMP017Bluetooth_ExpVERSION : INotifyPropertyChanged
	{
		 
		     /// <summary>
		     /// Backing storage for every property; its string fields are null until the
		     /// constructor assigns them.
		     /// </summary>
		     [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
			 private struct STIMP017Bluetooth_ExpVERSION
			 {
public string TIMP017Bluetooth_ExpVERSION_VERSION_MDO;
public string TIMP017Bluetooth_ExpVERSION_VERSION_BASE;
public string TIMP017Bluetooth_ExpVERSION_VERSION_APP1;
public string TIMP017Bluetooth_ExpVERSION_VERSION_APP2;
public uint    ID;
public string RmrLabel;
			 }
			 private STIMP017Bluetooth_ExpVERSION _TIMP017Bluetooth_ExpVERSION;
			 /// <summary>
			 /// Protected, initially empty collections of XML elements and attributes, reachable
			 /// from derived classes.
			 /// </summary>
			 protected List<XElement> _UnknownNodes           = new List<XElement>();
			 protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
			 
			 /**
			  * Value         Description  
			  * 1             TIMP017Bluetooth_ExpVERSION.VERSION_MDO_PARAMETER - MDO version number 
			  * 2             TIMP017Bluetooth_ExpVERSION.VERSION_BASE_PARAMETER - Neptune base version number 
			  * 3             TIMP017Bluetooth_ExpVERSION.VERSION_APP1_PARAMETER - Application on primary serial port version number 
			  * 4             TIMP017Bluetooth_ExpVERSION.VERSION_APP2_PARAMETER - Application on secondary serial port version number 
			  */
			 
public CTIMP017Bluetooth_ExpVERSION()
{
// Assigns empty strings before SetDefaultValues runs, so the fields are non-null even if an
// override of that virtual method leaves one out; such an override runs before any derived
// constructor body.
_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO = string.Empty;
_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE = string.Empty;
_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1 = string.Empty;
_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2 = string.Empty;
_TIMP017Bluetooth_ExpVERSION.RmrLabel = string.Empty;
			   SetDefaultValues();
}

/// <summary>
/// this() first resets everything to defaults, then SetValues copies the source through the
/// validating setters; passing null throws NullReferenceException.
/// </summary>
public CTIMP017Bluetooth_ExpVERSION(CTIMP017Bluetooth_ExpVERSION timp017bluetooth_expversion)
: this()
{
			   SetValues(timp017bluetooth_expversion);
			}
			 ~CTIMP017Bluetooth_ExpVERSION()
{
}

public string TIMP017Bluetooth_ExpVERSION_VERSION_MDO
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO;
}
set
{
            // A null value or one longer than 128 characters is dropped without error, and no
            // PropertyChanged event is raised.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpVERSION_VERSION_MDO(valueTmp))
            {
			_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpVERSION_VERSION_MDO");
}
}
}

public string TIMP017Bluetooth_ExpVERSION_VERSION_BASE
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE;
}
set
{
            // Same 128-character, non-null rule as the MDO version; an invalid value leaves the
            // base version unchanged.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpVERSION_VERSION_BASE(valueTmp))
            {
			_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpVERSION_VERSION_BASE");
}
}
}

public string TIMP017Bluetooth_ExpVERSION_VERSION_APP1
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1;
}
set
{
            // Same rule again: null or more than 128 characters keeps the previous APP1 value.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP1(valueTmp))
            {
			_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1 = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpVERSION_VERSION_APP1");
}
}
}

public string TIMP017Bluetooth_ExpVERSION_VERSION_APP2
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2;
}
set
{
            // Same rule for APP2; only accepted values reach the struct and trigger a
            // notification.
            var valueTmp = value;
            if (IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP2(valueTmp))
            {
			_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2 = valueTmp;
                OnPropertyChanged("TIMP017Bluetooth_ExpVERSION_VERSION_APP2");
}
}
}

public uint ID
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.ID;
}
set
{
            var valueTmp = value;
			// Clamps instead of rejecting, so for example 0xFFFFFFFF is stored as 0xFFFFFF00, the
			// upper bound of IsValidID.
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
			_TIMP017Bluetooth_ExpVERSION.ID = valueTmp;
                OnPropertyChanged("ID");
}
}
}

public string RmrLabel
{
get 
{
return _TIMP017Bluetooth_ExpVERSION.RmrLabel;
}
set
{
            var valueTmp = value;
            // Accepts up to 255 characters, twice the 128 allowed for each version string, minus
            // one.
            if (IsValidRmrLabel(valueTmp))
            {
			_TIMP017Bluetooth_ExpVERSION.RmrLabel = valueTmp;
                OnPropertyChanged("RmrLabel");
}
}
}
/// <summary>
/// Each version field has its table number as ParameterNumber, a 128-character MaxParameterSize
/// that serves as both validator limit and payload slot width, and a fixed PropertyID.
/// </summary>
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_MDO_ParameterNumber
{
	get { return 1;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize
{
	get { return 128;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_MDO_PropertyID
{
	get { return 2959;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_BASE_ParameterNumber
{
	get { return 2;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize
{
	get { return 128;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_BASE_PropertyID
{
	get { return 2960;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP1_ParameterNumber
{
	get { return 3;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize
{
	get { return 128;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP1_PropertyID
{
	get { return 2961;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP2_ParameterNumber
{
	get { return 4;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize
{
	get { return 128;}
}
public static uint TIMP017Bluetooth_ExpVERSION_VERSION_APP2_PropertyID
{
	get { return 2962;}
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
		 /// Uses the setters, so the empty strings and zero ID pass validation and notify any
		 /// subscribers.
		 /// </summary>
		 public virtual void SetDefaultValues()
		 {
TIMP017Bluetooth_ExpVERSION_VERSION_MDO = "";
TIMP017Bluetooth_ExpVERSION_VERSION_BASE = "";
TIMP017Bluetooth_ExpVERSION_VERSION_APP1 = "";
TIMP017Bluetooth_ExpVERSION_VERSION_APP2 = "";
ID = 0;
RmrLabel = "";

		 }

		 /// <summary>
		 /// Copies field by field through the public properties, revalidating each value and
		 /// raising PropertyChanged; a null source throws NullReferenceException.
		 /// </summary>
		 public void SetValues(CTIMP017Bluetooth_ExpVERSION timp017bluetooth_expversion)
		{
TIMP017Bluetooth_ExpVERSION_VERSION_MDO = timp017bluetooth_expversion.TIMP017Bluetooth_ExpVERSION_VERSION_MDO;
TIMP017Bluetooth_ExpVERSION_VERSION_BASE = timp017bluetooth_expversion.TIMP017Bluetooth_ExpVERSION_VERSION_BASE;
TIMP017Bluetooth_ExpVERSION_VERSION_APP1 = timp017bluetooth_expversion.TIMP017Bluetooth_ExpVERSION_VERSION_APP1;
TIMP017Bluetooth_ExpVERSION_VERSION_APP2 = timp017bluetooth_expversion.TIMP017Bluetooth_ExpVERSION_VERSION_APP2;
ID = timp017bluetooth_expversion.ID;
RmrLabel = timp017bluetooth_expversion.RmrLabel;
		}

		 /// <summary>
		 /// Compares the six struct fields directly, strings by value; the is check lets an
		 /// instance of a derived class equal a base instance.
		 /// </summary>
		 public override bool Equals(Object other)     
		{
			return (other is CTIMP017Bluetooth_ExpVERSION) && 
(this._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO) && 
(this._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE) && 
(this._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1 == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1) && 
(this._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2 == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2) && 
(this._TIMP017Bluetooth_ExpVERSION.ID == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.ID) && 
(this._TIMP017Bluetooth_ExpVERSION.RmrLabel == ((CTIMP017Bluetooth_ExpVERSION)other)._TIMP017Bluetooth_ExpVERSION.RmrLabel);
		}

		 /// <summary>
		 /// Hashes only ID, consistent with Equals because any two equal objects share the same ID.
		 /// </summary>
		 public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		 /// <summary>
		 /// Applies each field validator to the stored values and returns false at the first one
		 /// that fails.
		 /// </summary>
		 public virtual bool IsValid()
		 {
return IsValidTIMP017Bluetooth_ExpVERSION_VERSION_MDO(_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_MDO) &&
IsValidTIMP017Bluetooth_ExpVERSION_VERSION_BASE(_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_BASE) &&
IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP1(_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP1) &&
IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP2(_TIMP017Bluetooth_ExpVERSION.TIMP017Bluetooth_ExpVERSION_VERSION_APP2) &&
IsValidID(_TIMP017Bluetooth_ExpVERSION.ID) &&
IsValidRmrLabel(_TIMP017Bluetooth_ExpVERSION.RmrLabel);
		 }

		 public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds block number 4 and the ID as a prefix, for example ID 12 gives "4,12,", and
			// hands it to the overridable two-argument overload.
			string configBeginning = String.Format("{0},{1},", (ushort)4, ID);
			GetEPAConfigString( configBeginning, ref configString);
		}

		 public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		}

		 public virtual void GetEPAGroupConfigString(ref string configString)
		 {
// Overwrites configString with block number and ID and no trailing comma, for example "4,12".
configString = String.Format("{0},{1}", (ushort)4, ID);
		 }

		 public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string prefixComplete = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if ( subBlockNumber == 4) 
{
switch (parameterNumber)
{
case 1 :
break;
case 2 :
break;
case 3 :
break;
case 4 :
break;
}
}
		}

		 public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the declared widths, 128 + 128 + 128 + 128 + 0 = 512, and returns the decimal
			// string "512".
			UInt32 payloadLengthNum = TIMP017Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize +
TIMP017Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize +
TIMP017Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize +
TIMP017Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize +
ID_MaxParameterSize;
			payloadLength = String.Format("{0}", payloadLengthNum);
		}

		 public virtual void GetEPACommandPayload(ref string payload)
		{
payload += String.Format("{0}", TIMP017Bluetooth_ExpVERSION_VERSION_MDO).PadRight((int)TIMP017Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
payload += String.Format("{0}", TIMP017Bluetooth_ExpVERSION_VERSION_BASE).PadRight((int)TIMP017Bluetooth_ExpVERSION_VERSION_BASE_MaxParameterSize, '\0');
payload += String.Format("{0}", TIMP017Bluetooth_ExpVERSION_VERSION_APP1).PadRight((int)TIMP017Bluetooth_ExpVERSION_VERSION_APP1_MaxParameterSize, '\0');
payload += String.Format("{0}", TIMP017Bluetooth_ExpVERSION_VERSION_APP2).PadRight((int)TIMP017Bluetooth_ExpVERSION_VERSION_APP2_MaxParameterSize, '\0');
		}

		 public virtual void SetEPACommandPayload(string payload)
		{
			// Reads four 128-character slices from index 0 in the same order they are written, so
			// the payload must hold at least 512 characters or Substring throws
			// ArgumentOutOfRangeException; Trim('\0') strips padding from both ends of each slice.
			int index = 0;

TIMP017Bluetooth_ExpVERSION_VERSION_MDO = payload.Substring(index, 128).Trim('\0');
			index += 128;
TIMP017Bluetooth_ExpVERSION_VERSION_BASE = payload.Substring(index, 128).Trim('\0');
			index += 128;
TIMP017Bluetooth_ExpVERSION_VERSION_APP1 = payload.Substring(index, 128).Trim('\0');
			index += 128;
TIMP017Bluetooth_ExpVERSION_VERSION_APP2 = payload.Substring(index, 128).Trim('\0');
			index += 128;
		}
		 protected bool IsValidTIMP017Bluetooth_ExpVERSION_VERSION_MDO(string timp017bluetooth_expversion_version_mdo)
		 {
			var condition = true;
			// Rejects null and anything over 128 characters; an empty string is valid, which is
			// how SetDefaultValues clears the field.
			if ((timp017bluetooth_expversion_version_mdo == null) ||
				(timp017bluetooth_expversion_version_mdo.Length < 0) ||
				(timp017bluetooth_expversion_version_mdo.Length > 128))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidTIMP017Bluetooth_ExpVERSION_VERSION_BASE(string timp017bluetooth_expversion_version_base)
		 {
			var condition = true;
			if ((timp017bluetooth_expversion_version_base == null) ||
				(timp017bluetooth_expversion_version_base.Length < 0) ||
				(timp017bluetooth_expversion_version_base.Length > 128))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP1(string timp017bluetooth_expversion_version_app1)
		 {
			var condition = true;
			if ((timp017bluetooth_expversion_version_app1 == null) ||
				(timp017bluetooth_expversion_version_app1.Length < 0) ||
				(timp017bluetooth_expversion_version_app1.Length > 128))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidTIMP017Bluetooth_ExpVERSION_VERSION_APP2(string timp017bluetooth_expversion_version_app2)
		 {
			var condition = true;
			if ((timp017bluetooth_expversion_version_app2 == null) ||
				(timp017bluetooth_expversion_version_app2.Length < 0) ||
				(timp017bluetooth_expversion_version_app2.Length > 128))
			{
				condition = false;
			}
			return condition;
		 }
		 protected bool IsValidID(uint id)
		 {
			var condition = true;

			// Accepts any ID from 0 to 0xFFFFFF00 inclusive, matching the clamp in the ID setter.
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
		/// Starts true and is read only by OnPropertyChanged; false would suppress every
		/// notification.
		/// </summary>
		private bool _SendNotification = true;
public virtual event PropertyChangedEventHandler PropertyChanged;
protected virtual void OnPropertyChanged(string name)
{
// Takes a local copy of the delegate, so a subscriber removed between the null check and the call
// cannot cause a call on null.
var handler = PropertyChanged;
            if (handler != null && (_SendNotification))
{
                handler(this, new PropertyChangedEventArgs(name));
}
}

	}

}
