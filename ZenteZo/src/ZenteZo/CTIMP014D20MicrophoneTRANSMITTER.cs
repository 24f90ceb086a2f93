/*
 * Holds one microphone transmitter's settings as twelve small numeric fields plus an ID and a text
 * label, and converts them to and from the text forms the rest of the program exchanges. Each
 * numeric setter clamps its input into a fixed range, checks it with the matching IsValid helper,
 * stores it in the one private struct and then raises PropertyChanged, so bound views see each
 * change; the label setter only checks. Static properties give each field a parameter number, a
 * character width and a property ID, and the config-line, macro and payload methods use these to
 * pick and format fields. GetEPACommandPayload and SetEPACommandPayload must walk the fields in
 * the same order and at the same widths, and neither of them carries the ID or the label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Microphone transmitter config
    /// </summary>
    public class CTIMP014D20MicrophoneTRANSMITTER : INotifyPropertyChanged
    {
        /// <summary>
        /// Asks for declaration order with one-byte packing wherever this struct is marshalled. The
        /// twelve byte fields are declared in the same order as parameter numbers 1 to 12 below,
        /// followed by the ID and the label, which have no parameter number.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014D20MicrophoneTRANSMITTER
        {
            /// <summary>
            /// Parameter 1, held in the range 0 to 4 by its setter. The payload methods carry it,
            /// but it is the one numbered field that GetEPAConfigString and GetEPAMacroString do
            /// not emit.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;
            /// <summary>
            /// Parameters 2 and 3 (this field and the next) share the range 0 to 2 and default to
            /// 0.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;
            /// <summary>
            /// Parameters 4 to 6 (this field and the next two) share the range 1 to 3, so a zero
            /// written to any of them through its setter is stored as 1.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;
            /// <summary>
            /// Parameter 7, limited to 1 or 2 and defaulting to 1.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;
            /// <summary>
            /// Parameter 8, range 0 to 2. Its parameter number is the same 8 that the config and
            /// macro methods use as the block number, but the two play different roles.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;
            /// <summary>
            /// Parameters 9 and 10 (this field and the next) both accept only 1 or 2 and default to
            /// 1.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;
            /// <summary>
            /// Parameters 11 and 12 (this field and the next) share the range 0 to 2 and default to
            /// 0.
            /// </summary>
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;
            public byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;
            /// <summary>
            /// Not a numbered parameter. It stays out of the payload and the per-parameter config
            /// lines, but it appears in the config-line prefix, the group string, Equals and
            /// GetHashCode.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// The struct default leaves this null. The constructor puts an empty string here
            /// before anything reads it, and the setter keeps it at 255 characters or fewer.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// The only storage behind every property. Because it is a field and not a property, an
        /// assignment such as _X.Field = value changes this instance's struct in place. Copying the
        /// struct into a local and changing the local would leave the stored values untouched.
        /// </summary>
        private STIMP014D20MicrophoneTRANSMITTER _DRAVETRO014D20MicrophoneTRANSMITTER = new STIMP014D20MicrophoneTRANSMITTER();
        
        /// <summary>
        /// Transmitter type
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE
        {
            // Returns the stored byte unconverted. The setter is the only writer of this field, so
            // the value read here is always between 0 and 4.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE; }
            set
            {
                // Works on a local so the clamp can adjust the value before it is validated and
                // stored.
                Byte TheValue = value;

                // Out-of-range input is clamped, not rejected: a caller that sets 200 ends up with
                // 4, not with the old value and not with an exception.
                if (TheValue > 4)
                    TheValue = 4;  
                else if (TheValue < 0)
                    TheValue = 0;

                // After the clamp the value already lies inside 0 to 4, so this check passes and
                // the store and the event follow. It would block a value only if the clamp bounds
                // and the checker's bounds were changed so that they no longer agree.
                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(TheValue))
                {
                    // Writes straight into the struct field, so the getter already returns the new
                    // value by the time any PropertyChanged handler runs.
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = TheValue;
                    // Raised even when the new value equals the old one, so handlers see one
                    // notification for every assignment, including those made by SetDefaultValues
                    // and SetValues. The literal must match the property name exactly, or bindings
                    // listening for that name do not refresh.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE");
                }
            }
        }

        /// <summary>
        /// Lock bodypack control
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK
        {
            // Uses the same clamp, check, store and notify sequence as the transmitter type, with
            // the range 0 to 2.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK; }
            set
            {
                Byte TheValue = value;

                // For example, 3 is stored as 2, and 0, 1 or 2 is stored unchanged.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 0)
                    TheValue = 0;

                // Passes for every clamped value, because the clamp and
                // IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK share
                // the bounds 0 and 2.
                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = TheValue;
                    // If the property is renamed and this literal is not, listeners bound to the
                    // new name get no updates.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK");
                }
            }
        }

        /// <summary>
        /// Lock handheld control
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD
        {
            // Same range as the bodypack lock, 0 to 2. The two lock fields are clamped, checked,
            // written to config lines and carried in the payload independently of each other.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD; }
            set
            {
                Byte TheValue = value;

                // For example, 7 is stored as 2, while 1 is stored unchanged.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 0)
                    TheValue = 0;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = TheValue;
                    // Like every numeric setter here, this raises the event once per assignment,
                    // whether or not the clamp changed the caller's value.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD");
                }
            }
        }

        /// <summary>
        /// Button lock mode for podium 
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM
        {
            // The range is 1 to 3, so unlike the lock fields this one never holds zero.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM; }
            set
            {
                Byte TheValue = value;

                // A two-sided clamp: 0 becomes 1 through the lower branch and 9 becomes 3 through
                // the upper one. SetDefaultValues uses 1, the lowest value this clamp allows.
                if (TheValue > 3)
                    TheValue = 3;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = TheValue;
                    // Handlers receive the property name, not the parameter number 4. A listener
                    // that needs the number can map the name to the matching static
                    // ParameterNumber property.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM");
                }
            }
        }

        /// <summary>
        /// Button lock mode for boundary 
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY
        {
            // Same 1 to 3 range and default of 1 as the podium button mode.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY; }
            set
            {
                Byte TheValue = value;

                // For example, 4 becomes 3 and 0 becomes 1.
                if (TheValue > 3)
                    TheValue = 3;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = TheValue;
                    // The event follows the store, so a handler that reads this property sees the
                    // clamped value, such as 3 after an assignment of 4.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY");
                }
            }
        }

        /// <summary>
        /// Power switch mode
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE
        {
            // Range 1 to 3, the same as both button modes.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE; }
            set
            {
                Byte TheValue = value;

                // For example, a payload field that reads 0 goes through SetEPACommandPayload into
                // this setter and is stored as 1, not 0.
                if (TheValue > 3)
                    TheValue = 3;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE");
                }
            }
        }

        /// <summary>
        /// Transmitter power
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER
        {
            // Accepts only 1 or 2.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER; }
            set
            {
                Byte TheValue = value;

                // With only two allowed values, any input of 2 or more stores 2 and an input of 0
                // stores 1; for example, 255 becomes 2.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = TheValue;
                    // The event fires after a successful store even when the clamp turned the
                    // caller's value into the one already held.
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER");
                }
            }
        }

        /// <summary>
        /// RF standby mode control
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE
        {
            // Range 0 to 2, default 0.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE; }
            set
            {
                Byte TheValue = value;

                // For example, 5 is stored as 2, and 0 stays 0.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 0)
                    TheValue = 0;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE");
                }
            }
        }

        /// <summary>
        /// Mute switch control mode
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE
        {
            // Range 1 to 2, like the transmitter power.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE; }
            set
            {
                Byte TheValue = value;

                // Zero is raised to 1 here. SetDefaultValues starts this field at 1.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE");
                }
            }
        }

        /// <summary>
        /// LED mode control 
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE
        {
            // Range 1 to 2, default 1.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE; }
            set
            {
                Byte TheValue = value;

                // For example, 3 becomes 2 and 0 becomes 1.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 1)
                    TheValue = 1;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE");
                }
            }
        }

        /// <summary>
        /// Auto scan disable/enable control
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN
        {
            // Range 0 to 2, with 0 as the default from SetDefaultValues.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN; }
            set
            {
                Byte TheValue = value;

                // For example, 10 is stored as 2.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 0)
                    TheValue = 0;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN");
                }
            }
        }

        /// <summary>
        /// Low cut disable/enable control
        /// </summary>
        public Byte DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT
        {
            // Range 0 to 2. This is parameter 12, the highest number, and the last field written
            // to and read from the payload.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT; }
            set
            {
                Byte TheValue = value;

                // For example, 6 is stored as 2.
                if (TheValue > 2)
                    TheValue = 2;  
                else if (TheValue < 0)
                    TheValue = 0;

                if (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = TheValue;
                    OnPropertyChanged("DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT");
                }
            }
        }

        /// <summary>
        /// Identifier of this object
        /// </summary>
        public UInt32 ID
        {
            // The ID sits in the same struct as the settings but has no parameter number, so
            // outside this object it appears only in the config-line prefix and the group string.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.ID; }
            set
            {
                UInt32 TheValue = value;

                // Anything above 4294967040 is clamped to it; for example, UInt32.MaxValue,
                // 4294967295, is stored as 4294967040. The ceiling is the same one IsValidID uses,
                // so the check that follows passes.
                if (TheValue > 4294967040)
                    TheValue = 4294967040;  
                else if (TheValue < 0)
                    TheValue = 0;

                if (IsValidID(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.ID = TheValue;
                    // Changing the ID changes the hash code, because GetHashCode uses only the ID.
                    // An instance should not have its ID changed while it is a key in a hash-based
                    // collection.
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The user label for this object
        /// </summary>
        public string RmrLabel
        {
            // Returns the stored reference. After construction it is never null, because the
            // constructor seeds an empty string and the setter turns null away.
            get { return _DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel; }
            set
            {
                // Unlike the numeric setters there is no clamp here: a label that fails the check
                // is not shortened to fit.
                string TheValue = value;

              
                // Rejection is silent. A null label or one longer than 255 characters leaves the
                // old label in place and raises no event; for example, assigning a 300-character
                // label keeps the previous one. A caller that needs to know whether the label took
                // must read the property back.
                if (IsValidRmrLabel(TheValue))
                {
                    _DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel = TheValue;
                    // Raised for every accepted label, including one equal to the current label.
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region constants

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 12 follow the struct field order. They appear in each config
            // line and select the case in GetEPAMacroString.
            get { return 1; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize
        {
            // Three characters hold any Byte value up to 255. The payload writer and reader use
            // this as the field width, and GetEPAPayloadLength adds it to the total.
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_PropertyID
        {
            // Property IDs run from 1929 to 1940 in the same order as parameter numbers 1 to 12,
            // one per field.
            get { return 1929; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber
        {
            // Parameter 2 selects case 2 in GetEPAMacroString and is the number after the repeated
            // 8 in the first line that GetEPAConfigString writes.
            get { return 2; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize
        {
            // Every one of the twelve numeric fields has width 3, so GetEPAPayloadLength totals 12
            // times 3, which is 36.
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_PropertyID
        {
            get { return 1930; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber
        {
            // Parameter 3 follows the bodypack lock in every ordered list: the config lines, the
            // macro cases and the payload fields.
            get { return 3; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_PropertyID
        {
            get { return 1931; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber
        {
            // Parameter 4. With 5 and 6 it forms the group of fields limited to 1 to 3.
            get { return 4; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_PropertyID
        {
            get { return 1932; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber
        {
            get { return 5; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_PropertyID
        {
            get { return 1933; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber
        {
            get { return 6; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_PropertyID
        {
            get { return 1934; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_ParameterNumber
        {
            // Parameter 7 selects the transmitter power in GetEPAMacroString; for example, a
            // prefix of P and a stored power of 2 give P,2.
            get { return 7; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_PropertyID
        {
            get { return 1935; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_ParameterNumber
        {
            // Parameter 8 selects RF standby mode, so a macro request with block 8 and parameter 8
            // returns that field's value.
            get { return 8; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_PropertyID
        {
            get { return 1936; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_ParameterNumber
        {
            get { return 9; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_PropertyID
        {
            get { return 1937; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_ParameterNumber
        {
            get { return 10; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_PropertyID
        {
            get { return 1938; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_ParameterNumber
        {
            get { return 11; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_PropertyID
        {
            get { return 1939; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_ParameterNumber
        {
            // Parameter 12 is the highest number. GetEPAMacroString has no case above it, so a
            // request for 13 returns an empty string.
            get { return 12; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_PropertyID
        {
            get { return 1940; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            // Zero places the ID outside the numbered parameters. GetEPAMacroString has no case 0,
            // so it never returns the ID.
            get { return 0; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            // A width of 0 means that adding the ID term in GetEPAPayloadLength changes nothing,
            // which fits the payload methods neither writing nor reading the ID.
            get { return 0; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            // The ID's property ID, separate from the 1929 to 1940 run used by the twelve
            // settings.
            get { return 3413; }
        }

        /// <summary>
        /// Parameter number information 
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            // Zero: the label is outside the numbered parameters, and no config line, macro case
            // or payload field carries it.
            get { return 0; }
        }

        /// <summary>
        /// Maximum number of characters used to represent a numeric value
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            // Zero width. GetEPAPayloadLength leaves the label out of its total altogether.
            get { return 0; }
        }

        /// <summary>
        /// Unique property identifier
        /// </summary>
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }


        #endregion
        #region unknowndata

        /// <summary>
        /// Used to store values that are defined by future versions of the RoomR Specifications
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        
        /// <summary>
        /// Used to store values that are defined by future versions of the RoomR Specifications
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP014D20MicrophoneTRANSMITTER()
        {
            // Seeds the label before SetDefaultValues runs, so the label is not null even if an
            // override of the virtual SetDefaultValues does not assign it. Left null, the label
            // would make IsValid return false.
            _DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel = String.Empty;
            // A virtual call from the constructor. An override in a derived class runs before that
            // class's own constructor body, so it must not depend on fields that body sets. No
            // handler can be attached yet, so the assignments made here raise no events.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CTIMP014D20MicrophoneTRANSMITTER(CTIMP014D20MicrophoneTRANSMITTER dravetro014d20microphonetransmitter) : this() { SetValues(dravetro014d20microphonetransmitter); }

        #region startup / cleanup

        /// <summary>
        /// Destructor
        /// </summary>
        ~CTIMP014D20MicrophoneTRANSMITTER()
        {
        }

        #endregion

        #region generic methods

        /// <summary>
        /// Call this method in the constructor to set the default values for this object
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Every default goes through its property setter, so it is clamped and checked like
            // any caller's value. Each numeric default is the lowest value its field accepts: 0
            // where the range starts at 0, and 1 where it starts at 1.
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = 0;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = 0;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = 0;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = 0;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = 1;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = 0;     
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = 0;     
            // The ID starts at 0 and goes through the same clamp as any other ID.
            ID = ((UInt32)0);     
            // An empty label has length 0, which IsValidRmrLabel accepts, so this assignment is
            // stored.
            RmrLabel = ("");     
        
        }

        /// <summary>
        /// Sets all properties for this object to the corresponding properties on the other object (DOES NOT DO A DEEP COPY)
        /// </summary>
        public void SetValues(CTIMP014D20MicrophoneTRANSMITTER dravetro014d20microphonetransmitter)
        {
// Copies field by field through this object's setters, so each value is re-clamped and one
// PropertyChanged is raised per property, fourteen in all, when a handler is attached. A null
// argument throws NullReferenceException on this first read, before anything is copied. The
// unknown node and attribute lists are not copied.
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN;		
DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = dravetro014d20microphonetransmitter.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT;		
// Copying the ID also copies the hash code, so the two objects hash alike.
ID = dravetro014d20microphonetransmitter.ID;		
// The label reference is shared. Strings are immutable, so a later assignment on either object
// replaces its own reference and leaves the other unchanged.
RmrLabel = dravetro014d20microphonetransmitter.RmrLabel;		
        }
        
        /// <summary>
        /// Compares two objects of type CTIMP014D20MicrophoneTRANSMITTER
        /// </summary>
        public override bool Equals(Object other)
        {
            // Compares the two objects' stored struct fields one by one and stops at the first
            // difference; a null argument or any other type gives false through the is test. The
            // label is compared with string ==, which compares characters, not references. The
            // unknown node and attribute lists take no part, so two objects that differ only there
            // are equal.
            return (other is CTIMP014D20MicrophoneTRANSMITTER && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN && _DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT && _DRAVETRO014D20MicrophoneTRANSMITTER.ID == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.ID && _DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel == ((CTIMP014D20MicrophoneTRANSMITTER)other)._DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel);
        }
        
        /// <summary>
        /// Provided to avoid conversion warning
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the ID alone. Objects that Equals treats as equal share an ID and so share a
            // hash. Objects that differ only in their settings also share a hash, which is allowed
            // but slows lookups when many instances have the same ID.
            return ID.GetHashCode();
        }
        
        /// <summary>
        /// This method will return true if every field holds a valid value.  You can use this method to determine
        /// if there is any reason to include this object in a list
        /// </summary>
        public virtual bool IsValid()
        {
            // The result is false as soon as any one field fails its check. Every setter stores
            // only values that pass these checks, and the constructor starts from valid defaults,
            // so for this class as shown the result is true for every instance.
            return (IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN) && IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(_DRAVETRO014D20MicrophoneTRANSMITTER.DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT) && IsValidID(_DRAVETRO014D20MicrophoneTRANSMITTER.ID) && IsValidRmrLabel(_DRAVETRO014D20MicrophoneTRANSMITTER.RmrLabel));
        }


        #endregion

        #region configstring methods

        /// <summary>
        /// Returns the EPA config string for this object
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
        	// Builds the prefix of block number and ID with a trailing comma; for an ID of 5 this
        	// is 8,5, so that the overload below can append the next figure directly.
        	string ConfigStringStart = String.Format("{0},{1},", (UInt16)8, ID);
            // The overload appends to configString instead of replacing it, so one string can
            // collect lines from several objects. Pass an empty string to start fresh.
            GetEPAConfigString(ConfigStringStart, ref configString);
        }

        /// <summary>
        /// Returns the EPA config string for this object
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        	// Writes one line for each parameter from 2 to 12: the prefix, the block number 8, the
        	// parameter number and the value, ended by CR LF. With the prefix 8,5, and a bodypack
        	// lock of 1, this first line is 8,5,8,2,1. The transmitter type, parameter 1, gets no
        	// line.
        	configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
            // Values are formatted by String.Format's default, so they are written in decimal
            // without padding: a power of 2 gives a line ending in ,8,7,2.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
            // The last line also ends in CR LF, so each call adds eleven complete lines, each
            // finished by a line break.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_ParameterNumber, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
        }

        /// <summary>
        /// Returns the EPA config string for this object
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString instead of appending. The
            // result is just the block number and the ID, for example 8,5, with no trailing comma.
            configString = String.Format("{0},{1}", (UInt16)8, ID);
        }
        #endregion

        #region macrostring methods

        /// <summary>
        /// Returns the EPA config macro string for this object
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared first, so any request this method does not handle returns an empty string
            // and not the caller's earlier text.
            macrostring = String.Empty;
            string ConfigStringStart = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only block 8 is answered. Any other block number leaves the empty string.
            if (subBlockNumber == 8)
            {
                // Each case gives the prefix, a comma and the single value, without the block or
                // parameter number; for example, prefix M with parameter 10 and an LED mode of 2
                // gives M,2.
                switch (parameterNumber)
                {
                    // Cases 2 to 12 follow the parameter numbers. There is no case 1, so a request
                    // for the transmitter type returns an empty string.
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER);
                        break;
                    case 8:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE);
                        break;
                    case 9:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE);
                        break;
                    case 10:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE);
                        break;
                    case 11:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN);
                        break;
                    case 12:
                        macrostring = String.Format("{0},{1}", prefix, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT);
                        break;
                }
            }
        }
        #endregion
        
        #region EPA API

        /// <summary>
        /// Returns the payload length for this object
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds the widths of the twelve settings and of the ID. With every setting at width 3
            // and the ID at 0, the total is 36. The label has no term here, matching its absence
            // from the payload.
            UInt32 TheLength = DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize + DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize + ID_MaxParameterSize ;
            // Returned as decimal text, 36 for the widths above, through the ref argument,
            // replacing whatever it held.
            payloadLength = String.Format("{0}", TheLength); 
        }

        /// <summary>
        /// Returns the EPA command payload for this object
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {

            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN.ToString().Length);
                
            // Load the DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT into the payload
            payload += C1Packet.ConvertNumberToString(DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT.ToString().Length);

        }

        /// <summary>
        /// Updated the EPA properties with the provided payload data
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {

            // Reading starts at the first character, so the payload must begin with the
            // transmitter type field, exactly as GetEPACommandPayload writes it.
            int Index = 0;

            // Fields are read back in the same order and at the same widths that
            // GetEPACommandPayload writes them, parameter 1 through parameter 12. The shared
            // Index moves past each field in turn, so reordering or resizing one line here without
            // the matching change in the writer shifts every later value. Each result goes through
            // Convert.ToByte, which throws OverflowException for a number above 255. It then goes
            // through the property setter, which clamps it, so a 9 read into this field is stored
            // as 4.
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE_MaxParameterSize));
            // If a read or a conversion throws part way through, the fields assigned before it
            // keep their new values and the later ones keep their old values, leaving the object
            // partly updated.
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE_MaxParameterSize));
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN_MaxParameterSize));
            // The ID and the label are not read here, so they keep their current values after this
            // call.
            DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Index, DRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT_MaxParameterSize));
        }
        
        #endregion
        
        #region isvalid methods

        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_TYPE(Byte dravetro014d20microphonetransmitter_transmitter_type)
        {
            // Starts true and turns false for a value outside 0 to 4.
            bool TheResult = true;
            
            // These bounds must match the setter's clamp, 0 and 4. If the clamp allowed a value
            // that this rejects, the setter would drop that value without storing it or raising
            // the event.
            if (dravetro014d20microphonetransmitter_transmitter_type < 0 || dravetro014d20microphonetransmitter_transmitter_type > 4)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_type % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_type != 4)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_BODYPACK(Byte dravetro014d20microphonetransmitter_transmitter_ctrl_lock_bodypack)
        {
            bool TheResult = true;
            
            // Accepts 0 to 2, the same bounds the bodypack lock setter clamps to.
            if (dravetro014d20microphonetransmitter_transmitter_ctrl_lock_bodypack < 0 || dravetro014d20microphonetransmitter_transmitter_ctrl_lock_bodypack > 2)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_ctrl_lock_bodypack % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_ctrl_lock_bodypack != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_CTRL_LOCK_HANDHELD(Byte dravetro014d20microphonetransmitter_transmitter_ctrl_lock_handheld)
        {
            bool TheResult = true;
            
            // Accepts 0 to 2, matching the handheld lock setter.
            if (dravetro014d20microphonetransmitter_transmitter_ctrl_lock_handheld < 0 || dravetro014d20microphonetransmitter_transmitter_ctrl_lock_handheld > 2)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_ctrl_lock_handheld % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_ctrl_lock_handheld != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_PODIUM(Byte dravetro014d20microphonetransmitter_transmitter_button_mode_podium)
        {
            bool TheResult = true;
            
            // Accepts 1 to 3. Zero fails here, which is why the setter raises 0 to 1 before
            // calling this check.
            if (dravetro014d20microphonetransmitter_transmitter_button_mode_podium < 1 || dravetro014d20microphonetransmitter_transmitter_button_mode_podium > 3)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_button_mode_podium -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_button_mode_podium != 3)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_BUTTON_MODE_BOUNDARY(Byte dravetro014d20microphonetransmitter_transmitter_button_mode_boundary)
        {
            bool TheResult = true;
            
            // Accepts 1 to 3, matching the boundary button setter.
            if (dravetro014d20microphonetransmitter_transmitter_button_mode_boundary < 1 || dravetro014d20microphonetransmitter_transmitter_button_mode_boundary > 3)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_button_mode_boundary -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_button_mode_boundary != 3)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER_SWITCH_MODE(Byte dravetro014d20microphonetransmitter_transmitter_power_switch_mode)
        {
            bool TheResult = true;
            
            // Accepts 1 to 3, matching the power switch setter.
            if (dravetro014d20microphonetransmitter_transmitter_power_switch_mode < 1 || dravetro014d20microphonetransmitter_transmitter_power_switch_mode > 3)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_power_switch_mode -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_power_switch_mode != 3)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_POWER(Byte dravetro014d20microphonetransmitter_transmitter_power)
        {
            bool TheResult = true;
            
            // Accepts only 1 and 2, matching the power setter's clamp.
            if (dravetro014d20microphonetransmitter_transmitter_power < 1 || dravetro014d20microphonetransmitter_transmitter_power > 2)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_power -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_power != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_RF_STANDBY_MODE(Byte dravetro014d20microphonetransmitter_transmitter_rf_standby_mode)
        {
            bool TheResult = true;
            
            // Accepts 0 to 2, matching the RF standby setter.
            if (dravetro014d20microphonetransmitter_transmitter_rf_standby_mode < 0 || dravetro014d20microphonetransmitter_transmitter_rf_standby_mode > 2)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_rf_standby_mode % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_rf_standby_mode != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_MUTE_MODE(Byte dravetro014d20microphonetransmitter_transmitter_mute_mode)
        {
            bool TheResult = true;
            
            // Accepts 1 and 2; 0 fails, and the mute setter raises 0 to 1 before it gets here.
            if (dravetro014d20microphonetransmitter_transmitter_mute_mode < 1 || dravetro014d20microphonetransmitter_transmitter_mute_mode > 2)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_mute_mode -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_mute_mode != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LED_MODE(Byte dravetro014d20microphonetransmitter_transmitter_led_mode)
        {
            bool TheResult = true;
            
            // Accepts 1 and 2, matching the LED setter.
            if (dravetro014d20microphonetransmitter_transmitter_led_mode < 1 || dravetro014d20microphonetransmitter_transmitter_led_mode > 2)
                TheResult = false;
            else if ((dravetro014d20microphonetransmitter_transmitter_led_mode -1) % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_led_mode != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_AUTO_SCAN(Byte dravetro014d20microphonetransmitter_transmitter_auto_scan)
        {
            bool TheResult = true;
            
            // Accepts 0 to 2, matching the auto scan setter.
            if (dravetro014d20microphonetransmitter_transmitter_auto_scan < 0 || dravetro014d20microphonetransmitter_transmitter_auto_scan > 2)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_auto_scan % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_auto_scan != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidDRAVETRO014D20MicrophoneTRANSMITTER_TRANSMITTER_LOW_CUT(Byte dravetro014d20microphonetransmitter_transmitter_low_cut)
        {
            bool TheResult = true;
            
            // Accepts 0 to 2, matching the low cut setter.
            if (dravetro014d20microphonetransmitter_transmitter_low_cut < 0 || dravetro014d20microphonetransmitter_transmitter_low_cut > 2)
                TheResult = false;
            else if (dravetro014d20microphonetransmitter_transmitter_low_cut % 1 != 0 && dravetro014d20microphonetransmitter_transmitter_low_cut != 2)
                TheResult = false;
        
            return TheResult;
        }
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool TheResult = true;
            
            // Accepts 0 through 4294967040, the same ceiling the ID setter clamps to; for example,
            // 4294967041 fails.
            if (id < 0 || id > 4294967040)
                TheResult = false;
            else if (id % 1 != 0 && id != 4294967040)
                TheResult = false;
        
            return TheResult;
        } 
        
        /// <summary>
        /// Returns true if field holds a valid value
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool TheResult = true;

            // Null fails, and so does any label longer than 255 characters; an empty label passes.
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as two toward the 255.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) 
                TheResult = false;
            

            return TheResult;
       	}         

        #endregion

        #region NotifyPropChanged

        /// <summary>
        /// Raises the PropertyChanged event on the object
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method will allow the class to raise an event to anyone that wants to be notified when an internal value changes
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached and notifications are enabled. The
            // null test keeps a change with no subscribers from throwing NullReferenceException.
            if (PropertyChanged != null && _SendNotification)
            {
                // Handlers run synchronously on the thread that ran the setter, after the new
                // value is stored, so a handler that reads the property sees the new value.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// This internal variable is used to determine wether or not he class should notify the user abr internal properties changed
        /// </summary>
        private bool _SendNotification = true;

        #endregion        
    }
}
