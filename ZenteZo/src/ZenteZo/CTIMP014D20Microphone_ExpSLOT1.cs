/*
 * Holds one slot's settings (a name, a key string, three byte values, an output level, an ID and a
 * label) in a private struct and exposes them as properties that clamp, validate and raise
 * PropertyChanged. Values leave as text in three forms: comma-separated config lines tagged with
 * sub-block 6 and a parameter number, single-value macro strings, and a fixed-width command
 * payload whose summed width GetEPAPayloadLength reports. SetEPACommandPayload reads that payload
 * back in the same field order. Writes from the constructor, SetValues and payload parsing all go
 * through the property setters, so the same range rules hold on every path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Public properties are a view over the single struct field below. Each setter first clamps
    /// numbers to their range, then runs the matching IsValid check, and only on success stores the
    /// value and notifies. A rejected string is dropped silently: the old value stays and no event
    /// is raised.
    /// </summary>
    public class CTIMP014D20Microphone_ExpSLOT1 : INotifyPropertyChanged
    {
        #region IsValid

        /// <summary>
        /// A name is valid when it is not null and has at most 11 characters, the same width as
        /// NAME_MaxParameterSize. An empty string passes, which is what SetDefaultValues stores.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_NAME(String timp014d20microphone_expslot1_slot1_name)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_name == null) ||
                (timp014d20microphone_expslot1_slot1_name.Length > 11) ||
                (timp014d20microphone_expslot1_slot1_name.Length < 0))
            {
                isvalid = false;
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_NAME()

        /// <summary>
        /// Accepts channel numbers 0 through 16 inclusive; 17 or more is rejected. The setter
        /// clamps before calling this, so through the property only a value already in range
        /// reaches it.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM(Byte timp014d20microphone_expslot1_slot1_rf_chan_num)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_rf_chan_num > 16) ||
                (timp014d20microphone_expslot1_slot1_rf_chan_num < 0))
            {
                isvalid = false;
            }
            else
            {
                if (((timp014d20microphone_expslot1_slot1_rf_chan_num % 1) != 0) &&
                    (timp014d20microphone_expslot1_slot1_rf_chan_num != 16))
                {
                    isvalid = false;
                }
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM()

        /// <summary>
        /// Accepts 0, 1 or 2. Anything above 2 fails, but the TOUR_MODE setter clamps first, so 5
        /// becomes 2 and then passes.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE(Byte timp014d20microphone_expslot1_slot1_tour_mode)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_tour_mode > 2) ||
                (timp014d20microphone_expslot1_slot1_tour_mode < 0))
            {
                isvalid = false;
            }
            else
            {
                if (((timp014d20microphone_expslot1_slot1_tour_mode % 1) != 0) &&
                    (timp014d20microphone_expslot1_slot1_tour_mode != 2))
                {
                    isvalid = false;
                }
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE()

        /// <summary>
        /// The key follows the same rule as the name but with a 33-character limit, matching
        /// KEY_MaxParameterSize. Null fails, and the empty default passes.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_KEY(String timp014d20microphone_expslot1_slot1_key)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_key == null) ||
                (timp014d20microphone_expslot1_slot1_key.Length > 33) ||
                (timp014d20microphone_expslot1_slot1_key.Length < 0))
            {
                isvalid = false;
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_KEY()

        /// <summary>
        /// Same 0 to 2 range as TOUR_MODE. The setter clamps to that range before this runs.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE(Byte timp014d20microphone_expslot1_slot1_output_mute)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_output_mute > 2) ||
                (timp014d20microphone_expslot1_slot1_output_mute < 0))
            {
                isvalid = false;
            }
            else
            {
                if (((timp014d20microphone_expslot1_slot1_output_mute % 1) != 0) &&
                    (timp014d20microphone_expslot1_slot1_output_mute != 2))
                {
                    isvalid = false;
                }
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE()

        /// <summary>
        /// Level must lie between -100 and 0 inclusive, so every stored level is zero or negative.
        /// For example -40 passes, while 3 fails here; the setter turns 3 into 0 before this check.
        /// </summary>
        protected bool IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL(Int16 timp014d20microphone_expslot1_slot1_output_level)
        {
            bool isvalid = true;
            if ((timp014d20microphone_expslot1_slot1_output_level > 0) ||
                (timp014d20microphone_expslot1_slot1_output_level < -100))
            {
                isvalid = false;
            }
            else
            {
                if (((timp014d20microphone_expslot1_slot1_output_level - -100) % 1) != 0 &&
                    (timp014d20microphone_expslot1_slot1_output_level != 0))
                {
                    isvalid = false;
                }
            }

            return isvalid;
        } //  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL()

        /// <summary>
        /// IDs from 0 up to 4294967040 inclusive are valid; any larger UInt32 fails. The ID setter
        /// clamps larger values down to that ceiling first.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isvalid = true;
            if ((id > 4294967040) ||
                (id < 0))
            {
                isvalid = false;
            }
            else
            {
                if (((id % 1) != 0) &&
                    (id != 4294967040))
                {
                    isvalid = false;
                }
            }

            return isvalid;
        } //  IsValidID()

        /// <summary>
        /// The label may be empty but not null, and may have at most 255 characters. It has no
        /// parameter number or payload field, so this limit is enforced only here.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool isvalid = true;
            if ((rmrlabel == null) ||
                (rmrlabel.Length > 255) ||
                (rmrlabel.Length < 0))
            {
                isvalid = false;
            }

            return isvalid;
        } //  IsValidRmrLabel()


        #endregion IsValid

        #region Constants

        /// <summary>
        /// Parameter numbers 1 to 6 give the order of the six slot fields. The config lines, the
        /// macro switch cases and the payload field sequence all use this same numbering.
        /// </summary>
        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_ParameterNumber
        {
            get {  return ((uint)1); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_ParameterNumber

        /// <summary>
        /// Max sizes are the fixed field widths in the command payload. String fields are padded to
        /// this width with '\0', and the payload parser reads exactly this many characters back.
        /// </summary>
        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize
        {
            get
            {
                return 11;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize

        /// <summary>
        /// Property IDs are fixed per field. This class returns them but does not read them
        /// anywhere else.
        /// </summary>
        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_PropertyID
        {
            get { return ((uint)2170); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_PropertyID

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_ParameterNumber
        {
            get {  return ((uint)2); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_ParameterNumber

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_MaxParameterSize
        {
            get
            {
                return 3;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_MaxParameterSize

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_PropertyID
        {
            get { return ((uint)2171); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_PropertyID

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_ParameterNumber
        {
            get {  return ((uint)3); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_ParameterNumber

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_MaxParameterSize

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_PropertyID
        {
            get { return ((uint)2172); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_PropertyID

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_ParameterNumber
        {
            get {  return ((uint)4); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_ParameterNumber

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize
        {
            get
            {
                return 33;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_PropertyID
        {
            get { return ((uint)2173); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_PropertyID

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_ParameterNumber
        {
            get {  return ((uint)5); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_ParameterNumber

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_MaxParameterSize

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_PropertyID
        {
            get { return ((uint)2174); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_PropertyID

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_ParameterNumber
        {
            get {  return ((uint)6); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_ParameterNumber

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_MaxParameterSize
        {
            get
            {
                return 8;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_MaxParameterSize

        public static UInt32 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_PropertyID
        {
            get { return ((uint)2175); }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_PropertyID

        /// <summary>
        /// ID and RmrLabel use parameter number 0 and size 0, so they take up no width in the
        /// payload. Of the two, only ID_MaxParameterSize enters the payload length sum, where it
        /// adds 0.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get {  return ((uint)0); }
        } //  ID_ParameterNumber

        public static UInt32 ID_MaxParameterSize
        {
            get { return ((uint)0); }
        } //  ID_MaxParameterSize

        public static UInt32 ID_PropertyID
        {
            get { return ((uint)3413); }
        } //  ID_PropertyID

        /// <summary>
        /// Like ID, the label has no payload field. It is stored, validated and compared, but no
        /// EPA string includes it.
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get {  return ((uint)0); }
        } //  RmrLabel_ParameterNumber

        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return ((uint)0); }
        } //  RmrLabel_MaxParameterSize

        public static UInt32 RmrLabel_PropertyID
        {
            get { return ((uint)65538); }
        } //  RmrLabel_PropertyID

        #endregion Constants

        #region TIMP014D20Microphone_ExpSLOT1 Properties

        /// <summary>
        /// Strings are not clamped, only validated. A 12-character name is ignored in full, not
        /// truncated.
        /// </summary>
        public string TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME
        {
            set
            {
                // The value goes straight into the struct field. Assigning to a member of a struct
                // field (not a property) changes the stored struct in place.
                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_NAME(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME Property

        /// <summary>
        /// A byte cannot go below zero, so only the upper clamp has any effect. For example 20 is
        /// stored as 16 and a change event is still raised.
        /// </summary>
        public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM
        {
            set
            {
                // Clamping runs before validation so that out-of-range input is pulled to the
                // nearest bound instead of being dropped. Without it, 20 would fail validation and
                // the old channel would stay.
                if (value > 16)
                {
                    value = 16;
                }
                else if (value < 0)
                {
                    value = 0;
                } // if value

                // A notification is raised on every accepted assignment, even when the new value
                // equals the old one.
                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM Property

        /// <summary>
        /// Clamps to 0..2, so any byte above 2 becomes 2 before validation.
        /// </summary>
        public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE
        {
            set
            {
                if (value > 2)
                {
                    value = 2;
                }
                else if (value < 0)
                {
                    value = 0;
                } // if value

                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE Property

        public string TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY
        {
            set
            {
                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_KEY(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY Property

        /// <summary>
        /// Uses the same clamp-then-validate steps as TOUR_MODE, with the range 0..2.
        /// </summary>
        public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE
        {
            set
            {
                if (value > 2)
                {
                    value = 2;
                }
                else if (value < 0)
                {
                    value = 0;
                } // if value

                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE Property

        /// <summary>
        /// Int16 input is clamped into -100..0. For example 250 becomes 0 and -32768 becomes -100,
        /// so every assignment through this setter is stored.
        /// </summary>
        public Int16 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL
        {
            set
            {
                if (value > 0)
                {
                    value = 0;
                }
                else if (value < -100)
                {
                    value = -100;
                } // if value

                if (IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL = value;
                    this.OnPropertyChanged("TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL;
            }
        } //  TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL Property

        /// <summary>
        /// Values above 4294967040 are stored as 4294967040. ID is also what GetHashCode uses and
        /// the number written after the sub-block in config strings.
        /// </summary>
        public UInt32 ID
        {
            set
            {
                if (value > 4294967040)
                {
                    value = 4294967040;
                }
                else if (value < 0)
                {
                    value = 0;
                } // if value

                if (IsValidID(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.ID = value;
                    this.OnPropertyChanged("ID");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.ID;
            }
        } //  ID Property

        /// <summary>
        /// The label is validated only: null or more than 255 characters leaves the old label in
        /// place without notification.
        /// </summary>
        public String RmrLabel
        {
            set
            {
                if (IsValidRmrLabel(value))
                {
                    _TIMP014D20Microphone_ExpSLOT1.RmrLabel = value;
                    this.OnPropertyChanged("RmrLabel");
                } // if isValid
            }
            get
            {
                return _TIMP014D20Microphone_ExpSLOT1.RmrLabel;
            }
        } //  RmrLabel Property
        #endregion Properties

        #region Constructors
        /// <summary>
        /// The struct starts with null strings. Storing string.Empty directly means later reads of
        /// the strings, for example in Equals or in payload padding, start from a non-null value
        /// even before the setters run.
        /// </summary>
        public CTIMP014D20Microphone_ExpSLOT1()
        {
            _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME = string.Empty;
            _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY = string.Empty;
            _TIMP014D20Microphone_ExpSLOT1.RmrLabel = string.Empty;
            // Defaults go through the public setters, so they pass the same clamps and validation
            // as any other assignment.
            SetDefaultValues();
        } //  Constructor

        /// <summary>
        /// The copy goes through the property setters via SetValues, so the source's values are
        /// checked again on the way in. A null argument makes SetValues throw
        /// NullReferenceException.
        /// </summary>
        public CTIMP014D20Microphone_ExpSLOT1(CTIMP014D20Microphone_ExpSLOT1 timp014d20microphone_expslot1)
            : this()
        {
            SetValues(timp014d20microphone_expslot1);
        }

        ~CTIMP014D20Microphone_ExpSLOT1()
        {
        } //  Destructor
        #endregion Constructors

        #region Set Methods

        /// <summary>
        /// Resets every field to zero or an empty string through the setters, raising one
        /// PropertyChanged per field for any subscribers. It is virtual and is called from the
        /// constructor.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME = "";
            TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM = 0;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE = 0;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY = "";
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE = 0;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL = 0;
            ID = 0;
            RmrLabel = "";
        }  //  SetDefaultValues()

        /// <summary>
        /// Copies all eight values, including ID and RmrLabel, through this object's setters.
        /// Subscribers receive eight notifications, and every value is clamped and validated again
        /// on the way in.
        /// </summary>
        public void SetValues(CTIMP014D20Microphone_ExpSLOT1 timp014d20microphone_expslot1)
        {
            TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL = timp014d20microphone_expslot1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL;
            ID = timp014d20microphone_expslot1.ID;
            RmrLabel = timp014d20microphone_expslot1.RmrLabel;
        }  //  SetValues()

        #endregion Set Methods

        #region Equals Methods
        /// <summary>
        /// Any instance of this class or a subclass passes the type check. The comparison then
        /// reads the other object's private struct directly, not its virtual properties.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CTIMP014D20Microphone_ExpSLOT1))
            {
                return false;
            } //  Type Check

            // Strings are compared with ==, which compares their content by ordinal value. All
            // eight fields must match for the objects to be equal.
            return (_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME &&
                        _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM &&
                        _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE &&
                        _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY &&
                        _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE &&
                        _TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL &&
                        _TIMP014D20Microphone_ExpSLOT1.ID == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.ID &&
                        _TIMP014D20Microphone_ExpSLOT1.RmrLabel == ((CTIMP014D20Microphone_ExpSLOT1)other)._TIMP014D20Microphone_ExpSLOT1.RmrLabel);
        }  //  Equals()

        /// <summary>
        /// Hashing uses only ID. Objects that are equal share an ID and so share a hash, while
        /// objects that differ only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        #endregion Equals Methods

        #region IsValid Methods

        /// <summary>
        /// Runs each field validator on the stored struct values and stops at the first failure.
        /// This reports whether the current state meets every range and length rule.
        /// </summary>
        public virtual bool IsValid()
        {
            return  IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_NAME(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME) &&
                    IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM) &&
                    IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE) &&
                    IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_KEY(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY) &&
                    IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE) &&
                    IsValidTIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL(_TIMP014D20Microphone_ExpSLOT1.TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL) &&
                    IsValidID(_TIMP014D20Microphone_ExpSLOT1.ID) &&
                    IsValidRmrLabel(_TIMP014D20Microphone_ExpSLOT1.RmrLabel);
        }

        #endregion IsValid Methods
        
        #region GetEPAConfigString() Methods

        /// <summary>
        /// Builds the prefix "6,&lt;ID&gt;," and passes it to the overload. For example, ID 7 gives
        /// the prefix "6,7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // 6 is the sub-block number that GetEPAMacroString also checks for.
            string configBeginning = string.Format("{0},{1},", ((UInt16)6), ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends, not assigns, one CRLF-terminated line per slot field, so the caller controls
        /// what comes before them. ID and RmrLabel get no line of their own.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref string configString)
        {
            // Each line reads prefix, sub-block 6, parameter number, value. For example, with
            // prefix "6,7," and name "Mic" the line is "6,7,6,1,Mic" followed by CRLF. Numbers are
            // written with their default ToString format, so a level of -40 appears as "-40".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((UInt16)6), ((UInt16)TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_ParameterNumber), TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL);
        }

        #endregion GetEPAConfigString() Methods

        #region GetEPAGroupConfigString() Methods

        /// <summary>
        /// Unlike the config overloads, this replaces configString outright. For example, ID 7
        /// gives "6,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = string.Format("{0},{1}", ((UInt16)6), ID);
        }

        #endregion GetEPAGroupConfigString() Methods

        #region GetEPAMacrosString() Methods

        /// <summary>
        /// Produces "prefix,value" for one field, chosen by parameter number. The subBlockNumber
        /// and parameterNumber arguments select the field but do not appear in the output.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Clearing first means any other sub-block, or a parameter number outside 1..6,
            // returns an empty string and not the caller's earlier text.
            macrostring = String.Empty;
            String format = String.Format("{0},{1},{2},", prefix, subBlockNumber.ToString(), parameterNumber.ToString());
            // Only sub-block 6 is handled here. For example, prefix "M", parameter 2 and channel 5
            // give "M,5".
            if (subBlockNumber == 6)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL);
                        break;
                }
            }
        }

        #endregion GetEPAMacrosString() Methods

        #region GetEPACommandValues() Methods

        /// <summary>
        /// Adds the fixed field widths: 11 + 3 + 3 + 33 + 3 + 8 + 0 = 61, reported as the string
        /// "61". The result depends only on the constants, never on the current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 parameterSize = 0;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_MaxParameterSize;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_MaxParameterSize;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_MaxParameterSize;
            parameterSize = parameterSize + (UInt32)TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_MaxParameterSize;
            // ID adds 0, so it does not change the total.
            parameterSize = parameterSize + (UInt32)ID_MaxParameterSize;
            payloadLength = String.Format("{0}", parameterSize);
        } //  GetEPAPayloadLength()

        /// <summary>
        /// Appends the six slot fields in parameter-number order, with each field sized by its
        /// MaxParameterSize constant. SetEPACommandPayload must read them back in exactly this
        /// order.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Pads with '\0' up to 11 characters. For example "Mic" becomes "Mic" plus eight NULs.
            // The setter keeps names at 11 characters or fewer, so PadRight never has a longer
            // string to deal with.
            payload += TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME.PadRight((int)TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize, '\0');
            // Numeric fields pass C1Packet the value, the field width and the number of digits in
            // the value's decimal text. For example, channel 12 passes width 3 and digit count 2.
            payload += C1Packet.ConvertNumberToString(TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM, TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_MaxParameterSize, TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE, TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_MaxParameterSize, TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE.ToString().Length);
            payload += TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY.PadRight((int)TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_MaxParameterSize, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_MaxParameterSize, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL.ToString().Length);
        } //  GetEPACommandPayload()

        #endregion GetEPACommandValues() Methods

        #region SetEPACommandValues() Methods

        /// <summary>
        /// Parses the layout produced by GetEPACommandPayload, starting at offset 0, and assigns
        /// each field through its setter. Numbers are therefore clamped and invalid strings
        /// ignored. Substring throws ArgumentOutOfRangeException when the payload is shorter than a
        /// field needs.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int position = 0;
            // Trim('\0') strips the NUL padding from both ends, so a padded "Mic" comes back as
            // "Mic".
            TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME = payload.Substring(position, (int)TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize).Trim('\0');
            position += (int)TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME_MaxParameterSize;
            // position is passed by ref to each numeric read, while after the two string fields it
            // is advanced explicitly here. Convert.ToByte throws for numbers outside 0..255,
            // before the setter's clamp can apply.
            TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM_MaxParameterSize));
            TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE_MaxParameterSize));
            // The key starts right after the two 3-wide numeric fields. With the widths summed,
            // that is offset 17 when the numeric reads advance position by their field width.
            TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY = payload.Substring(position, (int)TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize).Trim('\0');
            position += (int)TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY_MaxParameterSize;
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE_MaxParameterSize));
            // The level is read as Int16, so negative values are kept, and the setter then clamps
            // them into -100..0.
            TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL = Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref position, TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL_MaxParameterSize));
        } //  SetEPACommandPayload()

        #endregion SetEPACommandValues() Methods

        #region INotifyPropertyChanged
        #region Events
        /// <summary>
        /// Virtual so that derived classes can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion Events

        #region OnPropertyChanged() Method
        /// <summary>
        /// Every accepted setter assignment ends here with the property's name.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            // An event is raised only when there is at least one subscriber and the
            // _SendNotification flag is set. During construction no handler can be attached yet,
            // so the default-value assignments raise nothing.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        } //  OnPropertyChanged()
        #endregion OnPropertyChanged() Method
        
        #endregion INotifyPropertyChanged

        #region Private Members
        /// <summary>
        /// All property state lives in this one struct value. The setters and getters reach it
        /// directly as a field, and Equals reads it on both objects.
        /// </summary>
        private STIMP014D20Microphone_ExpSLOT1 _TIMP014D20Microphone_ExpSLOT1;
        /// <summary>
        /// Starts true and gates every notification in OnPropertyChanged.
        /// </summary>
        private bool _SendNotification = true;
        #endregion Private Members

        #region Protected Members
        /// <summary>
        /// These lists are created empty for each instance.
        /// </summary>
        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();
        #endregion Protected Members

        #region Structures
        /// <summary>
        /// Sequential layout with Pack = 1 fixes field order and removes padding if the struct is
        /// marshalled. Marshalling does not come into play while the struct stays a private
        /// in-memory field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014D20Microphone_ExpSLOT1
        {
            public string TIMP014D20Microphone_ExpSLOT1_SLOT1_NAME;
            public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_RF_CHAN_NUM;
            public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE;
            public string TIMP014D20Microphone_ExpSLOT1_SLOT1_KEY;
            public Byte TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_MUTE;
            public Int16 TIMP014D20Microphone_ExpSLOT1_SLOT1_OUTPUT_LEVEL;
            public UInt32 ID;
            public String RmrLabel;
        } //  STIMP014D20Microphone_ExpSLOT1 Structure
        #endregion Structures

    } //  CTIMP014D20Microphone_ExpSLOT1 Class
} //  namespace
