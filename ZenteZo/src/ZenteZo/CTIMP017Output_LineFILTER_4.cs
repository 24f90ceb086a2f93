/*
 * Holds the seven parameters of one output-line filter block (TYPE, FCY, GAIN, SLOPE, SFT, BW,
 * ENABLE), plus an ID and RmrLabel, and converts them to and from the EPA text formats. Every
 * write goes through a property setter. The setter clamps numeric input, checks the value with the
 * matching IsValid method, stores it in one private struct and raises PropertyChanged; a rejected
 * value leaves the old one in place. Static per-field constants supply each parameter's number and
 * fixed width. The config, macro, payload-length and payload methods build on those constants.
 * GetEPACommandPayload and SetEPACommandPayload walk the fields in the same order and widths.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenteZo
{
	public class CTIMP017Output_LineFILTER_4 : INotifyPropertyChanged
	{
		/// <summary>
		/// Holds the current value of all nine properties. It is declared with sequential layout
		/// and 1-byte packing. The properties are its only writers, while Equals and IsValid read
		/// its fields directly.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP017Output_LineFILTER_4
		{
			public Byte			TIMP017Output_LineFILTER_4_FILTER_4_TYPE;
			public string		TIMP017Output_LineFILTER_4_FILTER_4_FCY;
			public string		TIMP017Output_LineFILTER_4_FILTER_4_GAIN;
			public string		TIMP017Output_LineFILTER_4_FILTER_4_SLOPE;
			public string		TIMP017Output_LineFILTER_4_FILTER_4_SFT;
			public string		TIMP017Output_LineFILTER_4_FILTER_4_BW;
			public Byte			TIMP017Output_LineFILTER_4_FILTER_4_ENABLE;
			public UInt32			ID;
			public string		RmrLabel;
		}
		/// <summary>
		/// The one backing store for the object. Because it is a struct held by value, SetValues
		/// copies field by field through the setters rather than sharing this instance.
		/// </summary>
		private STIMP017Output_LineFILTER_4		_TIMP017Output_LineFILTER_4;
		protected List<XElement>		_UnknownNodes		= new List<XElement> ();
		protected List<XAttribute>		_UnknownAttributes	= new List<XAttribute> ();
		/// <summary>
		/// Starts true and nothing shown changes it. When it is false, OnPropertyChanged raises no
		/// event even if handlers are attached.
		/// </summary>
		private bool	_SendNotification = true;

		/// <summary>
		/// The string fields are filled with empty strings before SetDefaultValues runs, so no
		/// getter can return null. No handler can be attached yet, so the setters called from
		/// SetDefaultValues raise no events here.
		/// </summary>
		public CTIMP017Output_LineFILTER_4 ()
		{
			_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY = string.Empty;
			_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN = string.Empty;
			_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE = string.Empty;
			_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT = string.Empty;
			_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW = string.Empty;
			_TIMP017Output_LineFILTER_4.RmrLabel = string.Empty;
			SetDefaultValues ();
		}
		

		/// <summary>
		/// Runs this() first so every field has its default, then copies the source through the
		/// setters, so each copied value is clamped and validated again. Passing null throws
		/// NullReferenceException when SetValues reads the first property.
		/// </summary>
		public CTIMP017Output_LineFILTER_4 (CTIMP017Output_LineFILTER_4 timp017output_linefilter_4) : this ()
		{
			SetValues (timp017output_linefilter_4);
		}

		~CTIMP017Output_LineFILTER_4 ()
		{

		}
		//Filter Type
		public Byte TIMP017Output_LineFILTER_4_FILTER_4_TYPE
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE;
			}
			// Values above 11 are clamped before validation, so 15 is stored as 11 instead of
			// being rejected. In-range values such as 4 are stored as given, and the event is
			// raised after the store.
			set
			{
				Byte valueAdjusted = value;
				if (value > 11)
				{
					valueAdjusted = 11;
				}
				if (value < 0)
				{
					valueAdjusted = 0;
				}
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_TYPE (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_TYPE");
				}
			}
		}
		//Fcy
		public string TIMP017Output_LineFILTER_4_FILTER_4_FCY
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY;
			}
			// Nothing is clamped for strings. If the validator rejects the value (null, or longer
			// than 10 characters such as an 11-character string), the old value stays and no event
			// is raised.
			set
			{
				String valueAdjusted = value;
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_FCY (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_FCY");
				}
			}
		}
		//Gain
		public string TIMP017Output_LineFILTER_4_FILTER_4_GAIN
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN;
			}
			set
			{
				String valueAdjusted = value;
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_GAIN (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_GAIN");
				}
			}
		}
		//Slope
		public string TIMP017Output_LineFILTER_4_FILTER_4_SLOPE
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE;
			}
			set
			{
				String valueAdjusted = value;
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_SLOPE (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_SLOPE");
				}
			}
		}
		//Sft
		public string TIMP017Output_LineFILTER_4_FILTER_4_SFT
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT;
			}
			set
			{
				String valueAdjusted = value;
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_SFT (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_SFT");
				}
			}
		}
		//Bw
		public string TIMP017Output_LineFILTER_4_FILTER_4_BW
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW;
			}
			set
			{
				String valueAdjusted = value;
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_BW (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_BW");
				}
			}
		}
		//Enable
		public Byte TIMP017Output_LineFILTER_4_FILTER_4_ENABLE
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE;
			}
			// Values above 2 are clamped, so 5 is stored as 2, and then the value passes
			// validation.
			set
			{
				Byte valueAdjusted = value;
				if (value > 2)
				{
					valueAdjusted = 2;
				}
				if (value < 0)
				{
					valueAdjusted = 0;
				}
				if (IsValidTIMP017Output_LineFILTER_4_FILTER_4_ENABLE (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE = valueAdjusted;
					OnPropertyChanged ("TIMP017Output_LineFILTER_4_FILTER_4_ENABLE");
				}
			}
		}
		//ID
		public UInt32 ID
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.ID;
			}
			// Values above 4294967040 are clamped, so 4294967295 is stored as 4294967040.
			set
			{
				UInt32 valueAdjusted = value;
				if (value > 4294967040)
				{
					valueAdjusted = 4294967040;
				}
				if (value < 0)
				{
					valueAdjusted = 0;
				}
				if (IsValidID (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.ID = valueAdjusted;
					OnPropertyChanged ("ID");
				}
			}
		}
		//RmrLabel
		public string RmrLabel
		{
			get
			{
				return _TIMP017Output_LineFILTER_4.RmrLabel;
			}
			// Accepts any non-null string of up to 255 characters. Longer or null input is ignored
			// without notice.
			set
			{
				String valueAdjusted = value;
				if (IsValidRmrLabel (valueAdjusted))
				{
					_TIMP017Output_LineFILTER_4.RmrLabel = valueAdjusted;
					OnPropertyChanged ("RmrLabel");
				}
			}
		}

		/// <summary>
		/// Each parameter has three constants. ParameterNumber (1 to 7 here) is the index written
		/// into config lines and matched in GetEPAMacroString. MaxParameterSize is the fixed width
		/// used by the command payload and by GetEPAPayloadLength. PropertyID is a per-field
		/// number.
		/// </summary>
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_TYPE_ParameterNumber
		{
			get
			{
				return (1);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize
		{
			get
			{
				return (3);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_TYPE_PropertyID
		{
			get
			{
				return (452);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_FCY_ParameterNumber
		{
			get
			{
				return (2);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize
		{
			get
			{
				return (10);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_FCY_PropertyID
		{
			get
			{
				return (453);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_GAIN_ParameterNumber
		{
			get
			{
				return (3);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize
		{
			get
			{
				return (7);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_GAIN_PropertyID
		{
			get
			{
				return (454);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_ParameterNumber
		{
			get
			{
				return (4);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize
		{
			get
			{
				return (7);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_PropertyID
		{
			get
			{
				return (455);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SFT_ParameterNumber
		{
			get
			{
				return (5);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize
		{
			get
			{
				return (3);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_SFT_PropertyID
		{
			get
			{
				return (456);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_BW_ParameterNumber
		{
			get
			{
				return (6);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize
		{
			get
			{
				return (7);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_BW_PropertyID
		{
			get
			{
				return (457);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_ParameterNumber
		{
			get
			{
				return (7);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize
		{
			get
			{
				return (6);
			}
		}
		public static UInt32 TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_PropertyID
		{
			get
			{
				return (458);
			}
		}
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0, so they never appear in config
		/// lines or in the command payload. ID's width still appears in the payload length sum,
		/// where it adds nothing.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get
			{
				return (0);
			}
		}
		public static UInt32 ID_MaxParameterSize
		{
			get
			{
				return (0);
			}
		}
		public static UInt32 ID_PropertyID
		{
			get
			{
				return (3413);
			}
		}
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return (0);
			}
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return (0);
			}
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return (65538);
			}
		}

		/// <summary>
		/// Assigns through the setters, so every default passes the same checks as any other value
		/// and raises PropertyChanged if a handler is attached. Because the method is virtual, a
		/// derived class's override also runs from the constructor.
		/// </summary>
		public virtual void SetDefaultValues ()
		{
			TIMP017Output_LineFILTER_4_FILTER_4_TYPE = 0;
			TIMP017Output_LineFILTER_4_FILTER_4_FCY = "";
			TIMP017Output_LineFILTER_4_FILTER_4_GAIN = "";
			TIMP017Output_LineFILTER_4_FILTER_4_SLOPE = "";
			TIMP017Output_LineFILTER_4_FILTER_4_SFT = "";
			TIMP017Output_LineFILTER_4_FILTER_4_BW = "";
			TIMP017Output_LineFILTER_4_FILTER_4_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Copies the nine fields in declaration order through the setters. A listener on this
		/// object therefore sees one PropertyChanged per field, even when a value does not change.
		/// </summary>
		public void SetValues (CTIMP017Output_LineFILTER_4 timp017output_linefilter_4)
		{
			TIMP017Output_LineFILTER_4_FILTER_4_TYPE = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE;
			TIMP017Output_LineFILTER_4_FILTER_4_FCY = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY;
			TIMP017Output_LineFILTER_4_FILTER_4_GAIN = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN;
			TIMP017Output_LineFILTER_4_FILTER_4_SLOPE = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE;
			TIMP017Output_LineFILTER_4_FILTER_4_SFT = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT;
			TIMP017Output_LineFILTER_4_FILTER_4_BW = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_BW;
			TIMP017Output_LineFILTER_4_FILTER_4_ENABLE = timp017output_linefilter_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE;
			ID = timp017output_linefilter_4.ID;
			RmrLabel = timp017output_linefilter_4.RmrLabel;
		}

		/// <summary>
		/// All nine stored fields must match. Byte and UInt32 compare by value, and string ==
		/// compares text, so two objects with FCY "1000" are equal even if the strings are separate
		/// instances.
		/// </summary>
		public override bool Equals (object other)
		{
			return other is CTIMP017Output_LineFILTER_4 && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW && _TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE && _TIMP017Output_LineFILTER_4.ID == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.ID && _TIMP017Output_LineFILTER_4.RmrLabel == ((CTIMP017Output_LineFILTER_4)other)._TIMP017Output_LineFILTER_4.RmrLabel;
		}

		/// <summary>
		/// Uses only ID. Objects that Equals treats as equal always share an ID, so they get the
		/// same hash; objects that differ only in other fields collide.
		/// </summary>
		public override int GetHashCode ()
		{
			return ID.GetHashCode ();
		}
		
		/// <summary>
		/// Re-runs each validator on the stored fields, not on the getters, and returns false at
		/// the first failure because &amp;&amp; short-circuits.
		/// </summary>
		public virtual bool IsValid ()
		{
			return IsValidTIMP017Output_LineFILTER_4_FILTER_4_TYPE (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_TYPE) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_FCY (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_FCY) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_GAIN (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_GAIN) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_SLOPE (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SLOPE) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_SFT (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_SFT) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_BW (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_BW) && IsValidTIMP017Output_LineFILTER_4_FILTER_4_ENABLE (_TIMP017Output_LineFILTER_4.TIMP017Output_LineFILTER_4_FILTER_4_ENABLE) && IsValidID (_TIMP017Output_LineFILTER_4.ID) && IsValidRmrLabel (_TIMP017Output_LineFILTER_4.RmrLabel);
		}
		
		/// <summary>
		/// Builds the line prefix "5,&lt;ID&gt;," and lets the overload append the parameter lines.
		/// For ID 12 the prefix is "5,12,".
		/// </summary>
		public virtual void GetEPAConfigString (ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (System.UInt16)5, ID);
			GetEPAConfigString (configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends seven CRLF-terminated lines, one per parameter, each as prefix, block 5,
		/// parameter number, then value. With prefix "5,12," and TYPE 3 the first line is
		/// "5,12,5,1,3". The string is appended to, so the caller must clear it when a fresh result
		/// is wanted.
		/// </summary>
		public virtual void GetEPAConfigString (string configBeginning, ref string configString)
		{
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_TYPE_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_TYPE);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_FCY_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_FCY);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_GAIN_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_GAIN);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_SLOPE);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_SFT_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_SFT);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_BW_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_BW);
			configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning,  (System.UInt16)5,  (System.UInt16)TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_ParameterNumber, TIMP017Output_LineFILTER_4_FILTER_4_ENABLE);
		}

		/// <summary>
		/// Overwrites configString instead of appending, and adds no trailing comma or line break.
		/// For ID 12 the result is "5,12".
		/// </summary>
		public virtual void GetEPAGroupConfigString (ref string configString)
		{
			configString = string.Format ("{0},{1}",  (System.UInt16)5, ID);
		}
		
		/// <summary>
		/// Clears the output first. Any subBlockNumber other than 5, or any parameterNumber outside
		/// 1 to 7, therefore yields an empty string.
		/// </summary>
		public virtual void GetEPAMacroString (string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string baseMacrostring = string.Format ("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// A match gives "prefix,value". With prefix "M", parameter 2 and FCY "1000", the
			// result is "M,1000".
			if (subBlockNumber == 5)
			{
				switch (parameterNumber)
				{
					case 1:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_TYPE);
						break;
					case 2:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_FCY);
						break;
					case 3:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_GAIN);
						break;
					case 4:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_SLOPE);
						break;
					case 5:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_SFT);
						break;
					case 6:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_BW);
						break;
					case 7:
						macrostring = string.Format ("{0},{1}", prefix, TIMP017Output_LineFILTER_4_FILTER_4_ENABLE);
						break;
				}
			}
		}
		
		/// <summary>
		/// Adds the fixed widths 3+10+7+7+3+7+6+0 and returns the total as decimal text, "43".
		/// </summary>
		public virtual void GetEPAPayloadLength (ref string payloadLength)
		{
			UInt32 payloadLengthInt = (TIMP017Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize + ID_MaxParameterSize);
			payloadLength = string.Format ("{0}", payloadLengthInt);
		}
		
		/// <summary>
		/// Appends to payload rather than replacing it, so the caller must supply the starting
		/// text. Type and enable pass their MaxParameterSize and current digit count to C1Packet.
		/// The five string fields are padded with '\0' to their widths. The order here must match
		/// SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload (ref string payload)
		{
			payload += C1Packet.ConvertNumberToString ((Decimal)TIMP017Output_LineFILTER_4_FILTER_4_TYPE, TIMP017Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP017Output_LineFILTER_4_FILTER_4_TYPE.ToString ().Length);
			// PadRight only lengthens a string. The FCY setter keeps the length at 10 or less, so
			// this segment is always exactly 10 characters; "1000" becomes "1000" followed by six
			// '\0'.
			payload += TIMP017Output_LineFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
			payload += TIMP017Output_LineFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
			payload += TIMP017Output_LineFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
			payload += TIMP017Output_LineFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
			payload += TIMP017Output_LineFILTER_4_FILTER_4_BW.PadRight((int)TIMP017Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString ((Decimal)TIMP017Output_LineFILTER_4_FILTER_4_ENABLE, TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP017Output_LineFILTER_4_FILTER_4_ENABLE.ToString ().Length);
		}
		
		/// <summary>
		/// Reads the fields from the start of payload, in the order that GetEPACommandPayload
		/// writes them. Values go through the setters, so an out-of-range TYPE or ENABLE is clamped
		/// and each change raises PropertyChanged. Fields written before a failure keep their new
		/// values.
		/// </summary>
		public virtual void SetEPACommandPayload (string payload)
		{
			int payloadIndex = 0;
			// payloadIndex is passed by ref, so the call can move the read position past the
			// numeric field. Convert.ToByte throws OverflowException if the number is outside 0 to
			// 255.
			TIMP017Output_LineFILTER_4_FILTER_4_TYPE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref payloadIndex, TIMP017Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Takes exactly 10 characters starting at payloadIndex and strips '\0' padding from
			// both ends. If payload is too short, Substring throws ArgumentOutOfRangeException.
			// The index is then advanced by hand, because Substring does not move it.
			TIMP017Output_LineFILTER_4_FILTER_4_FCY = payload.Substring (payloadIndex, (int)TIMP017Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim ('\0');
			payloadIndex += (int)TIMP017Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize;
			TIMP017Output_LineFILTER_4_FILTER_4_GAIN = payload.Substring (payloadIndex, (int)TIMP017Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim ('\0');
			payloadIndex += (int)TIMP017Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize;
			TIMP017Output_LineFILTER_4_FILTER_4_SLOPE = payload.Substring (payloadIndex, (int)TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim ('\0');
			payloadIndex += (int)TIMP017Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
			TIMP017Output_LineFILTER_4_FILTER_4_SFT = payload.Substring (payloadIndex, (int)TIMP017Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim ('\0');
			payloadIndex += (int)TIMP017Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize;
			TIMP017Output_LineFILTER_4_FILTER_4_BW = payload.Substring (payloadIndex, (int)TIMP017Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize).Trim ('\0');
			payloadIndex += (int)TIMP017Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize;
			// Read last, at the position left after the five string fields (10, 7, 7, 3 and 7
			// characters) and the TYPE field.
			TIMP017Output_LineFILTER_4_FILTER_4_ENABLE = Convert.ToByte (C1Packet.ConvertStringToNumber (payload, ref payloadIndex, TIMP017Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}

		/// <summary>
		/// Accepts 0 through 11 inclusive. The setter has already clamped larger values, so a
		/// stored TYPE always passes.
		/// </summary>
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_TYPE (Byte timp017output_linefilter_4_filter_4_type)
		{
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_type < 0 || timp017output_linefilter_4_filter_4_type > 11)
			{
				b_ValidRange = false;
			}
			else
				if(timp017output_linefilter_4_filter_4_type % 1 != 0 && timp017output_linefilter_4_filter_4_type != 11)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Fcy
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_FCY (string timp017output_linefilter_4_filter_4_fcy)
		{
			// Rejects null and anything longer than 10 characters. An empty string is valid and is
			// the default.
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_fcy == null || timp017output_linefilter_4_filter_4_fcy.Length < 0 || timp017output_linefilter_4_filter_4_fcy.Length > 10)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Gain
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_GAIN (string timp017output_linefilter_4_filter_4_gain)
		{
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_gain == null || timp017output_linefilter_4_filter_4_gain.Length < 0 || timp017output_linefilter_4_filter_4_gain.Length > 7)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Slope
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_SLOPE (string timp017output_linefilter_4_filter_4_slope)
		{
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_slope == null || timp017output_linefilter_4_filter_4_slope.Length < 0 || timp017output_linefilter_4_filter_4_slope.Length > 7)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Sft
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_SFT (string timp017output_linefilter_4_filter_4_sft)
		{
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_sft == null || timp017output_linefilter_4_filter_4_sft.Length < 0 || timp017output_linefilter_4_filter_4_sft.Length > 3)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Bw
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_BW (string timp017output_linefilter_4_filter_4_bw)
		{
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_bw == null || timp017output_linefilter_4_filter_4_bw.Length < 0 || timp017output_linefilter_4_filter_4_bw.Length > 7)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//Enable
		protected bool IsValidTIMP017Output_LineFILTER_4_FILTER_4_ENABLE (Byte timp017output_linefilter_4_filter_4_enable)
		{
			// Accepts 0, 1 and 2.
			bool b_ValidRange = true;
			if (timp017output_linefilter_4_filter_4_enable < 0 || timp017output_linefilter_4_filter_4_enable > 2)
			{
				b_ValidRange = false;
			}
			else
				if(timp017output_linefilter_4_filter_4_enable % 1 != 0 && timp017output_linefilter_4_filter_4_enable != 2)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//ID
		protected bool IsValidID (UInt32 id)
		{
			// Accepts 0 through 4294967040 inclusive, the same bound the ID setter clamps to.
			bool b_ValidRange = true;
			if (id < 0 || id > 4294967040)
			{
				b_ValidRange = false;
			}
			else
				if(id % 1 != 0 && id != 4294967040)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}
		//RmrLabel
		protected bool IsValidRmrLabel (string rmrlabel)
		{
			// Rejects null and strings longer than 255 characters. An empty label is valid.
			bool b_ValidRange = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				b_ValidRange = false;
			}
			return b_ValidRange;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// All setters and SetDefaultValues reach listeners only through this method. It is
		/// virtual, so a derived class can change how or whether events are raised.
		/// </summary>
		protected virtual void OnPropertyChanged (string name)
		{
			// With no handler attached, as during construction, nothing happens. Otherwise the
			// property name passed by the setter is sent with this object as sender.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged (this, new PropertyChangedEventArgs (name));
			}
		}
	}
}
