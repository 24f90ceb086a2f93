/*
 * Holds nine parameters in a private struct and converts them to and from several text forms.
 * Every write goes through a public property setter: from the constructor, SetDefaultValues,
 * SetValues or SetEPACommandPayload. Each setter clamps numeric input and checks it with the
 * matching IsValid method. Only if the value passes does the setter store it and raise
 * PropertyChanged. The output side reads the properties to build comma-separated config lines,
 * single macro values, a payload length and a fixed-width payload, all keyed by sub-block 10 and
 * parameter numbers 1 to 7. SetEPACommandPayload reverses GetEPACommandPayload and must read the
 * fields in the same order and widths.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#endregion

namespace ZenteZo
{
	/// <summary>
	/// Every public property reads and writes a member of the one struct field below; no property
	/// has a backing field of its own.
	/// </summary>
	public class CHUD001HMicrophoneFILTER_4 : INotifyPropertyChanged
	{
		#region Member Variables
		/// <summary>
		/// All property values live in this struct, which is a value type, so the field holds the
		/// data directly and the constructor can assign its members without creating it first.
		/// </summary>
		private SHUD001HMicrophoneFILTER_4 _HUD001HMicrophoneFILTER_4;

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// OnPropertyChanged raises the event only while this is true; it starts true and nothing
		/// in this class changes it.
		/// </summary>
		private bool _SendNotification = true;
		#endregion

		public CHUD001HMicrophoneFILTER_4()
		{
			// Struct string members default to null; setting them to empty here keeps the getters
			// from returning null even if an override of SetDefaultValues skips a field.
			_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY = String.Empty;

_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = String.Empty;

_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = String.Empty;

_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT = String.Empty;

_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW = String.Empty;

_HUD001HMicrophoneFILTER_4.RmrLabel = String.Empty;

			// Runs through the setters, so defaults are validated like any other input; any
			// PropertyChanged raised here happens before code outside the object can subscribe.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy constructor: defaults are applied first, then every property is copied through the
		/// setters; a null argument throws NullReferenceException inside SetValues.
		/// </summary>
		public CHUD001HMicrophoneFILTER_4(CHUD001HMicrophoneFILTER_4 hud001hmicrophonefilter_4) :
			this()
		{
			SetValues(hud001hmicrophonefilter_4);
		}

		~CHUD001HMicrophoneFILTER_4()
		{
		}

		#region Properties

		/// <summary>
		/// Values above 11 are clamped to 11 before validation, so every byte is accepted; for
		/// example, a write of 200 stores 11. PropertyChanged is raised on each accepted write,
		/// even when the value is unchanged.
		/// </summary>
		public byte HUD001HMicrophoneFILTER_4_FILTER_4_TYPE
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE; }
			set
			{
				byte hud001hmicrophonefilter_4_filter_4_type = value;
				if (hud001hmicrophonefilter_4_filter_4_type > 11) hud001hmicrophonefilter_4_filter_4_type = 11;
				if (hud001hmicrophonefilter_4_filter_4_type < 0) hud001hmicrophonefilter_4_filter_4_type = 0;

				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_TYPE(hud001hmicrophonefilter_4_filter_4_type))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = hud001hmicrophonefilter_4_filter_4_type;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_TYPE");
				}
			}
		}


		/// <summary>
		/// Null or a string longer than 10 characters fails validation and is dropped silently,
		/// keeping the previous value and raising no event; 10 is also this field's width in the
		/// command payload.
		/// </summary>
		public string HUD001HMicrophoneFILTER_4_FILTER_4_FCY
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY; }
			set
			{
				string hud001hmicrophonefilter_4_filter_4_fcy = value;
				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_FCY(hud001hmicrophonefilter_4_filter_4_fcy))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY = hud001hmicrophonefilter_4_filter_4_fcy;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_FCY");
				}
			}
		}


		/// <summary>
		/// Same rule as FCY with a 7-character limit, matching GAIN_MaxParameterSize.
		/// </summary>
		public string HUD001HMicrophoneFILTER_4_FILTER_4_GAIN
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN; }
			set
			{
				string hud001hmicrophonefilter_4_filter_4_gain = value;
				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_GAIN(hud001hmicrophonefilter_4_filter_4_gain))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = hud001hmicrophonefilter_4_filter_4_gain;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_GAIN");
				}
			}
		}


		/// <summary>
		/// Same rule with a 7-character limit, matching SLOPE_MaxParameterSize.
		/// </summary>
		public string HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE; }
			set
			{
				string hud001hmicrophonefilter_4_filter_4_slope = value;
				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SLOPE(hud001hmicrophonefilter_4_filter_4_slope))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = hud001hmicrophonefilter_4_filter_4_slope;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE");
				}
			}
		}


		/// <summary>
		/// Same rule with a 3-character limit, the shortest string field in the payload.
		/// </summary>
		public string HUD001HMicrophoneFILTER_4_FILTER_4_SFT
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT; }
			set
			{
				string hud001hmicrophonefilter_4_filter_4_sft = value;
				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SFT(hud001hmicrophonefilter_4_filter_4_sft))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT = hud001hmicrophonefilter_4_filter_4_sft;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_SFT");
				}
			}
		}


		/// <summary>
		/// Same rule with a 7-character limit, matching BW_MaxParameterSize.
		/// </summary>
		public string HUD001HMicrophoneFILTER_4_FILTER_4_BW
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW; }
			set
			{
				string hud001hmicrophonefilter_4_filter_4_bw = value;
				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_BW(hud001hmicrophonefilter_4_filter_4_bw))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW = hud001hmicrophonefilter_4_filter_4_bw;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_BW");
				}
			}
		}


		/// <summary>
		/// Clamped to at most 2 before validation, so a write of 5 stores 2; the validator accepts
		/// 0, 1 and 2.
		/// </summary>
		public byte HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE
		{
			get { return _HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE; }
			set
			{
				byte hud001hmicrophonefilter_4_filter_4_enable = value;
				if (hud001hmicrophonefilter_4_filter_4_enable > 2) hud001hmicrophonefilter_4_filter_4_enable = 2;
				if (hud001hmicrophonefilter_4_filter_4_enable < 0) hud001hmicrophonefilter_4_filter_4_enable = 0;

				if (IsValidHUD001HMicrophoneFILTER_4_FILTER_4_ENABLE(hud001hmicrophonefilter_4_filter_4_enable))
				{
					_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = hud001hmicrophonefilter_4_filter_4_enable;
					OnPropertyChanged("HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE");
				}
			}
		}


		/// <summary>
		/// Clamped to 4294967040, so UInt32.MaxValue (4294967295) is stored as 4294967040, and
		/// every clamped value passes IsValidID. Id is the only input to GetHashCode and goes into
		/// config headers, but not into the command payload.
		/// </summary>
		public UInt32 Id
		{
			get { return _HUD001HMicrophoneFILTER_4.Id; }
			set
			{
				UInt32 id = value;
				if (id > 4294967040) id = 4294967040;
				if (id < 0) id = 0;

				if (IsValidID(id))
				{
					_HUD001HMicrophoneFILTER_4.Id = id;
					OnPropertyChanged("Id");
				}
			}
		}


		/// <summary>
		/// Accepts up to 255 characters; null or longer strings are ignored. Used by Equals and
		/// IsValid only, never in the EPA output strings.
		/// </summary>
		public string RmrLabel
		{
			get { return _HUD001HMicrophoneFILTER_4.RmrLabel; }
			set
			{
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel))
				{
					_HUD001HMicrophoneFILTER_4.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		#endregion

		#region Constants

		/// <summary>
		/// The ParameterNumber values 1 to 7 are the numbers written into config lines and matched
		/// by GetEPAMacroString. The MaxParameterSize values are the payload widths and also the
		/// string length limits in the validators.
		/// </summary>
		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_ParameterNumber
		{
			get { return 1; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize
		{
			get { return 3; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_PropertyID
		{
			get { return 2484; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_FCY_ParameterNumber
		{
			get { return 2; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize
		{
			get { return 10; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_FCY_PropertyID
		{
			get { return 2485; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_ParameterNumber
		{
			get { return 3; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize
		{
			get { return 7; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_PropertyID
		{
			get { return 2486; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_ParameterNumber
		{
			get { return 4; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_PropertyID
		{
			get { return 2487; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SFT_ParameterNumber
		{
			get { return 5; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize
		{
			get { return 3; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_SFT_PropertyID
		{
			get { return 2488; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_BW_ParameterNumber
		{
			get { return 6; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize
		{
			get { return 7; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_BW_PropertyID
		{
			get { return 2489; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_ParameterNumber
		{
			get { return 7; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize
		{
			get { return 6; }
		}

		public static UInt32 HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_PropertyID
		{
			get { return 2490; }
		}

		/// <summary>
		/// Id and RmrLabel have parameter number 0 and size 0, so they take no slot in the payload
		/// and Id adds nothing to GetEPAPayloadLength.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get { return 0; }
		}

		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
		}

		public static UInt32 ID_PropertyID
		{
			get { return 3413; }
		}

		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return 0; }
		}

		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resets each field through its setter, so each one raises PropertyChanged. Being virtual
		/// and called from the constructor, an override runs before a derived class's own
		/// constructor body.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = 0;

HUD001HMicrophoneFILTER_4_FILTER_4_FCY = @"";

HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = @"";

HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = @"";

HUD001HMicrophoneFILTER_4_FILTER_4_SFT = @"";

HUD001HMicrophoneFILTER_4_FILTER_4_BW = @"";

HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = 0;

Id = 0;

RmrLabel = @"";

		}

		/// <summary>
		/// Copies each public property of the source through this object's setters, so values are
		/// re-validated and this object raises PropertyChanged per field; reading from a null
		/// source throws.
		/// </summary>
		public void SetValues(CHUD001HMicrophoneFILTER_4 hud001hmicrophonefilter_4)
		{
			HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE;

HUD001HMicrophoneFILTER_4_FILTER_4_FCY = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY;

HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN;

HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE;

HUD001HMicrophoneFILTER_4_FILTER_4_SFT = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT;

HUD001HMicrophoneFILTER_4_FILTER_4_BW = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW;

HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = hud001hmicrophonefilter_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE;

Id = hud001hmicrophonefilter_4.Id;

RmrLabel = hud001hmicrophonefilter_4.RmrLabel;

		}

		/// <summary>
		/// Compares the struct fields of both objects directly. String fields use ==, which
		/// compares by ordinal value, and null equals only null. Because the test uses is, an
		/// instance of a derived class can compare equal to a base instance.
		/// </summary>
		public override bool Equals(object other)
		{
			return
				(other is CHUD001HMicrophoneFILTER_4) &&
				(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW) &&
(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE) &&
(_HUD001HMicrophoneFILTER_4.Id == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.Id) &&
(_HUD001HMicrophoneFILTER_4.RmrLabel == ((CHUD001HMicrophoneFILTER_4)other)._HUD001HMicrophoneFILTER_4.RmrLabel);
		}

		/// <summary>
		/// Uses only Id; objects that are Equal share the same Id, so they also share a hash code.
		/// Changing Id while the object sits in a hash set or is a dictionary key moves it to a
		/// different bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		/// <summary>
		/// Re-checks the stored values with the same validators the setters apply before storing,
		/// so fields written through the setters pass here.
		/// </summary>
		public virtual bool IsValid()
		{
			return
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_TYPE(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_TYPE) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_FCY(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_FCY) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_GAIN(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_GAIN) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SLOPE(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SFT(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_SFT) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_BW(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_BW) &&
				IsValidHUD001HMicrophoneFILTER_4_FILTER_4_ENABLE(_HUD001HMicrophoneFILTER_4.HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE) &&
				IsValidID(_HUD001HMicrophoneFILTER_4.Id) &&
				IsValidRmrLabel(_HUD001HMicrophoneFILTER_4.RmrLabel);
		}
		
		/// <summary>
		/// Builds the header "10,&lt;Id&gt;," and hands it to the overload; with Id 5 the header is
		/// "10,5,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = String.Format("{0},{1},", 10, Id);

			GetEPAConfigString(configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends one CRLF-terminated line per parameter 1 to 7: header, sub-block 10, parameter
		/// number, value. With header "10,5," and TYPE 3 the first line is "10,5,10,1,3" followed
		/// by CRLF. String values are written as stored, and Id and RmrLabel get no line of their
		/// own.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 1, HUD001HMicrophoneFILTER_4_FILTER_4_TYPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 2, HUD001HMicrophoneFILTER_4_FILTER_4_FCY);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 3, HUD001HMicrophoneFILTER_4_FILTER_4_GAIN);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 4, HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 5, HUD001HMicrophoneFILTER_4_FILTER_4_SFT);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 6, HUD001HMicrophoneFILTER_4_FILTER_4_BW);
			configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 7, HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE);
			
		}
		
		/// <summary>
		/// Unlike GetEPAConfigString this replaces the caller's string rather than appending, and
		/// the result has no trailing comma or line break: Id 5 gives "10,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
configString = String.Format("{0},{1}", 10, Id);
		}
		
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 10 or a parameter number outside 1 to 7
			// yields an empty string. With prefix "P", parameter 2 and FCY "1000" the result is
			// "P,1000".
			macrostring = String.Empty;

if (subBlockNumber == 10)
{
switch (parameterNumber)
{
	case 1:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_TYPE);
		}
	break;
	case 2:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_FCY);
		}
	break;
	case 3:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_GAIN);
		}
	break;
	case 4:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE);
		}
	break;
	case 5:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_SFT);
		}
	break;
	case 6:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_BW);
		}
	break;
	case 7:
		{
			macrostring = String.Format("{0},{1}", prefix, HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE);
		}
	break;
}
			}		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 payloadLengthValue =
				HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize +
				HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize +
				ID_MaxParameterSize;
			payloadLength = String.Format("{0}", payloadLengthValue);
		}
		
		/// <summary>
		/// This appends to the caller's payload rather than replacing it. The numeric fields go
		/// through C1Packet with their maximum size, and the string fields are padded with '\0'
		/// to their maximum size.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Fields are appended in parameter order 1 to 7, the order SetEPACommandPayload reads
			// them back. PadRight never shortens a string, but the setters keep each string within
			// its width, so each string field fills its slot exactly: an FCY of "1000" becomes
			// "1000" plus six '\0'.
			payload = payload + C1Packet.ConvertNumberToString(HUD001HMicrophoneFILTER_4_FILTER_4_TYPE, HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize, HUD001HMicrophoneFILTER_4_FILTER_4_TYPE.ToString().Length);
payload = payload + HUD001HMicrophoneFILTER_4_FILTER_4_FCY.PadRight((int)HUD001HMicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
payload = payload + HUD001HMicrophoneFILTER_4_FILTER_4_GAIN.PadRight((int)HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
payload = payload + HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE.PadRight((int)HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
payload = payload + HUD001HMicrophoneFILTER_4_FILTER_4_SFT.PadRight((int)HUD001HMicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
payload = payload + HUD001HMicrophoneFILTER_4_FILTER_4_BW.PadRight((int)HUD001HMicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
payload = payload + C1Packet.ConvertNumberToString(HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE, HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize, HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE.ToString().Length);
		}

		
		public virtual void SetEPACommandPayload(string payload)
		{
			// i is the running read offset. It is passed by ref to C1Packet.ConvertStringToNumber
			// for the numeric fields, and the code adds each string width itself. A payload
			// shorter than the fields need makes Substring throw ArgumentOutOfRangeException.
			int i = 0;
	// The parsed number goes through Convert.ToByte, which throws OverflowException above 255, and
	// then the TYPE setter, which stores anything from 12 to 255 as 11.
	HUD001HMicrophoneFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, HUD001HMicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize));
// Trim('\0') strips the padding, so a 10-character slot holding "1000" and six '\0' yields "1000";
// the result is never longer than the slot, so the setter always accepts it.
HUD001HMicrophoneFILTER_4_FILTER_4_FCY = payload.Substring(i, (int)HUD001HMicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
i+=(int)HUD001HMicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize;
HUD001HMicrophoneFILTER_4_FILTER_4_GAIN = payload.Substring(i, (int)HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
i+=(int)HUD001HMicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize;
HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE = payload.Substring(i, (int)HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
i+=(int)HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
HUD001HMicrophoneFILTER_4_FILTER_4_SFT = payload.Substring(i, (int)HUD001HMicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
i+=(int)HUD001HMicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize;
HUD001HMicrophoneFILTER_4_FILTER_4_BW = payload.Substring(i, (int)HUD001HMicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
i+=(int)HUD001HMicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize;
	HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}
		
		#endregion

		#region Decoders
		/// <summary>
		/// Accepts 0 through 11; the TYPE setter clamps first, so a stored value always lands in
		/// this range.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_TYPE(byte hud001hmicrophonefilter_4_filter_4_type)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_type < 0 || hud001hmicrophonefilter_4_filter_4_type > 11)
			{
				valid = false;
			}
			else if ((hud001hmicrophonefilter_4_filter_4_type % 1 != 0) && (hud001hmicrophonefilter_4_filter_4_type != 11))
			{
				valid = false;
			}
				
			return valid;
		}
		
		/// <summary>
		/// Rejects null and anything longer than 10 characters; the empty string is valid, which is
		/// what the defaults use.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_FCY(string hud001hmicrophonefilter_4_filter_4_fcy)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_fcy == null)
			{
				valid = false;
			}
			else if (hud001hmicrophonefilter_4_filter_4_fcy.Length < 0 || hud001hmicrophonefilter_4_filter_4_fcy.Length > 10)
			{
				valid = false;
			}
				
			return valid;
		}
		
		/// <summary>
		/// Rejects null and strings over 7 characters; empty is valid.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_GAIN(string hud001hmicrophonefilter_4_filter_4_gain)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_gain == null)
			{
				valid = false;
			}
			else if (hud001hmicrophonefilter_4_filter_4_gain.Length < 0 || hud001hmicrophonefilter_4_filter_4_gain.Length > 7)
			{
				valid = false;
			}
				
			return valid;
		}
		
		/// <summary>
		/// Rejects null and strings over 7 characters; empty is valid.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SLOPE(string hud001hmicrophonefilter_4_filter_4_slope)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_slope == null)
			{
				valid = false;
			}
			else if (hud001hmicrophonefilter_4_filter_4_slope.Length < 0 || hud001hmicrophonefilter_4_filter_4_slope.Length > 7)
			{
				valid = false;
			}
				
			return valid;
		}

		/// <summary>
		/// Rejects null and strings over 3 characters; empty is valid.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_SFT(string hud001hmicrophonefilter_4_filter_4_sft)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_sft == null)
			{
				valid = false;
			}
			else if (hud001hmicrophonefilter_4_filter_4_sft.Length < 0 || hud001hmicrophonefilter_4_filter_4_sft.Length > 3)
			{
				valid = false;
			}
				
			return valid;
		}

		/// <summary>
		/// Rejects null and strings over 7 characters; empty is valid.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_BW(string hud001hmicrophonefilter_4_filter_4_bw)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_bw == null)
			{
				valid = false;
			}
			else if (hud001hmicrophonefilter_4_filter_4_bw.Length < 0 || hud001hmicrophonefilter_4_filter_4_bw.Length > 7)
			{
				valid = false;
			}
				
			return valid;
		}

		/// <summary>
		/// Accepts 0, 1 and 2; the ENABLE setter clamps larger values to 2 before calling this.
		/// </summary>
		protected bool IsValidHUD001HMicrophoneFILTER_4_FILTER_4_ENABLE(byte hud001hmicrophonefilter_4_filter_4_enable)
		{
			bool valid = true;
			
			if (hud001hmicrophonefilter_4_filter_4_enable < 0 || hud001hmicrophonefilter_4_filter_4_enable > 2)
			{
				valid = false;
			}
			else if ((hud001hmicrophonefilter_4_filter_4_enable % 1 != 0) && (hud001hmicrophonefilter_4_filter_4_enable != 2))
			{
				valid = false;
			}
				
			return valid;
		}
		
		/// <summary>
		/// Accepts each UInt32 up to 4294967040; only the 255 values above it fail, and the Id
		/// setter clamps those before calling this.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			
			if (id < 0 || id > 4294967040)
			{
				valid = false;
			}
			else if ((id % 1 != 0) && (id != 4294967040))
			{
				valid = false;
			}
				
			return valid;
		}
		
		/// <summary>
		/// Rejects null and strings over 255 characters; the empty default is valid.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;
			
			if (rmrlabel == null)
			{
				valid = false;
			}
			else if (rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}
				
			return valid;
		}
		
		#endregion Decoders
		
		#region Propety Changed Notification
		/// <summary>
		/// Handlers receive the name string passed to OnPropertyChanged, which each setter sets to
		/// its own property's name.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised only when a handler is attached and _SendNotification is true; setters call this
		/// only after storing an accepted value.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion

		#region Support Structures

		/// <summary>
		/// Sequential layout with Pack=1 keeps the members in declaration order without padding
		/// when marshalled, and CharSet.Auto picks the string encoding by platform. Inside this
		/// class the struct is reached only through the one private field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct SHUD001HMicrophoneFILTER_4
		{
			public byte HUD001HMicrophoneFILTER_4_FILTER_4_TYPE;

			public string HUD001HMicrophoneFILTER_4_FILTER_4_FCY;

			public string HUD001HMicrophoneFILTER_4_FILTER_4_GAIN;

			public string HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE;

			public string HUD001HMicrophoneFILTER_4_FILTER_4_SFT;

			public string HUD001HMicrophoneFILTER_4_FILTER_4_BW;

			public byte HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE;

			public UInt32 Id;

			public string RmrLabel;
		}

		#endregion Support Structures

	}
}
