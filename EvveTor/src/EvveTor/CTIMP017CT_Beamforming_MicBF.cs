/*
 * Holds one microphone beamforming parameter block: a beam mode, six zone bytes, two mute texts, a
 * serial number and a PCB number, plus an ID and a label. All of these live in one private struct
 * behind properties that clamp, validate, store and then raise PropertyChanged. Static
 * per-parameter numbers and widths drive the text exchanges: GetEPAConfigString and
 * GetEPAMacroString write values by parameter number, GetEPAPayloadLength sums the widths, and
 * GetEPACommandPayload and SetEPACommandPayload write and read a fixed-order payload through
 * C1Packet helpers. Construction sets the strings to empty and then applies defaults through the
 * same setters, and SetValues copies another instance field by field through those setters.
 */
namespace EvveTor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// Implements INotifyPropertyChanged by hand. Every setter that accepts a value raises
    /// PropertyChanged with that property's name, even when the stored value did not change, so a
    /// bound view refreshes on each accepted assignment.
    /// </summary>
    public class CTIMP017CT_Beamforming_MicBF : INotifyPropertyChanged
    {
        //TIMP017CT_Beamforming_MicBF property variable
        private STIMP017CT_Beamforming_MicBF _TIMP017CT_Beamforming_MicBF;

        /// <summary>
        /// Keeps every backing value in one sequential, byte-packed struct. Equals and IsValid read
        /// these raw fields directly. Apart from the constructor's empty-string setup, every write
        /// in this class goes through a property setter, so stored values stay inside the ranges
        /// the validators check.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017CT_Beamforming_MicBF
        {
            /// <summary>
            /// Beam mode. The setter keeps it between 2 and 3 inclusive, and SetDefaultValues
            /// starts it at 2; it is parameter 1 and the first slot of the command payload.
            /// </summary>
            public byte TIMP017CT_Beamforming_MicBF_BF_BF_MODE;
            /// <summary>
            /// The six zone bytes each hold 0, 1 or 2 after clamping and default to 1; they are
            /// parameters 2 to 7 and follow the mode in the payload in zone order.
            /// </summary>
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_1;
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_2;
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_3;
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_4;
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_5;
            public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_6;
            /// <summary>
            /// Text fields. The mute strings accept up to 200 characters and the serial and PCB
            /// numbers up to 13, the same widths used to pad and slice them in the command payload.
            /// </summary>
            public string TIMP017CT_Beamforming_MicBF_BF_MUTE_ON;
            public string TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF;
            public string TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER;
            public string TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER;

            /// <summary>
            /// ID is not part of the command payload; it appears in the config prefixes and alone
            /// decides GetHashCode.
            /// </summary>
            public uint ID;
            /// <summary>
            /// RmrLabel accepts up to 255 characters and takes part only in validation, copying and
            /// Equals, not in any generated string.
            /// </summary>
            public string RmrLabel;
        }

        //Storage for XML elements and attributes that are unknown
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //Controls if NotifyPropertyChange events are generated
        private bool _SendNotification = true;

        //Constructor/Destructor
        public CTIMP017CT_Beamforming_MicBF()
        {
            //These will be over-ridden by parameter table defaults or stored XML, but initialize them anyway
            _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON = string.Empty;
            _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF = string.Empty;
            _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER = string.Empty;
            _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER = string.Empty;
            _TIMP017CT_Beamforming_MicBF.RmrLabel = string.Empty;

            // Strings start as Empty rather than the struct default of null, so PadRight in
            // GetEPACommandPayload never meets a null. Defaults are then applied through the
            // setters, and no handler can be attached yet, so those assignments notify no one.
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() first applies the defaults, then SetValues overwrites every
        /// field from the source; a null source throws NullReferenceException on the first property
        /// read.
        /// </summary>
        public CTIMP017CT_Beamforming_MicBF(CTIMP017CT_Beamforming_MicBF timp017ct_beamforming_micbf)
            : this()
        {
            SetValues(timp017ct_beamforming_micbf);
        }

        ~CTIMP017CT_Beamforming_MicBF()
        {
        }

        //TIMP017CT_Beamforming_MicBF properties
        public byte TIMP017CT_Beamforming_MicBF_BF_BF_MODE
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_BF_MODE; }
            // Every numeric setter follows the same steps: clamp into range, ask the validator,
            // then store and notify only if it agrees. The validator's bounds must be kept in step
            // with the clamp when either is edited.
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                // Out-of-range input is pulled to the nearest bound instead of being refused. For
                // example, 0 or 1 becomes 2, and 9 becomes 3.
                if (storedValue > 3)
                    storedValue = 3;
                if (storedValue < 2)
                    storedValue = 2;

                // After clamping the value is 2 or 3, which the validator accepts, so the store
                // and the notification follow.
                if (IsValidTIMP017CT_Beamforming_MicBF_BF_BF_MODE(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_BF_MODE = storedValue;
                    // Raised after the store, so a handler that reads the property sees the new
                    // value.
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_BF_MODE");
                }
            }
        }
        /// <summary>
        /// Zone 1, parameter number 2; its payload slot comes right after the mode.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_1
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_1; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                // Any byte over 2, say 200, is stored as 2; the values 0, 1 and 2 pass unchanged.
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_1(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_1 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_1");
                }
            }
        }
        /// <summary>
        /// Zone 2, parameter number 3; same clamp, validate, store and notify steps as zone 1.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_2
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_2; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_2(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_2 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_2");
                }
            }
        }
        /// <summary>
        /// Zone 3, parameter number 4; same steps as zone 1.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_3
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_3; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_3(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_3 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_3");
                }
            }
        }
        /// <summary>
        /// Zone 4, parameter number 5; same steps as zone 1.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_4
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_4; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_4(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_4 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_4");
                }
            }
        }
        /// <summary>
        /// Zone 5, parameter number 6; same steps as zone 1.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_5
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_5; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_5(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_5 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_5");
                }
            }
        }
        /// <summary>
        /// Zone 6, parameter number 7, the last numeric slot before the text fields in the payload.
        /// </summary>
        public byte TIMP017CT_Beamforming_MicBF_BF_ZONE_6
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_6; }
            set
            {
                //Apply range and step size limits as required
                byte storedValue = value;
                if (storedValue > 2)
                    storedValue = 2;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_6(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_6 = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_ZONE_6");
                }
            }
        }
        /// <summary>
        /// String setters neither clamp nor truncate. A null or over-long value fails validation
        /// and is dropped silently: the previous text stays and no event is raised. For example,
        /// assigning a 201-character string leaves the old mute-on text in place.
        /// </summary>
        public string TIMP017CT_Beamforming_MicBF_BF_MUTE_ON
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON; }
            set
            {
                string storedValue = value;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_ON(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_MUTE_ON");
                }
            }
        }
        /// <summary>
        /// Same reject-without-change rule and same 200-character limit as mute on; parameter 9.
        /// </summary>
        public string TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF; }
            set
            {
                string storedValue = value;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_OFF(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF");
                }
            }
        }
        /// <summary>
        /// Limited to 13 characters. An empty string is accepted and goes into the payload as 13
        /// NUL characters.
        /// </summary>
        public string TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER; }
            set
            {
                string storedValue = value;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_SER_NUMBER(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER");
                }
            }
        }
        /// <summary>
        /// Same 13-character rule as the serial number; this is the last field in the command
        /// payload.
        /// </summary>
        public string TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER
        {
            get { return _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER; }
            set
            {
                string storedValue = value;

                if (IsValidTIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER = storedValue;
                    OnPropertyChanged("TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER");
                }
            }
        }

        public uint ID
        {
            get { return _TIMP017CT_Beamforming_MicBF.ID; }
            set
            {
                //Apply range and step size limits as required
                uint storedValue = value;
                // IDs above 4294967040 are clamped down to it, so uint.MaxValue (4294967295) is
                // stored as 4294967040; every smaller value passes unchanged.
                if (storedValue > 4294967040)
                    storedValue = 4294967040;
                if (storedValue < 0)
                    storedValue = 0;

                if (IsValidID(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.ID = storedValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Uses the same silent-reject rule as the other strings, with a 255-character limit.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP017CT_Beamforming_MicBF.RmrLabel; }
            set
            {
                string storedValue = value;

                if (IsValidRmrLabel(storedValue))
                {
                    _TIMP017CT_Beamforming_MicBF.RmrLabel = storedValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        //Parameter number and type definitions
        static public uint TIMP017CT_Beamforming_MicBF_BF_BF_MODE_ParameterNumber
        {
            // Parameter numbers 1 to 11 mirror the literal numbers written in GetEPAConfigString
            // and matched in GetEPAMacroString. Those methods do not read these properties, so any
            // renumbering must be made in both places.
            get { return 1; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize
        {
            // Each numeric field takes a 3-character slot. GetEPAPayloadLength sums these widths,
            // and both payload methods pass them to C1Packet as the slot size.
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_BF_MODE_PropertyID
        {
            get { return 3197; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_1_ParameterNumber
        {
            get { return 2; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_1_PropertyID
        {
            get { return 3198; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_2_ParameterNumber
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_2_PropertyID
        {
            get { return 3199; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_3_ParameterNumber
        {
            get { return 4; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_3_PropertyID
        {
            get { return 3200; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_4_ParameterNumber
        {
            get { return 5; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_4_PropertyID
        {
            get { return 3201; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_5_ParameterNumber
        {
            get { return 6; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_5_PropertyID
        {
            get { return 3202; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_6_ParameterNumber
        {
            get { return 7; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize
        {
            get { return 3; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_ZONE_6_PropertyID
        {
            get { return 3203; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_ParameterNumber
        {
            get { return 8; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize
        {
            // The mute fields have the widest slots, 200 characters each; the same figure caps
            // their setters.
            get { return 200; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_PropertyID
        {
            get { return 3204; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber
        {
            get { return 9; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize
        {
            get { return 200; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_PropertyID
        {
            get { return 3205; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_ParameterNumber
        {
            get { return 10; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize
        {
            // 13-character slot, padded with NUL on write and stripped of NUL on read.
            get { return 13; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_PropertyID
        {
            get { return 3206; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_ParameterNumber
        {
            get { return 11; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize
        {
            get { return 13; }
        }

        static public uint TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_PropertyID
        {
            get { return 3207; }
        }

        static public uint ID_ParameterNumber 
        {
            // ID has no parameter number and a width of 0, so it adds nothing to the payload
            // length.
            get { return 0; }
        }

        static public uint ID_MaxParameterSize 
        {
            get { return 0; }
        }

        static public uint ID_PropertyID 
        {
            get { return (uint)0x1369; }
        }

        static public uint RmrLabel_ParameterNumber 
        { 
            get { return 0; } 
        }

        static public uint RmrLabel_MaxParameterSize 
        { 
            get { return 0; } 
        }

        static public uint RmrLabel_PropertyID 
        { 
            get { return (uint)0x00010002; } 
        }

        //Reset all properties to their default values
        public virtual void SetDefaultValues()
        {
            // Defaults go through the setters, so they are clamped and validated like any other
            // assignment and raise PropertyChanged when a handler is attached.
            TIMP017CT_Beamforming_MicBF_BF_BF_MODE = 2;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_1 = 1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_2 = 1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_3 = 1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_4 = 1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_5 = 1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_6 = 1;
            // An empty string has length 0, which is within every text limit, so these assignments
            // always take effect.
            TIMP017CT_Beamforming_MicBF_BF_MUTE_ON = "";
            TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF = "";
            TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER = "";
            TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER = "";

            // 0 is within the ID range and is stored as given.
            ID = 0;
            RmrLabel = "";
        }

        //Assignment from another CTIMP017CT_Beamforming_MicBF object (i.e. a copy constructor - used by the mainClass .Add method)
        public void SetValues(CTIMP017CT_Beamforming_MicBF timp017ct_beamforming_micbf)
        {
            // Copies through the setters in declaration order, raising one PropertyChanged per
            // accepted field. The source's values came through the same validators, so each one is
            // accepted here.
            TIMP017CT_Beamforming_MicBF_BF_BF_MODE = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_BF_MODE;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_1 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_1;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_2 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_2;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_3 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_3;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_4 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_4;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_5 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_5;
            TIMP017CT_Beamforming_MicBF_BF_ZONE_6 = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_ZONE_6;
            TIMP017CT_Beamforming_MicBF_BF_MUTE_ON = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON;
            TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF;
            TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER;
            TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER = timp017ct_beamforming_micbf.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER;

            // ID and label are copied too, so the copy compares equal to its source under Equals.
            ID = timp017ct_beamforming_micbf.ID;
            RmrLabel = timp017ct_beamforming_micbf.RmrLabel;
        }

        /// <summary>
        /// Compares every stored field, including ID and label. String fields use ==, which
        /// compares text content. Anything that is not this type, null included, gives false.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (other is CTIMP017CT_Beamforming_MicBF)
            {
                CTIMP017CT_Beamforming_MicBF otherMicBF =
                    (CTIMP017CT_Beamforming_MicBF)other;
                {
                    return
                    (
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_BF_MODE == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_BF_MODE &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_1 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_1 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_2 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_2 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_3 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_3 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_4 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_4 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_5 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_5 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_6 == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_6 &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER &&
                        _TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER == otherMicBF._TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER &&

                        _TIMP017CT_Beamforming_MicBF.ID == otherMicBF._TIMP017CT_Beamforming_MicBF.ID &&
                        _TIMP017CT_Beamforming_MicBF.RmrLabel == otherMicBF._TIMP017CT_Beamforming_MicBF.RmrLabel
                    );
                }
            }
            else
                return (false);
        }

        public override int GetHashCode()
        {
            // Hashes on ID alone. Instances that are equal under Equals share an ID and so share a
            // hash; instances that differ only in other fields may collide, which hashing allows.
            return (ID.GetHashCode());
        }

        /// <summary>
        /// Checks the raw stored values against the same validators the setters use, stopping at
        /// the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
                IsValidTIMP017CT_Beamforming_MicBF_BF_BF_MODE(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_BF_MODE) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_1(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_1) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_2(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_2) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_3(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_3) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_4(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_4) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_5(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_5) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_6(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_ZONE_6) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_ON(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_ON) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_OFF(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_SER_NUMBER(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER) &&
                IsValidTIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER(_TIMP017CT_Beamforming_MicBF.TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER) &&

                IsValidID(_TIMP017CT_Beamforming_MicBF.ID) &&
                IsValidRmrLabel(_TIMP017CT_Beamforming_MicBF.RmrLabel)
            );
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is sub-block 7 and the ID, each followed by a comma; with ID 5 it is
            // "7,5,".
            string configBeginning = string.Format("{0},{1},", (ushort)7, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per parameter to the caller's string without clearing
        /// it first. Each line is the prefix, sub-block 7, the parameter number and the value. With
        /// prefix "7,5," and mode 2, the first line is "7,5,7,1,2". Lines are written for
        /// parameters 1 to 9 only; the serial and PCB numbers get none.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            string s = string.Empty;
            // Parameter numbers here are literals, kept in step with the static ParameterNumber
            // properties by hand.
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 1, TIMP017CT_Beamforming_MicBF_BF_BF_MODE);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 2, TIMP017CT_Beamforming_MicBF_BF_ZONE_1);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 3, TIMP017CT_Beamforming_MicBF_BF_ZONE_2);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 4, TIMP017CT_Beamforming_MicBF_BF_ZONE_3);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 5, TIMP017CT_Beamforming_MicBF_BF_ZONE_4);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 6, TIMP017CT_Beamforming_MicBF_BF_ZONE_5);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 7, TIMP017CT_Beamforming_MicBF_BF_ZONE_6);
            configString += s;
            // Mute texts are inserted as they are; an empty one ends the line right after a comma,
            // as in "7,5,7,8,".
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 8, TIMP017CT_Beamforming_MicBF_BF_MUTE_ON);
            configString += s;
            s = string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, 9, TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF);
            configString += s;
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites the caller's string instead of appending,
            // and has no trailing comma: ID 5 gives "7,5".
            configString = string.Format("{0},{1}", (ushort)7, ID);
        }

        /// <summary>
        /// Looks up one value by sub-block and parameter number and writes it as prefix, comma,
        /// value; the numbers themselves are not part of the result. For prefix "P", sub-block 7
        /// and parameter 2 with zone 1 at 1, macrostring becomes "P,1".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any sub-block other than 7, or a parameter outside 1 to 9, returns
            // an empty string.
            macrostring = string.Empty;

            string s = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {
                case 7:
                    switch (parameterNumber)
                    {
                        case 1:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_BF_MODE);
                            break;
                        case 2:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_1);
                            break;
                        case 3:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_2);
                            break;
                        case 4:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_3);
                            break;
                        case 5:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_4);
                            break;
                        case 6:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_5);
                            break;
                        case 7:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_ZONE_6);
                            break;
                        case 8:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_MUTE_ON);
                            break;
                        case 9:
                            macrostring = string.Format("{0},{1}", prefix, TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF);
                            break;
                        // Parameters 10 and 11 leave macrostring empty, as does any unknown
                        // number.
                        case 10:
                            break;
                        case 11:
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths rather than measuring current values. The 7 numeric slots of 3
            // give 21, and the texts add 200 + 200 + 13 + 13 and ID adds 0, for 447; the result is
            // the decimal text "447".
            uint calculatedPayloadLength = TIMP017CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize +
                                       TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize +
                                       ID_MaxParameterSize;
            payloadLength = string.Format("{0}", calculatedPayloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to the caller's payload without clearing it. Each number goes to C1Packet
            // with its value, its slot width of 3 and the length of its decimal text; mode 2, for
            // example, passes 2, 3 and 1.
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_BF_MODE, TIMP017CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_BF_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_1, TIMP017CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_1.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_2, TIMP017CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_2.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_3, TIMP017CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_3.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_4, TIMP017CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_4.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_5, TIMP017CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_5.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_MicBF_BF_ZONE_6, TIMP017CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize, TIMP017CT_Beamforming_MicBF_BF_ZONE_6.ToString().Length);
            // Text fields are padded with NUL to their widths after the six zones, in the order mute on,
            // mute off, serial number, PCB number. This matches the order of the slices read back
            // in SetEPACommandPayload.
            payload += TIMP017CT_Beamforming_MicBF_BF_MUTE_ON.PadRight((int)TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
            // PadRight only lengthens, but the setters keep each text within its width, so every
            // text slot comes out exactly 200, 200, 13 and 13 characters, 426 in total.
            payload += TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF.PadRight((int)TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
            payload += TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER.PadRight((int)TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
            payload += TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads fields back in the order GetEPACommandPayload writes them. payloadIndex is the
            // shared cursor: C1Packet advances it for the numbers and this code advances it for
            // the texts, so a change to either order must be made in both methods.
            int payloadIndex = 0;

            // Each number passes through Convert.ToByte, which throws if the value does not fit in
            // a byte, and then through the setter, which clamps. For example, a mode of 0 is
            // stored as 2 and a zone of 7 as 2.
            TIMP017CT_Beamforming_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_BF_MODE_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_1_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_2_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_3_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_4_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_5_MaxParameterSize));
            TIMP017CT_Beamforming_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017CT_Beamforming_MicBF_BF_ZONE_6_MaxParameterSize));
            // Each text slot is cut at its fixed width and stripped of NUL at both ends. Substring
            // throws ArgumentOutOfRangeException when fewer characters remain than the width;
            // fields assigned earlier in this method keep their new values in that case.
            TIMP017CT_Beamforming_MicBF_BF_MUTE_ON = payload.Substring(payloadIndex, (int)TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0'); payloadIndex += (int)TIMP017CT_Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
            TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF = payload.Substring(payloadIndex, (int)TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0'); payloadIndex += (int)TIMP017CT_Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
            TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER = payload.Substring(payloadIndex, (int)TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0'); payloadIndex += (int)TIMP017CT_Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
            TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER = payload.Substring(payloadIndex, (int)TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0'); payloadIndex += (int)TIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
        }

        /// <summary>
        /// Accepts only 2 and 3. The mode setter uses the result to decide whether to store, and
        /// IsValid runs it on the stored mode.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_BF_MODE(byte timp017ct_beamforming_micbf_bf_bf_mode)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_bf_mode < 2) || (timp017ct_beamforming_micbf_bf_bf_mode > 3))
                result = false;
            // Check for resolution to large
            else if (((timp017ct_beamforming_micbf_bf_bf_mode - 2) % 1) != 0 && (timp017ct_beamforming_micbf_bf_bf_mode != 3))
                result = false;
            return result;
        }

        /// <summary>
        /// Accepts 0, 1 and 2. The same test is repeated in each of the six zone validators, so a
        /// range change must be made in all six validators and all six setter clamps.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_1(byte timp017ct_beamforming_micbf_bf_zone_1)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_1 < 0) || (timp017ct_beamforming_micbf_bf_zone_1 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_1 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_1 != 2))
                result = false;
            return result;
        }

        /// <summary>
        /// Same 0-to-2 test as zone 1, for zone 2.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_2(byte timp017ct_beamforming_micbf_bf_zone_2)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_2 < 0) || (timp017ct_beamforming_micbf_bf_zone_2 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_2 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_2 != 2))
                result = false;
            return result;
        }

        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_3(byte timp017ct_beamforming_micbf_bf_zone_3)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_3 < 0) || (timp017ct_beamforming_micbf_bf_zone_3 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_3 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_3 != 2))
                result = false;
            return result;
        }

        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_4(byte timp017ct_beamforming_micbf_bf_zone_4)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_4 < 0) || (timp017ct_beamforming_micbf_bf_zone_4 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_4 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_4 != 2))
                result = false;
            return result;
        }

        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_5(byte timp017ct_beamforming_micbf_bf_zone_5)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_5 < 0) || (timp017ct_beamforming_micbf_bf_zone_5 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_5 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_5 != 2))
                result = false;
            return result;
        }

        /// <summary>
        /// Same 0-to-2 test as zone 1, for zone 6.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_ZONE_6(byte timp017ct_beamforming_micbf_bf_zone_6)
        {
            bool result = true;
            //Check for value out of range
            if ((timp017ct_beamforming_micbf_bf_zone_6 < 0) || (timp017ct_beamforming_micbf_bf_zone_6 > 2))
                result = false;
            // Check for resolution to large
            else if ((timp017ct_beamforming_micbf_bf_zone_6 % 1) != 0 && (timp017ct_beamforming_micbf_bf_zone_6 != 2))
                result = false;
            return result;
        }

        /// <summary>
        /// Null fails, and any length from 0 to 200 passes. This is the only guard on mute text,
        /// since the setter neither trims nor truncates.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_ON(string timp017ct_beamforming_micbf_bf_mute_on)
        {
            bool result = true;
            //Check for value out of range
            if (timp017ct_beamforming_micbf_bf_mute_on == null || timp017ct_beamforming_micbf_bf_mute_on.Length < 0 || timp017ct_beamforming_micbf_bf_mute_on.Length > 200)
                result = false;

            return result;
        }

        /// <summary>
        /// Same null and 200-character rule as mute on.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_MUTE_OFF(string timp017ct_beamforming_micbf_bf_mute_off)
        {
            bool result = true;
            //Check for value out of range
            if (timp017ct_beamforming_micbf_bf_mute_off == null || timp017ct_beamforming_micbf_bf_mute_off.Length < 0 || timp017ct_beamforming_micbf_bf_mute_off.Length > 200)
                result = false;

            return result;
        }

        /// <summary>
        /// Serial numbers pass with 0 to 13 characters; 14 or more characters, or null, are
        /// refused.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_SER_NUMBER(string timp017ct_beamforming_micbf_bf_ser_number)
        {
            bool result = true;
            //Check for value out of range
            if (timp017ct_beamforming_micbf_bf_ser_number == null || timp017ct_beamforming_micbf_bf_ser_number.Length < 0 || timp017ct_beamforming_micbf_bf_ser_number.Length > 13)
                result = false;

            return result;
        }

        /// <summary>
        /// Same null and 13-character rule as the serial number.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_MicBF_BF_PCB_NUMBER(string timp017ct_beamforming_micbf_bf_pcb_number)
        {
            bool result = true;
            //Check for value out of range
            if (timp017ct_beamforming_micbf_bf_pcb_number == null || timp017ct_beamforming_micbf_bf_pcb_number.Length < 0 || timp017ct_beamforming_micbf_bf_pcb_number.Length > 13)
                result = false;

            return result;
        }

        /// <summary>
        /// Accepts any ID up to 4294967040 and refuses anything above; the ID setter clamps first,
        /// so values it hands over stay in range.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            //Check for value out of range
            if ((id < 0) || (id > 4294967040))
                result = false;
            // Check for resolution to large
            else if ((id % 1) != 0 && (id != 4294967040))
                result = false;
            return result;
        }

        /// <summary>
        /// The label allows up to 255 characters; null is refused.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            //Check for value out of range
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                result = false;

            return (result);
        }

        //PropertyChanged notification
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is subscribed and _SendNotification is set.
        /// Handlers run synchronously on the caller's thread before the setter returns.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
