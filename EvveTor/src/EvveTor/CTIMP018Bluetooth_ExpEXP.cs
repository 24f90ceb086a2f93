/*
 * Stores eleven settings in a private struct: four text fields, two timeouts, three on/off bytes,
 * an ID and a label. Each setting has a property whose setter clamps numeric input, validates the
 * result and raises PropertyChanged only when the value is accepted. Construction fills the struct
 * with empty strings and then runs SetDefaultValues through those same setters; the copy
 * constructor and SetValues then copy another instance property by property. The static size
 * tables drive serialisation: GetEPACommandPayload writes a fixed-width string whose layout
 * SetEPACommandPayload reads back, and the config and macro methods emit comma-separated text for
 * sub-block 5, keyed by parameter number. Equals compares every stored field, and IsValid
 * re-applies the per-field checks to the stored values.
 */
namespace EvveTor
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// Implements INotifyPropertyChanged so handlers attached to PropertyChanged hear about each
    /// change a setter accepts, identified by the property's own name.
    /// </summary>
    public class CTIMP018Bluetooth_ExpEXP : INotifyPropertyChanged
    {

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Backing store for every property. Because it is a struct held in a field, the setters
        /// assign its members in place and the getters return them directly, with no copy of the
        /// whole struct in between.
        /// </summary>
        private CTIMP018Bluetooth_ExpEXP.STIMP018Bluetooth_ExpEXP _TIMP018Bluetooth_ExpEXP;
        /// <summary>
        /// Read only in OnPropertyChanged, where it must be true, together with an attached
        /// handler, for any change event to be raised.
        /// </summary>
        private bool _SendNotification = true;

        #region Class Member Variables

        /// <summary>
        /// Sequential layout with 1-byte packing fixes the field order as declared with no padding
        /// if the struct is marshalled; within this class it serves only as the value store behind
        /// the properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct STIMP018Bluetooth_ExpEXP
        {
            public System.String TIMP018Bluetooth_ExpEXP_EXP_SN;
            public System.String TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS;
            public System.String TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME;
            public System.String TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME;
            public System.UInt16 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT;
            public System.UInt16 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT;
            public System.Byte TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE;
            public System.Byte TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE;
            public System.Byte TIMP018Bluetooth_ExpEXP_EXP_DISABLE;
            public System.UInt32 ID;
            public System.String RmrLabel;
        };

        #endregion

        #region Parameter Length Info
        /// <summary>
        /// Per-field metadata in three parts. ParameterNumber is the number the config and macro
        /// methods emit for a field; only 3 and 5 to 9 appear there. MaxParameterSize is the fixed
        /// width used for padding, parsing and the payload length. ID and RmrLabel report 0 for
        /// both, so they add nothing to the payload length and are not part of the command payload.
        /// </summary>
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_SN_ParameterNumber { get { return 1; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_SN_MaxParameterSize { get { return 32; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_SN_PropertyID { get { return 2984; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS_ParameterNumber { get { return 2; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS_MaxParameterSize { get { return 129; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS_PropertyID { get { return 2985; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME_ParameterNumber { get { return 3; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME_MaxParameterSize { get { return 52; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME_PropertyID { get { return 2986; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME_ParameterNumber { get { return 4; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME_MaxParameterSize { get { return 129; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME_PropertyID { get { return 2987; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_ParameterNumber { get { return 5; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize { get { return 5; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_PropertyID { get { return 2988; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_ParameterNumber { get { return 6; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_MaxParameterSize { get { return 5; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_PropertyID { get { return 2989; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_ParameterNumber { get { return 7; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_PropertyID { get { return 2990; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_ParameterNumber { get { return 8; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_PropertyID { get { return 2991; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DISABLE_ParameterNumber { get { return 9; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP018Bluetooth_ExpEXP_EXP_DISABLE_PropertyID { get { return 2992; } }
        public static UInt32 ID_ParameterNumber { get { return 0; } }
        public static UInt32 ID_MaxParameterSize { get { return 0; } }
        public static UInt32 ID_PropertyID { get { return 4969; } }
        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID { get { return 65538; } }
        #endregion

        #region Properties

        /// <summary>
        /// The setter silently ignores null or any string longer than 32 characters, keeping the
        /// old value and raising no event; the empty string is accepted.
        /// </summary>
        public System.String TIMP018Bluetooth_ExpEXP_EXP_SN
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN;
            }
            set
            {
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_SN(value))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN = value;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_SN");
                }
            }
        }
        /// <summary>
        /// Same accept-or-ignore rule as the other text properties, with a 129-character limit; the
        /// content itself is not checked for any format.
        /// </summary>
        public System.String TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS;
            }
            set
            {
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS(value))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = value;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS");
                }
            }
        }
        /// <summary>
        /// Same rule with a 52-character limit; this is the only text field written by
        /// GetEPAConfigString and GetEPAMacroString.
        /// </summary>
        public System.String TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME;
            }
            set
            {
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME(value))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = value;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME");
                }
            }
        }
        /// <summary>
        /// Same rule with a 129-character limit, matching the width this field occupies in the
        /// command payload.
        /// </summary>
        public System.String TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME;
            }
            set
            {
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME(value))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = value;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME");
                }
            }
        }
        public System.UInt16 TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT;
            }
            set
            {
                // The value is clamped into 1..3600 before validation, so an out-of-range value is
                // stored as the nearest bound instead of being rejected: 0 becomes 1 and 5000
                // becomes 3600. A change event is raised even when the clamped value equals the
                // current one.
                UInt16 temp = value;
                if (temp > 3600) temp = 3600;
                if (temp < 1) temp = 1;
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = temp;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT");
                }
            }
        }
        public System.UInt16 TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT;
            }
            set
            {
                // Same 1..3600 clamp as the out-of-range timeout, so 0 is stored as 1; the default
                // set in SetDefaultValues is 900.
                UInt16 temp = value;
                if (temp > 3600) temp = 3600;
                if (temp < 1) temp = 1;
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = temp;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT");
                }
            }
        }
        public System.Byte TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE;
            }
            set
            {
                // Any byte above 1 collapses to 1, so 7 is stored as 1; the stored flag is
                // therefore 0 or 1 and the validator below never rejects a setter call.
                Byte temp = value;
                if (temp > 1) temp = 1;
                if (temp < 0) temp = 0;
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = temp;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE");
                }
            }
        }
        public System.Byte TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE;
            }
            set
            {
                // Same collapse to 0 or 1 as the other flags; a value of 200 is stored as 1.
                Byte temp = value;
                if (temp > 1) temp = 1;
                if (temp < 0) temp = 0;
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = temp;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE");
                }
            }
        }
        public System.Byte TIMP018Bluetooth_ExpEXP_EXP_DISABLE
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DISABLE;
            }
            set
            {
                // Same collapse to 0 or 1 as the other flags; this flag is written as parameter 9
                // by the config and macro methods.
                Byte temp = value;
                if (temp > 1) temp = 1;
                if (temp < 0) temp = 0;
                if (IsValidTIMP018Bluetooth_ExpEXP_EXP_DISABLE(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DISABLE = temp;
                    OnPropertyChanged("TIMP018Bluetooth_ExpEXP_EXP_DISABLE");
                }
            }
        }
        public System.UInt32 ID
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.ID;
            }
            set
            {
                // Values above 4294967040 are pulled down to that ceiling, so uint.MaxValue
                // (4294967295) is stored as 4294967040; every other value, including 0, passes
                // unchanged.
                UInt32 temp = value;
                if (temp > 4294967040) temp = 4294967040;
                if (temp < 0) temp = 0;
                if (IsValidID(temp))
                {
                    _TIMP018Bluetooth_ExpEXP.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }
        public System.String RmrLabel
        {
            get
            {
                return _TIMP018Bluetooth_ExpEXP.RmrLabel;
            }
            set
            {
                // Accepts any non-null label up to 255 characters. The label takes part in Equals
                // but appears in no payload, config or macro string.
                if (IsValidRmrLabel(value))
                {
                    _TIMP018Bluetooth_ExpEXP.RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// The four text fields and the label are set to empty directly on the struct first, so no
        /// stored string is null even before SetDefaultValues runs its validating setters.
        /// </summary>
        public CTIMP018Bluetooth_ExpEXP()
        {
            _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN = string.Empty;
            _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = string.Empty;
            _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = string.Empty;
            _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = string.Empty;
            _TIMP018Bluetooth_ExpEXP.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Builds defaults first, then copies every property from the source through the setters,
        /// so copied values are clamped and validated again. A null source throws
        /// NullReferenceException when SetValues reads its first property.
        /// </summary>
        public CTIMP018Bluetooth_ExpEXP(CTIMP018Bluetooth_ExpEXP timp018bluetooth_expexp)
            : this()
        {
            SetValues(timp018bluetooth_expexp);
        }

        ~CTIMP018Bluetooth_ExpEXP()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Defaults are empty strings, an out-of-range timeout of 60, a no-audio timeout of 900,
        /// all three flags 0 and ID 0. Each goes through its setter, so when called after
        /// construction with a handler attached, every one raises PropertyChanged.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP018Bluetooth_ExpEXP_EXP_SN = @"";
            TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = @"";
            TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = @"";
            TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = @"";
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = 60;
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = 900;
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = ((Byte)0);
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = ((Byte)0);
            TIMP018Bluetooth_ExpEXP_EXP_DISABLE = ((Byte)0);
            ID = (UInt32)0;
            RmrLabel = @"";
        }

        /// <summary>
        /// Copying follows struct order through the public setters, so each assignment is checked
        /// again and raises its own PropertyChanged; the source must not be null.
        /// </summary>
        public void SetValues(CTIMP018Bluetooth_ExpEXP timp018bluetooth_expexp)
        {
            TIMP018Bluetooth_ExpEXP_EXP_SN = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_SN;
            TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS;
            TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME;
            TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME;
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT;
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT;
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE;
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE;
            TIMP018Bluetooth_ExpEXP_EXP_DISABLE = timp018bluetooth_expexp.TIMP018Bluetooth_ExpEXP_EXP_DISABLE;
            ID = timp018bluetooth_expexp.ID;
            RmrLabel = timp018bluetooth_expexp.RmrLabel;
        }

        /// <summary>
        /// True only for another CTIMP018Bluetooth_ExpEXP whose eleven stored fields all match,
        /// with strings compared by value through ==. A null or differently typed argument fails
        /// the is test and returns false before any cast runs.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CTIMP018Bluetooth_ExpEXP)
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE
            && _TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DISABLE == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DISABLE
            && _TIMP018Bluetooth_ExpEXP.ID == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.ID
            && _TIMP018Bluetooth_ExpEXP.RmrLabel == ((CTIMP018Bluetooth_ExpEXP)other)._TIMP018Bluetooth_ExpEXP.RmrLabel;
        }

        /// <summary>
        /// Uses ID alone. This stays consistent with Equals because equal instances share an ID,
        /// but instances that differ only in other fields share a hash code. Changing ID moves an
        /// instance to a different hash, so ID must not change while the instance is a key in a
        /// hash-based collection.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return (ID.GetHashCode());
        }

        /// <summary>
        /// Re-runs each field's validator on the raw struct values, joined with &amp;&amp; so the
        /// first failure short-circuits. The setters use the same validators, so values entered
        /// through the setters pass.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP018Bluetooth_ExpEXP_EXP_SN(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_SN)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE)
                && IsValidTIMP018Bluetooth_ExpEXP_EXP_DISABLE(_TIMP018Bluetooth_ExpEXP.TIMP018Bluetooth_ExpEXP_EXP_DISABLE)
                && IsValidID(_TIMP018Bluetooth_ExpEXP.ID)
                && IsValidRmrLabel(_TIMP018Bluetooth_ExpEXP.RmrLabel);
        }

        /// <summary>
        /// Builds the line prefix from sub-block 5 and the ID, then delegates. With ID 12 the
        /// prefix is "5,12,", and the first appended line reads "5,12,5,3," followed by the pair
        /// name and CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", (UInt16)5, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends six CRLF-terminated lines, one each for parameters 3, 5, 6, 7, 8 and 9, each
        /// made of the prefix, 5, the parameter number and the value; parameters 1, 2 and 4 are not
        /// written. configString is appended to and not reset, so pass it empty for a fresh result;
        /// a null string concatenates as empty.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 3, TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 5, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 6, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 7, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 8, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)5, 9, TIMP018Bluetooth_ExpEXP_EXP_DISABLE);
        }

        /// <summary>
        /// Unlike GetEPAConfigString, this overwrites configString instead of appending. For
        /// ID 12 the result is "5,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = string.Format("{0},{1}", (UInt16)5, this.ID);
        }

        /// <summary>
        /// Resets macrostring to empty, then fills it only when subBlockNumber is 5 and
        /// parameterNumber is 3 or 5 to 9; any other combination returns the empty string. The
        /// result holds only the prefix and the value: prefix "X" with parameter 5 and a timeout of
        /// 60 gives "X,60".
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = string.Empty;
            String initialString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 5)
            {
                switch (parameterNumber)
                {
                    case 3: // EXP_BT_PAIR_NAME
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME);
                        break;
                    case 5: // EXP_OUT_OF_RANGE_TIMEOUT
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT);
                        break;
                    case 6: // EXP_NO_AUDIO_TIMEOUT
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT);
                        break;
                    case 7: // EXP_OUT_OF_RANGE_ENABLE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE);
                        break;
                    case 8: // EXP_NO_AUDIO_ENABLE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE);
                        break;
                    case 9: // EXP_DISABLE
                        macrostring = String.Format("{0},{1}", prefix, TIMP018Bluetooth_ExpEXP_EXP_DISABLE);
                        break;
                }
            }
        }

        /// <summary>
        /// Sums every field's MaxParameterSize and returns it as a decimal string:
        /// 32+129+52+129+5+5+3+3+3+0 = 361. The four text fields account for 342 of it and the five
        /// numeric widths for the remaining 19.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 plength = TIMP018Bluetooth_ExpEXP_EXP_SN_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_MaxParameterSize 
                + TIMP018Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize 
                + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", plength);
        }

        /// <summary>
        /// Appends to payload, so the caller supplies any leading text. Fields are written in the
        /// same order SetEPACommandPayload reads them. Reordering one method without the other
        /// swaps values on a round trip.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            // Each text field is padded with '\0' to its full width. The setters cap lengths at
            // those same widths, so each field contributes exactly its width, and the fields sit
            // at fixed offsets 0, 32, 161 and 213, with the numbers starting at 342.
            payload += TIMP018Bluetooth_ExpEXP_EXP_SN.PadRight((int)TIMP018Bluetooth_ExpEXP_EXP_SN_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS.PadRight((int)TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME.PadRight((int)TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME_MaxParameterSize, '\0');
            payload += TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME.PadRight((int)TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME_MaxParameterSize, '\0');
            // Each number is passed to C1Packet.ConvertNumberToString with the field's width and
            // the count of decimal digits in the value; for a timeout of 60 that is width 5 and 2
            // digits.
            payload += C1Packet.ConvertNumberToString(TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_MaxParameterSize, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_MaxParameterSize, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP018Bluetooth_ExpEXP_EXP_DISABLE, TIMP018Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize, TIMP018Bluetooth_ExpEXP_EXP_DISABLE.ToString().Length);
        }

        /// <summary>
        /// Reads the layout written by GetEPACommandPayload. The four text widths appear here as
        /// literals and must stay equal to the MaxParameterSize values. A payload shorter than the
        /// text section makes Substring throw ArgumentOutOfRangeException partway through, and any
        /// fields already assigned keep their new values.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            // o is the running read offset. It reaches 342 after the four text fields and is then
            // passed by ref, so the number reader can move it past each numeric field.
            Int32 o = 0;
            // Trim strips '\0' from both ends, which removes the padding; a value that itself
            // began or ended with '\0' comes back without those characters.
            TIMP018Bluetooth_ExpEXP_EXP_SN = payload.Substring(o, 32).Trim(new Char[] { '\0' }); o += 32;
            TIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = payload.Substring(o, 129).Trim(new Char[] { '\0' }); o += 129;
            TIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = payload.Substring(o, 52).Trim(new Char[] { '\0' }); o += 52;
            TIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = payload.Substring(o, 129).Trim(new Char[] { '\0' }); o += 129;
            // Decoded numbers pass through the clamping setters, so a decoded timeout of 0 is
            // stored as 1 and a flag of 5 as 1. Convert.ToUInt16 and Convert.ToByte throw if the
            // decoded value is out of range for the target type.
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref o, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT_MaxParameterSize));
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref o, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT_MaxParameterSize));
            TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref o, TIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE_MaxParameterSize));
            TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref o, TIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE_MaxParameterSize));
            TIMP018Bluetooth_ExpEXP_EXP_DISABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref o, TIMP018Bluetooth_ExpEXP_EXP_DISABLE_MaxParameterSize));
        }

        /// <summary>
        /// Rejects null and strings over 32 characters; every length from 0 up to 32 is accepted,
        /// including empty.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_SN(System.String timp018bluetooth_expexp_exp_sn)
        {
            bool result = true;
            if ((timp018bluetooth_expexp_exp_sn == null) || ((0 > timp018bluetooth_expexp_exp_sn.Length) || (timp018bluetooth_expexp_exp_sn.Length > 32)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Rejects null and strings over 129 characters; the limit equals this field's
        /// MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS(System.String timp018bluetooth_expexp_exp_bt_mac_address)
        {
            bool result = true;
            if ((timp018bluetooth_expexp_exp_bt_mac_address == null) || ((0 > timp018bluetooth_expexp_exp_bt_mac_address.Length) || (timp018bluetooth_expexp_exp_bt_mac_address.Length > 129)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Rejects null and strings over 52 characters; the limit equals this field's
        /// MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_BT_PAIR_NAME(System.String timp018bluetooth_expexp_exp_bt_pair_name)
        {
            bool result = true;
            if ((timp018bluetooth_expexp_exp_bt_pair_name == null) || ((0 > timp018bluetooth_expexp_exp_bt_pair_name.Length) || (timp018bluetooth_expexp_exp_bt_pair_name.Length > 52)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Rejects null and strings over 129 characters; the limit equals this field's
        /// MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME(System.String timp018bluetooth_expexp_exp_device_paired_name)
        {
            bool result = true;
            if ((timp018bluetooth_expexp_exp_device_paired_name == null) || ((0 > timp018bluetooth_expexp_exp_device_paired_name.Length) || (timp018bluetooth_expexp_exp_device_paired_name.Length > 129)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts 1 through 3600 inclusive. Both timeout setters clamp into this range first, so a
        /// setter call never fails this check.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT(System.UInt16 timp018bluetooth_expexp_exp_out_of_range_timeout)
        {
            bool result = true;
            if ((1 > timp018bluetooth_expexp_exp_out_of_range_timeout) || (timp018bluetooth_expexp_exp_out_of_range_timeout > 3600))
            {
                result = false;
            }
            else if (((((timp018bluetooth_expexp_exp_out_of_range_timeout - 1) % 1) != 0) && (timp018bluetooth_expexp_exp_out_of_range_timeout != 3600)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Same 1 through 3600 range as the out-of-range timeout, and the setter's clamp likewise
        /// keeps it satisfied.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT(System.UInt16 timp018bluetooth_expexp_exp_no_audio_timeout)
        {
            bool result = true;
            if ((1 > timp018bluetooth_expexp_exp_no_audio_timeout) || (timp018bluetooth_expexp_exp_no_audio_timeout > 3600))
            {
                result = false;
            }
            else if (((((timp018bluetooth_expexp_exp_no_audio_timeout - 1) % 1) != 0) && (timp018bluetooth_expexp_exp_no_audio_timeout != 3600)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts only 0 and 1, matching the collapse performed in the setter.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE(System.Byte timp018bluetooth_expexp_exp_out_of_range_enable)
        {
            bool result = true;
            if ((0 > timp018bluetooth_expexp_exp_out_of_range_enable) || (timp018bluetooth_expexp_exp_out_of_range_enable > 1))
            {
                result = false;
            }
            else if ((((timp018bluetooth_expexp_exp_out_of_range_enable % 1) != 0) && (timp018bluetooth_expexp_exp_out_of_range_enable != 1)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts only 0 and 1, matching the collapse performed in the setter.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE(System.Byte timp018bluetooth_expexp_exp_no_audio_enable)
        {
            bool result = true;
            if ((0 > timp018bluetooth_expexp_exp_no_audio_enable) || (timp018bluetooth_expexp_exp_no_audio_enable > 1))
            {
                result = false;
            }
            else if ((((timp018bluetooth_expexp_exp_no_audio_enable % 1) != 0) && (timp018bluetooth_expexp_exp_no_audio_enable != 1)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts only 0 and 1, matching the collapse performed in the setter.
        /// </summary>
        protected bool IsValidTIMP018Bluetooth_ExpEXP_EXP_DISABLE(System.Byte timp018bluetooth_expexp_exp_disable)
        {
            bool result = true;
            if ((0 > timp018bluetooth_expexp_exp_disable) || (timp018bluetooth_expexp_exp_disable > 1))
            {
                result = false;
            }
            else if ((((timp018bluetooth_expexp_exp_disable % 1) != 0) && (timp018bluetooth_expexp_exp_disable != 1)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts 0 through 4294967040; the ID setter's clamp keeps every stored ID inside this
        /// range.
        /// </summary>
        protected bool IsValidID(System.UInt32 id)
        {
            bool result = true;
            if ((0 > id) || (id > 4294967040))
            {
                result = false;
            }
            else if ((((id % 1) != 0) && (id != 4294967040)))
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Accepts any non-null label up to 255 characters. This limit is written here and is
        /// separate from RmrLabel_MaxParameterSize.
        /// </summary>
        protected bool IsValidRmrLabel(System.String rmrlabel)
        {
            bool result = true;
            if ((rmrlabel == null) || ((0 > rmrlabel.Length) || (rmrlabel.Length > 255)))
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region Events
        /// <summary>
        /// Declared virtual, so a subclass can override the event's add and remove accessors.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String name)
        {
            // The event is raised only when a handler is attached and _SendNotification is true.
            // The sender is this instance, and the argument carries the name string passed by the
            // setter, which matches the property's own name.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
