/*
 * Holds an ALC_ENABLE setting with an ID and a label, keeps each value in range, and renders the
 * setting as the comma-separated strings the EPA methods produce. The values live in one private
 * packed struct, and every public setter clamps or validates, writes the struct and calls
 * OnPropertyChanged. Both constructors apply defaults through those setters, and the copy
 * constructor then copies through them as well. The config and macro strings pair the setting with
 * the number 8 and parameter 1, and C1Packet encodes and decodes it for the command payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml.Linq;
namespace ZenteZo {
public class CTIMP017Telco_RxALC: INotifyPropertyChanged 
{
	#region TimpDataStructureDefinitions
	/// <summary>
	/// Sequential layout with Pack = 1 keeps the fields in declared order with no padding.
	/// </summary>
	[StructLayout (LayoutKind.Sequential, Pack = 1, CharSet=CharSet.Auto)]
    private struct STIMP017Telco_RxALC
	{
		public Byte  TIMP017Telco_RxALC_ALC_ENABLE;
		public UInt32  ID;
		public String RmrLabel;
	};
	#endregion
	

	#region AttributeDefinition
	private STIMP017Telco_RxALC _TIMP017Telco_RxALC;
	
	protected List<XElement> _UnknownNodes = new List<XElement>();
	protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
	
	private Boolean _SendNotification = true;
	#endregion

		public CTIMP017Telco_RxALC ()
		{
			// Gives the label a non-null start value. SetDefaultValues then sets all three fields
			// through the setters, each of which raises PropertyChanged.
			_TIMP017Telco_RxALC.RmrLabel = String.Empty;
			this.SetDefaultValues ();
		}

		public CTIMP017Telco_RxALC ( CTIMP017Telco_RxALC timp017telco_rxalc):this ()
        	{
			this.SetValues (timp017telco_rxalc);
		}
        
		~CTIMP017Telco_RxALC ()
		{
		}
		
		public Byte TIMP017Telco_RxALC_ALC_ENABLE
		{ 
			get 
			{ 
				return _TIMP017Telco_RxALC.TIMP017Telco_RxALC_ALC_ENABLE;
			} 
			set 
			{
				// Values above 2 are clamped, so 200 is stored as 2. A notification is raised even
				// when the stored value does not change.
				Byte tempTIMP017Telco_RxALC_ALC_ENABLE = value;
				if (tempTIMP017Telco_RxALC_ALC_ENABLE > 2) 
				{
					tempTIMP017Telco_RxALC_ALC_ENABLE = 2;
				}
				if (tempTIMP017Telco_RxALC_ALC_ENABLE < 0) 
				{
					tempTIMP017Telco_RxALC_ALC_ENABLE = 0;
				}
				if (IsValidTIMP017Telco_RxALC_ALC_ENABLE (tempTIMP017Telco_RxALC_ALC_ENABLE)) 
				{
					_TIMP017Telco_RxALC.TIMP017Telco_RxALC_ALC_ENABLE = tempTIMP017Telco_RxALC_ALC_ENABLE;
					OnPropertyChanged ("TIMP017Telco_RxALC_ALC_ENABLE");
				}
			}
		}
		
		public UInt32 ID
		{ 
			get 
			{ 
				return _TIMP017Telco_RxALC.ID;
			} 
			set 
			{
				UInt32 tempID = value;
				// Values above 4294967040 are clamped to it, so 4294967295 is stored as
				// 4294967040.
				if (tempID > 4294967040) 
				{
					tempID = 4294967040;
				}
				if (tempID < 0) 
				{
					tempID = 0;
				}
				if (IsValidID (tempID)) 
				{
					_TIMP017Telco_RxALC.ID = tempID;
					OnPropertyChanged ("ID");
				}
			}
		}
		
		public String RmrLabel
		{ 
			get 
			{ 
				return _TIMP017Telco_RxALC.RmrLabel;
			} 
			set 
			{
				String tempRmrLabel = value;
				// The label is not clamped. A null value or one longer than 255 characters is
				// silently dropped, which keeps the old label and raises no notification.
				if (IsValidRmrLabel (tempRmrLabel)) 
				{
					_TIMP017Telco_RxALC.RmrLabel = tempRmrLabel;
					OnPropertyChanged ("RmrLabel");
				}
			}
		}
		
		/// <summary>
		/// Parameter 1 and size 3 match the numbers used by the config string, the macro check and
		/// the payload methods.
		/// </summary>
		public static UInt32 TIMP017Telco_RxALC_ALC_ENABLE_ParameterNumber 
		{ 
			get 
			{
				return 1;
			}
		}
	
		public static UInt32 TIMP017Telco_RxALC_ALC_ENABLE_MaxParameterSize 
		{ 
			get 
			{
				return 3;
			}
		}

		public static UInt32 TIMP017Telco_RxALC_ALC_ENABLE_PropertyID
		{ 
			get 
			{
				return 282;
			}
		}
	
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
		/// length or the payload.
		/// </summary>
		public static UInt32 ID_ParameterNumber 
		{ 
			get 
			{
				return 0;
			}
		}
	
		public static UInt32 ID_MaxParameterSize 
		{ 
			get 
			{
				return 0;
			}
		}

		public static UInt32 ID_PropertyID
		{ 
			get 
			{
				return 3413;
			}
		}
	
		public static UInt32 RmrLabel_ParameterNumber 
		{ 
			get 
			{
				return 0;
			}
		}
	
		public static UInt32 RmrLabel_MaxParameterSize 
		{ 
			get 
			{
				return 0;
			}
		}

		public static UInt32 RmrLabel_PropertyID
		{ 
			get 
			{
				return 65538;
			}
		}
	
		public virtual void SetDefaultValues ()
		{
			TIMP017Telco_RxALC_ALC_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		public void SetValues (CTIMP017Telco_RxALC timp017telco_rxalc)
		{
			this.TIMP017Telco_RxALC_ALC_ENABLE = timp017telco_rxalc.TIMP017Telco_RxALC_ALC_ENABLE;
			this.ID = timp017telco_rxalc.ID;
			this.RmrLabel = timp017telco_rxalc.RmrLabel;
		}

		public override Boolean Equals ( Object other)
		{
			return (other is CTIMP017Telco_RxALC)
				&& (this._TIMP017Telco_RxALC.TIMP017Telco_RxALC_ALC_ENABLE == ((CTIMP017Telco_RxALC)other)._TIMP017Telco_RxALC.TIMP017Telco_RxALC_ALC_ENABLE)
			&& (this._TIMP017Telco_RxALC.ID == ((CTIMP017Telco_RxALC)other)._TIMP017Telco_RxALC.ID)
			&& (this._TIMP017Telco_RxALC.RmrLabel == ((CTIMP017Telco_RxALC)other)._TIMP017Telco_RxALC.RmrLabel);
		}
        
		/// <summary>
		/// Hashes on ID alone. This stays consistent with Equals, because equal objects always
		/// share an ID.
		/// </summary>
		public override int GetHashCode ()
		{
			return ID.GetHashCode ();
		}
        
		public virtual Boolean IsValid ()
		{
			return IsValidTIMP017Telco_RxALC_ALC_ENABLE (_TIMP017Telco_RxALC.TIMP017Telco_RxALC_ALC_ENABLE)
				&& IsValidID (_TIMP017Telco_RxALC.ID)
				&& IsValidRmrLabel (_TIMP017Telco_RxALC.RmrLabel);
		}

		/// <summary>
		/// With ID 5 and the setting at 1, this appends "8,5,8,1,1" followed by CRLF.
		/// </summary>
		public virtual void GetEPAConfigString (ref String configString)
		{
			String configBeginning = String.Format ("{0},{1},", 8, this.ID);
			GetEPAConfigString (configBeginning, ref configString);
		}

		/// <summary>
		/// Appends rather than replaces, so several lines can collect in one string.
		/// </summary>
		public virtual void GetEPAConfigString (String configBeginning, ref String configString)
		{
			configString += String.Format ("{0}{1},{2},{3}" + "\r\n", configBeginning, 8, 1, TIMP017Telco_RxALC_ALC_ENABLE);
		}

		/// <summary>
		/// Overwrites configString, giving for example "8,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString (ref String configString)
		{
			configString = String.Format ("{0},{1}", 8, this.ID);
		}

		/// <summary>
		/// The result is empty unless subBlockNumber is 8 and parameterNumber is 1. In that case
		/// prefix "M" with the setting at 2 gives "M,2".
		/// </summary>
		public virtual void GetEPAMacroString (String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			macrostring = String.Empty;
			String macroBeginning = String.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 8 && parameterNumber == 1)
			{
				macrostring = String.Format ("{0},{1}", prefix, TIMP017Telco_RxALC_ALC_ENABLE);
			}
		}

		/// <summary>
		/// Adds the two maximum sizes, 3 + 0, so the result is always "3".
		/// </summary>
		public virtual void GetEPAPayloadLength (ref String payloadLength)
        	{
            		UInt32 length= 
				TIMP017Telco_RxALC_ALC_ENABLE_MaxParameterSize
			+ 	ID_MaxParameterSize;
            		payloadLength = String.Format ("{0}", length);
        	}

		/// <summary>
		/// Appends to any existing payload. C1Packet receives the value, the maximum size 3, and
		/// the value's digit count, which is 1 for 0 through 2.
		/// </summary>
		public virtual void GetEPACommandPayload (ref String payload)
		{
            		// Encode active elements
			payload = payload + C1Packet.ConvertNumberToString ((decimal)TIMP017Telco_RxALC_ALC_ENABLE, TIMP017Telco_RxALC_ALC_ENABLE_MaxParameterSize, TIMP017Telco_RxALC_ALC_ENABLE.ToString ().Length);
		}

		/// <summary>
		/// Decodes from index 0 and stores the result through the setter, so a decoded 7 becomes 2.
		/// Convert.ToByte throws on numbers outside the byte range.
		/// </summary>
		public virtual void SetEPACommandPayload (String payload)
		{
			int index = 0;
            		// Active Elements
			TIMP017Telco_RxALC_ALC_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber (payload, ref index,TIMP017Telco_RxALC_ALC_ENABLE_MaxParameterSize));
		}

		protected Boolean IsValidTIMP017Telco_RxALC_ALC_ENABLE (Byte timp017telco_rxalc_alc_enable)
		{
			Boolean isValid = true;
    			if (timp017telco_rxalc_alc_enable < 0
      				|| timp017telco_rxalc_alc_enable > 2)
    			{
    				isValid = false;
    			}
    			else if (timp017telco_rxalc_alc_enable % 1 != 0
             			&& timp017telco_rxalc_alc_enable != 2)
    			{
    				isValid = false;
    			}
			return isValid;
		}

		protected Boolean IsValidID (UInt32 id)
		{
			Boolean isValid = true;
    			if (id < 0
      				|| id > 4294967040)
    			{
    				isValid = false;
    			}
    			else if (id % 1 != 0
             			&& id != 4294967040)
    			{
    				isValid = false;
    			}
			return isValid;
		}

		/// <summary>
		/// An empty label is valid. Only null or a label over 255 characters fails.
		/// </summary>
		protected Boolean IsValidRmrLabel (String rmrlabel)
		{
			Boolean isValid = true;
    			if (rmrlabel == null
      				|| rmrlabel.Length < 0
      				|| rmrlabel.Length > 255)
    			{
    				isValid = false;
    			}
			return isValid;
		}
	#region INotifyPropertyChanged Members

	public virtual event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Call this to fire a <see cref="PropertyChanged"/> event
	///</summary>
	protected virtual void OnPropertyChanged(string name)
	{
        // Fires only when a handler is attached and _SendNotification is true.
        if (PropertyChanged != null && _SendNotification)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
	}

	#endregion
}
}
