/*
 * Holds one filter's parameter set (type, frequency, gain, slope, shape, bandwidth and enable
 * flag, plus an ID and a label) in one private struct, and turns it into the text forms sent to a
 * device. Public properties clamp or length-check each incoming value, and they raise
 * PropertyChanged only when the value is accepted. Config strings, macro strings and fixed-width
 * command payloads are built from the properties in parameter-number order 1 to 7.
 * SetEPACommandPayload reads the same payload layout back through the same setters. The static
 * ParameterNumber and MaxParameterSize constants tie these formats together, so changing one
 * number or width affects every format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace EvveTor
{
	// Timp output filter
	public class CTIMP017CT_Beamforming_SpeakerFILTER_4 : INotifyPropertyChanged
	{
		/// <summary>
		/// This structure hold all the parameters
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct STIMP017CT_Beamforming_SpeakerFILTER_4
		{
			/// <summary>
			/// The setter clamps anything above 11 down to 11 before storing it, so this field
			/// stays within 0 to 11.
			/// </summary>
			public byte TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE; //Filter Type
			/// <summary>
			/// Kept as text rather than a number; the setter accepts any non-null string of up to
			/// 10 characters, which is also this field's fixed width in the command payload.
			/// </summary>
			public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY;	//Freqency, Fc, or Fy (decimal Hz no decimal locations, no comma sep)
			/// <summary>
			/// The setter accepts up to 7 characters, the same as this field's payload width.
			/// </summary>
			public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN;	//Gain (in dB, decimal)
			public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE;	//Slope (dB/Octave)
			public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT;	//Filter Shape (0-99, TI format)
			public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW;	//Bandwidth (octave, decimal)
			/// <summary>
			/// The setter clamps this field to at most 2.
			/// </summary>
			public byte TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE; //Enable Filter
			
			/// <summary>
			/// Written into config-string headers and used by GetHashCode, but not part of the
			/// command payload.
			/// </summary>
			public UInt32 ID;//Property ID
			/// <summary>
			/// Limited to 255 characters by IsValidRmrLabel; it is not written into any device
			/// string built here.
			/// </summary>
			public string RmrLabel; //Object Label
		}

		// Actual parameter data
		private STIMP017CT_Beamforming_SpeakerFILTER_4 _TIMP017CT_Beamforming_SpeakerFILTER_4;
		
		// Any elements or attributes (including white space) which do not match the current schema
		// will be put into this area when when loading a xml file.
		// This way they will be reserialized when the file is again saved.
		// This will maintain backwards and forwards compatibility of the xml file
		// and is necessary when different versions of the code save the same file
		#region Unknown Schema blocks
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#endregion
		// Controls whether a property changed notification is sent
		private bool _SendNotification = true;
		
		#region Constructor, Destructor, and Initialization
		// default constructor
		public CTIMP017CT_Beamforming_SpeakerFILTER_4()
		{
			// A new struct leaves its string fields null. Setting them to empty first means the
			// getters never return null, even if a setter called by SetDefaultValues rejected its
			// value and left the field untouched.
			_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = string.Empty;
			_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = string.Empty;
			_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = string.Empty;
			_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = string.Empty;
			_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = string.Empty;
			_TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override in a derived class runs here before the
			// derived constructor body. The setters raise PropertyChanged, but no handler can be
			// attached yet.
			SetDefaultValues();
		}
		
		// set values constructor
		public CTIMP017CT_Beamforming_SpeakerFILTER_4(CTIMP017CT_Beamforming_SpeakerFILTER_4 timp017ct_beamforming_speakerfilter_4) : this ()
		{
			// The : this() call applies the defaults first, then every property is copied through
			// the setters, so the copy is validated like any other assignment. A null argument
			// throws NullReferenceException. The unknown-node and unknown-attribute lists are not
			// copied.
			SetValues(timp017ct_beamforming_speakerfilter_4);
		}
		
		// destructor
		~CTIMP017CT_Beamforming_SpeakerFILTER_4()
		{
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The setter clamps rather than rejects: assigning 200 stores 11. After clamping, the
		/// validator passes, so every assignment stores a value and raises PropertyChanged, even
		/// when it equals the current one.
		/// </summary>
		public byte TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE;}
			set
			{
				//Clip value
				byte timp017ct_beamforming_speakerfilter_4_filter_4_type = value;
				if(value > 11)
					timp017ct_beamforming_speakerfilter_4_filter_4_type = 11;
				if(value < 0)
					timp017ct_beamforming_speakerfilter_4_filter_4_type = 0;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(timp017ct_beamforming_speakerfilter_4_filter_4_type))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = timp017ct_beamforming_speakerfilter_4_filter_4_type;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE");
				}
			}
		}
		/// <summary>
		/// String setters do not clamp. A null value or one longer than 10 characters is silently
		/// ignored: the old value stays and no notification is raised.
		/// </summary>
		public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY;}
			set
			{
				string timp017ct_beamforming_speakerfilter_4_filter_4_fcy = value;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(timp017ct_beamforming_speakerfilter_4_filter_4_fcy))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = timp017ct_beamforming_speakerfilter_4_filter_4_fcy;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY");
				}
			}
		}
		/// <summary>
		/// Same pattern as FCY with a 7-character limit matching GAIN_MaxParameterSize: "-12.5" (5
		/// characters) is stored, while "-12.5000" (8) is dropped.
		/// </summary>
		public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN;}
			set
			{
				string timp017ct_beamforming_speakerfilter_4_filter_4_gain = value;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(timp017ct_beamforming_speakerfilter_4_filter_4_gain))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = timp017ct_beamforming_speakerfilter_4_filter_4_gain;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN");
				}
			}
		}
		/// <summary>
		/// Uses a 7-character limit, the same as SLOPE_MaxParameterSize.
		/// </summary>
		public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE;}
			set
			{
				string timp017ct_beamforming_speakerfilter_4_filter_4_slope = value;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(timp017ct_beamforming_speakerfilter_4_filter_4_slope))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = timp017ct_beamforming_speakerfilter_4_filter_4_slope;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE");
				}
			}
		}
		/// <summary>
		/// Uses a 3-character limit, the same as SFT_MaxParameterSize.
		/// </summary>
		public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT;}
			set
			{
				string timp017ct_beamforming_speakerfilter_4_filter_4_sft = value;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(timp017ct_beamforming_speakerfilter_4_filter_4_sft))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = timp017ct_beamforming_speakerfilter_4_filter_4_sft;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT");
				}
			}
		}
		/// <summary>
		/// Uses a 7-character limit, the same as BW_MaxParameterSize.
		/// </summary>
		public string TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW;}
			set
			{
				string timp017ct_beamforming_speakerfilter_4_filter_4_bw = value;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(timp017ct_beamforming_speakerfilter_4_filter_4_bw))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = timp017ct_beamforming_speakerfilter_4_filter_4_bw;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW");
				}
			}
		}
		/// <summary>
		/// Clamped like TYPE, with 2 as the ceiling: assigning 5 stores 2.
		/// </summary>
		public byte TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE;}
			set
			{
				//Clip value
				byte timp017ct_beamforming_speakerfilter_4_filter_4_enable = value;
				if(value > 2)
					timp017ct_beamforming_speakerfilter_4_filter_4_enable = 2;
				if(value < 0)
					timp017ct_beamforming_speakerfilter_4_filter_4_enable = 0;
				if(IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(timp017ct_beamforming_speakerfilter_4_filter_4_enable))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = timp017ct_beamforming_speakerfilter_4_filter_4_enable;
					this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE");
				}
			}
		}
		/// <summary>
		/// Values above 4294967040 are clamped to 4294967040, and the validator then accepts the
		/// result, so every assignment stores a value and notifies. Because GetHashCode uses ID,
		/// changing it changes the object's hash.
		/// </summary>
		public UInt32 ID
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.ID;}
			set
			{
				//Clip value
				uint id = value;
				if(value > 4294967040)
					id = 4294967040;
				if(value < 0)
					id = 0;
				if(IsValidID(id))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.ID = id;
					this.OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Accepts any non-null string of up to 255 characters; anything else leaves the label
		/// unchanged with no notification.
		/// </summary>
		public string RmrLabel
		{
			get {return _TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel;}
			set
			{
				string rmrlabel = value;
				if(IsValidRmrLabel(rmrlabel))
				{
					_TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}
		#endregion
		
		#region Parameter Constants
		/// <summary>
		/// For each parameter, ParameterNumber is the index written in config and macro strings,
		/// and MaxParameterSize is its fixed field width in the command payload. For the string
		/// fields, these widths equal the setters' length limits.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_ParameterNumber {get {return 1;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize {get {return 3;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_PropertyID {get {return 0xD87;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_ParameterNumber {get {return 2;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize {get {return 10;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_PropertyID {get {return 0xD88;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_ParameterNumber {get {return 3;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize {get {return 7;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_PropertyID {get {return 0xD89;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_ParameterNumber {get {return 4;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize {get {return 7;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_PropertyID {get {return 0xD8A;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_ParameterNumber {get {return 5;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize {get {return 3;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_PropertyID {get {return 0xD8B;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_ParameterNumber {get {return 6;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize {get {return 7;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_PropertyID {get {return 0xD8C;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_ParameterNumber {get {return 7;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize {get {return 6;}}
		public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_PropertyID {get {return 0xD8D;}}
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
		/// length and are never written as parameters.
		/// </summary>
		public static UInt32 ID_ParameterNumber {get {return 0;}}
		public static UInt32 ID_MaxParameterSize {get {return 0;}}
		public static UInt32 ID_PropertyID {get {return 0x1369;}}
		public static UInt32 RmrLabel_ParameterNumber {get {return 0;}}
		public static UInt32 RmrLabel_MaxParameterSize {get {return 0;}}
		public static UInt32 RmrLabel_PropertyID {get {return 0x10002;}}
		#endregion
		
		#region Methods
		/// <summary>
		/// Assigns through the setters, so each default is validated and raises PropertyChanged.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = 0;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = "";
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = "";
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = "";
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = "";
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = "";
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
		}
		
		/// <summary>
		/// Reads the source's public getters and assigns through this object's setters in parameter
		/// order, which raises one PropertyChanged per field.
		/// </summary>
		public void SetValues(CTIMP017CT_Beamforming_SpeakerFILTER_4 timp017ct_beamforming_speakerfilter_4)
		{
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = timp017ct_beamforming_speakerfilter_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE;
			this.ID = timp017ct_beamforming_speakerfilter_4.ID;
			this.RmrLabel = timp017ct_beamforming_speakerfilter_4.RmrLabel;
		}
		
		/// <summary>
		/// Compares the struct fields directly; strings are compared by ordinal value through ==.
		/// Any object that is not this class, including null, gives false. The unknown-node and
		/// unknown-attribute lists take no part in the comparison.
		/// </summary>
		public override bool Equals (object other)
		{
			return	(other is CTIMP017CT_Beamforming_SpeakerFILTER_4) &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.ID == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.ID &&
					this._TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel == ((CTIMP017CT_Beamforming_SpeakerFILTER_4)other)._TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel;
		}

		/// <summary>
		/// Uses ID alone. This stays consistent with Equals because equal objects share an ID;
		/// objects with the same ID but different parameters just share a hash.
		/// </summary>
		public override int GetHashCode ()
		{
			return ID.GetHashCode ();
		}

		/// <summary>
		/// The checks are joined with ||, so the result is true as soon as any one field passes its
		/// check, and false only if every field fails.
		/// </summary>
		public virtual bool IsValid ()
		{
			return	this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW) ||
					this.IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(this._TIMP017CT_Beamforming_SpeakerFILTER_4.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE) ||
					this.IsValidID(this._TIMP017CT_Beamforming_SpeakerFILTER_4.ID) ||
					this.IsValidRmrLabel(this._TIMP017CT_Beamforming_SpeakerFILTER_4.RmrLabel);
		}
		
		/// <summary>
		/// Builds the header from the literal 5 and the ID (ID 42 gives "5,42,") and then appends
		/// the parameter lines. The caller's string is appended to, not cleared.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Write Header
			string configBeginning = string.Format("{0},{1},", (UInt16)(5), this.ID);
			this.GetEPAConfigString(configBeginning,ref configString);
		}

		/// <summary>
		/// Each line is the header, the literal 5, the parameter number and the value, ending in
		/// CRLF. With header "5,42," and TYPE 3, the first line is "5,42,5,1,3\r\n". The numbers 1
		/// to 7 match the ParameterNumber constants; ID and RmrLabel get no line of their own.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{	// Write Parameters. Configstring is passed by reference so it can easily be added to with each call,
			// and at the end it will have all of the info from this class
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(1),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(2),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(3),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(4),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(5),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(6),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(UInt16)(5),(UInt16)(7),this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE);
		}
		
		/// <summary>
		/// Unlike GetEPAConfigString, this replaces the caller's string instead of appending to it,
		/// and it has no trailing comma: ID 42 gives "5,42".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Write Header
			configString = string.Format("{0},{1}",(UInt16)(5),this.ID);
		}

		/// <summary>
		/// The result is reset to empty first, so any subBlockNumber other than 5, or any
		/// parameterNumber outside 1 to 7, returns an empty string.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Will write string to be used in .MSO macro commands.
			// Most subblocks/parameters will return parameters, but some will return strings
			macrostring = string.Empty;
			string header = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);
			switch(subBlockNumber)
			{
				case 5:
					// Each case writes the prefix, a comma and the current value: prefix "M" with
					// FCY "1000" gives "M,1000".
					switch(parameterNumber)
					{
						case 1:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE);
							break;
						case 2:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY);
							break;
						case 3:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN);
							break;
						case 4:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE);
							break;
						case 5:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT);
							break;
						case 6:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW);
							break;
						case 7:
							macrostring = string.Format("{0},{1}", prefix, this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE);
							break;
					}
					break;
			}
		}

		/// <summary>
		/// With the constants as they stand, the total is 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, with
		/// ID contributing 0. The sum is returned as decimal text.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sum the length of each of the Max Parameter sizes
			UInt32 total = TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}",total);
		}
	
		/// <summary>
		/// Appends to the caller's payload in parameter order. Each string field is right-padded
		/// with '\0' to its MaxParameterSize, and the setters cap its length at that same size, so
		/// every string field comes out exactly that wide: GAIN "-3" becomes "-3" followed by five
		/// nulls. The numeric fields go through C1Packet.ConvertNumberToString, which is given the
		/// value, its width and the length of its decimal text.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Order of these matters so that it will be parsed correctly by device.
			// Converts each parameter in correct order to a string and adds it to payload
			payload += C1Packet.ConvertNumberToString(this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE,TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize,this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE.ToString().Length);
			payload += this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
			payload += this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
			payload += this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
			payload += this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
			payload += this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE,TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize,this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE.ToString().Length);		}

		/// <summary>
		/// Reads the fields in the same order that GetEPACommandPayload writes them. The numeric
		/// reads receive subPayloadIndex by reference. Each string read takes exactly its
		/// MaxParameterSize characters from the current index, and the index is then advanced by
		/// that width here.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Used when a payload is received and we need to set the parameters in this class.
			int subPayloadIndex = 0;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref subPayloadIndex,TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Trim('\0') strips the padding, including any nulls at the start. A payload too short
			// for the field makes Substring throw ArgumentOutOfRangeException. The slice is never
			// longer than the field width, so the setter's length check always accepts it.
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY = payload.Substring((int)subPayloadIndex,(int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
			subPayloadIndex += (int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN = payload.Substring((int)subPayloadIndex,(int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
			subPayloadIndex += (int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE = payload.Substring((int)subPayloadIndex,(int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
			subPayloadIndex += (int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT = payload.Substring((int)subPayloadIndex,(int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
			subPayloadIndex += (int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize;
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW = payload.Substring((int)subPayloadIndex,(int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
			subPayloadIndex += (int)TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize;
			// Values are assigned through the setters, so a decoded ENABLE above 2 (but within a
			// byte) is stored as 2, and each field raises PropertyChanged.
			this.TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref subPayloadIndex,TIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}
		#endregion
		
		#region Property Validation
		/// <summary>
		/// Values above 11 fail. The TYPE setter clamps before calling this, so assignments made
		/// through the property are not rejected.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE(byte timp017ct_beamforming_speakerfilter_4_filter_4_type)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_type < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_type > 11)
			{
				result = false;
			}
			// Check Exclusions
			else if((timp017ct_beamforming_speakerfilter_4_filter_4_type % 1) != 0 && timp017ct_beamforming_speakerfilter_4_filter_4_type != 11)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// An empty string passes; null and anything longer than 10 characters fail.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_FCY(string timp017ct_beamforming_speakerfilter_4_filter_4_fcy)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_fcy == null || timp017ct_beamforming_speakerfilter_4_filter_4_fcy.Length < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_fcy.Length > 10)
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Same rule as FCY, with a 7-character limit.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN(string timp017ct_beamforming_speakerfilter_4_filter_4_gain)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_gain == null || timp017ct_beamforming_speakerfilter_4_filter_4_gain.Length < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_gain.Length > 7)
			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE(string timp017ct_beamforming_speakerfilter_4_filter_4_slope)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_slope == null || timp017ct_beamforming_speakerfilter_4_filter_4_slope.Length < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_slope.Length > 7)
			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_SFT(string timp017ct_beamforming_speakerfilter_4_filter_4_sft)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_sft == null || timp017ct_beamforming_speakerfilter_4_filter_4_sft.Length < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_sft.Length > 3)
			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_BW(string timp017ct_beamforming_speakerfilter_4_filter_4_bw)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_bw == null || timp017ct_beamforming_speakerfilter_4_filter_4_bw.Length < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_bw.Length > 7)
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Values above 2 fail. The ENABLE setter clamps before calling this.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE(byte timp017ct_beamforming_speakerfilter_4_filter_4_enable)
		{
			// Check range
			bool result = true;
			if(timp017ct_beamforming_speakerfilter_4_filter_4_enable < 0 || timp017ct_beamforming_speakerfilter_4_filter_4_enable > 2)
			{
				result = false;
			}
			// Check Exclusions
			else if((timp017ct_beamforming_speakerfilter_4_filter_4_enable % 1) != 0 && timp017ct_beamforming_speakerfilter_4_filter_4_enable != 2)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Values above 4294967040 fail. The ID setter clamps first, so assignments made through
		/// the property pass.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			// Check range
			bool result = true;
			if(id < 0 || id > 4294967040)
			{
				result = false;
			}
			// Check Exclusions
			else if((id % 1) != 0 && id != 4294967040)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// An empty string passes; null or anything over 255 characters fails.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			// Check range
			bool result = true;
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				result = false;
			}

			return result;
		}
		#endregion

		#region Notify Support
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only when a handler is attached and _SendNotification is true.
		/// The setters pass the property name as a string literal, so renaming a property means
		/// renaming that string too, or bound listeners will not refresh.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged!=null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
	}
}
