/*
 * Holds seven setting values (a byte type code, five short strings and a byte enable code) plus an
 * ID and a label, and converts them to and from comma-separated config lines, macro strings and a
 * fixed-width payload string. Every value lives in one private struct, and each public setter
 * clamps or checks its value with the matching IsValid method before storing it and raising
 * PropertyChanged, so rejected text is silently dropped. The static ParameterNumber and
 * MaxParameterSize getters tie the formats together: parameter numbers label the config and macro
 * output, while the sizes set the payload padding, the offsets SetEPACommandPayload reads back and
 * the total GetEPAPayloadLength reports. SetDefaultValues and SetValues both assign through the
 * setters, so resets and copies get the same checks and notifications as any other assignment.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views see each accepted assignment; the event
    /// carries the property's own name, and a rejected assignment raises nothing.
    /// </summary>
    public class CTIMP014Output_LineFILTER_3: INotifyPropertyChanged
    {
        #region Fields

        #region Structs

        /// <summary>
        /// Holds every stored value of the object in one place; the getters, Equals and IsValid
        /// read these fields directly, and only the setters and the constructor write them.
        /// Sequential layout with Pack = 1 fixes field order and removes padding for interop
        /// marshaling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014Output_LineFILTER_3
        {
            /// <summary>
            /// Byte-sized codes; the setters keep TYPE within 0 to 11 and ENABLE within 0 to 2.
            /// </summary>
            public byte TIMP014Output_LineFILTER_3_FILTER_3_TYPE;
            /// <summary>
            /// The five text fields start as String.Empty in the constructor and can never become
            /// null afterwards, because the setters reject null; their length caps are 10, 7, 7, 3
            /// and 7 characters in declaration order.
            /// </summary>
            public string TIMP014Output_LineFILTER_3_FILTER_3_FCY;
            public string TIMP014Output_LineFILTER_3_FILTER_3_GAIN;
            public string TIMP014Output_LineFILTER_3_FILTER_3_SLOPE;
            public string TIMP014Output_LineFILTER_3_FILTER_3_SFT;
            public string TIMP014Output_LineFILTER_3_FILTER_3_BW;
            public byte TIMP014Output_LineFILTER_3_FILTER_3_ENABLE;

            /// <summary>
            /// ID and RmrLabel take part in Equals, but the config, macro and payload methods never
            /// write them as values; ID appears only as part of the line prefix in the config
            /// strings.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        }

        #endregion

        /// <summary>
        /// The one backing instance for all properties; because it is a struct field, the setters
        /// write into it in place rather than into a copy.
        /// </summary>
        private STIMP014Output_LineFILTER_3 _TIMP014Output_LineFILTER_3;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gate read by OnPropertyChanged; while it is false, setters still store values but raise
        /// no PropertyChanged.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region CTIMP014Output_LineFILTER_3 Constructors, Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CTIMP014Output_LineFILTER_3"></see> class.
        /// </summary>
            
        public CTIMP014Output_LineFILTER_3()
        {
            // Strings are set to String.Empty directly on the struct first, so no field is null
            // even before SetDefaultValues runs or if a derived override of it skips a field.
            _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY = String.Empty;
            _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN = String.Empty;
            _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE = String.Empty;
            _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT = String.Empty;
            _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW = String.Empty;
            _TIMP014Output_LineFILTER_3.RmrLabel = String.Empty;
                
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // class's own constructor body; it assigns through the setters, but no outside
            // subscriber can have attached to PropertyChanged yet.
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CTIMP014Output_LineFILTER_3"></see> class.
        /// </summary>
        /// <param name="timp014output_linefilter_3">
        /// CTIMP014Output_LineFILTER_3 Object.
        /// </param>
            
        public CTIMP014Output_LineFILTER_3(CTIMP014Output_LineFILTER_3 timp014output_linefilter_3)
            : this()
        {
            // Copies through SetValues after this() has set defaults, so each copied value passes
            // the same clamping and checks as a direct assignment; a null argument makes SetValues
            // throw NullReferenceException.
            SetValues(timp014output_linefilter_3);
        }

        /// <summary>
        /// Destructor.
        /// </summary>

        ~CTIMP014Output_LineFILTER_3()
        {
        }

        #endregion
        #region CTIMP014Output_LineFILTER_3 Properties

        /// <summary>
        /// Gets or sets the filter type (0 - 11).
        /// </summary>
            
        public byte TIMP014Output_LineFILTER_3_FILTER_3_TYPE
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_TYPE
            [DebuggerStepThrough]
            set
            {
                // Clamps before validating: assigning 20 stores 11, so out-of-range numbers are
                // pinned to the upper end rather than rejected.
                var timp014output_linefilter_3 = value;
                if (timp014output_linefilter_3 > 11)
                {
                    timp014output_linefilter_3 = 11;
                }
                if (timp014output_linefilter_3 < 0)
                {
                    timp014output_linefilter_3 = 0;
                }
                // After the clamp the value lies in 0 to 11, which the type check accepts, so the
                // store and the notification follow for every byte assigned.
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_TYPE(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_TYPE");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the frequency value (up to 10 characters).
        /// </summary>
            
        public string TIMP014Output_LineFILTER_3_FILTER_3_FCY
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_FCY
            [DebuggerStepThrough]
            set
            {
                // Text is not clamped or trimmed: null or anything longer than 10 characters fails
                // the check and is dropped, leaving the previous text in place with no event;
                // assigning "12345678901" keeps whatever FCY held before.
                var timp014output_linefilter_3 = value;
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_FCY(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_FCY");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the gain value (up to 7 characters).
        /// </summary>
            
        public string TIMP014Output_LineFILTER_3_FILTER_3_GAIN
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_GAIN
            [DebuggerStepThrough]
            set
            {
                // Same reject-and-keep rule as FCY with a cap of 7 characters; the empty string is
                // accepted.
                var timp014output_linefilter_3 = value;
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_GAIN(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_GAIN");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the slope value (up to 7 characters).
        /// </summary>
            
        public string TIMP014Output_LineFILTER_3_FILTER_3_SLOPE
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_SLOPE
            [DebuggerStepThrough]
            set
            {
                // Same rule with a cap of 7 characters, so "1234567" is stored and "12345678" is
                // ignored.
                var timp014output_linefilter_3 = value;
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_SLOPE(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_SLOPE");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the SFT value (up to 3 characters).
        /// </summary>
            
        public string TIMP014Output_LineFILTER_3_FILTER_3_SFT
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_SFT
            [DebuggerStepThrough]
            set
            {
                // The shortest cap in the object: at most 3 characters, matching the 3-character
                // slot SetEPACommandPayload reads for this field.
                var timp014output_linefilter_3 = value;
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_SFT(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_SFT");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the bandwidth value (up to 7 characters).
        /// </summary>
            
        public string TIMP014Output_LineFILTER_3_FILTER_3_BW
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_BW
            [DebuggerStepThrough]
            set
            {
                // Capped at 7 characters, which is also the width this field occupies in
                // GetEPACommandPayload output.
                var timp014output_linefilter_3 = value;
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_BW(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_BW");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the enable state of the filter stage (0 - 2).
        /// </summary>
            
        public byte TIMP014Output_LineFILTER_3_FILTER_3_ENABLE
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE;
            }
            #region TIMP014Output_LineFILTER_3_FILTER_3_ENABLE
            [DebuggerStepThrough]
            set
            {
                // Clamps like TYPE but to 0 to 2, so assigning 5 stores 2 and raises the ENABLE
                // notification.
                var timp014output_linefilter_3 = value;
                if (timp014output_linefilter_3 > 2)
                {
                    timp014output_linefilter_3 = 2;
                }
                if (timp014output_linefilter_3 < 0)
                {
                    timp014output_linefilter_3 = 0;
                }
                if (IsValidTIMP014Output_LineFILTER_3_FILTER_3_ENABLE(timp014output_linefilter_3))
                {
                    _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE = timp014output_linefilter_3;
                    OnPropertyChanged("TIMP014Output_LineFILTER_3_FILTER_3_ENABLE");
                }
            }
            #endregion
        }
        /// <summary>
        /// Gets or sets the ID property value.
        /// </summary>
        /// <value>
        /// The ID property value.
        /// </value>
            
        public uint ID
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.ID;
            }
            #region ID
            [DebuggerStepThrough]
            set
            {
                // Clamps to 4294967040, so uint.MaxValue (4294967295) is stored as 4294967040;
                // every clamped value then passes IsValidID.
                var id = value;
                if (id > 4294967040u)
                {
                    id = 4294967040u;
                }
                if (id < 0u)
                {
                    id = 0u;
                }
                if (IsValidID(id))
                {
                    _TIMP014Output_LineFILTER_3.ID = id;
                    OnPropertyChanged("ID");
                }
            }
            #endregion
        }
        /// <summary>
        /// Gets or sets the RmrLabel property value.
        /// </summary>
        /// <value>
        /// The RmrLabel property value.
        /// </value>
            
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "rmrlabel")]
        public string RmrLabel
        {
            [DebuggerStepThrough]
            get
            {
                return _TIMP014Output_LineFILTER_3.RmrLabel;
            }
            #region RmrLabel
            [DebuggerStepThrough]
            set
            {
                var rmrlabel = value;
                // Labels are not truncated: null or anything over 255 characters is ignored and
                // the old label stays.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014Output_LineFILTER_3.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
            #endregion
        }

        #endregion
        #region CTIMP014Output_LineFILTER_3 Parameters

        /// <summary>
        /// The ParameterNumber getters give the seven values fixed slot numbers 1 to 7 in
        /// declaration order; GetEPAConfigString writes them after the sub-block number and
        /// GetEPAMacroString matches its parameterNumber argument against them, so changing one
        /// changes both formats.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// The MaxParameterSize getters set each field's width in the command payload and are
        /// summed by GetEPAPayloadLength; the string sizes 10, 7, 7, 3 and 7 equal the literal
        /// widths in SetEPACommandPayload and the caps in the IsValid methods, and all three have
        /// to change together.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 3;
            }
        }
        /// <summary>
        /// The PropertyID getters give the seven values the consecutive numbers 385 to 391 in
        /// declaration order.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_TYPE_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 385;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 2;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 10;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_FCY_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 386;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 7;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_GAIN_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 387;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 4;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 7;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 388;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 5;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 3;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_SFT_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 389;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_BW_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 6;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 7;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_BW_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 390;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 7;
            }
        }
        /// <summary>
        /// Six positions are reserved for the enable code in the payload; this width is also part
        /// of the 43-character total from GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 6;
            }
        }
        public static uint TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 391;
            }
        }
        /// <summary>
        /// ID has parameter number 0, which no branch in GetEPAMacroString matches, and size 0, so
        /// it adds nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 0;
            }
        }
        public static uint ID_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 0;
            }
        }
        public static uint ID_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 3413;
            }
        }

        /// <summary>
        /// RmrLabel also has number and size 0, so it is absent from every generated config, macro
        /// and payload string.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            [DebuggerStepThrough]
            get
            {
                return 0;
            }
        }
        public static uint RmrLabel_MaxParameterSize
        {
            [DebuggerStepThrough]
            get
            {
                return 0;
            }
        }
        public static uint RmrLabel_PropertyID
        {
            [DebuggerStepThrough]
            get
            {
                return 0x00010002;
            }
        }

        #endregion

        #region CTIMP014Output_LineFILTER_3 Initializers

        /// <summary>
        /// Sets the C object properties to their default values.
        /// </summary>
            
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so a reset raises PropertyChanged for all nine
            // properties in this order, even when a value already equals its default, provided
            // _SendNotification is true; every default is in range, so all nine assignments are
            // accepted.
            this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE = 0;
            this.TIMP014Output_LineFILTER_3_FILTER_3_FCY = "";
            this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN = "";
            this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE = "";
            this.TIMP014Output_LineFILTER_3_FILTER_3_SFT = "";
            this.TIMP014Output_LineFILTER_3_FILTER_3_BW = "";
            this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Sets the C object properties using values from a CTIMP014Output_LineFILTER_3 object.
        /// </summary>
            
        public void SetValues(CTIMP014Output_LineFILTER_3 timp014output_linefilter_3)
        {
            // Reads the source through its getters and writes through this object's setters one
            // property at a time, so a subscriber reacting to an early event sees a partly copied
            // object until the last line runs.
            this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE;
            this.TIMP014Output_LineFILTER_3_FILTER_3_FCY = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY;
            this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN;
            this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE;
            this.TIMP014Output_LineFILTER_3_FILTER_3_SFT = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT;
            this.TIMP014Output_LineFILTER_3_FILTER_3_BW = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_BW;
            this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE = timp014output_linefilter_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE;
            this.ID = timp014output_linefilter_3.ID;
            this.RmrLabel = timp014output_linefilter_3.RmrLabel;
        }
        #endregion

        #region CTIMP014Output_LineFILTER_3 Validation

        /// <summary>
        /// Provides Equality comparison.
        /// </summary>
            
        public override bool Equals(object other)
        {
            // Equality is by value over all nine struct fields; the as cast makes null or an
            // object that is not a CTIMP014Output_LineFILTER_3 return false, and string fields
            // compare by content with ==.
            CTIMP014Output_LineFILTER_3 otherObject = other as CTIMP014Output_LineFILTER_3;
            return otherObject != null
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW
                && _TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE == otherObject._TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE
                && _TIMP014Output_LineFILTER_3.ID == otherObject._TIMP014Output_LineFILTER_3.ID
                && _TIMP014Output_LineFILTER_3.RmrLabel == otherObject._TIMP014Output_LineFILTER_3.RmrLabel;
        }

        /// <summary>
        /// Provides an Object hash code.
        /// </summary>
            
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override int GetHashCode()
        {
            // Hashes only the ID: equal objects share an ID and therefore a hash code, while
            // objects differing only in other fields collide. Since ID is settable, changing it on
            // an object held in a hash-based collection changes its hash code there.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Provides property array validation.
        /// </summary>
            
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
        public virtual bool IsValid()
        {
            // Runs each field check on the stored struct values and stops at the first failure;
            // because the setters store only values that pass these same checks and the
            // constructor seeds empty strings, any state reached through the setters satisfies it.
            return this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_TYPE(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_TYPE)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_FCY(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_FCY)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_GAIN(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_GAIN)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_SLOPE(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_SFT(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_SFT)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_BW(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_BW)
                && this.IsValidTIMP014Output_LineFILTER_3_FILTER_3_ENABLE(_TIMP014Output_LineFILTER_3.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE)
                && this.IsValidID(_TIMP014Output_LineFILTER_3.ID)
                && this.IsValidRmrLabel(_TIMP014Output_LineFILTER_3.RmrLabel);
        }

        #endregion

        #region CTIMP014Output_LineFILTER_3 TasksMethods

        /// <summary>
        /// Generates Protected Command Set string.
        /// </summary>
        /// <param name="configString">Protected command set string.</param>
            
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the shared prefix "4,<ID>,"; with ID 12 it is "4,12,".
            string configBeginning = string.Format("{0},{1},", 4, this.ID);
            // Delegates to the two-argument overload, which a caller needing a different prefix
            // can call directly while getting the same seven-line body.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Generates Protected Command Set string with given beginning.
        /// </summary>
        /// <param name="configBeginning">Protected command set configuration beginning</param>
        /// <param name="configString">Protected command set string</param>
            
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {

            // Appends rather than replaces, so configString must be empty or hold earlier lines
            // the caller wants to keep. Each line is the prefix, sub-block number 4, the parameter
            // number and the value, ended by CR LF; with ID 12 and TYPE 3 the first line is
            // "4,12,4,1,3".
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE);
            // String values are written as stored, without padding; an empty FCY yields
            // "4,12,4,2," followed by CR LF.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_BW_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_BW);
            // Seven lines come out in parameter-number order 1 to 7; no line carries RmrLabel or
            // ID as a value.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber, this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE);
        }
        
        /// <summary>
        /// Generates Protected Command Set string if instance is group member.
        /// </summary>
        /// <param name="configString">Protected command set string</param>
            
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString instead of appending, and
            // the result has no trailing comma: ID 12 gives "4,12".
            configString = string.Format("{0},{1}", 4, this.ID);
        }

        /// <summary>
        /// Generates Parameter EPA/PSA macro string.
        /// </summary>
        /// <param name="prefix">Macro prefix</param>
        /// <param name="subBlockNumber">Sub-Block ID</param>
        /// <param name="parameterNumber">Parameter ID</param>
        /// <param name="macrostring">Macro string</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, this method is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so a call that matches no parameter returns an empty string rather
            // than the caller's old text.
            macrostring = string.Empty;

            // Only sub-block 4 is handled; any other number leaves the result empty.
            if (subBlockNumber == 4)
            {
                // Parameter numbers 1 to 7 are distinct, so at most one branch sets the result;
                // with prefix "P", parameterNumber 2 and FCY "1000" the result is "P,1000".
                // Numbers outside 1 to 7, including 0, match nothing.
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_FCY);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_SFT);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_BW_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_BW);
                }
                if (parameterNumber == TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE);
                }
            }
        }

        /// <summary>
        /// Computes the expected payload length.
        /// </summary>
        /// <param name="payloadLength">The expected length of the resultant payload</param>
            
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed field widths, 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, independent of the
            // current values.
            uint expectedLength = TIMP014Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize + TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            // Returned as decimal text, so the result is "43" until one of the MaxParameterSize
            // getters changes.
            payloadLength = string.Format("{0}", expectedLength);
        }

        /// <summary>
        /// Retuns C object values in string format.
        /// </summary>
        /// <param name="payload">c object values string</param>
            
        public virtual void GetEPACommandPayload(ref string payload)
        {
                // Appends to payload, so the caller supplies the starting text. The number fields
                // go to C1Packet.ConvertNumberToString with their MaxParameterSize and the digit
                // count of the value, so TYPE 11 passes 11, 3 and 2.
                payload += C1Packet.ConvertNumberToString(this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE, TIMP014Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize, this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE.ToString().Length);
                // The string fields are padded with '\0' to their MaxParameterSize.
                // The field order must match SetEPACommandPayload.
                payload += this.TIMP014Output_LineFILTER_3_FILTER_3_FCY.PadRight((int)TIMP014Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
                // PadRight never shortens, but the setter caps GAIN at 7 characters, so this field
                // is exactly 7 characters wide; "3.5" becomes "3.5" followed by four NUL
                // characters.
                payload += this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP014Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
                payload += this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP014Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
                payload += this.TIMP014Output_LineFILTER_3_FILTER_3_SFT.PadRight((int)TIMP014Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
                payload += this.TIMP014Output_LineFILTER_3_FILTER_3_BW.PadRight((int)TIMP014Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
                // ENABLE goes last with size 6, the same size SetEPACommandPayload passes when
                // reading it back.
                payload += C1Packet.ConvertNumberToString(this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE, TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize, this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Sets C object values using values from a string.
        /// </summary>
        /// <param name="payload">c object values string</param>
            
        public virtual void SetEPACommandPayload(string payload)
        {
            // ptr is the read cursor: it is passed by ref to C1Packet.ConvertStringToNumber for
            // the two number fields and advanced by hand after each fixed-width string slot.
            int ptr = 0;
                // Convert.ToByte throws if the parsed number does not fit a byte; a value that
                // fits but exceeds 11 is then clamped to 11 by the setter.
                this.TIMP014Output_LineFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref ptr, TIMP014Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize));
                // Reads a 10-character slot starting at the current ptr and strips NUL characters
                // from both ends, so an all-NUL slot becomes the empty string while spaces are
                // kept; Substring throws ArgumentOutOfRangeException if the payload is too short.
                this.TIMP014Output_LineFILTER_3_FILTER_3_FCY = payload.Substring(ptr, 10).Trim(new char[]{'\0'});
                ptr += 10;
                // The literal widths 10, 7, 7, 3 and 7 mirror the MaxParameterSize values;
                // changing one without the other shifts every later field.
                this.TIMP014Output_LineFILTER_3_FILTER_3_GAIN = payload.Substring(ptr, 7).Trim(new char[]{'\0'});
                ptr += 7;
                this.TIMP014Output_LineFILTER_3_FILTER_3_SLOPE = payload.Substring(ptr, 7).Trim(new char[]{'\0'});
                ptr += 7;
                this.TIMP014Output_LineFILTER_3_FILTER_3_SFT = payload.Substring(ptr, 3).Trim(new char[]{'\0'});
                ptr += 3;
                this.TIMP014Output_LineFILTER_3_FILTER_3_BW = payload.Substring(ptr, 7).Trim(new char[]{'\0'});
                ptr += 7;
                // Each slot is no wider than its setter's cap, so every parsed text field is
                // accepted and raises PropertyChanged; an enable value above 2 that fits a byte is
                // clamped to 2.
                this.TIMP014Output_LineFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref ptr, TIMP014Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }

        #endregion

        #region CTIMP014Output_LineFILTER_3 ValidationMethods

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_TYPE.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_type">Property value</param>
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_TYPE(byte timp014output_linefilter_3_filter_3_type)
        {
            bool valid = true;
            // Accepts 0 to 11 inclusive; the setter's clamp means any assigned byte reaches this
            // check already in range.
            if (timp014output_linefilter_3_filter_3_type < 0 || timp014output_linefilter_3_filter_3_type > 11)
            {
                valid = false;
            }
            else if (timp014output_linefilter_3_filter_3_type % 1 != 0 && timp014output_linefilter_3_filter_3_type != 11)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_FCY.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_fcy">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_FCY(string timp014output_linefilter_3_filter_3_fcy)
        {
            bool valid = true;
            // Null and anything longer than 10 characters fail; the empty string passes.
            if (timp014output_linefilter_3_filter_3_fcy == null || timp014output_linefilter_3_filter_3_fcy.Length < 0 || timp014output_linefilter_3_filter_3_fcy.Length > 10)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_GAIN.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_gain">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_GAIN(string timp014output_linefilter_3_filter_3_gain)
        {
            bool valid = true;
            if (timp014output_linefilter_3_filter_3_gain == null || timp014output_linefilter_3_filter_3_gain.Length < 0 || timp014output_linefilter_3_filter_3_gain.Length > 7)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_SLOPE.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_slope">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_SLOPE(string timp014output_linefilter_3_filter_3_slope)
        {
            bool valid = true;
            if (timp014output_linefilter_3_filter_3_slope == null || timp014output_linefilter_3_filter_3_slope.Length < 0 || timp014output_linefilter_3_filter_3_slope.Length > 7)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_SFT.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_sft">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_SFT(string timp014output_linefilter_3_filter_3_sft)
        {
            bool valid = true;
            // Null and strings over 3 characters fail, so "abc" passes and "abcd" does not.
            if (timp014output_linefilter_3_filter_3_sft == null || timp014output_linefilter_3_filter_3_sft.Length < 0 || timp014output_linefilter_3_filter_3_sft.Length > 3)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_BW.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_bw">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_BW(string timp014output_linefilter_3_filter_3_bw)
        {
            bool valid = true;
            if (timp014output_linefilter_3_filter_3_bw == null || timp014output_linefilter_3_filter_3_bw.Length < 0 || timp014output_linefilter_3_filter_3_bw.Length > 7)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property TIMP014Output_LineFILTER_3_FILTER_3_ENABLE.
        /// </summary>
        /// <param name="timp014output_linefilter_3_filter_3_enable">Property value</param>
            
        protected bool IsValidTIMP014Output_LineFILTER_3_FILTER_3_ENABLE(byte timp014output_linefilter_3_filter_3_enable)
        {
            bool valid = true;
            // Accepts 0, 1 and 2.
            if (timp014output_linefilter_3_filter_3_enable < 0 || timp014output_linefilter_3_filter_3_enable > 2)
            {
                valid = false;
            }
            else if (timp014output_linefilter_3_filter_3_enable % 1 != 0 && timp014output_linefilter_3_filter_3_enable != 2)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Checks the validity of property ID.
        /// </summary>
        /// <param name="id">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            // Accepts 0 through 4294967040; the ID setter clamps larger values down before calling
            // this.
            if (id < 0 || id > 4294967040u)
            {
                valid = false;
            }
            else if (id % 1 != 0 && id != 4294967040u)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Checks the validity of property RmrLabel.
        /// </summary>
        /// <param name="rmrlabel">Property value</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Yes, the CTIMP014Output_LineFILTER_3 object is complex. It does not seem reasonable to require refactoring to manage the complexity.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "rmrlabel")]
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            // Null and labels longer than 255 characters fail; the empty string passes.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }

        #endregion


        #region CTIMP014Output_LineFILTER_3 Notify Property Changed (CTIMP014Output_LineFILTER_3_Part)

        /// <summary>
        /// Occurs when a new value is set to any property of the object.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged event for a given property name.
        /// </summary>
        /// <param name="name">Property name</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Skips raising when no handler is attached or when _SendNotification is false; the
            // name passed is a literal string, so it must match the property name exactly for
            // bindings to react.
            if (PropertyChanged != null && this._SendNotification)
            {
                // Handlers run synchronously inside the setter after the new value is stored, so a
                // handler reading the property sees the new value.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

    }
}
