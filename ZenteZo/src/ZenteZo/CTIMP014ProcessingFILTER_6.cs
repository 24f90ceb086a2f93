/*
 * Holds the seven settings of one filter block (a type byte, five length-limited strings and an
 * enable byte) plus an ID and a label, and converts them to and from several text forms. Every
 * write goes through a property setter that clamps the byte values, silently drops null or
 * overlong strings, and raises PropertyChanged on success. The default, copy and payload-parsing
 * paths all follow those same rules. The outgoing forms are CRLF-terminated config lines and macro
 * strings tagged with sub-block 9 and parameter numbers 1 to 7, plus a fixed-width payload that
 * SetEPACommandPayload reads back in the same field order and widths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;
namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views see each accepted change; a rejected write
    /// raises nothing and leaves the old value.
    /// </summary>
    public class CTIMP014ProcessingFILTER_6 : INotifyPropertyChanged
    {
		/// <summary>
		/// All state lives in this one struct, held by value in _TIMP014ProcessingFILTER_6. Setters
		/// assign through that field, so they change this instance's own copy in place. Sequential
		/// layout with Pack = 1 fixes the marshalled field order to the declaration order with no
		/// padding between fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet=CharSet.Auto)]
        private struct STIMP014ProcessingFILTER_6
        {
			public byte TIMP014ProcessingFILTER_6_FILTER_6_TYPE;
			public string TIMP014ProcessingFILTER_6_FILTER_6_FCY;
			public string TIMP014ProcessingFILTER_6_FILTER_6_GAIN;
			public string TIMP014ProcessingFILTER_6_FILTER_6_SLOPE;
			public string TIMP014ProcessingFILTER_6_FILTER_6_SFT;
			public string TIMP014ProcessingFILTER_6_FILTER_6_BW;
			public byte TIMP014ProcessingFILTER_6_FILTER_6_ENABLE;
			/// <summary>
			/// Exposed through the ID property, which clamps it to at most 4294967040.
			/// </summary>
			public uint Id;
			public string RmrLabel;
		}
		private STIMP014ProcessingFILTER_6 _TIMP014ProcessingFILTER_6;

        public CTIMP014ProcessingFILTER_6()
        {
			// The struct's string fields start out null. Setting them directly here makes them
			// empty even if a derived class overrides the virtual SetDefaultValues and leaves some
			// of them unset.
			_TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY = string.Empty;
			_TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN = string.Empty;
			_TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE = string.Empty;
			_TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT = string.Empty;
			_TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW = string.Empty;
			_TIMP014ProcessingFILTER_6.RmrLabel = string.Empty;
            // This runs the setters, which can raise PropertyChanged, but no handler can be
            // attached yet inside the constructor, so no event reaches anyone here.
            SetDefaultValues ();
        }
        
        /// <summary>
        /// Runs the default constructor first, then copies every field of the source through the
        /// setters. A null source throws NullReferenceException on the first property read in
        /// SetValues.
        /// </summary>
        public CTIMP014ProcessingFILTER_6(CTIMP014ProcessingFILTER_6 timp014processingfilter_6) : this()
        {
            SetValues (timp014processingfilter_6);
        }
        
        ~CTIMP014ProcessingFILTER_6()
        {
        
        }

        /// <summary>
        /// Values above 11 are clamped to 11 before validation, so 200 is stored as 11 and every
        /// byte ends up accepted. The event is raised even when the new value equals the old one.
        /// </summary>
        public byte TIMP014ProcessingFILTER_6_FILTER_6_TYPE { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE; } 
            set { 
                byte valuetemp = value;
                if (valuetemp > 11)
						valuetemp = 11;
				if (valuetemp < 0)
						valuetemp = 0;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_TYPE(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_TYPE");
			        }
				}
		}

        /// <summary>
        /// A null value, or one longer than 10 characters, fails the FCY check and is dropped
        /// without an exception or event, leaving the previous string in place. The empty string is
        /// accepted.
        /// </summary>
        public string TIMP014ProcessingFILTER_6_FILTER_6_FCY { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY; } 
            set { 
                string valuetemp = value;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_FCY(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_FCY");
			        }
				}
		}

        /// <summary>
        /// Same rule as FCY but with a 7-character limit: an 8-character value is ignored and the
        /// old gain stays.
        /// </summary>
        public string TIMP014ProcessingFILTER_6_FILTER_6_GAIN { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN; } 
            set { 
                string valuetemp = value;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_GAIN(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_GAIN");
			        }
				}
		}

        /// <summary>
        /// The limit is 7 characters; null or longer input is ignored without notice.
        /// </summary>
        public string TIMP014ProcessingFILTER_6_FILTER_6_SLOPE { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE; } 
            set { 
                string valuetemp = value;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_SLOPE(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_SLOPE");
			        }
				}
		}

        /// <summary>
        /// The limit is 3 characters, the shortest of the string fields, so a value such as "1234"
        /// is silently dropped.
        /// </summary>
        public string TIMP014ProcessingFILTER_6_FILTER_6_SFT { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT; } 
            set { 
                string valuetemp = value;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_SFT(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_SFT");
			        }
				}
		}

        /// <summary>
        /// The limit is 7 characters; a rejected value leaves both the field and any listeners
        /// untouched.
        /// </summary>
        public string TIMP014ProcessingFILTER_6_FILTER_6_BW { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW; } 
            set { 
                string valuetemp = value;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_BW(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_BW");
			        }
				}
		}

        /// <summary>
        /// Clamped to at most 2 before validation, so 5 is stored as 2 and every byte ends up
        /// accepted.
        /// </summary>
        public byte TIMP014ProcessingFILTER_6_FILTER_6_ENABLE { 
            get { return _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE; } 
            set { 
                byte valuetemp = value;
                if (valuetemp > 2)
						valuetemp = 2;
				if (valuetemp < 0)
						valuetemp = 0;
                if (IsValidTIMP014ProcessingFILTER_6_FILTER_6_ENABLE(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE = valuetemp;
			            OnPropertyChanged("TIMP014ProcessingFILTER_6_FILTER_6_ENABLE");
			        }
				}
		}

        /// <summary>
        /// Values above 4294967040 are clamped to it, so uint.MaxValue is stored as 4294967040;
        /// after that every uint passes IsValidID.
        /// </summary>
        public uint ID { 
            get { return _TIMP014ProcessingFILTER_6.Id; } 
            set { 
                uint valuetemp = value;
                if (valuetemp > 4294967040)
						valuetemp = 4294967040;
				if (valuetemp < 0)
						valuetemp = 0;
                if (IsValidID(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.Id = valuetemp;
			            OnPropertyChanged("ID");
			        }
				}
		}

        /// <summary>
        /// Accepts any non-null string of up to 255 characters. The label takes part in Equals but
        /// appears in none of the config or macro strings.
        /// </summary>
        public string RmrLabel { 
            get { return _TIMP014ProcessingFILTER_6.RmrLabel; } 
            set { 
                string valuetemp = value;
                if (IsValidRmrLabel(valuetemp))
			        {
			            _TIMP014ProcessingFILTER_6.RmrLabel = valuetemp;
			            OnPropertyChanged("RmrLabel");
			        }
				}
		}

		/// <summary>
		/// ParameterNumber values 1 to 7 match the parameter numbers that GetEPAConfigString writes
		/// and GetEPAMacroString matches. For the string fields, MaxParameterSize equals the length
		/// limit in the matching validator and is also the pad and read width in the payload.
		/// </summary>
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_TYPE_ParameterNumber { get { return 1; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize { get { return 3; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_TYPE_PropertyID { get { return 830; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_FCY_ParameterNumber { get { return 2; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize { get { return 10; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_FCY_PropertyID { get { return 831; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_GAIN_ParameterNumber { get { return 3; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize { get { return 7; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_GAIN_PropertyID { get { return 832; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_ParameterNumber { get { return 4; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize { get { return 7; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_PropertyID { get { return 833; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SFT_ParameterNumber { get { return 5; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize { get { return 3; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_SFT_PropertyID { get { return 834; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_BW_ParameterNumber { get { return 6; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize { get { return 7; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_BW_PropertyID { get { return 835; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_ParameterNumber { get { return 7; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize { get { return 6; } }
		public static uint TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_PropertyID { get { return 836; } }
		/// <summary>
		/// ID's size of 0 is included in GetEPAPayloadLength and adds nothing there; RmrLabel's
		/// size is not included at all.
		/// </summary>
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return unchecked ((uint)65538); } }
		/// <summary>
		/// This goes through the setters, so a call made after construction raises PropertyChanged
		/// once for each of the nine properties, even for values already at their defaults. Being
		/// virtual, it can be replaced by a derived class.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP014ProcessingFILTER_6_FILTER_6_TYPE = 0;
			this.TIMP014ProcessingFILTER_6_FILTER_6_FCY = "";
			this.TIMP014ProcessingFILTER_6_FILTER_6_GAIN = "";
			this.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE = "";
			this.TIMP014ProcessingFILTER_6_FILTER_6_SFT = "";
			this.TIMP014ProcessingFILTER_6_FILTER_6_BW = "";
			this.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE = 0;
			this.ID = 0;
			this.RmrLabel = "";
		}
		/// <summary>
		/// Copies in declaration order through the setters, so each value is checked again and a
		/// listener sees nine events. The source object is only read.
		/// </summary>
		public void SetValues(CTIMP014ProcessingFILTER_6 timp014processingfilter_6)
		{
			this.TIMP014ProcessingFILTER_6_FILTER_6_TYPE = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE;
			this.TIMP014ProcessingFILTER_6_FILTER_6_FCY = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY;
			this.TIMP014ProcessingFILTER_6_FILTER_6_GAIN = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN;
			this.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE;
			this.TIMP014ProcessingFILTER_6_FILTER_6_SFT = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT;
			this.TIMP014ProcessingFILTER_6_FILTER_6_BW = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_BW;
			this.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE = timp014processingfilter_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE;
			this.ID = timp014processingfilter_6.ID;
			this.RmrLabel = timp014processingfilter_6.RmrLabel;
		}
		/// <summary>
		/// Compares the backing fields directly, and strings are compared ordinally. GetHashCode
		/// hashes ID, so instances equal here hash alike.
		/// </summary>
		public override bool Equals(object other)
		{
			// The is test also accepts derived instances, so a subclass object with the same field
			// values compares equal. A null other gives false.
			return ((other is CTIMP014ProcessingFILTER_6) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW) && (this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE) && (this._TIMP014ProcessingFILTER_6.Id == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.Id) && (this._TIMP014ProcessingFILTER_6.RmrLabel == ((CTIMP014ProcessingFILTER_6)other)._TIMP014ProcessingFILTER_6.RmrLabel));
		}
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
		/// <summary>
		/// Individual checks are joined with &amp;&amp;, so the result is true only when every field
		/// passes its check.
		/// </summary>
		public virtual bool IsValid()
		{
			return ((((((((IsValidTIMP014ProcessingFILTER_6_FILTER_6_TYPE(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_TYPE) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_FCY(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_FCY)) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_GAIN(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_GAIN)) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_SLOPE(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE)) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_SFT(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_SFT)) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_BW(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_BW)) && IsValidTIMP014ProcessingFILTER_6_FILTER_6_ENABLE(this._TIMP014ProcessingFILTER_6.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE)) && IsValidID(this._TIMP014ProcessingFILTER_6.Id)) && IsValidRmrLabel(this._TIMP014ProcessingFILTER_6.RmrLabel));
		}
		/// <summary>
		/// Builds the prefix "9,&lt;ID&gt;," and passes it to the overload. With ID 5 and type 3,
		/// the first appended line is "9,5,9,1,3" followed by CRLF.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (ushort)(9), (uint)(this.ID));
			GetEPAConfigString(configBeginning, ref configString);
		}
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends and never clears, writing one line per parameter 1 to 7 in that order:
			// prefix, 9, parameter number, value. An empty string field gives a line ending in a
			// comma, for example "9,5,9,2,".
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(1), this.TIMP014ProcessingFILTER_6_FILTER_6_TYPE);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(2), this.TIMP014ProcessingFILTER_6_FILTER_6_FCY);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(3), this.TIMP014ProcessingFILTER_6_FILTER_6_GAIN);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(4), this.TIMP014ProcessingFILTER_6_FILTER_6_SLOPE);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(5), this.TIMP014ProcessingFILTER_6_FILTER_6_SFT);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(6), this.TIMP014ProcessingFILTER_6_FILTER_6_BW);
			configString+=string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)(9), (ushort)(7), this.TIMP014ProcessingFILTER_6_FILTER_6_ENABLE);
		}
		/// <summary>
		/// Replaces the caller's string instead of appending and has no trailing comma: ID 5 gives
		/// "9,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)(9), (uint)(this.ID));
		}
		/// <summary>
		/// The output is cleared first, so a sub-block other than 9, or a parameter number outside
		/// 1 to 7, returns an empty string. For example, prefix "M", sub-block 9, parameter 3 and
		/// gain "2.5" give "M,2.5".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			if (subBlockNumber == 9)
			{
				switch (parameterNumber)
				{
				case 1:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_TYPE);
					break;
				case 2:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_FCY);
					break;
				case 3:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_GAIN);
					break;
				case 4:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_SLOPE);
					break;
				case 5:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_SFT);
					break;
				case 6:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_BW);
					break;
				case 7:
					macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_6_FILTER_6_ENABLE);
					break;
				}
			}
		}
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the static widths 3+10+7+7+3+7+6+0 to get "43". The figure comes from the
			// constants alone and does not change with the current values.
			uint length = TIMP014ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize+TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize+ID_MaxParameterSize;
			payloadLength = string.Format("{0}", length);
		}
		/// <summary>
		/// Appends to the caller's string rather than replacing it. The string fields are padded
		/// with '\0' to their MaxParameterSize, so the fixed offsets in SetEPACommandPayload line up. ID and RmrLabel are not part
		/// of the payload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The byte fields go through C1Packet.ConvertNumberToString with their
			// MaxParameterSize and digit count; the width of its result is decided there.
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_6_FILTER_6_TYPE, TIMP014ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_6_FILTER_6_TYPE.ToString().Length);
			// PadRight never truncates, but the setters keep each string at or below its limit, so
			// every padded field is exactly MaxParameterSize characters long.
			payload += TIMP014ProcessingFILTER_6_FILTER_6_FCY.PadRight((int)TIMP014ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_6_FILTER_6_GAIN.PadRight((int)TIMP014ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_6_FILTER_6_SLOPE.PadRight((int)TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_6_FILTER_6_SFT.PadRight((int)TIMP014ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_6_FILTER_6_BW.PadRight((int)TIMP014ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_6_FILTER_6_ENABLE, TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_6_FILTER_6_ENABLE.ToString().Length);
		}
		public virtual void SetEPACommandPayload(string payload)
		{
			// Reads the fields in the same order and widths that GetEPACommandPayload writes them.
			// Changing either side alone shifts every later field.
			int index = 0;
			// C1Packet.ConvertStringToNumber takes index by ref, and the FCY read below starts
			// wherever it leaves index. Convert.ToByte throws if the parsed number does not fit in
			// a byte, and the setter then clamps anything above 11 to 11.
			TIMP014ProcessingFILTER_6_FILTER_6_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_6_FILTER_6_TYPE_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if the payload is too short for the
			// fixed width. Trim strips '\0' padding from both ends, so "1000" padded to ten
			// characters comes back as "1000". The index is advanced by hand after each string
			// field.
			TIMP014ProcessingFILTER_6_FILTER_6_FCY = payload.Substring(index, (int)TIMP014ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize).Trim(new char[] {'\0'});
			index += (int)TIMP014ProcessingFILTER_6_FILTER_6_FCY_MaxParameterSize;
			TIMP014ProcessingFILTER_6_FILTER_6_GAIN = payload.Substring(index, (int)TIMP014ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize).Trim(new char[] {'\0'});
			index += (int)TIMP014ProcessingFILTER_6_FILTER_6_GAIN_MaxParameterSize;
			TIMP014ProcessingFILTER_6_FILTER_6_SLOPE = payload.Substring(index, (int)TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize).Trim(new char[] {'\0'});
			index += (int)TIMP014ProcessingFILTER_6_FILTER_6_SLOPE_MaxParameterSize;
			TIMP014ProcessingFILTER_6_FILTER_6_SFT = payload.Substring(index, (int)TIMP014ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize).Trim(new char[] {'\0'});
			index += (int)TIMP014ProcessingFILTER_6_FILTER_6_SFT_MaxParameterSize;
			TIMP014ProcessingFILTER_6_FILTER_6_BW = payload.Substring(index, (int)TIMP014ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize).Trim(new char[] {'\0'});
			index += (int)TIMP014ProcessingFILTER_6_FILTER_6_BW_MaxParameterSize;
			// Enable goes through the same parse, and its setter clamps anything above 2 to 2. ID
			// and RmrLabel keep their current values because the payload carries neither.
			TIMP014ProcessingFILTER_6_FILTER_6_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_6_FILTER_6_ENABLE_MaxParameterSize));
		}
        /// <summary>
        /// Returns true for 0 through 11 and false for 12 and up.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_TYPE(byte timp014processingfilter_6_filter_6_type)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_type < 0) || (timp014processingfilter_6_filter_6_type > 11))
			    isValid = false;
			else
			{
			    if (((timp014processingfilter_6_filter_6_type % 1) != 0) && (timp014processingfilter_6_filter_6_type != 11))
					isValid = false;
			}
			return isValid;
        }
        /// <summary>
        /// Null fails. Any length from 0 to 10 passes, so the empty default is valid.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_FCY(string timp014processingfilter_6_filter_6_fcy)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_fcy == null) || ((timp014processingfilter_6_filter_6_fcy.Length < 0) || (timp014processingfilter_6_filter_6_fcy.Length > 10)))
			    isValid = false;
			return isValid;
        }
        /// <summary>
        /// Null fails; lengths 0 to 7 pass, the same as the 7-character payload width.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_GAIN(string timp014processingfilter_6_filter_6_gain)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_gain == null) || ((timp014processingfilter_6_filter_6_gain.Length < 0) || (timp014processingfilter_6_filter_6_gain.Length > 7)))
			    isValid = false;
			return isValid;
        }
        /// <summary>
        /// Null fails; lengths 0 to 7 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_SLOPE(string timp014processingfilter_6_filter_6_slope)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_slope == null) || ((timp014processingfilter_6_filter_6_slope.Length < 0) || (timp014processingfilter_6_filter_6_slope.Length > 7)))
			    isValid = false;
			return isValid;
        }
        /// <summary>
        /// Null fails; lengths 0 to 3 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_SFT(string timp014processingfilter_6_filter_6_sft)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_sft == null) || ((timp014processingfilter_6_filter_6_sft.Length < 0) || (timp014processingfilter_6_filter_6_sft.Length > 3)))
			    isValid = false;
			return isValid;
        }
        /// <summary>
        /// Null fails; lengths 0 to 7 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_BW(string timp014processingfilter_6_filter_6_bw)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_bw == null) || ((timp014processingfilter_6_filter_6_bw.Length < 0) || (timp014processingfilter_6_filter_6_bw.Length > 7)))
			    isValid = false;
			return isValid;
        }
        /// <summary>
        /// True for 0, 1 and 2; false for 3 and up.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_6_FILTER_6_ENABLE(byte timp014processingfilter_6_filter_6_enable)
        {
			bool isValid = true;
			if ((timp014processingfilter_6_filter_6_enable < 0) || (timp014processingfilter_6_filter_6_enable > 2))
			    isValid = false;
			else
			{
			    if (((timp014processingfilter_6_filter_6_enable % 1) != 0) && (timp014processingfilter_6_filter_6_enable != 2))
					isValid = false;
			}
			return isValid;
        }
        /// <summary>
        /// True for any id up to 4294967040, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
			bool isValid = true;
			if ((id < 0) || (id > 4294967040))
			    isValid = false;
			else
			{
			    if (((id % 1) != 0) && (id != 4294967040))
					isValid = false;
			}
			return isValid;
        }
        /// <summary>
        /// Null fails; up to 255 characters pass.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
			bool isValid = true;
			if ((rmrlabel == null) || ((rmrlabel.Length < 0) || (rmrlabel.Length > 255)))
			    isValid = false;
			return isValid;
        }
        #region INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is set. The name
        /// passed is the literal property name, which must match the property for bindings to
        /// refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && this._SendNotification)
            {
                // Raise property changed event.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// Gates OnPropertyChanged. It starts true and is private to this class.
        /// </summary>
        private bool _SendNotification = true;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion
    }
}
