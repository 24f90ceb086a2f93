/*
 * Holds one transmitter's settings: twelve small byte settings, a numeric ID and a text label.
 * They live in a private sequential struct, and each is reached through a property whose setter
 * clamps the value into its range, checks it, stores it and raises PropertyChanged. The same
 * struct feeds several text forms: comma-separated config lines keyed by sub-block 8 and a
 * parameter number, single-parameter macro strings, and a command payload built with C1Packet
 * helpers, whose total size GetEPAPayloadLength derives from the per-field maximum sizes.
 * SetEPACommandPayload reads the byte settings back in the same order that GetEPACommandPayload
 * writes them, passing one cursor through every read. Equality compares every struct field, while
 * hashing uses only the ID.
 */
namespace ZenteZo
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every public setter writes into the single _TIMP013D20MicrophoneTRANSMITTER struct instance,
    /// and Equals, IsValid and the EPA string methods all read from it. Adding a setting therefore
    /// means adding a struct field, a property, a validator, the three static constants, and
    /// entries in each EPA method, in matching order.
    /// </summary>
    public class CTIMP013D20MicrophoneTRANSMITTER : INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// Constructor with default values
        /// </summary>
        public CTIMP013D20MicrophoneTRANSMITTER()
        {
            // The struct's string field starts as null, and IsValidRmrLabel rejects null. Seeding
            // it with an empty string before the virtual SetDefaultValues runs keeps the label
            // non-null even if an override does not assign it.
            this._TIMP013D20MicrophoneTRANSMITTER.RmrLabel = string.Empty;
            // Defaults go through the public setters, so each value is clamped and validated.
            // PropertyChanged cannot have a subscriber yet during construction, so no events reach
            // anyone here.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Constructor with definied values
        /// </summary>
        /// <param name="timp013d20microphonetransmitter"></param>
        public CTIMP013D20MicrophoneTRANSMITTER(CTIMP013D20MicrophoneTRANSMITTER timp013d20microphonetransmitter) : this()
        {
            // Runs after this() has applied the defaults and overwrites each field with the
            // source's value through the setters. A null source makes SetValues throw
            // NullReferenceException on its first member access, after the defaults are already in
            // place.
            this.SetValues(timp013d20microphonetransmitter);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP013D20MicrophoneTRANSMITTER()
        {
        }

        #region Structures

        #region CTIMP013D20MicrophoneTRANSMITTER

        /// <summary>
        /// Structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013D20MicrophoneTRANSMITTER
        {
            ///<summary>
            ///Min value = 0
            ///Max value = 4
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_TYPE;

            ///<summary>
            ///Min value = 0
            ///Max value = 2
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_CTRL_LOCK_BODYPACK;

            ///<summary>
            ///Min value = 0
            ///Max value = 2
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_CTRL_LOCK_HANDHELD;

            ///<summary>
            ///Min value = 1
            ///Max value = 3
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_BUTTON_MODE_PODIUM;

            ///<summary>
            ///Min value = 1
            ///Max value = 3
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_BUTTON_MODE_BOUNDARY;

            ///<summary>
            ///Min value = 1
            ///Max value = 3
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_POWER_SWITCH_MODE;

            ///<summary>
            ///Min value = 1
            ///Max value = 2
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_POWER;

            ///<summary>
            ///Min value = 0
            ///Max value = 2
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_RF_STANDBY_MODE;

            ///<summary>
            ///Min value = 1
            ///Max value = 2
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_MUTE_MODE;

            ///<summary>
            ///Min value = 1
            ///Max value = 2
            ///Default value = 1
            ///</summary>
            public byte TRANSMITTER_LED_MODE;

            ///<summary>
            ///Min value = 0
            ///Max value = 2
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_AUTO_SCAN;

            ///<summary>
            ///Min value = 0
            ///Max value = 2
            ///Default value = 0
            ///</summary>
            public byte TRANSMITTER_LOW_CUT;

            ///<summary>
            ///Min value = 0
            ///Max value = 4294967040
            ///Default value = 0
            ///</summary>
            public uint ID;

            ///<summary>
            ///Min value = 0
            ///Max value = 255
            ///Default value = ""
            ///</summary>
            public string RmrLabel;

        }

        /// <summary>
        /// Structure instance
        /// </summary>
        private STIMP013D20MicrophoneTRANSMITTER _TIMP013D20MicrophoneTRANSMITTER;

        /// <summary>
        /// Unknown XML nodes
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Unknown XML attributes
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Enables property change notifications
        /// </summary>
        private bool _SendNotification = true;

        #endregion CTIMP013D20MicrophoneTRANSMITTER

        #endregion Structures

        #endregion Constructors

        #region Attributes

        #region TRANSMITTER_TYPE_Attributes

        /// <summary>
        /// TRANSMITTER_TYPE Parameter Number
        /// </summary>
        static public uint TRANSMITTER_TYPE_ParameterNumber
        {
            get
            {
                // The twelve byte settings carry parameter numbers 1 to 12 in struct field order.
                // The config and macro methods identify a setting by this number, and
                // GetEPACommandPayload writes the settings in the same order.
                return 1;
            }
        }

        /// <summary>
        /// TRANSMITTER_TYPE Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_TYPE_MaxParameterSize
        {
            get
            {
                // Every byte setting reports a max size of 3. GetEPAPayloadLength sums these
                // sizes, and both payload methods pass them to the C1Packet converters, so
                // changing one changes the reported length and what the converters receive.
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_TYPE Property ID
        /// </summary>
        static public uint TRANSMITTER_TYPE_PropertyID
        {
            get
            {
                // The byte settings' property IDs run from 1889 to 1900 in the same order as
                // parameter numbers 1 to 12, so each equals its parameter number plus 1888; for
                // example, parameter 7 has 1895.
                return 1889;
            }
        }

        #endregion TRANSMITTER_TYPE_Attributes

        #region TRANSMITTER_CTRL_LOCK_BODYPACK_Attributes

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_BODYPACK Parameter Number
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber
        {
            get
            {
                // Parameter 2 is the first line GetEPAConfigString appends and the first case
                // GetEPAMacroString accepts; for example, with ID 5 and value 1 the config line
                // reads 8,5,8,2,1.
                return 2;
            }
        }

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_BODYPACK Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_BODYPACK Property ID
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_BODYPACK_PropertyID
        {
            get
            {
                return 1890;
            }
        }

        #endregion TRANSMITTER_CTRL_LOCK_BODYPACK_Attributes

        #region TRANSMITTER_CTRL_LOCK_HANDHELD_Attributes

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_HANDHELD Parameter Number
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber
        {
            get
            {
                // Parameter 3 selects the handheld lock in GetEPAMacroString's switch and labels
                // the second appended config line.
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_HANDHELD Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_HANDHELD Property ID
        /// </summary>
        static public uint TRANSMITTER_CTRL_LOCK_HANDHELD_PropertyID
        {
            get
            {
                return 1891;
            }
        }

        #endregion TRANSMITTER_CTRL_LOCK_HANDHELD_Attributes

        #region TRANSMITTER_BUTTON_MODE_PODIUM_Attributes

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_PODIUM Parameter Number
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber
        {
            get
            {
                // Parameter 4 starts the one-based settings (podium and boundary button modes,
                // power switch mode, power), whose minimum and default are 1 rather than 0.
                return 4;
            }
        }

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_PODIUM Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_PODIUM Property ID
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_PODIUM_PropertyID
        {
            get
            {
                return 1892;
            }
        }

        #endregion TRANSMITTER_BUTTON_MODE_PODIUM_Attributes

        #region TRANSMITTER_BUTTON_MODE_BOUNDARY_Attributes

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_BOUNDARY Parameter Number
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber
        {
            get
            {
                // Parameter 5 matches case 5 in GetEPAMacroString; the case labels there are
                // literal numbers, so renumbering here needs the same change there.
                return 5;
            }
        }

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_BOUNDARY Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_BOUNDARY Property ID
        /// </summary>
        static public uint TRANSMITTER_BUTTON_MODE_BOUNDARY_PropertyID
        {
            get
            {
                return 1893;
            }
        }

        #endregion TRANSMITTER_BUTTON_MODE_BOUNDARY_Attributes

        #region TRANSMITTER_POWER_SWITCH_MODE_Attributes

        /// <summary>
        /// TRANSMITTER_POWER_SWITCH_MODE Parameter Number
        /// </summary>
        static public uint TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber
        {
            get
            {
                // Parameter 6 is the power switch mode, another one-based setting with range 1 to
                // 3.
                return 6;
            }
        }

        /// <summary>
        /// TRANSMITTER_POWER_SWITCH_MODE Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_POWER_SWITCH_MODE Property ID
        /// </summary>
        static public uint TRANSMITTER_POWER_SWITCH_MODE_PropertyID
        {
            get
            {
                return 1894;
            }
        }

        #endregion TRANSMITTER_POWER_SWITCH_MODE_Attributes

        #region TRANSMITTER_POWER_Attributes

        /// <summary>
        /// TRANSMITTER_POWER Parameter Number
        /// </summary>
        static public uint TRANSMITTER_POWER_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// TRANSMITTER_POWER Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_POWER_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_POWER Property ID
        /// </summary>
        static public uint TRANSMITTER_POWER_PropertyID
        {
            get
            {
                return 1895;
            }
        }

        #endregion TRANSMITTER_POWER_Attributes

        #region TRANSMITTER_RF_STANDBY_MODE_Attributes

        /// <summary>
        /// TRANSMITTER_RF_STANDBY_MODE Parameter Number
        /// </summary>
        static public uint TRANSMITTER_RF_STANDBY_MODE_ParameterNumber
        {
            get
            {
                // Parameter 8 equals the sub-block number 8 as well, so a config line for this
                // setting holds 8 twice in a row after the ID, e.g. 8,5,8,8,0.
                return 8;
            }
        }

        /// <summary>
        /// TRANSMITTER_RF_STANDBY_MODE Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_RF_STANDBY_MODE Property ID
        /// </summary>
        static public uint TRANSMITTER_RF_STANDBY_MODE_PropertyID
        {
            get
            {
                return 1896;
            }
        }

        #endregion TRANSMITTER_RF_STANDBY_MODE_Attributes

        #region TRANSMITTER_MUTE_MODE_Attributes

        /// <summary>
        /// TRANSMITTER_MUTE_MODE Parameter Number
        /// </summary>
        static public uint TRANSMITTER_MUTE_MODE_ParameterNumber
        {
            get
            {
                // Parameter 9 is the mute mode, a one-based setting with range 1 to 2.
                return 9;
            }
        }

        /// <summary>
        /// TRANSMITTER_MUTE_MODE Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_MUTE_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_MUTE_MODE Property ID
        /// </summary>
        static public uint TRANSMITTER_MUTE_MODE_PropertyID
        {
            get
            {
                return 1897;
            }
        }

        #endregion TRANSMITTER_MUTE_MODE_Attributes

        #region TRANSMITTER_LED_MODE_Attributes

        /// <summary>
        /// TRANSMITTER_LED_MODE Parameter Number
        /// </summary>
        static public uint TRANSMITTER_LED_MODE_ParameterNumber
        {
            get
            {
                // Parameter 10 is the LED mode, also one-based with range 1 to 2.
                return 10;
            }
        }

        /// <summary>
        /// TRANSMITTER_LED_MODE Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_LED_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_LED_MODE Property ID
        /// </summary>
        static public uint TRANSMITTER_LED_MODE_PropertyID
        {
            get
            {
                return 1898;
            }
        }

        #endregion TRANSMITTER_LED_MODE_Attributes

        #region TRANSMITTER_AUTO_SCAN_Attributes

        /// <summary>
        /// TRANSMITTER_AUTO_SCAN Parameter Number
        /// </summary>
        static public uint TRANSMITTER_AUTO_SCAN_ParameterNumber
        {
            get
            {
                // Parameter 11 is the auto scan setting, zero-based with range 0 to 2.
                return 11;
            }
        }

        /// <summary>
        /// TRANSMITTER_AUTO_SCAN Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_AUTO_SCAN_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_AUTO_SCAN Property ID
        /// </summary>
        static public uint TRANSMITTER_AUTO_SCAN_PropertyID
        {
            get
            {
                return 1899;
            }
        }

        #endregion TRANSMITTER_AUTO_SCAN_Attributes

        #region TRANSMITTER_LOW_CUT_Attributes

        /// <summary>
        /// TRANSMITTER_LOW_CUT Parameter Number
        /// </summary>
        static public uint TRANSMITTER_LOW_CUT_ParameterNumber
        {
            get
            {
                // Parameter 12 is the last setting GetEPAConfigString and GetEPACommandPayload
                // write and the last one SetEPACommandPayload reads.
                return 12;
            }
        }

        /// <summary>
        /// TRANSMITTER_LOW_CUT Parameter MaxSize
        /// </summary>
        static public uint TRANSMITTER_LOW_CUT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// TRANSMITTER_LOW_CUT Property ID
        /// </summary>
        static public uint TRANSMITTER_LOW_CUT_PropertyID
        {
            get
            {
                return 1900;
            }
        }

        #endregion TRANSMITTER_LOW_CUT_Attributes

        #region ID_Attributes

        /// <summary>
        /// ID Parameter Number
        /// </summary>
        static public uint ID_ParameterNumber
        {
            get
            {
                // ID has parameter number 0, outside the 2 to 12 that GetEPAMacroString accepts,
                // so no macro string is ever built for it. ID instead appears as the prefix of
                // config lines and in the group config string.
                return 0;
            }
        }

        /// <summary>
        /// ID Parameter MaxSize
        /// </summary>
        static public uint ID_MaxParameterSize
        {
            get
            {
                // A size of 0 means ID adds nothing to GetEPAPayloadLength's sum, which stays at
                // 36. ID is not written to or read from the command payload.
                return 0;
            }
        }

        /// <summary>
        /// ID Property ID
        /// </summary>
        static public uint ID_PropertyID
        {
            get
            {
                // Property ID 3413 stands apart from the 1889 to 1900 run of the byte settings,
                // consistent with ID having no place in the parameter numbering.
                return 3413;
            }
        }

        #endregion ID_Attributes

        #region RmrLabel_Attributes

        /// <summary>
        /// RmrLabel Parameter Number
        /// </summary>
        static public uint RmrLabel_ParameterNumber
        {
            get
            {
                // Like ID, the label reports parameter number 0. None of the EPA strings built by
                // this class include the label.
                return 0;
            }
        }

        /// <summary>
        /// RmrLabel Parameter MaxSize
        /// </summary>
        static public uint RmrLabel_MaxParameterSize
        {
            get
            {
                // A size of 0 keeps the label out of the payload length sum as well.
                return 0;
            }
        }

        /// <summary>
        /// RmrLabel Property ID
        /// </summary>
        static public uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }

        #endregion RmrLabel_Attributes

        #endregion Attributes

        #region Functions

        /// <summary>
        /// Each setting starts at the minimum of its range: 0 for the zero-based settings and ID, 1
        /// for the one-based settings. The values pass through the setters, so PropertyChanged
        /// fires for each once a handler exists. Being virtual, a derived override replaces this
        /// whole set, and the constructor calls that override.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TRANSMITTER_TYPE = (byte)0;
            this.TRANSMITTER_CTRL_LOCK_BODYPACK = (byte)0;
            this.TRANSMITTER_CTRL_LOCK_HANDHELD = (byte)0;
            this.TRANSMITTER_BUTTON_MODE_PODIUM = (byte)1;
            this.TRANSMITTER_BUTTON_MODE_BOUNDARY = (byte)1;
            this.TRANSMITTER_POWER_SWITCH_MODE = (byte)1;
            this.TRANSMITTER_POWER = (byte)1;
            this.TRANSMITTER_RF_STANDBY_MODE = (byte)0;
            this.TRANSMITTER_MUTE_MODE = (byte)1;
            this.TRANSMITTER_LED_MODE = (byte)1;
            this.TRANSMITTER_AUTO_SCAN = (byte)0;
            this.TRANSMITTER_LOW_CUT = (byte)0;
            this.ID = (uint)0;
            // An empty label passes IsValidRmrLabel because it is non-null with length 0, so it is
            // stored; a null here would be refused, and the previous label would stay.
            this.RmrLabel = "";
        }

        /// <summary>
        /// Sets Values
        /// </summary>
        /// <param name="timp013d20microphonetransmitter"></param>
        public void SetValues(CTIMP013D20MicrophoneTRANSMITTER timp013d20microphonetransmitter)
        {
            // Copies through the public setters rather than the struct, so every assignment is
            // clamped and validated and raises PropertyChanged under that property's name.
            // Fourteen events fire when a handler is attached, even for fields that do not change.
            // The unknown XML node and attribute lists are not copied.
            this.TRANSMITTER_TYPE = timp013d20microphonetransmitter.TRANSMITTER_TYPE;
            this.TRANSMITTER_CTRL_LOCK_BODYPACK = timp013d20microphonetransmitter.TRANSMITTER_CTRL_LOCK_BODYPACK;
            this.TRANSMITTER_CTRL_LOCK_HANDHELD = timp013d20microphonetransmitter.TRANSMITTER_CTRL_LOCK_HANDHELD;
            this.TRANSMITTER_BUTTON_MODE_PODIUM = timp013d20microphonetransmitter.TRANSMITTER_BUTTON_MODE_PODIUM;
            this.TRANSMITTER_BUTTON_MODE_BOUNDARY = timp013d20microphonetransmitter.TRANSMITTER_BUTTON_MODE_BOUNDARY;
            this.TRANSMITTER_POWER_SWITCH_MODE = timp013d20microphonetransmitter.TRANSMITTER_POWER_SWITCH_MODE;
            this.TRANSMITTER_POWER = timp013d20microphonetransmitter.TRANSMITTER_POWER;
            this.TRANSMITTER_RF_STANDBY_MODE = timp013d20microphonetransmitter.TRANSMITTER_RF_STANDBY_MODE;
            this.TRANSMITTER_MUTE_MODE = timp013d20microphonetransmitter.TRANSMITTER_MUTE_MODE;
            this.TRANSMITTER_LED_MODE = timp013d20microphonetransmitter.TRANSMITTER_LED_MODE;
            this.TRANSMITTER_AUTO_SCAN = timp013d20microphonetransmitter.TRANSMITTER_AUTO_SCAN;
            this.TRANSMITTER_LOW_CUT = timp013d20microphonetransmitter.TRANSMITTER_LOW_CUT;
            this.ID = timp013d20microphonetransmitter.ID;
            // The label string is shared rather than duplicated, which cannot cause aliasing
            // trouble because .NET strings are immutable.
            this.RmrLabel = timp013d20microphonetransmitter.RmrLabel;
        }

        /// <summary>
        /// Compares all fourteen struct fields of two instances, including the label by string
        /// value through ==. It ignores the unknown XML lists, the notification flag and any event
        /// subscribers, so two objects differing only in those are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            bool result = false;

            // The is test is false for null and for unrelated types, so those inputs return the
            // initial false. Any subclass instance passes the test and is compared on the base
            // fields only.
            if (other is CTIMP013D20MicrophoneTRANSMITTER)
            {
                CTIMP013D20MicrophoneTRANSMITTER timp013d20microphonetransmitter;

                timp013d20microphonetransmitter = (CTIMP013D20MicrophoneTRANSMITTER)other;

                // The && chain stops at the first differing field, so field order only affects
                // speed, not the result.
                result = (
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.ID == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.ID) &&
                    (this._TIMP013D20MicrophoneTRANSMITTER.RmrLabel == timp013d20microphonetransmitter._TIMP013D20MicrophoneTRANSMITTER.RmrLabel)
                );
            }

            return result;
        }

        /// <summary>
        /// Hashes only the ID. Equal objects therefore share a hash, because Equals also requires
        /// matching IDs, while objects differing only in other settings collide. ID is settable, so
        /// changing it while the object is a dictionary key or set member leaves it under its old
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Test if all values are valid
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // Reads the stored struct values directly and returns true only when every field
            // passes its validator; the && chain stops at the first failure. Values stored through
            // the setters are clamped first and so pass their checks.
            return
              (
                (this.IsValidTRANSMITTER_TYPE(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE)) &&
                (this.IsValidTRANSMITTER_CTRL_LOCK_BODYPACK(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK)) &&
                (this.IsValidTRANSMITTER_CTRL_LOCK_HANDHELD(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD)) &&
                (this.IsValidTRANSMITTER_BUTTON_MODE_PODIUM(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM)) &&
                (this.IsValidTRANSMITTER_BUTTON_MODE_BOUNDARY(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY)) &&
                (this.IsValidTRANSMITTER_POWER_SWITCH_MODE(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE)) &&
                (this.IsValidTRANSMITTER_POWER(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER)) &&
                (this.IsValidTRANSMITTER_RF_STANDBY_MODE(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE)) &&
                (this.IsValidTRANSMITTER_MUTE_MODE(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE)) &&
                (this.IsValidTRANSMITTER_LED_MODE(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE)) &&
                (this.IsValidTRANSMITTER_AUTO_SCAN(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN)) &&
                (this.IsValidTRANSMITTER_LOW_CUT(this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT)) &&
                (this.IsValidID(this._TIMP013D20MicrophoneTRANSMITTER.ID)) &&
                (this.IsValidRmrLabel(this._TIMP013D20MicrophoneTRANSMITTER.RmrLabel))
              );
        }

        /// <summary>
        /// Write in the formated string all current values
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning;

            // Builds the shared line prefix from sub-block 8 and the current ID; with ID 5 the
            // prefix is 8,5, ending in a comma so the overload below can append the next field
            // directly.
            configBeginning = string.Format("{0},{1},", ((ushort)8), this.ID);

            // The overload appends one CRLF-terminated line per setting to configString, which
            // keeps whatever text the caller already had in it.
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Write in the formated string all current values
        /// </summary>
        /// <param name="configBeginning"></param>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix, sub-block 8, the parameter number and the value,
            // comma-separated. With prefix 8,5, and body-pack lock 1 this yields 8,5,8,2,1 and
            // CRLF. Lines are added with +=, so calling twice without clearing configString
            // duplicates all of them. A null configString is treated as empty by string
            // concatenation.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber, this.TRANSMITTER_CTRL_LOCK_BODYPACK);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber, this.TRANSMITTER_CTRL_LOCK_HANDHELD);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber, this.TRANSMITTER_BUTTON_MODE_PODIUM);

            // Lines follow ascending parameter number; the boundary button mode is parameter 5,
            // e.g. 8,5,8,5,1 with its default value.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber, this.TRANSMITTER_BUTTON_MODE_BOUNDARY);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber, this.TRANSMITTER_POWER_SWITCH_MODE);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_ParameterNumber, this.TRANSMITTER_POWER);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE_ParameterNumber, this.TRANSMITTER_RF_STANDBY_MODE);

            // Each value is formatted as plain decimal text, so a mute mode of 2 contributes the
            // final field 2.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE_ParameterNumber, this.TRANSMITTER_MUTE_MODE);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE_ParameterNumber, this.TRANSMITTER_LED_MODE);

            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN_ParameterNumber, this.TRANSMITTER_AUTO_SCAN);

            // The low-cut line is the last of the eleven lines appended for parameters 2 to 12.
            // Nothing follows its CRLF, so the string ends with a line break.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)8), CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT_ParameterNumber, this.TRANSMITTER_LOW_CUT);
        }

        /// <summary>
        /// Write in the formated string all current values for GroupConfig
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // INFOs_TIMP013D20MicrophoneTRANSMITTER
            configString = string.Format("{0},{1}", ((ushort)8), this.ID);
        }

        /// <summary>
        /// Write in the string the macro database for each parameters
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="subBlockNumber"></param>
        /// <param name="parameterNumber"></param>
        /// <param name="macrostring"></param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Macro string initialization
            macrostring = string.Empty;

            // Macro creation
            string macroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Test if correct SubBlockNumber
            if (subBlockNumber == 8)
            {
                // Test selected parameter
                switch (parameterNumber)
                {
                    // Any parameter number outside 2 to 12 lands here and leaves the macro string
                    // empty. That matches the result for a sub-block other than 8, which skips the
                    // switch entirely.
                    default:
                        {
                            macrostring = string.Empty;
                        }
                        break;

                    // Each case outputs only the prefix and the current value, comma-separated:
                    // with prefix P and body-pack lock 2 the result is P,2. The sub-block and
                    // parameter number do not appear in the output.
                    case 2:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_CTRL_LOCK_BODYPACK);
                        }
                        break;

                    // The handheld lock follows the same pattern; a default value of 0 with prefix
                    // P gives P,0.
                    case 3:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_CTRL_LOCK_HANDHELD);
                        }
                        break;

                    // The case numbers are literals, not the ParameterNumber properties, so both
                    // must change together if a parameter is renumbered.
                    case 4:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_BUTTON_MODE_PODIUM);
                        }
                        break;

                    case 5:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_BUTTON_MODE_BOUNDARY);
                        }
                        break;

                    // The power switch mode is a one-based setting, so its macro value is at least
                    // 1 whenever it was stored through the setter.
                    case 6:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_POWER_SWITCH_MODE);
                        }
                        break;

                    // Parameter 7 selects transmitter power, matching
                    // TRANSMITTER_POWER_ParameterNumber; with power 2 and prefix X the result is
                    // X,2.
                    case 7:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_POWER);
                        }
                        break;

                    case 8:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_RF_STANDBY_MODE);
                        }
                        break;

                    // For the mute mode, the default value 1 with prefix P gives P,1.
                    case 9:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_MUTE_MODE);
                        }
                        break;

                    case 10:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_LED_MODE);
                        }
                        break;

                    // Auto scan at its default of 0 yields the prefix followed by ,0.
                    case 11:
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_AUTO_SCAN);
                        }
                        break;

                    case 12:
                        {
                            // Case 12 is the last. A setting added later needs both a case here
                            // and a line in GetEPAConfigString to appear in both forms.
                            macrostring = string.Format("{0},{1}", prefix, this.TRANSMITTER_LOW_CUT);
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Return the payload length for current object (for a Set)
        /// </summary>
        /// <param name="payloadLength"></param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the static max sizes rather than measuring current values, so the result never
            // depends on the object's state. Twelve settings of 3 plus ID's 0 gives 36, and the
            // trailing 0 adds nothing.
            uint val;

            ////////////////////////////////////////
            // Calculate max data length
            ////////////////////////////////////////

            val = (
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT_MaxParameterSize +
                CTIMP013D20MicrophoneTRANSMITTER.ID_MaxParameterSize +
                0);

            // Overwrites payloadLength instead of appending, unlike the config and payload
            // methods. For these constants the text is always 36.
            payloadLength = string.Format("{0}", val);
        }

        /// <summary>
        /// Return the payload for current object (for Set)
        /// </summary>
        /// <param name="payload"></param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Each setting is converted with its max size of 3 and the digit count of its decimal
            // text; for example, a value of 2 passes length 1. Results are appended in parameter
            // order 1 to 12, the order SetEPACommandPayload reads back. Neither ID nor the label
            // is part of this payload. The payload is extended with +=, so the caller's existing
            // text is kept in front.
            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_TYPE, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE_MaxParameterSize, this.TRANSMITTER_TYPE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_CTRL_LOCK_BODYPACK, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize, this.TRANSMITTER_CTRL_LOCK_BODYPACK.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_CTRL_LOCK_HANDHELD, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize, this.TRANSMITTER_CTRL_LOCK_HANDHELD.ToString().Length);

            // The podium button mode is the fourth field of the payload, right after the two lock
            // settings.
            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_BUTTON_MODE_PODIUM, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize, this.TRANSMITTER_BUTTON_MODE_PODIUM.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_BUTTON_MODE_BOUNDARY, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize, this.TRANSMITTER_BUTTON_MODE_BOUNDARY.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_POWER_SWITCH_MODE, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize, this.TRANSMITTER_POWER_SWITCH_MODE.ToString().Length);

            // The power field keeps its position as the seventh field; moving any line here shifts
            // every later field for the reader.
            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_POWER, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_MaxParameterSize, this.TRANSMITTER_POWER.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_RF_STANDBY_MODE, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize, this.TRANSMITTER_RF_STANDBY_MODE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_MUTE_MODE, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE_MaxParameterSize, this.TRANSMITTER_MUTE_MODE.ToString().Length);

            // The LED mode is the tenth field, and a value of 1 passes a text length of 1 with max
            // size 3.
            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_LED_MODE, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE_MaxParameterSize, this.TRANSMITTER_LED_MODE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_AUTO_SCAN, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN_MaxParameterSize, this.TRANSMITTER_AUTO_SCAN.ToString().Length);

            // The last field. The order of these twelve calls matches the sum in
            // GetEPAPayloadLength and the reads in SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString(this.TRANSMITTER_LOW_CUT, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT_MaxParameterSize, this.TRANSMITTER_LOW_CUT.ToString().Length);
        }

        /// <summary>
        /// Initialize all values from the payload
        /// </summary>
        /// <param name="payload"></param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int cursor;

            // The cursor starts at the beginning of the payload and is passed by reference to
            // every read, so the helper can move it forward from field to field. The field order
            // below must match GetEPACommandPayload.
            cursor = 0;

            // Convert.ToByte throws OverflowException when the parsed number is outside 0 to 255.
            // Otherwise the setter clamps it, so a 7 read for the type is stored as 4. If a later
            // read throws, earlier fields keep their newly read values.
            this.TRANSMITTER_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE_MaxParameterSize));

            this.TRANSMITTER_CTRL_LOCK_BODYPACK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize));

            this.TRANSMITTER_CTRL_LOCK_HANDHELD = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize));

            // A 0 read for the podium button mode is raised to 1 by its setter, since that setting
            // is one-based.
            this.TRANSMITTER_BUTTON_MODE_PODIUM = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize));

            this.TRANSMITTER_BUTTON_MODE_BOUNDARY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize));

            this.TRANSMITTER_POWER_SWITCH_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize));

            // A power value of 3 read here is stored as 2, the top of its 1 to 2 range.
            this.TRANSMITTER_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_MaxParameterSize));

            this.TRANSMITTER_RF_STANDBY_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize));

            this.TRANSMITTER_MUTE_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE_MaxParameterSize));

            // Values for the LED mode go through the same clamp: anything above 2 is stored as 2.
            this.TRANSMITTER_LED_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE_MaxParameterSize));

            this.TRANSMITTER_AUTO_SCAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN_MaxParameterSize));

            // The last read. ID and RmrLabel are not taken from the payload, so they keep their
            // previous values.
            this.TRANSMITTER_LOW_CUT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref cursor, CTIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT_MaxParameterSize));
        }

        /// <summary>
        /// Check if the TRANSMITTER_TYPE value is valid or not
        /// </summary>
        /// <param name="transmitter_type"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_TYPE(byte transmitter_type)
        {
            bool result;
            // In effect this returns true exactly for 0 to 4: 4 passes and 5 fails. The step test
            // never rejects a value in range, since any whole number modulo 1 is 0.
            result = true;

            //MinValue
            if ((transmitter_type < 0) || (transmitter_type > 4))
                result = false;
            //Step
            else if ((transmitter_type % 1 != 0) && (transmitter_type != 4))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_CTRL_LOCK_BODYPACK value is valid or not
        /// </summary>
        /// <param name="transmitter_ctrl_lock_bodypack"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_CTRL_LOCK_BODYPACK(byte transmitter_ctrl_lock_bodypack)
        {
            bool result;
            // In effect the body-pack lock is valid exactly for 0, 1 and 2; 3 returns false.
            result = true;

            //MinValue
            if ((transmitter_ctrl_lock_bodypack < 0) || (transmitter_ctrl_lock_bodypack > 2))
                result = false;
            //Step
            else if ((transmitter_ctrl_lock_bodypack % 1 != 0) && (transmitter_ctrl_lock_bodypack != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_CTRL_LOCK_HANDHELD value is valid or not
        /// </summary>
        /// <param name="transmitter_ctrl_lock_handheld"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_CTRL_LOCK_HANDHELD(byte transmitter_ctrl_lock_handheld)
        {
            bool result;
            // Same rule as the body-pack lock: true for 0 to 2, false from 3 upward.
            result = true;

            //MinValue
            if ((transmitter_ctrl_lock_handheld < 0) || (transmitter_ctrl_lock_handheld > 2))
                result = false;
            //Step
            else if ((transmitter_ctrl_lock_handheld % 1 != 0) && (transmitter_ctrl_lock_handheld != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_BUTTON_MODE_PODIUM value is valid or not
        /// </summary>
        /// <param name="transmitter_button_mode_podium"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_BUTTON_MODE_PODIUM(byte transmitter_button_mode_podium)
        {
            bool result;
            // One-based range: true for 1 to 3. Here 0 fails, although the setter first raises a 0
            // to 1, so only an unclamped value could reach this with 0.
            result = true;

            //MinValue
            if ((transmitter_button_mode_podium < 1) || (transmitter_button_mode_podium > 3))
                result = false;
            //Step
            else if (((transmitter_button_mode_podium - 1) % 1 != 0) && (transmitter_button_mode_podium != 3))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_BUTTON_MODE_BOUNDARY value is valid or not
        /// </summary>
        /// <param name="transmitter_button_mode_boundary"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_BUTTON_MODE_BOUNDARY(byte transmitter_button_mode_boundary)
        {
            bool result;
            // True for 1 to 3, so 0 and 4 both return false.
            result = true;

            //MinValue
            if ((transmitter_button_mode_boundary < 1) || (transmitter_button_mode_boundary > 3))
                result = false;
            //Step
            else if (((transmitter_button_mode_boundary - 1) % 1 != 0) && (transmitter_button_mode_boundary != 3))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_POWER_SWITCH_MODE value is valid or not
        /// </summary>
        /// <param name="transmitter_power_switch_mode"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_POWER_SWITCH_MODE(byte transmitter_power_switch_mode)
        {
            bool result;
            // Same one-based rule: true for 1 to 3, e.g. 2 passes and 9 fails.
            result = true;

            //MinValue
            if ((transmitter_power_switch_mode < 1) || (transmitter_power_switch_mode > 3))
                result = false;
            //Step
            else if (((transmitter_power_switch_mode - 1) % 1 != 0) && (transmitter_power_switch_mode != 3))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_POWER value is valid or not
        /// </summary>
        /// <param name="transmitter_power"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_POWER(byte transmitter_power)
        {
            bool result;
            // True only for 1 and 2; 0 and 3 both fail.
            result = true;

            //MinValue
            if ((transmitter_power < 1) || (transmitter_power > 2))
                result = false;
            //Step
            else if (((transmitter_power - 1) % 1 != 0) && (transmitter_power != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_RF_STANDBY_MODE value is valid or not
        /// </summary>
        /// <param name="transmitter_rf_standby_mode"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_RF_STANDBY_MODE(byte transmitter_rf_standby_mode)
        {
            bool result;
            // Zero-based with range 0 to 2: 2 passes, 3 fails.
            result = true;

            //MinValue
            if ((transmitter_rf_standby_mode < 0) || (transmitter_rf_standby_mode > 2))
                result = false;
            //Step
            else if ((transmitter_rf_standby_mode % 1 != 0) && (transmitter_rf_standby_mode != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_MUTE_MODE value is valid or not
        /// </summary>
        /// <param name="transmitter_mute_mode"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_MUTE_MODE(byte transmitter_mute_mode)
        {
            bool result;
            // True only for 1 and 2, matching the mute mode's one-based range.
            result = true;

            //MinValue
            if ((transmitter_mute_mode < 1) || (transmitter_mute_mode > 2))
                result = false;
            //Step
            else if (((transmitter_mute_mode - 1) % 1 != 0) && (transmitter_mute_mode != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_LED_MODE value is valid or not
        /// </summary>
        /// <param name="transmitter_led_mode"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_LED_MODE(byte transmitter_led_mode)
        {
            bool result;
            // True only for 1 and 2; the default of 1 passes.
            result = true;

            //MinValue
            if ((transmitter_led_mode < 1) || (transmitter_led_mode > 2))
                result = false;
            //Step
            else if (((transmitter_led_mode - 1) % 1 != 0) && (transmitter_led_mode != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_AUTO_SCAN value is valid or not
        /// </summary>
        /// <param name="transmitter_auto_scan"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_AUTO_SCAN(byte transmitter_auto_scan)
        {
            bool result;
            // True for 0 to 2; the default of 0 passes.
            result = true;

            //MinValue
            if ((transmitter_auto_scan < 0) || (transmitter_auto_scan > 2))
                result = false;
            //Step
            else if ((transmitter_auto_scan % 1 != 0) && (transmitter_auto_scan != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the TRANSMITTER_LOW_CUT value is valid or not
        /// </summary>
        /// <param name="transmitter_low_cut"></param>
        /// <returns></returns>
        protected bool IsValidTRANSMITTER_LOW_CUT(byte transmitter_low_cut)
        {
            bool result;
            // True for 0 to 2; a value of 3 returns false.
            result = true;

            //MinValue
            if ((transmitter_low_cut < 0) || (transmitter_low_cut > 2))
                result = false;
            //Step
            else if ((transmitter_low_cut % 1 != 0) && (transmitter_low_cut != 2))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the ID value is valid or not
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected bool IsValidID(uint id)
        {
            bool result;
            // True for 0 through 4294967040. Values from 4294967041 up to uint.MaxValue fail, but
            // the ID setter lowers those to 4294967040 before calling this.
            result = true;

            //MinValue
            if ((id < 0) || (id > 4294967040))
                result = false;
            //Step
            else if ((id % 1 != 0) && (id != 4294967040))
                result = false;

            return result;
        }

        /// <summary>
        /// Check if the RmrLabel value is valid or not
        /// </summary>
        /// <param name="rmrlabel"></param>
        /// <returns></returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result;
            // Rejects null and any string longer than 255 characters, while the empty string
            // passes. Length counts UTF-16 code units, so the limit is measured in those rather
            // than bytes or visible characters.
            result = true;

            //MinValue
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
                result = false;

            return result;
        }

        #region PropertyChanged

        /// <summary>
        /// Starts with no handlers. OnPropertyChanged checks for null before raising, so setters
        /// work normally on an object nobody listens to.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// Each setter calls this after writing the struct, so handlers see the new value when they
        /// read the property back.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises only when at least one handler exists and _SendNotification is true. Handlers
            // run synchronously on the thread that called the setter, before the setter returns.
            if ((this.PropertyChanged != null) && (this._SendNotification == true))
            {
                // The name passed is the public property name, so a listener can use it to re-read
                // the matching property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion PropertyChanged

        #endregion Functions

        #region Members

        #region TRANSMITTER_TYPE_Member

        /// <summary>
        /// TRANSMITTER_TYPE Member
        /// Min value = 0
        /// Max value = 4
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_TYPE
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE;
            }

            set
            {
                // Out-of-range input is clamped rather than rejected: setting 9 stores 4. The
                // event fires on every accepted assignment, even when the value is unchanged.
                byte transmitter_type = value;

                //MaxValue
                if (transmitter_type > 4)
                    transmitter_type = 4;

                //MinValue
                if (transmitter_type < 0)
                    transmitter_type = 0;

                // The clamp bounds here must match IsValidTRANSMITTER_TYPE. If the validator
                // refused a clamped value, the assignment would be dropped with no event and no
                // error.
                if (this.IsValidTRANSMITTER_TYPE(transmitter_type))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE = transmitter_type;
                    // Raised after the struct field is written, so a handler reading
                    // TRANSMITTER_TYPE already sees the new value.
                    this.OnPropertyChanged("TRANSMITTER_TYPE");
                }
            }
        }

        #endregion TRANSMITTER_TYPE_Member

        #region TRANSMITTER_CTRL_LOCK_BODYPACK_Member

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_BODYPACK Member
        /// Min value = 0
        /// Max value = 2
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_CTRL_LOCK_BODYPACK
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK;
            }

            set
            {
                // Values above 2, e.g. 200, are stored as 2; 0 to 2 are stored as given.
                byte transmitter_ctrl_lock_bodypack = value;

                //MaxValue
                if (transmitter_ctrl_lock_bodypack > 2)
                    transmitter_ctrl_lock_bodypack = 2;

                //MinValue
                if (transmitter_ctrl_lock_bodypack < 0)
                    transmitter_ctrl_lock_bodypack = 0;

                if (this.IsValidTRANSMITTER_CTRL_LOCK_BODYPACK(transmitter_ctrl_lock_bodypack))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK = transmitter_ctrl_lock_bodypack;
                    this.OnPropertyChanged("TRANSMITTER_CTRL_LOCK_BODYPACK");
                }
            }
        }

        #endregion TRANSMITTER_CTRL_LOCK_BODYPACK_Member

        #region TRANSMITTER_CTRL_LOCK_HANDHELD_Member

        /// <summary>
        /// TRANSMITTER_CTRL_LOCK_HANDHELD Member
        /// Min value = 0
        /// Max value = 2
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_CTRL_LOCK_HANDHELD
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD;
            }

            set
            {
                // The handheld lock uses the same 0 to 2 clamp, so 3 becomes 2.
                byte transmitter_ctrl_lock_handheld = value;

                //MaxValue
                if (transmitter_ctrl_lock_handheld > 2)
                    transmitter_ctrl_lock_handheld = 2;

                //MinValue
                if (transmitter_ctrl_lock_handheld < 0)
                    transmitter_ctrl_lock_handheld = 0;

                if (this.IsValidTRANSMITTER_CTRL_LOCK_HANDHELD(transmitter_ctrl_lock_handheld))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD = transmitter_ctrl_lock_handheld;
                    this.OnPropertyChanged("TRANSMITTER_CTRL_LOCK_HANDHELD");
                }
            }
        }

        #endregion TRANSMITTER_CTRL_LOCK_HANDHELD_Member

        #region TRANSMITTER_BUTTON_MODE_PODIUM_Member

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_PODIUM Member
        /// Min value = 1
        /// Max value = 3
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_BUTTON_MODE_PODIUM
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM;
            }

            set
            {
                // One-based range: 0 is raised to 1 and anything above 3 lowered to 3, so 0 stores
                // 1 and 10 stores 3.
                byte transmitter_button_mode_podium = value;

                //MaxValue
                if (transmitter_button_mode_podium > 3)
                    transmitter_button_mode_podium = 3;

                //MinValue
                if (transmitter_button_mode_podium < 1)
                    transmitter_button_mode_podium = 1;

                if (this.IsValidTRANSMITTER_BUTTON_MODE_PODIUM(transmitter_button_mode_podium))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM = transmitter_button_mode_podium;
                    this.OnPropertyChanged("TRANSMITTER_BUTTON_MODE_PODIUM");
                }
            }
        }

        #endregion TRANSMITTER_BUTTON_MODE_PODIUM_Member

        #region TRANSMITTER_BUTTON_MODE_BOUNDARY_Member

        /// <summary>
        /// TRANSMITTER_BUTTON_MODE_BOUNDARY Member
        /// Min value = 1
        /// Max value = 3
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_BUTTON_MODE_BOUNDARY
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY;
            }

            set
            {
                // Same 1 to 3 clamp: 255 stores 3, 0 stores 1.
                byte transmitter_button_mode_boundary = value;

                //MaxValue
                if (transmitter_button_mode_boundary > 3)
                    transmitter_button_mode_boundary = 3;

                //MinValue
                if (transmitter_button_mode_boundary < 1)
                    transmitter_button_mode_boundary = 1;

                if (this.IsValidTRANSMITTER_BUTTON_MODE_BOUNDARY(transmitter_button_mode_boundary))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY = transmitter_button_mode_boundary;
                    this.OnPropertyChanged("TRANSMITTER_BUTTON_MODE_BOUNDARY");
                }
            }
        }

        #endregion TRANSMITTER_BUTTON_MODE_BOUNDARY_Member

        #region TRANSMITTER_POWER_SWITCH_MODE_Member

        /// <summary>
        /// TRANSMITTER_POWER_SWITCH_MODE Member
        /// Min value = 1
        /// Max value = 3
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_POWER_SWITCH_MODE
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE;
            }

            set
            {
                // Clamped to 1 to 3 before validation, e.g. 4 stores 3.
                byte transmitter_power_switch_mode = value;

                //MaxValue
                if (transmitter_power_switch_mode > 3)
                    transmitter_power_switch_mode = 3;

                //MinValue
                if (transmitter_power_switch_mode < 1)
                    transmitter_power_switch_mode = 1;

                if (this.IsValidTRANSMITTER_POWER_SWITCH_MODE(transmitter_power_switch_mode))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE = transmitter_power_switch_mode;
                    this.OnPropertyChanged("TRANSMITTER_POWER_SWITCH_MODE");
                }
            }
        }

        #endregion TRANSMITTER_POWER_SWITCH_MODE_Member

        #region TRANSMITTER_POWER_Member

        /// <summary>
        /// TRANSMITTER_POWER Member
        /// Min value = 1
        /// Max value = 2
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_POWER
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER;
            }

            set
            {
                // Range 1 to 2: 0 becomes 1 and 5 becomes 2.
                byte transmitter_power = value;

                //MaxValue
                if (transmitter_power > 2)
                    transmitter_power = 2;

                //MinValue
                if (transmitter_power < 1)
                    transmitter_power = 1;

                if (this.IsValidTRANSMITTER_POWER(transmitter_power))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER = transmitter_power;
                    this.OnPropertyChanged("TRANSMITTER_POWER");
                }
            }
        }

        #endregion TRANSMITTER_POWER_Member

        #region TRANSMITTER_RF_STANDBY_MODE_Member

        /// <summary>
        /// TRANSMITTER_RF_STANDBY_MODE Member
        /// Min value = 0
        /// Max value = 2
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_RF_STANDBY_MODE
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE;
            }

            set
            {
                // Zero-based with range 0 to 2, so only values above 2 change: 7 stores 2.
                byte transmitter_rf_standby_mode = value;

                //MaxValue
                if (transmitter_rf_standby_mode > 2)
                    transmitter_rf_standby_mode = 2;

                //MinValue
                if (transmitter_rf_standby_mode < 0)
                    transmitter_rf_standby_mode = 0;

                if (this.IsValidTRANSMITTER_RF_STANDBY_MODE(transmitter_rf_standby_mode))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE = transmitter_rf_standby_mode;
                    this.OnPropertyChanged("TRANSMITTER_RF_STANDBY_MODE");
                }
            }
        }

        #endregion TRANSMITTER_RF_STANDBY_MODE_Member

        #region TRANSMITTER_MUTE_MODE_Member

        /// <summary>
        /// TRANSMITTER_MUTE_MODE Member
        /// Min value = 1
        /// Max value = 2
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_MUTE_MODE
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE;
            }

            set
            {
                // Range 1 to 2: 0 stores 1 and 3 stores 2.
                byte transmitter_mute_mode = value;

                //MaxValue
                if (transmitter_mute_mode > 2)
                    transmitter_mute_mode = 2;

                //MinValue
                if (transmitter_mute_mode < 1)
                    transmitter_mute_mode = 1;

                if (this.IsValidTRANSMITTER_MUTE_MODE(transmitter_mute_mode))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE = transmitter_mute_mode;
                    this.OnPropertyChanged("TRANSMITTER_MUTE_MODE");
                }
            }
        }

        #endregion TRANSMITTER_MUTE_MODE_Member

        #region TRANSMITTER_LED_MODE_Member

        /// <summary>
        /// TRANSMITTER_LED_MODE Member
        /// Min value = 1
        /// Max value = 2
        /// Default value = 1
        /// </summary>
        public byte TRANSMITTER_LED_MODE
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE;
            }

            set
            {
                // Same 1 to 2 clamp as the mute mode; 0 stores 1.
                byte transmitter_led_mode = value;

                //MaxValue
                if (transmitter_led_mode > 2)
                    transmitter_led_mode = 2;

                //MinValue
                if (transmitter_led_mode < 1)
                    transmitter_led_mode = 1;

                if (this.IsValidTRANSMITTER_LED_MODE(transmitter_led_mode))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE = transmitter_led_mode;
                    this.OnPropertyChanged("TRANSMITTER_LED_MODE");
                }
            }
        }

        #endregion TRANSMITTER_LED_MODE_Member

        #region TRANSMITTER_AUTO_SCAN_Member

        /// <summary>
        /// TRANSMITTER_AUTO_SCAN Member
        /// Min value = 0
        /// Max value = 2
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_AUTO_SCAN
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN;
            }

            set
            {
                // Values above 2 are stored as 2; 0 to 2 pass through unchanged.
                byte transmitter_auto_scan = value;

                //MaxValue
                if (transmitter_auto_scan > 2)
                    transmitter_auto_scan = 2;

                //MinValue
                if (transmitter_auto_scan < 0)
                    transmitter_auto_scan = 0;

                if (this.IsValidTRANSMITTER_AUTO_SCAN(transmitter_auto_scan))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN = transmitter_auto_scan;
                    this.OnPropertyChanged("TRANSMITTER_AUTO_SCAN");
                }
            }
        }

        #endregion TRANSMITTER_AUTO_SCAN_Member

        #region TRANSMITTER_LOW_CUT_Member

        /// <summary>
        /// TRANSMITTER_LOW_CUT Member
        /// Min value = 0
        /// Max value = 2
        /// Default value = 0
        /// </summary>
        public byte TRANSMITTER_LOW_CUT
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT;
            }

            set
            {
                // The last byte setting, clamped to 0 to 2 like auto scan.
                byte transmitter_low_cut = value;

                //MaxValue
                if (transmitter_low_cut > 2)
                    transmitter_low_cut = 2;

                //MinValue
                if (transmitter_low_cut < 0)
                    transmitter_low_cut = 0;

                if (this.IsValidTRANSMITTER_LOW_CUT(transmitter_low_cut))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT = transmitter_low_cut;
                    this.OnPropertyChanged("TRANSMITTER_LOW_CUT");
                }
            }
        }

        #endregion TRANSMITTER_LOW_CUT_Member

        #region ID_Member

        /// <summary>
        /// ID Member
        /// Min value = 0
        /// Max value = 4294967040
        /// Default value = 0
        /// </summary>
        public uint ID
        {
            get
            {
                return this._TIMP013D20MicrophoneTRANSMITTER.ID;
            }

            set
            {
                // Values above 4294967040 are lowered to it, so uint.MaxValue stores 4294967040.
                // As GetHashCode's only input, changing the ID changes the object's hash.
                uint id = value;

                //MaxValue
                if (id > 4294967040)
                    id = 4294967040;

                //MinValue
                if (id < 0)
                    id = 0;

                if (this.IsValidID(id))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.ID = id;
                    // The ID also forms the prefix of GetEPAConfigString lines and the second
                    // field of GetEPAGroupConfigString, so both change with it.
                    this.OnPropertyChanged("ID");
                }
            }
        }

        #endregion ID_Member

        #region RmrLabel_Member

        /// <summary>
        /// RmrLabel Member
        /// Min value = 0
        /// Max value = 255
        /// Default value = ""
        /// </summary>
        public string RmrLabel
        {
            get
            {
                // Never null through this class's paths: the constructor seeds an empty string and
                // the setter refuses null.
                return this._TIMP013D20MicrophoneTRANSMITTER.RmrLabel;
            }

            set
            {
                // Unlike the numeric setters, nothing is clamped or trimmed. A null or
                // over-255-character label is ignored outright, the old label stays and no event
                // is raised.
                string rmrlabel = value;

                if (this.IsValidRmrLabel(rmrlabel))
                {
                    this._TIMP013D20MicrophoneTRANSMITTER.RmrLabel = rmrlabel;
                    // Fires only for accepted labels, including one equal to the current value.
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion RmrLabel_Member

        #endregion Members
    }
}
