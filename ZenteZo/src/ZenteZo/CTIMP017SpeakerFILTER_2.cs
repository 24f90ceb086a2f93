/*
 * Holds one block of parameters (a type code, five short text values, an enable code, an ID and a
 * label) and converts it to and from the text forms of a device protocol. All values live in one
 * private struct. Each public setter clamps or validates its input, writes the struct only when
 * the value is valid, and then raises PropertyChanged. The EPA methods read the properties to
 * build configuration lines, macro strings and a fixed-width payload. SetEPACommandPayload parses
 * such a payload back through the same setters, so its read order must match the write order in
 * GetEPACommandPayload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Class Definition for CTIMP017SpeakerFILTER_2
    /// </summary>
    public class CTIMP017SpeakerFILTER_2 : INotifyPropertyChanged
    {
        #region Internal structure definition
        /// <summary>
        /// Internal structure definition
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP017SpeakerFILTER_2
        {
            /// <summary>
            /// Value storage for the properties: the seven numbered protocol parameters first, then
            /// ID and RmrLabel, which no config line or payload field carries. The string members
            /// start as null until the constructor sets them.
            /// </summary>
            public byte TIMP017SpeakerFILTER_2_FILTER_2_TYPE;
            public string TIMP017SpeakerFILTER_2_FILTER_2_FCY;
            public string TIMP017SpeakerFILTER_2_FILTER_2_GAIN;
            public string TIMP017SpeakerFILTER_2_FILTER_2_SLOPE;
            public string TIMP017SpeakerFILTER_2_FILTER_2_SFT;
            public string TIMP017SpeakerFILTER_2_FILTER_2_BW;
            public byte TIMP017SpeakerFILTER_2_FILTER_2_ENABLE;

            public uint ID;

            public string RmrLabel;

        }
        #endregion

        #region Fields
        /// <summary>
        /// Single backing store for every property. Only the setters and the constructor write it;
        /// Equals and IsValid read it directly instead of through the getters.
        /// </summary>
        private STIMP017SpeakerFILTER_2 _TIMP017SpeakerFILTER_2;

        /// <summary>
        /// Unknown nodes to preserve on save
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Unknown attributes to preserve on save
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Checked by OnPropertyChanged. While false, setters still store values but raise no
        /// PropertyChanged event; it starts true.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor and finalizer

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP017SpeakerFILTER_2()
        {
            // A new struct has null string members, so they are set to empty first; otherwise the
            // getters would return null before SetDefaultValues runs.
            _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = string.Empty;
            _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = string.Empty;
            _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = string.Empty;
            _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT = string.Empty;
            _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = string.Empty;

            _TIMP017SpeakerFILTER_2.RmrLabel = string.Empty;
            // Goes through the setters, so defaults are validated like any other value;
            // PropertyChanged fires here, but nothing can have subscribed yet.
            SetDefaultValues();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP017SpeakerFILTER_2(CTIMP017SpeakerFILTER_2 timp017speakerfilter_2) : this()
        {
            // this() has already applied the defaults. SetValues then copies each value through
            // the setters, so the copy is re-validated and raises one PropertyChanged per
            // property. A null argument throws NullReferenceException on the first read.
            SetValues(timp017speakerfilter_2);
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~CTIMP017SpeakerFILTER_2()
        {  }

        #endregion

        #region Properties
		public byte TIMP017SpeakerFILTER_2_FILTER_2_TYPE
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE;
			}
			set
			{
				// Out-of-range values are clamped, not rejected: 200 becomes 11 and is stored, so
				// the validity check that follows passes for any byte.
				byte io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE = value;
				if (io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE > 11)
				{
					io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE = 11;
				}
				if (io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE < 0)
				{
					io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE = 0;
				}
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_TYPE(io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE = io_TIMP017SpeakerFILTER_2_FILTER_2_TYPE;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_TYPE");
				}
			}
		}

		public string TIMP017SpeakerFILTER_2_FILTER_2_FCY
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY;
			}
			set
			{
				// Text setters neither clamp nor trim. A null or over-long value fails validation
				// and is dropped silently, leaving the old value and raising no event; for
				// example, an 11-character FCY is ignored because the limit is 10.
				string io_TIMP017SpeakerFILTER_2_FILTER_2_FCY = value;
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_FCY(io_TIMP017SpeakerFILTER_2_FILTER_2_FCY))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY = io_TIMP017SpeakerFILTER_2_FILTER_2_FCY;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_FCY");
				}
			}
		}

		public string TIMP017SpeakerFILTER_2_FILTER_2_GAIN
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN;
			}
			set
			{
				// Same rule as FCY, with a 7-character limit.
				string io_TIMP017SpeakerFILTER_2_FILTER_2_GAIN = value;
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_GAIN(io_TIMP017SpeakerFILTER_2_FILTER_2_GAIN))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN = io_TIMP017SpeakerFILTER_2_FILTER_2_GAIN;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_GAIN");
				}
			}
		}

		public string TIMP017SpeakerFILTER_2_FILTER_2_SLOPE
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE;
			}
			set
			{
				// Same rule as FCY, with a 7-character limit.
				string io_TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = value;
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_SLOPE(io_TIMP017SpeakerFILTER_2_FILTER_2_SLOPE))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = io_TIMP017SpeakerFILTER_2_FILTER_2_SLOPE;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_SLOPE");
				}
			}
		}

		public string TIMP017SpeakerFILTER_2_FILTER_2_SFT
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT;
			}
			set
			{
				// Same rule as FCY, with a 3-character limit.
				string io_TIMP017SpeakerFILTER_2_FILTER_2_SFT = value;
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_SFT(io_TIMP017SpeakerFILTER_2_FILTER_2_SFT))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT = io_TIMP017SpeakerFILTER_2_FILTER_2_SFT;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_SFT");
				}
			}
		}

		public string TIMP017SpeakerFILTER_2_FILTER_2_BW
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW;
			}
			set
			{
				// Same rule as FCY, with a 7-character limit.
				string io_TIMP017SpeakerFILTER_2_FILTER_2_BW = value;
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_BW(io_TIMP017SpeakerFILTER_2_FILTER_2_BW))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW = io_TIMP017SpeakerFILTER_2_FILTER_2_BW;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_BW");
				}
			}
		}

		public byte TIMP017SpeakerFILTER_2_FILTER_2_ENABLE
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE;
			}
			set
			{
				// Clamped to 0..2 like TYPE: a value of 5 is stored as 2.
				byte io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = value;
				if (io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE > 2)
				{
					io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = 2;
				}
				if (io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE < 0)
				{
					io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = 0;
				}
			    if (IsValidTIMP017SpeakerFILTER_2_FILTER_2_ENABLE(io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE))
                {
					_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = io_TIMP017SpeakerFILTER_2_FILTER_2_ENABLE;
	                OnPropertyChanged("TIMP017SpeakerFILTER_2_FILTER_2_ENABLE");
				}
			}
		}

		public uint ID
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.ID;
			}
			set
			{
				// IDs above 4294967040 are capped to that value rather than rejected, so IsValidID
				// then accepts them.
				uint io_ID = value;
				if (io_ID > 4294967040)
				{
					io_ID = 4294967040;
				}
				if (io_ID < 0)
				{
					io_ID = 0;
				}
			    if (IsValidID(io_ID))
                {
					_TIMP017SpeakerFILTER_2.ID = io_ID;
	                OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get
			{
				return _TIMP017SpeakerFILTER_2.RmrLabel;
			}
			set
			{
				// Null or text over 255 characters is dropped silently, and the previous label
				// stays.
				string io_RmrLabel = value;
			    if (IsValidRmrLabel(io_RmrLabel))
                {
					_TIMP017SpeakerFILTER_2.RmrLabel = io_RmrLabel;
	                OnPropertyChanged("RmrLabel");
				}
			}
		}
        #endregion

        #region Parameter Constants
        
        /// <summary>
        /// The parameter numbers 1 to 7 are the same numbers written as literals in
        /// GetEPAConfigString and matched in GetEPAMacroString; changing a constant here does not
        /// change those literals.
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_TYPE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_TYPE
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize
        {
            get
            {
                // The width passed to C1Packet when TYPE is written and read in the command
                // payload, and part of the total summed by GetEPAPayloadLength.
                return 3;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_TYPE_PropertyID
        {
            get
            {
                return 556;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_FCY
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize
        {
            get
            {
                // Equals the length limit in the FCY validator, so a valid value always fits its
                // padded field. PadRight never shortens a string, so the two numbers must stay in
                // step.
                return 10;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_FCY_PropertyID
        {
            get
            {
                return 557;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_GAIN
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize
        {
            get
            {
                // Kept equal to the 7-character limit of the GAIN validator, as with FCY.
                return 7;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_GAIN_PropertyID
        {
            get
            {
                return 558;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_SLOPE
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_PropertyID
        {
            get
            {
                return 559;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_SFT
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize
        {
            get
            {
                // Kept equal to the 3-character limit of the SFT validator.
                return 3;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_SFT_PropertyID
        {
            get
            {
                return 560;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_BW
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_BW_PropertyID
        {
            get
            {
                return 561;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        
        /// <summary>
        /// Byte size of TIMP017SpeakerFILTER_2_FILTER_2_ENABLE
        /// </summary>
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize
        {
            get
            {
                // The width passed to C1Packet for ENABLE, both when writing and when reading the
                // payload.
                return 6;
            }
        }
        
        public static uint TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_PropertyID
        {
            get
            {
                return 562;
            }
        }
        
        public static uint ID_ParameterNumber
        {
            get
            {
                // ID and RmrLabel have parameter number 0 and size 0; they are not among the
                // numbered fields emitted as config lines or payload.
                return 0;
            }
        }
        
        /// <summary>
        /// Byte size of ID
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        
        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Byte size of RmrLabel
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        
        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set initial values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Virtual and called from the constructor, so an override runs before any derived
            // constructor body. Each default passes its validator, so every assignment here takes
            // effect.
            TIMP017SpeakerFILTER_2_FILTER_2_TYPE = 0;
            TIMP017SpeakerFILTER_2_FILTER_2_FCY = "";
            TIMP017SpeakerFILTER_2_FILTER_2_GAIN = "";
            TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = "";
            TIMP017SpeakerFILTER_2_FILTER_2_SFT = "";
            TIMP017SpeakerFILTER_2_FILTER_2_BW = "";
            TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
    }
        public void SetValues(CTIMP017SpeakerFILTER_2 timp017speakerfilter_2)
        {
            // Copies through the public setters rather than the struct, so each value is clamped,
            // validated and raises its own PropertyChanged. The source's values already passed the
            // same checks, so all nine are taken.
            TIMP017SpeakerFILTER_2_FILTER_2_TYPE = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE;
            TIMP017SpeakerFILTER_2_FILTER_2_FCY = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY;
            TIMP017SpeakerFILTER_2_FILTER_2_GAIN = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN;
            TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE;
            TIMP017SpeakerFILTER_2_FILTER_2_SFT = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT;
            TIMP017SpeakerFILTER_2_FILTER_2_BW = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_BW;
            TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = timp017speakerfilter_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE;
            ID = timp017speakerfilter_2.ID;
            RmrLabel = timp017speakerfilter_2.RmrLabel;
        }

        /// <summary>
        /// Check if details are the same
        /// </summary>
        /// <param name="other">The other CTIMP017SpeakerFILTER_2 to compare with</param>
        /// <returns>True if the two details are the same</returns>
        public override bool Equals(object other)
        {
            // Compares all nine stored values, strings with ordinal ==, so case matters. A null or
            // differently typed argument fails the is test and returns false before any cast.
            return other is CTIMP017SpeakerFILTER_2 &&
                _TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW &&
				_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE &&
				_TIMP017SpeakerFILTER_2.ID == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.ID &&
				_TIMP017SpeakerFILTER_2.RmrLabel == ((CTIMP017SpeakerFILTER_2)other)._TIMP017SpeakerFILTER_2.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Uses only ID, so equal instances always hash alike; instances that differ only in
            // filter values share a hash and are told apart by Equals.
            return ID.GetHashCode();
        }

        #region Validation methods

        /// <summary>
        /// Validate from current details
        /// </summary>
        /// <returns>Is it valid</returns>
        public virtual bool IsValid()
        {
            // Rechecks each stored value with the same validators the setters use. The struct is
            // private and written only through those setters or with empty strings, so a newly
            // built instance yields true.
            return IsValidTIMP017SpeakerFILTER_2_FILTER_2_TYPE(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_TYPE) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_FCY(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_FCY) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_GAIN(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_GAIN) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_SLOPE(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SLOPE) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_SFT(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_SFT) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_BW(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_BW) &&
				IsValidTIMP017SpeakerFILTER_2_FILTER_2_ENABLE(_TIMP017SpeakerFILTER_2.TIMP017SpeakerFILTER_2_FILTER_2_ENABLE) &&
				IsValidID(_TIMP017SpeakerFILTER_2.ID) &&
				IsValidRmrLabel(_TIMP017SpeakerFILTER_2.RmrLabel);
        }

        #endregion
	
        #region EPA Configuration Protocol methods

        /// <summary>
        /// Generates the EPA configuration string for these properties
        /// </summary>
        /// <param name="configString">The string the complete configuration is appended to</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // For ID 5 the prefix is "3,5,", and the overload below appends one line per
            // parameter.
            string configBeginning = string.Format ("{0},{1},", 3, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Generates the EPA configuration string for these properties
        /// </summary>
        /// <param name="configBeginning">The text each configuration line starts with</param>
        /// <param name="configString">The string the complete configuration is appended to</param>
        public virtual void GetEPAConfigString  (string configBeginning, ref string configString)
        {
            // Appends rather than replaces, so callers can gather several blocks in one string.
            // With prefix "3,5," and TYPE 4 this line is "3,5,3,1,4\r\n": the 3 is the same block
            // number as in the prefix, and 1 to 7 are the parameter numbers. ID and RmrLabel get
            // no line.
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 1, TIMP017SpeakerFILTER_2_FILTER_2_TYPE); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 2, TIMP017SpeakerFILTER_2_FILTER_2_FCY); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 3, TIMP017SpeakerFILTER_2_FILTER_2_GAIN); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 4, TIMP017SpeakerFILTER_2_FILTER_2_SLOPE); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 5, TIMP017SpeakerFILTER_2_FILTER_2_SFT); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 6, TIMP017SpeakerFILTER_2_FILTER_2_BW); 
            configString += string.Format ("{0}{1},{2},{3}\r\n", configBeginning, 3, 7, TIMP017SpeakerFILTER_2_FILTER_2_ENABLE);
        }

        /// <summary>
        /// Generates the EPA group configuration string from the block and the ID
        /// </summary>
        /// <param name="configString">Receives the group configuration</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString. For ID 5 it becomes "3,5",
            // with no trailing comma or line break.
            configString = string.Format("{0},{1}", 3, ID);
        }

        /// <summary>
        /// Generates the macro string for one parameter of this block
        /// </summary>
        /// <param name="prefix">Text the macro string starts with</param>
        /// <param name="subBlockNumber">Block number the parameter belongs to</param>
        /// <param name="parameterNumber">Number of the parameter</param>
        /// <param name="macrostring">Receives the macro string, empty if the parameter is unknown</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block other than 3, or a parameter number outside 1 to 7,
            // returns an empty string.
            macrostring = string.Empty;

            if (subBlockNumber == 3)
            {
                switch (parameterNumber)
                {
                    // For prefix "P" and TYPE 4 the result is "P,4". Text values are inserted as
                    // stored, without the NUL padding used in the payload.
                    case 1: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_TYPE); break;
                    case 2: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_FCY); break;
                    case 3: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_GAIN); break;
                    case 4: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_SLOPE); break;
                    case 5: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_SFT); break;
                    case 6: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_BW); break;
                    case 7: macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_2_FILTER_2_ENABLE); break;
                }
            }
        }
    
        /// <summary>
        /// Returns the predicted payload length from us to the device
        /// </summary>
        /// <param name="payloadLength">The length of the payload predicted</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as the
            // text "43". Only constants are used, so every instance reports the same length.
            uint totalPayloadLength = TIMP017SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize +
                TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize +
                ID_MaxParameterSize +
                0;

            payloadLength = string.Format ("{0}", totalPayloadLength);
        }

        /// <summary>
        /// Appends the payload to be used in a command message
        /// </summary>
        /// <param name="payload">The payload the parameters are appended to</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The field order here must match the read order in SetEPACommandPayload. Only the two
            // byte fields go through C1Packet with their MaxParameterSize. The text fields are
            // padded with '\0' to their MaxParameterSize, so an empty FCY adds ten NULs.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017SpeakerFILTER_2_FILTER_2_TYPE, TIMP017SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP017SpeakerFILTER_2_FILTER_2_TYPE.ToString().Length);
            // If a value were longer than 10, it would push every later field out of place; the
            // FCY validator keeps it to 10.
            payload += TIMP017SpeakerFILTER_2_FILTER_2_FCY.PadRight((int)TIMP017SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP017SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_2_FILTER_2_SFT.PadRight((int)TIMP017SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_2_FILTER_2_BW.PadRight((int)TIMP017SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017SpeakerFILTER_2_FILTER_2_ENABLE, TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP017SpeakerFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Updated properties from retrieved object data 
        /// </summary>
        /// <param name="payload">Retrieved payload</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads fields in the order GetEPACommandPayload writes them, starting at index 0. The
            // payload must cover every fixed-width text field, or Substring throws
            // ArgumentOutOfRangeException.
            int payloadIndex = 0;
            // payloadIndex is passed by ref. The next line reads FCY at payloadIndex without
            // moving it, so it relies on this call having advanced past the TYPE field. The setter
            // then clamps, so a decoded 12 is stored as 11.
            TIMP017SpeakerFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017SpeakerFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Trim(new char[1]) strips NUL padding from both ends but keeps spaces. The index then
            // moves by the field's full width, not by the trimmed length.
            TIMP017SpeakerFILTER_2_FILTER_2_FCY = payload.Substring(payloadIndex, (int)TIMP017SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim(new char[1]);
            payloadIndex += (int)TIMP017SpeakerFILTER_2_FILTER_2_FCY_MaxParameterSize;
            TIMP017SpeakerFILTER_2_FILTER_2_GAIN = payload.Substring(payloadIndex, (int)TIMP017SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim(new char[1]);
            payloadIndex += (int)TIMP017SpeakerFILTER_2_FILTER_2_GAIN_MaxParameterSize;
            TIMP017SpeakerFILTER_2_FILTER_2_SLOPE = payload.Substring(payloadIndex, (int)TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim(new char[1]);
            payloadIndex += (int)TIMP017SpeakerFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
            TIMP017SpeakerFILTER_2_FILTER_2_SFT = payload.Substring(payloadIndex, (int)TIMP017SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim(new char[1]);
            payloadIndex += (int)TIMP017SpeakerFILTER_2_FILTER_2_SFT_MaxParameterSize;
            TIMP017SpeakerFILTER_2_FILTER_2_BW = payload.Substring(payloadIndex, (int)TIMP017SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize).Trim(new char[1]);
            payloadIndex += (int)TIMP017SpeakerFILTER_2_FILTER_2_BW_MaxParameterSize;
            // Last field; any characters after ENABLE are ignored. As with TYPE, a decoded value
            // above 2 is stored as 2.
            TIMP017SpeakerFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017SpeakerFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }
        #endregion
	
        #region Property Validation methods

        /// <summary>
        /// Accepts 0 to 11. The setter clamps before calling, so from there it only sees values in
        /// that range.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_TYPE(byte timp017speakerfilter_2_filter_2_type)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_type < 0 || timp017speakerfilter_2_filter_2_type > 11)
			{
			    isValid = false;
			}
			else if (timp017speakerfilter_2_filter_2_type % 1 != 0 && timp017speakerfilter_2_filter_2_type != 11)
			{
			    isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Null and strings over 10 characters fail. An empty string is valid, and the constructor
        /// and the defaults rely on that.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_FCY(string timp017speakerfilter_2_filter_2_fcy)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_fcy == null || timp017speakerfilter_2_filter_2_fcy.Length < 0 || timp017speakerfilter_2_filter_2_fcy.Length > 10)
			{
			    isValid = false;
			}
            return isValid;
        }

        /// <summary>
        /// Same checks as FCY with a 7-character limit, matching GAIN_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_GAIN(string timp017speakerfilter_2_filter_2_gain)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_gain == null || timp017speakerfilter_2_filter_2_gain.Length < 0 || timp017speakerfilter_2_filter_2_gain.Length > 7)
			{
			    isValid = false;
			}
            return isValid;
        }

        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_SLOPE(string timp017speakerfilter_2_filter_2_slope)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_slope == null || timp017speakerfilter_2_filter_2_slope.Length < 0 || timp017speakerfilter_2_filter_2_slope.Length > 7)
			{
			    isValid = false;
			}
            return isValid;
        }

        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_SFT(string timp017speakerfilter_2_filter_2_sft)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_sft == null || timp017speakerfilter_2_filter_2_sft.Length < 0 || timp017speakerfilter_2_filter_2_sft.Length > 3)
			{
			    isValid = false;
			}
            return isValid;
        }

        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_BW(string timp017speakerfilter_2_filter_2_bw)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_bw == null || timp017speakerfilter_2_filter_2_bw.Length < 0 || timp017speakerfilter_2_filter_2_bw.Length > 7)
			{
			    isValid = false;
			}
            return isValid;
        }

        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_2_FILTER_2_ENABLE(byte timp017speakerfilter_2_filter_2_enable)
        {
            bool isValid = true;
			if (timp017speakerfilter_2_filter_2_enable < 0 || timp017speakerfilter_2_filter_2_enable > 2)
			{
			    isValid = false;
			}
			else if (timp017speakerfilter_2_filter_2_enable % 1 != 0 && timp017speakerfilter_2_filter_2_enable != 2)
			{
			    isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts 0 up to 4294967040, the same cap the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
			if (id < 0 || id > 4294967040)
			{
			    isValid = false;
			}
			else if (id % 1 != 0 && id != 4294967040)
			{
			    isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Null fails, and up to 255 characters pass. RmrLabel has no payload field, so this limit
        /// is its only bound.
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

        #endregion
	
        #region INotifyPropertyChanged methods

        /// <summary>
        /// PropertyChanged event handler
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// PropertyChanged raiser
        /// </summary>
        /// <param name="name">The name of the property that has changed</param>
        protected virtual void OnPropertyChanged(string name)
        { 
            // Does nothing when nobody has subscribed or notifications are switched off. The event
            // carries only the property name, not the old or new value.
            if (PropertyChanged != null && _SendNotification)
            { 
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #endregion
    }
}
