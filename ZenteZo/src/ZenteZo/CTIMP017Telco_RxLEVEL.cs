/*
 * Stores eight numeric settings, two text labels and an ID in a private packed struct, and exposes
 * each one through a property whose setter clamps the value to its range, checks it with a
 * matching IsValid method, and only then stores it and raises PropertyChanged. The stored values
 * are turned into text in several forms: CR LF separated configuration lines keyed by sub-block 1
 * and a parameter number, a single value for one parameter, a short group prefix, and a
 * fixed-order command payload whose size is the sum of the MaxParameterSize constants.
 * SetEPACommandPayload reads that payload back in the same field order through the same setters,
 * so the writer and the reader must change together. Equality compares every stored field, while
 * the hash uses only the ID.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Each instance owns one STIMP017Telco_RxLEVEL value, and every property reads and writes its
    /// fields. SetValues, SetDefaultValues and SetEPACommandPayload all assign through the public
    /// setters rather than writing the struct directly, so every stored value has passed clamping
    /// and validation.
    /// </summary>
    public class CTIMP017Telco_RxLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for all eleven properties, laid out sequentially with 1-byte packing.
        /// Because it is a struct held in a field, its contents live inside the owning object and
        /// are not shared with other instances; Equals and IsValid read its fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017Telco_RxLEVEL
        {
            public decimal TIMP017Telco_RxLEVEL_LEVEL_GAIN;
            public byte TIMP017Telco_RxLEVEL_LEVEL_MUTE;
            public decimal TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL;
            public byte TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL;
            public decimal TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL;
            public decimal TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL;
            public decimal TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN;
            public decimal TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN;
            public string TIMP017Telco_RxLEVEL_LEVEL_LABEL;
            public uint ID;
            public string RmrLabel;
        }

        #region Private Instance Variables
        private STIMP017Telco_RxLEVEL _TIMP017Telco_RxLEVEL;
        #endregion

        #region Protected Instance Variables
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It starts true; while it is false, setters still store accepted
        /// values but raise no event.
        /// </summary>
        private Boolean _SendNotification = true;
        #endregion

        #region Public Constructor

        /// <summary>
        /// Both strings are set to empty before SetDefaultValues runs, so the labels are never
        /// null. SetDefaultValues is virtual, so an override in a derived class runs here, before
        /// that class's own constructor body. No handler can be attached yet, so none of the
        /// default assignments raises an event.
        /// </summary>
        public CTIMP017Telco_RxLEVEL()
        {
            // Initialize Strings
            _TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL       = String.Empty;
            _TIMP017Telco_RxLEVEL.RmrLabel                               = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults are applied first by this(), then every value is copied from the source through
        /// the setters. The source must not be null, since SetValues reads its properties directly.
        /// </summary>
        public CTIMP017Telco_RxLEVEL( CTIMP017Telco_RxLEVEL timp017telco_rxlevel ) : this()
        {
            SetValues( timp017telco_rxlevel );
        }
        #endregion

        #region Public Destructor
        ~CTIMP017Telco_RxLEVEL()
        {
        }
        #endregion

        #region Public Instance Property Accessors

        /// <summary>
        /// Valid Value Range:(-65.000000 to 20.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (0.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_GAIN
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_GAIN; }

            set
            {
                // Out-of-range input is clamped before validation: for example, 25 becomes 20 and
                // -70 becomes -65.
                decimal tmpValue = value;
                if (tmpValue > 20.000000m)
                {
                    tmpValue = 20.000000m;
                }
                if (tmpValue < -65.000000m)
                {
                    tmpValue = -65.000000m;
                }
                // The clamped value must also fall on the 0.5 step. So 3.2 is rejected: the stored
                // value stays as it was, no event is raised and no exception is thrown.
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_GAIN( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_GAIN = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_GAIN");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(0 to 2)
        /// Step Size:        (1)
        /// Default Value:    (0)
        /// </summary>
        public byte TIMP017Telco_RxLEVEL_LEVEL_MUTE
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MUTE; }

            // After clamping the value is 0, 1 or 2, and IsValidTIMP017Telco_RxLEVEL_LEVEL_MUTE
            // accepts all three, so the setter always stores what it ends up with.
            set
            {
                byte tmpValue = value;
                if (tmpValue > 2)
                {
                    tmpValue = 2;
                }
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_MUTE( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MUTE = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_MUTE");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(-12.000000 to 12.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (-6.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL; }

            // Clamped to -12..12, so -15 becomes -12. Only multiples of 0.5 are stored, so -6.25
            // is dropped without any error.
            set
            {
                decimal tmpValue = value;
                if (tmpValue > 12.000000m)
                {
                    tmpValue = 12.000000m;
                }
                if (tmpValue < -12.000000m)
                {
                    tmpValue = -12.000000m;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(0 to 12)
        /// Step Size:        (3)
        /// Default Value:    (0)
        /// </summary>
        public byte TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL; }

            // Clamping to 12 happens before the step check, so 200 is stored as 12. But 5 stays 5,
            // fails the step-of-3 test and is ignored. The storable values are 0, 3, 6, 9 and 12.
            set
            {
                byte tmpValue = value;
                if (tmpValue > 12)
                {
                    tmpValue = 12;
                }
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(-12.000000 to 12.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (0.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL; }

            // Same rule as the dial tone level: clamp to -12..12, then keep only multiples of 0.5.
            set
            {
                decimal tmpValue = value;
                if (tmpValue > 12.000000m)
                {
                    tmpValue = 12.000000m;
                }
                if (tmpValue < -12.000000m)
                {
                    tmpValue = -12.000000m;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(-12.000000 to 12.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (0.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL; }

            // Same clamp and 0.5 step as the other two -12..12 levels. A value such as 1.75 is
            // silently discarded.
            set
            {
                decimal tmpValue = value;
                if (tmpValue > 12.000000m)
                {
                    tmpValue = 12.000000m;
                }
                if (tmpValue < -12.000000m)
                {
                    tmpValue = -12.000000m;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(-65.000000 to 20.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (20.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN; }

            // Same clamp and 0.5 step as the gain. The value is checked only against its own
            // range; this setter does not look at TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN.
            set
            {
                decimal tmpValue = value;
                if (tmpValue > 20.000000m)
                {
                    tmpValue = 20.000000m;
                }
                if (tmpValue < -65.000000m)
                {
                    tmpValue = -65.000000m;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(-65.000000 to 20.000000)
        /// Step Size:        (0.500000)
        /// Default Value:    (-65.000000)
        /// </summary>
        public decimal TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN; }

            // Same -65..20 clamp and step check as the gain. Its default of -65 sits exactly on
            // the lower bound.
            set
            {
                decimal tmpValue = value;
                if (tmpValue > 20.000000m)
                {
                    tmpValue = 20.000000m;
                }
                if (tmpValue < -65.000000m)
                {
                    tmpValue = -65.000000m;
                }
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:()
        /// Step Size:        ()
        /// Default Value:    ()
        /// String Max Length:(129)
        /// </summary>
        public string TIMP017Telco_RxLEVEL_LEVEL_LABEL
        {
            get { return this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL; }

            // Strings are neither clamped nor truncated. A null or a string longer than 129
            // characters is rejected and the old label kept, while an empty string is accepted.
            set
            {
                String tmpValue = value;
                if (IsValidTIMP017Telco_RxLEVEL_LEVEL_LABEL( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL = tmpValue; 
                    OnPropertyChanged("TIMP017Telco_RxLEVEL_LEVEL_LABEL");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:(0 to 4294967040)
        /// Step Size:        (1)
        /// Default Value:    (0)
        /// </summary>
        public UInt32 ID
        {
            get { return this._TIMP017Telco_RxLEVEL.ID; }

            // Values above 4294967040 are clamped down to it, so any uint ends up valid and is
            // stored. The change is announced under the name "ID".
            set
            {
                UInt32 tmpValue = value;
                if (tmpValue > 4294967040)
                {
                    tmpValue = 4294967040;
                }
                if (tmpValue < 0)
                {
                    tmpValue = 0;
                }
                if (IsValidID( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.ID = tmpValue; 
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Valid Value Range:()
        /// Step Size:        ()
        /// Default Value:    ()
        /// String Max Length:(255)
        /// </summary>
        public string RmrLabel
        {
            get { return this._TIMP017Telco_RxLEVEL.RmrLabel; }

            // Works like the label setter but with a 255-character limit. This value takes part in
            // Equals and IsValid but is not written to the config lines, the macro text or the
            // command payload.
            set
            {
                String tmpValue = value;
                if (IsValidRmrLabel( tmpValue ) == true)
                {
                    this._TIMP017Telco_RxLEVEL.RmrLabel = tmpValue; 
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// Each property has three constants: the parameter number used in the config and macro
        /// strings, the number of characters its field takes in the command payload, and a fixed
        /// property ID. GetEPAConfigString and GetEPAMacroString repeat the parameter numbers as
        /// literals, so changing a number here means changing those literals as well.
        /// </summary>
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get { return 1; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_GAIN_PropertyID
        {
            get { return 243; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MUTE_PropertyID
        {
            get { return 244; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_MaxParameterSize
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_PropertyID
        {
            get { return 245; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_ParameterNumber
        {
            get { return 4; }
        }
        /// <summary>
        /// The boost level reserves 4 payload characters, fewer than the 7 reserved for each of the
        /// first three fields.
        /// </summary>
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_MaxParameterSize
        {
            get { return 4; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_PropertyID
        {
            get { return 246; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_ParameterNumber
        {
            get { return 5; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_PropertyID
        {
            get { return 247; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_ParameterNumber
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_PropertyID
        {
            get { return 248; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get { return 9; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_PropertyID
        {
            get { return 249; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get { return 10; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_PropertyID
        {
            get { return 250; }
        }

        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get { return 11; }
        }
        /// <summary>
        /// The label limit of 129 matches the length the label setter enforces and the literal 129
        /// that SetEPACommandPayload reads.
        /// </summary>
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get { return 129; }
        }
        public static UInt32 TIMP017Telco_RxLEVEL_LEVEL_LABEL_PropertyID
        {
            get { return 251; }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. Neither gets a config line or a
        /// macro case, and ID's zero size adds nothing to GetEPAPayloadLength.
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
            get { return 3413; }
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

        #region Public Static Methods

        /// <summary>
        /// Defaults go through the setters, so they pass the same clamp and validation as any other
        /// value and each raises PropertyChanged when a handler is attached. Every default here
        /// lies within its range and on its step, so all are stored. Convert.ToByte("0") yields 0.
        /// The method is virtual, so a subclass can supply other defaults, and the constructor
        /// calls it.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017Telco_RxLEVEL_LEVEL_GAIN                                 =      0.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_MUTE                                 = Convert.ToByte("0"); //  0
            TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL                      =     -6.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL                          = Convert.ToByte("0"); //  0
            TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL                           =      0.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL                =      0.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN                             =     20.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN                             =    -65.000000m;
            TIMP017Telco_RxLEVEL_LEVEL_LABEL                                = "";
            ID                                                              = 0; // 0
            RmrLabel                                                        = "";
        }

        /// <summary>
        /// Copies property by property through this instance's setters, so it can raise up to
        /// eleven PropertyChanged events. Values read from another instance were stored through the
        /// same setters and validators, so they are accepted unchanged. The copy happens in
        /// declaration order, with ID and RmrLabel last.
        /// </summary>
        public void SetValues( CTIMP017Telco_RxLEVEL timp017telco_rxlevel )
        {
            TIMP017Telco_RxLEVEL_LEVEL_GAIN                                 = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_GAIN;
            TIMP017Telco_RxLEVEL_LEVEL_MUTE                                 = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_MUTE;
            TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL                      = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL;
            TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL                          = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL;
            TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL                           = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL;
            TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL                = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL;
            TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN                             = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN;
            TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN                             = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN;
            TIMP017Telco_RxLEVEL_LEVEL_LABEL                                = timp017telco_rxlevel.TIMP017Telco_RxLEVEL_LEVEL_LABEL;
            ID                                                              = timp017telco_rxlevel.ID;
            RmrLabel                                                        = timp017telco_rxlevel.RmrLabel;
        }

		/// <summary>
		/// True only when the other object is a CTIMP017Telco_RxLEVEL, or a type derived from it,
		/// and all eleven stored fields match; a null argument gives false. Strings compare by
		/// value and decimals by numeric value, so 0.0 and 0.000000 count as equal even though they
		/// print differently.
		/// </summary>
		public override Boolean Equals(Object other)
		{
		    if (other is CTIMP017Telco_RxLEVEL && 
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_GAIN == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_GAIN &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MUTE == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MUTE &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN &&
            this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL &&
            this._TIMP017Telco_RxLEVEL.ID == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.ID &&
            this._TIMP017Telco_RxLEVEL.RmrLabel == ((CTIMP017Telco_RxLEVEL)other)._TIMP017Telco_RxLEVEL.RmrLabel)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses only the ID, which Equals also compares, so equal instances hash alike; instances
		/// that differ only in other fields share a hash. The ID setter changes the hash, so an
		/// instance should not have its ID changed while it is a key in a hashed collection.
		/// </summary>
		public override Int32 GetHashCode()
		{
			return ID.GetHashCode();
		}

		#endregion

        #region Public Methods

        /// <summary>
        /// Runs the eleven validators on the stored fields and returns false at the first one that
        /// fails. Because every setter stores only values its validator accepts, this returns true
        /// for any instance built and changed through this class's own members. Derived classes may
        /// override it.
        /// </summary>
        public virtual Boolean IsValid()
        {
            if (IsValidTIMP017Telco_RxLEVEL_LEVEL_GAIN( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_GAIN ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_MUTE( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MUTE ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN ) == false ||
            IsValidTIMP017Telco_RxLEVEL_LEVEL_LABEL( this._TIMP017Telco_RxLEVEL.TIMP017Telco_RxLEVEL_LEVEL_LABEL ) == false ||
            IsValidID( this._TIMP017Telco_RxLEVEL.ID ) == false ||
            IsValidRmrLabel( this._TIMP017Telco_RxLEVEL.RmrLabel ) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the prefix from sub-block 1 and the ID followed by a comma, so ID 42 gives
        /// "1,42,", then appends all the parameter lines with that prefix through the overload
        /// below.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (UInt16)1, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix, sub-block 1, the parameter number and the value, ended by
            // CR LF. The parameter numbers match the *_ParameterNumber properties, so 7 and 8
            // never occur, and ID and RmrLabel are not written as lines. With a prefix of "P,5,"
            // and the default gain, the first line is "P,5,1,1,0.000000". Values are formatted
            // with the invariant culture. The text is appended, and C# treats a null configString as
            // empty when concatenating.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 1, this.TIMP017Telco_RxLEVEL_LEVEL_GAIN);
            // Byte and string values are formatted without InvariantCulture; byte values have no
            // decimal separator, so their text is the same under any culture.
            configString += string.Format("{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 2, this.TIMP017Telco_RxLEVEL_LEVEL_MUTE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 3, this.TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL);
            configString += string.Format("{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 4, this.TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 5, this.TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 6, this.TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 9, this.TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 10, this.TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN);
            // The label is written exactly as stored, with no padding, unlike in the command
            // payload.
            configString += string.Format("{0}{1},{2},{3}\x0D\x0A", configBeginning, 1, 11, this.TIMP017Telco_RxLEVEL_LEVEL_LABEL);
        }

        /// <summary>
        /// Replaces configString instead of appending to it, and adds no trailing comma: ID 42
        /// gives "1,42".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (UInt16)1, this.ID);
        }

        /// <summary>
        /// macrostring is cleared first, so a sub-block other than 1, or a parameter number with no
        /// case (0, 7, 8, 12 and above), leaves it empty. The result is the prefix, a comma and the
        /// current value: prefix "M" with parameter 3 at its default gives "M,-6.000000".
        /// subBlockNumber and parameterNumber only choose the value; neither appears in the
        /// returned text.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {    
            macrostring = string.Empty;
            string baseString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case 1: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_GAIN );
                        break;
                    case 2: macrostring = string.Format("{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_MUTE );
                        break;
                    case 3: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL );
                        break;
                    case 4: macrostring = string.Format("{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL );
                        break;
                    case 5: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL );
                        break;
                    case 6: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL );
                        break;
                    case 9: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN );
                        break;
                    case 10: macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN );
                        break;
                    case 11: macrostring = string.Format("{0},{1}", prefix, TIMP017Telco_RxLEVEL_LEVEL_LABEL );
                        break;
                }
            }
        }

        /// <summary>
        /// Adds up the ten MaxParameterSize constants from GAIN through ID: 7+7+7+4+6+6+6+6+129+0 =
        /// 178. So payloadLength becomes "178" whatever the current values are, and RmrLabel is not
        /// counted.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 payloadLengthNumber = TIMP017Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize + TIMP017Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize + 
                TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_MaxParameterSize + TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_MaxParameterSize + 
                TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_MaxParameterSize + TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize + 
                TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize + TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize + 
                TIMP017Telco_RxLEVEL_LEVEL_LABEL_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadLengthNumber);
        }

        /// <summary>
        /// Appends the eight numeric fields and then the label, in the order SetEPACommandPayload
        /// reads them. Each number is passed to C1Packet.ConvertNumberToString along with its
        /// MaxParameterSize and the length of its current text; mute at 0 gives a length of 1. ID
        /// and RmrLabel are not included, and existing payload text is kept in front.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_GAIN, TIMP017Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_MUTE, TIMP017Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL, TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL, TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL, TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL, TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN, TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN, TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            // The label is padded with '\0' to the fixed 129 characters SetEPACommandPayload
            // reads at this position.
            payload += TIMP017Telco_RxLEVEL_LEVEL_LABEL.PadRight((int)TIMP017Telco_RxLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads fields in the same order GetEPACommandPayload writes them, starting at offset 0.
        /// The ref offset is shared across the eight numeric reads, and the label is taken from
        /// wherever the offset stands after them. Every value goes through its setter, so
        /// out-of-range numbers are clamped and off-step ones are dropped, keeping the previous
        /// value, with no error reported.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            int offset = 0;
            // Set all parameters with the data from the payload
            TIMP017Telco_RxLEVEL_LEVEL_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_GAIN_MaxParameterSize);
            // System.Convert.ToByte throws an OverflowException for numbers outside 0..255, so
            // such input fails here before the mute setter can clamp it.
            TIMP017Telco_RxLEVEL_LEVEL_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL_MaxParameterSize);
            TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL_MaxParameterSize));
            TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL_MaxParameterSize);
            TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL_MaxParameterSize);
            TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN = (decimal)C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            // Substring throws ArgumentOutOfRangeException when fewer than 129 characters remain.
            // Trim strips the '\0' padding from both ends, so a label written by
            // GetEPACommandPayload comes back without it. A trimmed label is at most 129
            // characters, so the setter accepts it.
            TIMP017Telco_RxLEVEL_LEVEL_LABEL = payload.Substring(offset, 129).Trim('\x00');
            offset += 129;
        }
        #endregion

        #region Protected Validation Methods

        /// <summary>
        /// The value and both bounds are multiplied by 1000 and converted to Int64, so the range
        /// and the 0.5 step (500) are tested on whole numbers. For example, 3.5 gives 3500, a
        /// multiple of 500, and passes, while 3.2 gives 3200, leaves a remainder of 200, and fails.
        /// Convert.ToInt64 rounds to the nearest whole number, so digits below a thousandth play no
        /// part in either test.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_GAIN( decimal timp017telco_rxlevel_level_gain )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_gain * 1000) < Convert.ToInt64(-65.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_gain * 1000) > Convert.ToInt64(20.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_gain * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_gain != 20.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Any byte from 0 to 2 passes. The remainder when dividing by 1 is always zero, so only
        /// the upper bound can fail.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_MUTE( byte timp017telco_rxlevel_level_mute )
        {
            Boolean valid = true;
            if ( ( timp017telco_rxlevel_level_mute < 0 || timp017telco_rxlevel_level_mute > 2 ) )
            {
                valid = false;
            }
            else if ( ( timp017telco_rxlevel_level_mute % 1 != 0 ) && timp017telco_rxlevel_level_mute != 2 )
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same thousandths test as the gain, with bounds -12000 and 12000 and a step of 500. For
        /// example, the default -6 gives -6000 and passes.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_DIAL_TONE_LEVEL( decimal timp017telco_rxlevel_level_dial_tone_level )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_dial_tone_level * 1000) < Convert.ToInt64(-12.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_dial_tone_level * 1000) > Convert.ToInt64(12.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_dial_tone_level * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_dial_tone_level != 12.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Byte form of the step test. Within 0..12 a value passes when it divides by 3, so 9
        /// passes and 10 (remainder 1) fails.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_BOOST_LEVEL( byte timp017telco_rxlevel_level_boost_level )
        {
            Boolean valid = true;
            if ( ( timp017telco_rxlevel_level_boost_level < 0 || timp017telco_rxlevel_level_boost_level > 12 ) )
            {
                valid = false;
            }
            else if ( ( timp017telco_rxlevel_level_boost_level % 3 != 0 ) && timp017telco_rxlevel_level_boost_level != 12 )
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Identical rule to the dial tone check; the three -12..12 levels share the same bounds
        /// and step.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_DTMF_LEVEL( decimal timp017telco_rxlevel_level_dtmf_level )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_dtmf_level * 1000) < Convert.ToInt64(-12.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_dtmf_level * 1000) > Convert.ToInt64(12.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_dtmf_level * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_dtmf_level != 12.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same -12..12 bounds and 0.5 step as the dial tone and DTMF checks. 12.5 gives 12500,
        /// which is above 12000, so it fails.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_AUDIBLE_CONNECT_LEVEL( decimal timp017telco_rxlevel_level_audible_connect_level )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_audible_connect_level * 1000) < Convert.ToInt64(-12.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_audible_connect_level * 1000) > Convert.ToInt64(12.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_audible_connect_level * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_audible_connect_level != 12.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same -65..20 range and 0.5 step as the gain validator. The default of 20 gives 20000 and
        /// passes.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_MAX_GAIN( decimal timp017telco_rxlevel_level_max_gain )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_max_gain * 1000) < Convert.ToInt64(-65.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_max_gain * 1000) > Convert.ToInt64(20.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_max_gain * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_max_gain != 20.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same test as the gain. The default of -65 gives -65000, which is on the bound and
        /// divisible by 500, so it passes.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_MIN_GAIN( decimal timp017telco_rxlevel_level_min_gain )
        {
            Boolean valid = true;
            if ( (Convert.ToInt64(timp017telco_rxlevel_level_min_gain * 1000) < Convert.ToInt64(-65.000000m * 1000)) || (Convert.ToInt64(timp017telco_rxlevel_level_min_gain * 1000) > Convert.ToInt64(20.000000m * 1000)) )
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp017telco_rxlevel_level_min_gain * 1000) % Convert.ToInt64(0.500000m * 1000) != 0 && timp017telco_rxlevel_level_min_gain != 20.000000m)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Accepts any non-null string of up to 129 characters, including the empty string.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxLEVEL_LEVEL_LABEL( string timp017telco_rxlevel_level_label )
        {
            Boolean valid = true;
            if ( timp017telco_rxlevel_level_label == null || timp017telco_rxlevel_level_label.Length < 0 || timp017telco_rxlevel_level_label.Length > 129)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// A uint is never negative and any whole number passes a step of 1, so only values above
        /// 4294967040 fail.
        /// </summary>
        protected Boolean IsValidID( uint id )
        {
            Boolean valid = true;
            if ( ( id < 0 || id > 4294967040 ) )
            {
                valid = false;
            }
            else if ( ( id % 1 != 0 ) && id != 4294967040 )
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same rule as the label check, with a 255-character limit.
        /// </summary>
        protected Boolean IsValidRmrLabel( string rmrlabel )
        {
            Boolean valid = true;
            if ( rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }


        #endregion

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name only when at least one handler is attached
        /// and _SendNotification is true. Setters call it after storing, so handlers already see
        /// the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && this._SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Operators

        #endregion

    }
}
