/*
 * Holds nine settings: a type code, five length-limited text values, an enable code, an ID and a
 * label. It converts them to and from comma-separated config lines, per-parameter macro strings
 * and a fixed-width command payload, all tagged with block number 9. Every public setter clamps or
 * checks its value before storing it in the private struct and raising PropertyChanged. So
 * SetDefaultValues, SetValues and SetEPACommandPayload all pass through the same rules. Static
 * per-property members supply the parameter numbers, payload widths and property IDs that the
 * string builders and the payload length rely on.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;
namespace ZenteZo
{
	/// <summary>
	/// Equals compares all nine stored fields while GetHashCode uses only ID; these stay consistent
	/// because two objects that compare equal must share an ID and so share a hash.
	/// </summary>
	public class CTIMP018ProcessingFILTER_6 : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing storage for all nine properties; it is written only by the constructor and the
		/// property setters, so stored values always passed the setters' clamping or checks.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP018ProcessingFILTER_6
		{
			public byte TIMP018ProcessingFILTER_6_FILTER_6_TYPE;
			public string TIMP018ProcessingFILTER_6_FILTER_6_FCY;
			public string TIMP018ProcessingFILTER_6_FILTER_6_GAIN;
			public string TIMP018ProcessingFILTER_6_FILTER_6_SLOPE;
			public string TIMP018ProcessingFILTER_6_FILTER_6_SFT;
			public string TIMP018ProcessingFILTER_6_FILTER_6_BW;
			public byte TIMP018ProcessingFILTER_6_FILTER_6_ENABLE;
			public uint ID;
			public string RmrLabel;
		}
		/// <summary>
		/// The struct's string fields start out null, so they are set to empty text first;
		/// SetDefaultValues is virtual, and an override that skips a field still leaves it
		/// non-null. Any override runs here, before a derived constructor's body.
		/// </summary>
		public CTIMP018ProcessingFILTER_6()
		{
			_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY = string.Empty;
			_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN = string.Empty;
			_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE = string.Empty;
			_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT = string.Empty;
			_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW = string.Empty;
			_TIMP018ProcessingFILTER_6.RmrLabel = string.Empty;
			SetDefaultValues();
		}
		/// <summary>
		/// this() applies the defaults first, then SetValues copies each value through the setters,
		/// so copied values are checked again; a null argument throws NullReferenceException inside
		/// SetValues. No handler can be attached yet, so the copy raises no events.
		/// </summary>
		public CTIMP018ProcessingFILTER_6(CTIMP018ProcessingFILTER_6 timp018processingfilter_6)
		: this()
		{
			SetValues(timp018processingfilter_6);
		}
		~CTIMP018ProcessingFILTER_6()
		{
		}
		/// <summary>
		/// Being a struct field, the whole set of values lives inline in this object and is read
		/// directly by Equals and IsValid.
		/// </summary>
		private CTIMP018ProcessingFILTER_6.STIMP018ProcessingFILTER_6 _TIMP018ProcessingFILTER_6;
		/// <summary>
		/// EPA Property ID: 1184
		/// </summary>
		public byte TIMP018ProcessingFILTER_6_FILTER_6_TYPE
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE;
			}
			set {
				// Values above 11 are stored as 11; for example, setting 200 stores 11. After
				// clamping, the validity check passes, so this setter never drops a value.
				var byteValue = value;
				if (byteValue > 11)
					byteValue = 11;
				if (byteValue < 0)
					byteValue = 0;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_TYPE(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_TYPE");
				}
			}
		}
		/// <summary>
		/// This number follows the block number 9 in each GetEPAConfigString line and selects case
		/// 1 in GetEPAMacroString.
		/// </summary>
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_TYPE_ParameterNumber
		{
			get {
				return 1;
			}
		}
		/// <summary>
		/// Payload width used by GetEPACommandPayload and SetEPACommandPayload and summed in
		/// GetEPAPayloadLength.
		/// </summary>
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize
		{
			get {
				return 3;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_TYPE_PropertyID
		{
			get {
				return 1184;
			}
		}
		/// <summary>
		/// EPA Property ID: 1185
		/// </summary>
		public string TIMP018ProcessingFILTER_6_FILTER_6_FCY
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY;
			}
			set {
				// A null value, or one longer than 10 characters, is dropped silently: the old
				// value stays and no PropertyChanged is raised. Empty text is accepted. The
				// 10-character cap also keeps the payload slot exactly 10 wide.
				var byteValue = value;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_FCY(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_FCY");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_FCY_ParameterNumber
		{
			get {
				return 2;
			}
		}
		/// <summary>
		/// SetEPACommandPayload hard-codes the literal 10 for this slot, so a change here must also
		/// be made there.
		/// </summary>
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize
		{
			get {
				return 10;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_FCY_PropertyID
		{
			get {
				return 1185;
			}
		}
		/// <summary>
		/// EPA Property ID: 1186
		/// </summary>
		public string TIMP018ProcessingFILTER_6_FILTER_6_GAIN
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN;
			}
			set {
				// Same rule as the other text setters, with a 7-character cap; for example,
				// "-12.500" (7 characters) is stored, and "-12.5000" (8 characters) is ignored.
				var byteValue = value;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_GAIN(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_GAIN");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_GAIN_ParameterNumber
		{
			get {
				return 3;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize
		{
			get {
				return 7;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_GAIN_PropertyID
		{
			get {
				return 1186;
			}
		}
		/// <summary>
		/// EPA Property ID: 1187
		/// </summary>
		public string TIMP018ProcessingFILTER_6_FILTER_6_SLOPE
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE;
			}
			set {
				// Accepts null-free text of at most 7 characters; anything else leaves the stored
				// value unchanged.
				var byteValue = value;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_SLOPE(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_SLOPE");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SLOPE_ParameterNumber
		{
			get {
				return 4;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize
		{
			get {
				return 7;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SLOPE_PropertyID
		{
			get {
				return 1187;
			}
		}
		/// <summary>
		/// EPA Property ID: 1188
		/// </summary>
		public string TIMP018ProcessingFILTER_6_FILTER_6_SFT
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT;
			}
			set {
				// Accepts at most 3 characters, matching the 3-character slot read back by
				// SetEPACommandPayload.
				var byteValue = value;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_SFT(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_SFT");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SFT_ParameterNumber
		{
			get {
				return 5;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize
		{
			get {
				return 3;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_SFT_PropertyID
		{
			get {
				return 1188;
			}
		}
		/// <summary>
		/// EPA Property ID: 1189
		/// </summary>
		public string TIMP018ProcessingFILTER_6_FILTER_6_BW
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW;
			}
			set {
				// Accepts at most 7 characters; longer text is ignored with no notification.
				var byteValue = value;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_BW(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_BW");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_BW_ParameterNumber
		{
			get {
				return 6;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize
		{
			get {
				return 7;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_BW_PropertyID
		{
			get {
				return 1189;
			}
		}
		/// <summary>
		/// EPA Property ID: 1190
		/// </summary>
		public byte TIMP018ProcessingFILTER_6_FILTER_6_ENABLE
		{
			get {
				return _TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE;
			}
			set {
				// Values above 2 are stored as 2; for example, setting 9 stores 2. So after this
				// clamp the stored value is always 0, 1 or 2.
				var byteValue = value;
				if (byteValue > 2)
					byteValue = 2;
				if (byteValue < 0)
					byteValue = 0;
				if (IsValidTIMP018ProcessingFILTER_6_FILTER_6_ENABLE(byteValue)) {
					_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE = byteValue;
					OnPropertyChanged("TIMP018ProcessingFILTER_6_FILTER_6_ENABLE");
				}
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_ParameterNumber
		{
			get {
				return 7;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize
		{
			get {
				return 6;
			}
		}
		public static uint TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_PropertyID
		{
			get {
				return 1190;
			}
		}
		/// <summary>
		/// EPA Property ID: 3413
		/// Minimum Value: 0  Maximum Value: 4294967040
		/// </summary>
		public uint ID
		{
			get {
				return _TIMP018ProcessingFILTER_6.ID;
			}
			set {
				// Values above 4294967040 are stored as that limit; for example, uint.MaxValue
				// becomes 4294967040. The clamped value then always passes IsValidID.
				var ulongValue = value;
				if (ulongValue > 4294967040)
					ulongValue = 4294967040;
				if (ulongValue < 0)
					ulongValue = 0;
				if (IsValidID(ulongValue)) {
					_TIMP018ProcessingFILTER_6.ID = ulongValue;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// ID has parameter number 0 and width 0. It travels in the prefix of the config strings
		/// rather than as a numbered parameter, and it adds nothing to GetEPAPayloadLength.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get {
				return 0;
			}
		}
		public static uint ID_MaxParameterSize
		{
			get {
				return 0;
			}
		}
		public static uint ID_PropertyID
		{
			get {
				return 3413;
			}
		}
		/// <summary>
		/// EPA Property ID: 65538
		/// </summary>
		public string RmrLabel
		{
			get {
				return _TIMP018ProcessingFILTER_6.RmrLabel;
			}
			set {
				// Accepts non-null text up to 255 characters. The label appears in none of the
				// config, macro or payload strings.
				var byteValue = value;
				if (IsValidRmrLabel(byteValue)) {
					_TIMP018ProcessingFILTER_6.RmrLabel = byteValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// No macro case or payload slot exists for the label, so its parameter number and width
		/// are both 0.
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			get {
				return 0;
			}
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get {
				return 0;
			}
		}
		public static uint RmrLabel_PropertyID
		{
			get {
				return 65538;
			}
		}
		/// <summary>
		/// Assigns through the setters, so each default is checked and raises PropertyChanged when
		/// a handler is attached and notifications are on. The constructor calls this before any
		/// copy.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP018ProcessingFILTER_6_FILTER_6_TYPE = 0;
			TIMP018ProcessingFILTER_6_FILTER_6_FCY = "";
			TIMP018ProcessingFILTER_6_FILTER_6_GAIN = "";
			TIMP018ProcessingFILTER_6_FILTER_6_SLOPE = "";
			TIMP018ProcessingFILTER_6_FILTER_6_SFT = "";
			TIMP018ProcessingFILTER_6_FILTER_6_BW = "";
			TIMP018ProcessingFILTER_6_FILTER_6_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		/// <summary>
		/// Copies in declaration order through this object's setters, so the source's values are
		/// re-checked against this object's rules and each copy raises a notification.
		/// </summary>
		public void SetValues(CTIMP018ProcessingFILTER_6 timp018processingfilter_6)
		{
			this.TIMP018ProcessingFILTER_6_FILTER_6_TYPE = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE;
			this.TIMP018ProcessingFILTER_6_FILTER_6_FCY = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY;
			this.TIMP018ProcessingFILTER_6_FILTER_6_GAIN = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN;
			this.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE;
			this.TIMP018ProcessingFILTER_6_FILTER_6_SFT = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT;
			this.TIMP018ProcessingFILTER_6_FILTER_6_BW = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_BW;
			this.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE = timp018processingfilter_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE;
			this.ID = timp018processingfilter_6.ID;
			this.RmrLabel = timp018processingfilter_6.RmrLabel;
		}
		public override bool Equals(object other)
		{
			// The is test accepts derived instances too; strings are compared by value and
			// case-sensitively through ==.
			return (other is CTIMP018ProcessingFILTER_6) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW) &&
				(this._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE) &&
				(this._TIMP018ProcessingFILTER_6.ID == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.ID) &&
				(this._TIMP018ProcessingFILTER_6.RmrLabel == ((CTIMP018ProcessingFILTER_6)other)._TIMP018ProcessingFILTER_6.RmrLabel);
		}
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
		/// <summary>
		/// Protected per-instance lists of XML elements and attributes, created empty so derived
		/// code can add to them without a null check.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Re-runs every field check against the stored values and stops at the first field that
		/// fails.
		/// </summary>
		public virtual bool IsValid()
		{
			return
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_TYPE(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_TYPE) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_FCY(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_FCY) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_GAIN(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_GAIN) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_SLOPE(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SLOPE) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_SFT(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_SFT) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_BW(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_BW) &&
				IsValidTIMP018ProcessingFILTER_6_FILTER_6_ENABLE(_TIMP018ProcessingFILTER_6.TIMP018ProcessingFILTER_6_FILTER_6_ENABLE) &&
				IsValidID(_TIMP018ProcessingFILTER_6.ID) &&
				IsValidRmrLabel(_TIMP018ProcessingFILTER_6.RmrLabel);
		}
		/// <summary>
		/// Builds the prefix "9,&lt;ID&gt;,"; for example, ID 5 gives "9,5,", and with type 3 the
		/// first appended line becomes "9,5,9,1,3\r\n".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format(
				"{0:d},{1},",
				(ushort)(9),
				(ID));
			GetEPAConfigString(configBeginning, ref configString);
		}
		/// <summary>
		/// Appends one CRLF-terminated line per numbered parameter, 1 to 7, after the caller's
		/// prefix, so existing text in configString is kept. A null configString is treated as
		/// empty by string concatenation. Text values are written as stored, including empty ones;
		/// for example, an empty FCY gives "9,5,9,2,\r\n".
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format(
				"{0}{1:d},{2:d},{3:d}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(1),
				(TIMP018ProcessingFILTER_6_FILTER_6_TYPE));
			configString += string.Format(
				"{0}{1:d},{2:d},{3}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(2),
				(TIMP018ProcessingFILTER_6_FILTER_6_FCY));
			configString += string.Format(
				"{0}{1:d},{2:d},{3}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(3),
				(TIMP018ProcessingFILTER_6_FILTER_6_GAIN));
			configString += string.Format(
				"{0}{1:d},{2:d},{3}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(4),
				(TIMP018ProcessingFILTER_6_FILTER_6_SLOPE));
			configString += string.Format(
				"{0}{1:d},{2:d},{3}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(5),
				(TIMP018ProcessingFILTER_6_FILTER_6_SFT));
			configString += string.Format(
				"{0}{1:d},{2:d},{3}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(6),
				(TIMP018ProcessingFILTER_6_FILTER_6_BW));
			configString += string.Format(
				"{0}{1:d},{2:d},{3:d}\r\n",
				configBeginning,
				(ushort)(9),
				(ushort)(7),
				(TIMP018ProcessingFILTER_6_FILTER_6_ENABLE));
		}
		/// <summary>
		/// Unlike GetEPAConfigString, this overwrites configString, and the result has no trailing
		/// comma; for example, ID 5 gives "9,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format(
				"{0:d},{1}",
				(ushort)(9),
				(ID));
		}
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so every early exit and every unmatched parameter number leaves an
			// empty result.
			macrostring = string.Empty;
			string parameterBeginning = string.Format(
				"{0},{1},{2},",
				(prefix),
				(subBlockNumber),
				(parameterNumber));
			// Only block 9 belongs to this object; any other block number returns the empty
			// string.
			if (subBlockNumber != 9)
				return;
			// Cases 1 to 7 match the static ParameterNumber values; ID and RmrLabel (number 0)
			// have no case. The output holds only the prefix and the value; for example, prefix
			// "P" with parameter 2 and FCY "1000" gives "P,1000".
			switch (parameterNumber)
			{
				case 1:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_TYPE));
					break;
				case 2:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_FCY));
					break;
				case 3:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_GAIN));
					break;
				case 4:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_SLOPE));
					break;
				case 5:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_SFT));
					break;
				case 6:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_BW));
					break;
				case 7:
					macrostring = string.Format(
					"{0},{1}",
					(prefix),
					(TIMP018ProcessingFILTER_6_FILTER_6_ENABLE));
					break;
			}
		}
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the fixed widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so payloadLength becomes
			// "43". The label's width is not included.
			uint payloadLengthValue =
				TIMP018ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize +
				TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize +
				ID_MaxParameterSize;
			payloadLength = string.Format("{0}", (payloadLengthValue));
		}
		/// <summary>
		/// Appends to the caller's string in the order that SetEPACommandPayload reads back. The
		/// string fields are padded with '\0' to their widths.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The third argument is the length of the value's decimal text; for example, type 11
			// passes 2.
			payload += C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_6_FILTER_6_TYPE, TIMP018ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize, TIMP018ProcessingFILTER_6_FILTER_6_TYPE.ToString().Length);
			// Because the setters cap each text value at its width, PadRight always yields exactly
			// that width and never a longer string. This keeps the offsets in SetEPACommandPayload
			// aligned; for example, GAIN "-3.5" becomes "-3.5" followed by three '\0'.
			payload += TIMP018ProcessingFILTER_6_FILTER_6_FCY.PadRight((int)TIMP018ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize, '\0');
			payload += TIMP018ProcessingFILTER_6_FILTER_6_GAIN.PadRight((int)TIMP018ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize, '\0');
			payload += TIMP018ProcessingFILTER_6_FILTER_6_SLOPE.PadRight((int)TIMP018ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize, '\0');
			payload += TIMP018ProcessingFILTER_6_FILTER_6_SFT.PadRight((int)TIMP018ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize, '\0');
			payload += TIMP018ProcessingFILTER_6_FILTER_6_BW.PadRight((int)TIMP018ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize, '\0');
			// ID and RmrLabel are not written, so the payload carries only the seven numbered
			// parameters.
			payload += C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_6_FILTER_6_ENABLE, TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize, TIMP018ProcessingFILTER_6_FILTER_6_ENABLE.ToString().Length);
		}
		public virtual void SetEPACommandPayload(string payload)
		{
			// offset is passed by ref to the number reader, and the text reads start wherever that
			// call leaves it. After that, each fixed width is added by hand.
			int offset = 0;
			// Convert.ToByte throws OverflowException for a number outside 0 to 255. A value from
			// 12 to 255 is accepted and then clamped to 11 by the setter.
			TIMP018ProcessingFILTER_6_FILTER_6_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if the payload is shorter than the
			// slot. Trim removes '\0' from both ends; for example, "1000" plus six '\0' becomes
			// "1000". Every assignment here goes through the setters and raises its own
			// notification.
			TIMP018ProcessingFILTER_6_FILTER_6_FCY = payload.Substring(offset, (int)(10)).Trim(new char[] {(char)(0)});
			offset += 10;
			TIMP018ProcessingFILTER_6_FILTER_6_GAIN = payload.Substring(offset, (int)(7)).Trim(new char[] {(char)(0)});
			offset += 7;
			TIMP018ProcessingFILTER_6_FILTER_6_SLOPE = payload.Substring(offset, (int)(7)).Trim(new char[] {(char)(0)});
			offset += 7;
			TIMP018ProcessingFILTER_6_FILTER_6_SFT = payload.Substring(offset, (int)(3)).Trim(new char[] {(char)(0)});
			offset += 3;
			TIMP018ProcessingFILTER_6_FILTER_6_BW = payload.Substring(offset, (int)(7)).Trim(new char[] {(char)(0)});
			offset += 7;
			// The enable value is clamped to 2 by its setter, so a decoded 5 is stored as 2.
			TIMP018ProcessingFILTER_6_FILTER_6_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize));
		}
		/// <summary>
		/// Returns false only above 11 for a byte argument; the setter clamps first, so this mainly
		/// matters when IsValid checks the stored field.
		/// </summary>
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_TYPE(byte timp018processingfilter_6_filter_6_type)
		{
			bool isValid = true;
			if ((timp018processingfilter_6_filter_6_type < 0) || (timp018processingfilter_6_filter_6_type > 11))
			{
				isValid = false;
			}
			else if (((timp018processingfilter_6_filter_6_type % 1) != 0) && (timp018processingfilter_6_filter_6_type != 11))
			{
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// Null or more than 10 characters fails; empty text passes.
		/// </summary>
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_FCY(string timp018processingfilter_6_filter_6_fcy)
		{
			bool isValid = true;
			if (timp018processingfilter_6_filter_6_fcy == null || timp018processingfilter_6_filter_6_fcy.Length < 0 || timp018processingfilter_6_filter_6_fcy.Length > 10)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_GAIN(string timp018processingfilter_6_filter_6_gain)
		{
			bool isValid = true;
			if (timp018processingfilter_6_filter_6_gain == null || timp018processingfilter_6_filter_6_gain.Length < 0 || timp018processingfilter_6_filter_6_gain.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_SLOPE(string timp018processingfilter_6_filter_6_slope)
		{
			bool isValid = true;
			if (timp018processingfilter_6_filter_6_slope == null || timp018processingfilter_6_filter_6_slope.Length < 0 || timp018processingfilter_6_filter_6_slope.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_SFT(string timp018processingfilter_6_filter_6_sft)
		{
			bool isValid = true;
			if (timp018processingfilter_6_filter_6_sft == null || timp018processingfilter_6_filter_6_sft.Length < 0 || timp018processingfilter_6_filter_6_sft.Length > 3)
			{
				isValid = false;
			}
			return isValid;
		}
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_BW(string timp018processingfilter_6_filter_6_bw)
		{
			bool isValid = true;
			if (timp018processingfilter_6_filter_6_bw == null || timp018processingfilter_6_filter_6_bw.Length < 0 || timp018processingfilter_6_filter_6_bw.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// Fails only above 2 for a byte argument; the ENABLE setter clamps first, so its own call
		/// always passes.
		/// </summary>
		protected bool IsValidTIMP018ProcessingFILTER_6_FILTER_6_ENABLE(byte timp018processingfilter_6_filter_6_enable)
		{
			bool isValid = true;
			if ((timp018processingfilter_6_filter_6_enable < 0) || (timp018processingfilter_6_filter_6_enable > 2))
			{
				isValid = false;
			}
			else if (((timp018processingfilter_6_filter_6_enable % 1) != 0) && (timp018processingfilter_6_filter_6_enable != 2))
			{
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// Fails only above 4294967040; the ID setter clamps before calling it.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			if ((id < 0) || (id > 4294967040))
			{
				isValid = false;
			}
			else if (((id % 1) != 0) && (id != 4294967040))
			{
				isValid = false;
			}
			return isValid;
		}
		/// <summary>
		/// Null or more than 255 characters fails; this is the widest text limit here, though the
		/// label is never serialized.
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
		#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true;
		/// otherwise the change is stored silently.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		/// <summary>
		/// Starts true and is private, so only this class can switch notifications off.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
	}
}
