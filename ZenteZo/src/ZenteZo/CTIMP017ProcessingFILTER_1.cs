/*
 * Holds one set of seven filter parameters, plus an ID and a label, in a private struct and
 * exposes each through a property whose setter clamps or checks the value before storing it and
 * raising PropertyChanged. The same values are turned into text in several forms: comma-separated
 * config lines, a single macro string, a fixed-width command payload and a payload length.
 * SetEPACommandPayload reads that payload back, slot by slot, in the same order. Constructors
 * first put empty strings into the struct and then run SetDefaultValues, so every later write goes
 * through the same setter rules.
 */
#pragma warning disable 0162
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;


namespace ZenteZo
{
    /// <summary>
    /// Each setter raises PropertyChanged with its own property name, and only after its check
    /// passes and the value is stored; rejected values leave the old value and raise nothing.
    /// </summary>
    public class CTIMP017ProcessingFILTER_1 : INotifyPropertyChanged
    {
        #region "Variables"
        /// <summary>
        /// All properties read and write this struct, while Equals and IsValid read its fields
        /// directly without going through the setters.
        /// </summary>
        private STIMP017ProcessingFILTER_1 _TIMP017ProcessingFILTER_1;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged checks this together with the subscriber list; while it is false,
        /// setters still store values but raise no event.
        /// </summary>
        private bool _SendNotification = true;
        /// <summary>
        /// The layout attribute only matters if the struct is marshaled; inside this class the
        /// fields are read and written by name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017ProcessingFILTER_1
        {
            /// <summary>
            /// The setter keeps this in 0 to 11.
            /// </summary>
            public byte TIMP017ProcessingFILTER_1_FILTER_1_TYPE;
            public string TIMP017ProcessingFILTER_1_FILTER_1_FCY;
            public string TIMP017ProcessingFILTER_1_FILTER_1_GAIN;
            public string TIMP017ProcessingFILTER_1_FILTER_1_SLOPE;
            public string TIMP017ProcessingFILTER_1_FILTER_1_SFT;
            public string TIMP017ProcessingFILTER_1_FILTER_1_BW;
            /// <summary>
            /// The setter keeps this in 0 to 2.
            /// </summary>
            public byte TIMP017ProcessingFILTER_1_FILTER_1_ENABLE;
            /// <summary>
            /// The setter keeps this at or below 4294967040; it is also the only input to
            /// GetHashCode.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Up to 255 characters; it is not written to the config lines, the macro string or the
            /// payload.
            /// </summary>
            public string RmrLabel;
        }
        #endregion
        #region "Constructors"
        /// <summary>
        /// The string fields are set to empty here, before SetDefaultValues runs, so they are never
        /// null even if an override of that virtual method leaves some out. Setters fire during
        /// construction, but no handler can be attached yet, so no events reach anyone.
        /// </summary>
        public CTIMP017ProcessingFILTER_1()
        {
            _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY = string.Empty;
            _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN = string.Empty;
            _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE = string.Empty;
            _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT = string.Empty;
            _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW = string.Empty;
            _TIMP017ProcessingFILTER_1.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// this() first puts every field at its default, and then SetValues copies the source
        /// through the setters, so each value passes the same checks again; a null argument throws
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP017ProcessingFILTER_1(CTIMP017ProcessingFILTER_1 timp017processingfilter_1)
            : this()
        {
            SetValues(timp017processingfilter_1);
          }

        ~CTIMP017ProcessingFILTER_1()
        {
        }
 #endregion

		#region "Properties"
        /// <summary>
        /// Values above 11 are clamped rather than rejected. For example, 200 is stored as 11 and 7
        /// stays 7, so after clamping the validity check accepts any byte.
        /// </summary>
        public byte TIMP017ProcessingFILTER_1_FILTER_1_TYPE
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE;
            }
            set 
            { 
                byte lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE = value;
                if (lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE > 11)
                    lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE = 11;

                if (lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE < 0)
                    lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE = 0;

                // No comparison with the current value is made, so assigning the same value again
                // still raises PropertyChanged.
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_TYPE(lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE = lLocalTIMP017ProcessingFILTER_1_FILTER_1_TYPE;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_TYPE");
                }
            }
        }
        /// <summary>
        /// Null or a string longer than 10 characters is ignored without an exception: the old
        /// value stays and no event is raised. An empty string is accepted.
        /// </summary>
        public String TIMP017ProcessingFILTER_1_FILTER_1_FCY
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY;
            }
            set 
            { 
                string lLocalTIMP017ProcessingFILTER_1_FILTER_1_FCY = value;
                // The limit of 10 equals FCY_MaxParameterSize, so a stored value always fits its
                // payload slot and PadRight only ever adds padding.
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_FCY(lLocalTIMP017ProcessingFILTER_1_FILTER_1_FCY))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY = lLocalTIMP017ProcessingFILTER_1_FILTER_1_FCY;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_FCY");
                }
            }
        }
        /// <summary>
        /// Null or more than 7 characters is ignored without an exception; 7 is also this field's
        /// payload width.
        /// </summary>
        public String TIMP017ProcessingFILTER_1_FILTER_1_GAIN
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN;
            }
            set 
            { 
                string lLocalTIMP017ProcessingFILTER_1_FILTER_1_GAIN = value;
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_GAIN(lLocalTIMP017ProcessingFILTER_1_FILTER_1_GAIN))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN = lLocalTIMP017ProcessingFILTER_1_FILTER_1_GAIN;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_GAIN");
                }
            }
        }
        /// <summary>
        /// Null or more than 7 characters is ignored without an exception; 7 is also this field's
        /// payload width.
        /// </summary>
        public String TIMP017ProcessingFILTER_1_FILTER_1_SLOPE
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE;
            }
            set 
            { 
                string lLocalTIMP017ProcessingFILTER_1_FILTER_1_SLOPE = value;
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_SLOPE(lLocalTIMP017ProcessingFILTER_1_FILTER_1_SLOPE))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE = lLocalTIMP017ProcessingFILTER_1_FILTER_1_SLOPE;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_SLOPE");
                }
            }
        }
        /// <summary>
        /// Null or more than 3 characters is ignored without an exception; 3 is also this field's
        /// payload width.
        /// </summary>
        public String TIMP017ProcessingFILTER_1_FILTER_1_SFT
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT;
            }
            set 
            { 
                string lLocalTIMP017ProcessingFILTER_1_FILTER_1_SFT = value;
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_SFT(lLocalTIMP017ProcessingFILTER_1_FILTER_1_SFT))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT = lLocalTIMP017ProcessingFILTER_1_FILTER_1_SFT;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_SFT");
                }
            }
        }
        /// <summary>
        /// Null or more than 7 characters is ignored without an exception; 7 is also this field's
        /// payload width.
        /// </summary>
        public String TIMP017ProcessingFILTER_1_FILTER_1_BW
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW;
            }
            set 
            { 
                string lLocalTIMP017ProcessingFILTER_1_FILTER_1_BW = value;
                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_BW(lLocalTIMP017ProcessingFILTER_1_FILTER_1_BW))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW = lLocalTIMP017ProcessingFILTER_1_FILTER_1_BW;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_BW");
                }
            }
        }
        /// <summary>
        /// Values above 2 are clamped. For example, 5 is stored as 2 and 1 stays 1.
        /// </summary>
        public byte TIMP017ProcessingFILTER_1_FILTER_1_ENABLE
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE;
            }
            set 
            { 
                byte lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE = value;
                if (lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE > 2)
                    lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE = 2;

                if (lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE < 0)
                    lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE = 0;

                if (IsValidTIMP017ProcessingFILTER_1_FILTER_1_ENABLE(lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE))
                {
                    _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE = lLocalTIMP017ProcessingFILTER_1_FILTER_1_ENABLE;
                    OnPropertyChanged("TIMP017ProcessingFILTER_1_FILTER_1_ENABLE");
                }
            }
        }
        /// <summary>
        /// Values above 4294967040 are clamped. For example, UInt32.MaxValue (4294967295) is stored
        /// as 4294967040.
        /// </summary>
        public UInt32 ID
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.ID;
            }
            set 
            { 
                UInt32 lLocalID = value;
                if (lLocalID > 4294967040)
                    lLocalID = 4294967040;

                if (lLocalID < 0)
                    lLocalID = 0;

                if (IsValidID(lLocalID))
                {
                    _TIMP017ProcessingFILTER_1.ID = lLocalID;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Null or more than 255 characters is ignored; the empty string is valid and is the
        /// default.
        /// </summary>
        public String RmrLabel
        {
            get 
            {
                return _TIMP017ProcessingFILTER_1.RmrLabel;
            }
            set 
            { 
                string lLocalRmrLabel = value;
                if (IsValidRmrLabel(lLocalRmrLabel))
                {
                    _TIMP017ProcessingFILTER_1.RmrLabel = lLocalRmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        #region "Property Variables"

        /// <summary>
        /// The parameter numbers 1 to 7 are also hard-coded in GetEPAConfigString and in the switch
        /// cases of GetEPAMacroString, so a change here must be repeated there.
        /// </summary>
        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_TYPE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Each MaxParameterSize is the width of that field's slot in the command payload and is
        /// part of the sum in GetEPAPayloadLength; the payload reader steps through the slots by
        /// these widths.
        /// </summary>
        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_TYPE_PropertyID
        {
            get
            {
                return 972;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// For text fields, this width also equals the length limit in the matching IsValid method.
        /// </summary>
        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_FCY_PropertyID
        {
            get
            {
                return 973;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_GAIN_PropertyID
        {
            get
            {
                return 974;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_PropertyID
        {
            get
            {
                return 975;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_SFT_PropertyID
        {
            get
            {
                return 976;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_BW_PropertyID
        {
            get
            {
                return 977;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        public static UInt32 TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_PropertyID
        {
            get
            {
                return 978;
            }
        }

        /// <summary>
        /// ID has parameter number 0 and, unlike fields 1 to 7, has no line in the config output or
        /// case in the macro switch.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// This is zero, so ID adds nothing to the sum in GetEPAPayloadLength, which matches ID
        /// being absent from the payload.
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// RmrLabel is not in the GetEPAPayloadLength sum at all.
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        #endregion

        #region "Methods"
		/// <summary>
		/// Every assignment goes through a setter, so subscribers get one event per field. Because
		/// the constructor calls this virtual method, a derived override runs before the derived
		/// constructor body has run.
		/// </summary>
		public virtual void SetDefaultValues()
        {
            TIMP017ProcessingFILTER_1_FILTER_1_TYPE = 0;
            TIMP017ProcessingFILTER_1_FILTER_1_FCY = "";
            TIMP017ProcessingFILTER_1_FILTER_1_GAIN = "";
            TIMP017ProcessingFILTER_1_FILTER_1_SLOPE = "";
            TIMP017ProcessingFILTER_1_FILTER_1_SFT = "";
            TIMP017ProcessingFILTER_1_FILTER_1_BW = "";
            TIMP017ProcessingFILTER_1_FILTER_1_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// The copy goes through the public setters in field order, so each value is checked and
        /// announced again. The source's values have already passed the same checks, so each one is
        /// stored.
        /// </summary>
        public void SetValues(CTIMP017ProcessingFILTER_1 timp017processingfilter_1)
        {
            TIMP017ProcessingFILTER_1_FILTER_1_TYPE = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE;
            TIMP017ProcessingFILTER_1_FILTER_1_FCY = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY;
            TIMP017ProcessingFILTER_1_FILTER_1_GAIN = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN;
            TIMP017ProcessingFILTER_1_FILTER_1_SLOPE = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE;
            TIMP017ProcessingFILTER_1_FILTER_1_SFT = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT;
            TIMP017ProcessingFILTER_1_FILTER_1_BW = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_BW;
            TIMP017ProcessingFILTER_1_FILTER_1_ENABLE = timp017processingfilter_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE;
            ID = timp017processingfilter_1.ID;
            RmrLabel = timp017processingfilter_1.RmrLabel;
        }
        /// <summary>
        /// Compares all nine struct fields. The strings are compared by value with ==, and null or
        /// an object of another type gives false.
        /// </summary>
        public override bool Equals(object other)
        {
			if((other is CTIMP017ProcessingFILTER_1) && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW && _TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE && _TIMP017ProcessingFILTER_1.ID == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.ID && _TIMP017ProcessingFILTER_1.RmrLabel == ((CTIMP017ProcessingFILTER_1)other)._TIMP017ProcessingFILTER_1.RmrLabel)
                return true;
            else 
                return false;
        }

        /// <summary>
        /// Only ID feeds the hash, so instances that are Equal share a hash, and instances that
        /// differ only in other fields collide. Since ID has a public setter, changing it while the
        /// instance is a key in a hashed collection breaks the lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Returns true only when every field passes its check.
        /// </summary>
        public virtual bool IsValid()
        {
            // && stops at the first failing check. These are the same checks the setters apply, so
            // values stored through the properties pass them.
            return (IsValidTIMP017ProcessingFILTER_1_FILTER_1_TYPE(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_TYPE) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_FCY(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_FCY) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_GAIN(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_GAIN) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_SLOPE(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SLOPE) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_SFT(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_SFT) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_BW(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_BW) && IsValidTIMP017ProcessingFILTER_1_FILTER_1_ENABLE(_TIMP017ProcessingFILTER_1.TIMP017ProcessingFILTER_1_FILTER_1_ENABLE) && IsValidID(_TIMP017ProcessingFILTER_1.ID) && IsValidRmrLabel(_TIMP017ProcessingFILTER_1.RmrLabel));
        }
 
		
        /// <summary>
        /// Builds the prefix from the constant 4 and ID and hands it to the overload. For example,
        /// ID 12 gives the prefix "4,12," and, with TYPE 3, the first line "4,12,4,1,3\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string lConfigBeginning = String.Format("{0},{1},", (UInt16)4, ID);
            GetEPAConfigString(lConfigBeginning, ref configString);
        }
        /// <summary>
        /// Appends with += and never clears, so the caller decides whether configString starts
        /// empty. Writes seven CRLF-ended lines, one per parameter 1 to 7, each as prefix, block 4,
        /// parameter number and value.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)1, TIMP017ProcessingFILTER_1_FILTER_1_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)2, TIMP017ProcessingFILTER_1_FILTER_1_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)3, TIMP017ProcessingFILTER_1_FILTER_1_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)4, TIMP017ProcessingFILTER_1_FILTER_1_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)5, TIMP017ProcessingFILTER_1_FILTER_1_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)6, TIMP017ProcessingFILTER_1_FILTER_1_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)7, TIMP017ProcessingFILTER_1_FILTER_1_ENABLE);
        }

        /// <summary>
        /// Unlike the config overloads, this replaces configString instead of appending. ID 12
        /// gives "4,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (UInt16)4, ID);
        }
        /// <summary>
        /// macrostring is cleared first, so any sub-block other than 4, or any parameter outside 1
        /// to 7, returns an empty string. A match gives "prefix,value"; for example, prefix "X"
        /// with parameter 2 and FCY "100" gives "X,100".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            string lConfigBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 4)
            {
                switch (parameterNumber)
                {
                    case (UInt32)1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_TYPE);
                        break;
                    case (UInt32)2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_FCY);
                        break;
                    case (UInt32)3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_GAIN);
                        break;
                    case (UInt32)4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_SLOPE);
                        break;
                    case (UInt32)5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_SFT);
                        break;
                    case (UInt32)6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_BW);
                        break;
                    case (UInt32)7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017ProcessingFILTER_1_FILTER_1_ENABLE);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The sum is 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as the text "43". It is built
        /// from the static widths, not from the current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 nNumberBytes = TIMP017ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize
                    + TIMP017ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize + TIMP017ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize
                    + TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize + TIMP017ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize
                    + TIMP017ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize + TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", nNumberBytes);
        }
        /// <summary>
        /// The field order here must stay the same as in SetEPACommandPayload, because the reader
        /// has no separators to go by. The numeric fields are written with their MaxParameterSize
        /// as width. The text fields are padded with '\0' to theirs. ID and RmrLabel are not sent.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The third argument is the number of decimal digits in the current value. For
            // example, 11 gives 2 and 0 gives 1.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017ProcessingFILTER_1_FILTER_1_TYPE, TIMP017ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017ProcessingFILTER_1_FILTER_1_TYPE.ToString().Length);
            // Pads with '\0' to exactly 10 characters; "1000" becomes "1000" followed by six '\0'.
            payload += TIMP017ProcessingFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
            payload += TIMP017ProcessingFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
            payload += TIMP017ProcessingFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017ProcessingFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
            payload += TIMP017ProcessingFILTER_1_FILTER_1_BW.PadRight((int)TIMP017ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017ProcessingFILTER_1_FILTER_1_ENABLE, TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017ProcessingFILTER_1_FILTER_1_ENABLE.ToString().Length);
        }
        /// <summary>
        /// nIndex is the read cursor. It is passed by ref to the number reader so that call can
        /// move it, while each text slot moves it here by its width. The field order matches
        /// GetEPACommandPayload.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int nIndex = 0;

            // Convert.ToByte throws if the number read is outside 0 to 255. A number inside that
            // range but above the field's limit is clamped by the setter.
            TIMP017ProcessingFILTER_1_FILTER_1_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref nIndex, TIMP017ProcessingFILTER_1_FILTER_1_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload is shorter than the
            // slot. Trim('\0') strips the padding from both ends, so "100" followed by seven '\0'
            // becomes "100".
            TIMP017ProcessingFILTER_1_FILTER_1_FCY = payload.Substring(nIndex, (int)TIMP017ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0');
            nIndex += (int)TIMP017ProcessingFILTER_1_FILTER_1_FCY_MaxParameterSize;
            TIMP017ProcessingFILTER_1_FILTER_1_GAIN = payload.Substring(nIndex, (int)TIMP017ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0');
            nIndex += (int)TIMP017ProcessingFILTER_1_FILTER_1_GAIN_MaxParameterSize;
            TIMP017ProcessingFILTER_1_FILTER_1_SLOPE = payload.Substring(nIndex, (int)TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0');
            nIndex += (int)TIMP017ProcessingFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
            TIMP017ProcessingFILTER_1_FILTER_1_SFT = payload.Substring(nIndex, (int)TIMP017ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0');
            nIndex += (int)TIMP017ProcessingFILTER_1_FILTER_1_SFT_MaxParameterSize;
            TIMP017ProcessingFILTER_1_FILTER_1_BW = payload.Substring(nIndex, (int)TIMP017ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0');
            nIndex += (int)TIMP017ProcessingFILTER_1_FILTER_1_BW_MaxParameterSize;
            // As with TYPE, a value such as 7 that fits in a byte is clamped by the setter to 2.
            TIMP017ProcessingFILTER_1_FILTER_1_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref nIndex, TIMP017ProcessingFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
        }

        #endregion
        #region "Property Edit Rule Methods"
        /// <summary>
        /// Returns true for 0 to 11, the same range the setter clamps to.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_TYPE(byte timp017processingfilter_1_filter_1_type)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_type < 0 || timp017processingfilter_1_filter_1_type > 11)
                lbValid =  false;
            else if(timp017processingfilter_1_filter_1_type % 1 != 0 && timp017processingfilter_1_filter_1_type != 11)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 10 characters; the empty string passes.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_FCY(string timp017processingfilter_1_filter_1_fcy)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_fcy == null || timp017processingfilter_1_filter_1_fcy.Length < 0 || timp017processingfilter_1_filter_1_fcy.Length > 10)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_GAIN(string timp017processingfilter_1_filter_1_gain)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_gain == null || timp017processingfilter_1_filter_1_gain.Length < 0 || timp017processingfilter_1_filter_1_gain.Length > 7)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_SLOPE(string timp017processingfilter_1_filter_1_slope)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_slope == null || timp017processingfilter_1_filter_1_slope.Length < 0 || timp017processingfilter_1_filter_1_slope.Length > 7)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 3 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_SFT(string timp017processingfilter_1_filter_1_sft)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_sft == null || timp017processingfilter_1_filter_1_sft.Length < 0 || timp017processingfilter_1_filter_1_sft.Length > 3)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_BW(string timp017processingfilter_1_filter_1_bw)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_bw == null || timp017processingfilter_1_filter_1_bw.Length < 0 || timp017processingfilter_1_filter_1_bw.Length > 7)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// Returns true for 0 to 2, the same range the setter clamps to.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_1_FILTER_1_ENABLE(byte timp017processingfilter_1_filter_1_enable)
        {
            bool lbValid = true;
            if (timp017processingfilter_1_filter_1_enable < 0 || timp017processingfilter_1_filter_1_enable > 2)
                lbValid =  false;
            else if(timp017processingfilter_1_filter_1_enable % 1 != 0 && timp017processingfilter_1_filter_1_enable != 2)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// Returns true up to 4294967040, the same bound the setter clamps to.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool lbValid = true;
            if (id < 0 || id > 4294967040)
                lbValid =  false;
            else if(id % 1 != 0 && id != 4294967040)
                lbValid =  false;
            return lbValid;
        }
        /// <summary>
        /// False for null or more than 255 characters; the empty default passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool lbValid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                lbValid =  false;
            return lbValid;
        }
        #endregion
        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is a subscriber and _SendNotification is true, with
        /// this as sender. The setters pass their names as string literals, so renaming a property
        /// needs its literal updated too, or bindings stop getting updates.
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
}
