/*
 * Keeps the settings of one filter block (type, FCY, gain, slope, SFT, bandwidth, enable) plus an
 * ID and a label in one private struct. Every write goes through a property setter: numeric values
 * are clamped into range, string values that fail validation are dropped without error, and
 * accepted values raise PropertyChanged. The seven filter values can be written out in three
 * forms: comma-separated config lines under sub-block 12, a single-parameter macro string, and a
 * fixed-width NUL-padded payload whose widths come from the MaxParameterSize properties.
 * SetEPACommandPayload reads that payload back in the same order and with the same widths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Change notification works through INotifyPropertyChanged. Setters raise the event even when
    /// the new value equals the stored one, so a binding sees one event per assignment.
    /// </summary>
    public class CTIMP013ProcessingFILTER_9 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing record for every property. The setters are the only writers, so the struct holds
        /// only values that the IsValid* checks accept.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013ProcessingFILTER_9
        {
            public byte FILTER_9_TYPE;
            public string FILTER_9_FCY;
            public string FILTER_9_GAIN;
            public string FILTER_9_SLOPE;
            public string FILTER_9_SFT;
            public string FILTER_9_BW;
            public byte FILTER_9_ENABLE;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// A struct field, so the values are stored inline in the object. Each property reads and
        /// writes this field directly rather than through a copy.
        /// </summary>
        private STIMP013ProcessingFILTER_9 _TIMP013ProcessingFILTER_9;

        //First we take care of some variables unknown to this program
        protected System.Collections.Generic.List< XElement> _UnknownNodes = new System.Collections.Generic.List< XElement>();
        protected System.Collections.Generic.List< XAttribute> _UnknownAttributes = new System.Collections.Generic.List< XAttribute>();

        //Send neitification of changes in properties Values
        private bool _SendNotification = true;

        /// <summary>
        /// The strings are set to empty before SetDefaultValues runs, so no field is null even if
        /// an override of SetDefaultValues skips a property. IsValid rejects null strings, and
        /// GetEPACommandPayload calls PadRight on them.
        /// </summary>
        public CTIMP013ProcessingFILTER_9()
        {
            _TIMP013ProcessingFILTER_9.FILTER_9_FCY = string.Empty;
            _TIMP013ProcessingFILTER_9.FILTER_9_GAIN = string.Empty;
            _TIMP013ProcessingFILTER_9.FILTER_9_SLOPE = string.Empty;
            _TIMP013ProcessingFILTER_9.FILTER_9_SFT = string.Empty;
            _TIMP013ProcessingFILTER_9.FILTER_9_BW = string.Empty;
            _TIMP013ProcessingFILTER_9.RmrLabel = string.Empty;

            // This virtual call runs before any derived constructor body. An override must not
            // depend on derived fields being initialised. No handler can be attached yet, so the
            // setters raise no events here.
            SetDefaultValues();
        }

        /// <summary>
        /// Copies another instance. this() applies defaults first, then every value is copied
        /// through the setters, so it is checked again. A null argument throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public CTIMP013ProcessingFILTER_9(CTIMP013ProcessingFILTER_9 timp013processingfilter_9)
            : this()
        {
            SetValues(timp013processingfilter_9);
        }

        ~CTIMP013ProcessingFILTER_9()
        {
        }

        //properties
        public byte FILTER_9_TYPE
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_TYPE;
            }
            // Values above 11 are clamped rather than rejected; for example, 200 is stored as 11.
            // After clamping, the value always passes IsValidFILTER_9_TYPE, so a write to this
            // property is never ignored.
            set
            {
                byte val = value;
                if (val > 11)
                {
                    val = 11;
                }
                else if (val < 0)
                {
                    val = 0;
                }
                if (IsValidFILTER_9_TYPE(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_TYPE = val;
                    OnPropertyChanged("FILTER_9_TYPE");
                }
            }
        }

        public string FILTER_9_FCY
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_FCY;
            }
            // A null value or one longer than 10 characters is discarded, not truncated. The old
            // value stays and no event fires; for example, an 11-character string leaves
            // FILTER_9_FCY unchanged. GAIN, SLOPE and BW follow the same rule with a limit of 7
            // characters, and SFT with a limit of 3.
            set
            {
                string val = value;
                if (IsValidFILTER_9_FCY(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_FCY = val;
                    OnPropertyChanged("FILTER_9_FCY");
                }
            }
        }

        public string FILTER_9_GAIN
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_GAIN;
            }
            set
            {
                string val = value;
                if (IsValidFILTER_9_GAIN(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_GAIN = val;
                    OnPropertyChanged("FILTER_9_GAIN");
                }
            }
        }

        public string FILTER_9_SLOPE
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_SLOPE;
            }
            set
            {
                string val = value;
                if (IsValidFILTER_9_SLOPE(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_SLOPE = val;
                    OnPropertyChanged("FILTER_9_SLOPE");
                }
            }
        }

        public string FILTER_9_SFT
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_SFT;
            }
            set
            {
                string val = value;
                if (IsValidFILTER_9_SFT(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_SFT = val;
                    OnPropertyChanged("FILTER_9_SFT");
                }
            }
        }

        public string FILTER_9_BW
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_BW;
            }
            set
            {
                string val = value;
                if (IsValidFILTER_9_BW(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_BW = val;
                    OnPropertyChanged("FILTER_9_BW");
                }
            }
        }

        public byte FILTER_9_ENABLE
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.FILTER_9_ENABLE;
            }
            // Clamped to at most 2; for example, 9 is stored as 2. Values 0, 1 and 2 are stored as
            // given.
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                else if (val < 0)
                {
                    val = 0;
                }
                if (IsValidFILTER_9_ENABLE(val))
                {
                    _TIMP013ProcessingFILTER_9.FILTER_9_ENABLE = val;
                    OnPropertyChanged("FILTER_9_ENABLE");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.ID;
            }
            // Clamped to at most 4294967040; for example, uint.MaxValue becomes 4294967040. ID is
            // part of Equals and is the only input to GetHashCode.
            set
            {
                uint val = value;
                if (val > 4294967040)
                {
                    val = 4294967040;
                }
                else if (val < 0)
                {
                    val = 0;
                }
                if (IsValidID(val))
                {
                    _TIMP013ProcessingFILTER_9.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP013ProcessingFILTER_9.RmrLabel;
            }
            // Accepts strings of up to 255 characters. Null or longer strings are ignored and no
            // event is raised.
            set
            {
                string val = value;
                if (IsValidRmrLabel(val))
                {
                    _TIMP013ProcessingFILTER_9.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        //static properties
        static public uint FILTER_9_TYPE_ParameterNumber
        {
            // Each filter parameter has three constants. ParameterNumber (1 to 7) matches the
            // number written by GetEPAConfigString and switched on in GetEPAMacroString.
            // MaxParameterSize is the field width in the command payload. PropertyID is a fixed
            // identifier. ID and RmrLabel have a number and size of 0, so they take no part in the
            // payload.
            get { return (uint)1; }
        }

        static public uint FILTER_9_TYPE_MaxParameterSize
        {
            get { return (uint)3; }
        }

        static public uint FILTER_9_TYPE_PropertyID
        {
            get { return (uint)674; }
        }

        static public uint FILTER_9_FCY_ParameterNumber
        {
            get { return (uint)2; }
        }

        static public uint FILTER_9_FCY_MaxParameterSize
        {
            get { return (uint)10; }
        }

        static public uint FILTER_9_FCY_PropertyID
        {
            get { return (uint)675; }
        }

        static public uint FILTER_9_GAIN_ParameterNumber
        {
            get { return (uint)3; }
        }

        static public uint FILTER_9_GAIN_MaxParameterSize
        {
            get { return (uint)7; }
        }

        static public uint FILTER_9_GAIN_PropertyID
        {
            get { return (uint)676; }
        }

        static public uint FILTER_9_SLOPE_ParameterNumber
        {
            get { return (uint)4; }
        }

        static public uint FILTER_9_SLOPE_MaxParameterSize
        {
            get { return (uint)7; }
        }

        static public uint FILTER_9_SLOPE_PropertyID
        {
            get { return (uint)677; }
        }

        static public uint FILTER_9_SFT_ParameterNumber
        {
            get { return (uint)5; }
        }

        static public uint FILTER_9_SFT_MaxParameterSize
        {
            get { return (uint)3; }
        }

        static public uint FILTER_9_SFT_PropertyID
        {
            get { return (uint)678; }
        }

        static public uint FILTER_9_BW_ParameterNumber
        {
            get { return (uint)6; }
        }

        static public uint FILTER_9_BW_MaxParameterSize
        {
            get { return (uint)7; }
        }

        static public uint FILTER_9_BW_PropertyID
        {
            get { return (uint)679; }
        }

        static public uint FILTER_9_ENABLE_ParameterNumber
        {
            get { return (uint)7; }
        }

        static public uint FILTER_9_ENABLE_MaxParameterSize
        {
            get { return (uint)6; }
        }

        static public uint FILTER_9_ENABLE_PropertyID
        {
            get { return (uint)680; }
        }

        static public uint ID_ParameterNumber
        {
            get { return (uint)0; }
        }

        static public uint ID_MaxParameterSize
        {
            get { return (uint)0; }
        }

        static public uint ID_PropertyID
        {
            get { return (uint)3413; }
        }

        static public uint RmrLabel_ParameterNumber
        {
            get { return (uint)0; }
        }

        static public uint RmrLabel_MaxParameterSize
        {
            get { return (uint)0; }
        }

        static public uint RmrLabel_PropertyID
        {
            get { return (uint)65538; }
        }

        /// <summary>
        /// Resets every property through its setter. Each assignment raises PropertyChanged if
        /// handlers are attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            FILTER_9_TYPE = 0;
            FILTER_9_FCY = "";
            FILTER_9_GAIN = "";
            FILTER_9_SLOPE = "";
            FILTER_9_SFT = "";
            FILTER_9_BW = "";
            FILTER_9_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters, so each value is checked again and raises its
        /// own event. The copy is not done as one struct assignment.
        /// </summary>
        public void SetValues(CTIMP013ProcessingFILTER_9 timp013processingfilter_9)
        {
            FILTER_9_TYPE = timp013processingfilter_9.FILTER_9_TYPE;
            FILTER_9_FCY = timp013processingfilter_9.FILTER_9_FCY;
            FILTER_9_GAIN = timp013processingfilter_9.FILTER_9_GAIN;
            FILTER_9_SLOPE = timp013processingfilter_9.FILTER_9_SLOPE;
            FILTER_9_SFT = timp013processingfilter_9.FILTER_9_SFT;
            FILTER_9_BW = timp013processingfilter_9.FILTER_9_BW;
            FILTER_9_ENABLE = timp013processingfilter_9.FILTER_9_ENABLE;
            ID = timp013processingfilter_9.ID;
            RmrLabel = timp013processingfilter_9.RmrLabel;
        }

        /// <summary>
        /// Compares all nine stored values, including ID and RmrLabel. Strings are compared by
        /// content with ==. An instance of a derived type can compare equal to a base instance.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013ProcessingFILTER_9 &&
                (_TIMP013ProcessingFILTER_9.FILTER_9_TYPE == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_TYPE) && (_TIMP013ProcessingFILTER_9.FILTER_9_FCY == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_FCY) && (_TIMP013ProcessingFILTER_9.FILTER_9_GAIN == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_GAIN) && (_TIMP013ProcessingFILTER_9.FILTER_9_SLOPE == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_SLOPE) && (_TIMP013ProcessingFILTER_9.FILTER_9_SFT == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_SFT) && (_TIMP013ProcessingFILTER_9.FILTER_9_BW == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_BW) && (_TIMP013ProcessingFILTER_9.FILTER_9_ENABLE == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.FILTER_9_ENABLE) && (_TIMP013ProcessingFILTER_9.ID == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.ID) && (_TIMP013ProcessingFILTER_9.RmrLabel == ((CTIMP013ProcessingFILTER_9)other)._TIMP013ProcessingFILTER_9.RmrLabel);
        }

        /// <summary>
        /// Depends only on ID. Objects that are equal under Equals therefore share a hash code, and
        /// objects with the same ID but different settings collide but are still told apart by
        /// Equals. Changing ID while the object sits in a hashed collection changes its bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks the stored struct fields directly with the same validators the setters use. It
        /// does not read them back through the properties.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidFILTER_9_TYPE(_TIMP013ProcessingFILTER_9.FILTER_9_TYPE) && IsValidFILTER_9_FCY(_TIMP013ProcessingFILTER_9.FILTER_9_FCY) && IsValidFILTER_9_GAIN(_TIMP013ProcessingFILTER_9.FILTER_9_GAIN) && IsValidFILTER_9_SLOPE(_TIMP013ProcessingFILTER_9.FILTER_9_SLOPE) && IsValidFILTER_9_SFT(_TIMP013ProcessingFILTER_9.FILTER_9_SFT) && IsValidFILTER_9_BW(_TIMP013ProcessingFILTER_9.FILTER_9_BW) && IsValidFILTER_9_ENABLE(_TIMP013ProcessingFILTER_9.FILTER_9_ENABLE) && IsValidID(_TIMP013ProcessingFILTER_9.ID) && IsValidRmrLabel(_TIMP013ProcessingFILTER_9.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "12,&lt;ID&gt;," and appends one line per filter parameter. For
        /// example, ID 5 with FILTER_9_TYPE 3 produces the first line "12,5,12,1,3\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)12, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends seven CRLF-terminated lines, numbered 1 to 7 in the same order as the
        /// ParameterNumber constants. ID and RmrLabel are not emitted as parameters. Appending to a
        /// null configString starts from empty, because string concatenation treats null as empty.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line has the form prefix, sub-block 12, parameter number, value. The strings
            // are written as stored, with no padding.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 1, FILTER_9_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 2, FILTER_9_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 3, FILTER_9_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 4, FILTER_9_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 5, FILTER_9_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 6, FILTER_9_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12,(ushort) 7, FILTER_9_ENABLE);
        }

        /// <summary>
        /// Unlike the config-line overload, this one replaces configString instead of appending. It
        /// writes only "12,&lt;ID&gt;", with no trailing comma or line break; for example, ID 5
        /// gives "12,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)12, ID);
        }

        /// <summary>
        /// Returns one value as "&lt;prefix&gt;,&lt;value&gt;" for sub-block 12 and parameters 1 to
        /// 7. For example, prefix "P", parameter 2 and FCY "1000" give "P,1000". The sub-block and
        /// parameter numbers select the value but do not appear in the result.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any other sub-block or parameter number (including ID or RmrLabel,
            // which have number 0) leaves macrostring empty.
            macrostring = string.Empty;
            string situation = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 12)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_TYPE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_FCY);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_SLOPE);
                        break;
                    case 5:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_SFT);
                        break;
                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_BW);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, FILTER_9_ENABLE);
                        break;
                    default://Noting to do
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds up the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, reported as the
            // string "43". Changing a width here must match both GetEPACommandPayload and the
            // literals in SetEPACommandPayload.
            uint payloadlength = FILTER_9_TYPE_MaxParameterSize + FILTER_9_FCY_MaxParameterSize + FILTER_9_GAIN_MaxParameterSize + FILTER_9_SLOPE_MaxParameterSize + FILTER_9_SFT_MaxParameterSize + FILTER_9_BW_MaxParameterSize + FILTER_9_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadlength);
        }

        /// <summary>
        /// Appends the fields in the order TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE, each at its
        /// MaxParameterSize width. This order and these widths must match SetEPACommandPayload
        /// exactly.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The number fields go through C1Packet.ConvertNumberToString with their width and
            // digit count. The matching reader in SetEPACommandPayload is
            // C1Packet.ConvertStringToNumber.
            payload += C1Packet.ConvertNumberToString((decimal)FILTER_9_TYPE, FILTER_9_TYPE_MaxParameterSize, FILTER_9_TYPE.ToString().Length);
            // The setters cap each string at its width, so PadRight with NUL always yields exactly
            // that width. For example, FCY "1000" becomes "1000" plus six NULs, which keeps every
            // later field at a fixed offset.
            payload += FILTER_9_FCY.PadRight((int)FILTER_9_FCY_MaxParameterSize, '\0');
            payload += FILTER_9_GAIN.PadRight((int)FILTER_9_GAIN_MaxParameterSize, '\0');
            payload += FILTER_9_SLOPE.PadRight((int)FILTER_9_SLOPE_MaxParameterSize, '\0');
            payload += FILTER_9_SFT.PadRight((int)FILTER_9_SFT_MaxParameterSize, '\0');
            payload += FILTER_9_BW.PadRight((int)FILTER_9_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString((decimal)FILTER_9_ENABLE, FILTER_9_ENABLE_MaxParameterSize, FILTER_9_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Reads back the layout written by GetEPACommandPayload. Every value passes through its
        /// setter, so numbers are clamped and events are raised. A payload too short for a
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Shared cursor. ConvertStringToNumber advances it through ref, and the string reads
            // advance it by hand.
            int i = 0;
            // Convert.ToByte throws OverflowException if the parsed number is outside 0 to 255. A
            // value from 12 to 255 is then clamped to 11 by the setter.
            FILTER_9_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, FILTER_9_TYPE_MaxParameterSize));
            // The string fields start where the TYPE reader leaves i: FCY at i, GAIN at i+10,
            // SLOPE at i+17, SFT at i+24, BW at i+27, and ENABLE at i+34. These literals repeat
            // the MaxParameterSize values. Trim removes the NUL padding from both ends.
            FILTER_9_FCY = payload.Substring(i, (int)10).Trim('\0');
            i += 10;
            FILTER_9_GAIN = payload.Substring(i, (int)7).Trim('\0');
            i += 7;
            FILTER_9_SLOPE = payload.Substring(i, (int)7).Trim('\0');
            i += 7;
            FILTER_9_SFT = payload.Substring(i, (int)3).Trim('\0');
            i += 3;
            FILTER_9_BW = payload.Substring(i, (int)7).Trim('\0');
            i += 7;
            // ENABLE uses the same number reader and width as the writer. A parsed value from 3 to
            // 255 is stored as 2.
            FILTER_9_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, FILTER_9_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Accepts 0 to 11 inclusive, the same range the FILTER_9_TYPE setter clamps to.
        /// </summary>
        protected bool IsValidFILTER_9_TYPE(byte filter_9_type)
        {
            bool valid = true;
            if (filter_9_type < 0 || filter_9_type > 11)
                valid = false;

            if (filter_9_type % (decimal)1 != 0 && filter_9_type != 11)
                valid = false;

            return valid;
        }

        /// <summary>
        /// Null is invalid and an empty string is valid. Any length from 0 to 10 passes, which
        /// matches the 10-character payload field.
        /// </summary>
        protected bool IsValidFILTER_9_FCY(string filter_9_fcy)
        {
            bool valid = true;
            if (filter_9_fcy == null || filter_9_fcy.Length < 0 || filter_9_fcy.Length > 10)
                valid = false;

            return valid;
        }

        protected bool IsValidFILTER_9_GAIN(string filter_9_gain)
        {
            bool valid = true;
            if (filter_9_gain == null || filter_9_gain.Length < 0 || filter_9_gain.Length > 7)
                valid = false;

            return valid;
        }

        protected bool IsValidFILTER_9_SLOPE(string filter_9_slope)
        {
            bool valid = true;
            if (filter_9_slope == null || filter_9_slope.Length < 0 || filter_9_slope.Length > 7)
                valid = false;

            return valid;
        }

        protected bool IsValidFILTER_9_SFT(string filter_9_sft)
        {
            bool valid = true;
            if (filter_9_sft == null || filter_9_sft.Length < 0 || filter_9_sft.Length > 3)
                valid = false;

            return valid;
        }

        protected bool IsValidFILTER_9_BW(string filter_9_bw)
        {
            bool valid = true;
            if (filter_9_bw == null || filter_9_bw.Length < 0 || filter_9_bw.Length > 7)
                valid = false;

            return valid;
        }

        /// <summary>
        /// Accepts 0, 1 or 2.
        /// </summary>
        protected bool IsValidFILTER_9_ENABLE(byte filter_9_enable)
        {
            bool valid = true;
            if (filter_9_enable < 0 || filter_9_enable > 2)
                valid = false;

            if (filter_9_enable % (decimal)1 != 0 && filter_9_enable != 2)
                valid = false;

            return valid;
        }

        /// <summary>
        /// Accepts 0 to 4294967040 inclusive, which is the ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            if (id < 0 || id > 4294967040)
                valid = false;

            if (id % (decimal)1 != 0 && id != 4294967040)
                valid = false;

            return valid;
        }

        /// <summary>
        /// Null is rejected. Strings of 0 to 255 characters pass.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                valid = false;

            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true.
        /// _SendNotification starts as true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
