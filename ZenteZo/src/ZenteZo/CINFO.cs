/*
 * Holds one record of seven numbered parameters plus an ID and a label, clamping and validating
 * every assignment and raising PropertyChanged only for accepted values. All state lives in one
 * private struct, which Equals and IsValid read directly. The same values are rendered three ways:
 * comma-separated config lines, a single prefix-and-value macro string, and a concatenated command
 * payload built with C1Packet helpers. SetEPACommandPayload reverses that payload by reading the
 * fields in the same fixed order, using each preceding number as the character count of the next
 * string, so writer and reader must keep that order in step.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ZenteZo
{
    public class CINFO:INotifyPropertyChanged
    {
        #region Parameter(s)
        /// <summary>
        /// Backing storage for every property; the layout attributes matter only if the struct is
        /// marshaled, and as a private nested type it serves here as the single value that Equals
        /// and IsValid compare and check.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack=1,CharSet=CharSet.Auto)]
        struct SINFO
        {
            public decimal INFO_BXNL;
            public string INFO_BXN;
            public decimal INFO_IT;
            public decimal INFO_PVL;
            public string INFO_PV;
            public decimal INFO_MSGL;
            public string INFO_MSG;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// A struct field, so its members are read and written in place; its string members start
        /// null until the constructor assigns them.
        /// </summary>
        SINFO _INFO;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Strings are assigned directly first so they are non-null even if an override of the
        /// virtual SetDefaultValues leaves them out; calling a virtual method here runs a derived
        /// override before that class's own constructor body.
        /// </summary>
        public CINFO()
        {
            _INFO.INFO_BXN = string.Empty;
            _INFO.INFO_PV = string.Empty;
            _INFO.INFO_MSG = string.Empty;
            _INFO.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies through the property setters, so every
        /// copied value is clamped and validated again.
        /// </summary>
        public CINFO(CINFO info):this()
        {
            SetValues(info);
        }

        ~CINFO()
        {

        }
        #endregion

        #region Property(ies)
        /// <summary>
        /// Also serves as the character count of INFO_BXN when SetEPACommandPayload reads a
        /// payload.
        /// </summary>
        public decimal INFO_BXNL
        {
            get
            {
                return _INFO.INFO_BXNL;
            }
            set
            {
                // Out-of-range input is clamped first, so 12000 is stored as 9999 and -5000 as
                // -999; a value inside the range that fails the 0.01 resolution check, such as
                // 1.234, is dropped silently, keeping the old value and raising no notification.
                decimal tmpValue = value;
                //Range & Out of bound protection
                if (tmpValue > 9999.00M){tmpValue = 9999.00M;}
                if (tmpValue < -999.00M) { tmpValue = -999.00M; }
                if (IsValidINFO_BXNL(tmpValue) == true)
                {
                    _INFO.INFO_BXNL = tmpValue;
                    OnPropertyChanged("INFO_BXNL");
                }
            }
        }

        public string INFO_BXN
        {
            get
            {
                return _INFO.INFO_BXN;
            }
            set
            {
                string tmpValue = value;
                // Null or a string over 8192 characters is ignored without error, keeping the
                // previous text.
                if (IsValidINFO_BXN(tmpValue) == true)
                {
                    _INFO.INFO_BXN = tmpValue;
                    OnPropertyChanged("INFO_BXN");
                }
            }
        }

        public decimal INFO_IT
        {
            get
            {
                return _INFO.INFO_IT;
            }
            set
            {
                // Clamped to -9..99 before validation; for example 150 is stored as 99, while
                // 2.005 is still rejected because it is not a multiple of 0.01.
                decimal tmpValue = value;
                //Range & Out of bound protection
                if (tmpValue > 99.00M){tmpValue = 99.00M;}
                if (tmpValue < -9.00M) { tmpValue = -9.00M; }
                if (IsValidINFO_IT(tmpValue) == true)
                {
                    _INFO.INFO_IT = tmpValue;
                    OnPropertyChanged("INFO_IT");
                }
            }
        }

        public decimal INFO_PVL
        {
            get
            {
                return _INFO.INFO_PVL;
            }
            set
            {
                // Same clamp-then-validate rule as INFO_BXNL; this value also gives the character
                // count of INFO_PV when SetEPACommandPayload parses a payload.
                decimal tmpValue = value;
                //Range & Out of bound protection
                if (tmpValue > 9999.00M){tmpValue = 9999.00M;}
                if (tmpValue < -999.00M) { tmpValue = -999.00M; }
                if (IsValidINFO_PVL(tmpValue) == true)
                {
                    _INFO.INFO_PVL = tmpValue;
                    OnPropertyChanged("INFO_PVL");
                }
            }
        }

        public string INFO_PV
        {
            get
            {
                return _INFO.INFO_PV;
            }
            set
            {
                string tmpValue = value;
                if (IsValidINFO_PV(tmpValue) == true)
                {
                    _INFO.INFO_PV = tmpValue;
                    OnPropertyChanged("INFO_PV");
                }
            }
        }

        public decimal INFO_MSGL
        {
            get
            {
                return _INFO.INFO_MSGL;
            }
            set
            {
                // Same clamp-then-validate rule as INFO_BXNL; this value also gives the character
                // count of INFO_MSG when SetEPACommandPayload parses a payload.
                decimal tmpValue = value;
                //Range & Out of bound protection
                if (tmpValue > 9999.00M){tmpValue = 9999.00M;}
                if (tmpValue < -999.00M) { tmpValue = -999.00M; }
                if (IsValidINFO_MSGL(tmpValue) == true)
                {
                    _INFO.INFO_MSGL = tmpValue;
                    OnPropertyChanged("INFO_MSGL");
                }
            }
        }

        public string INFO_MSG
        {
            get
            {
                return _INFO.INFO_MSG;
            }
            set
            {
                string tmpValue = value;
                if (IsValidINFO_MSG(tmpValue) == true)
                {
                    _INFO.INFO_MSG = tmpValue;
                    OnPropertyChanged("INFO_MSG");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _INFO.ID;
            }
            set
            {
                // Values above 4294967040 are clamped to it, and every value from 0 up to it
                // passes IsValidID, so any assignment is stored.
                uint tmpValue = value;
                //Range & Out of bound protection
                if (tmpValue > 4294967040){tmpValue = 4294967040;}
                if (tmpValue < 0) { tmpValue = 0; }
                if (IsValidID(tmpValue) == true)
                {
                    _INFO.ID = tmpValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _INFO.RmrLabel;
            }
            set
            {
                string tmpValue = value;
                // Limited to 255 characters, a tighter bound than the 8192 of the other strings;
                // longer or null text is ignored.
                if (IsValidRmrLabel(tmpValue) == true)
                {
                    _INFO.RmrLabel = tmpValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Static Method(s)
        /// <summary>
        /// Each parameter has a number, a maximum size and a property ID. The numbers 0 to 6 match
        /// the indices written by GetEPAConfigString and selected in GetEPAMacroString, and the
        /// sizes feed GetEPAPayloadLength; string parameters report size 0.
        /// </summary>
        static public uint INFO_BXNL_ParameterNumber { get{return 0;}}
        static public uint INFO_BXNL_MaxParameterSize { get { return 4; } }
        static public uint INFO_BXNL_PropertyID { get { return 3359; } }

        static public uint INFO_BXN_ParameterNumber { get{return 1;}}
        static public uint INFO_BXN_MaxParameterSize { get { return 0; } }
        static public uint INFO_BXN_PropertyID { get { return 3360; } }

        static public uint INFO_IT_ParameterNumber { get{return 2;}}
        static public uint INFO_IT_MaxParameterSize { get { return 2; } }
        static public uint INFO_IT_PropertyID { get { return 3361; } }

        static public uint INFO_PVL_ParameterNumber { get{return 3;}}
        static public uint INFO_PVL_MaxParameterSize { get { return 4; } }
        static public uint INFO_PVL_PropertyID { get { return 3362; } }

        static public uint INFO_PV_ParameterNumber { get{return 4;}}
        static public uint INFO_PV_MaxParameterSize { get { return 0; } }
        static public uint INFO_PV_PropertyID { get { return 3363; } }

        static public uint INFO_MSGL_ParameterNumber { get{return 5;}}
        static public uint INFO_MSGL_MaxParameterSize { get { return 4; } }
        static public uint INFO_MSGL_PropertyID { get { return 3364; } }

        static public uint INFO_MSG_ParameterNumber { get{return 6;}}
        static public uint INFO_MSG_MaxParameterSize { get { return 0; } }
        static public uint INFO_MSG_PropertyID { get { return 3365; } }

        /// <summary>
        /// ID and RmrLabel also report parameter number 0, which GetEPAMacroString maps to
        /// INFO_BXNL, so neither can be selected by number.
        /// </summary>
        static public uint ID_ParameterNumber { get{return 0;}}
        static public uint ID_MaxParameterSize { get { return 0; } }
        static public uint ID_PropertyID { get { return 3413; } }

        static public uint RmrLabel_ParameterNumber { get{return 0;}}
        static public uint RmrLabel_MaxParameterSize { get { return 0; } }
        static public uint RmrLabel_PropertyID { get { return 65538; } }
        #endregion

        #region Method(s)
        /// <summary>
        /// Assigns through the setters, so each default passes validation and raises
        /// PropertyChanged; the decimals keep the scale of 0.0M and later print as 0.0.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            INFO_BXNL = 0.0M;
            INFO_BXN = @"";
            INFO_IT = 0.0M;
            INFO_PVL = 0.0M;
            INFO_PV = @"";
            INFO_MSGL = 0.0M;
            INFO_MSG = @"";
            ID = 0;
            RmrLabel = @"";
        }

        /// <summary>
        /// Copies field by field through the setters, so each accepted value raises PropertyChanged
        /// on this object; a null info throws NullReferenceException on the first read.
        /// </summary>
        public void SetValues(CINFO info)
        {
            INFO_BXNL = info.INFO_BXNL;
            INFO_BXN = info.INFO_BXN;
            INFO_IT = info.INFO_IT;
            INFO_PVL = info.INFO_PVL;
            INFO_PV = info.INFO_PV;
            INFO_MSGL = info.INFO_MSGL;
            INFO_MSG = info.INFO_MSG;
            ID = info.ID;
            RmrLabel = info.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // Compares all nine stored fields, strings by ordinal value through ==; a null or
            // non-CINFO argument gives false.
            return other is CINFO && _INFO.INFO_BXNL == ((CINFO)other)._INFO.INFO_BXNL && _INFO.INFO_BXN == ((CINFO)other)._INFO.INFO_BXN && _INFO.INFO_IT == ((CINFO)other)._INFO.INFO_IT && _INFO.INFO_PVL == ((CINFO)other)._INFO.INFO_PVL && _INFO.INFO_PV == ((CINFO)other)._INFO.INFO_PV && _INFO.INFO_MSGL == ((CINFO)other)._INFO.INFO_MSGL && _INFO.INFO_MSG == ((CINFO)other)._INFO.INFO_MSG && _INFO.ID == ((CINFO)other)._INFO.ID && _INFO.RmrLabel == ((CINFO)other)._INFO.RmrLabel ;
        }

        public override int GetHashCode()
        {
            // Equal objects always share an ID, so hashing on ID alone stays consistent with
            // Equals; objects differing only in other fields share a hash code.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Re-runs every field check on the stored values without clamping; the setters store
            // only values that pass these same checks.
            return IsValidINFO_BXNL(_INFO.INFO_BXNL) && IsValidINFO_BXN(_INFO.INFO_BXN) && IsValidINFO_IT(_INFO.INFO_IT) && IsValidINFO_PVL(_INFO.INFO_PVL) && IsValidINFO_PV(_INFO.INFO_PV) && IsValidINFO_MSGL(_INFO.INFO_MSGL) && IsValidINFO_MSG(_INFO.INFO_MSG) && IsValidID(_INFO.ID) && IsValidRmrLabel(_INFO.RmrLabel) ;
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix from a leading 0 and the ID; with ID 5 and INFO_BXNL 12.34 the
            // first appended line is 0,5,0,0,12.34 followed by CRLF.
            string configstringbeginning = string.Format("{0},{1},", 0, ID);
            GetEPAConfigString(configstringbeginning, ref configString);
        }

        /// <summary>
        /// Appends seven lines ending in CRLF without clearing configString, so the caller must
        /// pass an empty string for a fresh result. ID and RmrLabel are only written through the
        /// prefix. Numbers are formatted with the invariant culture.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        // Each line is prefix, block 0, the parameter number from 0 to 6 and the value; string
        // values are written unescaped.
        configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning, 0, 0,INFO_BXNL);
        configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, 1,INFO_BXN);
        configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, 2,INFO_IT);
        configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, 3,INFO_PVL);
        configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, 4,INFO_PV);
        configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, 5,INFO_MSGL);
        configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, 6,INFO_MSG);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites rather than appends, and ends after the ID with no trailing comma, unlike
            // the prefix built in GetEPAConfigString; ID 5 gives 0,5.
            configString = string.Format("{0},{1}", 0, ID);
        }

        public virtual void GetEPAMacroString(string prefix, 
            uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than 0 or a parameter number outside 0 to 6
            // leaves an empty string; a match yields prefix, a comma and the value, such as
            // P,12.34 for prefix P and parameter 0.
            macrostring = string.Empty;
            string subMacrostring = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if(subBlockNumber == 0){
                switch (parameterNumber)
                {
                case 0:
                    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, INFO_BXNL);
                    break;
                case 1:
                    macrostring = string.Format("{0},{1}", prefix, INFO_BXN);
                    break;
                case 2:
                    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, INFO_IT);
                    break;
                case 3:
                    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, INFO_PVL);
                    break;
                case 4:
                    macrostring = string.Format("{0},{1}", prefix, INFO_PV);
                    break;
                case 5:
                    macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, INFO_MSGL);
                    break;
                case 6:
                    macrostring = string.Format("{0},{1}", prefix, INFO_MSG);
                    break;
                default:
                    break;
                }
            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed sizes 4 + 0 + 2 + 4 + 0 + 4 + 0 + 0 = 14, so the result is always 14
            // whatever the string contents; RmrLabel is not part of the sum.
            uint length = INFO_BXNL_MaxParameterSize + INFO_BXN_MaxParameterSize + INFO_IT_MaxParameterSize + INFO_PVL_MaxParameterSize + INFO_PV_MaxParameterSize + INFO_MSGL_MaxParameterSize + INFO_MSG_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends without clearing, so callers pass an empty string, as CINFOCmd does. Fields go
        /// in the fixed order read back by SetEPACommandPayload: each number through
        /// C1Packet.ConvertNumberToString with its maximum size and the length of its
        /// current-culture text, each string raw. The reader takes INFO_BXNL, INFO_PVL and
        /// INFO_MSGL as the lengths of the strings after them, and nothing here sets them, so a
        /// round trip needs them to match those string lengths.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
             //INFO_BXNL
            payload += C1Packet.ConvertNumberToString(INFO_BXNL, INFO_BXNL_MaxParameterSize, INFO_BXNL.ToString().Length);
             //INFO_BXN
            payload += INFO_BXN;
             //INFO_IT
            payload += C1Packet.ConvertNumberToString(INFO_IT, INFO_IT_MaxParameterSize, INFO_IT.ToString().Length);
             //INFO_PVL
            payload += C1Packet.ConvertNumberToString(INFO_PVL, INFO_PVL_MaxParameterSize, INFO_PVL.ToString().Length);
             //INFO_PV
            payload += INFO_PV;
             //INFO_MSGL
            payload += C1Packet.ConvertNumberToString(INFO_MSGL, INFO_MSGL_MaxParameterSize, INFO_MSGL.ToString().Length);
             //INFO_MSG
            payload += INFO_MSG;
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // offset is passed by reference to C1Packet.ConvertStringToNumber and advanced here by
            // each string's count. For example, if the first number parsed is 5, the next five
            // characters become INFO_BXN.
            int offset = 0;
             //INFO_BXNL
            INFO_BXNL = C1Packet.ConvertStringToNumber(payload, ref offset, INFO_BXNL_MaxParameterSize);
             //INFO_BXN
            int count = 0;
            // The count is read back from the property, so it is the value after clamping and
            // validation, and Convert.ToInt32 rounds any fraction to the nearest integer, halves
            // going to the even one.
            count = Convert.ToInt32(INFO_BXNL);
            // A negative count, or one reaching past the end of payload, makes Substring throw
            // ArgumentOutOfRangeException with the fields parsed so far already changed.
            // Trim(char.MinValue) strips NUL characters from both ends, and text over 8192
            // characters is ignored by the setter while offset still moves past it.
            INFO_BXN = payload.Substring(offset, count).Trim(char.MinValue);
            offset += count;
             //INFO_IT
            INFO_IT = C1Packet.ConvertStringToNumber(payload, ref offset, INFO_IT_MaxParameterSize);
             //INFO_PVL
            INFO_PVL = C1Packet.ConvertStringToNumber(payload, ref offset, INFO_PVL_MaxParameterSize);
             //INFO_PV
            count = Convert.ToInt32(INFO_PVL);
            // Same reading rule as INFO_BXN, with INFO_PVL as the count.
            INFO_PV = payload.Substring(offset, count).Trim(char.MinValue);
            offset += count;
             //INFO_MSGL
            INFO_MSGL = C1Packet.ConvertStringToNumber(payload, ref offset, INFO_MSGL_MaxParameterSize);
             //INFO_MSG
            count = Convert.ToInt32(INFO_MSGL);
            // Same reading rule as INFO_BXN, with INFO_MSGL as the count.
            INFO_MSG = payload.Substring(offset, count).Trim(char.MinValue);
            offset += count;

        }

        /// <summary>
        /// Works in thousandths: the bounds reduce to -999000 and 9999000, that is -999 to 9999,
        /// and the value times 1000 must be a multiple of 10, so 12.34 (12340) passes and 12.345
        /// (12345) fails. Convert.ToInt64 rounds anything finer than a thousandth before the test.
        /// </summary>
        protected bool IsValidINFO_BXNL(decimal info_bxnl)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (Convert.ToInt64(info_bxnl * 1000) < Convert.ToInt64(-999000000 * 0.001M) || Convert.ToInt64(info_bxnl * 1000) > Convert.ToInt64(9999000000 * 0.001M))
            {
                isValid = false;
            }
            //Resolution protection
            else if ((Convert.ToInt64(info_bxnl * 1000) % Convert.ToInt64(10000 * 0.001M) != 0) && info_bxnl != 9999.00M)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Accepts any non-null string of at most 8192 characters.
        /// </summary>
        protected bool IsValidINFO_BXN(string info_bxn)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (info_bxn == null || info_bxn.Length < 0 || info_bxn.Length > 8192)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Same scheme as IsValidINFO_BXNL with bounds -9000 and 99000 in thousandths, that is -9
        /// to 99, at 0.01 resolution.
        /// </summary>
        protected bool IsValidINFO_IT(decimal info_it)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (Convert.ToInt64(info_it * 1000) < Convert.ToInt64(-9000000 * 0.001M) || Convert.ToInt64(info_it * 1000) > Convert.ToInt64(99000000 * 0.001M))
            {
                isValid = false;
            }
            //Resolution protection
            else if ((Convert.ToInt64(info_it * 1000) % Convert.ToInt64(10000 * 0.001M) != 0) && info_it != 99.00M)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Same bounds and 0.01 resolution as IsValidINFO_BXNL.
        /// </summary>
        protected bool IsValidINFO_PVL(decimal info_pvl)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (Convert.ToInt64(info_pvl * 1000) < Convert.ToInt64(-999000000 * 0.001M) || Convert.ToInt64(info_pvl * 1000) > Convert.ToInt64(9999000000 * 0.001M))
            {
                isValid = false;
            }
            //Resolution protection
            else if ((Convert.ToInt64(info_pvl * 1000) % Convert.ToInt64(10000 * 0.001M) != 0) && info_pvl != 9999.00M)
            {
                isValid = false;
            }
            return isValid;
        }
        protected bool IsValidINFO_PV(string info_pv)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (info_pv == null || info_pv.Length < 0 || info_pv.Length > 8192)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Same bounds and 0.01 resolution as IsValidINFO_BXNL.
        /// </summary>
        protected bool IsValidINFO_MSGL(decimal info_msgl)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (Convert.ToInt64(info_msgl * 1000) < Convert.ToInt64(-999000000 * 0.001M) || Convert.ToInt64(info_msgl * 1000) > Convert.ToInt64(9999000000 * 0.001M))
            {
                isValid = false;
            }
            //Resolution protection
            else if ((Convert.ToInt64(info_msgl * 1000) % Convert.ToInt64(10000 * 0.001M) != 0) && info_msgl != 9999.00M)
            {
                isValid = false;
            }
            return isValid;
        }
        protected bool IsValidINFO_MSG(string info_msg)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (info_msg == null || info_msg.Length < 0 || info_msg.Length > 8192)
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Passes every uint up to 4294967040.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (id < 0 || id > 4294967040)
            {
                isValid = false;
            }
            //Resolution protection
            else if ((id % 1 != 0) && id!= 4294967040)
            {
                isValid = false;
            }
            return isValid;
        }
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            //Range & Out of bound protection
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion

        #region Event(s) and Notification method(s)
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only when a handler is attached and _SendNotification is true; the setters call
        /// this only after a value passes validation, so rejected assignments stay silent.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Private and assigned only here, to true, so notifications depend only on whether a
        /// handler is attached.
        /// </summary>
        bool _SendNotification = true;
        #endregion
    }
}
