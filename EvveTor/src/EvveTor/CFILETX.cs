/*
 * Holds one FILETX record of sixteen values in a single private struct and converts it to and from
 * the program's text formats. Every write goes through a property that clamps a number into range
 * and runs the matching IsValid check; only on success does it store the value and raise
 * PropertyChanged, otherwise the old value stays. Static parameter tables give each field a
 * position and width for the EPA config, macro and payload methods. SetEPACommandPayload reads
 * fields in the same order GetEPACommandPayload writes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Linq;
using System.Net.Sockets;

namespace EvveTor
{
    /// <summary>
    /// Every value lives in the private _FILETX struct, and outside the constructor it is written
    /// only through the validating property setters. Because of that, any value read back from a
    /// property has already passed its IsValid check.
    /// </summary>
    public class CFILETX : INotifyPropertyChanged
    {
        #region "Variables"

        /// <summary>
        /// The layout attribute only matters if the struct is marshalled. Inside this class its
        /// fields are always read and written by name, so reordering them has no effect on the text
        /// formats, which take their order from the ParameterNumber tables and the EPA methods.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct SFILETX
        {
            /// <summary>
            /// Each decimal ending in L is paired with the string that follows it.
            /// SetEPACommandPayload uses its value as that string's character count, so the payload
            /// can only round-trip when, for example, FILETX_BXNL equals the length of FILETX_BXN.
            /// </summary>
            public decimal FILETX_BXNL;
            public string FILETX_BXN;
            /// <summary>
            /// FILETX_FT and FILETX_SEQ are the only numeric values without a string partner. They
            /// are read and written as plain fixed-width numbers.
            /// </summary>
            public decimal FILETX_FT;
            public decimal FILETX_SEQ;
            public decimal FILETX_MD5L;
            public string FILETX_MD5;
            public decimal FILETX_FSIZEL;
            public string FILETX_FSIZE;
            public decimal FILETX_FNL;
            public string FILETX_FN;
            public decimal FILETX_PVL;
            public string FILETX_PV;
            public decimal FILETX_MSGL;
            public string FILETX_MSG;
            /// <summary>
            /// ID and RmrLabel take no part in the command payload or in the per-parameter config
            /// lines. ID appears only in the config prefix, while both are copied, compared and
            /// hashed like the other fields.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// This is the single backing store for every property. Equals, GetHashCode and IsValid
        /// read it directly instead of going through the getters.
        /// </summary>
        private SFILETX _FILETX;

        /// <summary>
        /// These lists are not copied by SetValues, not compared by Equals and not hashed by
        /// GetHashCode, so two instances that differ only here count as equal.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region "Constructors"

        /// <summary>
        /// This flag gates OnPropertyChanged. While it is false, setters still store values but
        /// raise no events.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// The constructor runs before any handler can subscribe, so the PropertyChanged events
        /// raised by SetDefaultValues here reach no one.
        /// </summary>
        public CFILETX()
        {
            // A struct's string fields start out null. Setting them directly here means
            // GetHashCode, which calls GetHashCode on each string, cannot hit null even if an
            // override of SetDefaultValues skips a field.
            _FILETX.FILETX_BXN = string.Empty;
            _FILETX.FILETX_MD5 = string.Empty;
            _FILETX.FILETX_FSIZE = string.Empty;
            _FILETX.FILETX_FN = string.Empty;
            _FILETX.FILETX_PV = string.Empty;
            _FILETX.FILETX_MSG = string.Empty;
            _FILETX.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so an override runs here before the constructor body of
            // any derived class. It must therefore not depend on state that the derived
            // constructor sets up.
            SetDefaultValues();
        }

        ~CFILETX()
        {
        }

        /// <summary>
        /// This chains to the default constructor first, so every field starts at its default and
        /// is then overwritten through the setters. A null argument throws NullReferenceException
        /// inside SetValues.
        /// </summary>
        public CFILETX(CFILETX filetx) : this()
        {
            SetValues(filetx);
        }

        #endregion

        #region "Properties"

        #region Fields
        /// <summary>
        /// Limits: clamped to -999..9999, then it must have at most two decimal places. For
        /// example, 12000 is stored as 9999, while 5.125 is rejected and the old value stays.
        /// </summary>
        public decimal FILETX_BXNL
        {
            get { return _FILETX.FILETX_BXNL; }
            set
            {
                decimal temp = value;
                // The clamp runs before validation, so an out-of-range value is pulled to the
                // nearest limit and stored rather than rejected. It also keeps value*1000 small
                // enough for the Int64 conversion in IsValidFILETX_BXNL.
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                // If validation fails nothing is stored and no event is raised, so callers get no
                // signal that their value was dropped.
                if (IsValidFILETX_BXNL(temp)) { _FILETX.FILETX_BXNL = temp; OnPropertyChanged("FILETX_BXNL"); }
            }
        }

        /// <summary>
        /// Strings are not clamped. A null value or one longer than 8192 characters is dropped
        /// silently and the previous string is kept.
        /// </summary>
        public string FILETX_BXN
        {
            get { return _FILETX.FILETX_BXN; }
            set
            {
                string temp = value;
                if (IsValidFILETX_BXN(temp)) { _FILETX.FILETX_BXN = temp; OnPropertyChanged("FILETX_BXN"); }
            }
        }

        /// <summary>
        /// Clamped to -9..99, then it must have at most two decimal places; for example, 150 is
        /// stored as 99 and -20 as -9.
        /// </summary>
        public decimal FILETX_FT
        {
            get { return _FILETX.FILETX_FT; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)99.0)
                {
                    temp = (decimal)99.0;
                }
                if (temp < (decimal)-9.0)
                {
                    temp = (decimal)-9.0;
                }

                if (IsValidFILETX_FT(temp)) { _FILETX.FILETX_FT = temp; OnPropertyChanged("FILETX_FT"); }
            }
        }

        /// <summary>
        /// Clamped to -9999..99999, then it must have at most two decimal places; for example,
        /// 123456 is stored as 99999.
        /// </summary>
        public decimal FILETX_SEQ
        {
            get { return _FILETX.FILETX_SEQ; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)99999.0)
                {
                    temp = (decimal)99999.0;
                }
                if (temp < (decimal)-9999.0)
                {
                    temp = (decimal)-9999.0;
                }

                if (IsValidFILETX_SEQ(temp)) { _FILETX.FILETX_SEQ = temp; OnPropertyChanged("FILETX_SEQ"); }
            }
        }

        /// <summary>
        /// Clamped to -999..9999 like FILETX_BXNL. Its value becomes the number of characters
        /// SetEPACommandPayload reads for FILETX_MD5.
        /// </summary>
        public decimal FILETX_MD5L
        {
            get { return _FILETX.FILETX_MD5L; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                if (IsValidFILETX_MD5L(temp)) { _FILETX.FILETX_MD5L = temp; OnPropertyChanged("FILETX_MD5L"); }
            }
        }

        /// <summary>
        /// A null value or one over 8192 characters is dropped and the previous string is kept.
        /// Nothing here checks that it matches FILETX_MD5L.
        /// </summary>
        public string FILETX_MD5
        {
            get { return _FILETX.FILETX_MD5; }
            set
            {
                string temp = value;
                if (IsValidFILETX_MD5(temp)) { _FILETX.FILETX_MD5 = temp; OnPropertyChanged("FILETX_MD5"); }
            }
        }

        /// <summary>
        /// Clamped to -999..9999. SetEPACommandPayload uses it as the character count of the
        /// FILETX_FSIZE text that follows it.
        /// </summary>
        public decimal FILETX_FSIZEL
        {
            get { return _FILETX.FILETX_FSIZEL; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                if (IsValidFILETX_FSIZEL(temp)) { _FILETX.FILETX_FSIZEL = temp; OnPropertyChanged("FILETX_FSIZEL"); }
            }
        }

        /// <summary>
        /// FILETX_FSIZE is held as text, not as a number, so it is checked only for null and length
        /// up to 8192.
        /// </summary>
        public string FILETX_FSIZE
        {
            get { return _FILETX.FILETX_FSIZE; }
            set
            {
                string temp = value;
                if (IsValidFILETX_FSIZE(temp)) { _FILETX.FILETX_FSIZE = temp; OnPropertyChanged("FILETX_FSIZE"); }
            }
        }

        /// <summary>
        /// Clamped to -999..9999. It gives the character count of FILETX_FN in the payload.
        /// </summary>
        public decimal FILETX_FNL
        {
            get { return _FILETX.FILETX_FNL; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                if (IsValidFILETX_FNL(temp)) { _FILETX.FILETX_FNL = temp; OnPropertyChanged("FILETX_FNL"); }
            }
        }

        /// <summary>
        /// A null value or one over 8192 characters is dropped silently and the previous value is
        /// kept.
        /// </summary>
        public string FILETX_FN
        {
            get { return _FILETX.FILETX_FN; }
            set
            {
                string temp = value;
                if (IsValidFILETX_FN(temp)) { _FILETX.FILETX_FN = temp; OnPropertyChanged("FILETX_FN"); }
            }
        }

        /// <summary>
        /// Clamped to -999..9999. It gives the character count of FILETX_PV in the payload.
        /// </summary>
        public decimal FILETX_PVL
        {
            get { return _FILETX.FILETX_PVL; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                if (IsValidFILETX_PVL(temp)) { _FILETX.FILETX_PVL = temp; OnPropertyChanged("FILETX_PVL"); }
            }
        }

        /// <summary>
        /// A null value or one over 8192 characters is dropped silently and the previous value is
        /// kept.
        /// </summary>
        public string FILETX_PV
        {
            get { return _FILETX.FILETX_PV; }
            set
            {
                string temp = value;
                if (IsValidFILETX_PV(temp)) { _FILETX.FILETX_PV = temp; OnPropertyChanged("FILETX_PV"); }
            }
        }

        /// <summary>
        /// Clamped to -999..9999. It gives the character count of FILETX_MSG, the last field of the
        /// payload.
        /// </summary>
        public decimal FILETX_MSGL
        {
            get { return _FILETX.FILETX_MSGL; }
            set
            {
                decimal temp = value;
                if (temp > (decimal)9999.0)
                {
                    temp = (decimal)9999.0;
                }
                if (temp < (decimal)-999.0)
                {
                    temp = (decimal)-999.0;
                }

                if (IsValidFILETX_MSGL(temp)) { _FILETX.FILETX_MSGL = temp; OnPropertyChanged("FILETX_MSGL"); }
            }
        }

        /// <summary>
        /// A null value or one over 8192 characters is dropped silently and the previous value is
        /// kept.
        /// </summary>
        public string FILETX_MSG
        {
            get { return _FILETX.FILETX_MSG; }
            set
            {
                string temp = value;
                if (IsValidFILETX_MSG(temp)) { _FILETX.FILETX_MSG = temp; OnPropertyChanged("FILETX_MSG"); }
            }
        }

        /// <summary>
        /// Values above 4294967040 are clamped down to it. The lower check can never change a
        /// UInt32.
        /// </summary>
        public UInt32 ID
        {
            get { return _FILETX.ID; }
            set
            {
                UInt32 temp = value;
                // Example: assigning UInt32.MaxValue (4294967295) stores 4294967040.
                if (temp > (UInt32)4294967040)
                {
                    temp = (UInt32)4294967040;
                }
                if (temp < (UInt32)0)
                {
                    temp = (UInt32)0;
                }

                if (IsValidID(temp)) { _FILETX.ID = temp; OnPropertyChanged("ID"); }
            }
        }

        /// <summary>
        /// The limit is tighter than for the other strings: null or more than 255 characters is
        /// dropped and the previous label is kept.
        /// </summary>
        public string RmrLabel
        {
            get { return _FILETX.RmrLabel; }
            set
            {
                string temp = value;
                if (IsValidRmrLabel(temp)) { _FILETX.RmrLabel = temp; OnPropertyChanged("RmrLabel"); }
            }
        }


        #endregion

        #region Parameters

        /// <summary>
        /// ParameterNumber is the field's position: 0 to 13 in declaration order for the FILETX
        /// values. It is written into each config line and selects the case in GetEPAMacroString,
        /// so renumbering changes both formats.
        /// </summary>
        public static UInt32 FILETX_BXNL_ParameterNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// Width in characters of this number in the command payload. The clamp limits -999 and
        /// 9999 are the widest values that fit in four characters, counting a minus sign.
        /// </summary>
        public static UInt32 FILETX_BXNL_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_BXNL_PropertyID
        {
            get { return 4934; }
        }

        public static UInt32 FILETX_BXN_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// Strings have width 0 because their length varies and is carried by the preceding L
        /// field. They therefore add nothing to GetEPAPayloadLength.
        /// </summary>
        public static UInt32 FILETX_BXN_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_BXN_PropertyID
        {
            get { return 4935; }
        }

        public static UInt32 FILETX_FT_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>
        /// Two characters, which matches the FILETX_FT clamp range of -9..99.
        /// </summary>
        public static UInt32 FILETX_FT_MaxParameterSize
        {
            get { return 2; }
        }

        public static UInt32 FILETX_FT_PropertyID
        {
            get { return 4936; }
        }

        public static UInt32 FILETX_SEQ_ParameterNumber
        {
            get { return 3; }
        }

        /// <summary>
        /// Five characters, which matches the FILETX_SEQ clamp range of -9999..99999.
        /// </summary>
        public static UInt32 FILETX_SEQ_MaxParameterSize
        {
            get { return 5; }
        }

        public static UInt32 FILETX_SEQ_PropertyID
        {
            get { return 4937; }
        }

        public static UInt32 FILETX_MD5L_ParameterNumber
        {
            get { return 4; }
        }

        public static UInt32 FILETX_MD5L_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_MD5L_PropertyID
        {
            get { return 4938; }
        }

        public static UInt32 FILETX_MD5_ParameterNumber
        {
            get { return 5; }
        }

        public static UInt32 FILETX_MD5_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_MD5_PropertyID
        {
            get { return 4939; }
        }

        public static UInt32 FILETX_FSIZEL_ParameterNumber
        {
            get { return 6; }
        }

        public static UInt32 FILETX_FSIZEL_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_FSIZEL_PropertyID
        {
            get { return 4940; }
        }

        public static UInt32 FILETX_FSIZE_ParameterNumber
        {
            get { return 7; }
        }

        public static UInt32 FILETX_FSIZE_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_FSIZE_PropertyID
        {
            get { return 4941; }
        }

        public static UInt32 FILETX_FNL_ParameterNumber
        {
            get { return 8; }
        }

        public static UInt32 FILETX_FNL_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_FNL_PropertyID
        {
            get { return 4942; }
        }

        public static UInt32 FILETX_FN_ParameterNumber
        {
            get { return 9; }
        }

        public static UInt32 FILETX_FN_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_FN_PropertyID
        {
            get { return 4943; }
        }

        public static UInt32 FILETX_PVL_ParameterNumber
        {
            get { return 10; }
        }

        public static UInt32 FILETX_PVL_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_PVL_PropertyID
        {
            get { return 4944; }
        }

        public static UInt32 FILETX_PV_ParameterNumber
        {
            get { return 11; }
        }

        public static UInt32 FILETX_PV_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_PV_PropertyID
        {
            get { return 4945; }
        }

        public static UInt32 FILETX_MSGL_ParameterNumber
        {
            get { return 12; }
        }

        public static UInt32 FILETX_MSGL_MaxParameterSize
        {
            get { return 4; }
        }

        public static UInt32 FILETX_MSGL_PropertyID
        {
            get { return 4946; }
        }

        public static UInt32 FILETX_MSG_ParameterNumber
        {
            get { return 13; }
        }

        public static UInt32 FILETX_MSG_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 FILETX_MSG_PropertyID
        {
            get { return 4947; }
        }

        /// <summary>
        /// This shares number 0 with FILETX_BXNL, but ID never appears in a per-parameter line or
        /// in the macro switch, so the two cannot clash there.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }

        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 4969; }
        }

        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }


        #endregion
        #endregion

        #region "Methods"

        /// <summary>
        /// Resets every field through its setter, so each reset raises PropertyChanged when
        /// notifications are on. All defaults pass validation: zero is in every numeric range and
        /// empty strings are allowed.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            FILETX_BXNL = (decimal)0.0;
            FILETX_BXN = "";
            FILETX_FT = (decimal)0.0;
            FILETX_SEQ = (decimal)0.0;
            FILETX_MD5L = (decimal)0.0;
            FILETX_MD5 = "";
            FILETX_FSIZEL = (decimal)0.0;
            FILETX_FSIZE = "";
            FILETX_FNL = (decimal)0.0;
            FILETX_FN = "";
            FILETX_PVL = (decimal)0.0;
            FILETX_PV = "";
            FILETX_MSGL = (decimal)0.0;
            FILETX_MSG = "";
            ID = 0;
            RmrLabel = "";

        }

        /// <summary>
        /// Copies field by field through the setters, so each value is re-validated and raises its
        /// own event. The source's values already passed the same checks, so none are dropped
        /// unless a subclass changes the rules. The unknown-node lists are not copied.
        /// </summary>
        public void SetValues(CFILETX filetx)
        {
            // Special case for value types or strings [they don't need cloning]
            FILETX_BXNL = filetx.FILETX_BXNL;
            FILETX_BXN = filetx.FILETX_BXN;
            FILETX_FT = filetx.FILETX_FT;
            FILETX_SEQ = filetx.FILETX_SEQ;
            FILETX_MD5L = filetx.FILETX_MD5L;
            FILETX_MD5 = filetx.FILETX_MD5;
            FILETX_FSIZEL = filetx.FILETX_FSIZEL;
            FILETX_FSIZE = filetx.FILETX_FSIZE;
            FILETX_FNL = filetx.FILETX_FNL;
            FILETX_FN = filetx.FILETX_FN;
            FILETX_PVL = filetx.FILETX_PVL;
            FILETX_PV = filetx.FILETX_PV;
            FILETX_MSGL = filetx.FILETX_MSGL;
            FILETX_MSG = filetx.FILETX_MSG;
            ID = filetx.ID;
            RmrLabel = filetx.RmrLabel;
        }

        /// <summary>
        /// Compares all sixteen stored values. The string comparisons are ordinal and
        /// case-sensitive, and decimals compare by value, so 1.0 equals 1.00. A null argument or a
        /// non-CFILETX returns false, while a subclass instance passes the type test.
        /// </summary>
        public override bool Equals(Object other)
        {
            // Not equal if other object is not of the correct type
            if (other is CFILETX == false) { return false; }

            if (_FILETX.FILETX_BXNL != ((CFILETX)other)._FILETX.FILETX_BXNL) { return false; }
            if (_FILETX.FILETX_BXN != ((CFILETX)other)._FILETX.FILETX_BXN) { return false; }
            if (_FILETX.FILETX_FT != ((CFILETX)other)._FILETX.FILETX_FT) { return false; }
            if (_FILETX.FILETX_SEQ != ((CFILETX)other)._FILETX.FILETX_SEQ) { return false; }
            if (_FILETX.FILETX_MD5L != ((CFILETX)other)._FILETX.FILETX_MD5L) { return false; }
            if (_FILETX.FILETX_MD5 != ((CFILETX)other)._FILETX.FILETX_MD5) { return false; }
            if (_FILETX.FILETX_FSIZEL != ((CFILETX)other)._FILETX.FILETX_FSIZEL) { return false; }
            if (_FILETX.FILETX_FSIZE != ((CFILETX)other)._FILETX.FILETX_FSIZE) { return false; }
            if (_FILETX.FILETX_FNL != ((CFILETX)other)._FILETX.FILETX_FNL) { return false; }
            if (_FILETX.FILETX_FN != ((CFILETX)other)._FILETX.FILETX_FN) { return false; }
            if (_FILETX.FILETX_PVL != ((CFILETX)other)._FILETX.FILETX_PVL) { return false; }
            if (_FILETX.FILETX_PV != ((CFILETX)other)._FILETX.FILETX_PV) { return false; }
            if (_FILETX.FILETX_MSGL != ((CFILETX)other)._FILETX.FILETX_MSGL) { return false; }
            if (_FILETX.FILETX_MSG != ((CFILETX)other)._FILETX.FILETX_MSG) { return false; }
            if (_FILETX.ID != ((CFILETX)other)._FILETX.ID) { return false; }
            if (_FILETX.RmrLabel != ((CFILETX)other)._FILETX.RmrLabel) { return false; }

            return true;
        }

        /// <summary>
        /// Built from the same sixteen fields as Equals, so equal objects always get equal hashes.
        /// Every property write changes the hash, so an instance used as a dictionary key or set
        /// member must not be modified. It relies on the string fields never being null.
        /// </summary>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-add wrap around on overflow instead of throwing.
            unchecked
            {
                int hash = 17;
                // Example: after this first step the hash is 17*31 plus the field's hash, that is
                // 527 plus the field's hash. Each later field multiplies the running total by 31
                // again, so field order affects the result.
                hash = hash * 31 + _FILETX.FILETX_BXNL.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_BXN.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_FT.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_SEQ.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_MD5L.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_MD5.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_FSIZEL.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_FSIZE.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_FNL.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_FN.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_PVL.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_PV.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_MSGL.GetHashCode();
                hash = hash * 31 + _FILETX.FILETX_MSG.GetHashCode();
                hash = hash * 31 + _FILETX.ID.GetHashCode();
                hash = hash * 31 + _FILETX.RmrLabel.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Re-runs every field check against the stored values and stops at the first failure.
        /// Stored values come only from the constructor's empty strings or from setters that
        /// already passed these checks, so for this class the result confirms the existing
        /// invariant; overrides can add rules.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidFILETX_BXNL(_FILETX.FILETX_BXNL) &&
                    IsValidFILETX_BXN(_FILETX.FILETX_BXN) &&
                    IsValidFILETX_FT(_FILETX.FILETX_FT) &&
                    IsValidFILETX_SEQ(_FILETX.FILETX_SEQ) &&
                    IsValidFILETX_MD5L(_FILETX.FILETX_MD5L) &&
                    IsValidFILETX_MD5(_FILETX.FILETX_MD5) &&
                    IsValidFILETX_FSIZEL(_FILETX.FILETX_FSIZEL) &&
                    IsValidFILETX_FSIZE(_FILETX.FILETX_FSIZE) &&
                    IsValidFILETX_FNL(_FILETX.FILETX_FNL) &&
                    IsValidFILETX_FN(_FILETX.FILETX_FN) &&
                    IsValidFILETX_PVL(_FILETX.FILETX_PVL) &&
                    IsValidFILETX_PV(_FILETX.FILETX_PV) &&
                    IsValidFILETX_MSGL(_FILETX.FILETX_MSGL) &&
                    IsValidFILETX_MSG(_FILETX.FILETX_MSG) &&
                    IsValidID(_FILETX.ID) &&
                    IsValidRmrLabel(_FILETX.RmrLabel));
        }

        /// <summary>
        /// The prefix is the numeric code of TPCFileSaveType.TPC and the ID, each followed by a
        /// comma. For example, ID 7 gives the TPC code followed by ",7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = System.String.Format("{0},{1},", (UInt16)TPCFileSaveType.TPC, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per FILETX field to configString, in ParameterNumber
        /// order, without clearing it. Each line is the prefix, the TPC_.FILETX code, the parameter
        /// number and the value. ID and RmrLabel get no line.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Numbers are formatted with InvariantCulture so the decimal separator is always a
            // dot. A culture that uses a comma would otherwise add an extra field to these
            // comma-separated lines.
            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_BXNL_ParameterNumber, FILETX_BXNL);

            // String values are inserted as they are, so culture has no effect on them.
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_BXN_ParameterNumber, FILETX_BXN);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_FT_ParameterNumber, FILETX_FT);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_SEQ_ParameterNumber, FILETX_SEQ);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_MD5L_ParameterNumber, FILETX_MD5L);

            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_MD5_ParameterNumber, FILETX_MD5);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_FSIZEL_ParameterNumber, FILETX_FSIZEL);

            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_FSIZE_ParameterNumber, FILETX_FSIZE);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_FNL_ParameterNumber, FILETX_FNL);

            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_FN_ParameterNumber, FILETX_FN);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_PVL_ParameterNumber, FILETX_PVL);

            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_PV_ParameterNumber, FILETX_PV);

            configString += System.String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_MSGL_ParameterNumber, FILETX_MSGL);

            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)TPC_.FILETX, (UInt16)FILETX_MSG_ParameterNumber, FILETX_MSG);

        }

        /// <summary>
        /// Unlike GetEPAConfigString, this overwrites configString rather than appending to it. The
        /// result has no trailing comma.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = System.String.Format("{0},{1}", (UInt16)TPCFileSaveType.TPC, this.ID);
        }

        /// <summary>
        /// Returns "prefix,value" for a single field chosen by parameterNumber, using the same
        /// numbering as the ParameterNumber tables. For example, parameterNumber 3 with FILETX_SEQ
        /// 42 gives "prefix,42".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // The output is cleared first, so any combination with no matching case returns an
            // empty string rather than the caller's old text.
            macrostring = string.Empty;

            string STPrefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 0 is handled; any other subBlockNumber leaves the result empty.
            if (subBlockNumber == 0)
            {
                switch (parameterNumber)
                {
                    case 0:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_BXNL);
                        }
                        break;
                    case 1:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_BXN);
                        }
                        break;
                    case 2:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_FT);
                        }
                        break;
                    case 3:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_SEQ);
                        }
                        break;
                    case 4:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_MD5L);
                        }
                        break;
                    case 5:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_MD5);
                        }
                        break;
                    case 6:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_FSIZEL);
                        }
                        break;
                    case 7:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_FSIZE);
                        }
                        break;
                    case 8:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_FNL);
                        }
                        break;
                    case 9:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_FN);
                        }
                        break;
                    case 10:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_PVL);
                        }
                        break;
                    case 11:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_PV);
                        }
                        break;
                    case 12:
                        {
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILETX_MSGL);
                        }
                        break;
                    case 13:
                        {
                            macrostring = string.Format("{0},{1}", prefix, FILETX_MSG);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sums the fixed widths of the numeric fields. Strings add nothing because their widths
        /// are 0, so the total covers only the numeric fields in the payload.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 totalLength = 0;

            totalLength += FILETX_BXNL_MaxParameterSize;

            totalLength += FILETX_BXN_MaxParameterSize;

            totalLength += FILETX_FT_MaxParameterSize;

            totalLength += FILETX_SEQ_MaxParameterSize;

            totalLength += FILETX_MD5L_MaxParameterSize;

            totalLength += FILETX_MD5_MaxParameterSize;

            totalLength += FILETX_FSIZEL_MaxParameterSize;

            totalLength += FILETX_FSIZE_MaxParameterSize;

            totalLength += FILETX_FNL_MaxParameterSize;

            totalLength += FILETX_FN_MaxParameterSize;

            totalLength += FILETX_PVL_MaxParameterSize;

            totalLength += FILETX_PV_MaxParameterSize;

            totalLength += FILETX_MSGL_MaxParameterSize;

            totalLength += FILETX_MSG_MaxParameterSize;

            totalLength += ID_MaxParameterSize;


            // With the current tables the total is 4+2+5+4+4+4+4+4 = 31, so the result is "31".
            payloadLength = string.Format("{0}", totalLength);
        }

        /// <summary>
        /// Appends the fields to payload, each numeric one through C1Packet.ConvertNumberToString
        /// with its width, in the order SetEPACommandPayload reads them. Each string follows its L
        /// number. FILETX_FT and FILETX_SEQ stand alone.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The L values are written as they are stored, not computed from their strings. The
            // caller must keep each one equal to its string's length for the payload to parse back
            // correctly.
            payload += C1Packet.ConvertNumberToString((decimal)FILETX_BXNL, FILETX_BXNL_MaxParameterSize, FILETX_BXNL.ToString().Length);

            // Strings are appended raw, with no padding or terminator. Their extent in the payload
            // is known only from the preceding L value.
            payload += FILETX_BXN;

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_FT, FILETX_FT_MaxParameterSize, FILETX_FT.ToString().Length);

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_SEQ, FILETX_SEQ_MaxParameterSize, FILETX_SEQ.ToString().Length);

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_MD5L, FILETX_MD5L_MaxParameterSize, FILETX_MD5L.ToString().Length);

            payload += FILETX_MD5;

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_FSIZEL, FILETX_FSIZEL_MaxParameterSize, FILETX_FSIZEL.ToString().Length);

            payload += FILETX_FSIZE;

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_FNL, FILETX_FNL_MaxParameterSize, FILETX_FNL.ToString().Length);

            payload += FILETX_FN;

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_PVL, FILETX_PVL_MaxParameterSize, FILETX_PVL.ToString().Length);

            payload += FILETX_PV;

            payload += C1Packet.ConvertNumberToString((decimal)FILETX_MSGL, FILETX_MSGL_MaxParameterSize, FILETX_MSGL.ToString().Length);

            payload += FILETX_MSG;

        }

        /// <summary>
        /// Parses a payload built like GetEPACommandPayload's output, in the same field order. The
        /// payloadIndex cursor is passed by ref to C1Packet.ConvertStringToNumber and advanced by
        /// hand after each string. ID and RmrLabel are left unchanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadIndex = 0;
            int dataSize = 0;

            // Parsed numbers go through the setters, so they are clamped and validated like any
            // other assignment.
            FILETX_BXNL = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_BXNL_MaxParameterSize);

            // The length is read back from the property after the set. If the parsed number was
            // rejected, the previous length is used instead. A negative length, or one running
            // past the end of the payload, makes Substring throw and leaves the earlier fields
            // already updated.
            dataSize = System.Convert.ToInt32(FILETX_BXNL);
            // Takes exactly the next dataSize characters and trims NUL characters from both ends.
            // For example, a length of 5 over "abc\0\0" stores "abc" and still advances the cursor
            // by 5.
            FILETX_BXN = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

            // FILETX_FT and FILETX_SEQ are read one after the other with no string between them,
            // matching the order in which they are written.
            FILETX_FT = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_FT_MaxParameterSize);

            FILETX_SEQ = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_SEQ_MaxParameterSize);

            FILETX_MD5L = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_MD5L_MaxParameterSize);

            dataSize = System.Convert.ToInt32(FILETX_MD5L);
            FILETX_MD5 = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

            FILETX_FSIZEL = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_FSIZEL_MaxParameterSize);

            dataSize = System.Convert.ToInt32(FILETX_FSIZEL);
            FILETX_FSIZE = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

            FILETX_FNL = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_FNL_MaxParameterSize);

            dataSize = System.Convert.ToInt32(FILETX_FNL);
            FILETX_FN = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

            FILETX_PVL = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_PVL_MaxParameterSize);

            dataSize = System.Convert.ToInt32(FILETX_PVL);
            FILETX_PV = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

            FILETX_MSGL = C1Packet.ConvertStringToNumber(payload, ref payloadIndex, FILETX_MSGL_MaxParameterSize);

            dataSize = System.Convert.ToInt32(FILETX_MSGL);
            FILETX_MSG = payload.Substring(payloadIndex, dataSize).Trim('\0');
            payloadIndex += dataSize;

        }


        #endregion

        #region "IsValid"

        /// <summary>
        /// Works on value*1000 converted to Int64, which rounds to the nearest whole number with
        /// ties going to even. Example: 12.34 becomes 12340 and is valid, while 12.345 becomes
        /// 12345 and fails the step check.
        /// </summary>
        protected Boolean IsValidFILETX_BXNL(decimal filetx_bxnl)
        {
            Boolean valid = true;
            // -999000..9999000 is -999..9999 scaled by 1000. After the range check, a remainder
            // mod 10 that is not zero means a third decimal digit, so the value is rejected.
            // 12.3404 rounds to 12340 and passes. The 9999 exemption never applies, since 9999000
            // is already divisible by 10.
            if ((System.Convert.ToInt64(filetx_bxnl * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_bxnl * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_bxnl * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_bxnl != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts any non-null string up to 8192 characters, including the empty string. The
        /// Length &lt; 0 test can never be true.
        /// </summary>
        protected Boolean IsValidFILETX_BXN(string filetx_bxn)
        {
            Boolean valid = true;
            if ((filetx_bxn == null) || (filetx_bxn.Length < (Int64)0) || (filetx_bxn.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same scaled check as IsValidFILETX_BXNL over -9..99 (-9000..99000). For example, -9.5
        /// scales to -9500 and is out of range.
        /// </summary>
        protected Boolean IsValidFILETX_FT(decimal filetx_ft)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_ft * 1000) < (Int64)(-9000)) || (System.Convert.ToInt64(filetx_ft * 1000) > (Int64)(99000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_ft * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_ft != (decimal)99.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same scaled check over -9999..99999 (-9999000..99999000). For example, 100.01 gives
        /// 100010 and passes, while 100.015 gives 100015 and fails.
        /// </summary>
        protected Boolean IsValidFILETX_SEQ(decimal filetx_seq)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_seq * 1000) < (Int64)(-9999000)) || (System.Convert.ToInt64(filetx_seq * 1000) > (Int64)(99999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_seq * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_seq != (decimal)99999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same range and two-decimal rule as IsValidFILETX_BXNL: -999..9999 scaled by 1000.
        /// </summary>
        protected Boolean IsValidFILETX_MD5L(decimal filetx_md5l)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_md5l * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_md5l * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_md5l * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_md5l != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or over 8192 characters fails. The content is not checked in any way.
        /// </summary>
        protected Boolean IsValidFILETX_MD5(string filetx_md5)
        {
            Boolean valid = true;
            if ((filetx_md5 == null) || (filetx_md5.Length < (Int64)0) || (filetx_md5.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same range and two-decimal rule as IsValidFILETX_BXNL: -999..9999 scaled by 1000.
        /// </summary>
        protected Boolean IsValidFILETX_FSIZEL(decimal filetx_fsizel)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_fsizel * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_fsizel * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_fsizel * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_fsizel != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Only null and length are checked, so any text up to 8192 characters passes, numeric or
        /// not.
        /// </summary>
        protected Boolean IsValidFILETX_FSIZE(string filetx_fsize)
        {
            Boolean valid = true;
            if ((filetx_fsize == null) || (filetx_fsize.Length < (Int64)0) || (filetx_fsize.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same range and two-decimal rule as IsValidFILETX_BXNL: -999..9999 scaled by 1000.
        /// </summary>
        protected Boolean IsValidFILETX_FNL(decimal filetx_fnl)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_fnl * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_fnl * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_fnl * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_fnl != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or over 8192 characters fails; the empty string passes.
        /// </summary>
        protected Boolean IsValidFILETX_FN(string filetx_fn)
        {
            Boolean valid = true;
            if ((filetx_fn == null) || (filetx_fn.Length < (Int64)0) || (filetx_fn.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same range and two-decimal rule as IsValidFILETX_BXNL: -999..9999 scaled by 1000.
        /// </summary>
        protected Boolean IsValidFILETX_PVL(decimal filetx_pvl)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_pvl * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_pvl * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_pvl * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_pvl != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or over 8192 characters fails; the empty string passes.
        /// </summary>
        protected Boolean IsValidFILETX_PV(string filetx_pv)
        {
            Boolean valid = true;
            if ((filetx_pv == null) || (filetx_pv.Length < (Int64)0) || (filetx_pv.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same range and two-decimal rule as IsValidFILETX_BXNL: -999..9999 scaled by 1000.
        /// </summary>
        protected Boolean IsValidFILETX_MSGL(decimal filetx_msgl)
        {
            Boolean valid = true;
            if ((System.Convert.ToInt64(filetx_msgl * 1000) < (Int64)(-999000)) || (System.Convert.ToInt64(filetx_msgl * 1000) > (Int64)(9999000)))
            {
                valid = false;
            }
            else if (((System.Convert.ToInt64(filetx_msgl * 1000) % ((Int64)((decimal)10))) != 0) && (filetx_msgl != (decimal)9999.0))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or over 8192 characters fails; the empty string passes.
        /// </summary>
        protected Boolean IsValidFILETX_MSG(string filetx_msg)
        {
            Boolean valid = true;
            if ((filetx_msg == null) || (filetx_msg.Length < (Int64)0) || (filetx_msg.Length > (Int64)8192))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Only the upper limit of 4294967040 can reject a value. A UInt32 is never below zero, and
        /// id % 1 is always zero.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean valid = true;
            if ((id < (UInt32)0) || (id > (UInt32)4294967040))
            {
                valid = false;
            }
            else if ((id % (UInt32)1 != 0) && (id != (UInt32)4294967040))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts a non-null label of up to 255 characters, a far smaller limit than the 8192 used
        /// for the FILETX strings.
        /// </summary>
        protected Boolean IsValidRmrLabel(string rmrlabel)
        {
            Boolean valid = true;
            if ((rmrlabel == null) || (rmrlabel.Length < (Int64)0) || (rmrlabel.Length > (Int64)255))
            {
                valid = false;
            }

            return valid;
        }
        #endregion

        #region "INotifyPropertyChange"


        /// <summary>
        /// Raised by each successful property set, with the property's name as the argument.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called only after a value has been stored, so handlers that read the property see the
        /// new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            // Checking for null first means that with no subscribers nothing is raised and no
            // exception occurs.
            if ((PropertyChanged != null) && (_SendNotification))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
