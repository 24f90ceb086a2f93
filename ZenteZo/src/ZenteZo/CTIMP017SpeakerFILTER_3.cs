/*
 * Holds one filter record of nine values in a private struct: a type code, five text fields, an
 * enable code, an ID and a label. Each value is exposed through a property whose setter clamps or
 * checks it and raises PropertyChanged only when the value is stored. Static per-field details
 * give each field's parameter number and maximum size, which the serializers depend on.
 * GetEPAConfigString, GetEPAMacroString and GetEPACommandPayload turn the values into text lines,
 * single macro entries or a fixed-width payload, and SetEPACommandPayload reads that payload back
 * in the same field order. Apart from the constructor's initial empty strings, every write goes
 * through the setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZenteZo
{
	public class CTIMP017SpeakerFILTER_3 : INotifyPropertyChanged
	{
		// Constructors
		public CTIMP017SpeakerFILTER_3()
		{
		// Writes the struct directly so its strings are empty, not null, before the virtual
		// SetDefaultValues runs; an override that skips a field still leaves it non-null. TYPE,
		// ENABLE and ID start at 0 as struct defaults.
		_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = string.Empty;
		_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = string.Empty;
		_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = string.Empty;
		_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT = string.Empty;
		_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = string.Empty;
		_TIMP017SpeakerFILTER_3.RmrLabel = string.Empty;
		    SetDefaultValues();
		}

		public CTIMP017SpeakerFILTER_3(CTIMP017SpeakerFILTER_3 timp017speakerfilter_3)
			: this()
		{
			// Copies through the setters after the defaults are in place, so a source value the
			// validators reject (for example a 12-character FCY) leaves the default empty string
			// instead. A null source throws NullReferenceException on its first read.
			SetValues(timp017speakerfilter_3);
		}

		~CTIMP017SpeakerFILTER_3()
		{
		}

		// Properties
		public byte TIMP017SpeakerFILTER_3_FILTER_3_TYPE
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE;
			}
			set
			{
				byte timp017speakerfilter_3_filter_3_type = value;
				// Out-of-range input is clamped, not rejected: a value of 15 becomes 11, passes
				// the validator, is stored and raises the notification. Values 0 to 11 are stored
				// as given.
				if (timp017speakerfilter_3_filter_3_type > 11)
				{
					timp017speakerfilter_3_filter_3_type = 11;
				}
				if (timp017speakerfilter_3_filter_3_type < 0)
				{
					timp017speakerfilter_3_filter_3_type = 0;
				}

				// The notification fires whenever the value is stored, even if it equals the value
				// already held, because no comparison with the old value is made.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_TYPE(timp017speakerfilter_3_filter_3_type))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE = timp017speakerfilter_3_filter_3_type;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_TYPE");
				}
			}
		}

		public string TIMP017SpeakerFILTER_3_FILTER_3_FCY
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY;
			}
			set
			{
				string timp017speakerfilter_3_filter_3_fcy = value;
				// Text is not clamped: null, or anything longer than 10 characters, is dropped
				// silently, keeping the previous value and raising no event. The 10 matches
				// FCY_MaxParameterSize and the slice width in SetEPACommandPayload.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_FCY(timp017speakerfilter_3_filter_3_fcy))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY = timp017speakerfilter_3_filter_3_fcy;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_FCY");
				}
			}
		}

		public string TIMP017SpeakerFILTER_3_FILTER_3_GAIN
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN;
			}
			set
			{
				string timp017speakerfilter_3_filter_3_gain = value;
				// Same drop-on-failure rule as FCY, with a limit of 7 characters.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_GAIN(timp017speakerfilter_3_filter_3_gain))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN = timp017speakerfilter_3_filter_3_gain;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_GAIN");
				}
			}
		}

		public string TIMP017SpeakerFILTER_3_FILTER_3_SLOPE
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE;
			}
			set
			{
				string timp017speakerfilter_3_filter_3_slope = value;
				// Same rule, limit 7 characters.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_SLOPE(timp017speakerfilter_3_filter_3_slope))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = timp017speakerfilter_3_filter_3_slope;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_SLOPE");
				}
			}
		}

		public string TIMP017SpeakerFILTER_3_FILTER_3_SFT
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT;
			}
			set
			{
				string timp017speakerfilter_3_filter_3_sft = value;
				// Same rule, limit 3 characters.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_SFT(timp017speakerfilter_3_filter_3_sft))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT = timp017speakerfilter_3_filter_3_sft;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_SFT");
				}
			}
		}

		public string TIMP017SpeakerFILTER_3_FILTER_3_BW
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW;
			}
			set
			{
				string timp017speakerfilter_3_filter_3_bw = value;
				// Same rule, limit 7 characters.
				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_BW(timp017speakerfilter_3_filter_3_bw))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW = timp017speakerfilter_3_filter_3_bw;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_BW");
				}
			}
		}

		public byte TIMP017SpeakerFILTER_3_FILTER_3_ENABLE
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE;
			}
			set
			{
				byte timp017speakerfilter_3_filter_3_enable = value;
				// Clamped to 0 to 2, so an input of 5 is stored as 2.
				if (timp017speakerfilter_3_filter_3_enable > 2)
				{
					timp017speakerfilter_3_filter_3_enable = 2;
				}
				if (timp017speakerfilter_3_filter_3_enable < 0)
				{
					timp017speakerfilter_3_filter_3_enable = 0;
				}

				if (IsValidTIMP017SpeakerFILTER_3_FILTER_3_ENABLE(timp017speakerfilter_3_filter_3_enable))
				{
					_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = timp017speakerfilter_3_filter_3_enable;
					this.OnPropertyChanged("TIMP017SpeakerFILTER_3_FILTER_3_ENABLE");
				}
			}
		}

		public UInt32 ID
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.ID;
			}
			set
			{
				UInt32 id = value;
				// Values above 4294967040 are stored as 4294967040, the largest ID IsValidID
				// accepts, so after this clamp the check below passes for every input.
				if (id > 4294967040)
				{
					id = 4294967040;
				}
				if (id < 0)
				{
					id = 0;
				}

				if (IsValidID(id))
				{
					_TIMP017SpeakerFILTER_3.ID = id;
					this.OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get
			{
				return _TIMP017SpeakerFILTER_3.RmrLabel;
			}
			set
			{
				string rmrlabel = value;
				// Accepts up to 255 characters; null or longer text is ignored. The label is
				// stored and compared in Equals, but none of the EPA string or payload methods
				// write it.
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP017SpeakerFILTER_3.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}

		// Property Details
		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			// The ParameterNumber values 1 to 7 are the same numbers that GetEPAConfigString
			// writes as literals and that GetEPAMacroString switches on, so a change here must be
			// matched there.
			get
			{
				return 1;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get
			{
				// MaxParameterSize is the field's width in the command payload and one term in
				// GetEPAPayloadLength.
				return 3;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get
			{
				return 563;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get
			{
				// FCY is the widest text field: GetEPACommandPayload pads it to 10 characters, and
				// SetEPACommandPayload reads exactly 10 back.
				return 10;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_FCY_PropertyID
		{
			get
			{
				return 564;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get
			{
				return 565;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get
			{
				return 566;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_SFT_PropertyID
		{
			get
			{
				return 567;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_BW_PropertyID
		{
			get
			{
				return 568;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}

		public static UInt32 TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get
			{
				return 569;
			}
		}

		public static UInt32 ID_ParameterNumber
		{
			get
			{
				// ID has parameter number 0 and size 0, so it adds nothing to the payload length
				// and has no payload slot; it appears in config text only inside the line prefix.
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
				// RmrLabel also has number 0 and size 0 and is left out of GetEPAPayloadLength's
				// sum.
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

		// Methods
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so when handlers are attached a call raises
			// one PropertyChanged per field, nine in all.
			TIMP017SpeakerFILTER_3_FILTER_3_TYPE = 0;
			TIMP017SpeakerFILTER_3_FILTER_3_FCY = "";
			TIMP017SpeakerFILTER_3_FILTER_3_GAIN = "";
			TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = "";
			TIMP017SpeakerFILTER_3_FILTER_3_SFT = "";
			TIMP017SpeakerFILTER_3_FILTER_3_BW = "";
			TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		public void SetValues(CTIMP017SpeakerFILTER_3 timp017speakerfilter_3)
		{
			// Copies field by field through the setters in declaration order. A value that fails
			// validation is skipped while the rest still copy, so the target can end up holding a
			// mix of old and new values.
			TIMP017SpeakerFILTER_3_FILTER_3_TYPE = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE;
			TIMP017SpeakerFILTER_3_FILTER_3_FCY = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY;
			TIMP017SpeakerFILTER_3_FILTER_3_GAIN = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN;
			TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE;
			TIMP017SpeakerFILTER_3_FILTER_3_SFT = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT;
			TIMP017SpeakerFILTER_3_FILTER_3_BW = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_BW;
			TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = timp017speakerfilter_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE;
			ID = timp017speakerfilter_3.ID;
			RmrLabel = timp017speakerfilter_3.RmrLabel;
		}

		public override bool Equals(object other)
		{
			// A null argument, or one of another type, gives false before any field is read.
			// Otherwise fields are compared in order and the checks stop mattering after the first
			// mismatch. The other object's private struct is reachable because C# access is per
			// class, not per instance.
			bool otherValue = other is CTIMP017SpeakerFILTER_3;
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.ID.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.ID);
			}
			if (otherValue == true)
			{
				otherValue = _TIMP017SpeakerFILTER_3.RmrLabel.Equals((other as CTIMP017SpeakerFILTER_3)._TIMP017SpeakerFILTER_3.RmrLabel);
			}
			return otherValue;
		}

		public override int GetHashCode()
		{
			// Hashing on ID alone agrees with Equals, since equal objects share an ID; records
			// that differ only in other fields get the same hash.
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Rechecks the stored values with the same validators the setters use, stopping at the
			// first one that fails.
			bool valid =
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_TYPE(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_TYPE) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_FCY(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_FCY) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_GAIN(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_GAIN) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_SLOPE(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SLOPE) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_SFT(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_SFT) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_BW(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_BW) &&
			IsValidTIMP017SpeakerFILTER_3_FILTER_3_ENABLE(_TIMP017SpeakerFILTER_3.TIMP017SpeakerFILTER_3_FILTER_3_ENABLE) &&
			IsValidID(_TIMP017SpeakerFILTER_3.ID) &&
			IsValidRmrLabel(_TIMP017SpeakerFILTER_3.RmrLabel);
			return valid;
		}

		public virtual void GetEPAConfigString(ref string configString)
		{
			// With ID 12 the prefix is "4,12,", so the seven appended lines run from
			// "4,12,4,1,<TYPE>" to "4,12,4,7,<ENABLE>", each ending in CR LF.
			String configBeginning = string.Format("{0},{1},", 4, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref string configString)
		{
			// Appends to configString rather than replacing it, so a caller can collect several
			// blocks in one string. The literal 4 and the numbers 1 to 7 match the macro switch
			// and the ParameterNumber properties.
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					1, 
					TIMP017SpeakerFILTER_3_FILTER_3_TYPE );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					2, 
					TIMP017SpeakerFILTER_3_FILTER_3_FCY );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					3, 
					TIMP017SpeakerFILTER_3_FILTER_3_GAIN );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					4, 
					TIMP017SpeakerFILTER_3_FILTER_3_SLOPE );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					5, 
					TIMP017SpeakerFILTER_3_FILTER_3_SFT );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					6, 
					TIMP017SpeakerFILTER_3_FILTER_3_BW );
			configString = configString + string.Format(
					"{0}{1},{2},{3}\r\n",
					configBeginning, 
					4, 
					7, 
					TIMP017SpeakerFILTER_3_FILTER_3_ENABLE );
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Unlike GetEPAConfigString, this overwrites configString. For ID 12 the result is
			// "4,12", with no line ending.
			configString = string.Format("{0},{1}", 4, ID);
		}

		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Starts empty, so a block other than 4, or a parameter outside 1 to 7, returns an
			// empty string. A matching entry is the prefix, a comma and the value: prefix "M" with
			// TYPE 3 gives "M,3".
			macrostring = string.Empty;
			string macroprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 4)
			{
				switch(parameterNumber)
				{
				case 1:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_TYPE);
					break;
				case 2:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_FCY);
					break;
				case 3:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_GAIN);
					break;
				case 4:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_SLOPE);
					break;
				case 5:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_SFT);
					break;
				case 6:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_BW);
					break;
				case 7:
					macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_3_FILTER_3_ENABLE);
					break;
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the per-field maximum sizes: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so the result
			// is the string "43".
			UInt32 payloadLengthInBytes =
					TIMP017SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize 
					+ TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize 
					+ ID_MaxParameterSize;
			payloadLength = string.Format(
					"{0}",
					payloadLengthInBytes);
		}

		/// <summary>
		/// Appends to the existing payload rather than replacing it. The field order here is the
		/// wire order that SetEPACommandPayload expects. Only TYPE and ENABLE go through
		/// C1Packet.ConvertNumberToString with their MaxParameterSize, and the text fields are
		/// padded with '\0' to theirs.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The third argument is the length of TYPE's decimal text: 1 for a value of 5 and 2
			// for a value of 11.
			payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_3_FILTER_3_TYPE, TIMP017SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP017SpeakerFILTER_3_FILTER_3_TYPE.ToString().Length);
			// PadRight only lengthens a string. The setters cap each text at its maximum, so each
			// padded field comes out exactly at its maximum width, and the slices in
			// SetEPACommandPayload line up.
			payload = payload + TIMP017SpeakerFILTER_3_FILTER_3_FCY.PadRight((int)TIMP017SpeakerFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			payload = payload + TIMP017SpeakerFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP017SpeakerFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload = payload + TIMP017SpeakerFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP017SpeakerFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload = payload + TIMP017SpeakerFILTER_3_FILTER_3_SFT.PadRight((int)TIMP017SpeakerFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload = payload + TIMP017SpeakerFILTER_3_FILTER_3_BW.PadRight((int)TIMP017SpeakerFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload = payload + C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_3_FILTER_3_ENABLE, TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP017SpeakerFILTER_3_FILTER_3_ENABLE.ToString().Length);
		}

		public virtual void SetEPACommandPayload(string payload)
		{
			// commandIndex is passed by ref to C1Packet.ConvertStringToNumber. The Substring calls
			// that follow start from whatever index that call leaves, and each one then advances
			// it by its own width: 10, 7, 7, 3 and 7.
			int commandIndex = 0;
			TIMP017SpeakerFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref commandIndex, TIMP017SpeakerFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			// Trim('\0') strips the padding at both ends. A slice can never exceed its field's
			// limit, so the setter always stores it. A payload too short for the running index
			// makes Substring throw ArgumentOutOfRangeException.
			TIMP017SpeakerFILTER_3_FILTER_3_FCY = payload.Substring(commandIndex, 10).Trim('\0');
			commandIndex += (int)10;
			TIMP017SpeakerFILTER_3_FILTER_3_GAIN = payload.Substring(commandIndex, 7).Trim('\0');
			commandIndex += (int)7;
			TIMP017SpeakerFILTER_3_FILTER_3_SLOPE = payload.Substring(commandIndex, 7).Trim('\0');
			commandIndex += (int)7;
			TIMP017SpeakerFILTER_3_FILTER_3_SFT = payload.Substring(commandIndex, 3).Trim('\0');
			commandIndex += (int)3;
			TIMP017SpeakerFILTER_3_FILTER_3_BW = payload.Substring(commandIndex, 7).Trim('\0');
			commandIndex += (int)7;
			// ENABLE goes through its setter, so a decoded number above 2 is stored as 2.
			TIMP017SpeakerFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref commandIndex, TIMP017SpeakerFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_TYPE(byte timp017speakerfilter_3_filter_3_type)
		{
			bool valid = true;			
			// Accepts 0 to 11 inclusive. The setter clamps before calling this, and IsValid
			// applies the same test to the stored value.
			if (timp017speakerfilter_3_filter_3_type < 0 || timp017speakerfilter_3_filter_3_type > 11)
			{
				valid = false; 
			}
			else if(0 != (timp017speakerfilter_3_filter_3_type - 0) % 1 && timp017speakerfilter_3_filter_3_type != 11)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_FCY(string timp017speakerfilter_3_filter_3_fcy)
		{
			bool valid = true;
			// Null fails, as does text over 10 characters; the empty string, which is the default,
			// passes.
			if (timp017speakerfilter_3_filter_3_fcy == null || timp017speakerfilter_3_filter_3_fcy.Length < 0 || timp017speakerfilter_3_filter_3_fcy.Length > 10)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_GAIN(string timp017speakerfilter_3_filter_3_gain)
		{
			bool valid = true;
			if (timp017speakerfilter_3_filter_3_gain == null || timp017speakerfilter_3_filter_3_gain.Length < 0 || timp017speakerfilter_3_filter_3_gain.Length > 7)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_SLOPE(string timp017speakerfilter_3_filter_3_slope)
		{
			bool valid = true;
			if (timp017speakerfilter_3_filter_3_slope == null || timp017speakerfilter_3_filter_3_slope.Length < 0 || timp017speakerfilter_3_filter_3_slope.Length > 7)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_SFT(string timp017speakerfilter_3_filter_3_sft)
		{
			bool valid = true;
			if (timp017speakerfilter_3_filter_3_sft == null || timp017speakerfilter_3_filter_3_sft.Length < 0 || timp017speakerfilter_3_filter_3_sft.Length > 3)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_BW(string timp017speakerfilter_3_filter_3_bw)
		{
			bool valid = true;
			if (timp017speakerfilter_3_filter_3_bw == null || timp017speakerfilter_3_filter_3_bw.Length < 0 || timp017speakerfilter_3_filter_3_bw.Length > 7)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidTIMP017SpeakerFILTER_3_FILTER_3_ENABLE(byte timp017speakerfilter_3_filter_3_enable)
		{
			bool valid = true;			
			// Accepts 0 to 2 inclusive, the same range the ENABLE setter clamps to.
			if (timp017speakerfilter_3_filter_3_enable < 0 || timp017speakerfilter_3_filter_3_enable > 2)
			{
				valid = false; 
			}
			else if(0 != (timp017speakerfilter_3_filter_3_enable - 0) % 1 && timp017speakerfilter_3_filter_3_enable != 2)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;			
			// Accepts 0 to 4294967040 inclusive, matching the ID setter's clamp.
			if (id < 0 || id > 4294967040)
			{
				valid = false; 
			}
			else if(0 != (id - 0) % 1 && id != 4294967040)
			{
				valid = false; 
			}
			return valid;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
			// Null fails, as does a label over 255 characters; the empty default passes.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false; 
			}
			return valid;
		}

		// Events
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Events are raised only while _SendNotification is true and a handler is attached, so
			// the property writes made inside the constructor notify nobody.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		// Types
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1,CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP017SpeakerFILTER_3
		{
			/// <summary>
			/// The field order mirrors the property order, and the layout attribute fixes it with
			/// no padding. The command payload, however, is built from the properties, not from
			/// this layout.
			/// </summary>
			public byte TIMP017SpeakerFILTER_3_FILTER_3_TYPE;
			public string TIMP017SpeakerFILTER_3_FILTER_3_FCY;
			public string TIMP017SpeakerFILTER_3_FILTER_3_GAIN;
			public string TIMP017SpeakerFILTER_3_FILTER_3_SLOPE;
			public string TIMP017SpeakerFILTER_3_FILTER_3_SFT;
			public string TIMP017SpeakerFILTER_3_FILTER_3_BW;
			public byte TIMP017SpeakerFILTER_3_FILTER_3_ENABLE;
			public UInt32 ID;
			public string RmrLabel;
		}

		// Fields
		private STIMP017SpeakerFILTER_3 _TIMP017SpeakerFILTER_3;
		/// <summary>
		/// Both lists are created with the object, so derived code can add to them without a null
		/// check.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Starts true; OnPropertyChanged checks it before raising each event.
		/// </summary>
		private bool _SendNotification = true;

	}
}
