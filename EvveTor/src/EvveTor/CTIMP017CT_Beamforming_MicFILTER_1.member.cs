/*
 * Holds one filter's seven settings plus an ID and a label in a private struct. Property setters
 * clamp the numeric values, reject null or over-long strings, and raise PropertyChanged whenever
 * they accept a value. The constructors, SetDefaultValues and SetValues all assign through those
 * same setters, so every path into the object is validated. The state is written out as text in
 * several forms: CRLF config lines under sub-block 11, a group header, single-parameter macro
 * strings, and a fixed-width payload whose field widths come from the MaxParameterSize properties.
 * SetEPACommandPayload reads that payload back in the same field order. Equals compares all nine
 * stored values, while GetHashCode uses only ID.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EvveTor
{
	/// <summary>
	/// TIMP017CT_Beamforming_MicFILTER_1
	/// </summary>
	public class CTIMP017CT_Beamforming_MicFILTER_1: INotifyPropertyChanged
	{
		/// <summary>
		/// This structure contains all of the data about this parameter.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP017CT_Beamforming_MicFILTER_1
		{
			/// <summary>
			/// TYPE and ENABLE are the two numeric filter fields; their setters clamp them to 0–11
			/// and 0–2 before storing.
			/// </summary>
			public Byte TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE; //SB3 PN1
			/// <summary>
			/// The five string fields are stored as text. GetEPACommandPayload writes each one
			/// padded with '\0' to the width from its MaxParameterSize property: 10 for FCY, 7 for
			/// GAIN, 7 for SLOPE, 3 for SFT and 7 for BW.
			/// </summary>
			public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY; //SB3 PN2
			public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN; //SB3 PN3
			public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE; //SB3 PN4
			public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT; //SB3 PN5
			public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW; //SB3 PN6
			public Byte TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE; //SB3 PN7
			/// <summary>
			/// ID and RmrLabel are not part of the command payload. ID appears only in the config
			/// and group strings and in the payload length sum, where it adds 0.
			/// </summary>
			public UInt32 ID;
			public string RmrLabel;
		};
		
		/// <summary>
		/// Access for the parameter information
		/// </summary>
		private STIMP017CT_Beamforming_MicFILTER_1 _TIMP017CT_Beamforming_MicFILTER_1;
		
		/// <summary>
		/// Unknown nodes with first attribute to save file.
		/// </summary>
		protected List<XElement>      _UnknownNodes = new List<XElement>();

		/// <summary>
		/// Unknown attributes with parent having a single attribute to save in file.
		/// </summary>
		protected List<XAttribute>    _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Control notification
		/// </summary>
		private bool _SendNotification = true;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CTIMP017CT_Beamforming_MicFILTER_1()
		{
			// The struct's string fields start out null. Setting them to empty here keeps them
			// non-null even if an override of the virtual SetDefaultValues skips some of them.
			_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY = String.Empty;
			_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = String.Empty;
			_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = String.Empty;
			_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT = String.Empty;
			_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW = String.Empty;
			_TIMP017CT_Beamforming_MicFILTER_1.RmrLabel = String.Empty;

			// This is a virtual call made from the constructor, so a derived override runs before
			// the derived constructor body. No handler can be attached yet, so the setters'
			// PropertyChanged calls reach nobody.
			SetDefaultValues();
		}
		
		/// <summary>
		/// Overloaded constructor
		/// </summary>
		public CTIMP017CT_Beamforming_MicFILTER_1(CTIMP017CT_Beamforming_MicFILTER_1 timp017ct_beamforming_micfilter_1)
		    : this()
		{
			// this() has already stored the defaults, and SetValues then copies the nine
			// properties through the setters, so each copied value is revalidated. A null argument
			// throws NullReferenceException on its first read. _UnknownNodes and
			// _UnknownAttributes are not copied.
			SetValues(timp017ct_beamforming_micfilter_1);
		}
		
		/// <summary>
		/// Deconstructor
		/// </summary>
		~CTIMP017CT_Beamforming_MicFILTER_1()
		{
		}
		
		/// <summary>
		/// SB3 PN1 access
		/// </summary>
		public Byte TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE;
			}
			set
			{
				Byte timp017ct_beamforming_micfilter_1_filter_1_type = value;
				// Values above 11 are clamped rather than rejected; for example, assigning 200
				// stores 11.
				if (timp017ct_beamforming_micfilter_1_filter_1_type > 11)
				{
					timp017ct_beamforming_micfilter_1_filter_1_type = 11;
				}
			
				if (timp017ct_beamforming_micfilter_1_filter_1_type < 0)
				{
					timp017ct_beamforming_micfilter_1_filter_1_type = 0;
				}
				// Every clamped byte lies in 0–11, so this check passes for any value assigned
				// through the setter. PropertyChanged fires on each assignment, even when the new
				// value equals the old one.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE(timp017ct_beamforming_micfilter_1_filter_1_type))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = timp017ct_beamforming_micfilter_1_filter_1_type;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE");
				}

			}
		}
		
		/// <summary>
		/// SB3 PN2 access
		/// </summary>
		public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY;
			}
			set
			{
				string timp017ct_beamforming_micfilter_1_filter_1_fcy = value;
				// A null or over-length value is ignored without an exception or event, and the
				// old value stays. For example, the 11-character "12345678901" is dropped because
				// FCY allows at most 10 characters.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY(timp017ct_beamforming_micfilter_1_filter_1_fcy))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY = timp017ct_beamforming_micfilter_1_filter_1_fcy;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY");
				}
			}
		}
		
		/// <summary>
		/// SB3 PN3 access
		/// </summary>
		public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN;
			}
			set
			{
				string timp017ct_beamforming_micfilter_1_filter_1_gain = value;
				// GAIN accepts up to 7 characters; longer or null values are ignored without
				// notice.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN(timp017ct_beamforming_micfilter_1_filter_1_gain))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = timp017ct_beamforming_micfilter_1_filter_1_gain;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN");
				}
			}
		}
		
		/// <summary>
		/// SB3 PN4 access
		/// </summary>
		public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE;
			}
			set
			{
				string timp017ct_beamforming_micfilter_1_filter_1_slope = value;
				// SLOPE accepts up to 7 characters; longer or null values are ignored without
				// notice.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE(timp017ct_beamforming_micfilter_1_filter_1_slope))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = timp017ct_beamforming_micfilter_1_filter_1_slope;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE");
				}
			}
		}
		
		/// <summary>
		/// SB3 PN5 access
		/// </summary>
		public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT;
			}
			set
			{
				string timp017ct_beamforming_micfilter_1_filter_1_sft = value;
				// SFT accepts up to 3 characters, so "1234" is ignored and the previous value
				// stays.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT(timp017ct_beamforming_micfilter_1_filter_1_sft))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT = timp017ct_beamforming_micfilter_1_filter_1_sft;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT");
				}
			}
		}
		
		/// <summary>
		/// SB3 PN6 access
		/// </summary>
		public string TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW;
			}
			set
			{
				string timp017ct_beamforming_micfilter_1_filter_1_bw = value;
				// BW accepts up to 7 characters; longer or null values are ignored without notice.
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW(timp017ct_beamforming_micfilter_1_filter_1_bw))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW = timp017ct_beamforming_micfilter_1_filter_1_bw;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW");
				}
			}
		}
		
		/// <summary>
		/// SB3 PN7 access
		/// </summary>
		public Byte TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE;
			}
			set
			{
				Byte timp017ct_beamforming_micfilter_1_filter_1_enable = value;
				// ENABLE is clamped to at most 2; for example, assigning 9 stores 2.
				if (timp017ct_beamforming_micfilter_1_filter_1_enable > 2)
				{
					timp017ct_beamforming_micfilter_1_filter_1_enable = 2;
				}
			
				if (timp017ct_beamforming_micfilter_1_filter_1_enable < 0)
				{
					timp017ct_beamforming_micfilter_1_filter_1_enable = 0;
				}
				if (IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE(timp017ct_beamforming_micfilter_1_filter_1_enable))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = timp017ct_beamforming_micfilter_1_filter_1_enable;
					OnPropertyChanged("TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE");
				}

			}
		}
		
		public UInt32 ID
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.ID;
			}
			set
			{
				UInt32 id = value;
				// IDs above 4294967040 are clamped down to it; for example, 4294967295 becomes
				// 4294967040.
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
					_TIMP017CT_Beamforming_MicFILTER_1.ID = id;
					OnPropertyChanged("ID");
				}

			}
		}
		
		public string RmrLabel
		{
			get
			{
				return _TIMP017CT_Beamforming_MicFILTER_1.RmrLabel;
			}
			set
			{
				string rmrlabel = value;
				// RmrLabel accepts null-free strings up to 255 characters; anything else is
				// ignored without notice.
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP017CT_Beamforming_MicFILTER_1.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_ParameterNumber
		{
			// Parameter numbers 1 through 7 are the same indices that GetEPAConfigString writes
			// and GetEPAMacroString matches for the seven filter fields.
			get { return 1; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize
		{
			// Each MaxParameterSize is both that field's fixed width in the command payload and
			// its term in the GetEPAPayloadLength sum.
			get { return 3; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_PropertyID
		{
			get { return 3216; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY_ParameterNumber
		{
			get { return 2; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY_MaxParameterSize
		{
			// SetEPACommandPayload hard-codes the widths 10, 7, 7, 3 and 7 rather than reading
			// these properties, so changing a string width here means changing the matching
			// Substring and offset step there too.
			get { return 10; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY_PropertyID
		{
			get { return 3217; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN_ParameterNumber
		{
			get { return 3; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize
		{
			get { return 7; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN_PropertyID
		{
			get { return 3218; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE_ParameterNumber
		{
			get { return 4; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize
		{
			get { return 7; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE_PropertyID
		{
			get { return 3219; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT_ParameterNumber
		{
			get { return 5; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT_MaxParameterSize
		{
			get { return 3; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT_PropertyID
		{
			get { return 3220; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW_ParameterNumber
		{
			get { return 6; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW_MaxParameterSize
		{
			get { return 7; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW_PropertyID
		{
			get { return 3221; } 
		}
		
		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE parameter number.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_ParameterNumber
		{
			get { return 7; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE max parameter size.
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize
		{
			get { return 6; } 
		}

		/// <summary>
		/// TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE property id
		/// </summary>
		public static UInt32 TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_PropertyID
		{
			get { return 3222; } 
		}
		
		/// <summary>
		/// ID parameter number.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			// ID and RmrLabel use parameter number 0 and size 0, so they take up no room in the
			// payload.
			get { return 0; } 
		}

		/// <summary>
		/// ID max parameter size.
		/// </summary>
		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; } 
		}

		/// <summary>
		/// ID property id
		/// </summary>
		public static UInt32 ID_PropertyID
		{
			get { return 4969; } 
		}
		
		/// <summary>
		/// RmrLabel parameter number.
		/// </summary>
		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return 0; } 
		}

		/// <summary>
		/// RmrLabel max parameter size.
		/// </summary>
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; } 
		}

		/// <summary>
		/// RmrLabel property id
		/// </summary>
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; } 
		}
		

		/// <summary>
		/// Set all members to their default values.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Assigning through the setters validates each default and raises PropertyChanged for
			// each property when a handler is attached. All of these defaults pass their
			// validators.
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = 0;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY = "";
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = "";
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = "";
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT = "";
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW = "";
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		
		/// <summary>
		/// Set all members to a given CTIMP017CT_Beamforming_MicFILTER_1 instance.
		/// </summary>
		public void SetValues(CTIMP017CT_Beamforming_MicFILTER_1 timp017ct_beamforming_micfilter_1)
		{
			// The source values come from another instance's getters, so they already passed
			// validation and all nine are stored. Each assignment raises its own PropertyChanged
			// event, in this order.
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = timp017ct_beamforming_micfilter_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE;
			ID = timp017ct_beamforming_micfilter_1.ID;
			RmrLabel = timp017ct_beamforming_micfilter_1.RmrLabel;

		}
		
		/// <summary>
 		/// Checks to see if the values of the given instance are the same as this one.
		/// </summary>
		public override bool Equals (object other)
		{	
			// Check that the other object exists and that it is the right data type.
			if (other is CTIMP017CT_Beamforming_MicFILTER_1)
				return ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE == this._TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.ID == this._TIMP017CT_Beamforming_MicFILTER_1.ID &&
				       ((CTIMP017CT_Beamforming_MicFILTER_1)other)._TIMP017CT_Beamforming_MicFILTER_1.RmrLabel == this._TIMP017CT_Beamforming_MicFILTER_1.RmrLabel		;
			else
				return false;
		}

		/// <summary>
		/// Returns the hash code of the ID, which Equals compares.
		/// </summary>
		public override int GetHashCode() { return ID.GetHashCode(); }
			
		/// <summary>
		/// Check if this instance's data is valid.
		/// </summary>
		public virtual bool IsValid()
		{
			// The validators run on the stored struct fields, not through the getters. A freshly
			// constructed instance returns true because every default passes.
			return IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW) &&
			       IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE(_TIMP017CT_Beamforming_MicFILTER_1.TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE) &&
			       IsValidID(_TIMP017CT_Beamforming_MicFILTER_1.ID) &&
			       IsValidRmrLabel(_TIMP017CT_Beamforming_MicFILTER_1.RmrLabel);
		}

		/// <summary>
		/// Returns a string that represents the casting tree command.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "11,<ID>," and delegates the rest; for example, ID 5 gives
			// "11,5,".
			string configBeginning = String.Format("{0},{1},", (UInt16)11, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		/// <summary>
		/// Returns a string that represents the casting tree command.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Each line has the form prefix + "11," + parameter number + "," + value + CRLF. With
			// prefix "11,5," and FCY "1000", the FCY line is "11,5,11,2,1000\r\n"; an empty string
			// field leaves a trailing comma, as in "11,5,11,2,\r\n". The method appends with +=
			// rather than replacing, so callers can gather several objects into one string.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)1, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)2, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)3, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)4, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)5, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)6, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW); 
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)11, (UInt16)7, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE); 

		}

		/// <summary>
		/// Returns a string that represents the casting tree command.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Unlike GetEPAConfigString, this replaces configString instead of appending to it; ID
			// 5 gives "11,5".
			configString = String.Format("{0},{1}", (UInt16)11, ID);

		}

		/// <summary>
		/// Returns a string that represents the casting tree command.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Clearing first means any sub-block other than 11, or any parameter number outside
			// 1–7, returns an empty string.
			macrostring = String.Empty;
			string basestring = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 11)
			{
				switch (parameterNumber)
				{
				case 1:
					// The output holds only the prefix and the value; for example, prefix "P" with
					// TYPE 3 gives "P,3".
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE);
					break;

				case 2:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY);
					break;

				case 3:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN);
					break;

				case 4:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE);
					break;

				case 5:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT);
					break;

				case 6:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW);
					break;

				case 7:
					macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE);
					break;

				}
			}

		}

		/// <summary>
		/// Return payload length.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// The sizes add up to 3+10+7+7+3+7+6+0 = 43. ID_MaxParameterSize is 0 and RmrLabel is
			// not included, so neither changes the total.
			UInt32 length =  + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW_MaxParameterSize
								 + TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize
								 + ID_MaxParameterSize
								 ;
			// The length is returned as decimal text, for example "43", through the ref parameter.
			payloadLength = String.Format("{0}", length);
		}

		/// <summary>
		/// Return command payload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends to payload instead of replacing it. TYPE is passed to C1Packet together with
			// its width of 3 and the count of its decimal digits, so 11 passes a digit count of 2.
			payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE.ToString().Length);
			// PadRight fills with '\0' up to the width but never shortens. Because the setters cap
			// each string at its width, every field takes up exactly its MaxParameterSize
			// characters, which keeps the field offsets fixed for SetEPACommandPayload.
			payload += TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
			payload += TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
			payload += TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
			payload += TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
			payload += TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW.PadRight((int)TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
			// ENABLE is written last, so the field order is TYPE, FCY, GAIN, SLOPE, SFT, BW,
			// ENABLE, matching the order SetEPACommandPayload reads.
			payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE.ToString().Length);
		}
		
		/// <summary>
		/// Set command payload.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// i is the read cursor into payload. The two numeric reads take it by ref, and the FCY
			// read below starts at i without adding to it, so the TYPE read is relied on to move i
			// past its field.
			int i = 0;
			// Convert.ToByte throws if the parsed number falls outside 0–255. A value from 12 to
			// 255 is then clamped to 11 by the setter.
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// If the TYPE read leaves i at 3, FCY is read from offset 3 for 10 characters, GAIN
			// from 13, SLOPE from 20, SFT from 27, BW from 30, and ENABLE from 37. Trim removes
			// the '\0' padding from both ends. Substring throws ArgumentOutOfRangeException if the
			// payload is too short.
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY = payload.Substring(i, 10).Trim(new char[]{'\0'});
			i+= 10;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN = payload.Substring(i, 7).Trim(new char[]{'\0'});
			i+= 7;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE = payload.Substring(i, 7).Trim(new char[]{'\0'});
			i+= 7;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT = payload.Substring(i, 3).Trim(new char[]{'\0'});
			i+= 3;
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW = payload.Substring(i, 7).Trim(new char[]{'\0'});
			i+= 7;
			// ENABLE is read from wherever i stands after BW. The setter then clamps any parsed
			// value above 2 down to 2.
			TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
			
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_TYPE(Byte timp017ct_beamforming_micfilter_1_filter_1_type)
		{
			// For a Byte, this returns true exactly when the value is at most 11.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_type < 0 || 
			    timp017ct_beamforming_micfilter_1_filter_1_type > 11)
			{
				isValid = false;
			}
			else if (timp017ct_beamforming_micfilter_1_filter_1_type % 1 != 0 &&
				     timp017ct_beamforming_micfilter_1_filter_1_type != 11)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_FCY(string timp017ct_beamforming_micfilter_1_filter_1_fcy)
		{
			// A null string is rejected, and an empty string is accepted. Strings up to 10
			// characters pass, matching FCY's payload width.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_fcy == null ||
			    timp017ct_beamforming_micfilter_1_filter_1_fcy.Length < 0 ||
			    timp017ct_beamforming_micfilter_1_filter_1_fcy.Length > 10)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_GAIN(string timp017ct_beamforming_micfilter_1_filter_1_gain)
		{
			// A null string is rejected; up to 7 characters pass, matching GAIN's payload width.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_gain == null ||
			    timp017ct_beamforming_micfilter_1_filter_1_gain.Length < 0 ||
			    timp017ct_beamforming_micfilter_1_filter_1_gain.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE(string timp017ct_beamforming_micfilter_1_filter_1_slope)
		{
			// A null string is rejected; up to 7 characters pass, matching SLOPE's payload width.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_slope == null ||
			    timp017ct_beamforming_micfilter_1_filter_1_slope.Length < 0 ||
			    timp017ct_beamforming_micfilter_1_filter_1_slope.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_SFT(string timp017ct_beamforming_micfilter_1_filter_1_sft)
		{
			// A null string is rejected; up to 3 characters pass, matching SFT's payload width.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_sft == null ||
			    timp017ct_beamforming_micfilter_1_filter_1_sft.Length < 0 ||
			    timp017ct_beamforming_micfilter_1_filter_1_sft.Length > 3)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_BW(string timp017ct_beamforming_micfilter_1_filter_1_bw)
		{
			// A null string is rejected; up to 7 characters pass, matching BW's payload width.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_bw == null ||
			    timp017ct_beamforming_micfilter_1_filter_1_bw.Length < 0 ||
			    timp017ct_beamforming_micfilter_1_filter_1_bw.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE would be a valid value for the TIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE property.
		/// </summary>
		protected bool IsValidTIMP017CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE(Byte timp017ct_beamforming_micfilter_1_filter_1_enable)
		{
			// For a Byte, this returns true exactly when the value is at most 2.
			bool isValid = true;
			if (timp017ct_beamforming_micfilter_1_filter_1_enable < 0 || 
			    timp017ct_beamforming_micfilter_1_filter_1_enable > 2)
			{
				isValid = false;
			}
			else if (timp017ct_beamforming_micfilter_1_filter_1_enable % 1 != 0 &&
				     timp017ct_beamforming_micfilter_1_filter_1_enable != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given ID would be a valid value for the ID property.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			// This returns true for any UInt32 up to 4294967040, which is the same ceiling the ID
			// setter clamps to.
			bool isValid = true;
			if (id < 0 || 
			    id > 4294967040)
			{
				isValid = false;
			}
			else if (id % 1 != 0 &&
				     id != 4294967040)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/// <summary>
		/// Checks that the given RmrLabel would be a valid value for the RmrLabel property.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			// A null string is rejected; up to 255 characters pass. RmrLabel has no payload width
			// because it is never serialized into the payload.
			bool isValid = true;
			if (rmrlabel == null ||
			    rmrlabel.Length < 0 ||
			    rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}
        

		/// <summary>
		/// Raised when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Helper method for PropertyChanged
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// The event is raised only when a handler is attached and _SendNotification is true.
			// With either condition unmet, accepted changes are stored without any event.
			if (PropertyChanged != null && _SendNotification) 
			{
				// The sender is this instance, and the event arguments carry the exact property
				// name string passed in by the setter.
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
		
	}
}
