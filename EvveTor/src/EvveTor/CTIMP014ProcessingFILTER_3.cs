/*
 * Holds one filter's settings (a type code, five text parameters, an enable code, an ID and a
 * label) in a private struct and exposes them as validated properties that raise PropertyChanged.
 * Every setter clamps or checks its value and writes it through to the struct only when it passes,
 * so every other member goes through the same rules. The same values are turned into three text
 * forms: config lines of the form "6,ID,6,n,value", single-parameter macro strings, and a
 * fixed-width command payload. SetEPACommandPayload reads that payload back in the same field
 * order and widths that GetEPACommandPayload and GetEPAPayloadLength use.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace EvveTor
{
    public class CTIMP014ProcessingFILTER_3 : INotifyPropertyChanged
    {
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Checked together with a subscriber in OnPropertyChanged; while false, setters still
        /// store values but raise no event.
        /// </summary>
        private bool _SendNotification = true;
        /// <summary>
        /// The struct's string fields start as null, so they are set to empty here before
        /// SetDefaultValues runs the setters. Subscribers cannot be attached yet, so the defaults
        /// raise no events.
        /// </summary>
        public CTIMP014ProcessingFILTER_3()
        {
            _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY = string.Empty;
            _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN = string.Empty;
            _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = string.Empty;
            _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT = string.Empty;
            _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW = string.Empty;
            _TIMP014ProcessingFILTER_3.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived type runs here before that
            // type's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CTIMP014ProcessingFILTER_3" /> from a 
        /// different instance of <see cref="CTIMP014ProcessingFILTER_3" />
        /// </summary>
        /// <param name="timp014processingfilter_3">instance to be copied</param>
        public CTIMP014ProcessingFILTER_3(CTIMP014ProcessingFILTER_3 timp014processingfilter_3) : this()
        {
            // this() has already applied defaults, so this second pass overwrites them through the
            // setters. A null argument throws NullReferenceException when its first property is
            // read.
            SetValues(timp014processingfilter_3);
        }


        #region Destructors

        ~CTIMP014ProcessingFILTER_3()
        {
        }
        #endregion

        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_TYPE</summary>
        public byte TIMP014ProcessingFILTER_3_FILTER_3_TYPE
        {
            // Out-of-range values are clamped rather than rejected, so 200 is stored as 11. The
            // clamped value always passes the validator below, and the event fires even when the
            // stored value does not change.
            set 
            { 
                byte timp014processingfilter_3_filter_3_type = value;
                if (timp014processingfilter_3_filter_3_type > 11) 
                {
                    timp014processingfilter_3_filter_3_type = 11;
                }
                if (timp014processingfilter_3_filter_3_type < 0) 
                {
                    timp014processingfilter_3_filter_3_type = 0;
                }
                // The value is checked once more before it is stored, using the same rule that
                // IsValid applies to the stored state.
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(timp014processingfilter_3_filter_3_type))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE = timp014processingfilter_3_filter_3_type;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_TYPE");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_FCY</summary>
        public string TIMP014ProcessingFILTER_3_FILTER_3_FCY
        {
            // A value that fails validation is dropped without notice: null or anything longer
            // than 10 characters leaves the old value in place, and no event is raised.
            set 
            { 
                string timp014processingfilter_3_filter_3_fcy = value;
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(timp014processingfilter_3_filter_3_fcy))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY = timp014processingfilter_3_filter_3_fcy;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_FCY");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_GAIN</summary>
        public string TIMP014ProcessingFILTER_3_FILTER_3_GAIN
        {
            // Same pattern as FCY, with a 7-character limit; that limit equals the fixed payload
            // width, so a stored value always fits its NUL-padded slot.
            set 
            { 
                string timp014processingfilter_3_filter_3_gain = value;
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(timp014processingfilter_3_filter_3_gain))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN = timp014processingfilter_3_filter_3_gain;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_GAIN");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_SLOPE</summary>
        public string TIMP014ProcessingFILTER_3_FILTER_3_SLOPE
        {
            set 
            { 
                string timp014processingfilter_3_filter_3_slope = value;
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(timp014processingfilter_3_filter_3_slope))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = timp014processingfilter_3_filter_3_slope;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_SLOPE");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_SFT</summary>
        public string TIMP014ProcessingFILTER_3_FILTER_3_SFT
        {
            // Limit is 3 characters, which matches SFT_MaxParameterSize and the slice width used
            // by SetEPACommandPayload.
            set 
            { 
                string timp014processingfilter_3_filter_3_sft = value;
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(timp014processingfilter_3_filter_3_sft))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT = timp014processingfilter_3_filter_3_sft;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_SFT");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_BW</summary>
        public string TIMP014ProcessingFILTER_3_FILTER_3_BW
        {
            set 
            { 
                string timp014processingfilter_3_filter_3_bw = value;
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(timp014processingfilter_3_filter_3_bw))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW = timp014processingfilter_3_filter_3_bw;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_BW");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW;
            }
        }
        /// <summary>Field TIMP014ProcessingFILTER_3_FILTER_3_ENABLE</summary>
        public byte TIMP014ProcessingFILTER_3_FILTER_3_ENABLE
        {
            // Values above 2 are clamped to 2, so storing 9 gives 2. The value is then validated,
            // stored and announced like TYPE.
            set 
            { 
                byte timp014processingfilter_3_filter_3_enable = value;
                if (timp014processingfilter_3_filter_3_enable > 2) 
                {
                    timp014processingfilter_3_filter_3_enable = 2;
                }
                if (timp014processingfilter_3_filter_3_enable < 0) 
                {
                    timp014processingfilter_3_filter_3_enable = 0;
                }
                if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(timp014processingfilter_3_filter_3_enable))
                {
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = timp014processingfilter_3_filter_3_enable;
                    OnPropertyChanged("TIMP014ProcessingFILTER_3_FILTER_3_ENABLE");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;
            }
        }
        /// <summary>Field ID</summary>
        public uint ID
        {
            set 
            { 
                uint id = value;
                // Values above 4294967040 are clamped to that limit, so uint.MaxValue is stored as
                // 4294967040. ID goes into every config line and is the only input to GetHashCode.
                if (id > 4294967040) 
                {
                    id = 4294967040;
                }
                if (id < 0) 
                {
                    id = 0;
                }
                if (IsValidID(id))
                {
                    _TIMP014ProcessingFILTER_3.ID = id;
                    OnPropertyChanged("ID");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.ID;
            }
        }
        /// <summary>Field RmrLabel</summary>
        public string RmrLabel
        {
            // Accepts any non-null label of up to 255 characters. The label is compared by Equals
            // but does not appear in any config, macro or payload string.
            set 
            { 
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014ProcessingFILTER_3.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
            get
            {
                return _TIMP014ProcessingFILTER_3.RmrLabel;
            }
        }
        /// <summary>
        /// Each wire field has three constants: ParameterNumber matches the second number written
        /// in its config line and its case in GetEPAMacroString; MaxParameterSize is its width in
        /// the payload; PropertyID is returned as given.
        /// </summary>
        public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_TYPE_PropertyID
        {
            get { return 828; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_FCY_PropertyID
        {
            get { return 829; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_GAIN_PropertyID
        {
            get { return 830; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            get { return 831; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_SFT_PropertyID
        {
            get { return 832; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_BW_PropertyID
        {
            get { return 833; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            get { return 834; }
        }

        /// <summary>
        /// ID and RmrLabel have ParameterNumber 0 and MaxParameterSize 0, so neither adds to the
        /// payload length nor takes a slot in the command payload.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }

        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint ID_PropertyID
        {
            get { return 4969; }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Sets all base types to their default value.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so the validation and PropertyChanged rules
            // apply here too. Calling this on a live object raises one event per property.
            TIMP014ProcessingFILTER_3_FILTER_3_TYPE = 0;
            TIMP014ProcessingFILTER_3_FILTER_3_FCY = "";
            TIMP014ProcessingFILTER_3_FILTER_3_GAIN = "";
            TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = "";
            TIMP014ProcessingFILTER_3_FILTER_3_SFT = "";
            TIMP014ProcessingFILTER_3_FILTER_3_BW = "";
            TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies all properties of another instance of <see cref="CTIMP014ProcessingFILTER_3" /> to this instance
        /// </summary>
        /// <param name="timp014processingfilter_3">instance to be copied from</param>
        public void SetValues(CTIMP014ProcessingFILTER_3 timp014processingfilter_3)
        {
            // Copies through the setters in declaration order, so the target raises one event per
            // property. A null source throws before anything is copied.
            TIMP014ProcessingFILTER_3_FILTER_3_TYPE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE;
            TIMP014ProcessingFILTER_3_FILTER_3_FCY = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY;
            TIMP014ProcessingFILTER_3_FILTER_3_GAIN = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN;
            TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;
            TIMP014ProcessingFILTER_3_FILTER_3_SFT = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT;
            TIMP014ProcessingFILTER_3_FILTER_3_BW = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_BW;
            TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = timp014processingfilter_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;
            ID = timp014processingfilter_3.ID;
            RmrLabel = timp014processingfilter_3.RmrLabel;
        }


        /// <summary>
        /// Compares this instance of <see cref="CTIMP014ProcessingFILTER_3" /> to another instance for equality.
        /// </summary>
        /// <param name="other">other instance of <see cref="CTIMP014ProcessingFILTER_3" /> to be compared to this instance</param>
        /// <returns>returns true if the instances are equal.</returns>
        public override bool Equals(object other)
        {
            // Compares the backing struct fields directly instead of the properties. The strings
            // use ordinal value equality through ==, and an argument of any other type, or null,
            // falls through to false.
            return other switch 
            {
                CTIMP014ProcessingFILTER_3 timp014processingfilter_3 when 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW && 
                    _TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE == timp014processingfilter_3._TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE && 
                    _TIMP014ProcessingFILTER_3.ID == timp014processingfilter_3._TIMP014ProcessingFILTER_3.ID && 
                    _TIMP014ProcessingFILTER_3.RmrLabel == timp014processingfilter_3._TIMP014ProcessingFILTER_3.RmrLabel => true,
                _ => false,
            };
        }

        /// <summary>
        /// HashCode for Equals. Note: this has no meaning in the context of this class.
        /// </summary>
        /// <returns>returns an int</returns>
        public override int GetHashCode()
        {
            // Hashing on ID alone stays consistent with Equals: two equal instances always share
            // an ID, so they share a hash code.
            return ID.GetHashCode();
        }

        /// <summary>Determines if this instance of <see cref="CTIMP014ProcessingFILTER_3" /> is valid.</summary>
        /// <returns>Returns true if the state of this instance is valid, eg. all properties are valid.</returns>
        public virtual bool IsValid()
        {
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_TYPE)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_FCY)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_GAIN)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SLOPE)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_SFT)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_BW)) return true;
            if (IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(_TIMP014ProcessingFILTER_3.TIMP014ProcessingFILTER_3_FILTER_3_ENABLE)) return true;
            if (IsValidID(_TIMP014ProcessingFILTER_3.ID)) return true;
            if (IsValidRmrLabel(_TIMP014ProcessingFILTER_3.RmrLabel)) return true;
            return false;
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the shared prefix, for example "6,5," when ID is 5, and passes it to the
            // overload below.
            string config_beginning = String.Format("{0},{1},", (ushort)6, ID);

            GetEPAConfigString(config_beginning, ref configString);
        }

        /// <summary>
        /// Appends seven CRLF-terminated lines, one per filter parameter and in ParameterNumber
        /// order, to whatever configString already holds. For example, with prefix "6,5," and TYPE
        /// 0, the first line is "6,5,6,1,0".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // send data
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)1, TIMP014ProcessingFILTER_3_FILTER_3_TYPE);
            // The third number is the parameter number (2 for FCY). It must stay in step with
            // FCY_ParameterNumber and with case 2 in GetEPAMacroString.
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)2, TIMP014ProcessingFILTER_3_FILTER_3_FCY);
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)3, TIMP014ProcessingFILTER_3_FILTER_3_GAIN);
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)4, TIMP014ProcessingFILTER_3_FILTER_3_SLOPE);
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)5, TIMP014ProcessingFILTER_3_FILTER_3_SFT);
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)6, TIMP014ProcessingFILTER_3_FILTER_3_BW);
            // ENABLE is the last line, parameter 7. ID and RmrLabel are not written as parameter
            // lines, only through the prefix.
            configString = configString +  String.Format("{0}{1},{2},{3}\r\n",
                configBeginning,
                (ushort)6, (ushort)7, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE);
        }


        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces configString instead of appending to it, yielding just "6,ID" (for example
            // "6,5"), with no trailing comma and no line break.
            configString = String.Format("{0},{1}", (ushort)6, ID);

        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block other than 6, or a parameter number outside 1 to 7,
            // returns an empty string.
            macrostring = string.Empty;
            string formatString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if ((subBlockNumber == 6))
            {
                switch (parameterNumber)
                {
                    case 1:
                        // The output is just prefix and value: with prefix "P" and TYPE 3 this
                        // gives "P,3". The sub-block and parameter numbers are not included.
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_FCY);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_SFT);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_BW);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE);
                        break;
                }
            }
        }


        // get the expected payload length
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths of the payload fields: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID
            // adds nothing because its size is 0.
            uint pl =
                  TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize
                + TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize
                + ID_MaxParameterSize 
                ;
            
            // Returned as decimal text, for example "43", through the ref parameter instead of as
            // a number.
            payloadLength = String.Format("{0}", pl);
        } // end of GetEPAPayloadLength

        // form a command payload
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to the incoming payload, so callers can chain blocks. The number is
            // converted by C1Packet with the field's maximum size (3) and the length of its
            // decimal text.
            payload = payload + C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_3_FILTER_3_TYPE, TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_3_FILTER_3_TYPE.ToString().Length);

            // String values are padded with NUL to the fixed widths (10, 7, 7, 3, 7) that the
            // reader slices.
            payload = payload + TIMP014ProcessingFILTER_3_FILTER_3_FCY.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');

            // PadRight never shortens a value, so the 7-character slot stays exact only because
            // the GAIN setter rejects anything longer.
            payload = payload + TIMP014ProcessingFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');

            payload = payload + TIMP014ProcessingFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');

            payload = payload + TIMP014ProcessingFILTER_3_FILTER_3_SFT.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');

            payload = payload + TIMP014ProcessingFILTER_3_FILTER_3_BW.PadRight((int)TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');

            // ENABLE is written last, with maximum size 6. The read side converts it with the same
            // size, so the two widths must change together.
            payload = payload + C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_3_FILTER_3_ENABLE, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE.ToString().Length);

        } // end of GetEPACommandPayload


        // set the object from the payload string
        public virtual void SetEPACommandPayload(string payload)
        {
            // A running offset into the payload; the fields must be read in the same order
            // GetEPACommandPayload writes them.
            int index = 0;

            // index is passed by ref so the helper can move it past the number. Convert.ToByte
            // then feeds the result through the TYPE setter, which clamps it to at most 11.
            TIMP014ProcessingFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize));

            // Takes exactly 10 characters and strips NUL from both ends. A payload shorter than
            // the running offset plus this width makes Substring throw
            // ArgumentOutOfRangeException.
            TIMP014ProcessingFILTER_3_FILTER_3_FCY = payload.Substring(index, (int)(TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize)).Trim(new Char[] { '\0' });
            // String fields move the offset themselves, by the full slot width whatever length
            // remained after trimming.
            index += (int)TIMP014ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize;

            TIMP014ProcessingFILTER_3_FILTER_3_GAIN = payload.Substring(index, (int)(TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize)).Trim(new Char[] { '\0' });
            index += (int)TIMP014ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize;

            TIMP014ProcessingFILTER_3_FILTER_3_SLOPE = payload.Substring(index, (int)(TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize)).Trim(new Char[] { '\0' });
            index += (int)TIMP014ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize;

            TIMP014ProcessingFILTER_3_FILTER_3_SFT = payload.Substring(index, (int)(TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize)).Trim(new Char[] { '\0' });
            index += (int)TIMP014ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize;

            TIMP014ProcessingFILTER_3_FILTER_3_BW = payload.Substring(index, (int)(TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize)).Trim(new Char[] { '\0' });
            index += (int)TIMP014ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize;

            // The last field is read through the helper again. Assigning through the setters here
            // raises PropertyChanged for every field that passes its check.
            TIMP014ProcessingFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize));

        } // end of SetEPACommandPayload


        #region Validation functions
        /// <summary>
        /// The only check that matters for a byte is the upper bound of 11, so 0 to 11 pass.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_TYPE(byte timp014processingfilter_3_filter_3_type)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_type < 0 || timp014processingfilter_3_filter_3_type > 11)
            {
                result = false;
            }
            else if (timp014processingfilter_3_filter_3_type % 1 != 0 && timp014processingfilter_3_filter_3_type != 11)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_FCY(string timp014processingfilter_3_filter_3_fcy)
        {
            bool result = true;
            // Empty strings pass; only null or more than 10 characters fail. The FCY setter relies
            // on this check.
            if (timp014processingfilter_3_filter_3_fcy == null || timp014processingfilter_3_filter_3_fcy.Length < 0 || timp014processingfilter_3_filter_3_fcy.Length > 10)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_GAIN(string timp014processingfilter_3_filter_3_gain)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_gain == null || timp014processingfilter_3_filter_3_gain.Length < 0 || timp014processingfilter_3_filter_3_gain.Length > 7)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_SLOPE(string timp014processingfilter_3_filter_3_slope)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_slope == null || timp014processingfilter_3_filter_3_slope.Length < 0 || timp014processingfilter_3_filter_3_slope.Length > 7)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_SFT(string timp014processingfilter_3_filter_3_sft)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_sft == null || timp014processingfilter_3_filter_3_sft.Length < 0 || timp014processingfilter_3_filter_3_sft.Length > 3)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_BW(string timp014processingfilter_3_filter_3_bw)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_bw == null || timp014processingfilter_3_filter_3_bw.Length < 0 || timp014processingfilter_3_filter_3_bw.Length > 7)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Accepts 0, 1 and 2, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_3_FILTER_3_ENABLE(byte timp014processingfilter_3_filter_3_enable)
        {
            bool result = true;
            if (timp014processingfilter_3_filter_3_enable < 0 || timp014processingfilter_3_filter_3_enable > 2)
            {
                result = false;
            }
            else if (timp014processingfilter_3_filter_3_enable % 1 != 0 && timp014processingfilter_3_filter_3_enable != 2)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Passes any value up to 4294967040, which is the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            if (id < 0 || id > 4294967040)
            {
                result = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            // The label allows up to 255 characters, and the empty label set by SetDefaultValues
            // passes.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region iNotify implementation

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged" /> event if the value has changed
        /// </summary>
        /// <param name="name">Name of the field/property that has changed</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // An event is raised only when someone has subscribed and _SendNotification is true.
            // The name passed in is the property name, so bindings can match it.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding. The
        /// strings are references, so instances hold pointers, not inline text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFILTER_3
        {
            public Byte TIMP014ProcessingFILTER_3_FILTER_3_TYPE;

            public string TIMP014ProcessingFILTER_3_FILTER_3_FCY;

            public string TIMP014ProcessingFILTER_3_FILTER_3_GAIN;

            public string TIMP014ProcessingFILTER_3_FILTER_3_SLOPE;

            public string TIMP014ProcessingFILTER_3_FILTER_3_SFT;

            public string TIMP014ProcessingFILTER_3_FILTER_3_BW;

            public Byte TIMP014ProcessingFILTER_3_FILTER_3_ENABLE;

            public uint ID;

            public string RmrLabel;
        }

        /// <summary>
        /// The only storage for every property. Equals reads it directly, and the constructor fills
        /// its string fields before any setter runs.
        /// </summary>
        private STIMP014ProcessingFILTER_3 _TIMP014ProcessingFILTER_3;

    } // end of class CTIMP014ProcessingFILTER_3
}
