/*
 * Holds one record of settings: a byte type code, five text parameters with length caps, a byte
 * enable code, a numeric ID and a label. It converts them to and from the line, macro and
 * fixed-width payload formats built here. Each property setter checks its value with a matching
 * IsValid helper; byte and ID setters clamp first. A value is stored, and PropertyChanged raised,
 * only when the check passes, so a rejected value leaves the old one in place. The constructors,
 * SetDefaultValues, SetValues and SetEPACommandPayload all write through these setters. The
 * formats all use sub-block 5 and parameter numbers 1 to 7, and the payload writer and reader must
 * keep the same field order and widths.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Timers;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;



namespace ZenteZo
{
    /// <summary>
    /// Constructing an instance runs SetDefaultValues, so a new object holds 0 in both byte codes
    /// and the ID, and empty strings in every text field. After every accepted set, PropertyChanged
    /// is raised with the property's name, even when the new value equals the old one.
    /// </summary>
    public class CTIMP018ProcessingFILTER_2 : INotifyPropertyChanged
    {
        #region Member data

        /// <summary>
        /// Backing store for all nine properties. Getters read these fields directly. Equals and
        /// IsValid also read them directly, without going through the properties.
        /// </summary>
        private STIMP018ProcessingFILTER_2 _TIMP018ProcessingFILTER_2;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Read only by OnPropertyChanged: while false, accepted sets still store their values but
        /// raise no event. It starts true.
        /// </summary>
        private bool _SendNotification = true;


        #endregion


        #region Structures

        /// <summary>
        /// The layout attribute fixes sequential field order with one-byte packing for marshalling.
        /// The fields follow the same order as the properties and the payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP018ProcessingFILTER_2
        {
            public byte TIMP018ProcessingFILTER_2_FILTER_2_TYPE;

            public string TIMP018ProcessingFILTER_2_FILTER_2_FCY;

            public string TIMP018ProcessingFILTER_2_FILTER_2_GAIN;

            public string TIMP018ProcessingFILTER_2_FILTER_2_SLOPE;

            public string TIMP018ProcessingFILTER_2_FILTER_2_SFT;

            public string TIMP018ProcessingFILTER_2_FILTER_2_BW;

            public byte TIMP018ProcessingFILTER_2_FILTER_2_ENABLE;

            /// <summary>
            /// The ID is not written into the command payload or into any config line body. It
            /// appears only in the config prefix and the group string.
            /// </summary>
            public uint ID;

            /// <summary>
            /// The label is capped at 255 characters by IsValidRmrLabel. It is compared by Equals
            /// but is not written into any string built here.
            /// </summary>
            public string RmrLabel;
        };

        #endregion
        

        #region Constructor logic

        public CTIMP018ProcessingFILTER_2()
        {
            // String fields in a struct start as null, and IsValid rejects null. Assigning empty
            // strings here, outside the setters, keeps them non-null even if an override of
            // SetDefaultValues skips a field.
            _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY = String.Empty;
            _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN = String.Empty;
            _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE = String.Empty;
            _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT = String.Empty;
            _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW = String.Empty;
            _TIMP018ProcessingFILTER_2.RmrLabel = String.Empty;

            // This is a virtual call, so a derived class's override runs here, before that derived
            // class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() first loads the defaults, then every field is copied from the
        /// source through the setters.
        /// </summary>
        public CTIMP018ProcessingFILTER_2(CTIMP018ProcessingFILTER_2 timp018processingfilter_2)
            : this()
        {
            // A null source throws NullReferenceException inside SetValues.
            SetValues(timp018processingfilter_2);
        }

        ~CTIMP018ProcessingFILTER_2()
        {
        }
        #endregion


        #region Properties


        #region TIMP018ProcessingFILTER_2_FILTER_2_TYPE

        /// <summary>
        /// The same number is used as the parameter slot in GetEPAConfigString and as the switch
        /// case in GetEPAMacroString.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_2_FILTER_2_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// Field width in the command payload and its share of the GetEPAPayloadLength sum.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_TYPE_PropertyID
        {
            get { return 1156; }
        }

        public byte TIMP018ProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE; }
            set
            {
                byte uintValue = value;

                // Bounds check.
                if (uintValue < 0)
                    uintValue = 0;
                // Values above the cap are clamped rather than rejected: setting 200 stores 11.
                if (uintValue > 11)
                   uintValue = 11;

                // After clamping, every byte falls in 0 to 11, so this check passes and every
                // assignment is stored.
                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_TYPE(uintValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE = uintValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_TYPE");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_FCY

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_FCY_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize
        {
            // The same width serves as the validator's length cap and as the '\0' padding width in
            // the command payload.
            get { return 10; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_FCY_PropertyID
        {
            get { return 1157; }
        }

        public string TIMP018ProcessingFILTER_2_FILTER_2_FCY
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY; }
            set
            {
                string stringValue = value;

                // Rejects null and strings longer than 10 characters. An 11-character value is
                // dropped silently: the old value stays and no event is raised. The empty string
                // is accepted.
                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_FCY(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY = stringValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_FCY");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_GAIN

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_GAIN_PropertyID
        {
            get { return 1158; }
        }

        public string TIMP018ProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN; }
            set
            {
                string stringValue = value;

                // Rejects null and any string over 7 characters, keeping the old value.
                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_GAIN(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN = stringValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_GAIN");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_SLOPE

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_PropertyID
        {
            get { return 1159; }
        }

        public string TIMP018ProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE; }
            set
            {
                string stringValue = value;

                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_SLOPE(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE = stringValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_SLOPE");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_SFT

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize
        {
            // The narrowest text field: the payload pads it to 3 characters, and the setter
            // rejects anything longer.
            get { return 3; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_SFT_PropertyID
        {
            get { return 1160; }
        }

        public string TIMP018ProcessingFILTER_2_FILTER_2_SFT
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT; }
            set
            {
                string stringValue = value;

                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_SFT(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT = stringValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_SFT");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_BW

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_BW_PropertyID
        {
            get { return 1161; }
        }

        public string TIMP018ProcessingFILTER_2_FILTER_2_BW
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW; }
            set
            {
                string stringValue = value;

                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_BW(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW = stringValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_BW");
                }
            }
        }
        #endregion
        

        #region TIMP018ProcessingFILTER_2_FILTER_2_ENABLE

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize
        {
            // ENABLE takes 6 characters in the payload even though its value never exceeds 2.
            get { return 6; }
        }

        public static uint TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_PropertyID
        {
            get { return 1162; }
        }

        public byte TIMP018ProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE; }
            set
            {
                byte uintValue = value;

                // Bounds check.
                if (uintValue < 0)
                    uintValue = 0;
                // Setting 5 stores 2; with this clamp every byte passes the check below.
                if (uintValue > 2)
                   uintValue = 2;

                if (IsValidTIMP018ProcessingFILTER_2_FILTER_2_ENABLE(uintValue))
                {
                    _TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE = uintValue;
                    OnPropertyChanged("TIMP018ProcessingFILTER_2_FILTER_2_ENABLE");
                }
            }
        }
        #endregion
        

        #region ID

        public static uint ID_ParameterNumber
        {
            // With ParameterNumber and MaxParameterSize both 0, the ID has no slot in the
            // per-parameter strings and adds nothing to the payload length.
            get { return 0; }
        }

        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint ID_PropertyID
        {
            get { return 3413; }
        }

        public uint ID
        {
            get { return _TIMP018ProcessingFILTER_2.ID; }
            set
            {
                uint uintValue = value;

                // Bounds check.
                if (uintValue < 0)
                    uintValue = 0;
                // Values above 4294967040 are clamped to it: setting 4294967295 stores 4294967040.
                if (uintValue > 4294967040)
                   uintValue = 4294967040;

                if (IsValidID(uintValue))
                {
                    _TIMP018ProcessingFILTER_2.ID = uintValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        #endregion
        

        #region RmrLabel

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

        public string RmrLabel
        {
            get { return _TIMP018ProcessingFILTER_2.RmrLabel; }
            set
            {
                string stringValue = value;

                // Rejects null and labels over 255 characters, keeping the previous label.
                if (IsValidRmrLabel(stringValue))
                {
                    _TIMP018ProcessingFILTER_2.RmrLabel = stringValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        
        #endregion


        #region Functions

        /// <summary>
        /// Each default goes through its setter, so every value is validated. When handlers are
        /// attached, nine PropertyChanged events fire, one per property.
        /// </summary>
        public virtual void SetDefaultValues()
        {

            TIMP018ProcessingFILTER_2_FILTER_2_TYPE = 0;

            TIMP018ProcessingFILTER_2_FILTER_2_FCY = "";

            TIMP018ProcessingFILTER_2_FILTER_2_GAIN = "";

            TIMP018ProcessingFILTER_2_FILTER_2_SLOPE = "";

            TIMP018ProcessingFILTER_2_FILTER_2_SFT = "";

            TIMP018ProcessingFILTER_2_FILTER_2_BW = "";

            TIMP018ProcessingFILTER_2_FILTER_2_ENABLE = 0;

            ID = 0;

            RmrLabel = "";
        }

        /// <summary>
        /// Reads the source through its getters and writes through this object's setters, in
        /// property order. The source's stored values passed the same checks, so each copied value
        /// is accepted.
        /// </summary>
        public void SetValues(CTIMP018ProcessingFILTER_2 timp018processingfilter_2)
        {
            TIMP018ProcessingFILTER_2_FILTER_2_TYPE = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE;

            TIMP018ProcessingFILTER_2_FILTER_2_FCY = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY;

            TIMP018ProcessingFILTER_2_FILTER_2_GAIN = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN;

            TIMP018ProcessingFILTER_2_FILTER_2_SLOPE = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE;

            TIMP018ProcessingFILTER_2_FILTER_2_SFT = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT;

            TIMP018ProcessingFILTER_2_FILTER_2_BW = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_BW;

            TIMP018ProcessingFILTER_2_FILTER_2_ENABLE = timp018processingfilter_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE;

            ID = timp018processingfilter_2.ID;

            RmrLabel = timp018processingfilter_2.RmrLabel;
        }

        /// <summary>
        /// Compares all nine backing fields directly. Strings compare by content with ==. A null or
        /// different-typed argument fails the `is` test and returns false before any cast.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CTIMP018ProcessingFILTER_2 == true) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW) &&
                    (this._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE) &&
                    (this._TIMP018ProcessingFILTER_2.ID == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.ID) &&
                    (this._TIMP018ProcessingFILTER_2.RmrLabel == ((CTIMP018ProcessingFILTER_2)other)._TIMP018ProcessingFILTER_2.RmrLabel));
        }

        /// <summary>
        /// The hash uses only the ID, so equal objects always share a hash. Changing the ID of an
        /// instance held as a dictionary key or set member changes its hash while it is stored.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every validator on the stored fields; &amp;&amp; stops at the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_TYPE(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_TYPE) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_FCY(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_FCY) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_GAIN(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_GAIN) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_SLOPE(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SLOPE) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_SFT(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_SFT) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_BW(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_BW) &&
                IsValidTIMP018ProcessingFILTER_2_FILTER_2_ENABLE(_TIMP018ProcessingFILTER_2.TIMP018ProcessingFILTER_2_FILTER_2_ENABLE) &&
                IsValidID(_TIMP018ProcessingFILTER_2.ID) &&
                IsValidRmrLabel(_TIMP018ProcessingFILTER_2.RmrLabel));
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the line prefix "5,ID,". For ID 12 this is "5,12,".
            string configBeginning = String.Format("{0},{1},", (ushort)5, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends to the existing text rather than replacing it, one CRLF-terminated line per
        /// parameter, seven in all. ID and RmrLabel get no line of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix followed by "5,n,value". With ID 12 and TYPE 3 the first
            // line is "5,12,5,1,3". An empty text field leaves the line ending in a comma.
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)1, TIMP018ProcessingFILTER_2_FILTER_2_TYPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)2, TIMP018ProcessingFILTER_2_FILTER_2_FCY);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)3, TIMP018ProcessingFILTER_2_FILTER_2_GAIN);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)4, TIMP018ProcessingFILTER_2_FILTER_2_SLOPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)5, TIMP018ProcessingFILTER_2_FILTER_2_SFT);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)6, TIMP018ProcessingFILTER_2_FILTER_2_BW);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)7, TIMP018ProcessingFILTER_2_FILTER_2_ENABLE);
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this replaces configString instead of appending. ID 12
            // gives "5,12".
            configString = string.Format("{0},{1}", (ushort)5, ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unknown sub-block or parameter number returns an empty string.
            macrostring = string.Empty;
            // Only sub-block 5 is answered; any other number leaves the empty result.
            if (subBlockNumber == 5)
            {

                // Parameter numbers match the ParameterNumber properties. For example, prefix "P",
                // parameter 2 and FCY "1000" produce "P,1000".
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_TYPE);
                        break;

                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_FCY);
                        break;

                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_GAIN);
                        break;

                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_SLOPE);
                        break;

                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_SFT);
                        break;

                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_BW);
                        break;

                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_2_FILTER_2_ENABLE);
                        break;

                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint subBlockPayloadLength = 0;
            // Sums the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. This equals the widths
            // GetEPACommandPayload pads or passes for its seven fields. Changing any
            // MaxParameterSize changes both.
            subBlockPayloadLength += TIMP018ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize + TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            // Replaces any previous content with the decimal text, here "43".
            payloadLength = string.Format("{0}", subBlockPayloadLength);
        }

        /// <summary>
        /// Appends to whatever payload already holds. TYPE and ENABLE go through
        /// C1Packet.ConvertNumberToString with widths 3 and 6. The string fields are padded
        /// with '\0' to 10, 7, 7, 3 and 7 characters, the caps their setters keep. The order must match SetEPACommandPayload.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // TIMP018ProcessingFILTER_2_FILTER_2_TYPE
            payload = payload + C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_2_FILTER_2_TYPE, TIMP018ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP018ProcessingFILTER_2_FILTER_2_TYPE.ToString().Length);

            // TIMP018ProcessingFILTER_2_FILTER_2_FCY
            payload = payload + TIMP018ProcessingFILTER_2_FILTER_2_FCY.PadRight((int)TIMP018ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');

            // TIMP018ProcessingFILTER_2_FILTER_2_GAIN
            payload = payload + TIMP018ProcessingFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP018ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');

            // TIMP018ProcessingFILTER_2_FILTER_2_SLOPE
            payload = payload + TIMP018ProcessingFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');

            // TIMP018ProcessingFILTER_2_FILTER_2_SFT
            payload = payload + TIMP018ProcessingFILTER_2_FILTER_2_SFT.PadRight((int)TIMP018ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');

            // TIMP018ProcessingFILTER_2_FILTER_2_BW
            payload = payload + TIMP018ProcessingFILTER_2_FILTER_2_BW.PadRight((int)TIMP018ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');

            // TIMP018ProcessingFILTER_2_FILTER_2_ENABLE
            payload = payload + C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_2_FILTER_2_ENABLE, TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP018ProcessingFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Reads the fields in the same order and at the same widths that GetEPACommandPayload
        /// writes them. Each value goes through its setter, so an over-long or out-of-range value
        /// is clamped or dropped like any other assignment.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Running offset into payload. It is passed by ref to C1Packet.ConvertStringToNumber,
            // and the text fields start from wherever that call leaves it.
            int payloadIndex = 0;

            // TIMP018ProcessingFILTER_2_FILTER_2_TYPE
            TIMP018ProcessingFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP018ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize));

            // TIMP018ProcessingFILTER_2_FILTER_2_FCY
            TIMP018ProcessingFILTER_2_FILTER_2_FCY = payload.Substring(payloadIndex, (int)TIMP018ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
            // Substring throws ArgumentOutOfRangeException if fewer than 10 characters remain. The
            // offset advances by the full width no matter how much '\0' padding Trim removed; a
            // field padded from "abc" reads back as "abc".
            payloadIndex += (int)TIMP018ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize;

            // TIMP018ProcessingFILTER_2_FILTER_2_GAIN
            TIMP018ProcessingFILTER_2_FILTER_2_GAIN = payload.Substring(payloadIndex, (int)TIMP018ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
            // Advance past the 7-character field; Trim('\0') strips padding from both ends.
            payloadIndex += (int)TIMP018ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize;

            // TIMP018ProcessingFILTER_2_FILTER_2_SLOPE
            TIMP018ProcessingFILTER_2_FILTER_2_SLOPE = payload.Substring(payloadIndex, (int)TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
            payloadIndex += (int)TIMP018ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize;

            // TIMP018ProcessingFILTER_2_FILTER_2_SFT
            TIMP018ProcessingFILTER_2_FILTER_2_SFT = payload.Substring(payloadIndex, (int)TIMP018ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
            // SFT occupies only 3 characters, so the next read starts 3 characters on.
            payloadIndex += (int)TIMP018ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize;

            // TIMP018ProcessingFILTER_2_FILTER_2_BW
            TIMP018ProcessingFILTER_2_FILTER_2_BW = payload.Substring(payloadIndex, (int)TIMP018ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
            // If the TYPE read consumed its 3 characters, the text fields start at 3, 13, 20, 27
            // and 30. ENABLE then starts at 37 with 6 characters, 43 in all. Convert.ToByte throws
            // if a parsed number does not fit in a byte.
            payloadIndex += (int)TIMP018ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize;

            // TIMP018ProcessingFILTER_2_FILTER_2_ENABLE
            TIMP018ProcessingFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP018ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize));

        }

        #region Validation Functions

        /// <summary>
        /// Accepts 0 through 11.
        /// </summary>
        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_TYPE(byte timp018processingfilter_2_filter_2_type)
        {
            bool retVal = true;

            if ((timp018processingfilter_2_filter_2_type < 0) || (timp018processingfilter_2_filter_2_type > 11))
            {
                retVal = false;
            }
            else
                if ((timp018processingfilter_2_filter_2_type % 1 != 0) && (timp018processingfilter_2_filter_2_type != 11))
                {
                    retVal = false;
                }
            return retVal;
        }

        /// <summary>
        /// Accepts any non-null string of at most 10 characters, including the empty string.
        /// </summary>
        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_FCY(String timp018processingfilter_2_filter_2_fcy)
        {
            bool retVal = true;
            if (timp018processingfilter_2_filter_2_fcy == null || timp018processingfilter_2_filter_2_fcy.Length < 0 || timp018processingfilter_2_filter_2_fcy.Length > 10)
            {
                retVal = false;
            }
            return retVal;
        }

        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_GAIN(String timp018processingfilter_2_filter_2_gain)
        {
            bool retVal = true;
            if (timp018processingfilter_2_filter_2_gain == null || timp018processingfilter_2_filter_2_gain.Length < 0 || timp018processingfilter_2_filter_2_gain.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_SLOPE(String timp018processingfilter_2_filter_2_slope)
        {
            bool retVal = true;
            if (timp018processingfilter_2_filter_2_slope == null || timp018processingfilter_2_filter_2_slope.Length < 0 || timp018processingfilter_2_filter_2_slope.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Accepts non-null strings of at most 3 characters.
        /// </summary>
        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_SFT(String timp018processingfilter_2_filter_2_sft)
        {
            bool retVal = true;
            if (timp018processingfilter_2_filter_2_sft == null || timp018processingfilter_2_filter_2_sft.Length < 0 || timp018processingfilter_2_filter_2_sft.Length > 3)
            {
                retVal = false;
            }
            return retVal;
        }

        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_BW(String timp018processingfilter_2_filter_2_bw)
        {
            bool retVal = true;
            if (timp018processingfilter_2_filter_2_bw == null || timp018processingfilter_2_filter_2_bw.Length < 0 || timp018processingfilter_2_filter_2_bw.Length > 7)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Accepts 0 through 2.
        /// </summary>
        protected bool IsValidTIMP018ProcessingFILTER_2_FILTER_2_ENABLE(byte timp018processingfilter_2_filter_2_enable)
        {
            bool retVal = true;

            if ((timp018processingfilter_2_filter_2_enable < 0) || (timp018processingfilter_2_filter_2_enable > 2))
            {
                retVal = false;
            }
            else
                if ((timp018processingfilter_2_filter_2_enable % 1 != 0) && (timp018processingfilter_2_filter_2_enable != 2))
                {
                    retVal = false;
                }
            return retVal;
        }

        /// <summary>
        /// Accepts 0 through 4294967040.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;

            if ((id < 0) || (id > 4294967040))
            {
                retVal = false;
            }
            else
                if ((id % 1 != 0) && (id != 4294967040))
                {
                    retVal = false;
                }
            return retVal;
        }

        /// <summary>
        /// Accepts non-null labels of at most 255 characters.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool retVal = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                retVal = false;
            }
            return retVal;
        }

        #endregion


        #endregion


        #region INotifyPropertyChanged support

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs handlers synchronously on the setter's thread, after the new value is stored, so
        /// handlers reading the property see the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }


        #endregion
    }
}
