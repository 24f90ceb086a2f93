/*
 * Keeps nine values (a byte type, five short strings, a byte enable flag, an ID and a label) in
 * one private struct and exposes each through a property. Each setter clamps numeric input or
 * rejects bad strings, stores accepted values, and raises PropertyChanged for them. The seven
 * protocol values are serialized three ways: as CRLF-terminated config lines keyed by sub-block 17
 * and parameter numbers 1 to 7, as a single macro string per parameter, and as a fixed-width
 * command payload whose field widths come from the static MaxParameterSize accessors.
 * SetEPACommandPayload reads the payload back in the same field order that GetEPACommandPayload
 * writes it, so the two must change together. ID appears only in the config and group prefixes,
 * and RmrLabel only in equality and validation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
namespace ZenteZo {
	public class CTIMP014ProcessingFILTER_14: System.ComponentModel.INotifyPropertyChanged {
		#region Structure
		[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP014ProcessingFILTER_14{
			public byte TIMP014ProcessingFILTER_14_FILTER_14_TYPE;
			public string TIMP014ProcessingFILTER_14_FILTER_14_FCY;
			public string TIMP014ProcessingFILTER_14_FILTER_14_GAIN;
			public string TIMP014ProcessingFILTER_14_FILTER_14_SLOPE;
			public string TIMP014ProcessingFILTER_14_FILTER_14_SFT;
			public string TIMP014ProcessingFILTER_14_FILTER_14_BW;
			public byte TIMP014ProcessingFILTER_14_FILTER_14_ENABLE;
			public uint ID;
			public string RmrLabel;
		};
		#endregion

		#region Constructors
		/// <summary>
		/// After construction the strings are empty, the bytes and ID are zero, and no value is
		/// left null.
		/// </summary>
		public CTIMP014ProcessingFILTER_14()
		{
			//Initialize string data type values to something other than null;
			_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY = string.Empty;
			_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN = string.Empty;
			_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE = string.Empty;
			_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT = string.Empty;
			_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW = string.Empty;
			_TIMP014ProcessingFILTER_14.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override runs here. The empty strings assigned
			// above keep the string fields non-null even if an override does not set them.
			SetDefaultValues();
		}

		/// <summary>
		/// this() applies the defaults first, and SetValues then overwrites them through the
		/// setters. A null argument fails with a NullReferenceException on its first property read.
		/// </summary>
		public CTIMP014ProcessingFILTER_14(CTIMP014ProcessingFILTER_14 timp014processingfilter_14) : this() {
			//Set given properties
			SetValues(timp014processingfilter_14);
		}

		~CTIMP014ProcessingFILTER_14() {
		}
		#endregion

		#region Interface
		//Property accessors
		public byte TIMP014ProcessingFILTER_14_FILTER_14_TYPE {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE;
			} set {
				//Ensure this value is within range
				byte newValue=value;
				// Out-of-range input is clamped, not rejected: assigning 15 stores 11. Values 0 to
				// 11 are stored as given.
				if(newValue > 11)
				{
					newValue = 11;
				}
				if(newValue < 0)
				{
					newValue = 0;
				}
				// Validation runs on the clamped value, so it uses the same 0 to 11 rule that
				// IsValid applies later to the stored field.
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_TYPE(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_TYPE");
				}
			}
		}

		//Property accessors
		public string TIMP014ProcessingFILTER_14_FILTER_14_FCY {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY;
			} set {
				string newValue=value;
				// Invalid input is dropped silently: a null or an 11-character string leaves the
				// old value in place and raises no event. The same pattern holds for GAIN, SLOPE,
				// SFT, BW and RmrLabel, each with its own length limit.
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_FCY(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_FCY");
				}
			}
		}

		//Property accessors
		public string TIMP014ProcessingFILTER_14_FILTER_14_GAIN {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN;
			} set {
				string newValue=value;
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_GAIN(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_GAIN");
				}
			}
		}

		//Property accessors
		public string TIMP014ProcessingFILTER_14_FILTER_14_SLOPE {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE;
			} set {
				string newValue=value;
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_SLOPE(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_SLOPE");
				}
			}
		}

		//Property accessors
		public string TIMP014ProcessingFILTER_14_FILTER_14_SFT {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT;
			} set {
				string newValue=value;
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_SFT(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_SFT");
				}
			}
		}

		//Property accessors
		public string TIMP014ProcessingFILTER_14_FILTER_14_BW {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW;
			} set {
				string newValue=value;
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_BW(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_BW");
				}
			}
		}

		//Property accessors
		public byte TIMP014ProcessingFILTER_14_FILTER_14_ENABLE {
			get {
				return _TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE;
			} set {
				//Ensure this value is within range
				byte newValue=value;
				// Assigning 200 stores 2, so the stored flag is always 0, 1 or 2.
				if(newValue > 2)
				{
					newValue = 2;
				}
				if(newValue < 0)
				{
					newValue = 0;
				}
				if(IsValidTIMP014ProcessingFILTER_14_FILTER_14_ENABLE(newValue)) {
					_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE = newValue;
					OnPropertyChanged("TIMP014ProcessingFILTER_14_FILTER_14_ENABLE");
				}
			}
		}

		//Property accessors
		public uint ID {
			get {
				return _TIMP014ProcessingFILTER_14.ID;
			} set {
				//Ensure this value is within range
				uint newValue=value;
				// ID is capped below uint.MaxValue: assigning 4294967295 stores 4294967040.
				if(newValue > 4294967040)
				{
					newValue = 4294967040;
				}
				if(newValue < 0)
				{
					newValue = 0;
				}
				if(IsValidID(newValue)) {
					_TIMP014ProcessingFILTER_14.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}

		//Property accessors
		public string RmrLabel {
			get {
				return _TIMP014ProcessingFILTER_14.RmrLabel;
			} set {
				string newValue=value;
				// Accepts any non-null label of up to 255 characters, including the empty string.
				if(IsValidRmrLabel(newValue)) {
					_TIMP014ProcessingFILTER_14.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_TYPE_ParameterNumber {
			get {
				return 1;
			}
		}

		/// <summary>
		/// The MaxParameterSize values set each field's width in the command payload and are summed
		/// by GetEPAPayloadLength. For the string fields they equal the validators' length limits.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize {
			get {
				return 3;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_TYPE_PropertyID {
			get {
				return 886;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_FCY_ParameterNumber {
			get {
				return 2;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize {
			get {
				return 10;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_FCY_PropertyID {
			get {
				return 887;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_GAIN_ParameterNumber {
			get {
				return 3;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize {
			get {
				return 7;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_GAIN_PropertyID {
			get {
				return 888;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_ParameterNumber {
			get {
				return 4;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize {
			get {
				return 7;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_PropertyID {
			get {
				return 889;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SFT_ParameterNumber {
			get {
				return 5;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize {
			get {
				return 3;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_SFT_PropertyID {
			get {
				return 890;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_BW_ParameterNumber {
			get {
				return 6;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize {
			get {
				return 7;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_BW_PropertyID {
			get {
				return 891;
			}
		}

		//Class accessors
		public static uint TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_ParameterNumber {
			get {
				return 7;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize {
			get {
				return 6;
			}
		}

		public static uint TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_PropertyID {
			get {
				return 892;
			}
		}

		//Class accessors
		public static uint ID_ParameterNumber {
			// ID and RmrLabel have parameter number 0 and size 0, so they get no config line, no
			// macro case and no payload field.
			get {
				return 0;
			}
		}

		public static uint ID_MaxParameterSize {
			get {
				return 0;
			}
		}

		public static uint ID_PropertyID {
			get {
				return 3413;
			}
		}

		//Class accessors
		public static uint RmrLabel_ParameterNumber {
			get {
				return 0;
			}
		}

		public static uint RmrLabel_MaxParameterSize {
			get {
				return 0;
			}
		}

		public static uint RmrLabel_PropertyID {
			get {
				return 65538;
			}
		}

		//Protocol configuration setting methods
		public virtual void SetDefaultValues() {
			// Defaults go through the setters, so each accepted assignment raises PropertyChanged
			// when a handler is attached.
			TIMP014ProcessingFILTER_14_FILTER_14_TYPE = 0;
			TIMP014ProcessingFILTER_14_FILTER_14_FCY = string.Empty;
			TIMP014ProcessingFILTER_14_FILTER_14_GAIN = string.Empty;
			TIMP014ProcessingFILTER_14_FILTER_14_SLOPE = string.Empty;
			TIMP014ProcessingFILTER_14_FILTER_14_SFT = string.Empty;
			TIMP014ProcessingFILTER_14_FILTER_14_BW = string.Empty;
			TIMP014ProcessingFILTER_14_FILTER_14_ENABLE = 0;
			ID = 0;
			RmrLabel = string.Empty;
		}

		//Protocol configuration setting methods
		public void SetValues(CTIMP014ProcessingFILTER_14 timp014processingfilter_14) {
			// Copies through the public setters in declaration order. The source already satisfies
			// the same rules, so every value is accepted, and this instance raises one
			// PropertyChanged per property when a handler is attached.
			TIMP014ProcessingFILTER_14_FILTER_14_TYPE = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE;
			TIMP014ProcessingFILTER_14_FILTER_14_FCY = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY;
			TIMP014ProcessingFILTER_14_FILTER_14_GAIN = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN;
			TIMP014ProcessingFILTER_14_FILTER_14_SLOPE = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE;
			TIMP014ProcessingFILTER_14_FILTER_14_SFT = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT;
			TIMP014ProcessingFILTER_14_FILTER_14_BW = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_BW;
			TIMP014ProcessingFILTER_14_FILTER_14_ENABLE = timp014processingfilter_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE;
			ID = timp014processingfilter_14.ID;
			RmrLabel = timp014processingfilter_14.RmrLabel;
		}

		/// <summary>
		/// Two instances are equal only when all nine stored values match. Strings compare by
		/// ordinal value with ==, and a null or differently typed argument gives false.
		/// </summary>
		public override bool Equals(object other) {
			return (other is CTIMP014ProcessingFILTER_14) && this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW&&this._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE&&this._TIMP014ProcessingFILTER_14.ID == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.ID&&this._TIMP014ProcessingFILTER_14.RmrLabel == ((CTIMP014ProcessingFILTER_14)other)._TIMP014ProcessingFILTER_14.RmrLabel;
		}

		/// <summary>
		/// Equal instances share an ID, so hashing on ID alone keeps the hash consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode() {
			return ID.GetHashCode();
		}

		/// <summary>
		/// Re-runs the setter validators against the stored struct values, in declaration order,
		/// and stops at the first failure.
		/// </summary>
		public virtual bool IsValid() {
			return IsValidTIMP014ProcessingFILTER_14_FILTER_14_TYPE(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_TYPE)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_FCY(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_FCY)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_GAIN(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_GAIN)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_SLOPE(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SLOPE)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_SFT(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_SFT)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_BW(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_BW)&&IsValidTIMP014ProcessingFILTER_14_FILTER_14_ENABLE(_TIMP014ProcessingFILTER_14.TIMP014ProcessingFILTER_14_FILTER_14_ENABLE)&&IsValidID(_TIMP014ProcessingFILTER_14.ID)&&IsValidRmrLabel(_TIMP014ProcessingFILTER_14.RmrLabel);
		}

		public virtual void GetEPAConfigString(ref string configString) {
			// With ID 5 the prefix is "17,5,". It is passed to the overload below, which prepends
			// it to every line.
			string configBeginning = string.Format("{0},{1},", (ushort)17, ID);

			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString) {
			// Each call appends one CRLF-terminated line to whatever configString already holds.
			// With prefix "17,5," and type 3 the first line is "17,5,17,1,3". Empty string values
			// give lines ending in a trailing comma.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)1, TIMP014ProcessingFILTER_14_FILTER_14_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)2, TIMP014ProcessingFILTER_14_FILTER_14_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)3, TIMP014ProcessingFILTER_14_FILTER_14_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)4, TIMP014ProcessingFILTER_14_FILTER_14_SLOPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)5, TIMP014ProcessingFILTER_14_FILTER_14_SFT);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)6, TIMP014ProcessingFILTER_14_FILTER_14_BW);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)7, TIMP014ProcessingFILTER_14_FILTER_14_ENABLE);
		}

		/// <summary>
		/// Unlike the config overloads, this replaces configString instead of appending to it; ID 5
		/// gives "17,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString) {
			configString = string.Format("{0},{1}", (ushort)17, ID);
		}

		/// <summary>
		/// The output is always reset first, so any sub-block other than 17, or any parameter
		/// number outside 1 to 7, leaves macrostring empty.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) {
			macrostring = string.Empty;
			string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			//Look for sub block number match
			if(subBlockNumber == 17) {
				//Find the paramter within the sub block
				switch(parameterNumber) {
					// Each case formats only the prefix and the current value: prefix "M" with
					// type 3 gives "M,3".
					case 1: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_TYPE);
						break;
					}
					case 2: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_FCY);
						break;
					}
					case 3: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_GAIN);
						break;
					}
					case 4: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_SLOPE);
						break;
					}
					case 5: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_SFT);
						break;
					}
					case 6: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_BW);
						break;
					}
					case 7: {
						macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_14_FILTER_14_ENABLE);
						break;
					}
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength) {
			// Sums the declared widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so payloadLength
			// becomes "43".
			uint length = TIMP014ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize+TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize+ID_MaxParameterSize;

			payloadLength = string.Format("{0}", length);
		}

		/// <summary>
		/// Appends fields in a fixed order: type, FCY, GAIN, SLOPE, SFT, BW, enable.
		/// SetEPACommandPayload reads in that same order.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload) {
			// Numeric fields go through C1Packet.ConvertNumberToString with the field width and
			// the decimal digit count of the value, for example 1 for a type of 7 and 2 for 11.
			payload += C1Packet.ConvertNumberToString((decimal) TIMP014ProcessingFILTER_14_FILTER_14_TYPE, TIMP014ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_14_FILTER_14_TYPE.ToString().Length);
			// Each string field is padded with '\0' to its full width. The setters cap FCY at 10
			// characters, so "1000" becomes "1000" followed by six nulls, and the field is always
			// exactly 10 wide.
			payload += TIMP014ProcessingFILTER_14_FILTER_14_FCY.PadRight((int)TIMP014ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_14_FILTER_14_GAIN.PadRight((int)TIMP014ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_14_FILTER_14_SLOPE.PadRight((int)TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_14_FILTER_14_SFT.PadRight((int)TIMP014ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_14_FILTER_14_BW.PadRight((int)TIMP014ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString((decimal) TIMP014ProcessingFILTER_14_FILTER_14_ENABLE, TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_14_FILTER_14_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Rebuilds the values from a payload laid out by GetEPACommandPayload. Each result goes
		/// through its setter, so a parsed type above 11 is stored as 11.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload) {
			int index = 0;
			// The index is passed by ref, so C1Packet.ConvertStringToNumber leaves it at the start
			// of the FCY field. The string fields below advance it by hand.
			TIMP014ProcessingFILTER_14_FILTER_14_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize));

			// Substring throws ArgumentOutOfRangeException if the payload ends before the field's
			// full width. Trim('\0') strips the padding from both ends, so the result never
			// exceeds the width and the setter accepts it.
			TIMP014ProcessingFILTER_14_FILTER_14_FCY=payload.Substring(index, (int)TIMP014ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize;

			TIMP014ProcessingFILTER_14_FILTER_14_GAIN=payload.Substring(index, (int)TIMP014ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize;

			TIMP014ProcessingFILTER_14_FILTER_14_SLOPE=payload.Substring(index, (int)TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize;

			TIMP014ProcessingFILTER_14_FILTER_14_SFT=payload.Substring(index, (int)TIMP014ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize;

			TIMP014ProcessingFILTER_14_FILTER_14_BW=payload.Substring(index, (int)TIMP014ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize).Trim('\0');
			index += (int)TIMP014ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize;

			// The enable field is read last, again through ConvertStringToNumber, so the fields
			// before it must have consumed exactly their widths.
			TIMP014ProcessingFILTER_14_FILTER_14_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize));

		}
		#endregion

		#region Properties
		/// <summary>
		/// A struct held by value, so its fields live inside this object and change only through
		/// the setters or the payload parse.
		/// </summary>
		private STIMP014ProcessingFILTER_14 _TIMP014ProcessingFILTER_14;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		#endregion

		#region Methods
		/// <summary>
		/// Accepts 0 to 11 inclusive, the same range the setter clamps to.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_TYPE(byte timp014processingfilter_14_filter_14_type) {
			bool result = true;
			if((timp014processingfilter_14_filter_14_type < 0) || (timp014processingfilter_14_filter_14_type > 11)) {
				result = false;
			} else if((timp014processingfilter_14_filter_14_type %1) != 0 && timp014processingfilter_14_filter_14_type!=11) {
				result = false;
			}

			return result;
		}

		/// <summary>
		/// The limit of 10 equals FCY_MaxParameterSize, so a valid value always fits its payload
		/// field. GAIN, SLOPE, SFT and BW follow the same rule with limits 7, 7, 3 and 7.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_FCY(string timp014processingfilter_14_filter_14_fcy) {
			bool result = true;
			//Check string length
			if(timp014processingfilter_14_filter_14_fcy==null||timp014processingfilter_14_filter_14_fcy.Length<0||timp014processingfilter_14_filter_14_fcy.Length>10)			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_GAIN(string timp014processingfilter_14_filter_14_gain) {
			bool result = true;
			//Check string length
			if(timp014processingfilter_14_filter_14_gain==null||timp014processingfilter_14_filter_14_gain.Length<0||timp014processingfilter_14_filter_14_gain.Length>7)			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_SLOPE(string timp014processingfilter_14_filter_14_slope) {
			bool result = true;
			//Check string length
			if(timp014processingfilter_14_filter_14_slope==null||timp014processingfilter_14_filter_14_slope.Length<0||timp014processingfilter_14_filter_14_slope.Length>7)			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_SFT(string timp014processingfilter_14_filter_14_sft) {
			bool result = true;
			//Check string length
			if(timp014processingfilter_14_filter_14_sft==null||timp014processingfilter_14_filter_14_sft.Length<0||timp014processingfilter_14_filter_14_sft.Length>3)			{
				result = false;
			}

			return result;
		}

		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_BW(string timp014processingfilter_14_filter_14_bw) {
			bool result = true;
			//Check string length
			if(timp014processingfilter_14_filter_14_bw==null||timp014processingfilter_14_filter_14_bw.Length<0||timp014processingfilter_14_filter_14_bw.Length>7)			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Accepts 0, 1 or 2, matching the clamp in the ENABLE setter.
		/// </summary>
		protected bool IsValidTIMP014ProcessingFILTER_14_FILTER_14_ENABLE(byte timp014processingfilter_14_filter_14_enable) {
			bool result = true;
			if((timp014processingfilter_14_filter_14_enable < 0) || (timp014processingfilter_14_filter_14_enable > 2)) {
				result = false;
			} else if((timp014processingfilter_14_filter_14_enable %1) != 0 && timp014processingfilter_14_filter_14_enable!=2) {
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Accepts 0 through 4294967040, the same ceiling the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(uint id) {
			bool result = true;
			if((id < 0) || (id > 4294967040)) {
				result = false;
			} else if((id %1) != 0 && id!=4294967040) {
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Allows up to 255 characters. The label has no payload field, so its limit is separate
		/// from the MaxParameterSize values.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel) {
			bool result = true;
			//Check string length
			if(rmrlabel==null||rmrlabel.Length<0||rmrlabel.Length>255)			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// OnPropertyChanged checks this flag, and events are raised only while it is true.
		/// </summary>
		private bool _SendNotification = true;

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged only when at least one handler is attached and notifications are
		/// enabled. The name passed in is the property name that each setter hard-codes.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			if((this.PropertyChanged != null) && _SendNotification) {
				System.ComponentModel.PropertyChangedEventArgs arg = new System.ComponentModel.PropertyChangedEventArgs(name);
				PropertyChanged(this, arg);
			}
		}
		#endregion
	}//End of class
}//End of Namespace
