/*
 * Holds one set of nine values (a type byte limited to 0 through 11, five length-limited strings,
 * an enable byte limited to 0 through 2, a numeric ID and a label) and converts them to and from
 * several text encodings. Every public setter clamps or checks its value before writing into one
 * private struct, then raises PropertyChanged. The constructors, SetDefaultValues, SetValues and
 * SetEPACommandPayload all assign through those setters, so every write path gets the same checks.
 * Static constants give each of the seven numbered values a parameter number from 1 to 7 and a
 * slot width. The config, macro, payload-length and payload methods use these constants, so the
 * fixed-width payload that GetEPACommandPayload appends is read back in the same order and at the
 * same widths by SetEPACommandPayload.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace EvveTor
{
    /// <summary>
    /// Instances are mutable. Equals compares all nine stored values, while GetHashCode uses only
    /// ID. The two stay consistent because instances that compare equal must also share an ID.
    /// </summary>
    public class CTIMP017CT_Beamforming_SpeakerFILTER_1 : INotifyPropertyChanged
    {
        #region Structures
        /// <summary>
        /// The class keeps one instance of this struct in a field rather than behind a property.
        /// Assignments such as this._X.Field = v therefore change the stored value in place and not
        /// a temporary copy.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP017CT_Beamforming_SpeakerFILTER_1
        {
            /// <summary>
            /// Stays within 0 through 11 when written through the property setter, because larger
            /// values are clamped there.
            /// </summary>
            public byte TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE;
            /// <summary>
            /// The five strings are set to empty by the constructor, and the setters refuse null.
            /// Through the public members they hold null only if a setter is bypassed.
            /// </summary>
            public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY;
            public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN;
            public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE;
            public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT;
            public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW;
            /// <summary>
            /// Stays within 0 through 2 when written through the property setter.
            /// </summary>
            public byte TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE;
            /// <summary>
            /// Appears in the config strings and drives the hash code, but has no slot in the
            /// fixed-width command payload.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Kept only in the object. It is compared by Equals but never written to any config,
            /// macro or payload string.
            /// </summary>
            public String RmrLabel;
        }
        #endregion

        #region Variables
        /// <summary>
        /// The single store behind all nine properties. Equals and IsValid read it directly, while
        /// the encoders read it through the getters.
        /// </summary>
        private STIMP017CT_Beamforming_SpeakerFILTER_1 _TIMP017CT_Beamforming_SpeakerFILTER_1;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. While this is false, accepted assignments are still stored but
        /// no event is raised.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Constructor/Destructor
        // Constructor
        public CTIMP017CT_Beamforming_SpeakerFILTER_1()
        {
            // Writes empty strings straight into the struct before SetDefaultValues runs. If an
            // override of SetDefaultValues leaves a string field unset, that field is still empty
            // and not null.
            _TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = String.Empty;
            _TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = String.Empty;
            _TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = String.Empty;
            _TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = String.Empty;
            _TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = String.Empty;
            _TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel = String.Empty;
            // This is a virtual call inside a constructor. An override in a derived class runs
            // before that derived class's own constructor body.
            SetDefaultValues();
        }

        // Overloaded constructors
        public CTIMP017CT_Beamforming_SpeakerFILTER_1(CTIMP017CT_Beamforming_SpeakerFILTER_1 timp017ct_beamforming_speakerfilter_1) : this()
        {
            // this() first resets every field to defaults, then each value is copied through the
            // setters, so it is checked again. A null argument throws NullReferenceException at
            // the first property read.
            SetValues(timp017ct_beamforming_speakerfilter_1);
        }
        // Destructor
        ~CTIMP017CT_Beamforming_SpeakerFILTER_1()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Out-of-range input is clamped and not rejected, so every byte assignment ends up stored
        /// and raises a change event.
        /// </summary>
        public Byte TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE; }
            set 
            {
                Byte tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = value;
                // For example, assigning 15 stores 11 and raises the event, while assigning 7
                // stores 7 unchanged.
                if (tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE > 11) {
                    tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = 11;
                }
                if (tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE < 0) {
                    tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = 0;
                }
                // Storing and notifying happen only when the validator accepts. On success the
                // event fires even if the new value equals the old one.
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE");
                }
            }
        }

        /// <summary>
        /// Unlike the byte properties, the string properties do not trim or clamp their input.
        /// </summary>
        public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY; }
            set 
            {
                String tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = value;
                // A null string, or one longer than 10 characters, is dropped silently. The
                // previous value stays and no event is raised. For example, an 11-character value
                // is ignored.
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY");
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters, the same as its payload slot width, so a stored value always
        /// fits its slot.
        /// </summary>
        public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN; }
            set 
            {
                String tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = value;
                // A rejected value leaves the earlier GAIN in place without any notification.
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN");
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters, matching its payload slot width.
        /// </summary>
        public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE; }
            set 
            {
                String tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = value;
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE");
                }
            }
        }

        /// <summary>
        /// Accepts at most 3 characters, the narrowest text slot in the payload.
        /// </summary>
        public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT; }
            set 
            {
                String tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = value;
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT");
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters, matching its payload slot width.
        /// </summary>
        public String TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW; }
            set 
            {
                String tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = value;
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW");
                }
            }
        }

        /// <summary>
        /// Uses the same clamp-then-validate pattern as the type property, but with an upper bound
        /// of 2.
        /// </summary>
        public Byte TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE; }
            set 
            {
                Byte tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = value;
                // For example, assigning 9 stores 2.
                if (tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE > 2) {
                    tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = 2;
                }
                if (tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE < 0) {
                    tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = 0;
                }
                if (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = tIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE;
                    this.OnPropertyChanged("TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE");
                }
            }
        }

        /// <summary>
        /// Clamped like the byte properties, so only the upper bound below can change the value.
        /// </summary>
        public UInt32 ID
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.ID; }
            set 
            {
                UInt32 iD = value;
                // Any larger value, including UInt32.MaxValue, is stored as 4294967040.
                if (iD > 4294967040) {
                    iD = 4294967040;
                }
                if (iD < 0) {
                    iD = 0;
                }
                if (IsValidID(iD)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.ID = iD;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Accepts null-free strings of up to 255 characters. Longer or null input is ignored
        /// without an event.
        /// </summary>
        public String RmrLabel
        {
            get { return this._TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel; }
            set 
            {
                String rmrLabel = value;
                if (IsValidRmrLabel(rmrLabel)) 
                {
                    this._TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel = rmrLabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter numbers 1 through 7 are the same indices that GetEPAConfigString writes and
        /// that GetEPAMacroString matches in its switch.
        /// </summary>
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// Used as the slot width in GetEPACommandPayload, SetEPACommandPayload and
        /// GetEPAPayloadLength. Changing any width here shifts every later slot in the payload.
        /// </summary>
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// The seven PropertyID values run consecutively from 3442 to 3448, in the same order as
        /// the parameter numbers.
        /// </summary>
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_PropertyID
        {
            get { return 3442; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>
        /// Equal to the FCY validator's limit of 10. Because of that, padding a stored value to
        /// this width never leaves it longer than the slot.
        /// </summary>
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_PropertyID
        {
            get { return 3443; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_PropertyID
        {
            get { return 3444; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_PropertyID
        {
            get { return 3445; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize
        {
            // The three-character width matches the SFT validator limit.
            get { return 3; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_PropertyID
        {
            get { return 3446; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_PropertyID
        {
            get { return 3447; }
        }
        
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        /// <summary>
        /// Passed both as the encode width in GetEPACommandPayload and as the decode width in
        /// SetEPACommandPayload, so the two must stay equal.
        /// </summary>
        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static UInt32 TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_PropertyID
        {
            get { return 3448; }
        }
        
        /// <summary>
        /// A zero parameter number and zero size mean ID adds nothing to GetEPAPayloadLength and
        /// has no payload slot.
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
            get { return 4969; }
        }
        
        /// <summary>
        /// RmrLabel also has a zero parameter number and size, so it stays out of every encoding
        /// this class produces.
        /// </summary>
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

        #region Methods
        /// <summary>
        /// Resets through the setters, so with a subscriber attached, one call raises nine
        /// PropertyChanged events.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = 0;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = "";
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = "";
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = "";
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = "";
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = "";
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies the source's getter values through this object's setters, in declaration order.
        /// Each copied value is checked again and raises its own event.
        /// </summary>
        public void SetValues(CTIMP017CT_Beamforming_SpeakerFILTER_1 timp017ct_beamforming_speakerfilter_1)
        {
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = timp017ct_beamforming_speakerfilter_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE;
            ID = timp017ct_beamforming_speakerfilter_1.ID;
            RmrLabel = timp017ct_beamforming_speakerfilter_1.RmrLabel;
        } 

        /// <summary>
        /// Reads the other object's private struct directly. Strings compare by ordinal value
        /// through ==, and an instance of a derived class passes the type test.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CTIMP017CT_Beamforming_SpeakerFILTER_1) && 
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.ID == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.ID &&
                this._TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel == ((CTIMP017CT_Beamforming_SpeakerFILTER_1)(other))._TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel;
        }

        /// <summary>
        /// Depends only on ID. Objects that differ in other fields but share an ID land in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every validator on the stored values and stops at the first one that fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW) &&
                IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(this._TIMP017CT_Beamforming_SpeakerFILTER_1.TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE) &&
                IsValidID(this._TIMP017CT_Beamforming_SpeakerFILTER_1.ID) &&
                IsValidRmrLabel(this._TIMP017CT_Beamforming_SpeakerFILTER_1.RmrLabel));
        }

        /// <summary>
        /// Builds the prefix "2,&lt;ID&gt;," and delegates. For example, with ID 5 the prefix is
        /// "2,5,".
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            string configBeginning = String.Format("{0},{1},", (UInt16)2, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        
        /// <summary>
        /// Appends seven lines to the caller's string and never clears it first. The caller
        /// supplies any prefix it wants.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref String configString)
        {
            // Each line is prefix, sub-block 2, parameter number and value. For example, prefix
            // "2,5," with type 3 gives "2,5,2,1,3" followed by CRLF.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)1, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)2, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)3, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)4, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)5, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)6, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)2, (UInt16)7, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE);
        }

        /// <summary>
        /// Overwrites the caller's string instead of appending to it. The result has no trailing
        /// comma, so ID 5 gives "2,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", (UInt16)2, ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            // Cleared first, so any combination that no case matches returns an empty string.
            macrostring = String.Empty;
            // Only sub-block 2 is handled. The UInt16 casts widen to UInt32 for the comparison.
            if(subBlockNumber == (UInt16)2)
            {
                switch(parameterNumber)
                {
                    case (UInt16)1:
                        // For example, a prefix of "P" with type 4 gives "P,4".
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE);
                        break;
                    case (UInt16)2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY);
                        break;
                    case (UInt16)3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN);
                        break;
                    case (UInt16)4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE);
                        break;
                    case (UInt16)5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT);
                        break;
                    case (UInt16)6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW);
                        break;
                    case (UInt16)7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE);
                        break;
                }
            }
        }
        /// <summary>
        /// Sums the fixed slot widths: 3+10+7+7+3+7+6+0 = 43. The result is written into the
        /// caller's string as "43", replacing whatever it held.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 payloadSize = 0;
            payloadSize += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize + 
                TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize + 
                ID_MaxParameterSize;
            payloadLength = String.Format("{0}", payloadSize);
        }

        /// <summary>
        /// Appends to the caller's string, so the caller must clear it first. TYPE and ENABLE go
        /// through C1Packet.ConvertNumberToString with their slot width and their digit count. The
        /// five text fields are padded with NUL to their slot widths.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        { 
            // The digit count comes from the decimal text of the current value, so 11 passes 2 and
            // 3 passes 1.
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE.ToString().Length);
            payload += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
            // PadRight only adds characters and never cuts, which is why the setter's length limit
            // matters. For example, "-3.5" becomes "-3.5" followed by three NULs.
            payload += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
            payload += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
            payload += TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW.PadRight((int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE.ToString().Length);
        }
        
        /// <summary>
        /// Reads the slots in the same order and at the same widths as GetEPACommandPayload,
        /// starting at index 0.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int position = 0;
            // The cursor is passed by ref, so the FCY read below starts wherever the number
            // conversion leaves it. Convert.ToByte throws if the parsed number does not fit in a
            // byte.
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize));
            // Takes exactly the slot width and strips NULs from both ends. Substring throws
            // ArgumentOutOfRangeException if the payload ends before the slot does.
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = payload.Substring(position, (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim(new char[]{(char)0});
            // Advances the cursor by the full slot width, not by the trimmed length, so the next
            // slot stays aligned.
            position += (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = payload.Substring(position, (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim(new char[]{(char)0});
            position += (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = payload.Substring(position, (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim(new char[]{(char)0});
            position += (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = payload.Substring(position, (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim(new char[]{(char)0});
            position += (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize;
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = payload.Substring(position, (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize).Trim(new char[]{(char)0});
            position += (int)TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize;
            // The last read also goes through the setter, so a decoded enable value of 5 is stored
            // as 2.
            TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
        }
        #endregion

        #region Validation
        /// <summary>
        /// Accepts 0 through 11 inclusive. The type setter calls this after clamping, and IsValid
        /// calls it on the stored value.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(Byte timp017ct_beamforming_speakerfilter_1_filter_1_type)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_type < 0) || (timp017ct_beamforming_speakerfilter_1_filter_1_type > 11))
            {
                result = false;
            }
            else if ((timp017ct_beamforming_speakerfilter_1_filter_1_type % 1) != 0 && timp017ct_beamforming_speakerfilter_1_filter_1_type != 11) 
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Null is rejected, the empty string is accepted, and the upper limit of 10 matches the
        /// FCY slot width.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(String timp017ct_beamforming_speakerfilter_1_filter_1_fcy)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_fcy == null) || (timp017ct_beamforming_speakerfilter_1_filter_1_fcy.Length < 0L) || (timp017ct_beamforming_speakerfilter_1_filter_1_fcy.Length > 10L))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts null-free strings of up to 7 characters.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(String timp017ct_beamforming_speakerfilter_1_filter_1_gain)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_gain == null) || (timp017ct_beamforming_speakerfilter_1_filter_1_gain.Length < 0L) || (timp017ct_beamforming_speakerfilter_1_filter_1_gain.Length > 7L))
            {
                result = false;
            }
            return result;
        }

        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(String timp017ct_beamforming_speakerfilter_1_filter_1_slope)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_slope == null) || (timp017ct_beamforming_speakerfilter_1_filter_1_slope.Length < 0L) || (timp017ct_beamforming_speakerfilter_1_filter_1_slope.Length > 7L))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts null-free strings of up to 3 characters.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(String timp017ct_beamforming_speakerfilter_1_filter_1_sft)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_sft == null) || (timp017ct_beamforming_speakerfilter_1_filter_1_sft.Length < 0L) || (timp017ct_beamforming_speakerfilter_1_filter_1_sft.Length > 3L))
            {
                result = false;
            }
            return result;
        }

        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(String timp017ct_beamforming_speakerfilter_1_filter_1_bw)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_bw == null) || (timp017ct_beamforming_speakerfilter_1_filter_1_bw.Length < 0L) || (timp017ct_beamforming_speakerfilter_1_filter_1_bw.Length > 7L))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts 0 through 2 inclusive.
        /// </summary>
        protected bool IsValidTIMP017CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(Byte timp017ct_beamforming_speakerfilter_1_filter_1_enable)
        {
            bool result = true;
            if ((timp017ct_beamforming_speakerfilter_1_filter_1_enable < 0) || (timp017ct_beamforming_speakerfilter_1_filter_1_enable > 2))
            {
                result = false;
            }
            else if ((timp017ct_beamforming_speakerfilter_1_filter_1_enable % 1) != 0 && timp017ct_beamforming_speakerfilter_1_filter_1_enable != 2) 
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts any value up to 4294967040, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool result = true;
            if ((id < 0) || (id > 4294967040))
            {
                result = false;
            }
            else if ((id % 1) != 0 && id != 4294967040) 
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Allows up to 255 characters. This limit is not tied to any slot width, because the label
        /// is never encoded.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool result = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0L) || (rmrlabel.Length > 255L))
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region INotify
        /// <summary>
        /// Declared virtual, so a derived class can replace how handlers are stored.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String name)
        {
            // Raises the event only when at least one handler is attached and notifications are
            // switched on. It runs after the new value is stored, so handlers read the updated
            // value.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
