/*
 * Holds one filter block's nine settings in a private struct and exposes them through properties
 * whose setters clamp numeric input, validate it, silently drop rejected values, and otherwise
 * store the value and raise PropertyChanged. The same values are written out in several text
 * forms: comma-separated config lines keyed by sub-block 2 and parameter numbers 1–7, a
 * one-parameter macro string, a fixed payload length, and a fixed-width command payload that
 * SetEPACommandPayload parses back in the same field order. Both constructors first fill the
 * struct and run SetDefaultValues through the setters; the copy constructor then pulls another
 * instance's values through those same setters. Equality compares all nine stored values, while
 * the hash code uses only ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    public class CTIMP017Output_LineFILTER_1 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every property; all getters, setters, Equals and IsValid go through
        /// this one struct, and because it is a value type held in a field, member assignments
        /// change it in place.
        /// </summary>
        private STIMP017Output_LineFILTER_1 _TIMP017Output_LineFILTER_1 = new STIMP017Output_LineFILTER_1();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged: while false, setters still store values but raise no event; it
        /// starts true.
        /// </summary>
        private bool _SendNotification = true;

        // Constructors and destructor

        public CTIMP017Output_LineFILTER_1()
        {
            // A new struct's string members are null, and IsValid rejects null strings, so these
            // are set to empty before anything else reads them.
            _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY = String.Empty;
            _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN = String.Empty;
            _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE = String.Empty;
            _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT = String.Empty;
            _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW = String.Empty;
            _TIMP017Output_LineFILTER_1.RmrLabel = String.Empty;
            // Virtual call: a subclass override of SetDefaultValues runs here, before the subclass
            // constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Chaining to this() applies defaults first, then SetValues copies through the setters, so
        /// every copied value is re-clamped and re-validated; a null argument throws a
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP017Output_LineFILTER_1(CTIMP017Output_LineFILTER_1 timp017output_linefilter_1)
            : this()
        => SetValues(timp017output_linefilter_1);

        ~CTIMP017Output_LineFILTER_1() { }

        // Public properties

        public   byte       TIMP017Output_LineFILTER_1_FILTER_1_TYPE
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE; }
            // Clamps before validating, so an out-of-range byte is stored as the nearest limit
            // rather than rejected; for example, setting 200 stores 11 and raises the event. The
            // event fires even when the new value equals the old one.
            set
            {
                byte newValue = value;
                if(newValue > 11)
                    newValue = 11;
                if(newValue < 0)
                    newValue = 0;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_TYPE(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_TYPE");
                }
            }
        }
        
        public   string     TIMP017Output_LineFILTER_1_FILTER_1_FCY
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY; }
            set
            {
                // A null or over-long value is dropped without an exception or event and the old
                // value stays; the limit here is 10 characters, so an 11-character string is
                // ignored while an empty string is accepted.
                string newValue = value;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_FCY(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_FCY");
                }
            }
        }
        
        public   string     TIMP017Output_LineFILTER_1_FILTER_1_GAIN
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN; }
            set
            {
                // Same rule as the other string settings with a 7-character limit; a rejected
                // value leaves the old one in place and raises nothing.
                string newValue = value;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_GAIN(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_GAIN");
                }
            }
        }
        
        public   string     TIMP017Output_LineFILTER_1_FILTER_1_SLOPE
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE; }
            set
            {
                // Accepted only if non-null and at most 7 characters, matching its 7-character
                // field in the command payload.
                string newValue = value;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_SLOPE(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_SLOPE");
                }
            }
        }
        
        public   string     TIMP017Output_LineFILTER_1_FILTER_1_SFT
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT; }
            set
            {
                // Limit is 3 characters; "12" is stored, "1234" is ignored.
                string newValue = value;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_SFT(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_SFT");
                }
            }
        }
        
        public   string     TIMP017Output_LineFILTER_1_FILTER_1_BW
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW; }
            set
            {
                // Accepted only if non-null and at most 7 characters; a longer value is silently
                // discarded.
                string newValue = value;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_BW(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_BW");
                }
            }
        }
        
        public   byte       TIMP017Output_LineFILTER_1_FILTER_1_ENABLE
        {
            get
            { return _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE; }
            set
            {
                // Clamps to 2 before validating, so setting 5 stores 2 and raises the event.
                byte newValue = value;
                if(newValue > 2)
                    newValue = 2;
                if(newValue < 0)
                    newValue = 0;
                if(IsValidTIMP017Output_LineFILTER_1_FILTER_1_ENABLE(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE = newValue;
                    OnPropertyChanged("TIMP017Output_LineFILTER_1_FILTER_1_ENABLE");
                }
            }
        }
        
        public   uint       ID
        {
            get
            { return _TIMP017Output_LineFILTER_1.ID; }
            set
            {
                uint newValue = value;
                // Values above 4294967040 are clamped rather than rejected; setting uint.MaxValue
                // stores 4294967040.
                if(newValue > 4294967040L)
                    newValue = 4294967040;
                if(newValue < 0)
                    newValue = 0;
                if(IsValidID(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        public   string     RmrLabel
        {
            get
            { return _TIMP017Output_LineFILTER_1.RmrLabel; }
            set
            {
                // Allows up to 255 characters; this label takes part in Equals, IsValid and
                // SetValues but appears in none of the config, macro or payload strings built
                // below.
                string newValue = value;
                if(IsValidRmrLabel(newValue) == true)
                {
                    _TIMP017Output_LineFILTER_1.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        
        // Public static properties

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_TYPE_ParameterNumber
        { get { return 1; } }

        /// <summary>
        /// Each MaxParameterSize is the width its field takes in the command payload and is summed
        /// by GetEPAPayloadLength; each ParameterNumber matches the second number written in the
        /// config lines and the case tested in GetEPAMacroString.
        /// </summary>
        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize
        { get { return 3; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_TYPE_PropertyID
        { get { return 431; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_FCY_ParameterNumber
        { get { return 2; } }

        /// <summary>
        /// Equals the FCY validator's 10-character limit, so any stored FCY fits its padded width
        /// without overflow; GAIN, SLOPE, SFT and BW keep the same match with limits 7, 7, 3 and 7.
        /// </summary>
        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize
        { get { return 10; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_FCY_PropertyID
        { get { return 432; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_GAIN_ParameterNumber
        { get { return 3; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize
        { get { return 7; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_GAIN_PropertyID
        { get { return 433; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_ParameterNumber
        { get { return 4; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        { get { return 7; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_PropertyID
        { get { return 434; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SFT_ParameterNumber
        { get { return 5; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize
        { get { return 3; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_SFT_PropertyID
        { get { return 435; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_BW_ParameterNumber
        { get { return 6; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize
        { get { return 7; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_BW_PropertyID
        { get { return 436; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_ParameterNumber
        { get { return 7; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        { get { return 6; } }

        public static uint  TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_PropertyID
        { get { return 437; } }

        /// <summary>
        /// ID has parameter number 0 and width 0, so it never occupies space in the command payload
        /// and adds nothing to the payload length.
        /// </summary>
        public static uint  ID_ParameterNumber
        { get { return 0; } }

        public static uint  ID_MaxParameterSize
        { get { return 0; } }

        public static uint  ID_PropertyID
        { get { return 3413; } }

        public static uint  RmrLabel_ParameterNumber
        { get { return 0; } }

        public static uint  RmrLabel_MaxParameterSize
        { get { return 0; } }

        public static uint  RmrLabel_PropertyID
        { get { return 65538; } }

        // Public functions

        public virtual void SetDefaultValues()
        {
            // Goes through the setters, so each default is validated and, once a handler is
            // attached, raises its own PropertyChanged event; 0 and empty strings pass every
            // validator.
            TIMP017Output_LineFILTER_1_FILTER_1_TYPE    = 0;
            TIMP017Output_LineFILTER_1_FILTER_1_FCY = "";
            TIMP017Output_LineFILTER_1_FILTER_1_GAIN = "";
            TIMP017Output_LineFILTER_1_FILTER_1_SLOPE = "";
            TIMP017Output_LineFILTER_1_FILTER_1_SFT = "";
            TIMP017Output_LineFILTER_1_FILTER_1_BW = "";
            TIMP017Output_LineFILTER_1_FILTER_1_ENABLE  = 0;
            ID = 0;
            RmrLabel = "";
        }
        
        /// <summary>
        /// Reads the other object through its getters and writes through this object's setters, so
        /// up to nine events can fire and each value is re-checked against this object's rules; a
        /// null argument throws.
        /// </summary>
        public void SetValues(CTIMP017Output_LineFILTER_1 timp017output_linefilter_1)
        {
            TIMP017Output_LineFILTER_1_FILTER_1_TYPE    = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE;
            TIMP017Output_LineFILTER_1_FILTER_1_FCY = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY;
            TIMP017Output_LineFILTER_1_FILTER_1_GAIN = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN;
            TIMP017Output_LineFILTER_1_FILTER_1_SLOPE = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE;
            TIMP017Output_LineFILTER_1_FILTER_1_SFT = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT;
            TIMP017Output_LineFILTER_1_FILTER_1_BW = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_BW;
            TIMP017Output_LineFILTER_1_FILTER_1_ENABLE  = timp017output_linefilter_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE;
            ID = timp017output_linefilter_1.ID;
            RmrLabel = timp017output_linefilter_1.RmrLabel;
        }

        public override bool Equals(Object other)
        {
            // Compares the stored struct values directly; strings use value equality, and a null
            // or different-type argument yields false.
            return (other is CTIMP017Output_LineFILTER_1 &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW &&
                    _TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE &&
                    _TIMP017Output_LineFILTER_1.ID == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.ID &&
                    _TIMP017Output_LineFILTER_1.RmrLabel == ((CTIMP017Output_LineFILTER_1)other)._TIMP017Output_LineFILTER_1.RmrLabel) ? true : false;
        }

        /// <summary>
        /// Objects that are Equal always share an ID, so this agrees with Equals; objects differing
        /// only in other settings share a hash.
        /// </summary>
        public override int GetHashCode() => ID.GetHashCode();
        
        public virtual bool IsValid()
        {
            // Re-checks the stored values without clamping; any null string makes the result
            // false.
            return (IsValidTIMP017Output_LineFILTER_1_FILTER_1_TYPE(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_TYPE) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_FCY(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_FCY) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_GAIN(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_GAIN) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_SLOPE(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SLOPE) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_SFT(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_SFT) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_BW(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_BW) &&
                    IsValidTIMP017Output_LineFILTER_1_FILTER_1_ENABLE(_TIMP017Output_LineFILTER_1.TIMP017Output_LineFILTER_1_FILTER_1_ENABLE) &&
                    IsValidID(_TIMP017Output_LineFILTER_1.ID) &&
                    IsValidRmrLabel(_TIMP017Output_LineFILTER_1.RmrLabel)) ? true : false;
        }
        
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the "2,<ID>," prefix; with ID 5 and TYPE 3 the first line written is
            // "2,5,2,1,3" followed by CRLF.
            var initialText = $"{(ushort)2},{ID},";

            GetEPAConfigString(initialText, ref configString);
        }
        
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends rather than replaces, so callers can collect several blocks into one string;
            // C# concatenation treats a null configString as empty. Seven lines are added, one per
            // parameter 1–7, and ID and RmrLabel get no line of their own.
            configString += $"{configBeginning}{(ushort)2},{(ushort)1},{TIMP017Output_LineFILTER_1_FILTER_1_TYPE}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)2},{TIMP017Output_LineFILTER_1_FILTER_1_FCY}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)3},{TIMP017Output_LineFILTER_1_FILTER_1_GAIN}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)4},{TIMP017Output_LineFILTER_1_FILTER_1_SLOPE}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)5},{TIMP017Output_LineFILTER_1_FILTER_1_SFT}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)6},{TIMP017Output_LineFILTER_1_FILTER_1_BW}\r\n";
            configString += $"{configBeginning}{(ushort)2},{(ushort)7},{TIMP017Output_LineFILTER_1_FILTER_1_ENABLE}\r\n";
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the caller's string instead of appending, and has no trailing comma; with
            // ID 5 it yields "2,5".
            configString = $"{(ushort)2},{ID}";
        }
        
        public virtual void GetEPAMacroString(string prefix, 
                                              uint   subBlockNumber, 
                                              uint   parameterNumber,
                                              ref string macrostring)
        {
            // Cleared first so any unmatched sub-block or parameter number leaves an empty string
            // rather than the caller's old text.
            macrostring = String.Empty;

            switch(subBlockNumber)
            {
                // Same sub-block number 2 that GetEPAConfigString writes into every line.
                case 2:   // LINEFILTER_1 

                    switch(parameterNumber)
                    {
                        // Example: prefix "P", parameter 1 and TYPE 4 give "P,4"; the value is
                        // written in the same plain form as in the config lines, not padded as in
                        // the command payload.
                        case 1:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_TYPE}";
                            break;


                        case 2:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_FCY}";
                            break;


                        case 3:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_GAIN}";
                            break;


                        case 4:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_SLOPE}";
                            break;


                        case 5:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_SFT}";
                            break;


                        case 6:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_BW}";
                            break;


                        case 7:

                            macrostring = $"{prefix},{TIMP017Output_LineFILTER_1_FILTER_1_ENABLE}";
                            break;


                        // Parameter numbers outside 1–7, including 0 used for ID and RmrLabel,
                        // leave macrostring empty.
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
            // The total depends only on the fixed widths, not on current values: 3+10+7+7+3+7+6+0
            // = 43, so the result is always "43".
            UInt32 payloadLengthInt = 0;
            
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize;
            payloadLengthInt += TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize;
            payloadLengthInt += ID_MaxParameterSize;

            payloadLength = $"{payloadLengthInt}";
        }
        
        /// <summary>
        /// Appends to the caller's string rather than replacing it. Field order must match the read
        /// order in SetEPACommandPayload. The string fields are padded with '\0' to their
        /// MaxParameterSize width, so the reader's fixed offsets line up.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Passes the value, its field width of 3, and the length of its decimal text; for TYPE
            // 11 the third argument is 2.
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_1_FILTER_1_TYPE, TIMP017Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017Output_LineFILTER_1_FILTER_1_TYPE.ToString().Length);

            // PadRight only lengthens: "1000" becomes "1000" plus six '\0' characters for 10 in
            // all; a longer string would not be cut, which is why the setter caps FCY at 10
            // characters.
            payload += TIMP017Output_LineFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');

            payload += TIMP017Output_LineFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');

            payload += TIMP017Output_LineFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');

            payload += TIMP017Output_LineFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');

            payload += TIMP017Output_LineFILTER_1_FILTER_1_BW.PadRight((int)TIMP017Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');

            // ENABLE is written last with a width of 6, completing the 43-character total that
            // GetEPAPayloadLength reports.
            payload += C1Packet.ConvertNumberToString(TIMP017Output_LineFILTER_1_FILTER_1_ENABLE, TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017Output_LineFILTER_1_FILTER_1_ENABLE.ToString().Length);
        }
        
        public virtual void SetEPACommandPayload(string payload)
        {
            // currentIndex is passed by ref into ConvertStringToNumber, and the string reads that
            // follow start from whatever index that call leaves.
            Int32 currentIndex = 0;

            // Convert.ToByte throws OverflowException if the parsed number is above 255; numbers
            // from 12 to 255 pass the conversion and are then clamped to 11 by the setter.
            TIMP017Output_LineFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentIndex, TIMP017Output_LineFILTER_1_FILTER_1_TYPE_MaxParameterSize));

            // Substring throws ArgumentOutOfRangeException if the payload is shorter than the
            // expected fixed width. Trim removes '\0' from both ends, so "1000" plus six NULs
            // reads back as "1000"; the trimmed string is never longer than 10 characters, so the
            // setter accepts it.
            TIMP017Output_LineFILTER_1_FILTER_1_FCY = payload.Substring(currentIndex, (Int32)TIMP017Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim('\0');
            // The index moves by the full field width, not by the trimmed length, keeping later
            // fields aligned.
            currentIndex += (Int32)TIMP017Output_LineFILTER_1_FILTER_1_FCY_MaxParameterSize;

            TIMP017Output_LineFILTER_1_FILTER_1_GAIN = payload.Substring(currentIndex, (Int32)TIMP017Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim('\0');
            currentIndex += (Int32)TIMP017Output_LineFILTER_1_FILTER_1_GAIN_MaxParameterSize;

            TIMP017Output_LineFILTER_1_FILTER_1_SLOPE = payload.Substring(currentIndex, (Int32)TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim('\0');
            currentIndex += (Int32)TIMP017Output_LineFILTER_1_FILTER_1_SLOPE_MaxParameterSize;

            TIMP017Output_LineFILTER_1_FILTER_1_SFT = payload.Substring(currentIndex, (Int32)TIMP017Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim('\0');
            currentIndex += (Int32)TIMP017Output_LineFILTER_1_FILTER_1_SFT_MaxParameterSize;

            TIMP017Output_LineFILTER_1_FILTER_1_BW = payload.Substring(currentIndex, (Int32)TIMP017Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize).Trim('\0');
            currentIndex += (Int32)TIMP017Output_LineFILTER_1_FILTER_1_BW_MaxParameterSize;

            // Assigned through the setter, so a parsed ENABLE value above 2 is clamped to 2.
            TIMP017Output_LineFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref currentIndex, TIMP017Output_LineFILTER_1_FILTER_1_ENABLE_MaxParameterSize));

        }

        // Protected functions

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_TYPE(byte timp017output_linefilter_1_filter_1_type)
        {
            // Accepts 0 through 11; because the setter clamps first, any byte it passes in is
            // accepted here.
            bool isValid = true;    // assume everything is good to start - negate on any failure

            if(timp017output_linefilter_1_filter_1_type < 0 || 
               timp017output_linefilter_1_filter_1_type > 11)
            { isValid = false; }
            else if(timp017output_linefilter_1_filter_1_type % 1 != 0 &&
                    timp017output_linefilter_1_filter_1_type != 11)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_FCY(string timp017output_linefilter_1_filter_1_fcy)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Null fails, while an empty string is valid, which lets SetDefaultValues and the
            // constructor store "".
            if(timp017output_linefilter_1_filter_1_fcy == null || timp017output_linefilter_1_filter_1_fcy.Length < 0 ||
               timp017output_linefilter_1_filter_1_fcy.Length > 10)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_GAIN(string timp017output_linefilter_1_filter_1_gain)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Same pattern with a 7-character ceiling, matching GAIN's payload width.
            if(timp017output_linefilter_1_filter_1_gain == null || timp017output_linefilter_1_filter_1_gain.Length < 0 ||
               timp017output_linefilter_1_filter_1_gain.Length > 7)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_SLOPE(string timp017output_linefilter_1_filter_1_slope)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Same pattern with a 7-character ceiling, matching SLOPE's payload width.
            if(timp017output_linefilter_1_filter_1_slope == null || timp017output_linefilter_1_filter_1_slope.Length < 0 ||
               timp017output_linefilter_1_filter_1_slope.Length > 7)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_SFT(string timp017output_linefilter_1_filter_1_sft)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Ceiling of 3 characters, matching SFT's payload width.
            if(timp017output_linefilter_1_filter_1_sft == null || timp017output_linefilter_1_filter_1_sft.Length < 0 ||
               timp017output_linefilter_1_filter_1_sft.Length > 3)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_BW(string timp017output_linefilter_1_filter_1_bw)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Ceiling of 7 characters, matching BW's payload width.
            if(timp017output_linefilter_1_filter_1_bw == null || timp017output_linefilter_1_filter_1_bw.Length < 0 ||
               timp017output_linefilter_1_filter_1_bw.Length > 7)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidTIMP017Output_LineFILTER_1_FILTER_1_ENABLE(byte timp017output_linefilter_1_filter_1_enable)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Accepts 0, 1 and 2; the ENABLE setter's clamp means any value it passes in falls in
            // this range.
            if(timp017output_linefilter_1_filter_1_enable < 0 || 
               timp017output_linefilter_1_filter_1_enable > 2)
            { isValid = false; }
            else if(timp017output_linefilter_1_filter_1_enable % 1 != 0 &&
                    timp017output_linefilter_1_filter_1_enable != 2)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Accepts 0 through 4294967040, the same ceiling the ID setter clamps to.
            if(id < 0 || 
               id > 4294967040L)
            { isValid = false; }
            else if(id % 1 != 0 &&
                    id != 4294967040L)
            { isValid = false; }


            return (isValid);
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;    // assume everything is good to start - negate on any failure

            // Null fails; 0 to 255 characters pass.
            if(rmrlabel == null || rmrlabel.Length < 0 ||
               rmrlabel.Length > 255)
            { isValid = false; }


            return (isValid);
        }

        /// <summary>
        /// Field order mirrors the properties, with byte, byte and uint members between the
        /// strings; the layout attribute affects only how the struct would be marshalled, while the
        /// class reads and writes it as an ordinary value-type field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017Output_LineFILTER_1 
        {
            public byte     TIMP017Output_LineFILTER_1_FILTER_1_TYPE;
            public string   TIMP017Output_LineFILTER_1_FILTER_1_FCY;
            public string   TIMP017Output_LineFILTER_1_FILTER_1_GAIN;
            public string   TIMP017Output_LineFILTER_1_FILTER_1_SLOPE;
            public string   TIMP017Output_LineFILTER_1_FILTER_1_SFT;
            public string   TIMP017Output_LineFILTER_1_FILTER_1_BW;
            public byte     TIMP017Output_LineFILTER_1_FILTER_1_ENABLE;
            public uint     ID;
            public string   RmrLabel;
        }

        // Public events

        public   virtual event PropertyChangedEventHandler      PropertyChanged;
        
        // Protected functions

        protected virtual void OnPropertyChanged(string name)
        {
            // An event is raised only when a handler is attached and _SendNotification is true;
            // nothing compares old and new values, so rewriting the same value still notifies.
            if(PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
