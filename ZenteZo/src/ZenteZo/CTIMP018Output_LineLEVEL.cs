/*
 * Holds one line-level output's settings (a gain with its own upper and lower limits, three small
 * selector bytes, a text field of up to 129 characters, an ID and a label) and turns them into
 * several text forms. Each value lives in one private struct, and every write goes through a
 * property setter that clamps numbers into range, runs the matching validator, and only then
 * stores the value and raises PropertyChanged. The EPA methods use the static parameter numbers
 * and maximum sizes to build per-parameter config lines, single-parameter macro strings, a total
 * payload length and a fixed-width command payload. SetEPACommandPayload reads that payload back
 * through the same setters.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.InteropServices;

namespace ZenteZo
{
	public class CTIMP018Output_LineLEVEL : INotifyPropertyChanged
	{
		/// <summary>
		/// All nine values sit in this one struct field, so Equals can compare them directly and
		/// every property reads and writes the same storage.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP018Output_LineLEVEL
		{
			public decimal TIMP018Output_LineLEVEL_LEVEL_GAIN;
			public byte TIMP018Output_LineLEVEL_LEVEL_MUTE;
			public byte TIMP018Output_LineLEVEL_LEVEL_POLARITY;
			public byte TIMP018Output_LineLEVEL_LEVEL_MICLINE;
			public decimal TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN;
			public decimal TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN;
			public string TIMP018Output_LineLEVEL_LEVEL_DIG_CPY;
			public uint ID;
			public string RmrLabel;
		}

		/// <summary>
		/// Only the properties, Equals and IsValid touch this field, so nothing outside this class
		/// can store a value without passing a setter's check.
		/// </summary>
		private STIMP018Output_LineLEVEL _TIMP018Output_LineLEVEL;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Starts true and nothing in this class changes it, so events are raised whenever a
		/// handler is attached.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// The two strings are set to empty before SetDefaultValues runs so that neither getter can
		/// return null, even if an override of the virtual SetDefaultValues skips them. An override
		/// runs here before a derived constructor body, so it must not depend on derived fields.
		/// </summary>
		public CTIMP018Output_LineLEVEL()
		{
			this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY = string.Empty;
			this._TIMP018Output_LineLEVEL.RmrLabel = string.Empty;
            this.SetDefaultValues();
        }

		/// <summary>
		/// this() first loads the defaults, then SetValues copies each value through the setters,
		/// so the copy is checked again. A null argument fails on its first property read.
		/// </summary>
		public CTIMP018Output_LineLEVEL(CTIMP018Output_LineLEVEL timp018output_linelevel) : this()
		{
            this.SetValues(timp018output_linelevel);
		}

        ~CTIMP018Output_LineLEVEL()
		{
		}

		public decimal TIMP018Output_LineLEVEL_LEVEL_GAIN
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN;
			}
			// Clamping comes before the validator, so out-of-range input is pulled to a bound. For
			// example, 25 becomes 20 and is stored, and -70 becomes -65 and is stored. An off-step
			// value is rejected: 3.2 gives 3200 thousandths, 3200 % 500 is 200, so the old value
			// stays and no event is raised.
			set
			{
				decimal timp018output_linelevel_level_gain = value;
				if (timp018output_linelevel_level_gain > 20.000m)
				{
					timp018output_linelevel_level_gain = 20.000m;
				}
				if (timp018output_linelevel_level_gain < -65.000m)
				{
					timp018output_linelevel_level_gain = -65.000m;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_GAIN(timp018output_linelevel_level_gain))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN = timp018output_linelevel_level_gain;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_GAIN");
				}
			}
		}

		public byte TIMP018Output_LineLEVEL_LEVEL_MUTE
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE;
			}
			// Values above 2 become 2. For example, 7 is stored as 2. Since the validator accepts
			// 0, 1 and 2, every byte reaching it after the clamp is accepted.
			set
			{
				byte timp018output_linelevel_level_mute = value;
				if (timp018output_linelevel_level_mute > 2)
				{
					timp018output_linelevel_level_mute = 2;
				}
				if (timp018output_linelevel_level_mute < 0)
				{
					timp018output_linelevel_level_mute = 0;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_MUTE(timp018output_linelevel_level_mute))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE = timp018output_linelevel_level_mute;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_MUTE");
				}
			}
		}

		public byte TIMP018Output_LineLEVEL_LEVEL_POLARITY
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY;
			}
			// Same clamp-then-validate rule as mute: anything above 2 is stored as 2.
			set
			{
				byte timp018output_linelevel_level_polarity = value;
				if (timp018output_linelevel_level_polarity > 2)
				{
					timp018output_linelevel_level_polarity = 2;
				}
				if (timp018output_linelevel_level_polarity < 0)
				{
					timp018output_linelevel_level_polarity = 0;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_POLARITY(timp018output_linelevel_level_polarity))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY = timp018output_linelevel_level_polarity;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_POLARITY");
				}
			}
		}

		public byte TIMP018Output_LineLEVEL_LEVEL_MICLINE
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE;
			}
			// Same clamp-then-validate rule as mute: anything above 2 is stored as 2.
			set
			{
				byte timp018output_linelevel_level_micline = value;
				if (timp018output_linelevel_level_micline > 2)
				{
					timp018output_linelevel_level_micline = 2;
				}
				if (timp018output_linelevel_level_micline < 0)
				{
					timp018output_linelevel_level_micline = 0;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_MICLINE(timp018output_linelevel_level_micline))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE = timp018output_linelevel_level_micline;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_MICLINE");
				}
			}
		}

		public decimal TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN;
			}
			// Same range and 0.5 step as the gain. Each limit is checked on its own, and no setter
			// compares the minimum with the maximum or the gain with either limit.
			set
			{
				decimal timp018output_linelevel_level_max_gain = value;
				if (timp018output_linelevel_level_max_gain > 20.000m)
				{
					timp018output_linelevel_level_max_gain = 20.000m;
				}
				if (timp018output_linelevel_level_max_gain < -65.000m)
				{
					timp018output_linelevel_level_max_gain = -65.000m;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_MAX_GAIN(timp018output_linelevel_level_max_gain))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN = timp018output_linelevel_level_max_gain;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN");
				}
			}
		}

		public decimal TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN;
			}
			// Same range and 0.5 step as the gain, checked independently of the maximum.
			set
			{
				decimal timp018output_linelevel_level_min_gain = value;
				if (timp018output_linelevel_level_min_gain > 20.000m)
				{
					timp018output_linelevel_level_min_gain = 20.000m;
				}
				if (timp018output_linelevel_level_min_gain < -65.000m)
				{
					timp018output_linelevel_level_min_gain = -65.000m;
				}
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_MIN_GAIN(timp018output_linelevel_level_min_gain))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN = timp018output_linelevel_level_min_gain;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN");
				}
			}
		}

		public string TIMP018Output_LineLEVEL_LEVEL_DIG_CPY
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY;
			}
			// There is no clamping here: a null string or one longer than 129 characters is
			// dropped silently, and the previous text stays.
			set
			{
				string timp018output_linelevel_level_dig_cpy = value;
				if (this.IsValidTIMP018Output_LineLEVEL_LEVEL_DIG_CPY(timp018output_linelevel_level_dig_cpy))
				{
					this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY = timp018output_linelevel_level_dig_cpy;
					this.OnPropertyChanged("TIMP018Output_LineLEVEL_LEVEL_DIG_CPY");
				}
			}
		}

		public uint ID
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.ID;
			}
			// Values above 4294967040 are clamped down to it, and every value in range is
			// accepted, so each assignment stores a value and raises an event.
			set
			{
				uint id = value;
				if (id > 4294967040u)
				{
					id = 4294967040u;
				}
				if (id < 0u)
				{
					id = 0u;
				}
				if (this.IsValidID(id))
				{
					this._TIMP018Output_LineLEVEL.ID = id;
					this.OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get
			{
				return this._TIMP018Output_LineLEVEL.RmrLabel;
			}
			// Null, or longer than 255 characters, is dropped silently and the old label stays.
			set
			{
				string rmrlabel = value;
				if (this.IsValidRmrLabel(rmrlabel))
				{
					this._TIMP018Output_LineLEVEL.RmrLabel = rmrlabel;
					this.OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// The parameter numbers 1, 2, 3, 4, 7, 8 and 9 are the same numbers written literally in
		/// GetEPAConfigString and matched in GetEPAMacroString. Changing one here without those
		/// places makes them disagree.
		/// </summary>
		public static uint TIMP018Output_LineLEVEL_LEVEL_GAIN_ParameterNumber
		{
			get
			{
				return 1u;
			}
		}

		/// <summary>
		/// The MaxParameterSize values are the fixed widths used by the payload methods.
		/// GetEPAPayloadLength sums them, so changing a width changes the reported length and the
		/// positions of every later field in the payload.
		/// </summary>
		public static uint TIMP018Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize
		{
			get
			{
				return 7u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_GAIN_PropertyID
		{
			get
			{
				return 484u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MUTE_ParameterNumber
		{
			get
			{
				return 2u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize
		{
			get
			{
				return 3u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MUTE_PropertyID
		{
			get
			{
				return 485u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_POLARITY_ParameterNumber
		{
			get
			{
				return 3u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize
		{
			get
			{
				return 3u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_POLARITY_PropertyID
		{
			get
			{
				return 486u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MICLINE_ParameterNumber
		{
			get
			{
				return 4u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize
		{
			get
			{
				return 3u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MICLINE_PropertyID
		{
			get
			{
				return 487u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_ParameterNumber
		{
			get
			{
				return 7u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
		{
			get
			{
				return 6u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_PropertyID
		{
			get
			{
				return 488u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_ParameterNumber
		{
			get
			{
				return 8u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
		{
			get
			{
				return 6u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_PropertyID
		{
			get
			{
				return 489u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_DIG_CPY_ParameterNumber
		{
			get
			{
				return 9u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize
		{
			get
			{
				return 129u;
			}
		}

		public static uint TIMP018Output_LineLEVEL_LEVEL_DIG_CPY_PropertyID
		{
			get
			{
				return 490u;
			}
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they add nothing to the payload
		/// length and are not written into the payload.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get
			{
				return 0u;
			}
		}

		public static uint ID_MaxParameterSize
		{
			get
			{
				return 0u;
			}
		}

		public static uint ID_PropertyID
		{
			get
			{
				return 3413u;
			}
		}

		public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0u;
			}
		}

		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
				return 0u;
			}
		}

		public static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538u;
			}
		}

		/// <summary>
		/// Goes through the setters, so each default is validated and raises its own event.
		/// Defaults are gain 0.0, all bytes 0, maximum 20.0, minimum -65.0, and empty strings.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP018Output_LineLEVEL_LEVEL_GAIN = 0.0m;
			this.TIMP018Output_LineLEVEL_LEVEL_MUTE = 0;
			this.TIMP018Output_LineLEVEL_LEVEL_POLARITY = 0;
			this.TIMP018Output_LineLEVEL_LEVEL_MICLINE = 0;
			this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN = 20.0m;
			this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN = -65.0m;
			this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY = "";
			this.ID = 0u;
			this.RmrLabel = "";
		}

		/// <summary>
		/// Copies field by field through the setters. The setters never compare old and new values,
		/// so each field raises an event even when it is unchanged.
		/// </summary>
		public void SetValues(CTIMP018Output_LineLEVEL timp018output_linelevel)
		{
			this.TIMP018Output_LineLEVEL_LEVEL_GAIN = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_GAIN;
			this.TIMP018Output_LineLEVEL_LEVEL_MUTE = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_MUTE;
			this.TIMP018Output_LineLEVEL_LEVEL_POLARITY = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_POLARITY;
			this.TIMP018Output_LineLEVEL_LEVEL_MICLINE = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_MICLINE;
			this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN;
			this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN;
			this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY = timp018output_linelevel.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY;
			this.ID = timp018output_linelevel.ID;
			this.RmrLabel = timp018output_linelevel.RmrLabel;
		}

		/// <summary>
		/// Compares all nine stored fields directly, without the getters. Strings are compared by
		/// value with ==, and decimals compare numerically, so 20.0 equals 20.000.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CTIMP018Output_LineLEVEL && (this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN && this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY && this._TIMP018Output_LineLEVEL.ID == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.ID && this._TIMP018Output_LineLEVEL.RmrLabel == ((CTIMP018Output_LineLEVEL)other)._TIMP018Output_LineLEVEL.RmrLabel);
		}

		/// <summary>
		/// Uses only ID. Objects that are equal share an ID, so equal objects always hash alike,
		/// and objects differing only in other fields share a bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs every validator on the stored values and stops at the first one that fails, because
		/// &amp;&amp; short-circuits.
		/// </summary>
		public virtual bool IsValid()
		{
			return this.IsValidTIMP018Output_LineLEVEL_LEVEL_GAIN(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_MUTE(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_POLARITY(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_MICLINE(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_MAX_GAIN(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_MIN_GAIN(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN) && this.IsValidTIMP018Output_LineLEVEL_LEVEL_DIG_CPY(this._TIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY) && this.IsValidID(this._TIMP018Output_LineLEVEL.ID) && this.IsValidRmrLabel(this._TIMP018Output_LineLEVEL.RmrLabel);
		}

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "1,<ID>," for the overload below. For example, ID 5 gives "1,5,".
            string prefix = String.Format("{0},{1},", 1, this.ID);

            this.GetEPAConfigString(prefix, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends rather than replaces, one CRLF-terminated line per parameter in the form
            // prefix, 1, parameter number, value. With ID 5 and the default gain, this line is
            // "1,5,1,1,0.0". Decimals are formatted with the invariant culture so the separator is
            // always a period. The byte and text lines use the current culture.
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 1, this.TIMP018Output_LineLEVEL_LEVEL_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 2, this.TIMP018Output_LineLEVEL_LEVEL_MUTE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 3, this.TIMP018Output_LineLEVEL_LEVEL_POLARITY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 4, this.TIMP018Output_LineLEVEL_LEVEL_MICLINE);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 7, this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, 8, this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 9, this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY);
        }

		/// <summary>
		/// Unlike GetEPAConfigString, this overwrites configString with "1,&lt;ID&gt;". For
		/// example, ID 5 gives "1,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = String.Format("{0},{1}", 1, this.ID);
		}

		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so any subBlockNumber other than 1, or a parameter number outside 1,
			// 2, 3, 4, 7, 8 and 9, returns an empty string.
			macrostring = string.Empty;
			string str = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 1u)
			{
				switch (parameterNumber)
				{
					case 1u:
						// The result is the caller's prefix, a comma, and the value. For example,
						// prefix "P" with the default maximum gives "P,20.0" through case 7.
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_GAIN);
						break;
					case 2u:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_MUTE);
						break;
					case 3u:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_POLARITY);
						break;
					case 4u:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_MICLINE);
						break;
					case 7u:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN);
						break;
					case 8u:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN);
						break;
					case 9u:
						macrostring = String.Format("{0},{1}", prefix, this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY);
						break;
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Adds the fixed widths 7 + 3 + 3 + 3 + 6 + 6 + 129 + 0, which gives 157, so
			// payloadLength becomes "157". Current values do not affect it.
			uint length = 0u;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize;
			length += CTIMP018Output_LineLEVEL.ID_MaxParameterSize;
			payloadLength = String.Format("{0}", length);
		}

		/// <summary>
		/// Fields are appended in the order gain, mute, polarity, micline, max, min, text.
		/// SetEPACommandPayload reads them back in this same order, so both methods must
		/// change together. The last argument is the current text length of each value.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Numeric fields go through C1Packet with their fixed widths, so the running position
			// in the string depends only on field order.
			payload += C1Packet.ConvertNumberToString(this.TIMP018Output_LineLEVEL_LEVEL_GAIN, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)this.TIMP018Output_LineLEVEL_LEVEL_MUTE, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_MUTE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)this.TIMP018Output_LineLEVEL_LEVEL_POLARITY, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_POLARITY.ToString().Length);
			payload += C1Packet.ConvertNumberToString((decimal)this.TIMP018Output_LineLEVEL_LEVEL_MICLINE, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_MICLINE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN.ToString().Length);
			// The setter limits this text to 129 characters and PadRight never truncates, so this
			// segment is always exactly 129 characters, padded with '\0'.
			payload += this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY.PadRight((int)TIMP018Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Reads fields in the order written by GetEPACommandPayload. ConvertStringToNumber
		/// advances offset through its ref parameter, so each read starts where the last one ended.
		/// Values go through the setters: out-of-range numbers are clamped, off-step gains are
		/// rejected and the old value is kept, and each accepted field raises its own event.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Every read starts from this offset, so the first field is expected at the very start
			// of payload.
			int offset = 0;
			this.TIMP018Output_LineLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize);
			// Convert.ToByte rounds to the nearest whole number and throws outside 0 to 255.
			// Fields already read stay applied if it throws. An in-range value such as 5 is then
			// clamped to 2 by the setter.
			this.TIMP018Output_LineLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize));
			this.TIMP018Output_LineLEVEL_LEVEL_POLARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize));
			this.TIMP018Output_LineLEVEL_LEVEL_MICLINE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize));
			this.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
			this.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref offset, CTIMP018Output_LineLEVEL.TIMP018Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
			// Substring throws if fewer than 129 characters remain after offset. Trim removes '\0'
			// padding from both ends before the value reaches the setter.
			this.TIMP018Output_LineLEVEL_LEVEL_DIG_CPY = payload.Substring(offset, 129).Trim('\0');
			offset += 129;
		}

		/// <summary>
		/// Works in thousandths: the value times 1000 is rounded to a long and must lie between
		/// -65000 and 20000. It must also be a multiple of 500 (0.5 steps), apart from exactly 20.
		/// </summary>
		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_GAIN(decimal timp018output_linelevel_level_gain)
		{
			bool result = true;
			if (Convert.ToInt64(timp018output_linelevel_level_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp018output_linelevel_level_gain * 1000m) > Convert.ToInt64(20000.000m))
			{
				result = false;
			}
			else if (Convert.ToInt64(timp018output_linelevel_level_gain * 1000m) % Convert.ToInt64(500.000m) != 0L && timp018output_linelevel_level_gain != 20.000m)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Accepts 0, 1 and 2. Any value from 3 upward fails the range test.
		/// </summary>
		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_MUTE(byte timp018output_linelevel_level_mute)
		{
			bool result = true;
			if (timp018output_linelevel_level_mute < 0 || timp018output_linelevel_level_mute > 2)
			{
				result = false;
			}
			else if (timp018output_linelevel_level_mute % 1 != 0 && timp018output_linelevel_level_mute != 2)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_POLARITY(byte timp018output_linelevel_level_polarity)
		{
			bool result = true;
			if (timp018output_linelevel_level_polarity < 0 || timp018output_linelevel_level_polarity > 2)
			{
				result = false;
			}
			else if (timp018output_linelevel_level_polarity % 1 != 0 && timp018output_linelevel_level_polarity != 2)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_MICLINE(byte timp018output_linelevel_level_micline)
		{
			bool result = true;
			if (timp018output_linelevel_level_micline < 0 || timp018output_linelevel_level_micline > 2)
			{
				result = false;
			}
			else if (timp018output_linelevel_level_micline % 1 != 0 && timp018output_linelevel_level_micline != 2)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_MAX_GAIN(decimal timp018output_linelevel_level_max_gain)
		{
			bool result = true;
			if (Convert.ToInt64(timp018output_linelevel_level_max_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp018output_linelevel_level_max_gain * 1000m) > Convert.ToInt64(20000.000m))
			{
				result = false;
			}
			else if (Convert.ToInt64(timp018output_linelevel_level_max_gain * 1000m) % Convert.ToInt64(500.000m) != 0L && timp018output_linelevel_level_max_gain != 20.000m)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_MIN_GAIN(decimal timp018output_linelevel_level_min_gain)
		{
			bool result = true;
			if (Convert.ToInt64(timp018output_linelevel_level_min_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp018output_linelevel_level_min_gain * 1000m) > Convert.ToInt64(20000.000m))
			{
				result = false;
			}
			else if (Convert.ToInt64(timp018output_linelevel_level_min_gain * 1000m) % Convert.ToInt64(500.000m) != 0L && timp018output_linelevel_level_min_gain != 20.000m)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only null or length above 129 fails, so an empty string is valid.
		/// </summary>
		protected bool IsValidTIMP018Output_LineLEVEL_LEVEL_DIG_CPY(string timp018output_linelevel_level_dig_cpy)
		{
			bool result = true;
			if (timp018output_linelevel_level_dig_cpy == null || (long)timp018output_linelevel_level_dig_cpy.Length < 0L || (long)timp018output_linelevel_level_dig_cpy.Length > 129L)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Accepts 0 through 4294967040 inclusive and rejects anything larger.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool result = true;
			if (id < 0u || id > 4294967040u)
			{
				result = false;
			}
			else if (id % 1u != 0u && id != 4294967040u)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only null or length above 255 fails, so an empty label is valid.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool result = true;
			if (rmrlabel == null || (long)rmrlabel.Length < 0L || (long)rmrlabel.Length > 255L)
			{
				result = false;
			}
			return result;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises only when a handler is attached and the flag is set. The name strings passed in
		/// by the setters match the property names, so bindings that rely on them stay correct only
		/// if both change together.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (this.PropertyChanged != null && this._SendNotification)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}

}
