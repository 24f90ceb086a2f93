/*
 * Holds the settings of one filter block as a bindable object: seven device parameters (a type
 * code, five text fields and an enable code) plus an ID and a label. The values live in a private
 * struct and are exposed through properties that validate each value and raise PropertyChanged.
 * Numeric setters clamp out-of-range values, while string setters silently ignore null or
 * over-long input. The object converts to several text forms: config lines shaped
 * "11,ID,11,param,value", a single-parameter macro string, and a fixed-width command payload.
 * GetEPACommandPayload writes that payload and SetEPACommandPayload reads it back in the same
 * field order. Static ParameterNumber and MaxParameterSize properties give each parameter's number
 * and width.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
namespace ZenteZo
{
	public class CTIMP014ProcessingFILTER_8 : INotifyPropertyChanged
	{
		/// <summary>
		/// Writes the five text fields and the label straight into the struct so they start empty
		/// rather than null, then runs SetDefaultValues through the public setters. No handler can
		/// be attached yet, so those setter calls raise no events here. _SendNotification is
		/// already true because field initializers run before the constructor body.
		/// </summary>
		public CTIMP014ProcessingFILTER_8()
		{
			_TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY = string.Empty;
			_TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN = string.Empty;
			_TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE = string.Empty;
			_TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT = string.Empty;
			_TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW = string.Empty;
			_TIMP014ProcessingFILTER_8.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// Runs the default constructor first, then copies every value from the other instance
		/// through the setters. A null argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP014ProcessingFILTER_8(CTIMP014ProcessingFILTER_8 timp014processingfilter_8)
			: this()
		{
			SetValues(timp014processingfilter_8);
		}
		~CTIMP014ProcessingFILTER_8()
		{
		}
		
		/// <summary>
		/// Backing store for all nine values. Sequential layout with Pack=1 fixes the field order
		/// and removes padding. The class reads this struct directly in the constructor, Equals and
		/// IsValid, and elsewhere goes through the properties.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP014ProcessingFILTER_8
		{
			public byte TIMP014ProcessingFILTER_8_FILTER_8_TYPE;
			public string TIMP014ProcessingFILTER_8_FILTER_8_FCY;
			public string TIMP014ProcessingFILTER_8_FILTER_8_GAIN;
			public string TIMP014ProcessingFILTER_8_FILTER_8_SLOPE;
			public string TIMP014ProcessingFILTER_8_FILTER_8_SFT;
			public string TIMP014ProcessingFILTER_8_FILTER_8_BW;
			public byte TIMP014ProcessingFILTER_8_FILTER_8_ENABLE;
			public uint ID;
			public string RmrLabel;
		}
		
		/// <summary>
		/// As a value-type field, the struct belongs to this object alone. SetValues copies values
		/// field by field and never shares the struct between instances.
		/// </summary>
		private STIMP014ProcessingFILTER_8 _TIMP014ProcessingFILTER_8;
		public byte TIMP014ProcessingFILTER_8_FILTER_8_TYPE
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE;
			}
			set
			{
			 	// Values above 11 are clamped to 11 instead of rejected, so assigning 20 stores
			 	// 11. After clamping the validator always passes, so every assignment stores a
			 	// value and raises PropertyChanged, even when the value is unchanged.
			 	byte value_to_check = (byte)value;
				if (value_to_check > 11)
				{
					value_to_check = (byte)11;
				}
				if (value_to_check < 0)
				{
					value_to_check = (byte)0;
				}
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_TYPE(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_TYPE");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_8_FILTER_8_FCY
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY;
			}
			set
			{
			 	// Null, or a string longer than 10 characters, fails the validator and is dropped
			 	// silently: the old value stays and no event is raised. The limit of 10 matches
			 	// FCY_MaxParameterSize, which keeps the padded payload field exact.
			 	string value_to_check = value;
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_FCY(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_FCY");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_8_FILTER_8_GAIN
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN;
			}
			set
			{
			 	// Same rule with a limit of 7 characters, matching GAIN_MaxParameterSize. An empty
			 	// string is accepted.
			 	string value_to_check = value;
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_GAIN(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_GAIN");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_8_FILTER_8_SLOPE
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE;
			}
			set
			{
			 	// Limit of 7 characters, matching SLOPE_MaxParameterSize. A rejected value leaves
			 	// the previous one in place.
			 	string value_to_check = value;
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_SLOPE(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_SLOPE");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_8_FILTER_8_SFT
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT;
			}
			set
			{
			 	// Limit of 3 characters, matching SFT_MaxParameterSize.
			 	string value_to_check = value;
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_SFT(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_SFT");
				}
			}
		}
		
		public string TIMP014ProcessingFILTER_8_FILTER_8_BW
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW;
			}
			set
			{
			 	// Limit of 7 characters, matching BW_MaxParameterSize.
			 	string value_to_check = value;
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_BW(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_BW");
				}
			}
		}
		
		public byte TIMP014ProcessingFILTER_8_FILTER_8_ENABLE
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE;
			}
			set
			{
			 	// Clamped to at most 2, so assigning 5 stores 2. The values 0, 1 and 2 are stored
			 	// as given, and every assignment raises PropertyChanged.
			 	byte value_to_check = (byte)value;
				if (value_to_check > 2)
				{
					value_to_check = (byte)2;
				}
				if (value_to_check < 0)
				{
					value_to_check = (byte)0;
				}
				if (this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_ENABLE(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE = value_to_check;
					this.OnPropertyChanged("TIMP014ProcessingFILTER_8_FILTER_8_ENABLE");
				}
			}
		}
		
		public uint ID
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.ID;
			}
			set
			{
			 	// Capped at 4294967040, so assigning uint.MaxValue (4294967295) stores 4294967040.
			 	// ID is written into the config strings and is the only input to GetHashCode.
			 	uint value_to_check = (uint)value;
				if (value_to_check > 4294967040)
				{
					value_to_check = (uint)4294967040;
				}
				if (value_to_check < 0)
				{
					value_to_check = (uint)0;
				}
				if (this.IsValidID(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.ID = value_to_check;
					this.OnPropertyChanged("ID");
				}
			}
		}
		
		public string RmrLabel
		{
			get
			{
				return this._TIMP014ProcessingFILTER_8.RmrLabel;
			}
			set
			{
			 	// Accepts any non-null string of up to 255 characters. RmrLabel takes no part in
			 	// the config, macro or payload strings, only in equality and validation.
			 	string value_to_check = value;
				if (this.IsValidRmrLabel(value_to_check) == true)
				{
					this._TIMP014ProcessingFILTER_8.RmrLabel = value_to_check;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// The parameter numbers for TYPE through ENABLE run from 1 to 7 in field order. They match
		/// the numbers written as literals in GetEPAConfigString and in the GetEPAMacroString
		/// switch.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_TYPE_ParameterNumber
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// MaxParameterSize gives each parameter's width in the command payload, and
		/// GetEPAPayloadLength sums these widths. The text widths are repeated as literals in
		/// SetEPACommandPayload, so a change here must also be made there.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_TYPE_PropertyID
		{
			get
			{
				return 844;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_FCY_MaxParameterSize
		{
			get
			{
				return 10;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_FCY_PropertyID
		{
			get
			{
				return 845;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_GAIN_PropertyID
		{
			get
			{
				return 846;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SLOPE_PropertyID
		{
			get
			{
				return 847;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_SFT_PropertyID
		{
			get
			{
				return 848;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_BW_PropertyID
		{
			get
			{
				return 849;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		public static uint TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_PropertyID
		{
			get
			{
				return 850;
			}
		}
		/// <summary>
		/// ID and RmrLabel report parameter number 0 and size 0. Neither is written into the
		/// per-parameter config lines or the command payload.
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

		
		
		/// <summary>
		/// Each instance starts with its own empty lists, so they are not null after construction.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		/// <summary>
		/// Resets every value through the setters, so a reset also raises PropertyChanged for any
		/// attached handlers. Because the method is virtual and the constructor calls it, a derived
		/// override runs before the derived constructor body does.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP014ProcessingFILTER_8_FILTER_8_TYPE = 0;
			this.TIMP014ProcessingFILTER_8_FILTER_8_FCY = "";
			this.TIMP014ProcessingFILTER_8_FILTER_8_GAIN = "";
			this.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE = "";
			this.TIMP014ProcessingFILTER_8_FILTER_8_SFT = "";
			this.TIMP014ProcessingFILTER_8_FILTER_8_BW = "";
			this.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
		}
		
		/// <summary>
		/// Assigns through the setters in parameter order. The source already holds values that
		/// passed the same checks, so every assignment is accepted and raises an event.
		/// </summary>
		public void SetValues(CTIMP014ProcessingFILTER_8 timp014processingfilter_8)
		{
			this.TIMP014ProcessingFILTER_8_FILTER_8_TYPE = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE;
			this.TIMP014ProcessingFILTER_8_FILTER_8_FCY = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY;
			this.TIMP014ProcessingFILTER_8_FILTER_8_GAIN = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN;
			this.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE;
			this.TIMP014ProcessingFILTER_8_FILTER_8_SFT = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT;
			this.TIMP014ProcessingFILTER_8_FILTER_8_BW = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_BW;
			this.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE = timp014processingfilter_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE;
			this.ID = timp014processingfilter_8.ID;
			this.RmrLabel = timp014processingfilter_8.RmrLabel;
		}
		
		/// <summary>
		/// Compares all nine stored values, with strings compared by content through string ==. An
		/// instance of a derived type still passes the type check.
		/// </summary>
		public override bool Equals(Object other)
		{
			return  other is CTIMP014ProcessingFILTER_8 && 
								this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW &&
				this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE &&
				this._TIMP014ProcessingFILTER_8.ID == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.ID &&
				this._TIMP014ProcessingFILTER_8.RmrLabel == ((CTIMP014ProcessingFILTER_8)other)._TIMP014ProcessingFILTER_8.RmrLabel;
		}
		
		/// <summary>
		/// Hashes only ID, which keeps equal objects hash-equal because Equals also requires equal
		/// IDs. Changing ID on an object stored in a hashed collection changes its hash.
		/// </summary>
		public override int GetHashCode()
		{
		    return ID.GetHashCode();
		}
		
		/// <summary>
		/// Re-checks every stored value with the same validators the setters use and stops at the
		/// first failure. Since the setters only store values that pass, a freshly built or copied
		/// object returns true.
		/// </summary>
		public virtual bool IsValid()
		{
			return this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_TYPE(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_TYPE) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_FCY(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_FCY) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_GAIN(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_GAIN) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_SLOPE(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SLOPE) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_SFT(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_SFT) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_BW(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_BW) &&
			this.IsValidTIMP014ProcessingFILTER_8_FILTER_8_ENABLE(this._TIMP014ProcessingFILTER_8.TIMP014ProcessingFILTER_8_FILTER_8_ENABLE) &&
			this.IsValidID(this._TIMP014ProcessingFILTER_8.ID) &&
			this.IsValidRmrLabel(this._TIMP014ProcessingFILTER_8.RmrLabel);
		}
		
		/// <summary>
		/// Builds the prefix "11,&lt;ID&gt;," and hands it to the overload. For ID 5 and TYPE 3,
		/// the first line appended is "11,5,11,1,3\r\n".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (ushort)11, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends seven CRLF-terminated lines, one for each parameter number from 1 to 7, each
		/// shaped prefix + "11,&lt;number&gt;,&lt;value&gt;". Text already in configString is kept
		/// in front, and a null configString concatenates as empty.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)1, TIMP014ProcessingFILTER_8_FILTER_8_TYPE);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)2, TIMP014ProcessingFILTER_8_FILTER_8_FCY);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)3, TIMP014ProcessingFILTER_8_FILTER_8_GAIN);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)4, TIMP014ProcessingFILTER_8_FILTER_8_SLOPE);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)5, TIMP014ProcessingFILTER_8_FILTER_8_SFT);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)6, TIMP014ProcessingFILTER_8_FILTER_8_BW);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning, (ushort)11, (ushort)7, TIMP014ProcessingFILTER_8_FILTER_8_ENABLE);
		}
		
		/// <summary>
		/// Replaces configString instead of appending to it, giving "11,&lt;ID&gt;" with no
		/// trailing comma or newline, for example "11,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)11, ID);
		}
		
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a block number other than 11 or a parameter number outside 1 to 7
			// returns an empty string.
			macrostring = string.Empty;
			
			string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch (subBlockNumber)
			{
				case (uint)11 :
				{
					switch (parameterNumber)
					{
						case (uint)1 :
						{
							// The output holds only the prefix and the value, so prefix "P" with
							// TYPE 3 gives "P,3".
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_TYPE);
							break;
						}
						case (uint)2 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_FCY);
							break;
						}
						case (uint)3 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_GAIN);
							break;
						}
						case (uint)4 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_SLOPE);
							break;
						}
						case (uint)5 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_SFT);
							break;
						}
						case (uint)6 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_BW);
							break;
						}
						case (uint)7 :
						{
							macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_8_FILTER_8_ENABLE);
							break;
						}
					}
					break;
				}
			}
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the widths of the payload fields: 3+10+7+7+3+7+6+0 = 43, returned as the text
			// "43". The five text fields account for 34 of these and the two number fields for 9.
			uint payloadLengthInt = (uint)(TIMP014ProcessingFILTER_8_FILTER_8_TYPE_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_FCY_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_GAIN_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_SLOPE_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_SFT_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_BW_MaxParameterSize + TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_MaxParameterSize + ID_MaxParameterSize);
			payloadLength = string.Format("{0}", payloadLengthInt);
		}
		
		/// <summary>
		/// Appends to the caller's payload rather than replacing it. Field order must match
		/// SetEPACommandPayload. TYPE and ENABLE are sized by their MaxParameterSize; the five text
		/// fields are padded with '\0' to theirs.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload )
		{
			// The setters keep each string within its MaxParameterSize, so the PadRight calls
			// below always produce exactly that many characters and never cut anything off.
			string timp014processingfilter_8_filter_8_fcyString = TIMP014ProcessingFILTER_8_FILTER_8_FCY;
			string timp014processingfilter_8_filter_8_gainString = TIMP014ProcessingFILTER_8_FILTER_8_GAIN;
			string timp014processingfilter_8_filter_8_slopeString = TIMP014ProcessingFILTER_8_FILTER_8_SLOPE;
			string timp014processingfilter_8_filter_8_sftString = TIMP014ProcessingFILTER_8_FILTER_8_SFT;
			string timp014processingfilter_8_filter_8_bwString = TIMP014ProcessingFILTER_8_FILTER_8_BW;
			// The decimal text of TYPE and ENABLE is built only to pass its length to
			// C1Packet.ConvertNumberToString. For TYPE 11 that length is 2.
			string timp014processingfilter_8_filter_8_typeString = TIMP014ProcessingFILTER_8_FILTER_8_TYPE.ToString();
			string timp014processingfilter_8_filter_8_enableString = TIMP014ProcessingFILTER_8_FILTER_8_ENABLE.ToString();
			payload = payload + C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_8_FILTER_8_TYPE, TIMP014ProcessingFILTER_8_FILTER_8_TYPE_MaxParameterSize, timp014processingfilter_8_filter_8_typeString.Length);
			// For example, FCY "1000" becomes "1000" followed by six '\0' characters, filling its
			// 10 positions.
			payload = payload + timp014processingfilter_8_filter_8_fcyString.PadRight((int)TIMP014ProcessingFILTER_8_FILTER_8_FCY_MaxParameterSize, '\0');
			payload = payload + timp014processingfilter_8_filter_8_gainString.PadRight((int)TIMP014ProcessingFILTER_8_FILTER_8_GAIN_MaxParameterSize, '\0');
			payload = payload + timp014processingfilter_8_filter_8_slopeString.PadRight((int)TIMP014ProcessingFILTER_8_FILTER_8_SLOPE_MaxParameterSize, '\0');
			payload = payload + timp014processingfilter_8_filter_8_sftString.PadRight((int)TIMP014ProcessingFILTER_8_FILTER_8_SFT_MaxParameterSize, '\0');
			payload = payload + timp014processingfilter_8_filter_8_bwString.PadRight((int)TIMP014ProcessingFILTER_8_FILTER_8_BW_MaxParameterSize, '\0');
			payload = payload + C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_8_FILTER_8_ENABLE, TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_MaxParameterSize, timp014processingfilter_8_filter_8_enableString.Length);
		}
		
		/// <summary>
		/// Reads the fields in the same order GetEPACommandPayload writes them. startByte is passed
		/// by ref to C1Packet.ConvertStringToNumber, and each Substring read starts wherever that
		/// call leaves it.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int startByte = 0;
			string timp014processingfilter_8_filter_8_fcyString = string.Empty;
			string timp014processingfilter_8_filter_8_gainString = string.Empty;
			string timp014processingfilter_8_filter_8_slopeString = string.Empty;
			string timp014processingfilter_8_filter_8_sftString = string.Empty;
			string timp014processingfilter_8_filter_8_bwString = string.Empty;
			TIMP014ProcessingFILTER_8_FILTER_8_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingFILTER_8_FILTER_8_TYPE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException when the payload is shorter than the
			// offset plus the width. The widths 10, 7, 7, 3 and 7 are literals equal to the
			// matching MaxParameterSize values.
			timp014processingfilter_8_filter_8_fcyString = payload.Substring(startByte,10);
			// Trim removes '\0' padding from both ends, so "1000" plus six NULs yields "1000". The
			// assignment goes through the setter, which always accepts a string of at most 10
			// characters and raises PropertyChanged.
			TIMP014ProcessingFILTER_8_FILTER_8_FCY = timp014processingfilter_8_filter_8_fcyString.Trim((char)0);
			startByte += 10;
			timp014processingfilter_8_filter_8_gainString = payload.Substring(startByte,7);
			TIMP014ProcessingFILTER_8_FILTER_8_GAIN = timp014processingfilter_8_filter_8_gainString.Trim((char)0);
			startByte += 7;
			timp014processingfilter_8_filter_8_slopeString = payload.Substring(startByte,7);
			TIMP014ProcessingFILTER_8_FILTER_8_SLOPE = timp014processingfilter_8_filter_8_slopeString.Trim((char)0);
			startByte += 7;
			timp014processingfilter_8_filter_8_sftString = payload.Substring(startByte,3);
			TIMP014ProcessingFILTER_8_FILTER_8_SFT = timp014processingfilter_8_filter_8_sftString.Trim((char)0);
			startByte += 3;
			timp014processingfilter_8_filter_8_bwString = payload.Substring(startByte,7);
			TIMP014ProcessingFILTER_8_FILTER_8_BW = timp014processingfilter_8_filter_8_bwString.Trim((char)0);
			startByte += 7;
			// The value passes through the ENABLE setter, so anything above 2 is stored as 2. The
			// TYPE value read earlier is likewise stored as 11 when it exceeds 11.
			TIMP014ProcessingFILTER_8_FILTER_8_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingFILTER_8_FILTER_8_ENABLE_MaxParameterSize));
		}
		
		/// <summary>
		/// Accepts 0 to 11 inclusive, the same range the TYPE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_TYPE(byte timp014processingfilter_8_filter_8_type)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_type < (byte)0 || timp014processingfilter_8_filter_8_type > (byte)11)
			{
				isValid = false;
			}
			else
			{
				if (timp014processingfilter_8_filter_8_type % 1 != 0 && timp014processingfilter_8_filter_8_type != (byte)11)
				{
					isValid = false;
				}
			}
			return isValid;
		}
		
		/// <summary>
		/// Rejects null and any string longer than 10 characters. An empty string passes.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_FCY(string timp014processingfilter_8_filter_8_fcy)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_fcy == null || timp014processingfilter_8_filter_8_fcy.Length < 0 || timp014processingfilter_8_filter_8_fcy.Length > 10)
			{
				isValid = false;
			}
			return isValid;
		}
		
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_GAIN(string timp014processingfilter_8_filter_8_gain)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_gain == null || timp014processingfilter_8_filter_8_gain.Length < 0 || timp014processingfilter_8_filter_8_gain.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_SLOPE(string timp014processingfilter_8_filter_8_slope)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_slope == null || timp014processingfilter_8_filter_8_slope.Length < 0 || timp014processingfilter_8_filter_8_slope.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_SFT(string timp014processingfilter_8_filter_8_sft)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_sft == null || timp014processingfilter_8_filter_8_sft.Length < 0 || timp014processingfilter_8_filter_8_sft.Length > 3)
			{
				isValid = false;
			}
			return isValid;
		}
		
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_BW(string timp014processingfilter_8_filter_8_bw)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_bw == null || timp014processingfilter_8_filter_8_bw.Length < 0 || timp014processingfilter_8_filter_8_bw.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts 0 to 2 inclusive, the range the ENABLE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_8_FILTER_8_ENABLE(byte timp014processingfilter_8_filter_8_enable)
		{
			bool isValid = true;
			if (timp014processingfilter_8_filter_8_enable < (byte)0 || timp014processingfilter_8_filter_8_enable > (byte)2)
			{
				isValid = false;
			}
			else
			{
				if (timp014processingfilter_8_filter_8_enable % 1 != 0 && timp014processingfilter_8_filter_8_enable != (byte)2)
				{
					isValid = false;
				}
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts any value up to 4294967040, which is the ID setter's cap.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			if (id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			else
			{
				if (id % 1 != 0 && id != 4294967040)
				{
					isValid = false;
				}
			}
			return isValid;
		}
		
		/// <summary>
		/// Accepts any non-null string of up to 255 characters.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}
		
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when at least one handler is attached and _SendNotification is
		/// true. Each caller passes the exact public property name, which is what binding code
		/// matches on.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && this._SendNotification == true)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		
		private bool _SendNotification = true;
	}
}
