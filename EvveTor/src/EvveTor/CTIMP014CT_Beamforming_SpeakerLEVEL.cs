/*
 * Holds the settings of one level block (gain, mute, polarity, gain limits, a label, an ID and a
 * RoomR label) and converts them to and from EPA command text. Each property setter first clamps
 * numeric input into range, then runs the matching IsValid check, and only then stores the value
 * in the private struct and raises PropertyChanged. A value that fails the check is dropped
 * without an error, and the old value stays. The static ParameterNumber, MaxParameterSize and
 * PropertyID properties tie each setting to its slot: the config and macro methods use parameter
 * numbers 1 to 6. GetEPACommandPayload and SetEPACommandPayload write and read the same six fields
 * in the same fixed order. ID and RmrLabel are kept, compared and copied, but never go into the
 * command payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace EvveTor
{
    /// <summary>
    /// All state lives in one private struct field. Apart from the constructor's two direct label
    /// writes, every change goes through a property setter, so stored values have always passed
    /// clamping and validation.
    /// </summary>
    public class CTIMP014CT_Beamforming_SpeakerLEVEL : INotifyPropertyChanged
    {
        #region Data Members
        /// <summary>
        /// Backing record with one field per public property, in the order the properties are
        /// declared. Equals compares these fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014CT_Beamforming_SpeakerLEVEL
        {
            /// <summary>
            /// Gain in dB. The setter keeps it between -65 and 20, on a 0.5 step.
            /// </summary>
            public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN;
            /// <summary>
            /// Mute control, kept between 0 and 2 by the setter.
            /// </summary>
            public byte TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE;
            public byte TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY;
            public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN;
            public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN;
            /// <summary>
            /// Stays null in a fresh struct until the constructor assigns String.Empty. The setter
            /// accepts up to 129 characters.
            /// </summary>
            public string TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
            /// <summary>
            /// The setter clamps it to at most 4294967040.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// The setter accepts up to 255 characters and rejects null.
            /// </summary>
            public string RmrLabel;
        };
        /// <summary>
        /// A struct held in a field, so the setters can assign its members in place. The same
        /// assignment through a property would only change a copy and would not compile.
        /// </summary>
        private STIMP014CT_Beamforming_SpeakerLEVEL _TIMP014CT_Beamforming_SpeakerLEVEL;

/// <summary>
/// Any nodes in the XML file which cannot be broken into the data members above.
/// </summary>
protected List<XElement> _UnknownNodes = new List<XElement>();
/// <summary>
/// Any attributes in the XML file which cannot be broken into the data members above.
/// </summary>
protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();


        
        /// <summary>
        /// Gate checked by OnPropertyChanged. While it is false, the setters still store values but
        /// raise no events.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #region Constructors

        /// <summary>
        /// Builds an object with every property at its default. Construction raises no event,
        /// because no handler can be attached yet.
        /// </summary>
        public CTIMP014CT_Beamforming_SpeakerLEVEL()
            : base()
        {
            // A new struct holds null strings. These direct writes make both labels non-null
            // before any setter or validator runs, and they raise no PropertyChanged.
            _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = String.Empty;
_TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel = String.Empty;


            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            SetDefaultValues();

        }
        
        /// <summary>
        /// Copy constructor
        /// </summary>
        public CTIMP014CT_Beamforming_SpeakerLEVEL(CTIMP014CT_Beamforming_SpeakerLEVEL timp014ct_beamforming_speakerlevel)
            : this()
        {
            // this() has already stored the defaults. SetValues then overwrites each property
            // through its setter, so every copied value is validated again. A null argument throws
            // NullReferenceException at the first property read in SetValues.
            SetValues(timp014ct_beamforming_speakerlevel );

        }


 


        #endregion
        #region Destructor
        ~CTIMP014CT_Beamforming_SpeakerLEVEL()
        {
        }
        #endregion
        #region Public Properties


        /// <value>This is a property that contains the level gain setting value in dB to set on the DSP. Range is -65dB to 20dB.  Values are rounded to nearest .5dB (ParameterNumber=1)</value>
        public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN;
            }
            set
            {
                // Pipeline: clamp into -65..20, check the 0.5 dB step, then store and notify. For
                // example, 25 is clamped to 20 and stored. The setter does not round. 3.25 stays
                // 3.25, fails the step check, and is dropped, so the old gain remains and no event
                // fires.
                decimal propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = value;
                
                // Check max
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN > (decimal)20)
                {
                    // Over-range input is clamped, not rejected. 100 is stored as 20.
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = (decimal)20;
                }

                // Check min
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN < (decimal)-65)
                {
                    // Under-range input is clamped, not rejected. -80 is stored as -65.
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = (decimal)-65;
                }

                // After clamping, only the half-dB step check can fail. Values such as -64.5, 0
                // and 12 pass.
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN;
                    // Raised whenever validation passes, even if the new value equals the old one.
                    // Setting 0 twice fires two events.
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN");
                 }

            }
        }

        /// <value>This is mute or enable control. 1 to enable/unmute, 0 to disable/mute, 2 to toggle (ParameterNumber=2)</value>
        public byte TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE;
            }
            set
            {
                // Same pattern as gain, with a range of 0..2. An input of 7 is clamped to 2, the
                // toggle value, and stored.
                byte propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = value;
                
                // Check max
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE > (byte)2)
                {
                    // A byte cannot go below 0, so this upper clamp is the only one that changes
                    // input.
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = (byte)2;
                }

                // Check min
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE < (byte)0)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = (byte)0;
                }

                // The validator accepts 0, 1 and 2. Clamping already forces input into that set,
                // so any byte passed to this setter ends up stored.
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE;
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE");
                 }

            }
        }

        /// <value>This is normal or invert polarity control. 1 for invert polarity, 0 for normal polarity, 2 to toggle (ParameterNumber=3)</value>
        public byte TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY;
            }
            set
            {
                // Same behaviour as the mute setter. 200 becomes 2 and is stored.
                byte propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = value;
                
                // Check max
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY > (byte)2)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = (byte)2;
                }

                // Check min
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY < (byte)0)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = (byte)0;
                }

                // Accepts 0, 1 and 2, so every clamped byte is stored and notified.
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY;
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY");
                 }

            }
        }

        /// <value>Value to cap positive gain Range is -65dB to 20dB.  Values are rounded to nearest .5dB (ParameterNumber=4)</value>
        public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN;
            }
            set
            {
                // Same clamping and 0.5 dB step rule as gain. The check is made on this value
                // alone: nothing here compares it with the gain or the minimum gain.
                decimal propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = value;
                
                // Check max
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN > (decimal)20)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = (decimal)20;
                }

                // Check min
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN < (decimal)-65)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = (decimal)-65;
                }

                // Off-step values such as 10.2 are dropped. The previous cap stays.
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN;
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN");
                 }

            }
        }

        /// <value>Value to cap minimum gain Range is -65dB to 20dB.  Values are rounded to nearest .5dB (ParameterNumber=5)</value>
        public decimal TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN;
            }
            set
            {
                // Same clamping and step rule as gain. Nothing here compares it with the maximum
                // gain.
                decimal propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = value;
                
                // Check max
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN > (decimal)20)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = (decimal)20;
                }

                // Check min
                if (propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN < (decimal)-65)
                {
                    propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = (decimal)-65;
                }

                // Off-step values such as -30.1 are dropped. The previous floor stays.
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN;
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN");
                 }

            }
        }

        /// <value>Level block label.  Use to differentiate 2 level blocks from each other.  Not required (ParameterNumber=6)</value>
        public string TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
            }
            set
            {
                // Strings are neither clamped nor truncated. A 130-character label or null fails
                // validation and the old label stays.
                string propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = value;
                

                // The empty string passes, so a label can be cleared with "".
                if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL(propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = propTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                    OnPropertyChanged("TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL");
                 }

            }
        }



        /// <value>ID number of the Level Block (PropertyID=4969)</value>
        public UInt32 ID
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.ID;
            }
            set
            {
                // Input above 4294967040 is clamped to it. 4294967295 is stored as 4294967040.
                UInt32 propID = value;
                
                // Check max
                if (propID > (UInt32)4294967040)
                {
                    propID = (UInt32)4294967040;
                }

                // Check min
                if (propID < (UInt32)0)
                {
                    propID = (UInt32)0;
                }

                // The validator accepts every value from 0 to 4294967040, so every clamped ID is
                // stored.
                if (IsValidID(propID ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.ID = propID;
                    OnPropertyChanged("ID");
                 }

            }
        }



        /// <value>RoomR label (PropertyID=65538)</value>
        public string RmrLabel
        {
            get
            {
                return _TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel;
            }
            set
            {
                // Accepts up to 255 characters, almost twice the block label's 129. Null or longer
                // strings are dropped and the old value stays.
                string propRmrLabel = value;
                

                if (IsValidRmrLabel(propRmrLabel ) == true)
                {
                    _TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel = propRmrLabel;
                    OnPropertyChanged("RmrLabel");
                 }

            }
        }
        #endregion

        #region Public Static Properties

        #region EPA specific properties

        /// <summary>
        /// Gain is parameter 1. The parameter numbers 1 to 6 are the values written as the
        /// parameter field by GetEPAConfigString and matched by the switch in GetEPAMacroString.
        /// </summary>
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get { return 1; }
        }
    
        /// <summary>
        /// The MaxParameterSize values are the widths given to C1Packet when the payload is built
        /// and read back, and GetEPAPayloadLength adds them up.
        /// </summary>
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get { return 7; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_PropertyID
        {
            get { return 3397; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get { return 2; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get { return 3; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_PropertyID
        {
            get { return 3398; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_ParameterNumber
        {
            get { return 3; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_MaxParameterSize
        {
            get { return 3; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_PropertyID
        {
            get { return 3399; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get { return 4; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_PropertyID
        {
            get { return 3400; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get { return 5; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_PropertyID
        {
            get { return 3401; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get { return 6; }
        }
    
        /// <summary>
        /// 129 matches the length limit in the label validator and the NUL padding width in
        /// GetEPACommandPayload.
        /// </summary>
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get { return 129; }
        }
    
        public static uint TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_PropertyID
        {
            get { return 3402; }
        }
    
        /// <summary>
        /// ID and RmrLabel use parameter number 0 and size 0. They are not sub-block parameters,
        /// and they add nothing to the payload length.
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
            get { return 4969; }
        }
    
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
    

        #endregion

        #endregion
        #region Public Methods

        /// <summary>
        /// Assigns each default through its setter. Every default passes validation, so all eight
        /// are stored. On a live object with a subscriber, this raises eight PropertyChanged
        /// events, one per property.
        /// </summary>
        public virtual void SetDefaultValues()
        {


            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = (decimal)0.0;

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = (byte)0;

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = (byte)0;

            // The limits start at the ends of the allowed range (cap 20, floor -65), so the whole
            // gain range is open by default.
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = (decimal)20.0;

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = (decimal)-65.0;

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = "";


            // 0 is within the 0..4294967040 range, so it is stored like any other ID.
            ID = (UInt32)0;
RmrLabel = "";


        }












        /// <summary>
        /// Copies field by field through the setters, in declaration order, raising one event per
        /// property. The source's values already passed the same checks, so they are stored
        /// unchanged. A null argument throws NullReferenceException on the first read.
        /// </summary>
        public void SetValues(CTIMP014CT_Beamforming_SpeakerLEVEL timp014ct_beamforming_speakerlevel)
        {
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN;
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE;
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY;
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN;
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN;
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = timp014ct_beamforming_speakerlevel.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;

            ID = timp014ct_beamforming_speakerlevel.ID;
RmrLabel = timp014ct_beamforming_speakerlevel.RmrLabel;

        }




        /// <summary>
        /// Standard Equals override of Object class.
        /// </summary>
        public override bool Equals(object other)
        {
            // Compares the raw struct fields of both objects. Strings compare by value, and
            // decimal == compares numeric value, so a gain of 1.0 equals 1.00. A null argument or
            // another type fails the type test and returns false.
            if (other is CTIMP014CT_Beamforming_SpeakerLEVEL &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.ID == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.ID &&
                _TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel == ((CTIMP014CT_Beamforming_SpeakerLEVEL)other)._TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Standard GetHashCode override of Object class.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses only ID. Objects that are equal under Equals share their ID, so they also share
            // a hash. Objects that differ only in other fields get the same hash.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks if CTIMP014CT_Beamforming_SpeakerLEVEL contains valid values.
        /// </summary>
        public virtual bool IsValid()
        {
            // Reads the backing struct fields directly, not the properties, and passes each to its
            // validator.
            if (IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN) == false &&
                IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE) == false &&
                IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY) == false &&
                IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN) == false &&
                IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN) == false &&
                IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL(_TIMP014CT_Beamforming_SpeakerLEVEL.TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL) == false &&
                IsValidID(_TIMP014CT_Beamforming_SpeakerLEVEL.ID) == false &&
                IsValidRmrLabel(_TIMP014CT_Beamforming_SpeakerLEVEL.RmrLabel) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get a string containing all the EPA commands needed to configure this object.
        /// </summary>
        /// <param name="configString">Ref to a string containing all the EPA commands.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // With ID 12, the prefix is "1,12,". The ushort 1 is formatted as "1".
            string configBeginning = String.Format("{0},{1},", (ushort)1, ID);

            // The overload appends six lines to configString, one per parameter, after this
            // prefix.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Get a string containing all the EPA commands needed to configure this object.
        /// </summary>
        /// <param name="configBeginning">The beginning string needed to identify this object.</param>
        /// <param name="configString">Ref to a string containing all the EPA commands.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {

            // Each line holds the identifying prefix, sub-block 1, the parameter number and the
            // value, ended by CRLF. With ID 12 and gain -3.5, the first line is "1,12,1,1,-3.5".
            // Decimal values are formatted with the invariant culture. configString is appended to,
            // so one string can collect several blocks.
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, "1", "1", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN);
            // Mute is parameter 2. With ID 12 and mute 0, this appends "1,12,1,2,0".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, "1", "2", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, "1", "3", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, "1", "4", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN);
            configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, "1", "5", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN);
            // The label is written as is, with no quoting. An empty label gives "1,12,1,6,".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, "1", "6", TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL);

        }

        /// <summary>
        /// Get the EPA group configuration string, for all timps2 objects added to roomr.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString instead of appending, and has no trailing comma. ID 12 gives
            // "1,12".
            configString = String.Format("{0},{1}", (ushort)1, ID);
        }

        /// <summary>
        /// Get a string containing the macro associated with this subBlockNumber, and ParameterNumber.
        /// </summary>
        /// <param name="prefix">Additional identification data needed, either a StandardAddress, or Block Address, BackplaneIndex, etc.., TO identify object sending control command to.</param>
        /// <param name="macrostring">Ref to a string containing the EPA configuration string for this object.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Reset first, so an unmatched sub-block or parameter number returns an empty string.
            macrostring = string.Empty;

            string configBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Sub-block 1 is the only one handled. Any other sub-block, or any parameter outside 1
            // to 6, leaves macrostring empty.
            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case (1): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN
                        // The output is the prefix plus the current value. The parameter number
                        // does not appear in it. With prefix "P" and gain -3.5, the result is
                        // "P,-3.5".
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN);
                        break;
                    case (2): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE
                        // Mute 1 with prefix "P" gives "P,1".
                        macrostring = String.Format("{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE);
                        break;
                    case (3): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY
                        macrostring = String.Format("{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY);
                        break;
                    case (4): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN);
                        break;
                    case (5): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN);
                        break;
                    case (6): // TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL
                        // The label is appended raw. An empty label gives "P,".
                        macrostring = String.Format("{0},{1}", prefix, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL);
                        break;
                }
            }
        }

        /// <summary>
        /// Get the maximum length of the payload for a SetValue command to this object
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sum of the per-parameter widths: 7 + 3 + 3 + 6 + 6 + 129 + 0 = 154. RmrLabel's size
            // is left out of the sum, and it is also 0.
            uint totalPayloadLength = TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_MaxParameterSize + TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_MaxParameterSize + TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_MaxParameterSize + TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_MaxParameterSize + TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_MaxParameterSize + TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_MaxParameterSize + ID_MaxParameterSize;

            // Overwrites payloadLength with the decimal text, "154" for the sizes above.
            payloadLength = String.Format("{0}", totalPayloadLength);
        }

        /// <summary>
        /// Get the payload needed to send an RS232 GetValue command to this object.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends the fields in the same order SetEPACommandPayload reads them: gain, mute,
            // polarity, max gain, min gain, then label. The third argument is the length of the
            // value's ToString text, for example 4 for a gain of -3.5.
            payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN.ToString().Length);

            // Mute is passed with width 3 and the length of its text, which is 1 for any value
            // from 0 to 2.
            payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_MaxParameterSize, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY.ToString().Length);

            payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN.ToString().Length);

            // Min gain uses width 6, the same as max gain.
            payload += C1Packet.ConvertNumberToString(TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN.ToString().Length);

            // The label is padded with NUL to its 129-character maximum size.
            payload += TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL.PadRight((int)TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Get the properties from this object from the payload passed in.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // One cursor is passed by ref to every numeric read, so the fields must be read in the
            // order GetEPACommandPayload writes them.
            int iStartPosition = 0;

            // The parsed value goes through the gain setter. Out-of-range input is clamped, and an
            // off-step value is dropped, leaving the old gain.
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref iStartPosition, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN_MaxParameterSize);

            // The parsed number is converted to a byte before the mute setter, which then clamps
            // it to 0..2.
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iStartPosition, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE_MaxParameterSize));

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iStartPosition, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY_MaxParameterSize));

            // Parsed and passed through the max-gain setter, with the same clamp and step rule.
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref iStartPosition, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);

            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref iStartPosition, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);

            // Takes exactly 129 characters from the cursor. Substring throws
            // ArgumentOutOfRangeException if fewer remain. Trim removes NULs from both ends, so
            // "Left" followed by 125 NULs becomes "Left".
            TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL = payload.Substring(iStartPosition, (int)TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_MaxParameterSize).Trim(new char[] { '\0' });
            iStartPosition += (int)TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL_MaxParameterSize;


        }


        #endregion
        #region Protected Methods

        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_gain">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN(decimal timp014ct_beamforming_speakerlevel_level_gain )
        {
	        // Works in thousandths of a dB: both the value and the limits are scaled by 1000 and
	        // converted to Int64, so the range and step tests are integer comparisons.
	        bool bIsValid = true;
			

			// The limits are double expressions and convert to -65000 and 20000. Convert.ToInt64
			// rounds value×1000 to the nearest integer, so digits past the thousandths place do
			// not affect the range test.
			if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_gain * 1000) < Convert.ToInt64(-65.000 * 1000)) ||
				(Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_gain * 1000) > Convert.ToInt64(20.000 * 1000)) )
	        {
				bIsValid = false;
	        }
			else if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_gain * 1000) % Convert.ToInt64(0.500 * 1000)) != 0  
				&& (timp014ct_beamforming_speakerlevel_level_gain != 20.000m) )
			{
				// Step test with 500 thousandths (0.5 dB). 1.5 gives 1500, remainder 0, valid.
				// -0.75 gives -750, and the C# remainder keeps the dividend's sign, so it is -250:
				// nonzero, invalid.
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_mute">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MUTE(byte timp014ct_beamforming_speakerlevel_level_mute )
        {
	        // Accepts exactly the values 0, 1 and 2. Any larger byte returns false.
	        bool bIsValid = true;
			

			if( (timp014ct_beamforming_speakerlevel_level_mute < (byte)0) ||
				(timp014ct_beamforming_speakerlevel_level_mute > (byte)2) )
	        {
				bIsValid = false;
	        }
			else if( (timp014ct_beamforming_speakerlevel_level_mute % (byte)1) != 0  
				&& (timp014ct_beamforming_speakerlevel_level_mute != 2) )
			{
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_polarity">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_POLARITY(byte timp014ct_beamforming_speakerlevel_level_polarity )
        {
	        // Same rule as the mute validator: only 0, 1 and 2 are valid.
	        bool bIsValid = true;
			

			if( (timp014ct_beamforming_speakerlevel_level_polarity < (byte)0) ||
				(timp014ct_beamforming_speakerlevel_level_polarity > (byte)2) )
	        {
				bIsValid = false;
	        }
			else if( (timp014ct_beamforming_speakerlevel_level_polarity % (byte)1) != 0  
				&& (timp014ct_beamforming_speakerlevel_level_polarity != 2) )
			{
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_max_gain">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN(decimal timp014ct_beamforming_speakerlevel_level_max_gain )
        {
	        // Identical arithmetic to the gain validator. For example, 19.5 gives 19500, remainder
	        // 0, valid, and 20.25 is above 20000, invalid.
	        bool bIsValid = true;
			

			if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_max_gain * 1000) < Convert.ToInt64(-65.000 * 1000)) ||
				(Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_max_gain * 1000) > Convert.ToInt64(20.000 * 1000)) )
	        {
				bIsValid = false;
	        }
			else if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_max_gain * 1000) % Convert.ToInt64(0.500 * 1000)) != 0  
				&& (timp014ct_beamforming_speakerlevel_level_max_gain != 20.000m) )
			{
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_min_gain">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN(decimal timp014ct_beamforming_speakerlevel_level_min_gain )
        {
	        // Identical arithmetic to the gain validator. For example, -65 gives -65000, remainder
	        // 0, valid, and -65.5 is below -65000, invalid.
	        bool bIsValid = true;
			

			if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_min_gain * 1000) < Convert.ToInt64(-65.000 * 1000)) ||
				(Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_min_gain * 1000) > Convert.ToInt64(20.000 * 1000)) )
	        {
				bIsValid = false;
	        }
			else if( (Convert.ToInt64(timp014ct_beamforming_speakerlevel_level_min_gain * 1000) % Convert.ToInt64(0.500 * 1000)) != 0  
				&& (timp014ct_beamforming_speakerlevel_level_min_gain != 20.000m) )
			{
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL.
        /// </summary>
        /// <param name="timp014ct_beamforming_speakerlevel_level_label">The value to check</param>
        protected bool IsValidTIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL(string timp014ct_beamforming_speakerlevel_level_label )
        {
	        // A label is valid when it is non-null and at most 129 characters long. The empty
	        // string is valid.
	        bool bIsValid = true;
			

			if( (timp014ct_beamforming_speakerlevel_level_label == null) ||
				((timp014ct_beamforming_speakerlevel_level_label.Length < (UInt32)0)) ||
				((timp014ct_beamforming_speakerlevel_level_label.Length > (UInt32)129)) )
	        {
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property ID.
        /// </summary>
        /// <param name="id">The value to check</param>
        protected bool IsValidID(UInt32 id )
        {
	        // Every value from 0 up to 4294967040 is valid. Only larger values fail.
	        bool bIsValid = true;
			

			if( (id < (UInt32)0) ||
				(id > (UInt32)4294967040) )
	        {
				bIsValid = false;
	        }
			else if( (id % (UInt32)1) != 0  
				&& (id != 4294967040) )
			{
				bIsValid = false;
	        }


	        return bIsValid;
        }


        /// <summary>
        /// Checks to see if the value passed in is a valid value for the property RmrLabel.
        /// </summary>
        /// <param name="rmrlabel">The value to check</param>
        protected bool IsValidRmrLabel(string rmrlabel )
        {
	        // Valid when non-null and at most 255 characters long. The empty string is valid.
	        bool bIsValid = true;
			

			if( (rmrlabel == null) ||
				((rmrlabel.Length < (UInt32)0)) ||
				((rmrlabel.Length > (UInt32)255)) )
	        {
				bIsValid = false;
	        }


	        return bIsValid;
        }

        #endregion
        #region Events
        /// <summary>
        /// Raised by OnPropertyChanged after a setter stores a validated value.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires only when at least one handler is attached and _SendNotification is true. The
        /// event carries this object as sender and the property's name as a string.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if( (PropertyChanged != null) && (_SendNotification == true))
            {
                PropertyChanged(this,(new PropertyChangedEventArgs(name)));
            }
        }
        #endregion
        #region Event Handlers

        #endregion

    }
}
