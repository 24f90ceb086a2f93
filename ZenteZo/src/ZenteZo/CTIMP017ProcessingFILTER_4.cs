/*
 * Holds one group of seven filter settings plus an ID and a label, checks every write, and
 * converts the settings to and from several text forms. Each public property writes through to a
 * private struct: byte and uint values are clipped, and strings that are null or too long are
 * ignored. PropertyChanged is raised only when a write is accepted. The static ParameterNumber,
 * MaxParameterSize and PropertyID values fix each setting's position and width. The config, macro
 * and payload methods all walk the settings in ParameterNumber order 1 to 7 under sub-block number
 * 7, and the payload reader and writer must keep the same order and widths to round-trip values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{	
	// TIMP017ProcessingFILTER_4 is a parameter group object		
	public class CTIMP017ProcessingFILTER_4 : INotifyPropertyChanged
	{
		#region Fields
		/// <summary>
		/// Backing store for every property. The setters, Equals and IsValid read or write it
		/// directly, and the getters just return its fields. As a struct field it exists from
		/// construction, with the byte and uint members at zero and the string members at null.
		/// </summary>
		private STIMP017ProcessingFILTER_4 _TIMP017ProcessingFILTER_4;
		
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();		
		#endregion
		
		#region Constructor
		/// <summary>
		/// The strings are set to empty before SetDefaultValues, so no string field is null when it
		/// runs. SetDefaultValues then assigns every property through its setter, so defaults pass
		/// the same checks as any later write. Because SetDefaultValues is virtual, a subclass
		/// override runs here before the subclass constructor body.
		/// </summary>
		public CTIMP017ProcessingFILTER_4()
		{	
			_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY = string.Empty;
			_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN = string.Empty;
			_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE = string.Empty;
			_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT = string.Empty;
			_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW = string.Empty;
			_TIMP017ProcessingFILTER_4.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		
		/// <summary>
		/// Runs the default constructor first, then copies through the public setters, so each
		/// copied value is checked again and raises PropertyChanged. A null source makes SetValues
		/// throw NullReferenceException.
		/// </summary>
		public CTIMP017ProcessingFILTER_4(CTIMP017ProcessingFILTER_4 timp017processingfilter_4) : this()
		{
			SetValues(timp017processingfilter_4);
		}
		#endregion
		
		#region Destructor
		~CTIMP017ProcessingFILTER_4()
		{
		}
		#endregion
		
		#region Parameters		
		/// <summary>
		/// Values above 11 are clipped to 11 rather than rejected, so writing 200 stores 11. After
		/// clipping, the check always passes, so every write raises PropertyChanged, even when the
		/// value is unchanged.
		/// </summary>
		public byte TIMP017ProcessingFILTER_4_FILTER_4_TYPE
		{
			set
			{
				// clip to max value
				Byte timp017processingfilter_4_filter_4_typeValue = 	value;
				if(timp017processingfilter_4_filter_4_typeValue > 11)
				{
					timp017processingfilter_4_filter_4_typeValue = 11;
				}		
				// clip to min value
				if(timp017processingfilter_4_filter_4_typeValue < 0)
				{
					timp017processingfilter_4_filter_4_typeValue = 0;
				}
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_TYPE(timp017processingfilter_4_filter_4_typeValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE = timp017processingfilter_4_filter_4_typeValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_TYPE");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE;
			}
		}

		/// <summary>
		/// A null value or one longer than 10 characters is ignored: the old value stays, no
		/// PropertyChanged is raised, and the caller gets no error. The 10-character limit keeps
		/// the text within the width FCY takes in the command payload.
		/// </summary>
		public string TIMP017ProcessingFILTER_4_FILTER_4_FCY
		{
			set
			{
				String timp017processingfilter_4_filter_4_fcyValue = 	value;
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_FCY(timp017processingfilter_4_filter_4_fcyValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY = timp017processingfilter_4_filter_4_fcyValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_FCY");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY;
			}
		}

		/// <summary>
		/// Same rule as FCY, with a limit of 7 characters matching GAIN's payload width.
		/// </summary>
		public string TIMP017ProcessingFILTER_4_FILTER_4_GAIN
		{
			set
			{
				String timp017processingfilter_4_filter_4_gainValue = 	value;
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_GAIN(timp017processingfilter_4_filter_4_gainValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN = timp017processingfilter_4_filter_4_gainValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_GAIN");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN;
			}
		}

		/// <summary>
		/// Same rule as FCY, with a limit of 7 characters matching SLOPE's payload width.
		/// </summary>
		public string TIMP017ProcessingFILTER_4_FILTER_4_SLOPE
		{
			set
			{
				String timp017processingfilter_4_filter_4_slopeValue = 	value;
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_SLOPE(timp017processingfilter_4_filter_4_slopeValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE = timp017processingfilter_4_filter_4_slopeValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_SLOPE");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE;
			}
		}

		/// <summary>
		/// Same rule as FCY, with a limit of 3 characters matching SFT's payload width.
		/// </summary>
		public string TIMP017ProcessingFILTER_4_FILTER_4_SFT
		{
			set
			{
				String timp017processingfilter_4_filter_4_sftValue = 	value;
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_SFT(timp017processingfilter_4_filter_4_sftValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT = timp017processingfilter_4_filter_4_sftValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_SFT");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT;
			}
		}

		/// <summary>
		/// Same rule as FCY, with a limit of 7 characters matching BW's payload width.
		/// </summary>
		public string TIMP017ProcessingFILTER_4_FILTER_4_BW
		{
			set
			{
				String timp017processingfilter_4_filter_4_bwValue = 	value;
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_BW(timp017processingfilter_4_filter_4_bwValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW = timp017processingfilter_4_filter_4_bwValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_BW");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW;
			}
		}

		/// <summary>
		/// Values above 2 are clipped, so 5 is stored as 2. As with TYPE, the write is then always
		/// accepted and always raises PropertyChanged.
		/// </summary>
		public byte TIMP017ProcessingFILTER_4_FILTER_4_ENABLE
		{
			set
			{
				// clip to max value
				Byte timp017processingfilter_4_filter_4_enableValue = 	value;
				if(timp017processingfilter_4_filter_4_enableValue > 2)
				{
					timp017processingfilter_4_filter_4_enableValue = 2;
				}		
				// clip to min value
				if(timp017processingfilter_4_filter_4_enableValue < 0)
				{
					timp017processingfilter_4_filter_4_enableValue = 0;
				}
				if(IsValidTIMP017ProcessingFILTER_4_FILTER_4_ENABLE(timp017processingfilter_4_filter_4_enableValue))
				{
					_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE = timp017processingfilter_4_filter_4_enableValue;
					OnPropertyChanged("TIMP017ProcessingFILTER_4_FILTER_4_ENABLE");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE;
			}
		}

		/// <summary>
		/// Values above 4294967040 are clipped down to it, so uint.MaxValue is stored as
		/// 4294967040. ID is not in the command payload or in the per-setting values. It appears
		/// only in the config prefix, in the group string, in Equals and in GetHashCode.
		/// </summary>
		public uint ID
		{
			set
			{
				// clip to max value
				UInt32 idValue = 	value;
				if(idValue > 4294967040)
				{
					idValue = 4294967040;
				}		
				// clip to min value
				if(idValue < 0)
				{
					idValue = 0;
				}
				if(IsValidID(idValue))
				{
					_TIMP017ProcessingFILTER_4.ID = idValue;
					OnPropertyChanged("ID");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.ID;
			}
		}

		/// <summary>
		/// Accepts up to 255 characters and silently ignores longer or null values. The label is
		/// compared by Equals and checked by IsValid, but none of the config, macro or payload
		/// methods write it.
		/// </summary>
		public string RmrLabel
		{
			set
			{
				String rmrlabelValue = 	value;
				if(IsValidRmrLabel(rmrlabelValue))
				{
					_TIMP017ProcessingFILTER_4.RmrLabel = rmrlabelValue;
					OnPropertyChanged("RmrLabel");
				}
			}
			get
			{
				return _TIMP017ProcessingFILTER_4.RmrLabel;
			}
		}



		/// <summary>
		/// Position 1 in the sub-block. GetEPAConfigString emits this number for TYPE, and
		/// GetEPAMacroString maps the same number back to TYPE.
		/// </summary>
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_TYPE_ParameterNumber
		{
			get { return 1; } 
		}
		/// <summary>
		/// Width of TYPE in the command payload. It is passed to C1Packet both when writing and
		/// when reading, so the two directions must keep the same value.
		/// </summary>
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize
		{
			get { return 3; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_TYPE_PropertyID
		{
			get { return 993; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_FCY_ParameterNumber
		{
			get { return 2; } 
		}
		/// <summary>
		/// Equal to the FCY setter's 10-character limit, so a stored FCY always fits this width
		/// after padding.
		/// </summary>
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize
		{
			get { return 10; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_FCY_PropertyID
		{
			get { return 994; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_GAIN_ParameterNumber
		{
			get { return 3; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize
		{
			// GAIN, SLOPE and BW each take 7 characters in the payload, and SFT takes 3. Each
			// width equals the matching setter limit.
			get { return 7; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_GAIN_PropertyID
		{
			get { return 995; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_ParameterNumber
		{
			get { return 4; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize
		{
			get { return 7; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_PropertyID
		{
			get { return 996; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SFT_ParameterNumber
		{
			get { return 5; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize
		{
			get { return 3; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_SFT_PropertyID
		{
			get { return 997; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_BW_ParameterNumber
		{
			get { return 6; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize
		{
			get { return 7; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_BW_PropertyID
		{
			get { return 998; } 
		}

	
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_ParameterNumber
		{
			get { return 7; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize
		{
			// Width of ENABLE in the command payload, passed to C1Packet in both directions like
			// TYPE's width.
			get { return 6; } 
		}
		public static uint TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_PropertyID
		{
			get { return 999; } 
		}
		

		
		public static uint ID_ParameterNumber
		{
			get { return 0; } 
		}
		/// <summary>
		/// Zero, so adding it in GetEPAPayloadLength changes nothing. This matches ID having no
		/// field in the payload.
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get { return 0; } 
		}
		public static uint ID_PropertyID
		{
			get { return 3413; } 
		}

	
		/// <summary>
		/// Both numbers are zero because the label is not written to any config, macro or payload
		/// output.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; } 
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; } 
		}
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; } 
		}

				
		#endregion		
		
		#region Functions		
		/// <summary>
		/// Resets each setting through its setter, so each raises PropertyChanged to any
		/// subscriber. Zero and empty strings all pass the checks, so IsValid returns true right
		/// after this.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			
			TIMP017ProcessingFILTER_4_FILTER_4_TYPE = 0;
			TIMP017ProcessingFILTER_4_FILTER_4_FCY = "";
			TIMP017ProcessingFILTER_4_FILTER_4_GAIN = "";
			TIMP017ProcessingFILTER_4_FILTER_4_SLOPE = "";
			TIMP017ProcessingFILTER_4_FILTER_4_SFT = "";
			TIMP017ProcessingFILTER_4_FILTER_4_BW = "";
			TIMP017ProcessingFILTER_4_FILTER_4_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		
		/// <summary>
		/// Goes through the setters rather than copying the struct, so each value is checked again
		/// and raises PropertyChanged. The source's stored values were also only written through
		/// these same setters or set empty in its constructor, so all nine values are accepted.
		/// </summary>
		public void SetValues(CTIMP017ProcessingFILTER_4 timp017processingfilter_4)
		{
			TIMP017ProcessingFILTER_4_FILTER_4_TYPE = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE;
			TIMP017ProcessingFILTER_4_FILTER_4_FCY = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY;
			TIMP017ProcessingFILTER_4_FILTER_4_GAIN = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN;
			TIMP017ProcessingFILTER_4_FILTER_4_SLOPE = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE;
			TIMP017ProcessingFILTER_4_FILTER_4_SFT = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT;
			TIMP017ProcessingFILTER_4_FILTER_4_BW = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_BW;
			TIMP017ProcessingFILTER_4_FILTER_4_ENABLE = 		timp017processingfilter_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE;
			ID = 		timp017processingfilter_4.ID;
			RmrLabel = 		timp017processingfilter_4.RmrLabel;
		}

        /// <summary>
        /// Compares all nine stored fields, including ID and RmrLabel, and strings compare by value
        /// with ==. The is test accepts subclass instances too, and a null argument gives false.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CTIMP017ProcessingFILTER_4
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW 
			       && _TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE
			       && _TIMP017ProcessingFILTER_4.ID == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.ID
			       && _TIMP017ProcessingFILTER_4.RmrLabel == ((CTIMP017ProcessingFILTER_4)other)._TIMP017ProcessingFILTER_4.RmrLabel;
		}
		/// <summary>
		/// Only ID feeds the hash. Equal objects still hash alike, because Equals also requires
		/// equal IDs. Objects that differ only in other settings share a hash.
		/// </summary>
		public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

		/// <summary>
		/// Runs each field's check on the stored value in declaration order and returns false at
		/// the first failure.
		/// </summary>
		public virtual bool IsValid()
		{
			return IsValidTIMP017ProcessingFILTER_4_FILTER_4_TYPE(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_TYPE)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_FCY(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_FCY)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_GAIN(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_GAIN)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_SLOPE(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SLOPE)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_SFT(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_SFT)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_BW(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_BW)
				&& IsValidTIMP017ProcessingFILTER_4_FILTER_4_ENABLE(_TIMP017ProcessingFILTER_4.TIMP017ProcessingFILTER_4_FILTER_4_ENABLE)
				&& IsValidID(_TIMP017ProcessingFILTER_4.ID)
				&& IsValidRmrLabel(_TIMP017ProcessingFILTER_4.RmrLabel);
		}

		/// <summary>
		/// Builds the prefix "7,{ID}," and passes it on, so with ID 5 the prefix is "7,5,". The ref
		/// string is appended to, not replaced, so a caller can collect several groups into one
		/// string.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", 7, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends seven lines, one per setting in ParameterNumber order, each in the form prefix,
		/// 7, number, value and ending in CR LF. With prefix "7,5," and TYPE 3 the first line is
		/// "7,5,7,1,3". An empty FCY gives "7,5,7,2," with nothing after the last comma. ID and
		/// RmrLabel get no line.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_TYPE_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_TYPE));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_FCY_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_FCY));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_GAIN_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_GAIN));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_SLOPE));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_SFT_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_SFT));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_BW_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_BW));
			configString += (string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_ParameterNumber, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE));
			
		}
		
		/// <summary>
		/// Unlike GetEPAConfigString, this overwrites configString instead of appending. With ID 5
		/// the result is "7,5", with no trailing comma or line break.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
		
			configString = string.Format("{0},{1}", 7, ID);
		}
		
		/// <summary>
		/// The output is cleared first, so a sub-block other than 7 or a parameter number outside 1
		/// to 7 yields an empty string rather than the caller's old text. With prefix "P",
		/// parameter 6 and BW "120", the result is "P,120".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;

		
			if(subBlockNumber == 7)
			{
				switch(parameterNumber)
				{			
					case 1:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_TYPE);
					}
					break;
				

					case 2:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_FCY);
					}
					break;

				

					case 3:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_GAIN);
					}
					break;

				

					case 4:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_SLOPE);
					}
					break;

				

					case 5:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_SFT);
					}
					break;

				

					case 6:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_BW);
					}
					break;

				

					case 7:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE);
					}
					break;

				}
			}

			
		}
		
		/// <summary>
		/// Sums the fixed widths instead of measuring the current values, so 3+10+7+7+3+7+6+0 gives
		/// "43" whatever the settings hold. ID adds 0, in line with its absence from the payload.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint payloadSize = 0;
		
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize;
			payloadSize += TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize;
			payloadSize += ID_MaxParameterSize;		
			payloadLength = string.Format("{0}", payloadSize);
		}



		/// <summary>
		/// Appends to payload rather than replacing it. The order TYPE, FCY, GAIN, SLOPE, SFT, BW,
		/// ENABLE must match SetEPACommandPayload and the ParameterNumber order. String fields are
		/// padded with '\0' to the fixed widths the reader takes them at.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Convert parameters to payload string
			payload += C1Packet.ConvertNumberToString (TIMP017ProcessingFILTER_4_FILTER_4_TYPE, TIMP017ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP017ProcessingFILTER_4_FILTER_4_TYPE.ToString().Length);
			// PadRight only lengthens and never cuts. This field comes out at exactly 10
			// characters only because the FCY setter rejects longer text, and the same holds for
			// the string fields below with their own limits.
			payload += TIMP017ProcessingFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
			payload += TIMP017ProcessingFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
			payload += TIMP017ProcessingFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
			payload += TIMP017ProcessingFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
			payload += TIMP017ProcessingFILTER_4_FILTER_4_BW.PadRight((int)TIMP017ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString (TIMP017ProcessingFILTER_4_FILTER_4_ENABLE, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE.ToString().Length);
		}
		
		/// <summary>
		/// Reads fields in the same order and widths that GetEPACommandPayload writes them. index
		/// is passed by ref to C1Packet for the numeric fields and advanced by hand after each
		/// string field, so each read starts where the previous one ended. Each value goes through
		/// its setter, so numbers are clipped as on any write. If Substring throws on a payload
		/// that is too short, the fields assigned before it keep their new values.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
		
			// Convert payload string to parameter			
			TIMP017ProcessingFILTER_4_FILTER_4_TYPE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref index, TIMP017ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Trim('\0') removes the padding from both ends. The substring has exactly the field's
			// width, so the trimmed text always passes the setter's length check.
			TIMP017ProcessingFILTER_4_FILTER_4_FCY = payload.Substring (index, (Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize))).Trim ('\0');
			index += Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize);
			TIMP017ProcessingFILTER_4_FILTER_4_GAIN = payload.Substring (index, (Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize))).Trim ('\0');
			index += Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize);
			TIMP017ProcessingFILTER_4_FILTER_4_SLOPE = payload.Substring (index, (Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize))).Trim ('\0');
			index += Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize);
			TIMP017ProcessingFILTER_4_FILTER_4_SFT = payload.Substring (index, (Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize))).Trim ('\0');
			index += Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize);
			TIMP017ProcessingFILTER_4_FILTER_4_BW = payload.Substring (index, (Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize))).Trim ('\0');
			index += Convert.ToInt32 (TIMP017ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize);
			TIMP017ProcessingFILTER_4_FILTER_4_ENABLE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref index, TIMP017ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}
		
		
		#endregion

					
		#region Set function checking

		/// <summary>
		/// Accepts 0 to 11. The setter clips before calling this, so rejection matters only when
		/// IsValid checks the stored value.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_TYPE(byte timp017processingfilter_4_filter_4_type)
		{
			bool bvalid = true;
			if (timp017processingfilter_4_filter_4_type < 0 || timp017processingfilter_4_filter_4_type > 11) 
			{
				bvalid = false;
			} 
			else 
		    {
				if ((timp017processingfilter_4_filter_4_type % 1 != 0) && (timp017processingfilter_4_filter_4_type != 11))
				{
					bvalid = false;
				}
			}
			return bvalid;
		}

		/// <summary>
		/// Null is invalid and empty is valid. The 10-character limit equals FCY_MaxParameterSize,
		/// which the payload padding and reading rely on.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_FCY(string timp017processingfilter_4_filter_4_fcy)
		{
			bool bvalid = true;
			if(timp017processingfilter_4_filter_4_fcy == null
			   || timp017processingfilter_4_filter_4_fcy.Length < 0
			   || timp017processingfilter_4_filter_4_fcy.Length > 10)
			{
				bvalid = false;
			}
			return bvalid;
		}

		/// <summary>
		/// The 7-character limit equals GAIN_MaxParameterSize.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_GAIN(string timp017processingfilter_4_filter_4_gain)
		{
			bool bvalid = true;
			if(timp017processingfilter_4_filter_4_gain == null
			   || timp017processingfilter_4_filter_4_gain.Length < 0
			   || timp017processingfilter_4_filter_4_gain.Length > 7)
			{
				bvalid = false;
			}
			return bvalid;
		}

		/// <summary>
		/// The 7-character limit equals SLOPE_MaxParameterSize.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_SLOPE(string timp017processingfilter_4_filter_4_slope)
		{
			bool bvalid = true;
			if(timp017processingfilter_4_filter_4_slope == null
			   || timp017processingfilter_4_filter_4_slope.Length < 0
			   || timp017processingfilter_4_filter_4_slope.Length > 7)
			{
				bvalid = false;
			}
			return bvalid;
		}

		/// <summary>
		/// The 3-character limit equals SFT_MaxParameterSize.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_SFT(string timp017processingfilter_4_filter_4_sft)
		{
			bool bvalid = true;
			if(timp017processingfilter_4_filter_4_sft == null
			   || timp017processingfilter_4_filter_4_sft.Length < 0
			   || timp017processingfilter_4_filter_4_sft.Length > 3)
			{
				bvalid = false;
			}
			return bvalid;
		}

		/// <summary>
		/// The 7-character limit equals BW_MaxParameterSize.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_BW(string timp017processingfilter_4_filter_4_bw)
		{
			bool bvalid = true;
			if(timp017processingfilter_4_filter_4_bw == null
			   || timp017processingfilter_4_filter_4_bw.Length < 0
			   || timp017processingfilter_4_filter_4_bw.Length > 7)
			{
				bvalid = false;
			}
			return bvalid;
		}

		/// <summary>
		/// Accepts 0 to 2, the same range the ENABLE setter clips to.
		/// </summary>
		protected bool IsValidTIMP017ProcessingFILTER_4_FILTER_4_ENABLE(byte timp017processingfilter_4_filter_4_enable)
		{
			bool bvalid = true;
			if (timp017processingfilter_4_filter_4_enable < 0 || timp017processingfilter_4_filter_4_enable > 2) 
			{
				bvalid = false;
			} 
			else 
		    {
				if ((timp017processingfilter_4_filter_4_enable % 1 != 0) && (timp017processingfilter_4_filter_4_enable != 2))
				{
					bvalid = false;
				}
			}
			return bvalid;
		}

		/// <summary>
		/// Accepts any uint up to 4294967040, the same limit the ID setter clips to.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool bvalid = true;
			if (id < 0 || id > 4294967040) 
			{
				bvalid = false;
			} 
			else 
		    {
				if ((id % 1 != 0) && (id != 4294967040))
				{
					bvalid = false;
				}
			}
			return bvalid;
		}

		/// <summary>
		/// The 255-character limit is tied to no payload width, since the label is never serialised
		/// here.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool bvalid = true;
			if(rmrlabel == null
			   || rmrlabel.Length < 0
			   || rmrlabel.Length > 255)
			{
				bvalid = false;
			}
			return bvalid;
		}

		#endregion
		
		#region Event Handler
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Fires only when a handler is attached and _SendNotification is set. The name is a plain
		/// string, so renaming a property means changing the literal passed from its setter as
		/// well.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// check if notification is indicated
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
		
		#region Private
		/// <summary>
		/// Gates OnPropertyChanged and starts true.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
		

	
	
		#region Local structure
		/// <summary>
		/// Sequential layout with Pack=1 fixes member order and removes padding if the struct is
		/// marshalled. In this class it serves only as the in-memory store behind the properties.
		/// </summary>
		[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]    
		private struct STIMP017ProcessingFILTER_4
	    {        	    
			public byte TIMP017ProcessingFILTER_4_FILTER_4_TYPE;
			public String TIMP017ProcessingFILTER_4_FILTER_4_FCY;
			public String TIMP017ProcessingFILTER_4_FILTER_4_GAIN;
			public String TIMP017ProcessingFILTER_4_FILTER_4_SLOPE;
			public String TIMP017ProcessingFILTER_4_FILTER_4_SFT;
			public String TIMP017ProcessingFILTER_4_FILTER_4_BW;
			public byte TIMP017ProcessingFILTER_4_FILTER_4_ENABLE;
			public uint ID;
			public string RmrLabel;
		}

		#endregion
	}	
}
