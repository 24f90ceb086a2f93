/*
 * Holds one set of filter parameters (a type byte, an enable byte, five short strings, an ID and
 * RmrLabel) in a packed private struct. Each value is exposed through a property whose setter
 * clamps numeric input, validates it, stores it and raises PropertyChanged. The constructors,
 * SetValues and SetEPACommandPayload all write through those same setters, so they share one
 * validation path. The static EPA Parameters block gives each field a parameter number, a fixed
 * width and a property ID. The widths drive the fixed-width payload built by GetEPACommandPayload
 * and read back, in the same field order, by SetEPACommandPayload, while the text exports write
 * sub-block 5 with the ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
	public class  CTIMP013ProcessingFILTER_2 : INotifyPropertyChanged
	{
		
		#region Variables

		/// <summary>
		/// Holds every property value in one place, and Equals and IsValid read these fields
		/// directly instead of going through the getters. Sequential layout with Pack=1 keeps the
		/// fields in declaration order with no padding between them.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1,CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP013ProcessingFILTER_2
		{
		public byte TIMP013ProcessingFILTER_2_FILTER_2_TYPE;
		public string TIMP013ProcessingFILTER_2_FILTER_2_FCY;
		public string TIMP013ProcessingFILTER_2_FILTER_2_GAIN;
		public string TIMP013ProcessingFILTER_2_FILTER_2_SLOPE;
		public string TIMP013ProcessingFILTER_2_FILTER_2_SFT;
		public string TIMP013ProcessingFILTER_2_FILTER_2_BW;
		public byte TIMP013ProcessingFILTER_2_FILTER_2_ENABLE;
		public UInt32 ID;
		public string RmrLabel;
	
		}
		
		/// <summary>
		/// The single backing store for all properties; because it is a field rather than a local
		/// copy, the setters' writes to its members change the object's state in place.
		/// </summary>
		private STIMP013ProcessingFILTER_2 _TIMP013ProcessingFILTER_2;

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// OnPropertyChanged raises events only while this is true; it starts true and nothing in
		/// this class changes it.
		/// </summary>
		private bool _SendNotification = true;

		#endregion //Variables

		#region Constructor(s)

		public CTIMP013ProcessingFILTER_2()
		{

			// Seeds the string fields with empty text before any default is applied, so no string
			// is ever null. GetEPACommandPayload calls PadRight on these strings, and the getters
			// hand them out unchecked.
			_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY = string.Empty;
			_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN = string.Empty;
			_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = string.Empty;
			_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT = string.Empty;
			_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW = string.Empty;
			_TIMP013ProcessingFILTER_2.RmrLabel = string.Empty;
			
			// SetDefaultValues is virtual, so a derived override runs here, before the derived
			// constructor's own body has run.
			SetDefaultValues();
		}
		
		/// <summary>
		/// Runs the default constructor first and then copies each value through the setters, so
		/// the copied values are clamped and validated again. A null argument makes SetValues throw
		/// NullReferenceException on its first read.
		/// </summary>
		public CTIMP013ProcessingFILTER_2(CTIMP013ProcessingFILTER_2 timp013processingfilter_2)
			:this()
		{
			SetValues(timp013processingfilter_2);
		}

		~CTIMP013ProcessingFILTER_2()
		{
		}

		#endregion //Constructor(s)

		#region Properties

		public Byte TIMP013ProcessingFILTER_2_FILTER_2_TYPE
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE;
			
			}
		
			set
			{
			
		// Byte is unsigned, so only the upper bound can be exceeded. Setting 20 stores 11 (0xB),
		// and after clamping every value passes the range check, so this set always succeeds and
		// always raises PropertyChanged.
		Byte saveValue = value;
			if (saveValue > 0xB)
			{
				saveValue = 0xB;
			} //if maximum
			else if (saveValue < 0x0)
			{
				saveValue = 0x0;
			} //if minimum
		 
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_TYPE(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_TYPE");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_TYPE

		public string TIMP013ProcessingFILTER_2_FILTER_2_FCY
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY;
			
			}
		
			set
			{
			
			// Strings are neither clamped nor trimmed. A null value or one longer than 10
			// characters is dropped silently, keeping the old value and raising no event; for
			// example, an 11-character string leaves FCY unchanged.
			string saveValue = value;
			
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_FCY(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_FCY");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_FCY

		public string TIMP013ProcessingFILTER_2_FILTER_2_GAIN
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN;
			
			}
		
			set
			{
			
			// Same rule with a 7-character limit, which equals GAIN's payload width, so any stored
			// value fits its slot in GetEPACommandPayload.
			string saveValue = value;
			
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_GAIN(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_GAIN");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_GAIN

		public string TIMP013ProcessingFILTER_2_FILTER_2_SLOPE
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE;
			
			}
		
			set
			{
			
			// Same rule with a 7-character limit, matching SLOPE's payload width.
			string saveValue = value;
			
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_SLOPE(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_SLOPE");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_SLOPE

		public string TIMP013ProcessingFILTER_2_FILTER_2_SFT
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT;
			
			}
		
			set
			{
			
			// Same rule with a 3-character limit, matching SFT's payload width; "1234" is rejected
			// and the old value stays.
			string saveValue = value;
			
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_SFT(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_SFT");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_SFT

		public string TIMP013ProcessingFILTER_2_FILTER_2_BW
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW;
			
			}
		
			set
			{
			
			// Same rule with a 7-character limit, matching BW's payload width.
			string saveValue = value;
			
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_BW(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_BW");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_BW

		public Byte TIMP013ProcessingFILTER_2_FILTER_2_ENABLE
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE;
			
			}
		
			set
			{
			
		// Clamps to 2, so setting 5 stores 2. Like TYPE, every byte value ends up stored and
		// raises an event.
		Byte saveValue = value;
			if (saveValue > 0x2)
			{
				saveValue = 0x2;
			} //if maximum
			else if (saveValue < 0x0)
			{
				saveValue = 0x0;
			} //if minimum
		 
		
			if(IsValidTIMP013ProcessingFILTER_2_FILTER_2_ENABLE(saveValue))
			{

				_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = saveValue;
				OnPropertyChanged("TIMP013ProcessingFILTER_2_FILTER_2_ENABLE");
		
			}

			
			}

		} //TIMP013ProcessingFILTER_2_FILTER_2_ENABLE

		public UInt32 ID
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.ID;
			
			}
		
			set
			{
			
		// Clamps to 0xFFFFFF00, so setting 0xFFFFFFFF stores 0xFFFFFF00. ID is not part of the
		// payload but is written into the config prefix, the group string and the hash code.
		UInt32 saveValue = value;
			if (saveValue > 0xFFFFFF00)
			{
				saveValue = 0xFFFFFF00;
			} //if maximum
			else if (saveValue < 0x0)
			{
				saveValue = 0x0;
			} //if minimum
		 
		
			if(IsValidID(saveValue))
			{

				_TIMP013ProcessingFILTER_2.ID = saveValue;
				OnPropertyChanged("ID");
		
			}

			
			}

		} //ID

		public string RmrLabel
		{
		
			get
			{

			return _TIMP013ProcessingFILTER_2.RmrLabel;
			
			}
		
			set
			{
			
			// Accepts up to 255 characters. RmrLabel is never written by any export or payload
			// method here, but Equals still compares it.
			string saveValue = value;
			
		
			if(IsValidRmrLabel(saveValue))
			{

				_TIMP013ProcessingFILTER_2.RmrLabel = saveValue;
				OnPropertyChanged("RmrLabel");
		
			}

			
			}

		} //RmrLabel




		#endregion //Properties

		#region EPA Parameters

		/// <summary>
		/// Parameter numbers 1 to 7 match the indexes written by GetEPAConfigString and the cases
		/// accepted by GetEPAMacroString. ID and RmrLabel have number 0 and width 0 and are left
		/// out of the payload.
		/// </summary>
		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_TYPE_ParameterNumber
		{
			get { return 0x00000001; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_TYPE ParameterNumber

		/// <summary>
		/// GetEPACommandPayload, SetEPACommandPayload and GetEPAPayloadLength all read these
		/// widths, so changing one shifts every later field in the payload and the reported length
		/// together.
		/// </summary>
		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize
		{
			get { return 3; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_TYPE MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_TYPE_PropertyID
		{
			get { return 0x00000271; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_TYPE PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_FCY_ParameterNumber
		{
			get { return 2; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_FCY ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize
		{
			// FCY's width of 10 matches the 0xA limit hard-coded in
			// IsValidTIMP013ProcessingFILTER_2_FILTER_2_FCY. These are separate literals and must
			// be kept equal, or a stored value could outgrow its slot and push every later field
			// out of place.
			get { return 10; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_FCY MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_FCY_PropertyID
		{
			get { return 0x00000272; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_FCY PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_GAIN_ParameterNumber
		{
			get { return 3; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_GAIN ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize
		{
			get { return 7; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_GAIN MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_GAIN_PropertyID
		{
			get { return 0x00000273; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_GAIN PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_ParameterNumber
		{
			get { return 4; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SLOPE ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SLOPE MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_PropertyID
		{
			get { return 0x00000274; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SLOPE PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SFT_ParameterNumber
		{
			get { return 5; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SFT ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize
		{
			// SFT's width of 3 matches the 0x3 limit in its validator; the same pairing holds for
			// GAIN, SLOPE and BW at 7.
			get { return 3; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SFT MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_SFT_PropertyID
		{
			get { return 0x00000275; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_SFT PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_BW_ParameterNumber
		{
			get { return 6; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_BW ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize
		{
			get { return 7; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_BW MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_BW_PropertyID
		{
			get { return 0x00000276; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_BW PropertyID

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_ParameterNumber
		{
			get { return 7; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_ENABLE ParameterNumber

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize
		{
			get { return 6; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_ENABLE MaxParameterSize

		public static UInt32 TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_PropertyID
		{
			get { return 0x00000277; }
		}//TIMP013ProcessingFILTER_2_FILTER_2_ENABLE PropertyID

		/// <summary>
		/// ID has no parameter slot of its own; it travels in the config-line prefix and the group
		/// string instead.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get { return 0; }
		}//ID ParameterNumber

		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
		}//ID MaxParameterSize

		public static UInt32 ID_PropertyID
		{
			get { return 0x00000D55; }
		}//ID PropertyID

		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return 0; }
		}//RmrLabel ParameterNumber

		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}//RmrLabel MaxParameterSize

		public static UInt32 RmrLabel_PropertyID
		{
			get { return 0x00010002; }
		}//RmrLabel PropertyID




		#endregion //EPA Parameters

		#region Methods

		/// <summary>
		/// Resets through the setters, so every default passes validation and, when anyone is
		/// subscribed, PropertyChanged fires once for each of the nine properties.
		/// </summary>
		public virtual void SetDefaultValues()
		{

			TIMP013ProcessingFILTER_2_FILTER_2_TYPE = 0;
			TIMP013ProcessingFILTER_2_FILTER_2_FCY = "";
			TIMP013ProcessingFILTER_2_FILTER_2_GAIN = "";
			TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = "";
			TIMP013ProcessingFILTER_2_FILTER_2_SFT = "";
			TIMP013ProcessingFILTER_2_FILTER_2_BW = "";
			TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		
		} //SetDefaultValues

		/// <summary>
		/// Copies the properties in order from TYPE to RmrLabel, each through this object's setter,
		/// so one event fires per field. Reading from the source goes through its getters.
		/// </summary>
		public void SetValues(CTIMP013ProcessingFILTER_2 timp013processingfilter_2)
		{

			TIMP013ProcessingFILTER_2_FILTER_2_TYPE = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE;
			TIMP013ProcessingFILTER_2_FILTER_2_FCY = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY;
			TIMP013ProcessingFILTER_2_FILTER_2_GAIN = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN;
			TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE;
			TIMP013ProcessingFILTER_2_FILTER_2_SFT = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT;
			TIMP013ProcessingFILTER_2_FILTER_2_BW = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_BW;
			TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = timp013processingfilter_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE;
			ID = timp013processingfilter_2.ID;
			RmrLabel = timp013processingfilter_2.RmrLabel;
				
		} //SetValues

		/// <summary>
		/// Compares all nine stored fields directly, including RmrLabel. String != compares values
		/// ordinally, so case and trailing characters matter, and the first difference returns
		/// false.
		/// </summary>
		public override bool Equals (object other)
		{

			if (!(other is CTIMP013ProcessingFILTER_2))
			{
				return false;
			}
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_TYPE
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_FCY
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_GAIN
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_SLOPE
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_SFT
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_BW
			else if (this._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE)
			{
				return false;
			} //TIMP013ProcessingFILTER_2_FILTER_2_ENABLE
			else if (this._TIMP013ProcessingFILTER_2.ID != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.ID)
			{
				return false;
			} //ID
			else if (this._TIMP013ProcessingFILTER_2.RmrLabel != ((CTIMP013ProcessingFILTER_2)other)._TIMP013ProcessingFILTER_2.RmrLabel)
			{
				return false;
			} //RmrLabel
			return true;

		} //Equals

		public override int GetHashCode ()
		{
			// Hashes ID alone, which stays consistent with Equals because equal objects always
			// have equal IDs; objects that differ only in filter values share a hash.
			return ID.GetHashCode ();
		} //GetHashCode

		public virtual bool IsValid()
		{
			
			// Re-runs each field check on the stored values and stops at the first failure.
			// Because the setters store only values that pass, this is true for any object changed
			// solely through its properties.
			return IsValidTIMP013ProcessingFILTER_2_FILTER_2_TYPE(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_TYPE) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_FCY(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_FCY) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_GAIN(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_GAIN) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_SLOPE(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SLOPE) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_SFT(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_SFT) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_BW(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_BW) &&  IsValidTIMP013ProcessingFILTER_2_FILTER_2_ENABLE(_TIMP013ProcessingFILTER_2.TIMP013ProcessingFILTER_2_FILTER_2_ENABLE) &&  IsValidID(_TIMP013ProcessingFILTER_2.ID) &&  IsValidRmrLabel(_TIMP013ProcessingFILTER_2.RmrLabel);
		
		}
		
		public virtual void GetEPAConfigString(ref string configString)
		{
		
			// Builds the prefix "5,{ID}," and delegates. With ID 3 and TYPE 2, the first line
			// produced is "5,3,5,1,2" followed by CRLF.
			string configStringBeginning = string.Format("{0},{1},", (ushort)5, ID);
			
			GetEPAConfigString(configStringBeginning, ref configString);
		
		} //GetConfigString
	
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		// Appends exactly seven CRLF-terminated lines, one per parameter number 1 to 7, without
		// clearing configString. Bytes print in decimal and strings print as stored, so an empty
		// FCY with ID 3 gives "5,3,5,2," ending in a comma.
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)1,TIMP013ProcessingFILTER_2_FILTER_2_TYPE);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)2,TIMP013ProcessingFILTER_2_FILTER_2_FCY);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)3,TIMP013ProcessingFILTER_2_FILTER_2_GAIN);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)4,TIMP013ProcessingFILTER_2_FILTER_2_SLOPE);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)5,TIMP013ProcessingFILTER_2_FILTER_2_SFT);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)6,TIMP013ProcessingFILTER_2_FILTER_2_BW);
		configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)5,(ushort)7,TIMP013ProcessingFILTER_2_FILTER_2_ENABLE);
		} //GetConfigString

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites rather than appends. With ID 3 the result is "5,3", with no trailing
			// comma or line break, unlike the prefix built in GetEPAConfigString.
			configString = string.Format("{0},{1}",(ushort)5,ID);
		} //GetEPAGroupConfigString

		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
		// Clearing first means any sub-block other than 5, or a parameter number outside 1 to 7,
		// returns an empty string.
		macrostring = String.Empty;
		string prefixString = string.Format("{0},{1},{2},",prefix, subBlockNumber, parameterNumber);
		if (subBlockNumber == 5)
		{
			switch(parameterNumber)
			{
			case 1:
				// A match yields only the prefix and the value; for example, prefix "M" with
				// parameter 3 and GAIN "1.5" gives "M,1.5", and the sub-block and parameter
				// numbers are not in the result.
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_TYPE);
			break;
			case 2:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_FCY);
			break;
			case 3:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_GAIN);
			break;
			case 4:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_SLOPE);
			break;
			case 5:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_SFT);
			break;
			case 6:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_BW);
			break;
			case 7:
				macrostring = string.Format("{0},{1}",prefix, TIMP013ProcessingFILTER_2_FILTER_2_ENABLE);
			break;
			}
		}
		} //GetEPAMacroString

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
		// Sums the fixed widths 3+10+7+7+3+7+6+0 = 43 and returns them as the decimal text "43".
		// This is the declared width total, not the length of the current values, and RmrLabel is
		// not in the sum.
		UInt32 len_ = TIMP013ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize+TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize+ID_MaxParameterSize;
		payloadLength = string.Format("{0}",len_);
		} //GetEPAPayloadLength

		/// <summary>
		/// Appends to the caller's payload without clearing it. The two numbers go through C1Packet
		/// at their MaxParameterSize widths (3 and 6), and the five strings are padded with '\0'
		/// to the full widths SetEPACommandPayload reads (10, 7, 7, 3, 7).
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
		// Fields are written in the order TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE, which
		// SetEPACommandPayload reads back in the same order. The third argument is the byte's
		// decimal digit count; for TYPE 11 it is 2.
		payload += C1Packet.ConvertNumberToString(TIMP013ProcessingFILTER_2_FILTER_2_TYPE, TIMP013ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP013ProcessingFILTER_2_FILTER_2_TYPE.ToString().Length);
		// PadRight never truncates, but the FCY setter caps the length at 10, so this slot is
		// always exactly 10 characters; the next four strings hold the same way with their own
		// limits.
		payload += TIMP013ProcessingFILTER_2_FILTER_2_FCY.PadRight((int)TIMP013ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
		payload += TIMP013ProcessingFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP013ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
		payload += TIMP013ProcessingFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
		payload += TIMP013ProcessingFILTER_2_FILTER_2_SFT.PadRight((int)TIMP013ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
		payload += TIMP013ProcessingFILTER_2_FILTER_2_BW.PadRight((int)TIMP013ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
		payload += C1Packet.ConvertNumberToString(TIMP013ProcessingFILTER_2_FILTER_2_ENABLE, TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP013ProcessingFILTER_2_FILTER_2_ENABLE.ToString().Length);
		} //GetEPACommandPayload

		public virtual void SetEPACommandPayload(string payload)
		{
		// Reads the fields in write order while moving pos through the payload. Every value goes
		// through its setter, so numbers are clamped and events fire. If the payload is too short
		// for a string slot, Substring throws ArgumentOutOfRangeException, and fields already read
		// stay assigned.
		int pos = 0;
		// pos is passed by ref and not advanced here, so the FCY slot starts wherever this call
		// leaves it. A value from 12 to 255 is clamped by the setter, for example 15 stores 11.
		TIMP013ProcessingFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, TIMP013ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize));
		// Trim('\0') removes the padding from both ends, so "1000" followed by six '\0' reads back
		// as "1000". The trimmed text is never longer than its slot, so the setter does not reject
		// it for length.
		TIMP013ProcessingFILTER_2_FILTER_2_FCY = payload.Substring(pos, (int)TIMP013ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
		pos += (int)TIMP013ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize;
		TIMP013ProcessingFILTER_2_FILTER_2_GAIN = payload.Substring(pos, (int)TIMP013ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
		pos += (int)TIMP013ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize;
		TIMP013ProcessingFILTER_2_FILTER_2_SLOPE = payload.Substring(pos, (int)TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
		pos += (int)TIMP013ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
		TIMP013ProcessingFILTER_2_FILTER_2_SFT = payload.Substring(pos, (int)TIMP013ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
		pos += (int)TIMP013ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize;
		TIMP013ProcessingFILTER_2_FILTER_2_BW = payload.Substring(pos, (int)TIMP013ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
		pos += (int)TIMP013ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize;
		// ENABLE is read last from wherever the BW slot ended; values 3 to 255 are clamped to 2 by
		// the setter.
		TIMP013ProcessingFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, TIMP013ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
		} //SetEPACommandPayload

		/// <summary>
		/// Accepts 0 to 11 (0xB). The setter clamps before calling this, so it never rejects a
		/// value coming through the property.
		/// </summary>
		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_TYPE(Byte timp013processingfilter_2_filter_2_type)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_type<0x0 || timp013processingfilter_2_filter_2_type>0xB)
			{
				returnValue = false;
				
			}
			else if(timp013processingfilter_2_filter_2_type%1 != 0 && timp013processingfilter_2_filter_2_type != 0xB)
			{
				returnValue = false;
			}


			return returnValue;
		
		}

		/// <summary>
		/// Rejects null and anything over 10 characters; empty text is valid and is the default.
		/// </summary>
		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_FCY(string timp013processingfilter_2_filter_2_fcy)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_fcy == null || timp013processingfilter_2_filter_2_fcy.Length <0x0 || timp013processingfilter_2_filter_2_fcy.Length >0xA)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		/// <summary>
		/// Rejects null and anything over 7 characters.
		/// </summary>
		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_GAIN(string timp013processingfilter_2_filter_2_gain)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_gain == null || timp013processingfilter_2_filter_2_gain.Length <0x0 || timp013processingfilter_2_filter_2_gain.Length >0x7)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_SLOPE(string timp013processingfilter_2_filter_2_slope)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_slope == null || timp013processingfilter_2_filter_2_slope.Length <0x0 || timp013processingfilter_2_filter_2_slope.Length >0x7)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		/// <summary>
		/// Rejects null and anything over 3 characters.
		/// </summary>
		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_SFT(string timp013processingfilter_2_filter_2_sft)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_sft == null || timp013processingfilter_2_filter_2_sft.Length <0x0 || timp013processingfilter_2_filter_2_sft.Length >0x3)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_BW(string timp013processingfilter_2_filter_2_bw)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_bw == null || timp013processingfilter_2_filter_2_bw.Length <0x0 || timp013processingfilter_2_filter_2_bw.Length >0x7)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		/// <summary>
		/// Accepts 0 to 2, the same range the ENABLE setter clamps to.
		/// </summary>
		protected bool IsValidTIMP013ProcessingFILTER_2_FILTER_2_ENABLE(Byte timp013processingfilter_2_filter_2_enable)
		{

			bool returnValue = true;
		
			if (timp013processingfilter_2_filter_2_enable<0x0 || timp013processingfilter_2_filter_2_enable>0x2)
			{
				returnValue = false;
				
			}
			else if(timp013processingfilter_2_filter_2_enable%1 != 0 && timp013processingfilter_2_filter_2_enable != 0x2)
			{
				returnValue = false;
			}


			return returnValue;
		
		}

		/// <summary>
		/// Accepts 0 to 0xFFFFFF00, the same bound the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{

			bool returnValue = true;
		
			if (id<0x0 || id>0xFFFFFF00)
			{
				returnValue = false;
				
			}
			else if(id%1 != 0 && id != 0xFFFFFF00)
			{
				returnValue = false;
			}


			return returnValue;
		
		}

		/// <summary>
		/// Rejects null and anything over 255 (0xFF) characters.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{

			bool returnValue = true;
		
			if (rmrlabel == null || rmrlabel.Length <0x0 || rmrlabel.Length >0xFF)
			{
				returnValue = false;
				
			}


			return returnValue;
		
		}

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Called after every accepted set with no check that the value changed, and raises the
		/// event only when there is a subscriber and _SendNotification is true. The name passed is
		/// the property's own name.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		} //OnPropertyChanged

		#endregion
	}
} //namespace ZenteZo
