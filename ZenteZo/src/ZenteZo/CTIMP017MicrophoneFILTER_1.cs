/*
 * Holds seven numbered parameters (two byte codes and five short text values) plus an ID and a
 * label, and converts them to and from several text formats. Every public property reads and
 * writes one private struct; setters clamp the byte and ID values into range, silently drop
 * strings that are null or too long, and raise PropertyChanged when they accept a value. Both
 * constructors reset everything through SetDefaultValues, and the copy constructor then copies
 * another instance through SetValues. The EPA methods write the seven parameters as
 * comma-separated config lines, single macro strings or a fixed-width payload whose widths come
 * from the MaxParameterSize properties. SetEPACommandPayload reads that payload back in the same
 * order.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// Change notifications come only from setter calls that pass validation, so rejected values
    /// and the constructor's direct writes to the struct raise nothing.
    /// </summary>
    public class CTIMP017MicrophoneFILTER_1 : INotifyPropertyChanged
    {        
        /// <summary>
        /// Assigns String.Empty straight into the struct before SetDefaultValues runs, so the
        /// string fields are non-null even if an override of the virtual SetDefaultValues leaves
        /// some unset; ID and the two byte fields already start at zero as struct defaults. No
        /// event can reach anyone here, because nothing has subscribed yet.
        /// </summary>
        public CTIMP017MicrophoneFILTER_1()
        {
            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY = string.Empty;
            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN = string.Empty;
            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE = string.Empty;
            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT = string.Empty;
            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW = string.Empty;
            _TIMP017MicrophoneFILTER_1.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived class's own constructor body has run.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: it runs the default constructor first, then copies each value from the
        /// source through the setters. The source must not be null, because SetValues reads its
        /// properties directly.
        /// </summary>
        public CTIMP017MicrophoneFILTER_1(CTIMP017MicrophoneFILTER_1 timp017microphonefilter_1) : this()
        {
            // Each copied value is checked again by its setter, so a source that is already valid
            // is reproduced exactly.
            SetValues(timp017microphonefilter_1);
        }

        ~CTIMP017MicrophoneFILTER_1()
        {
        }

        /// <summary>
        /// Single backing store for every public property. Because it is a field and not a
        /// property, assignments to its members change the stored struct in place rather than a
        /// copy. Equals reads this field directly on the other instance, which is allowed because
        /// private access is per class, not per instance.
        /// </summary>
        private CTIMP017MicrophoneFILTER_1.STIMP017MicrophoneFILTER_1 _TIMP017MicrophoneFILTER_1;

        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// OnPropertyChanged checks this gate before raising the event; it starts true, and nothing
        /// in this class sets it to false.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// The setter clamps rather than rejects, so a byte of 200 is stored as 11 and every
        /// assignment leaves a value in 0–11. PropertyChanged fires even when the new value equals
        /// the old one, because no comparison is made.
        /// </summary>
        public byte TIMP017MicrophoneFILTER_1_FILTER_1_TYPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE;
            }

            set
            {
                byte newValue = value;
                if (newValue > 11)
                {
                    newValue = 11;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_TYPE(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_TYPE");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Strings are not clamped: a null value or one longer than 10 characters is dropped
        /// silently, the old value stays, and no event is raised. The 10 matches
        /// FCY_MaxParameterSize and the slot width used for the command payload.
        /// </summary>
        public string TIMP017MicrophoneFILTER_1_FILTER_1_FCY
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_FCY(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_FCY");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FCY, with a 7-character limit that matches GAIN_MaxParameterSize; for
        /// example, "12345678" is ignored while "-12.5" is stored.
        /// </summary>
        public string TIMP017MicrophoneFILTER_1_FILTER_1_GAIN
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_GAIN(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_GAIN");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Accepts null-free strings of up to 7 characters, the width of this value's payload slot.
        /// </summary>
        public string TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SLOPE(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// The limit here is 3 characters, which is the narrowest text slot in the payload.
        /// </summary>
        public string TIMP017MicrophoneFILTER_1_FILTER_1_SFT
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SFT(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_SFT");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Accepts up to 7 characters; a longer value leaves the current one unchanged and raises
        /// no event.
        /// </summary>
        public string TIMP017MicrophoneFILTER_1_FILTER_1_BW
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_BW(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_BW");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Clamped into 0–2 like the type code, so a byte of 5 is stored as 2 and then passes
        /// validation.
        /// </summary>
        public byte TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE;
            }

            set
            {
                byte newValue = value;
                if (newValue > 2)
                {
                    newValue = 2;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                { 
                    if (IsValidTIMP017MicrophoneFILTER_1_FILTER_1_ENABLE(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE = newValue;
                            OnPropertyChanged("TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Clamped to 0xFFFFFF00, so setting uint.MaxValue (0xFFFFFFFF) stores 0xFFFFFF00. ID goes
        /// into the config-string prefixes and is the only input to GetHashCode.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.ID;
            }

            set
            {
                uint newValue = value;
                if (newValue > 0xFFFFFF00)
                {
                    newValue = 0xFFFFFF00;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                { 
                    if (IsValidID(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.ID = newValue;
                            OnPropertyChanged("ID");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Accepts up to 255 characters; a null or longer value is ignored. The label takes part in
        /// Equals and IsValid, but it appears in none of the EPA output or the payload.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP017MicrophoneFILTER_1.RmrLabel;
            }

            set
            {
                string newValue = value;                
                { 
                    if (IsValidRmrLabel(newValue))
                    {                       
                            _TIMP017MicrophoneFILTER_1.RmrLabel = newValue;
                            OnPropertyChanged("RmrLabel");                                                              
                    }
                }
            }
        }

        /// <summary>
        /// Each ParameterNumber gives the value's position within sub-block 7. These numbers equal
        /// the literals in GetEPAConfigString and the case labels in GetEPAMacroString, so changing
        /// one here means changing those literals too.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Each MaxParameterSize is the fixed width, in characters, of that value's slot in the
        /// command payload. GetEPAPayloadLength adds all of them together.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Each PropertyID is a fixed number per value; the serialization methods in this class do
        /// not use it.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_PropertyID
        {
            get
            {
                return 157;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The width 10 is also written as a literal in SetEPACommandPayload, so the two must be
        /// kept equal.
        /// </summary>
        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_FCY_PropertyID
        {
            get
            {
                return 158;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_GAIN_PropertyID
        {
            get
            {
                return 159;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE_PropertyID
        {
            get
            {
                return 160;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_SFT_PropertyID
        {
            get
            {
                return 161;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_BW_PropertyID
        {
            get
            {
                return 162;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        public static uint TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_PropertyID
        {
            get
            {
                return 163;
            }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number and width 0: neither one has a slot in the
        /// payload, and ID adds nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }

        /// <summary>
        /// Resets all nine values through the setters, so each reset is validated and raises
        /// PropertyChanged for any subscribers. Every default passes its check, so none of the
        /// resets is ignored.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017MicrophoneFILTER_1_FILTER_1_TYPE = 0;
            TIMP017MicrophoneFILTER_1_FILTER_1_FCY = "";
            TIMP017MicrophoneFILTER_1_FILTER_1_GAIN = "";
            TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE = "";
            TIMP017MicrophoneFILTER_1_FILTER_1_SFT = "";
            TIMP017MicrophoneFILTER_1_FILTER_1_BW = "";
            TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies through the setters rather than assigning the struct as a whole, so each value is
        /// validated again and each raises a change event on this instance.
        /// </summary>
        public void SetValues(CTIMP017MicrophoneFILTER_1 timp017microphonefilter_1)
        {
            TIMP017MicrophoneFILTER_1_FILTER_1_TYPE = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE;
            TIMP017MicrophoneFILTER_1_FILTER_1_FCY = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY;
            TIMP017MicrophoneFILTER_1_FILTER_1_GAIN = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN;
            TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE;
            TIMP017MicrophoneFILTER_1_FILTER_1_SFT = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT;
            TIMP017MicrophoneFILTER_1_FILTER_1_BW = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW;
            TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE = timp017microphonefilter_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE;
            ID = timp017microphonefilter_1.ID;
            RmrLabel = timp017microphonefilter_1.RmrLabel;
        }

        /// <summary>
        /// Compares all nine stored values, with strings compared by content through ==. A null
        /// argument or one of an unrelated type yields false. Because of the is check, an instance
        /// of a derived class can compare equal when the nine values match.
        /// </summary>
        public override bool Equals(Object other)
        {
            bool isEqual = (other is CTIMP017MicrophoneFILTER_1);
            if (isEqual)
            {                
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.ID == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.ID);
                    isEqual &= (_TIMP017MicrophoneFILTER_1.RmrLabel == ((CTIMP017MicrophoneFILTER_1)other)._TIMP017MicrophoneFILTER_1.RmrLabel);
                
            }
            
                return isEqual;            
        }

        /// <summary>
        /// Hashes ID alone. Equal objects always have equal IDs, so the Equals/GetHashCode contract
        /// holds, while objects that differ only in other fields share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs each validator again on the stored values and stops at the first failure because of
        /// &amp;&amp;. The checks read the struct directly, so no events fire.
        /// </summary>
        public virtual bool IsValid()
        {

            bool isValid = true;
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_TYPE(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_TYPE);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_FCY(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_FCY);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_GAIN(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_GAIN);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SLOPE(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SFT(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_SFT);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_BW(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_BW);
            isValid = isValid && IsValidTIMP017MicrophoneFILTER_1_FILTER_1_ENABLE(_TIMP017MicrophoneFILTER_1.TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE);
            isValid = isValid && IsValidID(_TIMP017MicrophoneFILTER_1.ID);
            isValid = isValid && IsValidRmrLabel(_TIMP017MicrophoneFILTER_1.RmrLabel);
            return isValid;            
        }

        /// <summary>
        /// Builds the prefix "7,{ID}," and delegates to the overload below. With ID 5 and TYPE 3,
        /// the first line appended is "7,5,7,1,3\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string beginning = string.Format("{0},{1},", (ushort)7, ID);
            GetEPAConfigString(beginning, ref configString);
        }

        /// <summary>
        /// Appends seven CRLF-terminated lines to configString without clearing it, one per
        /// parameter in parameter-number order. Each line is the caller's prefix, then sub-block 7,
        /// the parameter number and the value. Strings are written as they are, so an empty FCY
        /// gives a line ending in ",7,2,". ID and RmrLabel get no line of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)1, TIMP017MicrophoneFILTER_1_FILTER_1_TYPE);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)2, TIMP017MicrophoneFILTER_1_FILTER_1_FCY);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)3, TIMP017MicrophoneFILTER_1_FILTER_1_GAIN);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)4, TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)5, TIMP017MicrophoneFILTER_1_FILTER_1_SFT);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)6, TIMP017MicrophoneFILTER_1_FILTER_1_BW);
                configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)7, TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE);
            
        }

        /// <summary>
        /// Overwrites configString instead of appending, giving only "7,{ID}", for example "7,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)7, ID);
        }

        /// <summary>
        /// Clears macrostring first, so a sub-block other than 7, or a parameter number outside
        /// 1–7, returns an empty string. A match gives "{prefix},{value}"; for example, prefix "P"
        /// and parameter 6 with BW "2.0" gives "P,2.0".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;

            if (subBlockNumber == 7)
            {
                switch(parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_TYPE);
                        return;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_FCY);
                        return;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_GAIN);
                        return;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE);
                        return;
                    case 5:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_SFT);
                        return;
                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_BW);
                        return;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE);
                        return;
                    // An unknown parameter number keeps the empty string set by the reset above.
                    default:
                        return;
                }
            }
        }
        
        /// <summary>
        /// Adds up the slot widths: 3+10+7+7+3+7+6+0 = 43, returned as the text "43". The five text
        /// slots account for 34 of those characters.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadSize = TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize
            + TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize
            + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadSize);
        }

        /// <summary>
        /// Appends to the existing payload rather than replacing it, so the caller controls what
        /// goes before it. The text fields are padded with '\0' to their widths. The two byte
        /// fields go through C1Packet with their MaxParameterSize widths.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {                
                // C1Packet.ConvertNumberToString receives the value, the slot width 3 and the
                // number of decimal digits in the value; for example, 11 gives a digit count of 2.
                payload += C1Packet.ConvertNumberToString((decimal)TIMP017MicrophoneFILTER_1_FILTER_1_TYPE, TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017MicrophoneFILTER_1_FILTER_1_TYPE.ToString().Length);
                // PadRight never shortens a string, so each slot keeps its width only because the
                // setters reject longer strings. FCY "1000" becomes "1000" followed by six '\0'
                // characters, 10 in all.
                payload += TIMP017MicrophoneFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
                payload += TIMP017MicrophoneFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
                payload += TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
                payload += TIMP017MicrophoneFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
                payload += TIMP017MicrophoneFILTER_1_FILTER_1_BW.PadRight((int)TIMP017MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
                // ENABLE takes the last slot, width 6; its digit count is always 1, because the
                // setter keeps it in 0–2.
                payload += C1Packet.ConvertNumberToString((decimal)TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE, TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE.ToString().Length);
            
        }

        /// <summary>
        /// Parses the layout that GetEPACommandPayload produces, in the same order: TYPE, the five
        /// text slots, then ENABLE. Each value goes through its setter, so TYPE and ENABLE are
        /// clamped and PropertyChanged may fire for each one. Substring throws
        /// ArgumentOutOfRangeException when the payload is too short for a slot, and any values set
        /// before that point stay changed.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
                // index is passed by ref, so the text slots start wherever ConvertStringToNumber
                // leaves it. Convert.ToByte throws OverflowException for a number outside 0–255,
                // while the setter clamps 12–255 to 11.
                TIMP017MicrophoneFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize));
                // The widths 10, 7, 7, 3 and 7 are written as literals and must stay equal to the
                // MaxParameterSize values. Trim('\0') strips padding from both ends, so a slot of
                // ten '\0' characters becomes an empty string.
                TIMP017MicrophoneFILTER_1_FILTER_1_FCY = payload.Substring(index, 10).Trim('\0');
                index += 10;
                TIMP017MicrophoneFILTER_1_FILTER_1_GAIN = payload.Substring(index, 7).Trim('\0');
                index += 7;
                TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE = payload.Substring(index, 7).Trim('\0');
                index += 7;
                TIMP017MicrophoneFILTER_1_FILTER_1_SFT = payload.Substring(index, 3).Trim('\0');
                index += 3;
                TIMP017MicrophoneFILTER_1_FILTER_1_BW = payload.Substring(index, 7).Trim('\0');
                index += 7;
                // Read after the five text slots have moved index on by 34. Values 3–255 are
                // stored as 2 by the setter.
                TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
            
        }

        /// <summary>
        /// Accepts 0 through 11. Values arriving from the clamping setter always pass, so this
        /// check matters mainly when IsValid calls it.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_TYPE(byte timp017microphonefilter_1_filter_1_type) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_type < 0 || timp017microphonefilter_1_filter_1_type > 11)
            {
                isValid = false;
            }
            else if (timp017microphonefilter_1_filter_1_type % 1 != 0 && timp017microphonefilter_1_filter_1_type != 11)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and strings longer than 10 characters. An empty string is valid, and it is
        /// what SetDefaultValues stores.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_FCY(string timp017microphonefilter_1_filter_1_fcy) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_fcy == null || timp017microphonefilter_1_filter_1_fcy.Length < 0 || timp017microphonefilter_1_filter_1_fcy.Length > 10)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and strings longer than 7 characters.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_GAIN(string timp017microphonefilter_1_filter_1_gain) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_gain == null || timp017microphonefilter_1_filter_1_gain.Length < 0 || timp017microphonefilter_1_filter_1_gain.Length > 7)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and strings longer than 7 characters, matching the slope slot width.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SLOPE(string timp017microphonefilter_1_filter_1_slope) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_slope == null || timp017microphonefilter_1_filter_1_slope.Length < 0 || timp017microphonefilter_1_filter_1_slope.Length > 7)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and strings longer than 3 characters.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_SFT(string timp017microphonefilter_1_filter_1_sft) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_sft == null || timp017microphonefilter_1_filter_1_sft.Length < 0 || timp017microphonefilter_1_filter_1_sft.Length > 3)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and strings longer than 7 characters, matching the BW slot width.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_BW(string timp017microphonefilter_1_filter_1_bw) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_bw == null || timp017microphonefilter_1_filter_1_bw.Length < 0 || timp017microphonefilter_1_filter_1_bw.Length > 7)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Accepts 0 through 2; the ENABLE setter clamps into that range before calling this check.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_1_FILTER_1_ENABLE(byte timp017microphonefilter_1_filter_1_enable) 
        {
            bool isValid = true;
            if (timp017microphonefilter_1_filter_1_enable < 0 || timp017microphonefilter_1_filter_1_enable > 2)
            {
                isValid = false;
            }
            else if (timp017microphonefilter_1_filter_1_enable % 1 != 0 && timp017microphonefilter_1_filter_1_enable != 2)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Accepts every value up to and including 0xFFFFFF00, the same bound the ID setter clamps
        /// to.
        /// </summary>
        protected bool IsValidID(uint id) 
        {
            bool isValid = true;
            if (id < 0 || id > 0xFFFFFF00)
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != 0xFFFFFF00)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Rejects null and labels longer than 255 characters; there is no payload slot to limit
        /// the label further.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) 
        {
            bool isValid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }            
            return isValid;
        }

        /// <summary>
        /// Raised with the property's name after each setter call that passes validation.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the event only when there is at least one subscriber and _SendNotification is
        /// true. The argument is the property name as a string, so it must match the property
        /// exactly for bindings to refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if(PropertyChanged != null)
            {
                if(_SendNotification)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// Value type holding all stored values. The layout attribute affects only marshalling,
        /// where Pack = 1 removes padding between fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017MicrophoneFILTER_1 
        {                                                                       
            public byte TIMP017MicrophoneFILTER_1_FILTER_1_TYPE;
            
            public string TIMP017MicrophoneFILTER_1_FILTER_1_FCY;
            
            public string TIMP017MicrophoneFILTER_1_FILTER_1_GAIN;
            
            public string TIMP017MicrophoneFILTER_1_FILTER_1_SLOPE;
            
            public string TIMP017MicrophoneFILTER_1_FILTER_1_SFT;
            
            public string TIMP017MicrophoneFILTER_1_FILTER_1_BW;
            
            public byte TIMP017MicrophoneFILTER_1_FILTER_1_ENABLE;
            public uint ID;
            
            public string RmrLabel;            
        }
    }
}
