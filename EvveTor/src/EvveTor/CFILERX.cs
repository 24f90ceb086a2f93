/*
 * Holds sixteen values, fourteen numbered parameters plus ID and RmrLabel, in one private struct,
 * _FILERX, and exposes each through a property whose setter clamps numbers to a range, checks the
 * result, stores it and raises PropertyChanged. Invalid input is dropped without an error, so a
 * property keeps its previous value. The same stored values are written out as comma-separated
 * configuration lines, as a single "prefix,value" macro string, or as one concatenated payload in
 * which each text value follows its own length field. SetEPACommandPayload reads that payload back
 * in the same field order that GetEPACommandPayload writes it, so the two methods must change
 * together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using C1 = EvveTor;

namespace EvveTor
{
    /// <summary>
    /// Every getter, setter, Equals and IsValid goes through the single _FILERX struct. The static
    /// ParameterNumber, MaxParameterSize and PropertyID members describe each property for the text
    /// formats below.
    /// </summary>
    public class CFILERX : INotifyPropertyChanged
    {
        /// <summary>
        /// Default constructor
        /// Fills with default values
        /// Makes no notification
        /// </summary>
        public CFILERX()
        {
            // The string fields are set directly so that no getter returns null, even if an
            // override of the virtual SetDefaultValues skips a field; the string setters would
            // reject null, so this cannot be done through them.
            _FILERX.FILERX_BXN = string.Empty;
            _FILERX.FILERX_MD5 = string.Empty;
            _FILERX.FILERX_FSIZE = string.Empty;
            _FILERX.FILERX_FN = string.Empty;
            _FILERX.FILERX_PV = string.Empty;
            _FILERX.FILERX_MSG = string.Empty;
            _FILERX.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor body has run.
            SetDefaultValues();
        }

        public CFILERX(CFILERX filerx)
            : this()
        {
            // this() has already filled the defaults. Every value is then copied through the
            // setters, so it is clamped and checked again. A null argument throws
            // NullReferenceException on the first read inside SetValues. The unknown-node lists
            // and event subscribers are not copied.
            SetValues(filerx);       
        }

        ~CFILERX()
        {
        }

        #region Parameters
        /// <summary>
        /// Parameter FILERX_BXNL - Buffer id for file
        /// </summary>
        public decimal FILERX_BXNL 
        {
            get { return _FILERX.FILERX_BXNL; }
            set 
            {

                decimal tmpValue = value;

                // Clamp before checking, so out-of-range input is pulled to the nearest limit
                // rather than rejected: 12000 becomes 9999 and -5000 becomes -999.
                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // After clamping, only a value with more than two decimals can still fail. For
                // example, 1.005 is inside the range but fails the step check in
                // IsValidFILERX_BXNL, so the old value stays and no event is raised.
                if (IsValidFILERX_BXNL(tmpValue))
                {
                    _FILERX.FILERX_BXNL = tmpValue;
                    OnPropertyChanged("FILERX_BXNL");
                }
            }
        }

        /// <summary>
        /// ParameterNumber matches the number that GetEPAConfigString writes and that
        /// GetEPAMacroString switches on. MaxParameterSize is the width passed to
        /// ConvertNumberToString and added up by GetEPAPayloadLength.
        /// </summary>
        public static uint FILERX_BXNL_ParameterNumber { get { return 0; } }

        public static uint FILERX_BXNL_MaxParameterSize { get { return 4; } }

        public static uint FILERX_BXNL_PropertyID { get { return 4948; } }
        /// <summary>
        /// Parameter FILERX_BXN - Buffer name for file
        /// </summary>
        public string FILERX_BXN 
        {
            get { return _FILERX.FILERX_BXN; }
            set 
            {

                string tmpValue = value;

                // A null value or one longer than 8192 characters is ignored and the previous text
                // is kept. An empty string is accepted.
                if (IsValidFILERX_BXN(tmpValue))
                {
                    _FILERX.FILERX_BXN = tmpValue;
                    OnPropertyChanged("FILERX_BXN");
                }
            }
        }

        public static uint FILERX_BXN_ParameterNumber { get { return 1; } }

        /// <summary>
        /// Text parameters report size 0: their length is carried by the preceding length field
        /// (FILERX_BXNL here), so GetEPAPayloadLength counts none of their characters.
        /// </summary>
        public static uint FILERX_BXN_MaxParameterSize { get { return 0; } }

        public static uint FILERX_BXN_PropertyID { get { return 4949; } }
        /// <summary>
        /// Parameter FILERX_FT - File timeout
        /// </summary>
        public decimal FILERX_FT 
        {
            get { return _FILERX.FILERX_FT; }
            set 
            {

                decimal tmpValue = value;

                // This parameter uses a narrower range, -9 to 99. For example, 150 is stored as 99
                // and -20 as -9.
                if (tmpValue > (decimal)99.000)
                {
                    tmpValue = (decimal)99.000;
                }
                if (tmpValue < (decimal)-9.000)
                {
                    tmpValue = (decimal)-9.000;
                }
                if (IsValidFILERX_FT(tmpValue))
                {
                    _FILERX.FILERX_FT = tmpValue;
                    OnPropertyChanged("FILERX_FT");
                }
            }
        }

        public static uint FILERX_FT_ParameterNumber { get { return 2; } }

        /// <summary>
        /// A width of 2 matches the two digits of the upper limit 99.
        /// </summary>
        public static uint FILERX_FT_MaxParameterSize { get { return 2; } }

        public static uint FILERX_FT_PropertyID { get { return 4950; } }
        /// <summary>
        /// Parameter FILERX_SEQ - Sequence number of the acknowledged packet
        /// </summary>
        public decimal FILERX_SEQ 
        {
            get { return _FILERX.FILERX_SEQ; }
            set 
            {

                decimal tmpValue = value;

                // The widest numeric range in the class, -9999 to 99999, so 120000 is stored as
                // 99999.
                if (tmpValue > (decimal)99999.000)
                {
                    tmpValue = (decimal)99999.000;
                }
                if (tmpValue < (decimal)-9999.000)
                {
                    tmpValue = (decimal)-9999.000;
                }
                if (IsValidFILERX_SEQ(tmpValue))
                {
                    _FILERX.FILERX_SEQ = tmpValue;
                    OnPropertyChanged("FILERX_SEQ");
                }
            }
        }

        public static uint FILERX_SEQ_ParameterNumber { get { return 3; } }

        /// <summary>
        /// A width of 5 matches the five digits of the upper limit 99999.
        /// </summary>
        public static uint FILERX_SEQ_MaxParameterSize { get { return 5; } }

        public static uint FILERX_SEQ_PropertyID { get { return 4951; } }
        /// <summary>
        /// Parameter FILERX_MD5L - Length of MD5 block
        /// </summary>
        public decimal FILERX_MD5L 
        {
            get { return _FILERX.FILERX_MD5L; }
            set 
            {

                decimal tmpValue = value;

                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // Like the other length fields, clamped to -999..9999. Its value later tells
                // SetEPACommandPayload how many characters FILERX_MD5 occupies.
                if (IsValidFILERX_MD5L(tmpValue))
                {
                    _FILERX.FILERX_MD5L = tmpValue;
                    OnPropertyChanged("FILERX_MD5L");
                }
            }
        }

        public static uint FILERX_MD5L_ParameterNumber { get { return 4; } }

        public static uint FILERX_MD5L_MaxParameterSize { get { return 4; } }

        public static uint FILERX_MD5L_PropertyID { get { return 4952; } }
        /// <summary>
        /// Parameter FILERX_MD5 - MD5 block for file
        /// </summary>
        public string FILERX_MD5 
        {
            get { return _FILERX.FILERX_MD5; }
            set 
            {

                string tmpValue = value;

                // Same null and 8192-character rule as the other text parameters.
                if (IsValidFILERX_MD5(tmpValue))
                {
                    _FILERX.FILERX_MD5 = tmpValue;
                    OnPropertyChanged("FILERX_MD5");
                }
            }
        }

        public static uint FILERX_MD5_ParameterNumber { get { return 5; } }

        public static uint FILERX_MD5_MaxParameterSize { get { return 0; } }

        public static uint FILERX_MD5_PropertyID { get { return 4953; } }
        /// <summary>
        /// Parameter FILERX_FSIZEL - File size length
        /// </summary>
        public decimal FILERX_FSIZEL 
        {
            get { return _FILERX.FILERX_FSIZEL; }
            set 
            {

                decimal tmpValue = value;

                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // Clamped to -999..9999. Its value later tells SetEPACommandPayload how many
                // characters of text FILERX_FSIZE occupies.
                if (IsValidFILERX_FSIZEL(tmpValue))
                {
                    _FILERX.FILERX_FSIZEL = tmpValue;
                    OnPropertyChanged("FILERX_FSIZEL");
                }
            }
        }

        public static uint FILERX_FSIZEL_ParameterNumber { get { return 6; } }

        public static uint FILERX_FSIZEL_MaxParameterSize { get { return 4; } }

        public static uint FILERX_FSIZEL_PropertyID { get { return 4954; } }
        /// <summary>
        /// Parameter FILERX_FSIZE - File size of file in decimal string
        /// </summary>
        public string FILERX_FSIZE 
        {
            get { return _FILERX.FILERX_FSIZE; }
            set 
            {

                string tmpValue = value;

                // The file size is kept as text. The setter checks only for null and length, not
                // whether the text holds digits.
                if (IsValidFILERX_FSIZE(tmpValue))
                {
                    _FILERX.FILERX_FSIZE = tmpValue;
                    OnPropertyChanged("FILERX_FSIZE");
                }
            }
        }

        public static uint FILERX_FSIZE_ParameterNumber { get { return 7; } }

        public static uint FILERX_FSIZE_MaxParameterSize { get { return 0; } }

        public static uint FILERX_FSIZE_PropertyID { get { return 4955; } }
        /// <summary>
        /// Parameter FILERX_FNL - File name length
        /// </summary>
        public decimal FILERX_FNL 
        {
            get { return _FILERX.FILERX_FNL; }
            set 
            {

                decimal tmpValue = value;

                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // Clamped to -999..9999. SetEPACommandPayload uses it to cut FILERX_FN out of the
                // payload.
                if (IsValidFILERX_FNL(tmpValue))
                {
                    _FILERX.FILERX_FNL = tmpValue;
                    OnPropertyChanged("FILERX_FNL");
                }
            }
        }

        public static uint FILERX_FNL_ParameterNumber { get { return 8; } }

        public static uint FILERX_FNL_MaxParameterSize { get { return 4; } }

        public static uint FILERX_FNL_PropertyID { get { return 4956; } }
        /// <summary>
        /// Parameter FILERX_FN - File name
        /// </summary>
        public string FILERX_FN 
        {
            get { return _FILERX.FILERX_FN; }
            set 
            {

                string tmpValue = value;

                // Same null and 8192-character rule as the other text parameters.
                if (IsValidFILERX_FN(tmpValue))
                {
                    _FILERX.FILERX_FN = tmpValue;
                    OnPropertyChanged("FILERX_FN");
                }
            }
        }

        public static uint FILERX_FN_ParameterNumber { get { return 9; } }

        public static uint FILERX_FN_MaxParameterSize { get { return 0; } }

        public static uint FILERX_FN_PropertyID { get { return 4957; } }
        /// <summary>
        /// Parameter FILERX_PVL - Protocol version length
        /// </summary>
        public decimal FILERX_PVL 
        {
            get { return _FILERX.FILERX_PVL; }
            set 
            {

                decimal tmpValue = value;

                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // Clamped to -999..9999. SetEPACommandPayload uses it to cut FILERX_PV out of the
                // payload.
                if (IsValidFILERX_PVL(tmpValue))
                {
                    _FILERX.FILERX_PVL = tmpValue;
                    OnPropertyChanged("FILERX_PVL");
                }
            }
        }

        public static uint FILERX_PVL_ParameterNumber { get { return 10; } }

        public static uint FILERX_PVL_MaxParameterSize { get { return 4; } }

        public static uint FILERX_PVL_PropertyID { get { return 4958; } }
        /// <summary>
        /// Parameter FILERX_PV - Protocol version
        /// </summary>
        public string FILERX_PV 
        {
            get { return _FILERX.FILERX_PV; }
            set 
            {

                string tmpValue = value;

                // Same null and 8192-character rule as the other text parameters.
                if (IsValidFILERX_PV(tmpValue))
                {
                    _FILERX.FILERX_PV = tmpValue;
                    OnPropertyChanged("FILERX_PV");
                }
            }
        }

        public static uint FILERX_PV_ParameterNumber { get { return 11; } }

        public static uint FILERX_PV_MaxParameterSize { get { return 0; } }

        public static uint FILERX_PV_PropertyID { get { return 4959; } }
        /// <summary>
        /// Parameter FILERX_MSGL - Error message length
        /// </summary>
        public decimal FILERX_MSGL 
        {
            get { return _FILERX.FILERX_MSGL; }
            set 
            {

                decimal tmpValue = value;

                if (tmpValue > (decimal)9999.000)
                {
                    tmpValue = (decimal)9999.000;
                }
                if (tmpValue < (decimal)-999.000)
                {
                    tmpValue = (decimal)-999.000;
                }
                // Clamped to -999..9999. SetEPACommandPayload uses it to cut FILERX_MSG out of the
                // payload.
                if (IsValidFILERX_MSGL(tmpValue))
                {
                    _FILERX.FILERX_MSGL = tmpValue;
                    OnPropertyChanged("FILERX_MSGL");
                }
            }
        }

        public static uint FILERX_MSGL_ParameterNumber { get { return 12; } }

        public static uint FILERX_MSGL_MaxParameterSize { get { return 4; } }

        public static uint FILERX_MSGL_PropertyID { get { return 4960; } }
        /// <summary>
        /// Parameter FILERX_MSG - Detailed error message
        /// </summary>
        public string FILERX_MSG 
        {
            get { return _FILERX.FILERX_MSG; }
            set 
            {

                string tmpValue = value;

                // Same null and 8192-character rule as the other text parameters.
                if (IsValidFILERX_MSG(tmpValue))
                {
                    _FILERX.FILERX_MSG = tmpValue;
                    OnPropertyChanged("FILERX_MSG");
                }
            }
        }

        public static uint FILERX_MSG_ParameterNumber { get { return 13; } }

        public static uint FILERX_MSG_MaxParameterSize { get { return 0; } }

        public static uint FILERX_MSG_PropertyID { get { return 4961; } }
        /// <summary>
        /// Parameter ID - object identifier
        /// </summary>
        public uint ID 
        {
            get { return _FILERX.ID; }
            set 
            {

                uint tmpValue = value;

                // Values above 4294967040 are clamped to it, so uint.MaxValue is stored as
                // 4294967040. Being a uint, ID cannot go below zero.
                if (tmpValue > 4294967040)
                {
                    tmpValue = 4294967040;
                }
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }
                if (IsValidID(tmpValue))
                {
                    _FILERX.ID = tmpValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// ID and RmrLabel report ParameterNumber 0, but none of the config, macro or payload
        /// methods write or read them. ID's size of 0 adds nothing to GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }

        public static uint ID_MaxParameterSize { get { return 0; } }

        public static uint ID_PropertyID { get { return 4969; } }
        /// <summary>
        /// Parameter RmrLabel - Object runtime label
        /// </summary>
        public string RmrLabel 
        {
            get { return _FILERX.RmrLabel; }
            set 
            {

                string tmpValue = value;

                // The label allows at most 255 characters, far fewer than the 8192 allowed for the
                // parameters. An empty label is accepted.
                if (IsValidRmrLabel(tmpValue))
                {
                    _FILERX.RmrLabel = tmpValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        public static uint RmrLabel_ParameterNumber { get { return 0; } }

        public static uint RmrLabel_MaxParameterSize { get { return 0; } }

        public static uint RmrLabel_PropertyID { get { return 65538; } }

        #endregion

        /// <summary>
        /// Every default goes through its setter, so each assignment raises PropertyChanged once a
        /// subscriber exists. All defaults pass their validators, so none is dropped.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            FILERX_BXNL = (decimal)0.000;
            FILERX_BXN = "";
            FILERX_FT = (decimal)0.000;
            FILERX_SEQ = (decimal)0.000;
            FILERX_MD5L = (decimal)0.000;
            FILERX_MD5 = "";
            FILERX_FSIZEL = (decimal)0.000;
            FILERX_FSIZE = "";
            FILERX_FNL = (decimal)0.000;
            FILERX_FN = "";
            FILERX_PVL = (decimal)0.000;
            FILERX_PV = "";
            FILERX_MSGL = (decimal)0.000;
            FILERX_MSG = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the public getters and setters in declaration order. The
        /// source's values already passed the same checks, so they are stored unchanged. A null
        /// argument throws NullReferenceException on the first line.
        /// </summary>
        public void SetValues(CFILERX filerx)
        {
            FILERX_BXNL = filerx.FILERX_BXNL;
            FILERX_BXN = filerx.FILERX_BXN;
            FILERX_FT = filerx.FILERX_FT;
            FILERX_SEQ = filerx.FILERX_SEQ;
            FILERX_MD5L = filerx.FILERX_MD5L;
            FILERX_MD5 = filerx.FILERX_MD5;
            FILERX_FSIZEL = filerx.FILERX_FSIZEL;
            FILERX_FSIZE = filerx.FILERX_FSIZE;
            FILERX_FNL = filerx.FILERX_FNL;
            FILERX_FN = filerx.FILERX_FN;
            FILERX_PVL = filerx.FILERX_PVL;
            FILERX_PV = filerx.FILERX_PV;
            FILERX_MSGL = filerx.FILERX_MSGL;
            FILERX_MSG = filerx.FILERX_MSG;
            ID = filerx.ID;
            RmrLabel = filerx.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // The type check also returns false for null, because "is" is false for a null
            // reference.
            if (!(other is CFILERX)) return false;
 
            // Compares the backing fields directly, including ID and RmrLabel. Strings compare
            // ordinally with ==. Decimals compare by numeric value, so 1.0 and 1.00 count as
            // equal.
            return((_FILERX.FILERX_BXNL == ((CFILERX)other)._FILERX.FILERX_BXNL) &&
             (_FILERX.FILERX_BXN == ((CFILERX)other)._FILERX.FILERX_BXN) &&
             (_FILERX.FILERX_FT == ((CFILERX)other)._FILERX.FILERX_FT) &&
             (_FILERX.FILERX_SEQ == ((CFILERX)other)._FILERX.FILERX_SEQ) &&
             (_FILERX.FILERX_MD5L == ((CFILERX)other)._FILERX.FILERX_MD5L) &&
             (_FILERX.FILERX_MD5 == ((CFILERX)other)._FILERX.FILERX_MD5) &&
             (_FILERX.FILERX_FSIZEL == ((CFILERX)other)._FILERX.FILERX_FSIZEL) &&
             (_FILERX.FILERX_FSIZE == ((CFILERX)other)._FILERX.FILERX_FSIZE) &&
             (_FILERX.FILERX_FNL == ((CFILERX)other)._FILERX.FILERX_FNL) &&
             (_FILERX.FILERX_FN == ((CFILERX)other)._FILERX.FILERX_FN) &&
             (_FILERX.FILERX_PVL == ((CFILERX)other)._FILERX.FILERX_PVL) &&
             (_FILERX.FILERX_PV == ((CFILERX)other)._FILERX.FILERX_PV) &&
             (_FILERX.FILERX_MSGL == ((CFILERX)other)._FILERX.FILERX_MSGL) &&
             (_FILERX.FILERX_MSG == ((CFILERX)other)._FILERX.FILERX_MSG) &&
             (_FILERX.ID == ((CFILERX)other)._FILERX.ID) &&
             (_FILERX.RmrLabel == ((CFILERX)other)._FILERX.RmrLabel) );
        }

        public override int GetHashCode()
        {
            // Only ID feeds the hash. Objects that are Equal have the same ID and so the same
            // hash, while objects that differ only in other fields share a hash.
            return ID.GetHashCode();
        }
 
        public virtual bool IsValid()
        {
            // Runs every validator again on the stored values. The setters store only accepted
            // values and the constructor's empty strings also pass, so the stored state of this
            // class satisfies each check.
            return( IsValidFILERX_BXNL(_FILERX.FILERX_BXNL) &&
                    IsValidFILERX_BXN(_FILERX.FILERX_BXN) &&
                    IsValidFILERX_FT(_FILERX.FILERX_FT) &&
                    IsValidFILERX_SEQ(_FILERX.FILERX_SEQ) &&
                    IsValidFILERX_MD5L(_FILERX.FILERX_MD5L) &&
                    IsValidFILERX_MD5(_FILERX.FILERX_MD5) &&
                    IsValidFILERX_FSIZEL(_FILERX.FILERX_FSIZEL) &&
                    IsValidFILERX_FSIZE(_FILERX.FILERX_FSIZE) &&
                    IsValidFILERX_FNL(_FILERX.FILERX_FNL) &&
                    IsValidFILERX_FN(_FILERX.FILERX_FN) &&
                    IsValidFILERX_PVL(_FILERX.FILERX_PVL) &&
                    IsValidFILERX_PV(_FILERX.FILERX_PV) &&
                    IsValidFILERX_MSGL(_FILERX.FILERX_MSGL) &&
                    IsValidFILERX_MSG(_FILERX.FILERX_MSG) &&
                    IsValidID(_FILERX.ID) &&
                    IsValidRmrLabel(_FILERX.RmrLabel));
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "0,ID,", for example "0,7," for ID 7, and appends the parameter
            // lines through the overload below.
            string configBeginning = string.Format("{0},{1},", (ushort)0, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is prefix, sub-block 0, parameter number and value, ended by CR LF. With
            // prefix "0,7," and FILERX_FT equal to 5, the FT line is "0,7,0,2,5". Numeric values
            // use the invariant culture, so a decimal point is always ".". Text values are written
            // as they are. The result is appended, not assigned, and ID and RmrLabel get no line.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)0/*ParameterNumber*/,FILERX_BXNL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)1/*ParameterNumber*/,FILERX_BXN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)2/*ParameterNumber*/,FILERX_FT);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)3/*ParameterNumber*/,FILERX_SEQ);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)4/*ParameterNumber*/,FILERX_MD5L);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)5/*ParameterNumber*/,FILERX_MD5);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)6/*ParameterNumber*/,FILERX_FSIZEL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)7/*ParameterNumber*/,FILERX_FSIZE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)8/*ParameterNumber*/,FILERX_FNL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)9/*ParameterNumber*/,FILERX_FN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)10/*ParameterNumber*/,FILERX_PVL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)11/*ParameterNumber*/,FILERX_PV);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)12/*ParameterNumber*/,FILERX_MSGL);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0/*SubBlockNumber*/, (ushort)13/*ParameterNumber*/,FILERX_MSG);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString instead of appending. For ID
            // 7 it yields "0,7".
            configString = string.Format("{0},{1}", (ushort)0, ID);
        }

        public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so that any sub-block or parameter number that no case handles returns
            // an empty string, not stale text from the caller.
            macrostring = string.Empty;

            string epaMacroString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 0 carries parameters. Any other sub-block leaves the result empty.
            if (subBlockNumber == 0)
            {
                switch (parameterNumber)
                {
                    case 0: // FILERX_BXNL
                    {
                        // The output is just prefix and value: prefix "P" with FILERX_BXNL equal
                        // to 12 gives "P,12". Numeric cases use the invariant culture and text
                        // cases insert the string unchanged.
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_BXNL);
                        break;
                    }
                    case 1: // FILERX_BXN
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_BXN);
                        break;
                    }
                    case 2: // FILERX_FT
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_FT);
                        break;
                    }
                    case 3: // FILERX_SEQ
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_SEQ);
                        break;
                    }
                    case 4: // FILERX_MD5L
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_MD5L);
                        break;
                    }
                    case 5: // FILERX_MD5
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_MD5);
                        break;
                    }
                    case 6: // FILERX_FSIZEL
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_FSIZEL);
                        break;
                    }
                    case 7: // FILERX_FSIZE
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_FSIZE);
                        break;
                    }
                    case 8: // FILERX_FNL
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_FNL);
                        break;
                    }
                    case 9: // FILERX_FN
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_FN);
                        break;
                    }
                    case 10: // FILERX_PVL
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_PVL);
                        break;
                    }
                    case 11: // FILERX_PV
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_PV);
                        break;
                    }
                    case 12: // FILERX_MSGL
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, FILERX_MSGL);
                        break;
                    }
                    case 13: // FILERX_MSG
                    {
                        macrostring = string.Format("{0},{1}", prefix, FILERX_MSG);
                        break;
                    }
                   default:
                   {
                       break;
                   }
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = 0;
 
            // The sum is 4+0+2+5+4+0+4+0+4+0+4+0+4+0+0 = 31. The text fields and ID add nothing,
            // so the result counts only the fixed-width numeric fields, never the characters of
            // the strings.
            length = FILERX_BXNL_MaxParameterSize
                   + FILERX_BXN_MaxParameterSize
                   + FILERX_FT_MaxParameterSize
                   + FILERX_SEQ_MaxParameterSize
                   + FILERX_MD5L_MaxParameterSize
                   + FILERX_MD5_MaxParameterSize
                   + FILERX_FSIZEL_MaxParameterSize
                   + FILERX_FSIZE_MaxParameterSize
                   + FILERX_FNL_MaxParameterSize
                   + FILERX_FN_MaxParameterSize
                   + FILERX_PVL_MaxParameterSize
                   + FILERX_PV_MaxParameterSize
                   + FILERX_MSGL_MaxParameterSize
                   + FILERX_MSG_MaxParameterSize
                   + ID_MaxParameterSize
                             ;

            // Written as plain decimal text, for example "31".
            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {

            // Appends to whatever payload already holds. Each number is converted with its width
            // and the length of its default text. Each text field follows its length field with no
            // separator, in the order SetEPACommandPayload reads back.
            payload += C1.C1Packet.ConvertNumberToString(FILERX_BXNL, FILERX_BXNL_MaxParameterSize, FILERX_BXNL.ToString().Length);
            // The length fields are written from the stored values, not from the strings' actual
            // lengths. FILERX_BXNL must therefore equal the character count of FILERX_BXN, and
            // likewise for each pair, or the reader splits the text at the wrong points.
            payload += FILERX_BXN;
            payload += C1.C1Packet.ConvertNumberToString(FILERX_FT, FILERX_FT_MaxParameterSize, FILERX_FT.ToString().Length);
            payload += C1.C1Packet.ConvertNumberToString(FILERX_SEQ, FILERX_SEQ_MaxParameterSize, FILERX_SEQ.ToString().Length);
            payload += C1.C1Packet.ConvertNumberToString(FILERX_MD5L, FILERX_MD5L_MaxParameterSize, FILERX_MD5L.ToString().Length);
            payload += FILERX_MD5;
            payload += C1.C1Packet.ConvertNumberToString(FILERX_FSIZEL, FILERX_FSIZEL_MaxParameterSize, FILERX_FSIZEL.ToString().Length);
            payload += FILERX_FSIZE;
            payload += C1.C1Packet.ConvertNumberToString(FILERX_FNL, FILERX_FNL_MaxParameterSize, FILERX_FNL.ToString().Length);
            payload += FILERX_FN;
            payload += C1.C1Packet.ConvertNumberToString(FILERX_PVL, FILERX_PVL_MaxParameterSize, FILERX_PVL.ToString().Length);
            payload += FILERX_PV;
            payload += C1.C1Packet.ConvertNumberToString(FILERX_MSGL, FILERX_MSGL_MaxParameterSize, FILERX_MSGL.ToString().Length);
            payload += FILERX_MSG;
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // pos is the read cursor. ConvertStringToNumber receives it by reference, so the next
            // read starts wherever that helper leaves it.
            int pos = 0;

            FILERX_BXNL =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_BXNL_MaxParameterSize);

            Int32 stringLength = 0;

            // The length is read back from the property, so it is the value after the setter's
            // clamp. Convert.ToInt32 rounds a fractional decimal to the nearest whole number.
            stringLength = Convert.ToInt32(FILERX_BXNL);
            // Takes exactly that many characters and trims '\0' from both ends. A negative length,
            // or a payload that ends too soon, makes Substring throw ArgumentOutOfRangeException,
            // with every field before it already overwritten.
            FILERX_BXN = payload.Substring(pos, stringLength).Trim('\0');
            // The cursor moves by the full field length, including any trimmed NUL padding, so the
            // next numeric field starts right after it.
            pos = pos + stringLength;

            // Fields are read in the same order GetEPACommandPayload writes them. ID and RmrLabel
            // are not part of the payload and stay unchanged.
            FILERX_FT =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_FT_MaxParameterSize);

            FILERX_SEQ =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_SEQ_MaxParameterSize);

            FILERX_MD5L =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_MD5L_MaxParameterSize);

            stringLength = Convert.ToInt32(FILERX_MD5L);
            FILERX_MD5 = payload.Substring(pos, stringLength).Trim('\0');
            pos = pos + stringLength;

            FILERX_FSIZEL =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_FSIZEL_MaxParameterSize);

            stringLength = Convert.ToInt32(FILERX_FSIZEL);
            FILERX_FSIZE = payload.Substring(pos, stringLength).Trim('\0');
            pos = pos + stringLength;

            FILERX_FNL =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_FNL_MaxParameterSize);

            stringLength = Convert.ToInt32(FILERX_FNL);
            // For example, if FILERX_FNL is 8 and the next characters are "log.txt" plus one NUL,
            // FILERX_FN becomes "log.txt" and pos advances by 8.
            FILERX_FN = payload.Substring(pos, stringLength).Trim('\0');
            pos = pos + stringLength;

            FILERX_PVL =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_PVL_MaxParameterSize);

            stringLength = Convert.ToInt32(FILERX_PVL);
            FILERX_PV = payload.Substring(pos, stringLength).Trim('\0');
            pos = pos + stringLength;

            FILERX_MSGL =C1.C1Packet.ConvertStringToNumber(payload, ref pos ,FILERX_MSGL_MaxParameterSize);

            stringLength = Convert.ToInt32(FILERX_MSGL);
            // The message is the last field. Any characters after it are ignored, because nothing
            // reads past pos.
            FILERX_MSG = payload.Substring(pos, stringLength).Trim('\0');
            pos = pos + stringLength;
        }

        #region Validation
        protected bool IsValidFILERX_BXNL(decimal filerx_bxnl) 
        {
            bool isValid = true;

            // Values are scaled by 1000 and compared as Int64, so the range test is exact.
            // Convert.ToInt64 rounds to the nearest whole number.
            if (Convert.ToInt64(filerx_bxnl * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_bxnl * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_bxnl * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_bxnl != (decimal)9999.000)
            {
                // The step check wants a multiple of 10 after scaling, meaning at most two
                // decimals. For example, 12.34 gives 12340 and passes, while 12.345 gives 12345,
                // remainder 5, and fails.
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_BXN(string filerx_bxn) 
        {
            bool isValid = true;

            // Rejects null and text over 8192 characters. An empty string passes.
            if (filerx_bxn == null || filerx_bxn.Length < 0 || filerx_bxn.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_FT(decimal filerx_ft) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_ft * 1000) < Convert.ToInt64((decimal)-9.000 * 1000) || Convert.ToInt64(filerx_ft * 1000) > Convert.ToInt64((decimal)99.000 * 1000))
            {
                // Same scaled test with the -9..99 range. 98.5 gives 98500, which passes both
                // checks.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_ft * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_ft != (decimal)99.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_SEQ(decimal filerx_seq) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_seq * 1000) < Convert.ToInt64((decimal)-9999.000 * 1000) || Convert.ToInt64(filerx_seq * 1000) > Convert.ToInt64((decimal)99999.000 * 1000))
            {
                // Same scaled test with the -9999..99999 range. The largest scaled value,
                // 99999000, fits easily in Int64.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_seq * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_seq != (decimal)99999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_MD5L(decimal filerx_md5l) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_md5l * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_md5l * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                // Same scaled range and two-decimal test as IsValidFILERX_BXNL.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_md5l * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_md5l != (decimal)9999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_MD5(string filerx_md5) 
        {
            bool isValid = true;

            if (filerx_md5 == null || filerx_md5.Length < 0 || filerx_md5.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_FSIZEL(decimal filerx_fsizel) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_fsizel * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_fsizel * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                // Same scaled range and two-decimal test as IsValidFILERX_BXNL.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_fsizel * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_fsizel != (decimal)9999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_FSIZE(string filerx_fsize) 
        {
            bool isValid = true;

            if (filerx_fsize == null || filerx_fsize.Length < 0 || filerx_fsize.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_FNL(decimal filerx_fnl) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_fnl * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_fnl * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                // Same scaled range and two-decimal test as IsValidFILERX_BXNL.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_fnl * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_fnl != (decimal)9999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_FN(string filerx_fn) 
        {
            bool isValid = true;

            if (filerx_fn == null || filerx_fn.Length < 0 || filerx_fn.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_PVL(decimal filerx_pvl) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_pvl * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_pvl * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                // Same scaled range and two-decimal test as IsValidFILERX_BXNL.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_pvl * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_pvl != (decimal)9999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_PV(string filerx_pv) 
        {
            bool isValid = true;

            if (filerx_pv == null || filerx_pv.Length < 0 || filerx_pv.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_MSGL(decimal filerx_msgl) 
        {
            bool isValid = true;

            if (Convert.ToInt64(filerx_msgl * 1000) < Convert.ToInt64((decimal)-999.000 * 1000) || Convert.ToInt64(filerx_msgl * 1000) > Convert.ToInt64((decimal)9999.000 * 1000))
            {
                // Same scaled range and two-decimal test as IsValidFILERX_BXNL.
                isValid = false;
            }
            else if (Convert.ToInt64(filerx_msgl * 1000) % Convert.ToInt64((decimal)0.01 * 1000) != 0 && filerx_msgl != (decimal)9999.000)
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidFILERX_MSG(string filerx_msg) 
        {
            bool isValid = true;

            if (filerx_msg == null || filerx_msg.Length < 0 || filerx_msg.Length > 8192) 
            {
                isValid = false;
            }

            return isValid;    
        }

        protected bool IsValidID(uint id) 
        {
            bool isValid = true;

            // The upper bound matches the clamp in the ID setter, so every clamped value passes.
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

        protected bool IsValidRmrLabel(string rmrlabel) 
        {
            bool isValid = true;

            // The label limit is 255 characters, not the 8192 used for the parameters.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) 
            {
                isValid = false;
            }

            return isValid;    
        }
        #endregion
 
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Declared virtual, so derived classes may override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // An event is raised only when there is a subscriber and _SendNotification is true.
            // Without a subscriber, a setter only stores its value.
            if (null != PropertyChanged && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion  //INotifyPropertyChanged

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It starts true, so a change is reported once a handler is
        /// attached.
        /// </summary>
        private bool _SendNotification = true;

        #region Definitions
        /// <summary>
        /// encapsulates all members without copying properties
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SFILERX
        {
            /// <summary>
            /// Each field backs the property of the same name. The struct is held by value in
            /// _FILERX, so setters change it in place and Equals reads another instance's copy
            /// directly.
            /// </summary>
            public decimal FILERX_BXNL;
            public string FILERX_BXN;
            public decimal FILERX_FT;
            public decimal FILERX_SEQ;
            public decimal FILERX_MD5L;
            public string FILERX_MD5;
            public decimal FILERX_FSIZEL;
            public string FILERX_FSIZE;
            public decimal FILERX_FNL;
            public string FILERX_FN;
            public decimal FILERX_PVL;
            public string FILERX_PV;
            public decimal FILERX_MSGL;
            public string FILERX_MSG;
            public uint ID;
            public string RmrLabel;
        }
        /// <summary>
        /// Until the constructor runs, the decimals and ID are zero and the strings are null; the
        /// constructor then replaces the strings with empty ones.
        /// </summary>
        private SFILERX _FILERX;

        #endregion
    }
}
