/*
 * Holds one filter's settings and converts them to and from the text formats the rest of the
 * program exchanges. Those settings are a byte type, five length-limited strings, a byte enable
 * flag, an ID and a label. Every public setter validates the value, first clamping the numeric
 * ones, then stores it in a private struct and raises PropertyChanged; a rejected value leaves the
 * old one in place. Config lines, macro strings and a fixed-width command payload are built from
 * the seven filter fields only, numbered 1 to 7 under sub-block 13. SetEPACommandPayload reads
 * that payload back through the same setters, and the static size table keeps the string widths
 * equal to the validators' length limits and to the total from GetEPAPayloadLength.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace EvveTor
{
    /// <summary>
    /// Instances are mutable and raise PropertyChanged from their setters; to duplicate one, use
    /// the copy constructor or SetValues, which push each value back through validation.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicFILTER_3 : INotifyPropertyChanged
    {

        #region Private Structure
        /// <summary>
        /// Holds the stored value of every property; the public setters write here only after
        /// validation, while Equals and IsValid read these fields directly instead of going through
        /// the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013CT_Beamforming_MicFILTER_3
        {
            /// <summary>
            /// Kept within 0 to 11 by the property setter.
            /// </summary>
            public byte TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE;
            public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY;
            public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN;
            public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE;
            public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT;
            public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW;
            /// <summary>
            /// Kept within 0 to 2 by the property setter.
            /// </summary>
            public byte TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE;
            /// <summary>
            /// Never written into the payload; it appears only as the second value of each config
            /// line and of the group string, and it is the sole input to GetHashCode.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Up to 255 characters; Equals compares it and IsValid checks it, but no string or
            /// payload method emits it.
            /// </summary>
            public string RmrLabel;
        }
        #endregion

        #region Private Members
        /// <summary>
        /// This must stay a field: the setters assign to members of the struct in place, which C#
        /// refuses (CS1612) on a struct returned by a property.
        /// </summary>
        private STIMP013CT_Beamforming_MicFILTER_3 _TIMP013CT_Beamforming_MicFILTER_3 = new STIMP013CT_Beamforming_MicFILTER_3();
        #endregion

        #region Public Members
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region Constructors
        /// <summary>
        /// Sets each string member to empty first so none of them is null before the defaults are
        /// applied.
        /// </summary>
        public CTIMP013CT_Beamforming_MicFILTER_3()
        {
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = String.Empty;
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = String.Empty;
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = String.Empty;
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = String.Empty;
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = String.Empty;
            _TIMP013CT_Beamforming_MicFILTER_3.RmrLabel = String.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            SetDefaultValues();
        }
        /// <summary>
        /// this() applies the defaults first, then SetValues overwrites them through the setters; a
        /// null argument makes SetValues throw NullReferenceException.
        /// </summary>
        public CTIMP013CT_Beamforming_MicFILTER_3(CTIMP013CT_Beamforming_MicFILTER_3 timp013ct_beamforming_micfilter_3)
            : this()
        {
            SetValues(timp013ct_beamforming_micfilter_3);
        }
        ~CTIMP013CT_Beamforming_MicFILTER_3() { }
        #endregion

        #region Parameter properties
        public System.Byte TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE;
            }
            set
            {
                System.Byte timp013ct_beamforming_micfilter_3_filter_3_type = value;

                // Clamping comes before validation, so out-of-range input is stored as the bound
                // rather than rejected: assigning 20 stores 11.
                if (timp013ct_beamforming_micfilter_3_filter_3_type > 11) timp013ct_beamforming_micfilter_3_filter_3_type = 11;
                if (timp013ct_beamforming_micfilter_3_filter_3_type < 0) timp013ct_beamforming_micfilter_3_filter_3_type = 0;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE(timp013ct_beamforming_micfilter_3_filter_3_type))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = timp013ct_beamforming_micfilter_3_filter_3_type;
                    // Raised on every accepted assignment, even when the new value equals the old
                    // one.
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE");
                }
            }
        }
        /// <summary>
        /// Strings are neither trimmed nor cut to fit: null or anything longer than 10 characters
        /// is dropped silently, the old value stays and no event is raised, while the empty string
        /// is accepted.
        /// </summary>
        public System.String TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY;
            }
            set
            {
                System.String timp013ct_beamforming_micfilter_3_filter_3_fcy = value;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY(timp013ct_beamforming_micfilter_3_filter_3_fcy))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = timp013ct_beamforming_micfilter_3_filter_3_fcy;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY");
                }
            }
        }
        /// <summary>
        /// Same rule as FCY with a 7-character limit: "12345678" is ignored and "-12.5" is stored.
        /// </summary>
        public System.String TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN;
            }
            set
            {
                System.String timp013ct_beamforming_micfilter_3_filter_3_gain = value;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN(timp013ct_beamforming_micfilter_3_filter_3_gain))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = timp013ct_beamforming_micfilter_3_filter_3_gain;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN");
                }
            }
        }
        /// <summary>
        /// Same rule with a 7-character limit, matching the SLOPE slot in the payload.
        /// </summary>
        public System.String TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE;
            }
            set
            {
                System.String timp013ct_beamforming_micfilter_3_filter_3_slope = value;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE(timp013ct_beamforming_micfilter_3_filter_3_slope))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = timp013ct_beamforming_micfilter_3_filter_3_slope;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE");
                }
            }
        }
        /// <summary>
        /// Same rule with a 3-character limit: "1234" is ignored and "123" is stored.
        /// </summary>
        public System.String TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT;
            }
            set
            {
                System.String timp013ct_beamforming_micfilter_3_filter_3_sft = value;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT(timp013ct_beamforming_micfilter_3_filter_3_sft))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = timp013ct_beamforming_micfilter_3_filter_3_sft;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT");
                }
            }
        }
        /// <summary>
        /// Same rule with a 7-character limit, matching the BW slot in the payload.
        /// </summary>
        public System.String TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW;
            }
            set
            {
                System.String timp013ct_beamforming_micfilter_3_filter_3_bw = value;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW(timp013ct_beamforming_micfilter_3_filter_3_bw))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = timp013ct_beamforming_micfilter_3_filter_3_bw;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW");
                }
            }
        }
        public System.Byte TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE;
            }
            set
            {
                System.Byte timp013ct_beamforming_micfilter_3_filter_3_enable = value;

                // Assigning 5 stores 2.
                if (timp013ct_beamforming_micfilter_3_filter_3_enable > 2) timp013ct_beamforming_micfilter_3_filter_3_enable = 2;
                if (timp013ct_beamforming_micfilter_3_filter_3_enable < 0) timp013ct_beamforming_micfilter_3_filter_3_enable = 0;

                if (IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE(timp013ct_beamforming_micfilter_3_filter_3_enable))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = timp013ct_beamforming_micfilter_3_filter_3_enable;
                    OnPropertyChanged("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE");
                }
            }
        }
        public System.UInt32 ID
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.ID;
            }
            set
            {
                System.UInt32 id = value;

                // Assigning uint.MaxValue stores 4294967040.
                if (id > 4294967040) id = 4294967040;
                if (id < 0) id = 0;

                if (IsValidID(id))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// A label of 256 or more characters, or null, is ignored and the previous label stays.
        /// </summary>
        public System.String RmrLabel
        {
            get
            {
                return _TIMP013CT_Beamforming_MicFILTER_3.RmrLabel;
            }
            set
            {
                System.String rmrlabel = value;

                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013CT_Beamforming_MicFILTER_3.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
 
        #region C1ElementInformation members
        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// The MaxParameterSize values fix the width of each field in the command payload and the
        /// sum reported by GetEPAPayloadLength. The ParameterNumber values are the numbers
        /// used in the config lines and in the macro switch.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize { get { return 3; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_PropertyID { get { return 3058; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY_ParameterNumber { get { return 2; } }
        /// <summary>
        /// Equals the FCY validator's 10-character limit and the literal 10 used in
        /// SetEPACommandPayload; all three must change together.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY_MaxParameterSize { get { return 10; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY_PropertyID { get { return 3059; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN_ParameterNumber { get { return 3; } }
        /// <summary>
        /// Matches the GAIN validator's limit and the literal 7 used when SetEPACommandPayload
        /// reads this slot.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize { get { return 7; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN_PropertyID { get { return 3060; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE_ParameterNumber { get { return 4; } }
        /// <summary>
        /// Matches the SLOPE validator's limit and the literal 7 used when SetEPACommandPayload
        /// reads this slot.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize { get { return 7; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE_PropertyID { get { return 3061; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT_ParameterNumber { get { return 5; } }
        /// <summary>
        /// Matches the SFT validator's limit and the literal 3 used when SetEPACommandPayload reads
        /// this slot.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT_MaxParameterSize { get { return 3; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT_PropertyID { get { return 3062; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW_ParameterNumber { get { return 6; } }
        /// <summary>
        /// Matches the BW validator's limit and the literal 7 used when SetEPACommandPayload reads
        /// this slot.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW_MaxParameterSize { get { return 7; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW_PropertyID { get { return 3063; } }

        // TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_ParameterNumber { get { return 7; } }
        /// <summary>
        /// Width passed to both ConvertNumberToString and ConvertStringToNumber for ENABLE, the
        /// last field in the payload.
        /// </summary>
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize { get { return 6; } }
        public static System.UInt32 TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_PropertyID { get { return 3064; } }

        // ID
        public static System.UInt32 ID_ParameterNumber { get { return 0; } }
        /// <summary>
        /// ID has no parameter number and no payload width, so it adds 0 to the payload length and
        /// has no case in GetEPAMacroString.
        /// </summary>
        public static System.UInt32 ID_MaxParameterSize { get { return 0; } }
        public static System.UInt32 ID_PropertyID { get { return 4969; } }

        // RmrLabel
        public static System.UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        /// <summary>
        /// Like ID, RmrLabel has no parameter number and adds nothing to the payload length.
        /// </summary>
        public static System.UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static System.UInt32 RmrLabel_PropertyID { get { return 65538; } }
        #endregion
 
        #region Methods
        /// <summary>
        /// Goes through the setters, so each default is validated and raises PropertyChanged when a
        /// handler is attached; on a live object this resets all nine values, ID and RmrLabel
        /// included.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = 0;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = @"";
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = @"";
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = @"";
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = @"";
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = @"";
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = 0;
            ID = 0;
            RmrLabel = @"";
        }
        /// <summary>
        /// Copies the values one by one through this object's setters in declaration order, raising
        /// one event per accepted value; the source is only read.
        /// </summary>
        public void SetValues(CTIMP013CT_Beamforming_MicFILTER_3 timp013ct_beamforming_micfilter_3)
        {
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = timp013ct_beamforming_micfilter_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE;
            ID = timp013ct_beamforming_micfilter_3.ID;
            RmrLabel = timp013ct_beamforming_micfilter_3.RmrLabel;
        }
        /// <summary>
        /// Compares the private struct members of both objects; strings compare by value with ==,
        /// so "" and null differ. The unknown-node and unknown-attribute lists take no part, and
        /// null or another type gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013CT_Beamforming_MicFILTER_3 &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW &&
            _TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE &&
            _TIMP013CT_Beamforming_MicFILTER_3.ID == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.ID &&
            _TIMP013CT_Beamforming_MicFILTER_3.RmrLabel == ((CTIMP013CT_Beamforming_MicFILTER_3)other)._TIMP013CT_Beamforming_MicFILTER_3.RmrLabel;
        }
        /// <summary>
        /// Uses only ID, which Equals also compares, so equal objects share a hash; objects that
        /// differ only in their filter fields hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Runs every validator on the stored struct values and stops at the first one that fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW) &&
            IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE(_TIMP013CT_Beamforming_MicFILTER_3.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE) &&
            IsValidID(_TIMP013CT_Beamforming_MicFILTER_3.ID) &&
            IsValidRmrLabel(_TIMP013CT_Beamforming_MicFILTER_3.RmrLabel);
        }

        /// <summary>
        /// With ID 5 the prefix is "13,5,", which the overload below puts before each of its seven
        /// lines.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The 13 is the same sub-block number that GetEPAMacroString checks for, and the
            // second value is this.ID.
            string configBeginning = string.Format("{0},{1},", (UInt16)13, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends seven CRLF-terminated lines in parameter-number order, each made of the prefix,
        /// 13, the parameter number and the value. With prefix "13,5," and TYPE 3 the first line is
        /// "13,5,13,1,3". An empty string field still yields its line, ending in a comma, as in
        /// "13,5,13,2,". A null configString is treated as empty by the concatenation.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)1, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)2, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)3, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)4, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)5, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)6, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)13, (UInt16)7, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE);
        }
        /// <summary>
        /// Replaces configString instead of appending, with no trailing comma or line break: ID 5
        /// gives "13,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (UInt16)13, this.ID);
        }
        /// <summary>
        /// Clears macrostring first, so a sub-block other than 13, or a parameter number outside 1
        /// to 7, returns an empty string. The case numbers match the *_ParameterNumber values:
        /// prefix "P", parameter 3 and GAIN "-6" give "P,-6".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if (subBlockNumber == 13)
            {
                switch (parameterNumber)
                {
                    case 1:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE);
                    break;
                    case 2:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY);
                    break;
                    case 3:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN);
                    break;
                    case 4:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE);
                    break;
                    case 5:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT);
                    break;
                    case 6:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW);
                    break;
                    case 7:
                    macrostring = string.Format("{0},{1}", prefix, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE);
                    break;
                }
            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // ID_MaxParameterSize is 0, so the sum is 3+10+7+7+3+7+6+0 = 43. Changing any field
            // size means changing the offsets in SetEPACommandPayload as well.
            UInt32 payload_length = TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW_MaxParameterSize + TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            // Replaces payloadLength with the decimal text, which is "43" with the current sizes.
            payloadLength = string.Format("{0}",payload_length);
        }
        /// <summary>
        /// Appends to the payload rather than replacing it, in the same field order that
        /// SetEPACommandPayload reads. ID and RmrLabel are not written.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // ConvertNumberToString gets the value, its field width of 3 and the length of its
            // decimal text, for example 2 for a TYPE of 11; ENABLE below passes its width of 6 the
            // same way.
            payload = payload + C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE.ToString().Length);
            // String fields are padded with NUL to their full width.
            payload = payload + this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY.PadRight((int)TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
            // The setters cap every string at its slot width, so each slot comes out exactly full:
            // GAIN "-3.5" is 4 characters plus 3 NULs, making 7.
            payload = payload + this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
            payload = payload + this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
            payload = payload + this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT.PadRight((int)TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
            payload = payload + this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW.PadRight((int)TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
            // Written last, so whatever the caller appends after this call follows directly after
            // the ENABLE field.
            payload = payload + C1Packet.ConvertNumberToString(TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize, this.TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Reads the fields in the order GetEPACommandPayload writes them and stores each one
        /// through its setter, so clamping and validation still apply: a decoded TYPE of 20 becomes
        /// 11 and an ENABLE of 5 becomes 2. ID and RmrLabel are left unchanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int pindex = 0;
            // pindex is passed by ref, and the string slots that follow are read from whatever
            // position ConvertStringToNumber leaves; Convert.ToByte throws OverflowException for a
            // number outside 0 to 255 before the setter can clamp it.
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pindex, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload is too short for the
            // slot; Trim strips NULs from both ends but keeps spaces, so "100" followed by seven
            // NULs becomes "100".
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY = payload.Substring(pindex, 10).Trim(new char[] { '\0' });
            // The string offsets advance by fixed literals that must match the *_MaxParameterSize
            // widths: if TYPE consumed 3 characters, FCY starts at 3, GAIN at 13, SLOPE at 20, SFT
            // at 27, BW at 30 and ENABLE at 37.
            pindex += 10;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN = payload.Substring(pindex, 7).Trim(new char[] { '\0' });
            pindex += 7;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE = payload.Substring(pindex, 7).Trim(new char[] { '\0' });
            pindex += 7;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT = payload.Substring(pindex, 3).Trim(new char[] { '\0' });
            pindex += 3;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW = payload.Substring(pindex, 7).Trim(new char[] { '\0' });
            pindex += 7;
            TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pindex, TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }

        #endregion

        #region Validation functions
        /// <summary>
        /// Accepts 0 through 11, the same bound the setter clamps to; IsValid also calls it on the
        /// stored value.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE(System.Byte timp013ct_beamforming_micfilter_3_filter_3_type)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_type < 0 || timp013ct_beamforming_micfilter_3_filter_3_type > 11) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_type % 1 != 0 && timp013ct_beamforming_micfilter_3_filter_3_type != 11) valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and anything over 10 characters; the empty string, which is the default,
        /// passes.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY(System.String timp013ct_beamforming_micfilter_3_filter_3_fcy)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_fcy == null) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_fcy.Length > 10) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_fcy.Length < 0) valid = false;
            return valid;
        }
        /// <summary>
        /// Same test as FCY with a 7-character limit, matching the GAIN payload slot.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN(System.String timp013ct_beamforming_micfilter_3_filter_3_gain)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_gain == null) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_gain.Length > 7) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_gain.Length < 0) valid = false;
            return valid;
        }
        /// <summary>
        /// Same test with a 7-character limit, matching the SLOPE payload slot.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE(System.String timp013ct_beamforming_micfilter_3_filter_3_slope)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_slope == null) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_slope.Length > 7) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_slope.Length < 0) valid = false;
            return valid;
        }
        /// <summary>
        /// Same test with a 3-character limit, matching the SFT payload slot.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT(System.String timp013ct_beamforming_micfilter_3_filter_3_sft)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_sft == null) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_sft.Length > 3) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_sft.Length < 0) valid = false;
            return valid;
        }
        /// <summary>
        /// Same test with a 7-character limit, matching the BW payload slot.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW(System.String timp013ct_beamforming_micfilter_3_filter_3_bw)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_bw == null) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_bw.Length > 7) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_bw.Length < 0) valid = false;
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 2, the same bound the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE(System.Byte timp013ct_beamforming_micfilter_3_filter_3_enable)
        {
            bool valid = true;
            if (timp013ct_beamforming_micfilter_3_filter_3_enable < 0 || timp013ct_beamforming_micfilter_3_filter_3_enable > 2) valid = false;
            else if (timp013ct_beamforming_micfilter_3_filter_3_enable % 1 != 0 && timp013ct_beamforming_micfilter_3_filter_3_enable != 2) valid = false;
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 4294967040, the value the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(System.UInt32 id)
        {
            bool valid = true;
            if (id < 0 || id > 4294967040) valid = false;
            else if (id % 1 != 0 && id != 4294967040) valid = false;
            return valid;
        }
        /// <summary>
        /// Allows up to 255 characters; RmrLabel has no payload slot, so this limit is tied to no
        /// MaxParameterSize.
        /// </summary>
        protected bool IsValidRmrLabel(System.String rmrlabel)
        {
            bool valid = true;
            if (rmrlabel == null) valid = false;
            else if (rmrlabel.Length > 255) valid = false;
            else if (rmrlabel.Length < 0) valid = false;
            return valid;
        }
        #endregion
       
        #region INotifyPropertyChanged
        /// <summary>
        /// Declared virtual, so a derived class may supply its own add and remove accessors.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true; each
        /// setter calls it after storing, so handlers already read the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null  && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Starts true, so notifications are on from construction.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
    }
}
