/*
 * Holds one record of seven numbered parameters plus an ID and a label, and converts it to and
 * from several text forms. Every stored value passes through a property setter that clamps or
 * rejects it and raises a change event, so constructors, SetDefaultValues, SetValues and
 * SetEPACommandPayload all share the same checks. The output methods read the values back through
 * the properties to build comma-separated config lines, single-value macro strings and a
 * fixed-width command payload. The payload writer and reader both take their field widths and
 * order from the *_MaxParameterSize constants, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenteZo
{
/// <summary>
/// Raises PropertyChanged for each accepted write. All values live in the one private struct field,
/// and the only writes to it are the constructor's empty-string setup and the property setters.
/// </summary>
public class CTIMP017SpeakerFILTER_4: INotifyPropertyChanged 
{
	#region add in this part internal structure
	/// <summary>
	/// Fields are laid out in declaration order with no padding, so reordering or adding fields
	/// changes that layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
	struct STIMP017SpeakerFILTER_4
	{	public byte TIMP017SpeakerFILTER_4_FILTER_4_TYPE;
		public String TIMP017SpeakerFILTER_4_FILTER_4_FCY;
		public String TIMP017SpeakerFILTER_4_FILTER_4_GAIN;
		public String TIMP017SpeakerFILTER_4_FILTER_4_SLOPE;
		public String TIMP017SpeakerFILTER_4_FILTER_4_SFT;
		public String TIMP017SpeakerFILTER_4_FILTER_4_BW;
		public byte TIMP017SpeakerFILTER_4_FILTER_4_ENABLE;
		public uint ID;
		public String RmrLabel;
	}
	#endregion

	protected List<XElement> _UnknownNodes = new List<XElement>();
	protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
	#region declare internal variables

	/// <summary>
	/// Being a value-type field, it is updated in place by each setter. Equals reads another
	/// instance's copy of it directly rather than going through the properties.
	/// </summary>
	private	STIMP017SpeakerFILTER_4		_TIMP017SpeakerFILTER_4;
	#endregion

	/// <summary>
	/// Gates OnPropertyChanged. It starts true, so every accepted write raises an event once a
	/// handler is attached.
	/// </summary>
	bool _SendNotification = true;

	#region implement the construction
	/// <summary>
	/// The text fields start as null in the struct and are set to empty first, so they hold
	/// non-null text before the virtual SetDefaultValues runs. No handler can be attached yet, so
	/// the events raised by the defaults go nowhere.
	/// </summary>
	public CTIMP017SpeakerFILTER_4() 
	{
		#region set the default values
		_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = string.Empty;
		_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = string.Empty;
		_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = string.Empty;
		_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT = string.Empty;
		_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = string.Empty;
		_TIMP017SpeakerFILTER_4.RmrLabel = string.Empty;
		// SetDefaultValues is virtual, so an override in a derived class runs here, before that
		// class's own constructor body has run.
		SetDefaultValues();
		#endregion
	}

	/// <summary>
	/// this() applies the defaults first, then every value is copied through the setters and
	/// checked again. A null source throws NullReferenceException.
	/// </summary>
	public CTIMP017SpeakerFILTER_4(CTIMP017SpeakerFILTER_4 timp017speakerfilter_4) : this()
	{
		#region set values to copy the content
		SetValues(timp017speakerfilter_4);
		#endregion
	}

	~CTIMP017SpeakerFILTER_4() 
	{
	}

	#endregion

	#region implement the properties

	/// <summary>
	/// Stored as a single byte in the range 0 through 11 after the setter's clamp.
	/// </summary>
	public Byte TIMP017SpeakerFILTER_4_FILTER_4_TYPE
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE;
		}

		// Values above 11 are clamped to 11 before validation, so this setter never rejects a
		// byte. The event is raised on every accepted assignment, even when the value is
		// unchanged.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE = value;
			if (tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE > 11)
				tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE = 11;
			if (tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE < 0)
				tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE = 0;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_TYPE(tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE = tmpTIMP017SpeakerFILTER_4_FILTER_4_TYPE;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_TYPE");
			}
		}
	}

	/// <summary>
	/// Stored as text of at most 10 characters, which equals FCY_MaxParameterSize. That lets the
	/// payload writer pad it to an exact width.
	/// </summary>
	public String TIMP017SpeakerFILTER_4_FILTER_4_FCY
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY;
		}

		// Null or text longer than 10 characters is ignored without an event, and the previous
		// value stays. Empty text is accepted.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_FCY = value;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_FCY(tmpTIMP017SpeakerFILTER_4_FILTER_4_FCY))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY = tmpTIMP017SpeakerFILTER_4_FILTER_4_FCY;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_FCY");
			}
		}
	}

	/// <summary>
	/// Text of at most 7 characters, matching GAIN_MaxParameterSize.
	/// </summary>
	public String TIMP017SpeakerFILTER_4_FILTER_4_GAIN
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN;
		}

		// Null or text longer than 7 characters is dropped with no event, and the old value stays.
		// Empty text is accepted and raises the event.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_GAIN = value;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_GAIN(tmpTIMP017SpeakerFILTER_4_FILTER_4_GAIN))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN = tmpTIMP017SpeakerFILTER_4_FILTER_4_GAIN;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_GAIN");
			}
		}
	}

	public String TIMP017SpeakerFILTER_4_FILTER_4_SLOPE
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE;
		}

		// Null or text longer than 7 characters is ignored silently. For example, "12345678"
		// leaves the previous slope in place.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_SLOPE = value;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_SLOPE(tmpTIMP017SpeakerFILTER_4_FILTER_4_SLOPE))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = tmpTIMP017SpeakerFILTER_4_FILTER_4_SLOPE;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_SLOPE");
			}
		}
	}

	public String TIMP017SpeakerFILTER_4_FILTER_4_SFT
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT;
		}

		// Only up to 3 characters pass. Longer text or null keeps the old value and raises
		// nothing.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_SFT = value;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_SFT(tmpTIMP017SpeakerFILTER_4_FILTER_4_SFT))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT = tmpTIMP017SpeakerFILTER_4_FILTER_4_SFT;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_SFT");
			}
		}
	}

	public String TIMP017SpeakerFILTER_4_FILTER_4_BW
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW;
		}

		// Same rule as GAIN and SLOPE: length 0 through 7 is stored and announced; null or
		// anything longer is dropped.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_BW = value;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_BW(tmpTIMP017SpeakerFILTER_4_FILTER_4_BW))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW = tmpTIMP017SpeakerFILTER_4_FILTER_4_BW;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_BW");
			}
		}
	}

	public Byte TIMP017SpeakerFILTER_4_FILTER_4_ENABLE
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE;
		}

		// Values above 2 are clamped to 2, so every byte is stored as 0, 1 or 2.
		set
		{
			var tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE = value;
			if (tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE > 2)
				tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE = 2;
			if (tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE < 0)
				tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE = 0;

			if (IsValidTIMP017SpeakerFILTER_4_FILTER_4_ENABLE(tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE))
			{
				_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = tmpTIMP017SpeakerFILTER_4_FILTER_4_ENABLE;
				OnPropertyChanged("TIMP017SpeakerFILTER_4_FILTER_4_ENABLE");
			}
		}
	}

	public uint ID 
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.ID ;
		}

		// Values above 0xFFFFFF00 are clamped to that limit instead of being rejected.
		set
		{
			var tmpID = value;
			if (tmpID > (uint)0xFFFFFF00)
				tmpID = (uint)0xFFFFFF00;
			if (tmpID < (uint)0)
				tmpID = (uint)0;

			if (IsValidID(tmpID))
			{
				_TIMP017SpeakerFILTER_4.ID  = tmpID ;
				OnPropertyChanged("ID");
			}
		}
	}

	/// <summary>
	/// The label is kept only in memory and compared by Equals. No config string, macro or payload
	/// method writes it.
	/// </summary>
	public String RmrLabel
	{
		get
		{
			return _TIMP017SpeakerFILTER_4.RmrLabel;
		}

		// Null or text longer than 255 characters is ignored and the old label kept.
		set
		{
			var tmpRmrLabel = value;

			if (IsValidRmrLabel(tmpRmrLabel))
			{
				_TIMP017SpeakerFILTER_4.RmrLabel = tmpRmrLabel;
				OnPropertyChanged("RmrLabel");
			}
		}
	}


	#endregion

	#region implement the parameters

	/// <summary>
	/// Each numbered parameter has three constants. ParameterNumber (1 through 7) selects it in
	/// config lines and macro strings. MaxParameterSize fixes its width in the command payload and
	/// its share of GetEPAPayloadLength.
	/// </summary>
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_TYPE_ParameterNumber { get { return 1; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize { get { return 3; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_TYPE_PropertyID { get { return 570; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_FCY_ParameterNumber { get { return 2; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize { get { return 10; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_FCY_PropertyID { get { return 571; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_GAIN_ParameterNumber { get { return 3; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize { get { return 7; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_GAIN_PropertyID { get { return 572; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_ParameterNumber { get { return 4; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize { get { return 7; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_PropertyID { get { return 573; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SFT_ParameterNumber { get { return 5; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize { get { return 3; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_SFT_PropertyID { get { return 574; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_BW_ParameterNumber { get { return 6; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize { get { return 7; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_BW_PropertyID { get { return 575; } }

	public static uint TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_ParameterNumber { get { return 7; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize { get { return 6; } }
	public static uint TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_PropertyID { get { return 576; } }

	#endregion

	#region implement the additional parameters
	/// <summary>
	/// ID and RmrLabel carry parameter number 0 and width 0. Neither appears as its own config line
	/// or payload field; ID shows up only inside prefixes.
	/// </summary>
	public static uint ID_ParameterNumber { get { return 0; } }
	public static uint ID_MaxParameterSize { get { return 0; } }
	public static uint ID_PropertyID { get { return 3413; } }

	public static uint RmrLabel_ParameterNumber { get { return 0; } }
	public static uint RmrLabel_MaxParameterSize { get { return 0; } }
	public static uint RmrLabel_PropertyID { get { return 65538; } }

	#endregion

	/// <summary>
	/// Each value goes through its setter, so each one raises a change event when a handler is
	/// attached.
	/// </summary>
	public virtual void SetDefaultValues()
	{
		TIMP017SpeakerFILTER_4_FILTER_4_TYPE = 0;
		TIMP017SpeakerFILTER_4_FILTER_4_FCY = "";
		TIMP017SpeakerFILTER_4_FILTER_4_GAIN = "";
		TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = "";
		TIMP017SpeakerFILTER_4_FILTER_4_SFT = "";
		TIMP017SpeakerFILTER_4_FILTER_4_BW = "";
		TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = 0;
		// Both assignments go through their setters like the rest. ID 0 and the empty label pass
		// their validators.
		ID = 0;			RmrLabel = "";	
	}

	/// <summary>
	/// Copies each value through this object's setters in declaration order, so each copy is
	/// clamped, validated and announced on its own. The source can only hold values its setters
	/// accepted, so every copy is accepted. A null source throws at the first property read,
	/// leaving this object unchanged.
	/// </summary>
	public void SetValues(CTIMP017SpeakerFILTER_4 timp017speakerfilter_4)
	{
		TIMP017SpeakerFILTER_4_FILTER_4_TYPE = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE;
		TIMP017SpeakerFILTER_4_FILTER_4_FCY = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY;
		TIMP017SpeakerFILTER_4_FILTER_4_GAIN = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN;
		TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE;
		TIMP017SpeakerFILTER_4_FILTER_4_SFT = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT;
		TIMP017SpeakerFILTER_4_FILTER_4_BW = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_BW;
		TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = timp017speakerfilter_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE;
		ID = timp017speakerfilter_4.ID;		RmrLabel = timp017speakerfilter_4.RmrLabel;	
	}

	/// <summary>
	/// Compares the stored fields directly, including ID and RmrLabel. Text is compared with ==, so
	/// the comparison is ordinal and case-sensitive.
	/// </summary>
	public override bool Equals(object other)
	{
		return other is CTIMP017SpeakerFILTER_4
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW
		    && _TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE		    && _TIMP017SpeakerFILTER_4.ID == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.ID		    && _TIMP017SpeakerFILTER_4.RmrLabel == ((CTIMP017SpeakerFILTER_4) other)._TIMP017SpeakerFILTER_4.RmrLabel;	
	}

	/// <summary>
	/// Hashes ID only. Objects that Equals calls equal share an ID and so share a hash; objects
	/// that differ only in other fields collide. ID is settable, so the hash changes whenever ID
	/// does.
	/// </summary>
	public override int GetHashCode()
	{
		return ID.GetHashCode();
	}
	
	/// <summary>
	/// Runs the setters' validators over the stored struct. Values reach the struct only through
	/// those setters or as the constructor's empty strings, so state built that way passes.
	/// </summary>
	public virtual bool IsValid()
	{
		return IsValidTIMP017SpeakerFILTER_4_FILTER_4_TYPE(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_TYPE)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_FCY(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_FCY)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_GAIN(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_GAIN)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_SLOPE(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SLOPE)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_SFT(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_SFT)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_BW(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_BW)
		    && IsValidTIMP017SpeakerFILTER_4_FILTER_4_ENABLE(_TIMP017SpeakerFILTER_4.TIMP017SpeakerFILTER_4_FILTER_4_ENABLE)		    && IsValidID(_TIMP017SpeakerFILTER_4.ID)		    && IsValidRmrLabel(_TIMP017SpeakerFILTER_4.RmrLabel);	
	}

	/// <summary>
	/// Prefixes each line with "5,&lt;ID&gt;,", giving lines such as "5,12,5,1,3\r\n" for ID 12 and
	/// type 3.
	/// </summary>
	public virtual void GetEPAConfigString( ref string configString)
	{
		// With ID 12 this gives "5,12,", which the overload places before every line it writes.
		string configBeginning = string.Format("{0},{1},", (UInt16)5, ID);

		GetEPAConfigString(configBeginning, ref configString);
	}

	/// <summary>
	/// Appends seven lines, one per numbered parameter in order 1 to 7, each shaped
	/// "&lt;beginning&gt;5,&lt;number&gt;,&lt;value&gt;\r\n". Text values are written as stored.
	/// With beginning "5,12," and FCY "1000", the second line is "5,12,5,2,1000\r\n"; an empty GAIN
	/// gives "5,12,5,3,\r\n".
	/// </summary>
	public virtual void GetEPAConfigString(string configBeginning, ref string configString)
	{
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_TYPE_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_TYPE);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_FCY_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_FCY);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_GAIN_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_GAIN);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_SLOPE);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_SFT_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_SFT);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_BW_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_BW);
		configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, (UInt16)TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_ParameterNumber, TIMP017SpeakerFILTER_4_FILTER_4_ENABLE);	
	}

	/// <summary>
	/// Overwrites configString rather than appending, giving "5,&lt;ID&gt;".
	/// </summary>
	public virtual void GetEPAGroupConfigString( ref string configString)
	{
		configString = string.Format("{0},{1}", (UInt16)5, ID);
	}

	/// <summary>
	/// The result is cleared first, so any sub-block other than 5 or a parameter number outside
	/// 1..7 leaves it empty. A match gives "&lt;prefix&gt;,&lt;value&gt;"; the numbers follow the
	/// *_ParameterNumber values.
	/// </summary>
	public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
	{
		macrostring = string.Empty;
		string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

		// Only sub-block 5 matches anything. The inner switch maps parameter numbers 1 to 7 onto
		// the same order the config lines use.
		switch (subBlockNumber)
		{
			case 5:
				switch (parameterNumber)
				{
					case 1:
						// subBlockNumber and parameterNumber only choose the field and do not
						// appear in the output. Prefix "M" with type 3 gives "M,3", and with
						// parameter 2 holding "1000" it gives "M,1000".
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_TYPE);
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_FCY);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_GAIN);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_SLOPE);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_SFT);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_BW);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_4_FILTER_4_ENABLE);
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Sums the fixed widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so the result is "43". ID adds 0
	/// and RmrLabel is not counted.
	/// </summary>
	public virtual void GetEPAPayloadLength(ref string payloadLength)
	{
		uint tmpPayloadLength = 0;

		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize;
		tmpPayloadLength += TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize;
		tmpPayloadLength += ID_MaxParameterSize;
		payloadLength = string.Format("{0}", tmpPayloadLength);
	}

	/// <summary>
	/// Appends to whatever payload already holds, so the caller decides the starting text. The text
	/// fields are padded with '\0' to the fixed widths the reader slices them at.
	/// </summary>
	public virtual void GetEPACommandPayload(ref string payload)
	{
		// TYPE is handed to C1Packet.ConvertNumberToString with width 3 and the length of its
		// decimal text. That length is 1 for type 3 and 2 for type 11.
		payload += C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_4_FILTER_4_TYPE, TIMP017SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP017SpeakerFILTER_4_FILTER_4_TYPE.ToString().Length);
		// PadRight fills with '\0' up to the width and never shortens. Each text field comes out
		// at exactly its width only because the setters limit length to that same value. For
		// example, "1000" becomes "1000" followed by six '\0'.
		payload += TIMP017SpeakerFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
		payload += TIMP017SpeakerFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
		payload += TIMP017SpeakerFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
		payload += TIMP017SpeakerFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
		payload += TIMP017SpeakerFILTER_4_FILTER_4_BW.PadRight((int)TIMP017SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
		// ENABLE is written last through the same number converter, with width 6 and a text length
		// of 1, since it is always 0, 1 or 2.
		payload += C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_4_FILTER_4_ENABLE, TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP017SpeakerFILTER_4_FILTER_4_ENABLE.ToString().Length);
	}

	/// <summary>
	/// Reads the layout written by GetEPACommandPayload in the same field order: TYPE through
	/// the number reader, then fixed-width text fields of 10, 7, 7, 3 and 7 characters, then
	/// ENABLE. The reader advances index by ref; the text fields advance it by their
	/// MaxParameterSize here, so changing a width or the order moves every later field. A payload
	/// shorter than a field's end makes Substring throw ArgumentOutOfRangeException.
	/// </summary>
	public virtual void SetEPACommandPayload(string payload)
	{
		int index = 0;

		// Convert.ToByte throws OverflowException if the parsed number is outside the byte range.
		// A value from 12 to 255 passes here and is then clamped to 11 by the setter.
		TIMP017SpeakerFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerFILTER_4_FILTER_4_TYPE_MaxParameterSize));
		// Trim('\0') strips nul padding from both ends of the slice. A slice can never exceed the
		// validator's limit, so the setter always accepts it.
		TIMP017SpeakerFILTER_4_FILTER_4_FCY = payload.Substring(index, (int)TIMP017SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
		// Moves past the full 10-character slot, padding included. If FCY started at index i, GAIN
		// starts at i + 10, SLOPE at i + 17, SFT at i + 24 and BW at i + 27.
		index += (int)TIMP017SpeakerFILTER_4_FILTER_4_FCY_MaxParameterSize;
		TIMP017SpeakerFILTER_4_FILTER_4_GAIN = payload.Substring(index, (int)TIMP017SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
		index += (int)TIMP017SpeakerFILTER_4_FILTER_4_GAIN_MaxParameterSize;
		TIMP017SpeakerFILTER_4_FILTER_4_SLOPE = payload.Substring(index, (int)TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
		index += (int)TIMP017SpeakerFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
		TIMP017SpeakerFILTER_4_FILTER_4_SFT = payload.Substring(index, (int)TIMP017SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
		index += (int)TIMP017SpeakerFILTER_4_FILTER_4_SFT_MaxParameterSize;
		// BW is the last fixed slot. After the next line's step, index points to the first
		// character of ENABLE.
		TIMP017SpeakerFILTER_4_FILTER_4_BW = payload.Substring(index, (int)TIMP017SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
		index += (int)TIMP017SpeakerFILTER_4_FILTER_4_BW_MaxParameterSize;
		// ENABLE is read from wherever the text slots ended. Any number above 2 that fits in a
		// byte is clamped to 2 by the setter rather than rejected.
		TIMP017SpeakerFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
	}

	#region implement the validation functions for the parameters
	/// <summary>
	/// Accepts 0 through 11, which matches the clamp in the TYPE setter.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_TYPE(Byte timp017speakerfilter_4_filter_4_type)
	{
		bool isValid = true;

		// After this range test, the byte is already known to be 0 through 11. Every accepted
		// value is therefore one the setter's clamp can produce.
		if (timp017speakerfilter_4_filter_4_type < 0 || timp017speakerfilter_4_filter_4_type > 11)
			isValid = false;
		else if (timp017speakerfilter_4_filter_4_type % 1 != 0 && timp017speakerfilter_4_filter_4_type != 11)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Length 0 through 10 passes; only null or longer text fails.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_FCY(String timp017speakerfilter_4_filter_4_fcy)
	{
		bool isValid = true;

		if (timp017speakerfilter_4_filter_4_fcy == null || timp017speakerfilter_4_filter_4_fcy.Length < 0 || timp017speakerfilter_4_filter_4_fcy.Length > 10)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Accepts text of 0 through 7 characters and rejects null. The same limit sets the GAIN slot
	/// width in the payload.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_GAIN(String timp017speakerfilter_4_filter_4_gain)
	{
		bool isValid = true;

		if (timp017speakerfilter_4_filter_4_gain == null || timp017speakerfilter_4_filter_4_gain.Length < 0 || timp017speakerfilter_4_filter_4_gain.Length > 7)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Same 7-character limit as GAIN. For example, "-12dB/o" (7 characters) passes and "-12dB/oc"
	/// fails.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_SLOPE(String timp017speakerfilter_4_filter_4_slope)
	{
		bool isValid = true;

		if (timp017speakerfilter_4_filter_4_slope == null || timp017speakerfilter_4_filter_4_slope.Length < 0 || timp017speakerfilter_4_filter_4_slope.Length > 7)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// The tightest text limit here: up to 3 characters. SFT_MaxParameterSize is also 3, so the
	/// payload slot is never overrun.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_SFT(String timp017speakerfilter_4_filter_4_sft)
	{
		bool isValid = true;

		if (timp017speakerfilter_4_filter_4_sft == null || timp017speakerfilter_4_filter_4_sft.Length < 0 || timp017speakerfilter_4_filter_4_sft.Length > 3)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Accepts 0 through 7 characters, matching BW_MaxParameterSize.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_BW(String timp017speakerfilter_4_filter_4_bw)
	{
		bool isValid = true;

		if (timp017speakerfilter_4_filter_4_bw == null || timp017speakerfilter_4_filter_4_bw.Length < 0 || timp017speakerfilter_4_filter_4_bw.Length > 7)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Accepts 0 through 2, which matches the ENABLE clamp.
	/// </summary>
	protected bool IsValidTIMP017SpeakerFILTER_4_FILTER_4_ENABLE(Byte timp017speakerfilter_4_filter_4_enable)
	{
		bool isValid = true;

		// Bytes 3 to 255 fail here. The setter never passes them in, because it clamps them to 2
		// first.
		if (timp017speakerfilter_4_filter_4_enable < 0 || timp017speakerfilter_4_filter_4_enable > 2)
			isValid = false;
		else if (timp017speakerfilter_4_filter_4_enable % 1 != 0 && timp017speakerfilter_4_filter_4_enable != 2)
			isValid = false;

		return isValid;
	}

	/// <summary>
	/// Accepts 0 through 0xFFFFFF00.
	/// </summary>
	protected bool IsValidID(uint id)
	{
		bool isValid = true;

		// The single limit 0xFFFFFF00 is shared with the ID setter's clamp. Every value that
		// setter produces therefore passes.
		if (id < 0 || id > 0xFFFFFF00)
			isValid = false;
		else if (id % 1 != 0 && id != 0xFFFFFF00)
			isValid = false;

		return isValid;
	}
	/// <summary>
	/// Length 0 through 255 passes. This limit is not tied to any payload width because the label
	/// is never serialized here.
	/// </summary>
	protected bool IsValidRmrLabel(String rmrlabel)
	{
		bool isValid = true;

		if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			isValid = false;

		return isValid;
	}
	#endregion	

	#region add the notification handler for property changed
	/// <summary>
	/// Declared virtual, so a derived class can replace how handlers are added and removed.
	/// OnPropertyChanged still raises through this class's field.
	/// </summary>
	public virtual event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises nothing while _SendNotification is false or no handler is attached.
	/// </summary>
	protected virtual void OnPropertyChanged(string name)
	{
		// Handlers run synchronously inside the setter, after the new value has been stored. A
		// handler that reads the property therefore sees the new value.
		if (PropertyChanged != null && _SendNotification == true)
			PropertyChanged(this, new PropertyChangedEventArgs(name));
	}
	#endregion

}

}
