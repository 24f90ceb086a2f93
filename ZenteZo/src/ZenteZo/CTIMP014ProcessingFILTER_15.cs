/*
 * Holds a settings record of seven parameters (a type code, five short text values and an enable
 * code) plus a numeric ID and a label, and converts it to and from several text forms. All values
 * live in one private struct, and every public setter checks the incoming value before storing it
 * and raising PropertyChanged. Numeric setters clamp to a range first, while string setters
 * silently keep the old value when the new one fails its check. Static per-field metadata drives
 * the text forms: parameter numbers key the config lines and macro strings, and MaxParameterSize
 * gives the fixed field widths of the command payload. SetEPACommandPayload reads fields in
 * exactly the order and widths that GetEPACommandPayload writes them, so the two must change
 * together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZenteZo;
namespace ZenteZo
{
	/// <summary>
	/// Implements INotifyPropertyChanged so bound views see each accepted change; a rejected value
	/// raises no event.
	/// </summary>
	public class CTIMP014ProcessingFILTER_15 : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for every property; the setters and the constructor's string
		/// initialisation are the only writers shown, and Equals and IsValid read these fields
		/// directly rather than through the properties.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
		private struct STIMP014ProcessingFILTER_15
		{
			public byte TIMP014ProcessingFILTER_15_FILTER_15_TYPE;
			public string TIMP014ProcessingFILTER_15_FILTER_15_FCY;
			public string TIMP014ProcessingFILTER_15_FILTER_15_GAIN;
			public string TIMP014ProcessingFILTER_15_FILTER_15_SLOPE;
			public string TIMP014ProcessingFILTER_15_FILTER_15_SFT;
			public string TIMP014ProcessingFILTER_15_FILTER_15_BW;
			public byte TIMP014ProcessingFILTER_15_FILTER_15_ENABLE;
			public uint ID;
			public string RmrLabel;
		}
		/// <summary>
		/// Single instance of the backing struct; being a value type it is copied by value, so
		/// SetValues copies field by field through the setters rather than sharing state.
		/// </summary>
		private STIMP014ProcessingFILTER_15 _TIMP014ProcessingFILTER_15;
		
		protected List<XElement> _UnknownNodes = new List<XElement>();
		
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		/// <summary>
		/// Gates OnPropertyChanged; while false, setters still store values but raise no event.
		/// </summary>
		private bool _SendNotification = true;
		
		/// <summary>
		/// The string fields start as null in a new struct, so they are set to empty first;
		/// SetDefaultValues then assigns every property through its setter, which re-checks each
		/// default.
		/// </summary>
		public CTIMP014ProcessingFILTER_15()
		{
			_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY = System.String.Empty;
			_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN = System.String.Empty;
			_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE = System.String.Empty;
			_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT = System.String.Empty;
			_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW = System.String.Empty;
			_TIMP014ProcessingFILTER_15.RmrLabel = System.String.Empty;
			this.SetDefaultValues();
		}

		/// <summary>
		/// Copy constructor: defaults are applied first, then each value from the source is copied
		/// through the setters. A null source makes SetValues throw NullReferenceException.
		/// </summary>
		public CTIMP014ProcessingFILTER_15(CTIMP014ProcessingFILTER_15 timp014processingfilter_15) : 
				this()
		{
			this.SetValues(timp014processingfilter_15);
		}
		
		~CTIMP014ProcessingFILTER_15()
		{
			
		}

		public Byte TIMP014ProcessingFILTER_15_FILTER_15_TYPE
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE;
			}
			// Clamps before validating: for example 20 becomes 11, so any byte is stored as a
			// value in 0..11 and notifies.
			set
			{
				Byte timp014processingfilter_15_filter_15_type = value;;
				if(timp014processingfilter_15_filter_15_type > 11)
				{
					timp014processingfilter_15_filter_15_type = 11;
				}
				if(timp014processingfilter_15_filter_15_type < 0)
				{
					timp014processingfilter_15_filter_15_type = 0;
				}
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_TYPE(timp014processingfilter_15_filter_15_type))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE = timp014processingfilter_15_filter_15_type;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_TYPE");
				}
			}
		}
		public String TIMP014ProcessingFILTER_15_FILTER_15_FCY
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY;
			}
			// A null value or one longer than 10 characters is ignored: the old value stays and no
			// event is raised. The limit equals FCY_MaxParameterSize, which keeps the padded
			// payload field fixed-width.
			set
			{
				String timp014processingfilter_15_filter_15_fcy = value;;
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_FCY(timp014processingfilter_15_filter_15_fcy))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY = timp014processingfilter_15_filter_15_fcy;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_FCY");
				}
			}
		}
		public String TIMP014ProcessingFILTER_15_FILTER_15_GAIN
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN;
			}
			// Accepts non-null strings of up to 7 characters, matching GAIN_MaxParameterSize;
			// anything else leaves the current value unchanged.
			set
			{
				String timp014processingfilter_15_filter_15_gain = value;;
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_GAIN(timp014processingfilter_15_filter_15_gain))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN = timp014processingfilter_15_filter_15_gain;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_GAIN");
				}
			}
		}
		public String TIMP014ProcessingFILTER_15_FILTER_15_SLOPE
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE;
			}
			// Accepts non-null strings of up to 7 characters, matching SLOPE_MaxParameterSize;
			// anything else leaves the current value unchanged.
			set
			{
				String timp014processingfilter_15_filter_15_slope = value;;
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_SLOPE(timp014processingfilter_15_filter_15_slope))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE = timp014processingfilter_15_filter_15_slope;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_SLOPE");
				}
			}
		}
		public String TIMP014ProcessingFILTER_15_FILTER_15_SFT
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT;
			}
			// Accepts non-null strings of up to 3 characters, matching SFT_MaxParameterSize; for
			// example "1234" is dropped and the old value kept.
			set
			{
				String timp014processingfilter_15_filter_15_sft = value;;
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_SFT(timp014processingfilter_15_filter_15_sft))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT = timp014processingfilter_15_filter_15_sft;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_SFT");
				}
			}
		}
		public String TIMP014ProcessingFILTER_15_FILTER_15_BW
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW;
			}
			// Accepts non-null strings of up to 7 characters, matching BW_MaxParameterSize;
			// anything else leaves the current value unchanged.
			set
			{
				String timp014processingfilter_15_filter_15_bw = value;;
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_BW(timp014processingfilter_15_filter_15_bw))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW = timp014processingfilter_15_filter_15_bw;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_BW");
				}
			}
		}
		public Byte TIMP014ProcessingFILTER_15_FILTER_15_ENABLE
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE;
			}
			// Clamps to 0..2: for example 5 is stored as 2, so any byte is accepted after
			// clamping.
			set
			{
				Byte timp014processingfilter_15_filter_15_enable = value;;
				if(timp014processingfilter_15_filter_15_enable > 2)
				{
					timp014processingfilter_15_filter_15_enable = 2;
				}
				if(timp014processingfilter_15_filter_15_enable < 0)
				{
					timp014processingfilter_15_filter_15_enable = 0;
				}
				if (this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_ENABLE(timp014processingfilter_15_filter_15_enable))
				{
					_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE = timp014processingfilter_15_filter_15_enable;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_15_FILTER_15_ENABLE");
				}
			}
		}
		public UInt32 ID
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.ID;
			}
			// Values above 4294967040 are clamped down to it, so every UInt32 input ends up
			// stored.
			set
			{
				UInt32 id = value;;
				if(id > 4294967040)
				{
					id = 4294967040;
				}
				if(id < 0)
				{
					id = 0;
				}
				if (this.IsValidID(id))
				{
					_TIMP014ProcessingFILTER_15.ID = id;
					this.OnPropertyChanged("ID");
				}
			}
		}
		public String RmrLabel
		{
			get
			{
				return  _TIMP014ProcessingFILTER_15.RmrLabel;
			}
			// Accepts non-null labels of up to 255 characters. The label is compared by Equals but
			// is never written by any of the EPA string or payload methods.
			set
			{
				String rmrlabel = value;;
				if (this.IsValidRmrLabel(rmrlabel))
				{
					_TIMP014ProcessingFILTER_15.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		/// <summary>
		/// Parameter numbers 1 to 7 match the numbers written in GetEPAConfigString and switched on
		/// in GetEPAMacroString; all three must stay in step.
		/// </summary>
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_TYPE_ParameterNumber
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Width of the type code in the command payload, passed to C1Packet.ConvertNumberToString
		/// and ConvertStringToNumber.
		/// </summary>
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_TYPE_PropertyID
		{
			get
			{
				return 893;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
	
		/// <summary>
		/// Width of the FCY slot in the payload; values are padded with '\0' up to this many
		/// characters.
		/// </summary>
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_FCY_PropertyID
		{
			get
			{
				return 894;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_GAIN_PropertyID
		{
			get
			{
				return 895;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_PropertyID
		{
			get
			{
				return 896;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_SFT_PropertyID
		{
			get
			{
				return 897;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_BW_PropertyID
		{
			get
			{
				return 898;
			}
		}
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
	
		public static UInt32 TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_PropertyID
		{
			get
			{
				return 899;
			}
		}
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they take no slot in the command
		/// payload.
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

		/// <summary>
		/// Each default passes through its setter, so it is checked and raises a change
		/// notification when a handler is attached.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE = System.Convert.ToByte(0);
			this.TIMP014ProcessingFILTER_15_FILTER_15_FCY = System.Convert.ToString("");
			this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN = System.Convert.ToString("");
			this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE = System.Convert.ToString("");
			this.TIMP014ProcessingFILTER_15_FILTER_15_SFT = System.Convert.ToString("");
			this.TIMP014ProcessingFILTER_15_FILTER_15_BW = System.Convert.ToString("");
			this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE = System.Convert.ToByte(0);
			this.ID = System.Convert.ToUInt32(0);
			this.RmrLabel = System.Convert.ToString("");
		}

		/// <summary>
		/// Copies through the public setters, so the same clamping and checks apply and one
		/// PropertyChanged event per accepted value is raised.
		/// </summary>
		public void SetValues(CTIMP014ProcessingFILTER_15 timp014processingfilter_15)
		{
			this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE;
			this.TIMP014ProcessingFILTER_15_FILTER_15_FCY = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY;
			this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN;
			this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE;
			this.TIMP014ProcessingFILTER_15_FILTER_15_SFT = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT;
			this.TIMP014ProcessingFILTER_15_FILTER_15_BW = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_BW;
			this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE = timp014processingfilter_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE;
			this.ID = timp014processingfilter_15.ID;
			this.RmrLabel = timp014processingfilter_15.RmrLabel;
		}

		/// <summary>
		/// Compares all nine stored fields. Strings use ordinal value equality, so "" and null
		/// differ. A non-matching type or null returns false before any cast is attempted.
		/// </summary>
		public override bool Equals(object other)
		{
			return (
                other is CTIMP014ProcessingFILTER_15 &&
                this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW
                
                 && this._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE
                
                 && this._TIMP014ProcessingFILTER_15.ID == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.ID
                
                 && this._TIMP014ProcessingFILTER_15.RmrLabel == ((CTIMP014ProcessingFILTER_15)other)._TIMP014ProcessingFILTER_15.RmrLabel
                
			);
		}

		/// <summary>
		/// Only ID feeds the hash. Equal objects always share an ID and so hash alike; objects
		/// differing only in other fields get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Re-runs every field check on the stored values. Because the setters only store values
		/// that pass, this is true for objects built through the shown members.
		/// </summary>
		public virtual bool IsValid()
		{
			return (
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_TYPE(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_TYPE) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_FCY(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_FCY) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_GAIN(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_GAIN) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_SLOPE(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_SFT(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_SFT) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_BW(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_BW) && 
			this.IsValidTIMP014ProcessingFILTER_15_FILTER_15_ENABLE(_TIMP014ProcessingFILTER_15.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE) && 
			this.IsValidID(_TIMP014ProcessingFILTER_15.ID) && 
			this.IsValidRmrLabel(_TIMP014ProcessingFILTER_15.RmrLabel)
			);
		}
		
		/// <summary>
		/// Builds the prefix "18,&lt;ID&gt;," and delegates. For example, with ID 5 and type 3 the
		/// first appended line is "18,5,18,1,3" followed by CR LF.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (ushort)18, this.ID);
			this.GetEPAConfigString(configBeginning, ref configString);
		}
		/// <summary>
		/// Appends to configString rather than replacing it, so a caller can gather several records
		/// in one string. Seven lines are written, one per parameter 1 to 7, each
		/// "&lt;beginning&gt;18,&lt;n&gt;,&lt;value&gt;" ending in CR LF. ID and RmrLabel appear
		/// only through the caller's beginning.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)1,
			this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)2,
			this.TIMP014ProcessingFILTER_15_FILTER_15_FCY);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)3,
			this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)4,
			this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)5,
			this.TIMP014ProcessingFILTER_15_FILTER_15_SFT);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)6,
			this.TIMP014ProcessingFILTER_15_FILTER_15_BW);
			configString += String.Format("{0}{1},{2},{3}" + 
			(char)(13) + (char)(10),
			configBeginning, (ushort)18, (ushort)7,
			this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE);
		}
		
		/// <summary>
		/// Unlike the config method, this overwrites configString with just "18,&lt;ID&gt;", for
		/// example "18,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = String.Format("{0},{1}",
			(ushort)18, this.ID);
		}
		
		/// <summary>
		/// The output is cleared first, so any unmatched sub-block or parameter number leaves it
		/// empty. For sub-block 18 and parameter 2 with prefix "M" and FCY "1000", the result is
		/// "M,1000". baseMacro is built but not used in the result.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string baseMacro = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			switch(subBlockNumber)
			{
				case (uint)18:
				{
				switch(parameterNumber)
				{
					case 1:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE);
					break;
					case 2:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_FCY);
					break;
					case 3:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN);
					break;
					case 4:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE);
					break;
					case 5:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_SFT);
					break;
					case 6:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_BW);
					break;
					case 7:
					macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE);
					break;
				default:
				return;
				}
				}
				break;
			default:
				return;
			}
		}
		
		/// <summary>
		/// Sums the MaxParameterSize values: 3+10+7+7+3+7+6+0 = 43, returned as the decimal string
		/// "43". RmrLabel's size is not included.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint payloadLengthTemp = 0;
			payloadLengthTemp = TIMP014ProcessingFILTER_15_FILTER_15_TYPE_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_FCY_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_GAIN_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_SFT_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_BW_MaxParameterSize 
										+ 
					TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_MaxParameterSize 
										+ 
					ID_MaxParameterSize 
										+ 
						0;
			payloadLength = string.Format("{0}", payloadLengthTemp);
		}
		
		/// <summary>
		/// Appends one fixed-layout record in parameter order. The two numeric fields go through
		/// C1Packet with their widths, and the five strings are right-padded with '\0'. PadRight
		/// never truncates, so the field widths rely on the setters' length limits. ID and RmrLabel
		/// are not written.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			payload += C1Packet.ConvertNumberToString((decimal)this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE, TIMP014ProcessingFILTER_15_FILTER_15_TYPE_MaxParameterSize, this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE.ToString().Length);
			payload += this.TIMP014ProcessingFILTER_15_FILTER_15_FCY.PadRight((int)TIMP014ProcessingFILTER_15_FILTER_15_FCY_MaxParameterSize, '\0');
			payload += this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN.PadRight((int)TIMP014ProcessingFILTER_15_FILTER_15_GAIN_MaxParameterSize, '\0');
			payload += this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE.PadRight((int)TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_MaxParameterSize, '\0');
			payload += this.TIMP014ProcessingFILTER_15_FILTER_15_SFT.PadRight((int)TIMP014ProcessingFILTER_15_FILTER_15_SFT_MaxParameterSize, '\0');
			payload += this.TIMP014ProcessingFILTER_15_FILTER_15_BW.PadRight((int)TIMP014ProcessingFILTER_15_FILTER_15_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString((decimal)this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE, TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_MaxParameterSize, this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE.ToString().Length);
		}
		
		/// <summary>
		/// Parses a record in the exact order and widths GetEPACommandPayload writes. The numeric
		/// helper takes index by ref, and each Substring starts from the position it leaves.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Convert.ToByte throws OverflowException for a parsed number outside 0..255. In-range
			// numbers are then clamped by the setter, for example 14 is stored as 11.
			this.TIMP014ProcessingFILTER_15_FILTER_15_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_15_FILTER_15_TYPE_MaxParameterSize));
			// Each slice is taken at full width and '\0' is trimmed from both ends. A payload too
			// short for the slice makes Substring throw ArgumentOutOfRangeException, and fields
			// already assigned keep their new values.
			this.TIMP014ProcessingFILTER_15_FILTER_15_FCY = payload.Substring(index, (int)TIMP014ProcessingFILTER_15_FILTER_15_FCY_MaxParameterSize).Trim('\0');
			// The index is advanced by the slot width, not the trimmed length, so the next field
			// starts at a fixed offset: GAIN at 10 characters past the end of the type code.
			index += (int)TIMP014ProcessingFILTER_15_FILTER_15_FCY_MaxParameterSize;
			this.TIMP014ProcessingFILTER_15_FILTER_15_GAIN = payload.Substring(index, (int)TIMP014ProcessingFILTER_15_FILTER_15_GAIN_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_15_FILTER_15_GAIN_MaxParameterSize;
			this.TIMP014ProcessingFILTER_15_FILTER_15_SLOPE = payload.Substring(index, (int)TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_15_FILTER_15_SLOPE_MaxParameterSize;
			this.TIMP014ProcessingFILTER_15_FILTER_15_SFT = payload.Substring(index, (int)TIMP014ProcessingFILTER_15_FILTER_15_SFT_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_15_FILTER_15_SFT_MaxParameterSize;
			this.TIMP014ProcessingFILTER_15_FILTER_15_BW = payload.Substring(index, (int)TIMP014ProcessingFILTER_15_FILTER_15_BW_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_15_FILTER_15_BW_MaxParameterSize;
			// Last field. ID and RmrLabel are left as they were, since the payload carries
			// neither.
			this.TIMP014ProcessingFILTER_15_FILTER_15_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_15_FILTER_15_ENABLE_MaxParameterSize));
		}
		
		/// <summary>
		/// Accepts 0..11, the same range the setter clamps to, so the setter never rejects a
		/// clamped value.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_TYPE(Byte timp014processingfilter_15_filter_15_type)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_type < (Byte)0) || (timp014processingfilter_15_filter_15_type > (Byte)11))
			{
				valid =  false;
			}
			else if (((timp014processingfilter_15_filter_15_type % 1) != 0) && (timp014processingfilter_15_filter_15_type != (Byte)11))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Rejects null and strings over 10 characters. An empty string passes, which is why the
		/// defaults "" are accepted.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_FCY(String timp014processingfilter_15_filter_15_fcy)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_fcy == null) || 
			(timp014processingfilter_15_filter_15_fcy.Length < 0) || 
			(timp014processingfilter_15_filter_15_fcy.Length > 10))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_GAIN(String timp014processingfilter_15_filter_15_gain)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_gain == null) || 
			(timp014processingfilter_15_filter_15_gain.Length < 0) || 
			(timp014processingfilter_15_filter_15_gain.Length > 7))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_SLOPE(String timp014processingfilter_15_filter_15_slope)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_slope == null) || 
			(timp014processingfilter_15_filter_15_slope.Length < 0) || 
			(timp014processingfilter_15_filter_15_slope.Length > 7))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_SFT(String timp014processingfilter_15_filter_15_sft)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_sft == null) || 
			(timp014processingfilter_15_filter_15_sft.Length < 0) || 
			(timp014processingfilter_15_filter_15_sft.Length > 3))
			{
				valid = false;
			}
			return valid;
		}
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_BW(String timp014processingfilter_15_filter_15_bw)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_bw == null) || 
			(timp014processingfilter_15_filter_15_bw.Length < 0) || 
			(timp014processingfilter_15_filter_15_bw.Length > 7))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts 0..2, the range the ENABLE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_15_FILTER_15_ENABLE(Byte timp014processingfilter_15_filter_15_enable)
		{
			bool valid = true;
			if ((timp014processingfilter_15_filter_15_enable < (Byte)0) || (timp014processingfilter_15_filter_15_enable > (Byte)2))
			{
				valid =  false;
			}
			else if (((timp014processingfilter_15_filter_15_enable % 1) != 0) && (timp014processingfilter_15_filter_15_enable != (Byte)2))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts 0..4294967040, matching the clamp in the ID setter.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			if ((id < (UInt32)0) || (id > (UInt32)4294967040))
			{
				valid = false;
			}
			else if (((id % 1) != 0) && (id != (UInt32)4294967040))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Rejects null and labels longer than 255 characters; an empty label is valid.
		/// </summary>
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			bool valid = true;
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Virtual event; handlers attached here are invoked by OnPropertyChanged with the
		/// property's name.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when at least one handler is attached and _SendNotification is
		/// true; otherwise the call does nothing.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
