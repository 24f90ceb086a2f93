/*
 * Holds one filter block's settings (a byte type, five length-limited text values and a byte
 * enable flag), along with an ID and a label, all kept in a single private struct that every
 * property reads and writes. Each setter caps numeric input at its upper bound and checks the
 * value with the matching IsValid* method. Only then does it store the value and raise
 * PropertyChanged, so a rejected value leaves the old one in place. The stored values are written
 * out as CRLF config lines, as single macro strings, and as a fixed-width payload whose field
 * widths come from the static *_MaxParameterSize values. SetEPACommandPayload reads that payload
 * back using the same widths and the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// Implements INotifyPropertyChanged so bound views see every accepted assignment. Equals
	/// compares all nine stored fields, while GetHashCode uses ID alone; this is consistent because
	/// objects that compare equal share an ID.
	/// </summary>
	public class CTIMP013Output_LineFILTER_4 : INotifyPropertyChanged
    {
		#region Members and Properties
		
		/// <summary>
		/// Sequential layout with Pack=1 keeps the fields in declaration order with no padding when
		/// the struct is marshalled. Inside this class its fields are read and written one at a
		/// time through the single _TIMP013Output_LineFILTER_4 instance.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto,Pack=1)]
		private struct STIMP013Output_LineFILTER_4
        {
		    internal byte TIMP013Output_LineFILTER_4_FILTER_4_TYPE;
		    internal string TIMP013Output_LineFILTER_4_FILTER_4_FCY;
		    internal string TIMP013Output_LineFILTER_4_FILTER_4_GAIN;
		    internal string TIMP013Output_LineFILTER_4_FILTER_4_SLOPE;
		    internal string TIMP013Output_LineFILTER_4_FILTER_4_SFT;
		    internal string TIMP013Output_LineFILTER_4_FILTER_4_BW;
		    internal byte TIMP013Output_LineFILTER_4_FILTER_4_ENABLE;
		    internal uint ID;
            internal string RmrLabel;
		}
		
		/// <summary>
		/// The single store of state. Because this is a field and not a property, assignments such
		/// as _TIMP013Output_LineFILTER_4.ID = newValue change the stored struct in place rather
		/// than a copy of it.
		/// </summary>
		private STIMP013Output_LineFILTER_4 _TIMP013Output_LineFILTER_4 = new STIMP013Output_LineFILTER_4();
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// When false, OnPropertyChanged raises nothing even if handlers are attached; setters
		/// still store accepted values.
		/// </summary>
		bool _SendNotification = true;
		
		#endregion
		
		#region Constructors and Destructors
		
		/// <summary>
		/// The text fields are set to empty before SetDefaultValues runs, so none is null once
		/// construction finishes. SetDefaultValues is virtual, so an override runs here, before any
		/// derived constructor body.
		/// </summary>
		public CTIMP013Output_LineFILTER_4()
        {
            _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = string.Empty;
            _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = string.Empty;
            _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = string.Empty;
            _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = string.Empty;
            _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = string.Empty;
            _TIMP013Output_LineFILTER_4.RmrLabel = string.Empty;
			SetDefaultValues();
		}

        /// <summary>
        /// Runs the parameterless constructor first, so every field holds its default before
        /// SetValues overwrites it from the source.
        /// </summary>
        public CTIMP013Output_LineFILTER_4(CTIMP013Output_LineFILTER_4 timp013output_linefilter_4) : this()
        {
            SetValues(timp013output_linefilter_4);
        }
		
		~CTIMP013Output_LineFILTER_4()
		{
		}
		#endregion
		
		#region Public Properties
		
		public byte TIMP013Output_LineFILTER_4_FILTER_4_TYPE
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE;
			}
			
			set
			{
				byte newValue = value;
				
				// Values above 11 are capped at 11 rather than rejected. For example, 15 is stored
				// as 11 and still raises a notification.
				if (newValue > 11)
                {
                    newValue = 11;
                }
                else if (newValue < 0)
                {
                    newValue = 0;
                }
				
				// The struct is updated and the notification raised only after validation passes.
				// The event fires even when the new value equals the old one.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_TYPE(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_TYPE");
				}
			}
		}
		
		public string TIMP013Output_LineFILTER_4_FILTER_4_FCY
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY;
			}
			
			set
			{
				string newValue = value;
				
			
				
				// A null string fails validation and is ignored, and the empty string passes. A
				// string longer than 10 characters is not truncated; it is dropped and the
				// previous value is kept.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_FCY(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_FCY");
				}
			}
		}
		
		public string TIMP013Output_LineFILTER_4_FILTER_4_GAIN
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN;
			}
			
			set
			{
				string newValue = value;
				
			
				
				// Same rule as FCY with a 7-character limit, matching GAIN_MaxParameterSize, so
				// PadRight in GetEPACommandPayload yields exactly 7 characters.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_GAIN(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_GAIN");
				}
			}
		}
		
		public string TIMP013Output_LineFILTER_4_FILTER_4_SLOPE
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE;
			}
			
			set
			{
				string newValue = value;
				
			
				
				// Limit of 7 characters, equal to SLOPE_MaxParameterSize, so the padded payload
				// field keeps its fixed width.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_SLOPE(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_SLOPE");
				}
			}
		}
		
		public string TIMP013Output_LineFILTER_4_FILTER_4_SFT
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT;
			}
			
			set
			{
				string newValue = value;
				
			
				
				// Limit of 3 characters, equal to SFT_MaxParameterSize; a 4-character string is
				// rejected and the old value stays.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_SFT(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_SFT");
				}
			}
		}
		
		public string TIMP013Output_LineFILTER_4_FILTER_4_BW
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW;
			}
			
			set
			{
				string newValue = value;
				
			
				
				// Limit of 7 characters, equal to BW_MaxParameterSize.
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_BW(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_BW");
				}
			}
		}
		
		public byte TIMP013Output_LineFILTER_4_FILTER_4_ENABLE
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE;
			}
			
			set
			{
				byte newValue = value;
				
				// Caps the value at 2, so an input of 5 is stored as 2.
				if (newValue > 2)
                {
                    newValue = 2;
                }
                else if (newValue < 0)
                {
                    newValue = 0;
                }
				
				if (IsValidTIMP013Output_LineFILTER_4_FILTER_4_ENABLE(newValue))
				{
				    _TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = newValue;
				    OnPropertyChanged("TIMP013Output_LineFILTER_4_FILTER_4_ENABLE");
				}
			}
		}
		
		public uint ID
		{
		    get
			{
				return _TIMP013Output_LineFILTER_4.ID;
			}
			
			set
			{
				uint newValue = value;
				
				// ID is capped at 4294967040, which is below uint.MaxValue; for example,
				// 4294967295 becomes 4294967040.
				if (newValue > 4294967040)
                {
                    newValue = 4294967040;
                }
                else if (newValue < 0)
                {
                    newValue = 0;
                }
				
				if (IsValidID(newValue))
				{
				    _TIMP013Output_LineFILTER_4.ID = newValue;
				    OnPropertyChanged("ID");
				}
			}
		}
		
		public string RmrLabel
        {
            get
            {
                return _TIMP013Output_LineFILTER_4.RmrLabel;
            }

            set
            {
                string newValue = value;

                // Labels of up to 255 characters are accepted; null is rejected and the current
                // label is kept.
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP013Output_LineFILTER_4.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
		
		#endregion
		
		#region Property ParameterNumber and MaxParameterSize Properties
		/// <summary>
		/// ParameterNumber is the index each value uses in config lines and macro requests.
		/// MaxParameterSize is its fixed payload width and, for text fields, the same length limit
		/// the setter enforces.
		/// </summary>
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_TYPE_ParameterNumber { get { return 1; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize { get { return 3; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_TYPE_PropertyID { get { return 332; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_FCY_ParameterNumber { get { return 2; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize { get { return 10; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_FCY_PropertyID { get { return 333; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_GAIN_ParameterNumber { get { return 3; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_GAIN_PropertyID { get { return 334; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_ParameterNumber { get { return 4; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_PropertyID { get { return 335; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SFT_ParameterNumber { get { return 5; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize { get { return 3; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_SFT_PropertyID { get { return 336; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_BW_ParameterNumber { get { return 6; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_BW_PropertyID { get { return 337; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_ParameterNumber { get { return 7; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize { get { return 6; } }
		public static uint TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_PropertyID { get { return 338; } }

		/// <summary>
		/// ID and RmrLabel have parameter number and size 0: they are not written as parameter
		/// lines or payload fields, and ID appears only as the prefix of the config strings.
		/// </summary>
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }

		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }

		#endregion
		#region Helper Methods
		
		/// <summary>
		/// Assigns through the setters, so each default is validated and raises PropertyChanged
		/// when handlers are attached and notifications are on.
		/// </summary>
		public virtual void SetDefaultValues()
        {
		    TIMP013Output_LineFILTER_4_FILTER_4_TYPE = 0;
		    TIMP013Output_LineFILTER_4_FILTER_4_FCY = "";
		    TIMP013Output_LineFILTER_4_FILTER_4_GAIN = "";
		    TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = "";
		    TIMP013Output_LineFILTER_4_FILTER_4_SFT = "";
		    TIMP013Output_LineFILTER_4_FILTER_4_BW = "";
		    TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = 0;
		    ID = 0;
            RmrLabel = "";
		}
		
		/// <summary>
		/// Copies field by field through this object's setters rather than copying the struct, so
		/// each value is checked again and notifications are raised. A null argument throws
		/// NullReferenceException on the first read.
		/// </summary>
		public void SetValues(CTIMP013Output_LineFILTER_4 timp013output_linefilter_4)
        {
		    TIMP013Output_LineFILTER_4_FILTER_4_TYPE = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE;
		    TIMP013Output_LineFILTER_4_FILTER_4_FCY = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY;
		    TIMP013Output_LineFILTER_4_FILTER_4_GAIN = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN;
		    TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE;
		    TIMP013Output_LineFILTER_4_FILTER_4_SFT = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT;
		    TIMP013Output_LineFILTER_4_FILTER_4_BW = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_BW;
		    TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = timp013output_linefilter_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE;
		    ID = timp013output_linefilter_4.ID;
            RmrLabel = timp013output_linefilter_4.RmrLabel;
		}
		
		public override bool Equals(object other)
        {
			// Compares the stored struct fields directly, with strings compared by ordinal ==.
			// Event subscribers and the _Unknown* lists are not part of the comparison.
			return (other is CTIMP013Output_LineFILTER_4 &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW) &&
					_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE) &&
					_TIMP013Output_LineFILTER_4.ID == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.ID) &&
					_TIMP013Output_LineFILTER_4.RmrLabel == (((CTIMP013Output_LineFILTER_4)other)._TIMP013Output_LineFILTER_4.RmrLabel));
		}
		
		public override int GetHashCode()
        {
			// Objects that differ only in their filter values share a hash bucket, because only ID
			// feeds the hash.
			return ID.GetHashCode();
		}
		
		public virtual bool IsValid()
        {
			// Returns true only when all nine stored values pass their checks, which are the same
			// checks the setters apply before storing.
			return (IsValidTIMP013Output_LineFILTER_4_FILTER_4_TYPE(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_TYPE) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_FCY(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_FCY) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_GAIN(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_GAIN) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_SLOPE(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SLOPE) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_SFT(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_SFT) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_BW(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_BW) &&
			        IsValidTIMP013Output_LineFILTER_4_FILTER_4_ENABLE(_TIMP013Output_LineFILTER_4.TIMP013Output_LineFILTER_4_FILTER_4_ENABLE) &&
			        IsValidID(_TIMP013Output_LineFILTER_4.ID) &&
			        IsValidRmrLabel(_TIMP013Output_LineFILTER_4.RmrLabel));
		}

		#region Repeater Helpers
		public virtual void GetEPAConfigString(ref string configString)
        {
			// Builds the prefix "5," plus the ID plus a comma, then appends the seven parameter
			// lines. With ID 12 and TYPE 3, the first line is "5,12,5,1,3" followed by CRLF. The 5
			// is also the sub-block number that GetEPAMacroString expects.
			string configBeginning = String.Format("{0},{1},", (ushort)5, ID);
			this.GetEPAConfigString(configBeginning, ref configString);
		}
		
		/// <summary>
		/// Appends one CRLF-terminated line per parameter. The parameter numbers 1 to 7 match the
		/// *_ParameterNumber values and the numbers GetEPAMacroString accepts. The text fields
		/// are written as stored, including an empty string.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is configBeginning, then sub-block 5, the parameter number and the value.
            // configBeginning already ends in a comma, so no separator is added after it.
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)1,
			                              TIMP013Output_LineFILTER_4_FILTER_4_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)2,
			                              TIMP013Output_LineFILTER_4_FILTER_4_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)3,
			                              TIMP013Output_LineFILTER_4_FILTER_4_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)4,
			                              TIMP013Output_LineFILTER_4_FILTER_4_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)5,
			                              TIMP013Output_LineFILTER_4_FILTER_4_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)6,
			                              TIMP013Output_LineFILTER_4_FILTER_4_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n",
			                              configBeginning,
			                              (UInt16)5,
			                              (UInt16)7,
			                              TIMP013Output_LineFILTER_4_FILTER_4_ENABLE);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike the config methods, this replaces configString instead of appending to it.
            // For ID 12 the result is "5,12", with no trailing comma or CRLF.
            configString = String.Format("{0},{1}", (UInt16)5, ID);
        }
		#endregion
		
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
			// Clearing first means an unknown sub-block or parameter number yields an empty string
			// rather than the caller's old text.
			macrostring = string.Empty;
			if (subBlockNumber == 5)
			{
				// Parameter numbers follow the *_ParameterNumber values, 1 for TYPE through 7 for
				// ENABLE, and each branch returns at once. For example, parameter 6 with BW "2.0"
				// gives "prefix,2.0".
				if (parameterNumber == 1)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_TYPE);
					return;
				}
				if (parameterNumber == 2)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_FCY);
					return;
				}
				if (parameterNumber == 3)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_GAIN);
					return;
				}
				if (parameterNumber == 4)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_SLOPE);
					return;
				}
				if (parameterNumber == 5)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_SFT);
					return;
				}
				if (parameterNumber == 6)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_BW);
					return;
				}
				if (parameterNumber == 7)
				{
                    macrostring = String.Format("{0},{1}", prefix, TIMP013Output_LineFILTER_4_FILTER_4_ENABLE);
					return;
				}
			}
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths of the seven payload fields plus ID's 0: 3+10+7+7+3+7+6 = 43,
            // returned as the string "43". This sum must change whenever a MaxParameterSize or the
            // field list changes.
            UInt32 len = (uint)(
		                   	TIMP013Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize+
		                   	TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize+
		                   	ID_MaxParameterSize+
                            0);
            payloadLength = String.Format("{0}", len);
		}
		
		/// <summary>
		/// Appends to the caller's string instead of replacing it, so several blocks can build one
		/// payload. The field order must stay in step with SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
        {
            // TYPE goes through C1Packet.ConvertNumberToString with its value, its width of 3 and
            // its digit count; a TYPE of 11, for example, passes a digit count of 2.
            payload += C1Packet.ConvertNumberToString(TIMP013Output_LineFILTER_4_FILTER_4_TYPE, TIMP013Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP013Output_LineFILTER_4_FILTER_4_TYPE.ToString().Length);
            // Text fields are padded with '\0' to their MaxParameterSize.
            payload += TIMP013Output_LineFILTER_4_FILTER_4_FCY.PadRight((int)TIMP013Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
            payload += TIMP013Output_LineFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP013Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
            payload += TIMP013Output_LineFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
            payload += TIMP013Output_LineFILTER_4_FILTER_4_SFT.PadRight((int)TIMP013Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
            payload += TIMP013Output_LineFILTER_4_FILTER_4_BW.PadRight((int)TIMP013Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
            // ENABLE is encoded the same way as TYPE, but with a width of 6.
            payload += C1Packet.ConvertNumberToString(TIMP013Output_LineFILTER_4_FILTER_4_ENABLE, TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP013Output_LineFILTER_4_FILTER_4_ENABLE.ToString().Length);
		}
		
		/// <summary>
		/// Parses a fixed-width payload in the order TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE, the
		/// same order GetEPACommandPayload writes and GetEPAPayloadLength sums. Each
		/// field is assigned through its setter, so a value that fails validation leaves the
		/// previous one in place.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
        {
			// mOffset is the read position, shared by every field in turn.
			int mOffset = 0;
            // TYPE is parsed from the start of the payload, and the helper moves mOffset past the
            // field through its ref argument.
            TIMP013Output_LineFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref mOffset, TIMP013Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize));
			// Trim('\0') strips the padding added on output, so "ab" padded to 10 characters reads
			// back as "ab". Substring throws ArgumentOutOfRangeException if the payload ends
			// before the field does.
			TIMP013Output_LineFILTER_4_FILTER_4_FCY = payload.Substring(mOffset, (int)TIMP013Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
			// The offset advances by the full width, not the trimmed length, which keeps the next
			// field aligned.
			mOffset += (int)TIMP013Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize;
			TIMP013Output_LineFILTER_4_FILTER_4_GAIN = payload.Substring(mOffset, (int)TIMP013Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
			mOffset += (int)TIMP013Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize;
			TIMP013Output_LineFILTER_4_FILTER_4_SLOPE = payload.Substring(mOffset, (int)TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
			mOffset += (int)TIMP013Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
			TIMP013Output_LineFILTER_4_FILTER_4_SFT = payload.Substring(mOffset, (int)TIMP013Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
			mOffset += (int)TIMP013Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize;
			TIMP013Output_LineFILTER_4_FILTER_4_BW = payload.Substring(mOffset, (int)TIMP013Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
			mOffset += (int)TIMP013Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize;
            // ENABLE is read last, through the same helper as TYPE. A value above 2 is stored as 2
            // by the setter.
            TIMP013Output_LineFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref mOffset, TIMP013Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
		}
		
		#endregion

		#region Property Validation Methods
        /// <summary>
        /// Accepts 0 through 11, the same bound the TYPE setter caps to.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_TYPE(byte timp013output_linefilter_4_filter_4_type)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_type < 0|| timp013output_linefilter_4_filter_4_type > 11)
				ret = false;
            else if ((timp013output_linefilter_4_filter_4_type % 1 > 0) && (timp013output_linefilter_4_filter_4_type != 11))
				ret = false;

			return ret;
		}
		
        /// <summary>
        /// A string passes if it is non-null and at most 10 characters long. The empty string is
        /// valid, and it is the default.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_FCY(string timp013output_linefilter_4_filter_4_fcy)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_fcy == null ||timp013output_linefilter_4_filter_4_fcy.Length < 0  || timp013output_linefilter_4_filter_4_fcy.Length > 10 )
				ret = false;

			return ret;
		}
		
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_GAIN(string timp013output_linefilter_4_filter_4_gain)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_gain == null ||timp013output_linefilter_4_filter_4_gain.Length < 0  || timp013output_linefilter_4_filter_4_gain.Length > 7 )
				ret = false;

			return ret;
		}
		
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_SLOPE(string timp013output_linefilter_4_filter_4_slope)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_slope == null ||timp013output_linefilter_4_filter_4_slope.Length < 0  || timp013output_linefilter_4_filter_4_slope.Length > 7 )
				ret = false;

			return ret;
		}
		
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_SFT(string timp013output_linefilter_4_filter_4_sft)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_sft == null ||timp013output_linefilter_4_filter_4_sft.Length < 0  || timp013output_linefilter_4_filter_4_sft.Length > 3 )
				ret = false;

			return ret;
		}
		
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_BW(string timp013output_linefilter_4_filter_4_bw)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_bw == null ||timp013output_linefilter_4_filter_4_bw.Length < 0  || timp013output_linefilter_4_filter_4_bw.Length > 7 )
				ret = false;

			return ret;
		}
		
        /// <summary>
        /// Accepts 0 through 2, the same bound the ENABLE setter caps to.
        /// </summary>
        protected bool IsValidTIMP013Output_LineFILTER_4_FILTER_4_ENABLE(byte timp013output_linefilter_4_filter_4_enable)
		{
			bool ret = true;
            if (timp013output_linefilter_4_filter_4_enable < 0|| timp013output_linefilter_4_filter_4_enable > 2)
				ret = false;
            else if ((timp013output_linefilter_4_filter_4_enable % 1 > 0) && (timp013output_linefilter_4_filter_4_enable != 2))
				ret = false;

			return ret;
		}
		
        /// <summary>
        /// Accepts any ID up to 4294967040.
        /// </summary>
        protected bool IsValidID(uint id)
		{
			bool ret = true;
            if (id < 0 || id > 4294967040)
				ret = false;
            else if ((id % 1 > 0) && (id != 4294967040))
				ret = false;

			return ret;
		}

        /// <summary>
        /// RmrLabel has no payload field, so its 255-character limit is checked only here, in its
        /// setter and in IsValid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool ret = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                ret = false;

            return ret;
        }

		#endregion
		
		#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged with the property name only when at least one handler is attached
		/// and _SendNotification is true.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
        }
		#endregion

	}

}
