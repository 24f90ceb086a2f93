/*
 * Holds one telephone line-status packet of seven values in a private struct, and exposes each
 * value through a property whose setter clamps or validates it before storing it and raising
 * PropertyChanged. Construction fills every field with defaults through those same setters. The
 * copy constructor then copies another instance field by field. Static ParameterNumber,
 * MaxParameterSize and PropertyID constants describe each field, and the size constants fix both
 * the validation limits and the widths used when the five INQUIRE fields are written to or read
 * from a fixed-width command payload. Equality compares all seven stored values, while the hash
 * uses ID alone.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System;

namespace ZenteZo
{
    // Refer to E-513059.
    // Essentially a telephone line-status change packet, but with 
    // complete dialed digits when the line goes off-hook

    /// <summary>
    /// Provides a data structure representing a collection of
    /// Telephone Switch message values received when monitoring a phone line
    /// </summary>
    public class CTIMP017Telco_RxINQUIRE : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for the seven values. The properties read and write these fields through
        /// their setters, while Equals and IsValid read the fields directly.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
            CharSet = System.Runtime.InteropServices.CharSet.Auto,
            Pack = 1)]
        private struct STIMP017Telco_RxINQUIRE
        {
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public string DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK;
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public string DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID;
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public byte DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION;
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION;
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public byte DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK;
            /// <summary>
            /// Default value is (none)
            /// </summary>
            public uint ID;
            /// <summary>
            /// Carried with the packet and compared in Equals, but written to no payload string and
            /// not counted in GetEPAPayloadLength.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// A single struct instance held in this field. As a value type, a copy of it would not
        /// share changes, so every property works on this field itself.
        /// </summary>
        private STIMP017Telco_RxINQUIRE _DRAVETRO017Telco_RxINQUIRE;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged raises events only while this flag is true.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Constructs a Telephone Switch packet containing default messages
        /// </summary>
        public CTIMP017Telco_RxINQUIRE()
        {
            // Without these assignments the struct's string fields would start as null, which the
            // string validators and IsValid reject.
            _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK = String.Empty;
            _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID = String.Empty;
            _DRAVETRO017Telco_RxINQUIRE.RmrLabel = String.Empty;

            // Each default goes through its public setter, so it is validated and would raise
            // PropertyChanged, though no handler can be attached yet. Because the method is
            // virtual, a derived override runs here before the derived constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor for a Telephone Switch packet
        /// </summary>
        public CTIMP017Telco_RxINQUIRE(CTIMP017Telco_RxINQUIRE dravetro017telco_rxinquire)
            : this()
        {
            // Runs after this() has filled defaults, so a source value that a setter rejects
            // leaves the default in place. A null source throws NullReferenceException on its
            // first property read.
            SetValues(dravetro017telco_rxinquire);
        }

        /// <summary>
        /// Default destructor for a Telephone Switch packet
        /// </summary>
        ~CTIMP017Telco_RxINQUIRE()
        {

        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
	    public string DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK	
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK; }
	        // A null value or one longer than 128 characters is dropped silently: the old value
	        // stays and no event is raised.
	        set
            {
                // Validate value first
                string temp = value;

                if (IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK(temp))
                {
                    // Stored only after validation passes, which keeps the field within the limit
                    // IsValid checks later.
                    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK = temp;

                    OnPropertyChanged("DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK");
                }
	        }
        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
	    public string DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID	
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID; }
	        // A null value or one longer than 256 characters is ignored, leaving the previous
	        // caller ID and raising nothing.
	        set
            {
                // Validate value first
                string temp = value;

                if (IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID = temp;

                    OnPropertyChanged("DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID");
                }
	        }
        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
        public byte DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION; }
	        // Out-of-range values are clamped rather than rejected: assigning 5 stores 1 and
	        // raises the event. After the clamp, the validator passes for every byte.
	        set
            {
                // Validate value first
                byte temp = value;

                // Set the upper and lower bounds
                if (temp > 1) { temp = 1; }
                if (temp < 0) { temp = 0; }

                if (IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION = temp;

                    OnPropertyChanged("DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION");
                }
	        }
        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
        public uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION; }
	        // Values above 99999999 are capped rather than refused. For example, assigning
	        // 123456789 stores 99999999 and raises the event.
	        set
            {
                // Validate value first
                uint temp = value;

                // Set the upper and lower bounds
                if (temp > 99999999) { temp = 99999999; }
                if (temp < 0) { temp = 0; }

                if (IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION = temp;

                    OnPropertyChanged("DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION");
                }
	        }
        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
        public byte DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK; }
	        // Clamps like the direction setter: any value from 2 to 255 is stored as 1, and 0 and
	        // 1 are stored unchanged.
	        set
            {
                // Validate value first
                byte temp = value;

                // Set the upper and lower bounds
                if (temp > 1) { temp = 1; }
                if (temp < 0) { temp = 0; }

                if (IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK = temp;

                    OnPropertyChanged("DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK");
                }
	        }
        }

        /// <summary>
	    /// Default value is (none)
	    /// </summary>
        public uint ID
        {
	        get { return _DRAVETRO017Telco_RxINQUIRE.ID; }
	        // Capped at 4294967040. For example, assigning uint.MaxValue stores 4294967040, so the
	        // ID validator never fails after the clamp.
	        set
            {
                // Validate value first
                uint temp = value;

                // Set the upper and lower bounds
                if (temp > 4294967040) { temp = 4294967040; }
                if (temp < 0) { temp = 0; }

                if (IsValidID(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.ID = temp;

                    OnPropertyChanged("ID");
                }
	        }
        }

        /// <summary>
        /// Default value is (none)
        /// </summary>
        public string RmrLabel
        {
            get { return _DRAVETRO017Telco_RxINQUIRE.RmrLabel; }
            // A null label or one longer than 255 characters is ignored, and the old label stays.
            set
            {
                // Validate value first
                string temp = value;

                if (IsValidRmrLabel(temp))
                {
                    _DRAVETRO017Telco_RxINQUIRE.RmrLabel = temp;

                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter number 1 is one of the values GetEPAMacroString switches on.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// 128 is both the digits validator's length limit and the zero-padded width of this field
        /// in the command payload.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_MaxParameterSize
        {
            get { return 128; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_PropertyID
        {
            get { return 283; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>
        /// 256 is both the caller ID length limit and its padded width, so in the payload it
        /// follows the 128-character digits block.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_MaxParameterSize
        {
            get { return 256; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_PropertyID
        {
            get { return 284; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_ParameterNumber
        {
            get { return 3; }
        }

        /// <summary>
        /// The direction takes 3 characters in the payload and in the GetEPAPayloadLength sum.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_PropertyID
        {
            get { return 285; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_ParameterNumber
        {
            get { return 4; }
        }

        /// <summary>
        /// The off-hook duration takes 10 characters in the payload and in the payload length sum.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_MaxParameterSize
        {
            get { return 10; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_PropertyID
        {
            get { return 286; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_ParameterNumber
        {
            get { return 5; }
        }

        /// <summary>
        /// The hook state takes 3 characters, the last field GetEPACommandPayload writes.
        /// </summary>
        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_PropertyID
        {
            get { return 287; }
        }

        /// <summary>
        /// Parameter number 0 and size 0 keep ID out of the command payload, and its zero size adds
        /// nothing in GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber
        {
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

        /// <summary>
        /// Like ID, the label has parameter number 0 and size 0, and no payload method reads these
        /// constants.
        /// </summary>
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

        /// <summary>
        /// Resets all variabled within the packet to their default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Every default is valid for its setter, so all seven are stored, and each raises
            // PropertyChanged once a handler is attached.
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK = @"";
           DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID = @"";
           DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION = 0;
           DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION = 0;
           DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK = 0;
           ID = 0;
            RmrLabel = @"";
        }

         /// <summary>
        /// Copies all valid values from the given packet field-by-field into this packet.
        /// This function is part of the copy-constructor.
        /// </summary>
        public void SetValues(CTIMP017Telco_RxINQUIRE dravetro017telco_rxinquire)
        {
            // Copies through the setters rather than the struct, so subscribers see one
            // notification per field that a setter stores, and the source's values are
            // revalidated.
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK = dravetro017telco_rxinquire.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK;
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID = dravetro017telco_rxinquire.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID;
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION = dravetro017telco_rxinquire.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION;
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION = dravetro017telco_rxinquire.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION;
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK = dravetro017telco_rxinquire.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK;
           ID = dravetro017telco_rxinquire.ID;
            RmrLabel = dravetro017telco_rxinquire.RmrLabel;
        }

          public override bool Equals(object other)
        {
            // The is test also accepts derived classes, so a subclass instance holding the same
            // seven values compares equal. Null and other types return false.
            if (other is CTIMP017Telco_RxINQUIRE)
            {
                // Strings are compared with ==, an ordinal comparison, so "12" and "12 " differ.
                // The unknown node and attribute lists take no part.
                return    _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK && _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID && _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION && _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION && _DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK && _DRAVETRO017Telco_RxINQUIRE.ID == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.ID && _DRAVETRO017Telco_RxINQUIRE.RmrLabel == ((CTIMP017Telco_RxINQUIRE)other)._DRAVETRO017Telco_RxINQUIRE.RmrLabel;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes ID only. Equal instances always share their ID and therefore their hash,
            // while packets that differ only in other fields collide.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Evaluates if all values within the packet are valid.
        /// </summary>
        /// <return>True if the packet is valid, otherwise false.</return>
        public virtual bool IsValid()
        {
           // Stops at the first invalid field. It checks the stored struct values, which the
           // setters already keep within each validator's range.
           return IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK(_DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK) &&
                  IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID(_DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID) &&
                  IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION(_DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION) &&
                  IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION(_DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION) &&
                  IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK(_DRAVETRO017Telco_RxINQUIRE.DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK) &&
                 IsValidID(_DRAVETRO017Telco_RxINQUIRE.ID) &&
                  IsValidRmrLabel(_DRAVETRO017Telco_RxINQUIRE.RmrLabel);
        }

        /// <summary>
        /// Converts the DRAVETRO017Telco_RxINQUIRE packet to an ePA-9 configuration string.
        /// </summary>
        /// <return>Error packet if invalid, configuration string otherwise</return>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The config prefix is block number 9 and the ID. For example, ID 42 gives "9,42,"
            // with a trailing comma for whatever the overload appends.
            string configBeginning = string.Format("{0},{1},", (ushort)9, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Converts the DRAVETRO017Telco_RxINQUIRE packet to an ePA-9 configuration string.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // The same block number and ID without a trailing comma: ID 42 gives "9,42".
            configString = string.Format("{0},{1}",
                (ushort)9,
                ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first so the caller never keeps a value from an earlier call.
            macrostring = String.Empty;

            // Built from the three arguments. For example, prefix "M", block 9 and parameter 3
            // give "M,9,3,".
            string variableMacroTemplateStringPrefix = String.Format("{0},{1},{2},",
                    prefix,
                    subBlockNumber,
                    parameterNumber);

            // Only block 9, the number these config strings use, is examined. Any other block
            // leaves macrostring empty.
            if (subBlockNumber == 9)
            {
                // Cases 1 to 5 match the ParameterNumber values of the five INQUIRE fields. ID and
                // RmrLabel have parameter number 0 and no case.
                switch (parameterNumber)
                {
                    case 1:
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    case 4:
                        break;

                    case 5:
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths: 128 + 256 + 3 + 10 + 3 + 0 = 400, so payloadLength becomes
            // "400". RmrLabel's size is not part of the sum.
            uint length = DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_MaxParameterSize +
                        DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_MaxParameterSize +
                        DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_MaxParameterSize +
                        DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_MaxParameterSize +
                        DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_MaxParameterSize +
                        ID_MaxParameterSize;

            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Converts the DRAVETRO017Telco_RxINQUIRE to a command payload string.
        /// </summary>
        /// <return>The command payload string</return>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to whatever the caller passed in. The setter caps the digits at 128
            // characters, so PadRight with '\0' yields exactly 128; PadRight itself never
            // truncates.
            payload += DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK.PadRight((int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_MaxParameterSize, '\0');
            // The caller ID fills the next 256 characters, positions 128 to 383 of the appended
            // text, because its setter also keeps it within the width.
            payload += DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID.PadRight((int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_MaxParameterSize, '\0');
            // Numbers go through C1Packet.ConvertNumberToString with the field width and the count
            // of decimal digits in the value; for direction 1 that count is 1. This order must
            // match the read order in SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString(DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION, DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_MaxParameterSize, DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION.ToString().Length);
            payload += C1Packet.ConvertNumberToString(DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION, DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_MaxParameterSize, DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION.ToString().Length);
            payload += C1Packet.ConvertNumberToString(DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK, DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_MaxParameterSize, DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK.ToString().Length);
        }

        /// <summary>
        /// Converts a DRAVETRO017Telco_RxINQUIRE command response to a DRAVETRO017Telco_RxINQUIRE packet.
        /// </summary>
        /// <return>A DRAVETRO017Telco_RxINQUIRE packet made from the command response</return>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads fields in the same order and widths GetEPACommandPayload writes them. A
            // payload shorter than 384 characters makes Substring throw, and any field already
            // assigned keeps its new value.
            int index = 0;
            // Trim('\0') strips padding at both ends. For example, a 128-character block holding
            // "5551234" followed by 121 nulls yields "5551234".
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK = payload.Substring(index, (int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_MaxParameterSize).Trim('\0');
            index += (int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK_MaxParameterSize;
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID = payload.Substring(index, (int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_MaxParameterSize).Trim('\0');
            index += (int)DRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID_MaxParameterSize;
            // index is passed by ref so C1Packet.ConvertStringToNumber can move it past each
            // numeric field. Convert.ToByte throws OverflowException above 255, and values from 2
            // to 255 reach the setter and are clamped to 1.
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, DRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION_MaxParameterSize));
            // Convert.ToUInt32 throws OverflowException for a negative result, and the setter caps
            // anything above 99999999.
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION = Convert.ToUInt32(C1Packet.ConvertStringToNumber(payload, ref index, DRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION_MaxParameterSize));
            DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, DRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK_MaxParameterSize));
        }

        /// <summary>
        /// Valid when the value is non-null and at most 128 characters long. Empty is valid, while
        /// 129 characters is not.
        /// </summary>
        protected bool IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK(string dravetro017telco_rxinquire_inquire_digits_dialed_since_off_hook)
        {
            bool valid = true;
            
            if (dravetro017telco_rxinquire_inquire_digits_dialed_since_off_hook == null ||
                dravetro017telco_rxinquire_inquire_digits_dialed_since_off_hook.Length < 0 ||
                dravetro017telco_rxinquire_inquire_digits_dialed_since_off_hook.Length > 128)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Valid when the value is non-null and at most 256 characters long, the caller ID's
        /// payload width.
        /// </summary>
        protected bool IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_CALLER_ID(string dravetro017telco_rxinquire_inquire_caller_id)
        {
            bool valid = true;
            
            if (dravetro017telco_rxinquire_inquire_caller_id == null ||
                dravetro017telco_rxinquire_inquire_caller_id.Length < 0 ||
                dravetro017telco_rxinquire_inquire_caller_id.Length > 256)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// For a byte this accepts exactly 0 and 1. Any value from 2 to 255 fails the first test.
        /// </summary>
        protected bool IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_DIRECTION(byte dravetro017telco_rxinquire_inquire_direction)
        {
            bool valid = true;
            
            if(dravetro017telco_rxinquire_inquire_direction < 0 ||
                dravetro017telco_rxinquire_inquire_direction > 1)
            {
                valid = false;
            }
            else if (((dravetro017telco_rxinquire_inquire_direction % 1) != 0) &&
                dravetro017telco_rxinquire_inquire_direction != 1)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts 0 through 99999999. For example, 100000000 fails the range test.
        /// </summary>
        protected bool IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION(uint dravetro017telco_rxinquire_inquire_off_hook_duration)
        {
            bool valid = true;
            
            if(dravetro017telco_rxinquire_inquire_off_hook_duration < 0 ||
                dravetro017telco_rxinquire_inquire_off_hook_duration > 99999999)
            {
                valid = false;
            }
            else if (((dravetro017telco_rxinquire_inquire_off_hook_duration % 1) != 0) &&
                dravetro017telco_rxinquire_inquire_off_hook_duration != 99999999)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts exactly 0 and 1, the same rule as direction.
        /// </summary>
        protected bool IsValidDRAVETRO017Telco_RxINQUIRE_INQUIRE_HOOK(byte dravetro017telco_rxinquire_inquire_hook)
        {
            bool valid = true;
            
            if(dravetro017telco_rxinquire_inquire_hook < 0 ||
                dravetro017telco_rxinquire_inquire_hook > 1)
            {
                valid = false;
            }
            else if (((dravetro017telco_rxinquire_inquire_hook % 1) != 0) &&
                dravetro017telco_rxinquire_inquire_hook != 1)
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Accepts 0 through 4294967040, so uint.MaxValue is the kind of value that fails.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            
            if(id < 0 ||
                id > 4294967040)
            {
                valid = false;
            }
            else if (((id % 1) != 0) &&
                id != 4294967040)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Valid when non-null and at most 255 characters. This limit does not come from
        /// RmrLabel_MaxParameterSize, which is 0.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // NOTE: This parameter is a C1000 parameter that is determined within the RoomR_V10 backend software.
            if (rmrlabel == null ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Raised by each setter that stores a value, with the property's own name as the argument.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Skips raising when no handler is subscribed or when _SendNotification is false.
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
