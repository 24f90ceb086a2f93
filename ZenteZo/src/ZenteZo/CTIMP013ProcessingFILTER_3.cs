/*
 * Holds one filter parameter set as typed properties over a private struct, checks every write,
 * and converts the set to and from the text formats used for configuration and command exchange.
 * Each public setter clamps numeric input to its range, checks it with the matching IsValid
 * method, stores it in the struct and raises PropertyChanged. A rejected value is dropped silently
 * and the old one stays. The static ParameterNumber and MaxParameterSize values drive the
 * serializers. GetEPAConfigString writes one line per field keyed by parameter number,
 * GetEPACommandPayload writes fixed-width fields in a set order, and SetEPACommandPayload reads
 * them back in that order through the setters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Exposes each struct field as a property whose setter is the single checked entry point for
    /// writes. Equals, IsValid and the serializers read either the struct or the properties, and
    /// both hold the same values because the getters return the struct fields unchanged.
    /// </summary>
    public class CTIMP013ProcessingFILTER_3 : INotifyPropertyChanged
    {
#region Data Members
        /// <summary>
        /// Backing store for every public property. The properties read and write its fields
        /// directly, while Equals and IsValid read the fields without going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP013ProcessingFILTER_3
        {

            /// <summary>
            /// Numeric selector kept in the range 0 to 11 by its setter's clamp.
            /// </summary>
            public byte TIMP013ProcessingFILTER_3_FILTER_3_TYPE;
            /// <summary>
            /// Free text of at most 10 characters, matching the 10-character slot it takes in the
            /// command payload.
            /// </summary>
            public string TIMP013ProcessingFILTER_3_FILTER_3_FCY;
            /// <summary>
            /// Free text of at most 7 characters, the width of its payload slot.
            /// </summary>
            public string TIMP013ProcessingFILTER_3_FILTER_3_GAIN;
            /// <summary>
            /// Free text of at most 7 characters, the width of its payload slot.
            /// </summary>
            public string TIMP013ProcessingFILTER_3_FILTER_3_SLOPE;
            /// <summary>
            /// Free text of at most 3 characters, the width of its payload slot.
            /// </summary>
            public string TIMP013ProcessingFILTER_3_FILTER_3_SFT;
            /// <summary>
            /// Free text of at most 7 characters, the width of its payload slot.
            /// </summary>
            public string TIMP013ProcessingFILTER_3_FILTER_3_BW;
            /// <summary>
            /// Numeric flag kept in the range 0 to 2 by its setter's clamp.
            /// </summary>
            public byte TIMP013ProcessingFILTER_3_FILTER_3_ENABLE;
            /// <summary>
            /// Identifier used as the hash code and written at the start of each config line; it is
            /// not part of the command payload.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Label of up to 255 characters; no serializer in this class writes or reads it.
            /// </summary>
            public string RmrLabel;
        }
        /// <summary>
        /// Single instance of the value struct; copying this object means copying through
        /// SetValues, not sharing this field.
        /// </summary>
        STIMP013ProcessingFILTER_3 _TIMP013ProcessingFILTER_3;
#endregion
#region Un-supported XML elements
        // to keep track of any unknown nodes found while decoding the XML
        protected List<XElement> _UnknownNodes = new List<XElement>();
        // To keep track of any unknown attributes found while decoding the XML
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
#endregion
        /// <summary>
        /// Second gate in OnPropertyChanged: when false, setters still store values but raise no
        /// event.
        /// </summary>
        private bool _SendNotification = true;
        /// <summary>
        /// The string fields are set to empty directly before defaults are applied, so they are
        /// never null even if an override of SetDefaultValues leaves some of them alone.
        /// </summary>
        public CTIMP013ProcessingFILTER_3()
        {
            _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY = String.Empty;
            _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN = String.Empty;
            _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = String.Empty;
            _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT = String.Empty;
            _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW = String.Empty;
            _TIMP013ProcessingFILTER_3.RmrLabel = String.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            SetDefaultValues();
        }
        /// <summary>
        /// Copy constructor: this() applies the defaults first, then every field is overwritten
        /// from the source.
        /// </summary>
        public CTIMP013ProcessingFILTER_3(CTIMP013ProcessingFILTER_3 timp013processingfilter_3): this()
        {
            // Values pass through the setters, so the copy is clamped and checked again. A source
            // with a null string field would leave the default empty string in place. A null
            // source throws on its first property read.
            SetValues(timp013processingfilter_3);
        }
        // destructor
        ~CTIMP013ProcessingFILTER_3()
        {
        }
        /// <summary>
        /// Setter clamps first and then checks. Because any byte above 11 becomes 11, every value
        /// passed to this setter is stored. For example, 20 is stored as 11.
        /// </summary>
        public byte TIMP013ProcessingFILTER_3_FILTER_3_TYPE
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE;
            }
            set
            {
                // Works on a local copy so that the clamped value, not the raw input, is checked
                // and stored.
                byte newValue = value;
                if (newValue > 11)
                    newValue = 11;
                if (newValue < 0)
                    newValue = 0;
                // PropertyChanged fires on every accepted write, even when the new value equals
                // the old one.
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_TYPE(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_TYPE");
                }
            }
        }
        /// <summary>
        /// Unlike the numeric setters, string setters do not truncate. A value longer than 10
        /// characters, or null, is rejected and the previous text stays, with no event raised.
        /// </summary>
        public string TIMP013ProcessingFILTER_3_FILTER_3_FCY
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY;
            }
            set
            {
                string newValue = value;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_FCY(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_FCY");
                }
            }
        }
        /// <summary>
        /// Rejects null or anything over 7 characters; the empty string is accepted.
        /// </summary>
        public string TIMP013ProcessingFILTER_3_FILTER_3_GAIN
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN;
            }
            set
            {
                string newValue = value;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_GAIN(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_GAIN");
                }
            }
        }
        /// <summary>
        /// Rejects null or anything over 7 characters; the empty string is accepted.
        /// </summary>
        public string TIMP013ProcessingFILTER_3_FILTER_3_SLOPE
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE;
            }
            set
            {
                string newValue = value;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_SLOPE(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_SLOPE");
                }
            }
        }
        /// <summary>
        /// Rejects null or anything over 3 characters; the empty string is accepted.
        /// </summary>
        public string TIMP013ProcessingFILTER_3_FILTER_3_SFT
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT;
            }
            set
            {
                string newValue = value;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_SFT(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_SFT");
                }
            }
        }
        /// <summary>
        /// Rejects null or anything over 7 characters; the empty string is accepted.
        /// </summary>
        public string TIMP013ProcessingFILTER_3_FILTER_3_BW
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW;
            }
            set
            {
                string newValue = value;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_BW(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_BW");
                }
            }
        }
        /// <summary>
        /// Clamps to at most 2 before checking, so 5 is stored as 2 and every byte is accepted.
        /// </summary>
        public byte TIMP013ProcessingFILTER_3_FILTER_3_ENABLE
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE;
            }
            set
            {
                byte newValue = value;
                if (newValue > 2)
                    newValue = 2;
                if (newValue < 0)
                    newValue = 0;
                if (IsValidTIMP013ProcessingFILTER_3_FILTER_3_ENABLE(newValue))
                {
                    _TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = newValue;
                    OnPropertyChanged("TIMP013ProcessingFILTER_3_FILTER_3_ENABLE");
                }
            }
        }
        /// <summary>
        /// Clamps to at most 4294967040, so a larger uint is stored as that ceiling rather than
        /// rejected.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.ID;
            }
            set
            {
                uint newValue = value;
                if (newValue > 4294967040)
                    newValue = 4294967040;
                if (newValue < 0)
                    newValue = 0;
                if (IsValidID(newValue))
                {
                    _TIMP013ProcessingFILTER_3.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Rejects null or anything over 255 characters.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP013ProcessingFILTER_3.RmrLabel;
            }
            set
            {
                string newValue = value;
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP013ProcessingFILTER_3.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /// <summary>
        /// Parameter number 1 identifies this field in config lines and is the switch key in
        /// GetEPAMacroString.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Width of this field's slot in the command payload, and its share of the total in
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        /// <summary>
        /// Fixed identifier exposed to callers; nothing in this class reads it.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_TYPE_PropertyID
        {
            get
            {
                return 632;
            }
        }
        /// <summary>
        /// Parameter number 2; the FCY config line and macro case use it.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// 10 matches the length limit in the FCY check, so padding to this width never has to cut
        /// text.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_FCY_PropertyID
        {
            get
            {
                return 633;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        /// <summary>
        /// 7 matches the GAIN length limit, keeping the padded slot exactly 7 characters.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_GAIN_PropertyID
        {
            get
            {
                return 634;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        /// <summary>
        /// 7 matches the SLOPE length limit.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            get
            {
                return 635;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        /// <summary>
        /// 3 matches the SFT length limit.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_SFT_PropertyID
        {
            get
            {
                return 636;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        /// <summary>
        /// 7 matches the BW length limit.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_BW_PropertyID
        {
            get
            {
                return 637;
            }
        }
        /// <summary>
        /// Parameter number 7 is the highest; GetEPAMacroString returns empty for any number above
        /// it.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        /// <summary>
        /// Width 6 is the ENABLE slot in the payload even though the value itself never exceeds 2.
        /// </summary>
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        public static uint TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            get
            {
                return 638;
            }
        }
        /// <summary>
        /// ID has parameter number 0 and is not emitted as its own config line; it appears only in
        /// the line prefix.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Size 0 means ID adds nothing to the payload length, consistent with its absence from the
        /// command payload.
        /// </summary>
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
        /// <summary>
        /// RmrLabel has parameter number 0 and size 0; it takes part in no config line, macro or
        /// payload.
        /// </summary>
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
#region Init and Validity
        /// <summary>
        /// Every assignment goes through a setter, so defaults are checked like any other input.
        /// When subscribers exist and notifications are on, this raises one PropertyChanged per
        /// field.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013ProcessingFILTER_3_FILTER_3_TYPE = 0;
            TIMP013ProcessingFILTER_3_FILTER_3_FCY = "";
            TIMP013ProcessingFILTER_3_FILTER_3_GAIN = "";
            TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = "";
            TIMP013ProcessingFILTER_3_FILTER_3_SFT = "";
            TIMP013ProcessingFILTER_3_FILTER_3_BW = "";
            TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Copies field by field through the setters in the payload order, then ID and RmrLabel.
        /// Each accepted value raises its own event on this object.
        /// </summary>
        public void SetValues(CTIMP013ProcessingFILTER_3 timp013processingfilter_3)
        {
            TIMP013ProcessingFILTER_3_FILTER_3_TYPE = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE;
            TIMP013ProcessingFILTER_3_FILTER_3_FCY = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY;
            TIMP013ProcessingFILTER_3_FILTER_3_GAIN = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN;
            TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE;
            TIMP013ProcessingFILTER_3_FILTER_3_SFT = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT;
            TIMP013ProcessingFILTER_3_FILTER_3_BW = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_BW;
            TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = timp013processingfilter_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE;
            ID = timp013processingfilter_3.ID;
            RmrLabel = timp013processingfilter_3.RmrLabel;
        }
        /// <summary>
        /// Compares all nine struct fields, including ID and RmrLabel. Strings use ==, which
        /// compares by value and is case sensitive. A null argument or another type returns false.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (!(other is CTIMP013ProcessingFILTER_3))
            {
                return false;
            }

            // The cast is safe here because the is-check above has already returned for any other
            // type.
            return
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW 
                && 
                this._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE 
                && 
                this._TIMP013ProcessingFILTER_3.ID == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.ID 
                && 
                this._TIMP013ProcessingFILTER_3.RmrLabel == ((CTIMP013ProcessingFILTER_3)other)._TIMP013ProcessingFILTER_3.RmrLabel                 ;
        }
        /// <summary>
        /// Hashes only ID. Equal objects always have equal IDs, so this stays consistent with
        /// Equals, though objects differing only in other fields share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each field's check on the stored values. Because writes go through the same
        /// checks, it returns true unless a derived class changes the struct or the checks.
        /// </summary>
        public virtual bool IsValid()
        {
            return 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_TYPE(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_TYPE)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_FCY(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_FCY)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_GAIN(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_GAIN)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_SLOPE(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_SFT(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_SFT)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_BW(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_BW)
                && 
                IsValidTIMP013ProcessingFILTER_3_FILTER_3_ENABLE(_TIMP013ProcessingFILTER_3.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE)
                && 
                IsValidID(_TIMP013ProcessingFILTER_3.ID)
                && 
                IsValidRmrLabel(_TIMP013ProcessingFILTER_3.RmrLabel)                ;
        }
        /// <summary>
        /// Builds the per-line prefix from the fixed block number 6 and the ID, then appends the
        /// field lines. For ID 12 the prefix is "6,12,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The (ushort) cast only fixes the type passed to Format; the text is still "6".
            string configBeginning = String.Format("{0},{1},", (ushort)6, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends seven lines, one per payload field, to configString; it never clears it. Each
        /// line is prefix, block 6, parameter number and current value. For prefix "6,12," and TYPE
        /// 3 the first line reads "6,12,6,1,3" followed by CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // String fields are written as stored, so an empty FCY produces a line ending in "2,"
            // with nothing after it.
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_TYPE_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_TYPE, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_FCY_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_FCY, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_GAIN_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_GAIN, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_SFT_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_SFT, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_BW_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_BW, "\r\n");
            configString += String.Format("{0}{1},{2},{3}{4}", configBeginning, (ushort)6, TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_ParameterNumber, this.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE, "\r\n");
        }
        /// <summary>
        /// Unlike GetEPAConfigString, this replaces configString instead of appending. For ID 12
        /// the result is "6,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", (ushort)6, ID);
        }
        /// <summary>
        /// Answers with prefix and one field's current value when subBlockNumber is 6 and
        /// parameterNumber is 1 to 7. For prefix "M", block 6, parameter 2 and FCY "1000", the
        /// result is "M,1000".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Clearing first means every early return and unmatched case leaves an empty string,
            // not a caller's old value.
            macrostring = string.Empty;
            string macroString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only block 6 belongs to this class; any other block number yields the empty string
            // set above.
            if (subBlockNumber != 6)
                return;

            switch (parameterNumber)
            {
                case 1:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_TYPE);
                    break;
                case 2:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_FCY);
                    break;
                case 3:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_GAIN);
                    break;
                case 4:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_SLOPE);
                    break;
                case 5:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_SFT);
                    break;
                case 6:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_BW);
                    break;
                case 7:
                    macrostring = String.Format("{0},{1}", prefix, TIMP013ProcessingFILTER_3_FILTER_3_ENABLE);
                    break;
                // Parameter 0, which ID and RmrLabel use, and numbers above 7 fall here and leave
                // the result empty.
                default:
                    break;
            }
        }
        /// <summary>
        /// Sums the fixed slot widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as the text
        /// "43". It reflects the slot sizes, not the current values.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = 0;
            length += TIMP013ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize;
            length += TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize;
            length += ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }
        /// <summary>
        /// Appends to the existing payload and does not replace it. The order and widths must stay
        /// in step with SetEPACommandPayload, which expects FCY, GAIN, SLOPE, SFT and BW as
        /// slices of 10, 7, 7, 3 and 7 characters.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The third argument is the digit count of TYPE's decimal text, for example 2 for the
            // value 11. The width argument is the 3-character TYPE slot.
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP013ProcessingFILTER_3_FILTER_3_TYPE, TIMP013ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize, this.TIMP013ProcessingFILTER_3_FILTER_3_TYPE.ToString().Length);
            // String fields are padded with '\0' to their MaxParameterSize.
            payload += this.TIMP013ProcessingFILTER_3_FILTER_3_FCY.PadRight((int)TIMP013ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
            // PadRight adds '\0' up to 7 characters but never shortens. For example, "3.5" becomes
            // "3.5" followed by four '\0'. The setter's 7-character limit keeps the slot exact.
            payload += this.TIMP013ProcessingFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP013ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
            // Same fixed 7-character slot as GAIN, so the next field starts at a known offset.
            payload += this.TIMP013ProcessingFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
            // SFT takes only 3 characters; its setter's limit of 3 keeps later offsets fixed.
            payload += this.TIMP013ProcessingFILTER_3_FILTER_3_SFT.PadRight((int)TIMP013ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
            // BW fills the last string slot of 7 characters before the numeric ENABLE field.
            payload += this.TIMP013ProcessingFILTER_3_FILTER_3_BW.PadRight((int)TIMP013ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
            // ENABLE uses a 6-character slot and passes its own digit count, always 1 since the
            // value is 0 to 2.
            payload += C1Packet.ConvertNumberToString((decimal)this.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE, TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize, this.TIMP013ProcessingFILTER_3_FILTER_3_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Reads the fields in the same order GetEPACommandPayload writes them: TYPE, FCY,
        /// GAIN, SLOPE, SFT, BW, ENABLE. Every value goes through its setter, so clamping and
        /// validation apply and PropertyChanged fires for each field, even an unchanged one.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Read cursor into payload. It is passed by ref to the numeric reader and advanced by
            // hand after each string slice.
            int Current_Position = 0;
            // The reader is handed the cursor by ref, so the string slices below start wherever it
            // leaves the cursor. Convert.ToByte throws if the number lies outside 0 to 255; a
            // value from 12 to 255 reaches the setter and is clamped to 11.
            TIMP013ProcessingFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Current_Position, TIMP013ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize));
            // Takes exactly 10 characters and trims '\0' from both ends. For example, "1000"
            // followed by six '\0' becomes "1000". Substring throws if fewer than 10 characters
            // remain.
            TIMP013ProcessingFILTER_3_FILTER_3_FCY = payload.Substring(Current_Position, (int)TIMP013ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim('\0');
            // The cursor moves by the full slot width, not the trimmed length, so the next slice
            // lines up with the writer's padding.
            Current_Position += (int)TIMP013ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize;
            // 7-character GAIN slot, trimmed of its '\0' padding.
            TIMP013ProcessingFILTER_3_FILTER_3_GAIN = payload.Substring(Current_Position, (int)TIMP013ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim('\0');
            Current_Position += (int)TIMP013ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize;
            // 7-character SLOPE slot. Fields set before a throw here keep their new values,
            // because earlier setters have already run.
            TIMP013ProcessingFILTER_3_FILTER_3_SLOPE = payload.Substring(Current_Position, (int)TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim('\0');
            Current_Position += (int)TIMP013ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
            // 3-character SFT slot, the narrowest string field.
            TIMP013ProcessingFILTER_3_FILTER_3_SFT = payload.Substring(Current_Position, (int)TIMP013ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim('\0');
            Current_Position += (int)TIMP013ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize;
            // 7-character BW slot; after it the cursor sits at the start of the ENABLE field.
            TIMP013ProcessingFILTER_3_FILTER_3_BW = payload.Substring(Current_Position, (int)TIMP013ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize).Trim('\0');
            Current_Position += (int)TIMP013ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize;
            // Last read; a number above 2 that still fits in a byte is clamped to 2 by the setter.
            TIMP013ProcessingFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref Current_Position, TIMP013ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }
        /// <summary>
        /// Accepts 0 to 11, the same range the setter clamps to, so the setter's calls always pass.
        /// IsValid and derived classes also call it.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_TYPE(byte timp013processingfilter_3_filter_3_type)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_type < 0 || timp013processingfilter_3_filter_3_type > 11)
            {
                retVal = false;
            }
            else if (timp013processingfilter_3_filter_3_type%1 != 0 && timp013processingfilter_3_filter_3_type != 11)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Rejects null and text over 10 characters. The empty string passes, so an unset field
        /// still serializes as an all-'\0' slot.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_FCY(string timp013processingfilter_3_filter_3_fcy)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_fcy == null ||timp013processingfilter_3_filter_3_fcy.Length < 0 || timp013processingfilter_3_filter_3_fcy.Length > 10)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Same rule with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_GAIN(string timp013processingfilter_3_filter_3_gain)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_gain == null ||timp013processingfilter_3_filter_3_gain.Length < 0 || timp013processingfilter_3_filter_3_gain.Length > 7)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Same rule with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_SLOPE(string timp013processingfilter_3_filter_3_slope)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_slope == null ||timp013processingfilter_3_filter_3_slope.Length < 0 || timp013processingfilter_3_filter_3_slope.Length > 7)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Same rule with a limit of 3 characters.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_SFT(string timp013processingfilter_3_filter_3_sft)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_sft == null ||timp013processingfilter_3_filter_3_sft.Length < 0 || timp013processingfilter_3_filter_3_sft.Length > 3)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Same rule with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_BW(string timp013processingfilter_3_filter_3_bw)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_bw == null ||timp013processingfilter_3_filter_3_bw.Length < 0 || timp013processingfilter_3_filter_3_bw.Length > 7)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Accepts 0 to 2, the range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP013ProcessingFILTER_3_FILTER_3_ENABLE(byte timp013processingfilter_3_filter_3_enable)
        {
            bool retVal = true;

            if (timp013processingfilter_3_filter_3_enable < 0 || timp013processingfilter_3_filter_3_enable > 2)
            {
                retVal = false;
            }
            else if (timp013processingfilter_3_filter_3_enable%1 != 0 && timp013processingfilter_3_filter_3_enable != 2)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Accepts 0 up to 4294967040, the same ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;

            if (id < 0 || id > 4294967040)
            {
                retVal = false;
            }
            else if (id%1 != 0 && id != 4294967040)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Rejects null and labels over 255 characters; the empty default passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool retVal = true;

            if (rmrlabel == null ||rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                retVal = false;
            }

            return retVal;
        }
#endregion

#region INotifyPropertyChanged Members
        /// <summary>
        /// Virtual so a derived class can supply its own event storage. OnPropertyChanged raises
        /// the event declared here.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        // Create the OnPropertyChanged method to raise the event
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises only when there are subscribers and notifications are switched on. During
            // construction no handler can be attached yet, so defaults and copied values raise
            // nothing.
            if(PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
#endregion               
    }
}
