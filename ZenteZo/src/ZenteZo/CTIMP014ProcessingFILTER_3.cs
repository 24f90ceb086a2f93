/*
 * Holds the seven settings of one filter stage, plus an ID and a label, and converts them to and
 * from the text forms used in exchanges with a device. Values live in one private struct and reach
 * it only through the property setters. The setters clamp numeric inputs, silently reject strings
 * that are null or too long, and raise PropertyChanged after each successful store. The constants
 * give each filter field a parameter number, which sets the order of config lines and macro cases,
 * and a field width, which fixes the layout that GetEPACommandPayload writes and
 * SetEPACommandPayload reads back. Construction fills defaults through the same setters, and the
 * copy constructor then copies another instance's values over them.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
 
namespace ZenteZo
{
	/// <summary>
	/// One filter stage. Values live in a private struct, setters validate or clamp them, and the
	/// EPA methods turn them into config lines, macro strings and fixed-width payloads.
	/// </summary>
	public class CTIMP014ProcessingFILTER_3 : System.ComponentModel.INotifyPropertyChanged
	{
#region private
		// local struct to hold property data
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP014ProcessingFILTER_3
		{
			public byte TIMP014ProcessingFILTER_3_FILTER_3_TYPE;
			public string TIMP014ProcessingFILTER_3_FILTER_3_FCY;
			public string TIMP014ProcessingFILTER_3_FILTER_3_GAIN;
			public string TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;
			public string TIMP014ProcessingFILTER_3_FILTER_3_SFT;
			public string TIMP014ProcessingFILTER_3_FILTER_3_BW;
			public byte TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;
			public uint ID;
			public string RmrLabel;
		}
		
		/// <summary>
		/// The single backing store for every property; Equals and IsValid read it directly rather
		/// than through the getters.
		/// </summary>
		private STIMP014ProcessingFILTER_3 _TIMP014ProcessingFILTER_3;
#endregion
#region CTIMP014ProcessingFILTER_3
		// constructor
		public CTIMP014ProcessingFILTER_3()
		{
			// Strings start as Empty instead of the struct's default null, so these fields are
			// non-null even if an override of the virtual SetDefaultValues leaves some of them
			// unset.
			_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY = string.Empty;
			_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN = string.Empty;
			_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = string.Empty;
			_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT = string.Empty;
			_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW = string.Empty;
			_TIMP014ProcessingFILTER_3.RmrLabel = string.Empty;
			// Runs before any handler can subscribe, so the default assignments raise no
			// PropertyChanged events.
			SetDefaultValues();
		}
		
		public CTIMP014ProcessingFILTER_3(CTIMP014ProcessingFILTER_3 timp014processingfilter_3) : this ()
		{
			// Values pass through the public setters, so they are validated again. A null argument
			// throws NullReferenceException on the first read. The unknown node and attribute
			// lists are not copied.
			SetValues(timp014processingfilter_3);
		}
	
		// destructor
		~CTIMP014ProcessingFILTER_3()
		{
		}
		
		// properties
		public byte TIMP014ProcessingFILTER_3_FILTER_3_TYPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE;
			}
			
			set
			{
				byte safeValue = value;
				
				// Values above 11 are stored as 11 rather than rejected, so 200 becomes 11.
				// Because the validator accepts 0 through 11, every assignment stores a value and
				// calls OnPropertyChanged, even when the value is unchanged.
				if (safeValue > 11) 
				{
					safeValue = 11;
				}
				
				if (safeValue < 0) 
				{
					safeValue = 0;
				}
				
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_TYPE");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_3_FILTER_3_FCY
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY;
			}
			
			set
			{
				string safeValue = value;
				
				// A null or a string longer than 10 characters is dropped without an exception:
				// the old value stays and no event fires. An 11-character value, for instance,
				// leaves FCY unchanged.
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_FCY");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_3_FILTER_3_GAIN
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN;
			}
			
			set
			{
				string safeValue = value;
				
				// Same rule as FCY with a limit of 7 characters, which equals the GAIN payload
				// width.
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_GAIN");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_3_FILTER_3_SLOPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;
			}
			
			set
			{
				string safeValue = value;
				
				// Same rule with a limit of 7 characters, equal to the SLOPE payload width.
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_SLOPE");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_3_FILTER_3_SFT
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT;
			}
			
			set
			{
				string safeValue = value;
				
				// Same rule with a limit of 3 characters, equal to the SFT payload width.
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_SFT");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_3_FILTER_3_BW
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW;
			}
			
			set
			{
				string safeValue = value;
				
				// Same rule with a limit of 7 characters, equal to the BW payload width.
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_BW");
				}
			}
		}
		
		public byte TIMP014ProcessingFILTER_3_FILTER_3_ENABLE
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;
			}
			
			set
			{
				byte safeValue = value;
				
				// Anything above 2 is stored as 2, so an input of 5 becomes 2, and the store
				// always succeeds.
				if (safeValue > 2) 
				{
					safeValue = 2;
				}
				
				if (safeValue < 0) 
				{
					safeValue = 0;
				}
				
				if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = safeValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_ENABLE");
				}
			}
		}
		
		public uint ID
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.ID;
			}
			
			set
			{
				uint safeValue = value;
				
				// Caps at 4294967040, so 4294967295 is stored as 4294967040. Every uint at or
				// below the cap passes unchanged.
				if (safeValue > 4294967040) 
				{
					safeValue = 4294967040;
				}
				
				if (safeValue < 0) 
				{
					safeValue = 0;
				}
				
				if (IsValidID(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.ID = safeValue;
					OnPropertyChanged("ID");
				}
			}
		}
		
		public string RmrLabel
		{
			get
			{
				return _TIMP014ProcessingFILTER_3.RmrLabel;
			}
			
			set
			{
				string safeValue = value;
				
				// RmrLabel may hold up to 255 characters. No EPA method writes it, so this length
				// check is the only rule it meets.
				if (IsValidRmrLabel(safeValue) == true)
				{
					_TIMP014ProcessingFILTER_3.RmrLabel = safeValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
#endregion CTIMP014ProcessingFILTER_3
#region CTIMP014ProcessingFILTER_3Constants
		/// <summary>
		/// Parameter numbers 1 through 7 are the values that GetEPAConfigString writes as the third
		/// field of each line and that GetEPAMacroString switches on.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Field width in the command payload. The Get and Set payload methods and
		/// GetEPAPayloadLength all rely on these widths.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get
			{
				return 809;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_PropertyID
		{
			get
			{
				return 810;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get
			{
				return 811;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get
			{
				return 812;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_PropertyID
		{
			get
			{
				return 813;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_PropertyID
		{
			get
			{
				return 814;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get
			{
				return 815;
			}
		}
		
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0: neither is one of the numbered
		/// parameters, and neither adds to the payload length.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		
		public static uint ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		
		public static uint ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}
		
		public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		
		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		
		public static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
#endregion CTIMP014ProcessingFILTER_3Constants
		
#region private routines for processing data and notifications
		/// <summary>
		/// Created empty for each instance. SetValues does not copy them and Equals does not
		/// compare them, so two instances can be equal while these lists differ.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Starts true. While it is false, the setters still store values but OnPropertyChanged
		/// raises nothing.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// Each assignment goes through its setter, so defaults are validated and announced like
		/// any other value. An override changes what both constructors start from.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP014ProcessingFILTER_3_FILTER_3_TYPE = 0x00;
			TIMP014ProcessingFILTER_3_FILTER_3_FCY = "";
			TIMP014ProcessingFILTER_3_FILTER_3_GAIN = "";
			TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = "";
			TIMP014ProcessingFILTER_3_FILTER_3_SFT = "";
			TIMP014ProcessingFILTER_3_FILTER_3_BW = "";
			TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = 0x00;
			ID = 0x00;
			RmrLabel = "";
		}

		/// <summary>
		/// Copies field by field in declaration order, and each assignment raises its own event. A
		/// listener may therefore see a partly copied state between events.
		/// </summary>
		public void SetValues(CTIMP014ProcessingFILTER_3 timp014processingfilter_3)
		{
			TIMP014ProcessingFILTER_3_FILTER_3_TYPE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE;
			TIMP014ProcessingFILTER_3_FILTER_3_FCY = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY;
			TIMP014ProcessingFILTER_3_FILTER_3_GAIN = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN;
			TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;
			TIMP014ProcessingFILTER_3_FILTER_3_SFT = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT;
			TIMP014ProcessingFILTER_3_FILTER_3_BW = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_BW;
			TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;
			ID = timp014processingfilter_3.ID;
			RmrLabel = timp014processingfilter_3.RmrLabel;
		}
		
		public override bool Equals (object other)
		{
			bool equals = false;
			
			// The is test makes null, or an object of another type, return false. Strings compare
			// by value with ==, so two separate "1000" strings match.
			if (other is CTIMP014ProcessingFILTER_3)
			{
				// test for equals
				if ((_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW) &&
				(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE) &&
				(_TIMP014ProcessingFILTER_3.ID == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.ID) &&
				(_TIMP014ProcessingFILTER_3.RmrLabel == ((CTIMP014ProcessingFILTER_3)other)._TIMP014ProcessingFILTER_3.RmrLabel))
				{
					equals = true;
				}
			}
			
			return equals;	
		} // end of Equals
		                
		public override int GetHashCode ()
		{
			// Uses ID alone, which stays consistent with Equals because equal instances share an
			// ID. Instances with the same ID but different settings hash alike. Changing ID while
			// the object is a key in a hashed collection makes it impossible to find.
			return ID.GetHashCode();
		} // end of GetHashCode

		public virtual bool IsValid()
		{
			// Runs each validator over the stored values. The constructor stores empty strings and
			// every later write passes the same validators, so any instance of this class itself
			// reports true.
			bool isValid = ((IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW)) &&
			(IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE)) &&
			(IsValidID(_TIMP014ProcessingFILTER_3.ID)) &&
			(IsValidRmrLabel(_TIMP014ProcessingFILTER_3.RmrLabel)));
			return isValid;
			
		} // end of IsValid

		public virtual void GetEPAConfigString(ref string configString)
		{
			// The 6 here is the same sub-block number that GetEPAMacroString accepts and that
			// each config line repeats.
			String configBeginning = String.Format("{0},{1},", (ushort) 6, ID);
			// With ID 5 the prefix is "6,5,", and the overload below repeats it at the start of
			// every line.
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref string configString)
		{
			// Appends seven lines, one per filter field, each made of the prefix, 6, the parameter
			// number and the value, ending in CRLF. With prefix "6,5," and TYPE 3, the first line
			// is "6,5,6,1,3". An empty FCY gives "6,5,6,2,". A null configString acts as empty,
			// because string concatenation treats null that way.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 1, TIMP014ProcessingFILTER_3_FILTER_3_TYPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 2, TIMP014ProcessingFILTER_3_FILTER_3_FCY);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 3, TIMP014ProcessingFILTER_3_FILTER_3_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 4, TIMP014ProcessingFILTER_3_FILTER_3_SLOPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 5, TIMP014ProcessingFILTER_3_FILTER_3_SFT);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 6, TIMP014ProcessingFILTER_3_FILTER_3_BW);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) 6, (ushort) 7, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE);
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites rather than appends: ID 5 yields "6,5" with no line break.
			configString = String.Format("{0},{1}", (ushort) 6, ID);
		}

		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 6, or a parameter outside 1 to 7, returns
			// an empty string instead of the caller's old text. Example: prefix P, sub-block 6,
			// parameter 2 and FCY "1000" give "P,1000".
			macrostring = string.Empty;

			if (subBlockNumber == 6)
			{
				switch (parameterNumber)
				{
					case 1:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_TYPE);
						break;
					
					case 2:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_FCY);
						break;
					
					case 3:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_GAIN);
						break;
					
					case 4:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_SLOPE);
						break;
					
					case 5:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_SFT);
						break;
					
					case 6:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_BW);
						break;
					
					case 7:
						macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE);
						break;
					
				}
			}
		} // end of GetEPAMacroString

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as the text "43". The
			// five string fields always take 34 of these characters, and the two numeric fields
			// account for the other 9.
			uint length = TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize + 
			TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize + 
			ID_MaxParameterSize;
			payloadLength = String.Format("{0}", length);
		} // end of GetEPAPayloadLength

		/// <summary>
		/// Appends to payload without clearing it, so the caller supplies the starting text. Fields
		/// follow the same order SetEPACommandPayload reads them.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The numeric helper receives the field width and the value's decimal digit count; for
			// TYPE 11 that count is 2.
			payload +=C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_3_FILTER_3_TYPE, TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_3_FILTER_3_TYPE.ToString().Length);
			// PadRight fills with NUL up to the width but never truncates. The setter keeps FCY at
			// 10 characters or fewer, so this field is exactly 10 long, for example "1000" plus
			// six NULs.
			payload += TIMP014ProcessingFILTER_3_FILTER_3_FCY.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			// GAIN, SLOPE, SFT and BW follow the same rule with widths 7, 7, 3 and 7.
			payload += TIMP014ProcessingFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_3_FILTER_3_SFT.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_3_FILTER_3_BW.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			// ENABLE is written last, in a 6-wide field. ID and RmrLabel are not part of the
			// payload.
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_3_FILTER_3_ENABLE, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE.ToString().Length);
		} // end of GetEPACommandPayload

		public virtual void SetEPACommandPayload(string payload)
		{
			// Fields are read in the order GetEPACommandPayload writes them. The numeric helper
			// takes location by ref so it can move it past the number, while the string fields
			// advance it by their own widths.
			int location = 0;

			// The result goes through the TYPE setter, so a decoded number above 11 is stored as
			// 11. Convert.ToByte throws for a number outside 0 to 255.
			TIMP014ProcessingFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			// Each string field is cut at its exact width and its NUL padding trimmed from both
			// ends. Each width equals the setter's length limit, so a decoded string always passes
			// validation. Substring throws ArgumentOutOfRangeException if the payload ends early,
			// and the fields read before that point stay updated.
			TIMP014ProcessingFILTER_3_FILTER_3_FCY = (payload.Substring(location, (int )TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize)).Trim('\0');
			location += (int) TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize;
			TIMP014ProcessingFILTER_3_FILTER_3_GAIN = (payload.Substring(location, (int )TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize)).Trim('\0');
			location += (int) TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize;
			TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = (payload.Substring(location, (int )TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize)).Trim('\0');
			location += (int) TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
			TIMP014ProcessingFILTER_3_FILTER_3_SFT = (payload.Substring(location, (int )TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize)).Trim('\0');
			location += (int) TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize;
			TIMP014ProcessingFILTER_3_FILTER_3_BW = (payload.Substring(location, (int )TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize)).Trim('\0');
			location += (int) TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize;
			// ENABLE passes through its setter, so any decoded value above 2 becomes 2.
			TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref location, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
		} // end of SetEPACommandPayload
#endregion
#region private methods to check data
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(byte timp014processingfilter_3_filter_3_type)
		{
			bool isValid = true;
			
			// Accepts 0 through 11, the same range the setter clamps to, so every clamped value
			// passes.
			if (timp014processingfilter_3_filter_3_type <0 || timp014processingfilter_3_filter_3_type > 11)
			{
				isValid = false;
			}
			else if ((timp014processingfilter_3_filter_3_type % 1) != 0 && timp014processingfilter_3_filter_3_type != 11)
			{
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(string timp014processingfilter_3_filter_3_fcy)
		{
			bool isValid = true;
			
			// Null fails; any length from 0 to 10 passes, so an empty string is valid.
			if (timp014processingfilter_3_filter_3_fcy == null ||
			timp014processingfilter_3_filter_3_fcy.Length < 0 ||
			timp014processingfilter_3_filter_3_fcy.Length > 10)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(string timp014processingfilter_3_filter_3_gain)
		{
			bool isValid = true;
			
			// Null fails; lengths 0 to 7 pass.
			if (timp014processingfilter_3_filter_3_gain == null ||
			timp014processingfilter_3_filter_3_gain.Length < 0 ||
			timp014processingfilter_3_filter_3_gain.Length > 7)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(string timp014processingfilter_3_filter_3_slope)
		{
			bool isValid = true;
			
			// Null fails; lengths 0 to 7 pass.
			if (timp014processingfilter_3_filter_3_slope == null ||
			timp014processingfilter_3_filter_3_slope.Length < 0 ||
			timp014processingfilter_3_filter_3_slope.Length > 7)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(string timp014processingfilter_3_filter_3_sft)
		{
			bool isValid = true;
			
			// Null fails; lengths 0 to 3 pass.
			if (timp014processingfilter_3_filter_3_sft == null ||
			timp014processingfilter_3_filter_3_sft.Length < 0 ||
			timp014processingfilter_3_filter_3_sft.Length > 3)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(string timp014processingfilter_3_filter_3_bw)
		{
			bool isValid = true;
			
			// Null fails; lengths 0 to 7 pass.
			if (timp014processingfilter_3_filter_3_bw == null ||
			timp014processingfilter_3_filter_3_bw.Length < 0 ||
			timp014processingfilter_3_filter_3_bw.Length > 7)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW
		
		protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(byte timp014processingfilter_3_filter_3_enable)
		{
			bool isValid = true;
			
			// Accepts 0 through 2, matching the clamp in the ENABLE setter.
			if (timp014processingfilter_3_filter_3_enable <0 || timp014processingfilter_3_filter_3_enable > 2)
			{
				isValid = false;
			}
			else if ((timp014processingfilter_3_filter_3_enable % 1) != 0 && timp014processingfilter_3_filter_3_enable != 2)
			{
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE
		
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			
			// Accepts every uint up to 4294967040, the cap the ID setter applies.
			if (id <0 || id > 4294967040)
			{
				isValid = false;
			}
			else if ((id % 1) != 0 && id != 4294967040)
			{
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidID
		
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			
			// Null fails; up to 255 characters pass, the same limit RmrLabel meets in its setter.
			if (rmrlabel == null ||
			rmrlabel.Length < 0 ||
			rmrlabel.Length > 255)
			{	
				isValid = false;
			}
			
			return isValid;
			
		} // end of IsValidRmrLabel
#endregion
#region INotifyPropertyChanged
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every successful setter calls this with its own property name, so bindings receive the
		/// exact name of the property that changed.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// used to prevent sending a notification when a device initiates the update
			if (PropertyChanged != null && _SendNotification == true)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
#endregion INotifyPropertyChanged
	}
}
