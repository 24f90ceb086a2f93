/*
 * Holds one block of gating settings as bounded numeric and string properties, and converts them
 * to and from several comma-separated text forms. Every write goes through a property setter,
 * including defaults, copies and parsed payloads. The setter first clamps a number into its range,
 * then runs the matching IsValid check, and only a value that passes is stored in the one private
 * struct and announced through PropertyChanged. The static ParameterNumber and MaxParameterSize
 * members tie each property to its slot number in the config and macro strings and to its field
 * width in the command payload. GetEPACommandPayload and SetEPACommandPayload write and read the
 * same eleven numeric fields in the same order; the status text is appended after them on the
 * write side only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.XPath;

namespace EvveTor
{
    /// <summary>
    /// Raises PropertyChanged only when a setter actually stores a value, so listeners never hear
    /// about writes that validation turned away.
    /// </summary>
    public class CHUD001Beamforming_MicGATING : INotifyPropertyChanged
    {
        #region Generated Code - Do Not Directly Modify This Section

        /// <summary>
        /// Keeps every stored value in one sequential, byte-packed struct held by value in
        /// _HUD001Beamforming_MicGATING. Setters assign straight into that field's members, and
        /// Equals compares these members directly rather than going through the properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SHUD001Beamforming_MicGATING
        {
           public byte HUD001Beamforming_MicGATING_GATING_GROUP; 
           public byte HUD001Beamforming_MicGATING_GATING_NONE; 
           public byte HUD001Beamforming_MicGATING_GATING_MODE; 
           public byte HUD001Beamforming_MicGATING_GATING_CHAIRMAN; 
           public byte HUD001Beamforming_MicGATING_GATING_PA_ADAPT; 
           public byte HUD001Beamforming_MicGATING_GATING_ADAPT_AMB; 
           /// <summary>
           /// These four values are decimals, so the validators' multiply-by-1000 arithmetic works
           /// on exact base-ten values with no binary rounding before the step checks.
           /// </summary>
           public decimal HUD001Beamforming_MicGATING_GATING_AMB_LEVEL; 
           public decimal HUD001Beamforming_MicGATING_GATING_OFF_ATTEN; 
           public decimal HUD001Beamforming_MicGATING_GATING_GATE_RATIO; 
           public decimal HUD001Beamforming_MicGATING_GATING_HOLD_TIME; 
           public byte HUD001Beamforming_MicGATING_GATING_DECAY_RATE; 
           /// <summary>
           /// In a freshly created struct this string and RmrLabel are null; the constructor
           /// replaces both with empty strings before any defaults are applied.
           /// </summary>
           public string HUD001Beamforming_MicGATING_GATING_STATUS; 
           /// <summary>
           /// ID has no numbered parameter slot. It appears only as the prefix of config strings,
           /// in the group string, in Equals and in GetHashCode.
           /// </summary>
           public uint ID; 
           public string RmrLabel; 
        }

        /// <summary>
        /// Single backing store for every property. Because it is a struct field, assignments such
        /// as _HUD001Beamforming_MicGATING.ID = x change this instance's copy in place.
        /// </summary>
        SHUD001Beamforming_MicGATING _HUD001Beamforming_MicGATING;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// OnPropertyChanged raises the event only while this is true; it starts true.
        /// </summary>
        bool _SendNotification = true;

        /// <summary>
        /// Builds an instance whose properties hold the defaults from SetDefaultValues.
        /// </summary>
        public CHUD001Beamforming_MicGATING()
        {
            // Gives both string members a non-null starting value, so the getters return empty
            // rather than null even if a later string write is rejected.
            _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS = string.Empty;
            _HUD001Beamforming_MicGATING.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body has run. Any subscriber cannot yet exist, so the
            // setters it calls raise no events.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: runs the default constructor first, then overwrites every property
        /// from the source through the normal setters.
        /// </summary>
        public CHUD001Beamforming_MicGATING(CHUD001Beamforming_MicGATING hud001beamforming_micgating) : this()
        {
            // A null source makes SetValues read a property of null and throw
            // NullReferenceException.
            SetValues(hud001beamforming_micgating);
        }

        ~CHUD001Beamforming_MicGATING()
        {
        }

        /// <summary>
        /// Responsible for notifying other objects when a property value
        /// has been modified.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Implementation for the OnPropertyChanged method to notify other objects
        /// when a property value has been changed.
        /// </summary>
        /// <parameters>
        /// name - Name of the property whose value has been modified.
        /// </parameters>
        protected virtual void OnPropertyChanged(string name)
        {
            // Both conditions must hold: a listener must be attached and notifications must be
            // switched on; otherwise the change is stored silently.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Group number, kept within 0 to 8.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_GROUP
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GROUP;
            }
            set
            {
                byte storedValue = value;
                // Values above 8 are pulled down to 8 before validation. Writing 12 therefore
                // stores 8 and raises the event, instead of being rejected.
                if (storedValue > 8) {storedValue = (byte) 8;}
                if (storedValue < 0) {storedValue = (byte) 0;}

                // If the check fails, the old value stays and no event is raised. After the clamp
                // above every byte from 0 to 8 passes, so in practice each write lands.
                if (IsValidHUD001Beamforming_MicGATING_GATING_GROUP(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GROUP = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_GROUP");
                }
            }
        }
        /// <summary>
        /// Setting kept within 0 to 2; a write of 5 is clamped to 2 and stored.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_NONE
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_NONE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 2) {storedValue = (byte) 2;}
                if (storedValue < 0) {storedValue = (byte) 0;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_NONE(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_NONE = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_NONE");
                }
            }
        }
        /// <summary>
        /// Mode value kept within 1 to 3.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_MODE
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_MODE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 3) {storedValue = (byte) 3;}
                // The lower clamp matters here because the range starts at 1. Writing 0 stores 1,
                // and writing 9 stores 3.
                if (storedValue < 1) {storedValue = (byte) 1;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_MODE(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_MODE = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_MODE");
                }
            }
        }
        /// <summary>
        /// Setting kept within 0 to 2; larger writes are clamped to 2.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_CHAIRMAN;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 2) {storedValue = (byte) 2;}
                if (storedValue < 0) {storedValue = (byte) 0;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_CHAIRMAN(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_CHAIRMAN = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_CHAIRMAN");
                }
            }
        }
        /// <summary>
        /// Setting kept within 0 to 2; larger writes are clamped to 2.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_PA_ADAPT;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 2) {storedValue = (byte) 2;}
                if (storedValue < 0) {storedValue = (byte) 0;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_PA_ADAPT(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_PA_ADAPT = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_PA_ADAPT");
                }
            }
        }
        /// <summary>
        /// Setting kept within 0 to 2; larger writes are clamped to 2.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 2) {storedValue = (byte) 2;}
                if (storedValue < 0) {storedValue = (byte) 0;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_ADAPT_AMB(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_ADAPT_AMB");
                }
            }
        }
        /// <summary>
        /// Level kept between -80 and 0, with a step of 0.5 enforced by its validator.
        /// </summary>
        public decimal HUD001Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL;
            }
            set
            {
                decimal storedValue = value;
                // Clamping comes first: 5 becomes 0 and -90 becomes -80, and both then pass
                // validation.
                if (storedValue > (decimal)0.000) {storedValue = (decimal)0.000;}
                if (storedValue < (decimal)-80.000) {storedValue = (decimal)-80.000;}

                // In-range values off the 0.5 grid are rejected rather than rounded. For -40.3 the
                // validator sees -40300 % 500 = -300, so the write is dropped, the old value stays
                // and no event is raised.
                if (IsValidHUD001Beamforming_MicGATING_GATING_AMB_LEVEL(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_AMB_LEVEL");
                }
            }
        }
        /// <summary>
        /// Attenuation kept between 0 and 60 in steps of 0.5.
        /// </summary>
        public decimal HUD001Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN;
            }
            set
            {
                decimal storedValue = value;
                // Out-of-range writes are clamped, so 75 stores 60 and -3 stores 0.
                if (storedValue > (decimal)60.000) {storedValue = (decimal)60.000;}
                if (storedValue < (decimal)0.000) {storedValue = (decimal)0.000;}

                // Writing 12.3 gives 12300 % 500 = 300, so it is refused and the previous value
                // remains. Writing 12.5 gives 12500 % 500 = 0, so it is stored.
                if (IsValidHUD001Beamforming_MicGATING_GATING_OFF_ATTEN(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_OFF_ATTEN");
                }
            }
        }
        /// <summary>
        /// Ratio kept between 0 and 50 in steps of 0.5.
        /// </summary>
        public decimal HUD001Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GATE_RATIO;
            }
            set
            {
                decimal storedValue = value;
                // Writes above 50 become 50 and negative writes become 0 before validation.
                if (storedValue > (decimal)50.000) {storedValue = (decimal)50.000;}
                if (storedValue < (decimal)0.000) {storedValue = (decimal)0.000;}

                // Off-grid values such as 15.2 (15200 % 500 = 200) are refused; 15.5 is accepted.
                if (IsValidHUD001Beamforming_MicGATING_GATING_GATE_RATIO(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GATE_RATIO = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_GATE_RATIO");
                }
            }
        }
        /// <summary>
        /// Time kept between 0.1 and 8 in steps of 0.1.
        /// </summary>
        public decimal HUD001Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_HOLD_TIME;
            }
            set
            {
                decimal storedValue = value;
                if (storedValue > (decimal)8.000) {storedValue = (decimal)8.000;}
                // The lower clamp is 0.1, not zero, so writing 0 or 0.05 stores 0.1.
                if (storedValue < (decimal)0.100) {storedValue = (decimal)0.100;}

                // The step here is 100 thousandths. Writing 0.35 gives 350 % 100 = 50 and is
                // refused, while 0.4 gives 400 and is stored.
                if (IsValidHUD001Beamforming_MicGATING_GATING_HOLD_TIME(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_HOLD_TIME = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_HOLD_TIME");
                }
            }
        }
        /// <summary>
        /// Rate kept within 1 to 3; writing 0 stores 1 and writing 7 stores 3.
        /// </summary>
        public byte HUD001Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_DECAY_RATE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 3) {storedValue = (byte) 3;}
                if (storedValue < 1) {storedValue = (byte) 1;}

                if (IsValidHUD001Beamforming_MicGATING_GATING_DECAY_RATE(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_DECAY_RATE = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_DECAY_RATE");
                }
            }
        }
        /// <summary>
        /// Status text; it has no clamp step, only validation.
        /// </summary>
        public string HUD001Beamforming_MicGATING_GATING_STATUS
        {
            get
            {
                return _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS;
            }
            set
            {
                string storedValue = value;

                // IsValidHUD001Beamforming_MicGATING_GATING_STATUS accepts only a string of length
                // 0. A null or non-empty write leaves the stored text unchanged and raises no
                // event.
                if (IsValidHUD001Beamforming_MicGATING_GATING_STATUS(storedValue))
                {
                    _HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS = storedValue;
                    OnPropertyChanged("HUD001Beamforming_MicGATING_GATING_STATUS");
                }
            }
        }
        /// <summary>
        /// Identifier written into the config prefix and group string and compared by Equals and
        /// GetHashCode.
        /// </summary>
        public uint ID
        {
            get
            {
                return _HUD001Beamforming_MicGATING.ID;
            }
            set
            {
                uint storedValue = value;
                // Writes above 4294967040 are clamped to it, so uint.MaxValue (4294967295) stores
                // 4294967040.
                if (storedValue > 4294967040) {storedValue = (uint) 4294967040;}
                if (storedValue < 0) {storedValue = (uint) 0;}

                if (IsValidID(storedValue))
                {
                    _HUD001Beamforming_MicGATING.ID = storedValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Label text, limited to 255 characters by its validator.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _HUD001Beamforming_MicGATING.RmrLabel;
            }
            set
            {
                string storedValue = value;

                // A null label or one of 256 or more characters is refused, and the previous label
                // stays.
                if (IsValidRmrLabel(storedValue))
                {
                    _HUD001Beamforming_MicGATING.RmrLabel = storedValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /// <summary>
        /// Each ParameterNumber equals the parameter number that GetEPAConfigString and
        /// GetEPAMacroString use for the same property, 1 through 12 in declaration order.
        /// </summary>
        public static uint HUD001Beamforming_MicGATING_GATING_GROUP_ParameterNumber { get { return 1U; } }
        
        /// <summary>
        /// Each MaxParameterSize is the field width handed to C1Packet for this property, both when
        /// writing and when reading the command payload, and is summed by GetEPAPayloadLength.
        /// </summary>
        public static uint HUD001Beamforming_MicGATING_GATING_GROUP_MaxParameterSize { get { return 2U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_GROUP_PropertyID { get { return 1641U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_NONE_ParameterNumber { get { return 2U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_NONE_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_NONE_PropertyID { get { return 1642U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_MODE_ParameterNumber { get { return 3U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_MODE_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_MODE_PropertyID { get { return 1643U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_CHAIRMAN_ParameterNumber { get { return 4U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_CHAIRMAN_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_CHAIRMAN_PropertyID { get { return 1644U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_PA_ADAPT_ParameterNumber { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_PA_ADAPT_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_PA_ADAPT_PropertyID { get { return 1645U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_ParameterNumber { get { return 6U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_PropertyID { get { return 1646U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_ParameterNumber { get { return 7U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_MaxParameterSize { get { return 7U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_PropertyID { get { return 1647U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_ParameterNumber { get { return 8U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_MaxParameterSize { get { return 7U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_PropertyID { get { return 1648U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_GATE_RATIO_ParameterNumber { get { return 9U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_GATE_RATIO_MaxParameterSize { get { return 7U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_GATE_RATIO_PropertyID { get { return 1649U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_HOLD_TIME_ParameterNumber { get { return 10U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_HOLD_TIME_MaxParameterSize { get { return 7U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_HOLD_TIME_PropertyID { get { return 1650U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_DECAY_RATE_ParameterNumber { get { return 11U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_DECAY_RATE_MaxParameterSize { get { return 5U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_DECAY_RATE_PropertyID { get { return 1651U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_STATUS_ParameterNumber { get { return 12U; } }
        
        /// <summary>
        /// A size of 0 adds nothing to the payload length; the status text is appended to the
        /// payload as-is, after all fixed-width numeric fields.
        /// </summary>
        public static uint HUD001Beamforming_MicGATING_GATING_STATUS_MaxParameterSize { get { return 0U; } }
        
        public static uint HUD001Beamforming_MicGATING_GATING_STATUS_PropertyID { get { return 1652U; } }
        
        /// <summary>
        /// ID and RmrLabel have parameter number 0, matching the fact that neither gets its own
        /// line in the config strings.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0U; } }
        
        /// <summary>
        /// ID contributes 0 to the payload length sum and is not written to or read from the
        /// command payload.
        /// </summary>
        public static uint ID_MaxParameterSize { get { return 0U; } }
        
        public static uint ID_PropertyID { get { return 4969U; } }
        
        public static uint RmrLabel_ParameterNumber { get { return 0U; } }
        
        public static uint RmrLabel_MaxParameterSize { get { return 0U; } }
        
        public static uint RmrLabel_PropertyID { get { return 65538U; } }
        

        /// <summary>
        /// Sets the properties to the default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Defaults go through the public setters, so each one is clamped, validated and
            // announced to any current listener, just like an ordinary write.
            HUD001Beamforming_MicGATING_GATING_GROUP = (byte)0;
            HUD001Beamforming_MicGATING_GATING_NONE = (byte)1;
            HUD001Beamforming_MicGATING_GATING_MODE = (byte)1;
            HUD001Beamforming_MicGATING_GATING_CHAIRMAN = (byte)0;
            HUD001Beamforming_MicGATING_GATING_PA_ADAPT = (byte)0;
            HUD001Beamforming_MicGATING_GATING_ADAPT_AMB = (byte)1;
            // All decimal defaults sit on their grids: -40 gives -40000, 12 gives 12000 and 15
            // gives 15000, each a multiple of 500.
            HUD001Beamforming_MicGATING_GATING_AMB_LEVEL = (decimal)-40.000;
            HUD001Beamforming_MicGATING_GATING_OFF_ATTEN = (decimal)12.000;
            HUD001Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)15.000;
            // 0.3 becomes 300 thousandths, a multiple of 100 inside 100..8000, so the hold-time
            // validator accepts it.
            HUD001Beamforming_MicGATING_GATING_HOLD_TIME = (decimal)0.300;
            HUD001Beamforming_MicGATING_GATING_DECAY_RATE = (byte)2;
            // The empty string is the one status value the validator accepts.
            HUD001Beamforming_MicGATING_GATING_STATUS = "";
            // ID 0 and an empty label are both within their validators' ranges.
            ID = (uint)0;
            RmrLabel = "";
        }

        /// <summary>
        /// Sets the values of this CHUD001Beamforming_MicGATING instance to those of the given CHUD001Beamforming_MicGATING.
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating - (CHUD001Beamforming_MicGATING) the object to get the values from.
        /// </parameters>
        public void SetValues(CHUD001Beamforming_MicGATING hud001beamforming_micgating)
        {
            // Copying goes through the setters rather than the struct, so every value is
            // re-clamped and re-validated. Each property that is stored raises its own
            // PropertyChanged, one event per property in this order.
            HUD001Beamforming_MicGATING_GATING_GROUP = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_GROUP;
            HUD001Beamforming_MicGATING_GATING_NONE = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_NONE;
            HUD001Beamforming_MicGATING_GATING_MODE = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_MODE;
            HUD001Beamforming_MicGATING_GATING_CHAIRMAN = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_CHAIRMAN;
            HUD001Beamforming_MicGATING_GATING_PA_ADAPT = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_PA_ADAPT;
            HUD001Beamforming_MicGATING_GATING_ADAPT_AMB = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB;
            HUD001Beamforming_MicGATING_GATING_AMB_LEVEL = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL;
            HUD001Beamforming_MicGATING_GATING_OFF_ATTEN = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN;
            HUD001Beamforming_MicGATING_GATING_GATE_RATIO = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_GATE_RATIO;
            HUD001Beamforming_MicGATING_GATING_HOLD_TIME = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_HOLD_TIME;
            HUD001Beamforming_MicGATING_GATING_DECAY_RATE = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_DECAY_RATE;
            // If the source holds status text that this instance's validator refuses, the status
            // here keeps its current value rather than matching the source.
            HUD001Beamforming_MicGATING_GATING_STATUS = hud001beamforming_micgating.HUD001Beamforming_MicGATING_GATING_STATUS;
            ID = hud001beamforming_micgating.ID;
            RmrLabel = hud001beamforming_micgating.RmrLabel;
        }

        /// <summary>
        /// Returns whether this instance has the same values as the given object.
        /// </summary>
        /// <parameters>
        /// other - Object to compare
        /// </parameters>
        public override bool Equals (System.Object other)
        {
            // Returns false for null or for any other type, since the is test fails first.
            // Otherwise it compares all fourteen stored members; the strings compare by content
            // through the string == operator.
            return other is CHUD001Beamforming_MicGATING && 
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GROUP == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GROUP &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_NONE == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_NONE &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_MODE == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_MODE &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_CHAIRMAN == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_CHAIRMAN &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_PA_ADAPT == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_PA_ADAPT &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GATE_RATIO == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GATE_RATIO &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_HOLD_TIME == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_HOLD_TIME &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_DECAY_RATE == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_DECAY_RATE &&
            this._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS &&
            this._HUD001Beamforming_MicGATING.ID == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.ID &&
            this._HUD001Beamforming_MicGATING.RmrLabel == ((CHUD001Beamforming_MicGATING)other)._HUD001Beamforming_MicGATING.RmrLabel;
        }
        /// <summary>
        /// Returns the hash code of the ID, which Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            // Objects equal under Equals always share an ID, so they always produce the same hash
            // code, which keeps hashed collections consistent.
            return ID.GetHashCode();
        }
        /// <summary>
        /// Returns whether all of the current property values are valid.
        /// </summary>
        public virtual bool IsValid()
        {
            // Re-runs every validator against the raw stored members and stops at the first
            // failure through &&. Only an instance whose every member passes returns true.
            return IsValidHUD001Beamforming_MicGATING_GATING_GROUP(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GROUP) && 
 IsValidHUD001Beamforming_MicGATING_GATING_NONE(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_NONE) && 
 IsValidHUD001Beamforming_MicGATING_GATING_MODE(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_MODE) && 
 IsValidHUD001Beamforming_MicGATING_GATING_CHAIRMAN(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_CHAIRMAN) && 
 IsValidHUD001Beamforming_MicGATING_GATING_PA_ADAPT(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_PA_ADAPT) && 
 IsValidHUD001Beamforming_MicGATING_GATING_ADAPT_AMB(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_ADAPT_AMB) && 
 IsValidHUD001Beamforming_MicGATING_GATING_AMB_LEVEL(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_AMB_LEVEL) && 
 IsValidHUD001Beamforming_MicGATING_GATING_OFF_ATTEN(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_OFF_ATTEN) && 
 IsValidHUD001Beamforming_MicGATING_GATING_GATE_RATIO(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_GATE_RATIO) && 
 IsValidHUD001Beamforming_MicGATING_GATING_HOLD_TIME(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_HOLD_TIME) && 
 IsValidHUD001Beamforming_MicGATING_GATING_DECAY_RATE(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_DECAY_RATE) && 
 IsValidHUD001Beamforming_MicGATING_GATING_STATUS(_HUD001Beamforming_MicGATING.HUD001Beamforming_MicGATING_GATING_STATUS) && 
 IsValidID(_HUD001Beamforming_MicGATING.ID) && 
 IsValidRmrLabel(_HUD001Beamforming_MicGATING.RmrLabel);
        }

        public virtual void GetEPAConfigString (ref string configString)
        {
            // Builds the prefix "14,<ID>," from the block number and the identifier; for ID 5 this
            // is "14,5,".
            string configBeginning = string.Format("{0},{1},", (ushort)14, ID);
            // Delegates to the overload, which appends one line per numbered parameter after this
            // prefix.
            GetEPAConfigString(configBeginning, ref configString);
        }
        

        /// <summary>
        /// Appends to configString rather than replacing it, so the caller can accumulate several
        /// blocks into one string. Each line is the prefix, block number 14, the parameter number
        /// and the value, ending with CRLF.
        /// </summary>
        public virtual void GetEPAConfigString (string configBeginning, ref string configString)
        {
            // With prefix "14,5," and a group of 0, this appends "14,5,14,1,0" followed by CRLF.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)1, HUD001Beamforming_MicGATING_GATING_GROUP);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)2, HUD001Beamforming_MicGATING_GATING_NONE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)3, HUD001Beamforming_MicGATING_GATING_MODE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)4, HUD001Beamforming_MicGATING_GATING_CHAIRMAN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)5, HUD001Beamforming_MicGATING_GATING_PA_ADAPT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)6, HUD001Beamforming_MicGATING_GATING_ADAPT_AMB);
            // Decimal values are formatted with the invariant culture, so the decimal separator is
            // always a period whatever the machine's locale, keeping the comma-separated fields
            // intact.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)7, HUD001Beamforming_MicGATING_GATING_AMB_LEVEL);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)8, HUD001Beamforming_MicGATING_GATING_OFF_ATTEN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)9, HUD001Beamforming_MicGATING_GATING_GATE_RATIO);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)10, HUD001Beamforming_MicGATING_GATING_HOLD_TIME);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)11, HUD001Beamforming_MicGATING_GATING_DECAY_RATE);
            // Status is written last and as plain text, with no culture or width handling.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)12, HUD001Beamforming_MicGATING_GATING_STATUS);
            
        }
        

        /// <summary>
        /// Replaces the whole string rather than appending. It holds the block number and ID with
        /// no trailing comma, e.g. "14,7" for ID 7.
        /// </summary>
        public virtual void GetEPAGroupConfigString (ref string configString)
        {
            configString = string.Format("{0},{1}",
                                         (ushort)14,
                                         ID);
        }
        
        /// <summary>
        /// Produces "prefix,value" for one parameter selected by block and parameter number.
        /// </summary>
        public virtual void GetEPAMacroString (string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
			// Starts empty so that any block other than 14, or any parameter number outside 1..12,
			// returns an empty string rather than a stale one.
			macrostring = string.Empty;
            switch (subBlockNumber)
            {
                case 14:
                    switch (parameterNumber)
                    {
                        case 1:
                            // For prefix "P" and a group of 3, parameter 1 yields "P,3".
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_GROUP);
                            break;
                        case 2:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_NONE);
                            break;
                        case 3:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_MODE);
                            break;
                        case 4:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_CHAIRMAN);
                            break;
                        case 5:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_PA_ADAPT);
                            break;
                        case 6:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_ADAPT_AMB);
                            break;
                        case 7:
                            // As in the config strings, decimal parameters 7 to 10 use the
                            // invariant culture so their separator is a period.
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_AMB_LEVEL);
                            break;
                        case 8:
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_OFF_ATTEN);
                            break;
                        case 9:
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_GATE_RATIO);
                            break;
                        case 10:
                            macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_HOLD_TIME);
                            break;
                        case 11:
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_DECAY_RATE);
                            break;
                        case 12:
                            // Parameter 12 emits the status text exactly as stored.
                            macrostring = string.Format("{0},{1}", prefix, HUD001Beamforming_MicGATING_GATING_STATUS);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Gets the payload length for serializing as a string.
        /// </summary>
        /// <parameters>
        /// payloadLength - receives the payload length string.
        /// </parameters>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths of every payload field: 2 + 5*5 for the bytes, 4*7 for the
            // decimals, 5 for the decay rate and 0 for status and ID, giving 60. RmrLabel is not
            // part of the sum.
            uint payload_length = 
                HUD001Beamforming_MicGATING_GATING_GROUP_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_NONE_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_MODE_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_CHAIRMAN_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_PA_ADAPT_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_GATE_RATIO_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_HOLD_TIME_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_DECAY_RATE_MaxParameterSize + 
                HUD001Beamforming_MicGATING_GATING_STATUS_MaxParameterSize + 
                ID_MaxParameterSize + 
                0;
            // The total is returned as plain decimal digits, so the result here is "60" unless a
            // width member changes.
            payloadLength = string.Format("{0}", payload_length);
        }
        /// <summary>
        /// Appends the serialized payload that represents the current property values of this eisc proxy for a command.
        /// </summary>
        /// <parameters>
        /// payload - string the serialized payload is appended to.
        /// </parameters>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Each numeric field is handed to C1Packet.ConvertNumberToString with its value as
            // decimal, its MaxParameterSize and the length of its own ToString text. The order of
            // these calls is the wire order that SetEPACommandPayload reads back.
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_GROUP, HUD001Beamforming_MicGATING_GATING_GROUP_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_GROUP.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_NONE, HUD001Beamforming_MicGATING_GATING_NONE_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_NONE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_MODE, HUD001Beamforming_MicGATING_GATING_MODE_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_CHAIRMAN, HUD001Beamforming_MicGATING_GATING_CHAIRMAN_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_CHAIRMAN.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_PA_ADAPT, HUD001Beamforming_MicGATING_GATING_PA_ADAPT_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_PA_ADAPT.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_ADAPT_AMB, HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_ADAPT_AMB.ToString().Length);
            // For decimals the third argument counts every character of the current-culture text,
            // so a negative level includes its minus sign and the decimal separator in that
            // length.
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_AMB_LEVEL, HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_AMB_LEVEL.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_OFF_ATTEN, HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_OFF_ATTEN.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_GATE_RATIO, HUD001Beamforming_MicGATING_GATING_GATE_RATIO_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_GATE_RATIO.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_HOLD_TIME, HUD001Beamforming_MicGATING_GATING_HOLD_TIME_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_HOLD_TIME.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)HUD001Beamforming_MicGATING_GATING_DECAY_RATE, HUD001Beamforming_MicGATING_GATING_DECAY_RATE_MaxParameterSize, HUD001Beamforming_MicGATING_GATING_DECAY_RATE.ToString().Length);
            // Status is appended without a width, so it must stay the final field; anything
            // written after it could not be located by a fixed-width reader.
            payload += HUD001Beamforming_MicGATING_GATING_STATUS;
        }
        /// <summary>
        /// Sets the property values of this eisc proxy to the cooresponding values within the deserialized payload of the command.
        /// </summary>
        /// <returns>
        /// void.
        /// </returns>
        public virtual void SetEPACommandPayload (string payload)
        {
            // One shared position, passed by reference to every C1Packet.ConvertStringToNumber
            // call. Reordering or removing any line below would misread every field after it.
            int index=0;
            // Convert.ToByte rounds a decimal to the nearest whole number and throws
            // OverflowException for results outside 0..255. Results inside that range still pass
            // through the setter's clamp and validation.
            HUD001Beamforming_MicGATING_GATING_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_GROUP_MaxParameterSize));
            HUD001Beamforming_MicGATING_GATING_NONE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_NONE_MaxParameterSize));
            HUD001Beamforming_MicGATING_GATING_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_MODE_MaxParameterSize));
            HUD001Beamforming_MicGATING_GATING_CHAIRMAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_CHAIRMAN_MaxParameterSize));
            HUD001Beamforming_MicGATING_GATING_PA_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_PA_ADAPT_MaxParameterSize));
            HUD001Beamforming_MicGATING_GATING_ADAPT_AMB = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_ADAPT_AMB_MaxParameterSize));
            // Decimal fields are assigned straight from the parser, so the setter's clamp and 0.5
            // step rule decide whether each value is stored.
            HUD001Beamforming_MicGATING_GATING_AMB_LEVEL = C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_AMB_LEVEL_MaxParameterSize);
            HUD001Beamforming_MicGATING_GATING_OFF_ATTEN = C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_OFF_ATTEN_MaxParameterSize);
            HUD001Beamforming_MicGATING_GATING_GATE_RATIO = C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_GATE_RATIO_MaxParameterSize);
            HUD001Beamforming_MicGATING_GATING_HOLD_TIME = C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_HOLD_TIME_MaxParameterSize);
            // Status, ID and RmrLabel are not read from the payload and keep whatever values they
            // already had.
            HUD001Beamforming_MicGATING_GATING_DECAY_RATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, HUD001Beamforming_MicGATING_GATING_DECAY_RATE_MaxParameterSize));
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_GROUP
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_group - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_GROUP(byte hud001beamforming_micgating_gating_group)
        {
            // Shared shape of the byte validators: start from valid, fail if outside the range,
            // then apply a step test from the lower bound.
            bool valid = true;
            
            // The range 0..8 matches the clamp in the setter, so a value clamped there always
            // passes this test.
            if (hud001beamforming_micgating_gating_group < 0 || hud001beamforming_micgating_gating_group > 8)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_group - 0)%1 != 0 && hud001beamforming_micgating_gating_group != 8)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_NONE
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_none - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_NONE(byte hud001beamforming_micgating_gating_none)
        {
            // Accepts 0, 1 or 2, the same range the setter clamps to.
            bool valid = true;
            
            if (hud001beamforming_micgating_gating_none < 0 || hud001beamforming_micgating_gating_none > 2)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_none - 0)%1 != 0 && hud001beamforming_micgating_gating_none != 2)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_MODE
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_mode - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_MODE(byte hud001beamforming_micgating_gating_mode)
        {
            bool valid = true;
            
            // The range starts at 1, so 0 fails here even though the setter never passes it in
            // after clamping.
            if (hud001beamforming_micgating_gating_mode < 1 || hud001beamforming_micgating_gating_mode > 3)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_mode - 1)%1 != 0 && hud001beamforming_micgating_gating_mode != 3)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_CHAIRMAN
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_chairman - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_CHAIRMAN(byte hud001beamforming_micgating_gating_chairman)
        {
            bool valid = true;
            
            // Accepts 0 through 2.
            if (hud001beamforming_micgating_gating_chairman < 0 || hud001beamforming_micgating_gating_chairman > 2)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_chairman - 0)%1 != 0 && hud001beamforming_micgating_gating_chairman != 2)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_PA_ADAPT
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_pa_adapt - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_PA_ADAPT(byte hud001beamforming_micgating_gating_pa_adapt)
        {
            bool valid = true;
            
            // Accepts 0 through 2.
            if (hud001beamforming_micgating_gating_pa_adapt < 0 || hud001beamforming_micgating_gating_pa_adapt > 2)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_pa_adapt - 0)%1 != 0 && hud001beamforming_micgating_gating_pa_adapt != 2)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_ADAPT_AMB
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_adapt_amb - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_ADAPT_AMB(byte hud001beamforming_micgating_gating_adapt_amb)
        {
            bool valid = true;
            
            // Accepts 0 through 2.
            if (hud001beamforming_micgating_gating_adapt_amb < 0 || hud001beamforming_micgating_gating_adapt_amb > 2)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_adapt_amb - 0)%1 != 0 && hud001beamforming_micgating_gating_adapt_amb != 2)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_AMB_LEVEL
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_amb_level - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_AMB_LEVEL(decimal hud001beamforming_micgating_gating_amb_level)
        {
            bool valid = true;
            
            // Works in thousandths: the value is multiplied by 1000 and converted to Int64, so -80
            // becomes -80000 and the allowed range is -80000..0.
            if ((Convert.ToInt64(hud001beamforming_micgating_gating_amb_level * 1000) < (Int64)(-80000) || Convert.ToInt64(hud001beamforming_micgating_gating_amb_level * 1000) > (Int64)0))
            {
                valid = false;
            }
            else if (Convert.ToInt64(hud001beamforming_micgating_gating_amb_level * 1000) % (Int64)500 != 0
 && hud001beamforming_micgating_gating_amb_level != (decimal)0.000)
            {
                valid = false;
            }
            
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_OFF_ATTEN
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_off_atten - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_OFF_ATTEN(decimal hud001beamforming_micgating_gating_off_atten)
        {
            bool valid = true;
            
            // Range 0..60000 thousandths, that is 0 to 60.
            if ((Convert.ToInt64(hud001beamforming_micgating_gating_off_atten * 1000) < (Int64)0 || Convert.ToInt64(hud001beamforming_micgating_gating_off_atten * 1000) > (Int64)60000))
            {
                valid = false;
            }
            else if (Convert.ToInt64(hud001beamforming_micgating_gating_off_atten * 1000) % (Int64)500 != 0
 && hud001beamforming_micgating_gating_off_atten != (decimal)60.000)
            {
                valid = false;
            }
            
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_GATE_RATIO
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_gate_ratio - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_GATE_RATIO(decimal hud001beamforming_micgating_gating_gate_ratio)
        {
            bool valid = true;
            
            // Range 0..50000 thousandths, that is 0 to 50.
            if ((Convert.ToInt64(hud001beamforming_micgating_gating_gate_ratio * 1000) < (Int64)0 || Convert.ToInt64(hud001beamforming_micgating_gating_gate_ratio * 1000) > (Int64)50000))
            {
                valid = false;
            }
            else if (Convert.ToInt64(hud001beamforming_micgating_gating_gate_ratio * 1000) % (Int64)500 != 0
 && hud001beamforming_micgating_gating_gate_ratio != (decimal)50.000)
            {
                valid = false;
            }
            
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_HOLD_TIME
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_hold_time - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_HOLD_TIME(decimal hud001beamforming_micgating_gating_hold_time)
        {
            bool valid = true;
            
            // Range 100..8000 thousandths, that is 0.1 to 8, the same bounds the setter clamps to.
            if ((Convert.ToInt64(hud001beamforming_micgating_gating_hold_time * 1000) < (Int64)100 || Convert.ToInt64(hud001beamforming_micgating_gating_hold_time * 1000) > (Int64)8000))
            {
                valid = false;
            }
            else if (Convert.ToInt64(hud001beamforming_micgating_gating_hold_time * 1000) % (Int64)100 != 0
 && hud001beamforming_micgating_gating_hold_time != (decimal)8.000)
            {
                valid = false;
            }
            
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_DECAY_RATE
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_decay_rate - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_DECAY_RATE(byte hud001beamforming_micgating_gating_decay_rate)
        {
            bool valid = true;
            
            // Accepts 1 through 3, matching the setter's clamp.
            if (hud001beamforming_micgating_gating_decay_rate < 1 || hud001beamforming_micgating_gating_decay_rate > 3)
            {
                valid = false;
            }
            else if ((hud001beamforming_micgating_gating_decay_rate - 1)%1 != 0 && hud001beamforming_micgating_gating_decay_rate != 3)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property HUD001Beamforming_MicGATING_GATING_STATUS
        /// </summary>
        /// <parameters>
        /// hud001beamforming_micgating_gating_status - Value to check for validity.
        /// </parameters>
        protected bool IsValidHUD001Beamforming_MicGATING_GATING_STATUS(string hud001beamforming_micgating_gating_status)
        {
            bool valid = true;
            
            // Fails for null and for any length above 0, so the empty string is the only accepted
            // value.
            if (hud001beamforming_micgating_gating_status == null || hud001beamforming_micgating_gating_status.Length < 0 || hud001beamforming_micgating_gating_status.Length > 0)
            {
                valid = false;
            }
            
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property ID
        /// </summary>
        /// <parameters>
        /// id - Value to check for validity.
        /// </parameters>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            
            // Upper bound 4294967040, the same value the ID setter clamps to, so a clamped ID
            // always passes.
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if ((id - 0)%1 != 0 && id != 4294967040)
            {
                valid = false;
            }
            return valid;
        }
        

        /// <summary>
        /// Checks if the given value is valid for property RmrLabel
        /// </summary>
        /// <parameters>
        /// rmrlabel - Value to check for validity.
        /// </parameters>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            
            // A null label or one longer than 255 characters fails; an empty label and any label
            // of 1 to 255 characters pass.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            
            return valid;
        }
        
        #endregion
    }
}
