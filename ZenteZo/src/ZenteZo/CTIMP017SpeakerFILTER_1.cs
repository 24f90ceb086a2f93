/*
 * Holds seven filter parameters plus an ID and a label. It validates or clamps each value when it
 * is assigned and converts the set to and from several text formats. Every property reads and
 * writes one private struct. Numeric setters clamp into range, string setters silently drop null
 * or over-long values, and each accepted write raises PropertyChanged. The static ParameterNumber
 * and MaxParameterSize constants link the properties to the formats: numbers 1–7 label config
 * lines and macro cases, and the sizes fix the field widths used to build, parse and measure the
 * command payload, which must walk the fields in one order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
    #region Class CTIMP017SpeakerFILTER_1
    /// <summary>
    /// Implements INotifyPropertyChanged so a listener sees each accepted property write. Equality
    /// is by value over all nine stored fields.
    /// </summary>
    public class CTIMP017SpeakerFILTER_1 : INotifyPropertyChanged
    {
        #region Struct STIMP017SpeakerFILTER_1
        /// <summary>
        /// Sequential layout, Pack = 1 and CharSet.Auto only shape how the struct would be
        /// marshaled to unmanaged code. In this class it serves as the single backing store for the
        /// nine properties and is held by value inside each object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017SpeakerFILTER_1 
        {
            public byte TIMP017SpeakerFILTER_1_FILTER_1_TYPE;
            /// <summary>
            /// String fields of a struct start as null, which is why the constructor assigns
            /// string.Empty to each of them before anything can read them.
            /// </summary>
            public string TIMP017SpeakerFILTER_1_FILTER_1_FCY;
            public string TIMP017SpeakerFILTER_1_FILTER_1_GAIN;
            public string TIMP017SpeakerFILTER_1_FILTER_1_SLOPE;
            public string TIMP017SpeakerFILTER_1_FILTER_1_SFT;
            public string TIMP017SpeakerFILTER_1_FILTER_1_BW;
            public byte TIMP017SpeakerFILTER_1_FILTER_1_ENABLE;
            /// <summary>
            /// ID is never written into the command payload or read back from it; it appears in the
            /// config strings and is the only input to GetHashCode.
            /// </summary>
            public uint ID;
            /// <summary>
            /// RmrLabel takes part in Equals and validation (up to 255 characters) but in none of
            /// the config, macro or payload strings.
            /// </summary>
            public string RmrLabel;
        }
        #endregion

        #region Member variables
        /// <summary>
        /// The getters read this struct, and the setters write it once their checks pass. Equals
        /// and IsValid read its fields directly rather than through the properties.
        /// </summary>
        private STIMP017SpeakerFILTER_1 _TIMP017SpeakerFILTER_1;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged raises events only while this is true; it starts true and no member
        /// shown here changes it.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors and finalizer                
        /// <summary>
        /// The direct struct writes come first so the string fields are non-null before
        /// SetDefaultValues runs. SetDefaultValues then goes through the setters. No handler can be
        /// attached yet, so the defaults raise no events. Because SetDefaultValues is virtual, a
        /// derived override runs here, before the derived constructor body.
        /// </summary>
        public CTIMP017SpeakerFILTER_1 ()
        {
            _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = string.Empty;
            _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = string.Empty;
            _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = string.Empty;
            _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT = string.Empty;
            _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = string.Empty;
            _TIMP017SpeakerFILTER_1.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Starts from the defaults through this() and then copies every property through the
        /// setters, so the new object is Equal to the source. A null argument throws
        /// NullReferenceException from SetValues at its first property read.
        /// </summary>
        public CTIMP017SpeakerFILTER_1 (CTIMP017SpeakerFILTER_1 timp017speakerfilter_1)
            : this ()
        {
            SetValues(timp017speakerfilter_1);
        }

        ~CTIMP017SpeakerFILTER_1 ()
        {
        }
        #endregion

        #region Parameter accessors
        /// <summary>
        /// Number: 1
        /// Size: 3
        /// PropertyId: 549
        /// Minimum value = 0
        /// Maximum value = 11
        /// DefaultValue = 0
        /// </summary>
        public byte TIMP017SpeakerFILTER_1_FILTER_1_TYPE
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE;
            }
            set
            {
                byte newTIMP017SpeakerFILTER_1_FILTER_1_TYPE = value;
                // Values above 11 are clamped rather than rejected: assigning 200 stores 11 and
                // still raises PropertyChanged.
                if (newTIMP017SpeakerFILTER_1_FILTER_1_TYPE > (byte)11)
                {
                    newTIMP017SpeakerFILTER_1_FILTER_1_TYPE = (byte)11;
                }
                if (newTIMP017SpeakerFILTER_1_FILTER_1_TYPE < (byte)0)
                {
                    newTIMP017SpeakerFILTER_1_FILTER_1_TYPE = (byte)0;
                }
                // After clamping the value is always within 0–11, so this check passes. Every
                // assignment is stored and raises an event, even when the value has not changed.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_TYPE(newTIMP017SpeakerFILTER_1_FILTER_1_TYPE))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE = newTIMP017SpeakerFILTER_1_FILTER_1_TYPE;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_TYPE");
                }
            }
        }

        /// <summary>
        /// Number: 2
        /// Size: 10
        /// PropertyId: 550
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string TIMP017SpeakerFILTER_1_FILTER_1_FCY
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY;
            }
            set
            {
                string newTIMP017SpeakerFILTER_1_FILTER_1_FCY = value;
                // Null, or a string longer than 10 characters, fails the check and is dropped
                // silently: the old value stays and no event fires. The 10-character cap equals
                // FCY_MaxParameterSize, so the padded payload field never grows past its width.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_FCY(newTIMP017SpeakerFILTER_1_FILTER_1_FCY))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY = newTIMP017SpeakerFILTER_1_FILTER_1_FCY;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_FCY");
                }
            }
        }

        /// <summary>
        /// Number: 3
        /// Size: 7
        /// PropertyId: 551
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string TIMP017SpeakerFILTER_1_FILTER_1_GAIN
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN;
            }
            set
            {
                string newTIMP017SpeakerFILTER_1_FILTER_1_GAIN = value;
                // Same rule as FCY with a 7-character cap, which equals the GAIN payload width;
                // rejected values leave the old one in place.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_GAIN(newTIMP017SpeakerFILTER_1_FILTER_1_GAIN))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN = newTIMP017SpeakerFILTER_1_FILTER_1_GAIN;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_GAIN");
                }
            }
        }

        /// <summary>
        /// Number: 4
        /// Size: 7
        /// PropertyId: 552
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string TIMP017SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE;
            }
            set
            {
                string newTIMP017SpeakerFILTER_1_FILTER_1_SLOPE = value;
                // A 7-character cap, equal to the SLOPE payload width; null or longer strings are
                // ignored without an event.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_SLOPE(newTIMP017SpeakerFILTER_1_FILTER_1_SLOPE))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = newTIMP017SpeakerFILTER_1_FILTER_1_SLOPE;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_SLOPE");
                }
            }
        }

        /// <summary>
        /// Number: 5
        /// Size: 3
        /// PropertyId: 553
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string TIMP017SpeakerFILTER_1_FILTER_1_SFT
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT;
            }
            set
            {
                string newTIMP017SpeakerFILTER_1_FILTER_1_SFT = value;
                // A 3-character cap, equal to the SFT payload width: "123" is stored, "1234" is
                // dropped.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_SFT(newTIMP017SpeakerFILTER_1_FILTER_1_SFT))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT = newTIMP017SpeakerFILTER_1_FILTER_1_SFT;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_SFT");
                }
            }
        }

        /// <summary>
        /// Number: 6
        /// Size: 7
        /// PropertyId: 554
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string TIMP017SpeakerFILTER_1_FILTER_1_BW
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW;
            }
            set
            {
                string newTIMP017SpeakerFILTER_1_FILTER_1_BW = value;
                // A 7-character cap, equal to the BW payload width; null or longer strings are
                // ignored without an event.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_BW(newTIMP017SpeakerFILTER_1_FILTER_1_BW))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW = newTIMP017SpeakerFILTER_1_FILTER_1_BW;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_BW");
                }
            }
        }

        /// <summary>
        /// Number: 7
        /// Size: 6
        /// PropertyId: 555
        /// Minimum value = 0
        /// Maximum value = 2
        /// DefaultValue = 0
        /// </summary>
        public byte TIMP017SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE;
            }
            set
            {
                byte newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE = value;
                // Clamped to 2 rather than rejected: assigning 5 stores 2 and raises
                // PropertyChanged.
                if (newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE > (byte)2)
                {
                    newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE = (byte)2;
                }
                if (newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE < (byte)0)
                {
                    newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE = (byte)0;
                }
                // The value is within 0–2 after clamping, so this check passes and every
                // assignment is stored.
                if (IsValidTIMP017SpeakerFILTER_1_FILTER_1_ENABLE(newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE))
                {
                    _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = newTIMP017SpeakerFILTER_1_FILTER_1_ENABLE;
                    OnPropertyChanged("TIMP017SpeakerFILTER_1_FILTER_1_ENABLE");
                }
            }
        }

        /// <summary>
        /// Number: 
        /// Size: 0
        /// PropertyId: 3413
        /// Minimum value = 0
        /// Maximum value = 4294967040
        /// DefaultValue = 0
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.ID;
            }
            set
            {
                uint newID = value;
                // Values above 4294967040 are clamped to it: assigning uint.MaxValue (4294967295)
                // stores 4294967040.
                if (newID > (uint)4294967040U)
                {
                    newID = (uint)4294967040U;
                }
                if (newID < (uint)0U)
                {
                    newID = (uint)0U;
                }
                if (IsValidID(newID))
                {
                    _TIMP017SpeakerFILTER_1.ID = newID;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Number: 
        /// Size: 0
        /// PropertyId: 65538
        /// ReadOnly: False
        /// WriteOnly: False
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017SpeakerFILTER_1.RmrLabel;
            }
            set
            {
                string newRmrLabel = value;
                // Null or a string over 255 characters is ignored; the empty string is accepted.
                if (IsValidRmrLabel(newRmrLabel))
                {
                    _TIMP017SpeakerFILTER_1.RmrLabel = newRmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region Static parameter accessors
        /// <summary>
        /// ParameterNumber values match the case labels in GetEPAMacroString and the parameter
        /// numbers written by GetEPAConfigString. MaxParameterSize values are the field widths used
        /// to encode, decode and measure the payload.
        /// </summary>
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return 1U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return 3U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_TYPE_PropertyID { get { return 549U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber { get { return 2U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return 10U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_FCY_PropertyID { get { return 550U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return 3U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return 7U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_GAIN_PropertyID { get { return 551U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return 4U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return 7U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_PropertyID { get { return 552U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber { get { return 5U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return 3U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_SFT_PropertyID { get { return 553U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_BW_ParameterNumber { get { return 6U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize { get { return 7U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_BW_PropertyID { get { return 554U; } }

        public static uint TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return 7U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return 6U; } }
        public static uint TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_PropertyID { get { return 555U; } }

        /// <summary>
        /// ID and RmrLabel have parameter number and size 0, so they add nothing to
        /// GetEPAPayloadLength and have no macro case.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0U; } }
        public static uint ID_MaxParameterSize { get { return 0U; } }
        public static uint ID_PropertyID { get { return 3413U; } }

        public static uint RmrLabel_ParameterNumber { get { return 0U; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0U; } }
        public static uint RmrLabel_PropertyID { get { return 65538U; } }

        #endregion
        #endregion


        #region Public methods
        /// <summary>
        /// Goes through the setters, so a reset raises PropertyChanged for all nine properties when
        /// a handler is attached. Zero and the empty string pass every check, so all nine defaults
        /// are stored.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017SpeakerFILTER_1_FILTER_1_TYPE = 0;
            TIMP017SpeakerFILTER_1_FILTER_1_FCY = "";
            TIMP017SpeakerFILTER_1_FILTER_1_GAIN = "";
            TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = "";
            TIMP017SpeakerFILTER_1_FILTER_1_SFT = "";
            TIMP017SpeakerFILTER_1_FILTER_1_BW = "";
            TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through this instance's setters, raising PropertyChanged here for
        /// each one. The source's values already passed the same checks, so none is dropped or
        /// clamped, and this instance ends up Equal to the source. The source is only read.
        /// </summary>
        public void SetValues (CTIMP017SpeakerFILTER_1 timp017speakerfilter_1)
        {
            TIMP017SpeakerFILTER_1_FILTER_1_TYPE = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE;
            TIMP017SpeakerFILTER_1_FILTER_1_FCY = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY;
            TIMP017SpeakerFILTER_1_FILTER_1_GAIN = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN;
            TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE;
            TIMP017SpeakerFILTER_1_FILTER_1_SFT = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT;
            TIMP017SpeakerFILTER_1_FILTER_1_BW = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_BW;
            TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = timp017speakerfilter_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE;
            ID = timp017speakerfilter_1.ID;
            RmrLabel = timp017speakerfilter_1.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // A null argument or another type fails the is test and gives false. Strings compare
            // by value with ordinal ==, and a derived instance passes the is test too.
            if (other is CTIMP017SpeakerFILTER_1 && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW && _TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE && _TIMP017SpeakerFILTER_1.ID == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.ID && _TIMP017SpeakerFILTER_1.RmrLabel == ((CTIMP017SpeakerFILTER_1)other)._TIMP017SpeakerFILTER_1.RmrLabel)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Hashes only ID, which Equals also compares, so equal objects always hash alike;
            // objects that differ only in other fields share a hash. Changing ID while the object
            // is a key in a hashed collection changes its hash.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Re-runs each field's check on the stored value and stops at the first failure.
            // Values reach the struct only as the constructor's empty strings or through setters
            // applying these same checks, so this returns true for instances of this class.
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_TYPE(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_TYPE))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_FCY(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_FCY))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_GAIN(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_GAIN))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_SLOPE(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SLOPE))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_SFT(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_SFT))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_BW(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_BW))
            {
                return false;
            }
            if (!IsValidTIMP017SpeakerFILTER_1_FILTER_1_ENABLE(_TIMP017SpeakerFILTER_1.TIMP017SpeakerFILTER_1_FILTER_1_ENABLE))
            {
                return false;
            }
            if (!IsValidID(_TIMP017SpeakerFILTER_1.ID))
            {
                return false;
            }
            if (!IsValidRmrLabel(_TIMP017SpeakerFILTER_1.RmrLabel))
            {
                return false;
            }
            return true;
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the line prefix from the literal 2 and the current ID, so ID 5 gives "2,5,",
            // then delegates to the overload below.
            string configBeginning = String.Format("{0},{1},", 2, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends seven CRLF-terminated lines in parameter order. Each line has the prefix,
            // the literal 2, the parameter number and the value. With prefix "2,5," and TYPE 3 the
            // first line is "2,5,2,1,3", and an empty FCY gives "2,5,2,2," with nothing after the
            // last comma. Earlier text in configString is kept.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 1, TIMP017SpeakerFILTER_1_FILTER_1_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 2, TIMP017SpeakerFILTER_1_FILTER_1_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 3, TIMP017SpeakerFILTER_1_FILTER_1_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 4, TIMP017SpeakerFILTER_1_FILTER_1_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 5, TIMP017SpeakerFILTER_1_FILTER_1_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 6, TIMP017SpeakerFILTER_1_FILTER_1_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 2, 7, TIMP017SpeakerFILTER_1_FILTER_1_ENABLE);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces configString rather than appending to it and has no trailing comma: ID 5
            // gives "2,5".
            configString = string.Format("{0},{1}", 2, ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a subBlockNumber other than 2, or a parameterNumber outside 1–7,
            // leaves macrostring empty.
            macrostring = string.Empty;
            string parameterBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 2)
            {
                // Otherwise the result is the prefix, a comma and the current value: prefix "M",
                // sub-block 2, parameter 3 and GAIN "-3" give "M,-3". The cases follow the static
                // ParameterNumber values.
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_FCY);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_SFT);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_BW);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017SpeakerFILTER_1_FILTER_1_ENABLE);
                        break;
                    default:
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds the widths 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43 and writes it as the decimal
            // text "43". The result does not depend on the current values.
            uint payloadLengthNum = TIMP017SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize + TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadLengthNum);
        }
        /// <summary>
        /// Appends to payload rather than replacing it. Number fields go through
        /// C1Packet.ConvertNumberToString with their width, and string fields are padded with '\0'
        /// to theirs.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The third argument is the number of decimal digits in the value, e.g. 1 for TYPE 7
            // and 2 for TYPE 11.
            payload += C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_1_FILTER_1_TYPE, TIMP017SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017SpeakerFILTER_1_FILTER_1_TYPE.ToString().Length);
            // Setters cap each string at its width, so PadRight always produces exactly that
            // width. An empty FCY becomes ten '\0' characters, and the five string fields take 10
            // + 7 + 7 + 3 + 7 = 34 characters in all.
            payload += TIMP017SpeakerFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
            payload += TIMP017SpeakerFILTER_1_FILTER_1_BW.PadRight((int)TIMP017SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP017SpeakerFILTER_1_FILTER_1_ENABLE, TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017SpeakerFILTER_1_FILTER_1_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Reads the fields in the same order and at the same widths that GetEPACommandPayload
        /// writes them, starting at index 0; ID and RmrLabel are left as they are. Each value
        /// passes through its setter, so in-range numbers are clamped and every stored field raises
        /// PropertyChanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            // The string reads below start wherever this call leaves index, so their offsets
            // depend on it moving index past the TYPE field. Convert.ToByte throws
            // OverflowException for a number outside 0–255; 12 to 255 are then clamped to 11 by
            // the setter.
            TIMP017SpeakerFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload ends before this field
            // does. Trim('\0') strips padding from both ends, so "1000" followed by six '\0' reads
            // back as "1000". A value that itself starts or ends with '\0' does not come back
            // unchanged.
            TIMP017SpeakerFILTER_1_FILTER_1_FCY = payload.Substring(index, (int)TIMP017SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0');
            index += (int)TIMP017SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize;

            TIMP017SpeakerFILTER_1_FILTER_1_GAIN = payload.Substring(index, (int)TIMP017SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0');
            index += (int)TIMP017SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize;

            TIMP017SpeakerFILTER_1_FILTER_1_SLOPE = payload.Substring(index, (int)TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0');
            index += (int)TIMP017SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize;

            TIMP017SpeakerFILTER_1_FILTER_1_SFT = payload.Substring(index, (int)TIMP017SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0');
            index += (int)TIMP017SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize;

            TIMP017SpeakerFILTER_1_FILTER_1_BW = payload.Substring(index, (int)TIMP017SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0');
            index += (int)TIMP017SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize;

            // The last field starts right after BW. A decoded 9 is clamped to 2 by the setter, and
            // any characters after this field are ignored.
            TIMP017SpeakerFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
        }
        #endregion


        #region Protected methods

        /// <summary>
        /// Accepts 0 through 11. Used both by the setter after clamping and by IsValid on the
        /// stored value.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_TYPE(byte timp017speakerfilter_1_filter_1_type)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_type < 0 || timp017speakerfilter_1_filter_1_type > 11)
            {
                ret = false;
            }
            else if (timp017speakerfilter_1_filter_1_type % 1 != 0 && timp017speakerfilter_1_filter_1_type != 11)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Rejecting null here is what makes the string setters ignore null; the empty string
        /// passes. The limit of 10 matches FCY_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_FCY(string timp017speakerfilter_1_filter_1_fcy)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_fcy == null || timp017speakerfilter_1_filter_1_fcy.Length < 0 || timp017speakerfilter_1_filter_1_fcy.Length > 10)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts non-null strings of up to 7 characters, the GAIN payload width.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_GAIN(string timp017speakerfilter_1_filter_1_gain)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_gain == null || timp017speakerfilter_1_filter_1_gain.Length < 0 || timp017speakerfilter_1_filter_1_gain.Length > 7)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts non-null strings of up to 7 characters, the SLOPE payload width.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_SLOPE(string timp017speakerfilter_1_filter_1_slope)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_slope == null || timp017speakerfilter_1_filter_1_slope.Length < 0 || timp017speakerfilter_1_filter_1_slope.Length > 7)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts non-null strings of up to 3 characters, the SFT payload width.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_SFT(string timp017speakerfilter_1_filter_1_sft)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_sft == null || timp017speakerfilter_1_filter_1_sft.Length < 0 || timp017speakerfilter_1_filter_1_sft.Length > 3)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts non-null strings of up to 7 characters, the BW payload width.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_BW(string timp017speakerfilter_1_filter_1_bw)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_bw == null || timp017speakerfilter_1_filter_1_bw.Length < 0 || timp017speakerfilter_1_filter_1_bw.Length > 7)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts 0 through 2, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP017SpeakerFILTER_1_FILTER_1_ENABLE(byte timp017speakerfilter_1_filter_1_enable)
        {
            bool ret = true;
            if (timp017speakerfilter_1_filter_1_enable < 0 || timp017speakerfilter_1_filter_1_enable > 2)
            {
                ret = false;
            }
            else if (timp017speakerfilter_1_filter_1_enable % 1 != 0 && timp017speakerfilter_1_filter_1_enable != 2)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts values up to 4294967040, the same cap the ID setter clamps to, so a stored ID
        /// always passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool ret = true;
            if (id < 0 || id > 4294967040U)
            {
                ret = false;
            }
            else if (id % 1 != 0 && id != 4294967040U)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Accepts non-null labels of up to 255 characters. No payload width applies because the
        /// label is never encoded.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool ret = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region OnPropertyChanged
        /// <summary>
        /// Declared virtual, so a derived class may supply its own add and remove.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each setter after it stores the value, so a handler that reads the property
        /// sees the new value. Nothing is raised when no handler is attached or _SendNotification
        /// is false.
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
    #endregion
}
