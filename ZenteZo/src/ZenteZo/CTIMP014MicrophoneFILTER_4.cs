/*
 * Holds seven numbered parameters (two small byte codes and five length-limited strings), plus an
 * ID and a label, and converts them to and from several text formats. Every public property reads
 * and writes one private struct. Each setter clamps or checks its input and, when it accepts the
 * value, stores it and raises PropertyChanged. The seven parameters, numbered 1 to 7 under
 * sub-block 10, are written as config lines, as single macro values, and as a fixed-width command
 * payload. SetEPACommandPayload parses that payload back in the same order. Static properties give
 * each parameter's number, maximum width and property ID, and the payload writer and parser depend
 * on those widths matching the hard-coded slice lengths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    public class CTIMP014MicrophoneFILTER_4 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all nine properties. Equals and IsValid read these fields directly
        /// rather than through the getters. The layout attributes only matter if the struct is
        /// marshaled; inside this class it is only read and written as a field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014MicrophoneFILTER_4
        {
            public byte TIMP014MicrophoneFILTER_4_FILTER_4_TYPE;
            public string TIMP014MicrophoneFILTER_4_FILTER_4_FCY;
            public string TIMP014MicrophoneFILTER_4_FILTER_4_GAIN;
            public string TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE;
            public string TIMP014MicrophoneFILTER_4_FILTER_4_SFT;
            public string TIMP014MicrophoneFILTER_4_FILTER_4_BW;
            public byte TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE;
            public UInt32 ID;
            public string RmrLabel;
        }
        /// <summary>
        /// The single copy of the object's state. Because it is a value-type field, the assignments
        /// below change its fields in place.
        /// </summary>
        private STIMP014MicrophoneFILTER_4 _TIMP014MicrophoneFILTER_4;

        /// <summary>
        /// The strings are set to empty directly on the struct first, so no field is null before
        /// SetDefaultValues runs. Its setters then assign the same defaults and raise
        /// PropertyChanged, but no handler can be attached yet.
        /// </summary>
        public CTIMP014MicrophoneFILTER_4()
        {
            _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY = string.Empty;
            _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN = string.Empty;
            _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE = string.Empty;
            _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT = string.Empty;
            _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW = string.Empty;
            _TIMP014MicrophoneFILTER_4.RmrLabel = string.Empty;
            this.SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first, so every field already holds a valid default. It
        /// then copies the source through the setters. Passing null throws NullReferenceException
        /// inside SetValues.
        /// </summary>
        public CTIMP014MicrophoneFILTER_4(CTIMP014MicrophoneFILTER_4 timp014microphonefilter_4)
            : this()
        {
            this.SetValues(timp014microphonefilter_4);
        }
        ~CTIMP014MicrophoneFILTER_4()
        {
        }
        public Byte TIMP014MicrophoneFILTER_4_FILTER_4_TYPE
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE;
            }

            set
            {

                // Out-of-range input is clamped, not rejected: setting 200 stores 11. After the
                // clamp the validity check always passes, so every assignment stores a value and
                // raises PropertyChanged, even when the value equals the current one.
                Byte timp014microphonefilter_4_filter_4_type = value;
                if (timp014microphonefilter_4_filter_4_type > 11)
                {
                    timp014microphonefilter_4_filter_4_type = 11;
                }
                if (timp014microphonefilter_4_filter_4_type < 0)
                {
                    timp014microphonefilter_4_filter_4_type = 0;
                }
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_TYPE(timp014microphonefilter_4_filter_4_type))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE = timp014microphonefilter_4_filter_4_type;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_TYPE");
                }
            }
        }
        public string TIMP014MicrophoneFILTER_4_FILTER_4_FCY
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY;
            }

            set
            {

                // Strings are rejected, not truncated. Null or an 11-character value leaves the
                // old value in place and raises no event. An empty string is accepted and is the
                // default.
                string timp014microphonefilter_4_filter_4_fcy = value;
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_FCY(timp014microphonefilter_4_filter_4_fcy))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY = timp014microphonefilter_4_filter_4_fcy;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_FCY");
                }
            }
        }
        public string TIMP014MicrophoneFILTER_4_FILTER_4_GAIN
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN;
            }

            set
            {

                // Same reject-on-invalid rule as the frequency setter, with a limit of 7
                // characters.
                string timp014microphonefilter_4_filter_4_gain = value;
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_GAIN(timp014microphonefilter_4_filter_4_gain))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN = timp014microphonefilter_4_filter_4_gain;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_GAIN");
                }
            }
        }
        public string TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE;
            }

            set
            {

                // Same rule with a 7-character limit; a longer string keeps the old slope and
                // raises no event.
                string timp014microphonefilter_4_filter_4_slope = value;
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SLOPE(timp014microphonefilter_4_filter_4_slope))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE = timp014microphonefilter_4_filter_4_slope;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE");
                }
            }
        }
        public string TIMP014MicrophoneFILTER_4_FILTER_4_SFT
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT;
            }

            set
            {

                // Same rule, but the limit is only 3 characters, the narrowest text field in the
                // payload.
                string timp014microphonefilter_4_filter_4_sft = value;
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SFT(timp014microphonefilter_4_filter_4_sft))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT = timp014microphonefilter_4_filter_4_sft;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_SFT");
                }
            }
        }
        public string TIMP014MicrophoneFILTER_4_FILTER_4_BW
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW;
            }

            set
            {

                // Same rule with a 7-character limit, matching the bandwidth's payload width.
                string timp014microphonefilter_4_filter_4_bw = value;
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_BW(timp014microphonefilter_4_filter_4_bw))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW = timp014microphonefilter_4_filter_4_bw;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_BW");
                }
            }
        }
        public Byte TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE;
            }

            set
            {

                // Clamped to the range 0 to 2, so setting 9 stores 2. As with the type code, the
                // check after the clamp always passes, so the event is raised on every set.
                Byte timp014microphonefilter_4_filter_4_enable = value;
                if (timp014microphonefilter_4_filter_4_enable > 2)
                {
                    timp014microphonefilter_4_filter_4_enable = 2;
                }
                if (timp014microphonefilter_4_filter_4_enable < 0)
                {
                    timp014microphonefilter_4_filter_4_enable = 0;
                }
                if (IsValidTIMP014MicrophoneFILTER_4_FILTER_4_ENABLE(timp014microphonefilter_4_filter_4_enable))
                {
                    _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE = timp014microphonefilter_4_filter_4_enable;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE");
                }
            }
        }
        public UInt32 ID
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.ID;
            }

            set
            {

                // Values above 4294967040 are clamped down to it, so assigning 4294967295 stores
                // 4294967040. ID feeds the config-string prefixes and is the only field
                // GetHashCode uses.
                UInt32 id = value;
                if (id > 4294967040)
                {
                    id = 4294967040;
                }
                if (id < 0)
                {
                    id = 0;
                }
                if (IsValidID(id))
                {
                    _TIMP014MicrophoneFILTER_4.ID = id;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get
            {

                return _TIMP014MicrophoneFILTER_4.RmrLabel;
            }

            set
            {

                // Accepts up to 255 characters. A null or longer string leaves the stored label
                // unchanged and raises no event.
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014MicrophoneFILTER_4.RmrLabel = rmrlabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Parameter numbers 1 to 7 match the sub-index written by GetEPAConfigString and the cases
        /// in GetEPAMacroString. Changing a number here without changing those methods breaks the
        /// mapping.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_ParameterNumber
        {
            get
            {
                return 1;                
            }
        }
        /// <summary>
        /// The MaxParameterSize values feed GetEPAPayloadLength and set the widths
        /// GetEPACommandPayload writes. For the type code, 3 is also the width passed to C1Packet
        /// when the code is written and read back.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize
        {
            get
            {
                return 3;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_PropertyID
        {
            get
            {
                return 115;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_FCY_ParameterNumber
        {
            get
            {
                return 2;                
            }
        }
        /// <summary>
        /// This size must match the 10-character slice taken for the frequency in
        /// SetEPACommandPayload. The gain, slope, shift and bandwidth sizes (7, 7, 3, 7)
        /// likewise match their slices.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize
        {
            get
            {
                return 10;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_FCY_PropertyID
        {
            get
            {
                return 116;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_GAIN_ParameterNumber
        {
            get
            {
                return 3;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize
        {
            get
            {
                return 7;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_GAIN_PropertyID
        {
            get
            {
                return 117;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE_ParameterNumber
        {
            get
            {
                return 4;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE_PropertyID
        {
            get
            {
                return 118;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SFT_ParameterNumber
        {
            get
            {
                return 5;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize
        {
            get
            {
                return 3;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_SFT_PropertyID
        {
            get
            {
                return 119;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_BW_ParameterNumber
        {
            get
            {
                return 6;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize
        {
            get
            {
                return 7;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_BW_PropertyID
        {
            get
            {
                return 120;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_ParameterNumber
        {
            get
            {
                return 7;                
            }
        }
        /// <summary>
        /// Width 6 is used both when the enable code is written and when it is read back as the
        /// last field of the payload.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;                
            }
        }
        public static UInt32 TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_PropertyID
        {
            get
            {
                return 121;                
            }
        }
        /// <summary>
        /// ID and RmrLabel have parameter number and width 0. They are not written into the
        /// payload, and ID's zero width adds nothing to the length sum.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;                
            }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;                
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 0x00000D55;                
            }
        }
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;                
            }
        }
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;                
            }
        }
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 0x00010002;                
            }
        }
        /// <summary>
        /// Resets every field through its setter, so each default goes through the same clamp or
        /// check and raises PropertyChanged. The method is virtual and is called from the
        /// constructor, so an override runs before a derived class's constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {

            TIMP014MicrophoneFILTER_4_FILTER_4_TYPE = 0;
            TIMP014MicrophoneFILTER_4_FILTER_4_FCY = "";
            TIMP014MicrophoneFILTER_4_FILTER_4_GAIN = "";
            TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE = "";
            TIMP014MicrophoneFILTER_4_FILTER_4_SFT = "";
            TIMP014MicrophoneFILTER_4_FILTER_4_BW = "";
            TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Copies field by field through the setters in declaration order, raising one event per
        /// accepted field. A source of this same class holds only values these checks already
        /// accepted, so every copy succeeds.
        /// </summary>
        public void SetValues(CTIMP014MicrophoneFILTER_4 timp014microphonefilter_4)
        {

            TIMP014MicrophoneFILTER_4_FILTER_4_TYPE = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE;
            TIMP014MicrophoneFILTER_4_FILTER_4_FCY = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY;
            TIMP014MicrophoneFILTER_4_FILTER_4_GAIN = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN;
            TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE;
            TIMP014MicrophoneFILTER_4_FILTER_4_SFT = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT;
            TIMP014MicrophoneFILTER_4_FILTER_4_BW = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW;
            TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE = timp014microphonefilter_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE;
            ID = timp014microphonefilter_4.ID;
            RmrLabel = timp014microphonefilter_4.RmrLabel;
        }
        /// <summary>
        /// Compares all nine stored fields with ==. Strings therefore compare by ordinal content.
        /// An argument of any other type, or null, gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP014MicrophoneFILTER_4
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW
                && _TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE
                && _TIMP014MicrophoneFILTER_4.ID == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.ID
                && _TIMP014MicrophoneFILTER_4.RmrLabel == ((CTIMP014MicrophoneFILTER_4)other)._TIMP014MicrophoneFILTER_4.RmrLabel;
        }
        /// <summary>
        /// Hashes ID only. Objects that Equals treats as equal share an ID, so they also share a
        /// hash; objects with the same ID but different settings collide but stay unequal. ID is
        /// settable, so an instance whose ID changes while it sits in a hash-based collection is no
        /// longer found there.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each field's check on the stored values. The chain starts from true so each
        /// check is one &amp;&amp; term. Fields reach the struct only through the constructor's
        /// empty strings and the checked setters, so each term holds for any value this class
        /// stored.
        /// </summary>
        public virtual bool IsValid()
        {
            return true
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_TYPE(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_TYPE)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_FCY(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_FCY)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_GAIN(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_GAIN)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SLOPE(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SFT(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_SFT)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_BW(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_BW)
                && IsValidTIMP014MicrophoneFILTER_4_FILTER_4_ENABLE(_TIMP014MicrophoneFILTER_4.TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE)
                && IsValidID(_TIMP014MicrophoneFILTER_4.ID)
                && IsValidRmrLabel(_TIMP014MicrophoneFILTER_4.RmrLabel);
        }
        /// <summary>
        /// Builds the prefix from sub-block 10 and the ID, then delegates. For example, ID 5 gives
        /// "10,5,", and with type code 3 the first line appended is "10,5,10,1,3" followed by CR
        /// LF.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {

            string prefix = String.Format("{0},{1},", 10, ID);
            GetEPAConfigString(prefix, ref configString);
        }
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends, never replaces: seven CRLF-terminated lines, one per parameter 1 to 7, each
            // formed from configBeginning, 10, the parameter number and the value's string form.
            // ID and RmrLabel are not written. String concatenation treats a null configString as
            // empty.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 1, TIMP014MicrophoneFILTER_4_FILTER_4_TYPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 2, TIMP014MicrophoneFILTER_4_FILTER_4_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 3, TIMP014MicrophoneFILTER_4_FILTER_4_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 4, TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 5, TIMP014MicrophoneFILTER_4_FILTER_4_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 6, TIMP014MicrophoneFILTER_4_FILTER_4_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 10, 7, TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE);
        }
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString, leaving only "10,<ID>" with
            // no trailing comma or line break.
            configString = String.Format("{0},{1}", 10, ID);
            
        }
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {

            // Clears the output first, so an unmatched sub-block or parameter number returns an
            // empty string rather than the caller's old text.
            macrostring = string.Empty;
            string macroBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only sub-block 10 is handled. Within it, parameters 1 to 7 produce the prefix, a
            // comma and that parameter's value. For example, prefix "M", parameter 2 and frequency
            // "1000" give "M,1000".
            if (subBlockNumber == 10)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_TYPE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_FCY);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE);
                        break;
                    case 5:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_SFT);
                        break;
                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_BW);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE);
                        break;
                    default:
                        break;
                }
            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the eight widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43.
            UInt32 totalMaxByteSize = TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            // Overwrites payloadLength with the decimal text, "43" for the widths above.
            payloadLength = String.Format("{0}", totalMaxByteSize);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Parameters are appended in order 1 to 7, which is the order SetEPACommandPayload
            // reads them back. The byte codes go through C1Packet.ConvertNumberToString with their
            // width and the digit count of the current value.
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_4_FILTER_4_TYPE, TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP014MicrophoneFILTER_4_FILTER_4_TYPE.ToString().Length);
            // Strings are padded with '\0' to their widths. The reader takes fixed slices
            // of 10, 7, 7, 3 and 7 characters.
            payload += TIMP014MicrophoneFILTER_4_FILTER_4_FCY.PadRight((int)TIMP014MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
            // PadRight never shortens a string, so each fixed width holds only because the setters
            // reject longer strings. A 7-character gain is appended unchanged; a 2-character one
            // gets five '\0' characters added.
            payload += TIMP014MicrophoneFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP014MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_4_FILTER_4_SFT.PadRight((int)TIMP014MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_4_FILTER_4_BW.PadRight((int)TIMP014MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE, TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Parses a payload in the layout GetEPACommandPayload writes and assigns each parameter
        /// through its setter, so every value is clamped or checked and raises PropertyChanged.
        /// byteCount is the read position. It is passed by reference when the type code is read,
        /// and the text slices start wherever that call leaves it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int byteCount = 0;
            // Convert.ToByte throws when the parsed number does not fit in a byte, before the
            // setter's clamp to 11 can apply.
            TIMP014MicrophoneFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref byteCount, TIMP014MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException when the payload is shorter than the
            // slice. Trim('\0') strips the padding from both ends, so "1000" followed by six '\0'
            // characters reads back as "1000".
            TIMP014MicrophoneFILTER_4_FILTER_4_FCY = payload.Substring(byteCount, 10).Trim('\0');
            // Each hard-coded advance must equal the field's MaxParameterSize (10, 7, 7, 3, 7);
            // otherwise every later slice shifts and reads the wrong characters.
            byteCount += 10;
            TIMP014MicrophoneFILTER_4_FILTER_4_GAIN = payload.Substring(byteCount, 7).Trim('\0');
            byteCount += 7;
            TIMP014MicrophoneFILTER_4_FILTER_4_SLOPE = payload.Substring(byteCount, 7).Trim('\0');
            byteCount += 7;
            TIMP014MicrophoneFILTER_4_FILTER_4_SFT = payload.Substring(byteCount, 3).Trim('\0');
            byteCount += 3;
            TIMP014MicrophoneFILTER_4_FILTER_4_BW = payload.Substring(byteCount, 7).Trim('\0');
            byteCount += 7;
            // The enable code is read last, starting just after the bandwidth slice. ID and
            // RmrLabel are not in the payload and keep their current values.
            TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref byteCount, TIMP014MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Accepts 0 to 11 inclusive. The result depends only on the upper bound, because a byte is
        /// never negative and any whole number % 1 is 0.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_TYPE(Byte timp014microphonefilter_4_filter_4_type)
        {
            bool returnValue = true;
            if (timp014microphonefilter_4_filter_4_type < 0 || timp014microphonefilter_4_filter_4_type > 11)
            {
                returnValue = false;
            }
            else if (timp014microphonefilter_4_filter_4_type % 1 != 0 && timp014microphonefilter_4_filter_4_type != 11)
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts any non-null string of 0 to 10 characters. The limit is the payload width, so it
        /// must change together with FCY_MaxParameterSize and the frequency slice in
        /// SetEPACommandPayload.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_FCY(string timp014microphonefilter_4_filter_4_fcy)
        {
            bool returnValue = true;
            if ((timp014microphonefilter_4_filter_4_fcy==null) || (timp014microphonefilter_4_filter_4_fcy.Length < 0 || timp014microphonefilter_4_filter_4_fcy.Length > 10))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts non-null strings of at most 7 characters, the gain's payload width.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_GAIN(string timp014microphonefilter_4_filter_4_gain)
        {
            bool returnValue = true;
            if ((timp014microphonefilter_4_filter_4_gain==null) || (timp014microphonefilter_4_filter_4_gain.Length < 0 || timp014microphonefilter_4_filter_4_gain.Length > 7))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts non-null strings of at most 7 characters, the slope's payload width.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SLOPE(string timp014microphonefilter_4_filter_4_slope)
        {
            bool returnValue = true;
            if ((timp014microphonefilter_4_filter_4_slope==null) || (timp014microphonefilter_4_filter_4_slope.Length < 0 || timp014microphonefilter_4_filter_4_slope.Length > 7))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts non-null strings of at most 3 characters, the shift's payload width.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_SFT(string timp014microphonefilter_4_filter_4_sft)
        {
            bool returnValue = true;
            if ((timp014microphonefilter_4_filter_4_sft==null) || (timp014microphonefilter_4_filter_4_sft.Length < 0 || timp014microphonefilter_4_filter_4_sft.Length > 3))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts non-null strings of at most 7 characters, the bandwidth's payload width.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_BW(string timp014microphonefilter_4_filter_4_bw)
        {
            bool returnValue = true;
            if ((timp014microphonefilter_4_filter_4_bw==null) || (timp014microphonefilter_4_filter_4_bw.Length < 0 || timp014microphonefilter_4_filter_4_bw.Length > 7))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts 0, 1 or 2; as with the type code, only the upper bound can reject a byte.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_4_FILTER_4_ENABLE(Byte timp014microphonefilter_4_filter_4_enable)
        {
            bool returnValue = true;
            if (timp014microphonefilter_4_filter_4_enable < 0 || timp014microphonefilter_4_filter_4_enable > 2)
            {
                returnValue = false;
            }
            else if (timp014microphonefilter_4_filter_4_enable % 1 != 0 && timp014microphonefilter_4_filter_4_enable != 2)
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts 0 through 4294967040. The setter clamps before calling this, so an assignment to
        /// ID never fails the check.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool returnValue = true;
            if (id < 0 || id > 4294967040)
            {
                returnValue = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Accepts non-null strings up to 255 characters. The label has no payload width, so this
        /// limit does not depend on the packet layout.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool returnValue = true;
            if ((rmrlabel==null) || (rmrlabel.Length < 0 || rmrlabel.Length > 255))
            {
                returnValue = false;
            }
            return (returnValue);
        }
        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached and
        /// _SendNotification is set. The names the setters pass must match the property names
        /// exactly for bindings to update.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {

            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Starts as true, so notifications are on unless code with access to this field clears it.
        /// </summary>
        private bool _SendNotification = true;
    }
}
