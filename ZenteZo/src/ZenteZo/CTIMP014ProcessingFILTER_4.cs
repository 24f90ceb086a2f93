/*
 * Holds one set of nine settings (seven filter fields plus ID and RmrLabel) behind property
 * setters that clamp or validate each value and raise PropertyChanged, and turns those settings
 * into and out of text. The values live in one private struct. Apart from the constructor's
 * initial empty strings, every write goes through the properties, so any stored value has passed
 * its range or length check. GetEPAConfigString, GetEPAGroupConfigString and GetEPAMacroString
 * write comma-separated text keyed by sub-block 7 and by each field's ParameterNumber.
 * GetEPACommandPayload and SetEPACommandPayload write and read a fixed-width record whose field
 * widths come from the MaxParameterSize properties. The constructor fills in defaults first, so
 * copying or parsing starts from a valid object.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// An instance is mutable and exposes its state only through the properties. Two instances
    /// compare equal when all nine stored fields match, and listeners learn of each accepted
    /// assignment through PropertyChanged.
    /// </summary>
    public class CTIMP014ProcessingFILTER_4 : INotifyPropertyChanged
    {
        #region Structures
        /// <summary>
        /// Holds the nine stored values. Being private, it is reached only through this class; its
        /// layout attribute has no bearing on the text and payload formats built below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFILTER_4
        {
            /// <summary>
            /// TYPE and ENABLE are bytes kept within 0–11 and 0–2 by their setters. The five string
            /// fields are length-capped so each fits its fixed payload width exactly.
            /// </summary>
            public byte TIMP014ProcessingFILTER_4_FILTER_4_TYPE;
            public string TIMP014ProcessingFILTER_4_FILTER_4_FCY;
            public string TIMP014ProcessingFILTER_4_FILTER_4_GAIN;
            public string TIMP014ProcessingFILTER_4_FILTER_4_SLOPE;
            public string TIMP014ProcessingFILTER_4_FILTER_4_SFT;
            public string TIMP014ProcessingFILTER_4_FILTER_4_BW;
            public byte TIMP014ProcessingFILTER_4_FILTER_4_ENABLE;
            /// <summary>
            /// ID is written into the config prefix rather than as its own parameter line, and it
            /// alone feeds GetHashCode.
            /// </summary>
            public uint ID;
            /// <summary>
            /// RmrLabel takes part in Equals and IsValid but appears in none of the config, macro
            /// or payload formats.
            /// </summary>
            public string RmrLabel;
        }
        #endregion Structures
        #region Member Variables
        //Do not use this member variable directly as it will remove AddNotifiers that are subscribed to OnPropertyChanged
        //use the appropriate property that will set this member variable.
        private STIMP014ProcessingFILTER_4 _TIMP014ProcessingFILTER_4;
        //This variable keeps track of unknown elements we received from an outside
        //source (ex file, other ememory).  If the EPA block is changed after the
        //creation of this object it will lose the elements, but that is ok
        //since on a rare occasion, if the EPA is updated with new properties
        //and the program develops for this block have not been updated to take advantage,
        //this keeps from loosing that data.
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged raises the event only while this is true; it starts true and nothing
        /// in this class changes it.
        /// </summary>
        private bool _SendNotification = true;
        #endregion Member Variables

        #region Constructor
        //default constructor that allows client to set all values
        public CTIMP014ProcessingFILTER_4()
        {
            // A default struct holds null strings. Setting them to empty here keeps every string
            // field non-null before SetDefaultValues runs, so the getters, Equals and the
            // validators start from usable values.
            _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY = System.String.Empty;
            _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = System.String.Empty;
            _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = System.String.Empty;
            _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT = System.String.Empty;
            _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW = System.String.Empty;
            _TIMP014ProcessingFILTER_4.RmrLabel = System.String.Empty;
            // SetDefaultValues assigns through the setters, which raise PropertyChanged, but a
            // brand-new instance has no subscribers yet, so nobody is notified.
            SetDefaultValues();
        }
        //This constructor sets this to the values of the parameter
        public CTIMP014ProcessingFILTER_4(CTIMP014ProcessingFILTER_4 timp014processingfilter_4) : this()
        {
            // this() runs first, so the copy starts from defaults. SetValues then copies field by
            // field through the setters, which recheck each value. A null argument fails with a
            // NullReferenceException inside SetValues.
            SetValues(timp014processingfilter_4);
        }

        ~CTIMP014ProcessingFILTER_4()
        {
        }
        #endregion Constructor
        #region Properties
        //Use these public members to set member variables.
        //These perform validity checking when you set them and raise OnPropertyChanged when an
        //actual change to the value occured.
        public byte TIMP014ProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE; }
            set
            {
                //handle AddDual Notifiers, set to limits
                byte limitValue = value;
                // Clamps instead of rejecting: assigning 15 stores 11. Any byte already meets the
                // lower bound, so after clamping the validator below accepts every input and the
                // assignment always lands.
                if (limitValue > 11) limitValue = 11;
                if (limitValue < 0) limitValue = 0;
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE = limitValue;
                    // PropertyChanged fires on every accepted assignment, even when the new value
                    // equals the stored one, because no comparison with the old value is made.
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_TYPE");
                }
            }
        }
        public string TIMP014ProcessingFILTER_4_FILTER_4_FCY
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // String setters neither clamp nor trim. Null, or a string over 10 characters,
                // fails the check: the old value stays, with no exception and no event. An empty
                // string is accepted.
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_FCY");
                }
            }
        }
        public string TIMP014ProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // Same rule with a 7-character cap: assigning "abcdefgh" (8 characters) is ignored
                // and the previous GAIN stays.
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_GAIN");
                }
            }
        }
        public string TIMP014ProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // Cap of 7 characters, matching the SLOPE width used in the command payload.
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_SLOPE");
                }
            }
        }
        public string TIMP014ProcessingFILTER_4_FILTER_4_SFT
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // Cap of 3 characters, matching the SFT payload width, so SetEPACommandPayload
                // reads back exactly what GetEPACommandPayload wrote.
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_SFT");
                }
            }
        }
        public string TIMP014ProcessingFILTER_4_FILTER_4_BW
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // Cap of 7 characters, matching the BW payload width.
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_BW");
                }
            }
        }
        public byte TIMP014ProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE; }
            set
            {
                //handle AddDual Notifiers, set to limits
                byte limitValue = value;
                // Clamps to 0–2, so assigning 9 stores 2 and still raises PropertyChanged.
                if (limitValue > 2) limitValue = 2;
                if (limitValue < 0) limitValue = 0;
                if (IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = limitValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_4_FILTER_4_ENABLE");
                }
            }
        }
        public uint ID
        {
            get { return _TIMP014ProcessingFILTER_4.ID; }
            set
            {
                //handle AddDual Notifiers, set to limits
                uint limitValue = value;
                // Clamps to the upper limit: assigning 4294967295 stores 4294967040, which
                // IsValidID then accepts.
                if (limitValue > 4294967040) limitValue = 4294967040;
                if (limitValue < 0) limitValue = 0;
                if (IsValidID(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.ID = limitValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP014ProcessingFILTER_4.RmrLabel; }
            set
            {
                //handle AddDual Notifiers, set to limits
                string limitValue = value;
                // Null or labels over 255 characters are dropped silently; the old label stays and
                // no event is raised.
                if (IsValidRmrLabel(limitValue))
                {
                    _TIMP014ProcessingFILTER_4.RmrLabel = limitValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion Properties
        #region ChangeNotification
        /// <summary>
        /// Virtual event that listeners subscribe to; OnPropertyChanged raises it with this object
        /// as sender.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Checks for subscribers first, so raising with none attached does nothing. The name
            // passed matches the C# property name, which is what binding code looks up.
            if (PropertyChanged != null && _SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion ChangeNotification
        #region PublicUtilities
        /// <summary>
        /// Each field has three static numbers. ParameterNumber is the parameter column in config
        /// lines and the case label in GetEPAMacroString. MaxParameterSize is the fixed width in
        /// the command payload and is summed by GetEPAPayloadLength. PropertyID is only exposed
        /// here, not used by this class.
        /// </summary>
        public static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_TYPE_PropertyID
        {
            get { return 816; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_FCY_PropertyID
        {
            get { return 817; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_GAIN_PropertyID
        {
            get { return 818; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_PropertyID
        {
            get { return 819; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_SFT_PropertyID
        {
            get { return 820; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_BW_PropertyID
        {
            get { return 821; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_PropertyID
        {
            get { return 822; }
        }

        /// <summary>
        /// ID and RmrLabel have ParameterNumber and MaxParameterSize 0. They get no config line, no
        /// macro case and no payload bytes, and ID's width of 0 adds nothing to
        /// GetEPAPayloadLength.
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
        /// Assigns through the setters, so the defaults are validated and each one raises
        /// PropertyChanged to any subscriber. Because the method is virtual, a subclass override
        /// changes the defaults used by both constructors.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE = (byte)0;
            this.TIMP014ProcessingFILTER_4_FILTER_4_FCY = "";
            this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = "";
            this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = "";
            this.TIMP014ProcessingFILTER_4_FILTER_4_SFT = "";
            this.TIMP014ProcessingFILTER_4_FILTER_4_BW = "";
            this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = (byte)0;
            this.ID = 0;
            this.RmrLabel = "";
        }
        //Sets this to the values in the parameter (copy)
        public void SetValues(CTIMP014ProcessingFILTER_4 timp014processingfilter_4)
        {
            // Copies in field order through the setters. The source's values already passed the
            // same checks, so each is stored unchanged. A subscriber gets one event per field and
            // may see a half-copied object between events.
            this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE;
            this.TIMP014ProcessingFILTER_4_FILTER_4_FCY = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY;
            this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN;
            this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE;
            this.TIMP014ProcessingFILTER_4_FILTER_4_SFT = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT;
            this.TIMP014ProcessingFILTER_4_FILTER_4_BW = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_BW;
            this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = timp014processingfilter_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE;
            this.ID = timp014processingfilter_4.ID;
            this.RmrLabel = timp014processingfilter_4.RmrLabel;
        }

        //indicate if the values of these objects are the same
        public override bool Equals(object other)
        {
            // Compares the raw struct fields of both objects. Strings compare by value with ==, so
            // equal texts match. A null argument or one of another type falls to the false return.
            if (other is CTIMP014ProcessingFILTER_4)
                return (this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW && this._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE && this._TIMP014ProcessingFILTER_4.ID == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.ID && this._TIMP014ProcessingFILTER_4.RmrLabel == ((CTIMP014ProcessingFILTER_4)other)._TIMP014ProcessingFILTER_4.RmrLabel);
            return false;
        }
        public override int GetHashCode()
        {
            // Hashes only ID. Objects that are equal under Equals share an ID and so share a hash;
            // objects with the same ID but other differences merely collide.
            return ID.GetHashCode();
        }

        //This returns true if all of the values are valid.
        public virtual bool IsValid()
        {
            // Runs every validator again on the stored values, joined with && so evaluation stops
            // at the first failing field.
            return(this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_TYPE) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_FCY) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_GAIN) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_SFT) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_BW) &&
                this.IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(_TIMP014ProcessingFILTER_4.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE) &&
                this.IsValidID(_TIMP014ProcessingFILTER_4.ID) &&
                this.IsValidRmrLabel(_TIMP014ProcessingFILTER_4.RmrLabel));
        }

        //This populates the input string passed to it with the information needed to configure the module.
        //This string is in the EPA configuration format
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = "";
            // Builds the prefix "7,<ID>,", e.g. "7,5," for ID 5, and hands it to the overload that
            // writes the parameter lines.
            configBeginning = string.Format("{0},{1},", (ushort)7, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // The same 7 that opens the prefix. GetEPAMacroString also answers only for sub-block
            // 7.
            ushort subBlockNumber = 7;

            // Appends rather than replaces, so a caller can gather several blocks in one string;
            // += on a null string starts from empty. With prefix "7,5," and TYPE 0 this line reads
            // "7,5,7,1,0" plus CRLF. The seven lines follow ParameterNumber order 1 to 7.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_TYPE_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_FCY_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_GAIN_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_SFT_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_BW_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, subBlockNumber, TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_ParameterNumber, this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE);
        }
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString with "7,<ID>", e.g. "7,5", with no trailing comma or line
            // end, unlike the config lines.
            configString = string.Format("{0},{1}", (ushort)7, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unmatched sub-block or parameter number returns an empty string
            // rather than leftover text from the caller.
            macrostring = string.Empty;
            if (subBlockNumber == 7)
            {
                // Cases match ParameterNumber 1 to 7. For example, prefix "P", parameter 3 and
                // GAIN "6" give "P,6". Parameter 0, as used by ID and RmrLabel, or any value above
                // 7 matches no case and leaves the string empty.
                switch (parameterNumber)
                {
                    case (1):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE);
                            break;
                        }

                    case (2):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_FCY);
                            break;
                        }

                    case (3):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN);
                            break;
                        }

                    case (4):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE);
                            break;
                        }

                    case (5):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_SFT);
                            break;
                        }

                    case (6):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_BW);
                            break;
                        }

                    case (7):
                        {
                            macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE);
                            break;
                        }

                }
            }
        }

        //this populates the input string with the length of the object
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, reported as the text
            // "43". The result is constant and does not depend on the current string contents.
            uint lengthBytes = TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize +
            TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize +
            ID_MaxParameterSize;
            payloadLength = string.Format("{0}", lengthBytes);
        }


        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to whatever payload already holds, in ParameterNumber order. TYPE goes
            // through C1Packet.ConvertNumberToString with its width of 3 and the length of its
            // decimal text.
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE, TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize, this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE.ToString().Length);
            // Each string is padded with '\0' up to its width. The setters cap length at that
            // width, so every string field fills exactly its width and the fixed offsets in
            // SetEPACommandPayload line up.
            payload = payload + this.TIMP014ProcessingFILTER_4_FILTER_4_FCY.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
            payload = payload + this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
            payload = payload + this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
            payload = payload + this.TIMP014ProcessingFILTER_4_FILTER_4_SFT.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
            payload = payload + this.TIMP014ProcessingFILTER_4_FILTER_4_BW.PadRight((int)TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
            // ENABLE closes the record with width 6, converted the same way as TYPE.
            payload = payload + C1Packet.ConvertNumberToString(this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE, TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize, this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE.ToString().Length);
        }
        public virtual void SetEPACommandPayload(string payload)
        {
            // Reads the fields in the same order and widths that GetEPACommandPayload writes. ID
            // and RmrLabel keep their current values.
            int offset = 0;
            // offset is passed by ref to C1Packet.ConvertStringToNumber, so that call sets where
            // the FCY slice starts. The result then passes through the TYPE setter and its clamp.
            this.TIMP014ProcessingFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014ProcessingFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload ends before this
            // fixed-width slice. Trim('\0') strips padding from both ends, so the text is at most
            // 10 characters and the setter accepts it.
            this.TIMP014ProcessingFILTER_4_FILTER_4_FCY = payload.Substring(offset, (int)TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
            // String fields advance offset by hand by their full width, whatever length remains
            // after trimming.
            offset += (int)TIMP014ProcessingFILTER_4_FILTER_4_FCY_MaxParameterSize;
            this.TIMP014ProcessingFILTER_4_FILTER_4_GAIN = payload.Substring(offset, (int)TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014ProcessingFILTER_4_FILTER_4_GAIN_MaxParameterSize;
            this.TIMP014ProcessingFILTER_4_FILTER_4_SLOPE = payload.Substring(offset, (int)TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014ProcessingFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
            this.TIMP014ProcessingFILTER_4_FILTER_4_SFT = payload.Substring(offset, (int)TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014ProcessingFILTER_4_FILTER_4_SFT_MaxParameterSize;
            this.TIMP014ProcessingFILTER_4_FILTER_4_BW = payload.Substring(offset, (int)TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
            offset += (int)TIMP014ProcessingFILTER_4_FILTER_4_BW_MaxParameterSize;
            // ENABLE is read last, at the offset left after BW. The parsed value passes through
            // the setter, so a 5 would be stored as 2.
            this.TIMP014ProcessingFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP014ProcessingFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }
        #endregion PublicUtilities
        #region ValidityCheck
        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_TYPE(byte timp014processingfilter_4_filter_4_type)
        {
            bool isValid = true;
            // Accepts 0 to 11 inclusive, the same bounds the TYPE setter clamps to before calling
            // this.
            if (timp014processingfilter_4_filter_4_type < (byte)0 || timp014processingfilter_4_filter_4_type > (byte)11)
            {
                isValid = false;
            }
            else
                if (timp014processingfilter_4_filter_4_type % 1 != 0 && timp014processingfilter_4_filter_4_type != 11)
                {
                    isValid = false;
                }

            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_FCY(string timp014processingfilter_4_filter_4_fcy)
        {
            bool isValid = true;
            // Accepts any non-null string of up to 10 characters, the empty string included.
            if (timp014processingfilter_4_filter_4_fcy == null || timp014processingfilter_4_filter_4_fcy.Length < 0 || timp014processingfilter_4_filter_4_fcy.Length > 10)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_GAIN(string timp014processingfilter_4_filter_4_gain)
        {
            bool isValid = true;
            // Accepts non-null strings of up to 7 characters.
            if (timp014processingfilter_4_filter_4_gain == null || timp014processingfilter_4_filter_4_gain.Length < 0 || timp014processingfilter_4_filter_4_gain.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_SLOPE(string timp014processingfilter_4_filter_4_slope)
        {
            bool isValid = true;
            // Accepts non-null strings of up to 7 characters.
            if (timp014processingfilter_4_filter_4_slope == null || timp014processingfilter_4_filter_4_slope.Length < 0 || timp014processingfilter_4_filter_4_slope.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_SFT(string timp014processingfilter_4_filter_4_sft)
        {
            bool isValid = true;
            // Accepts non-null strings of up to 3 characters.
            if (timp014processingfilter_4_filter_4_sft == null || timp014processingfilter_4_filter_4_sft.Length < 0 || timp014processingfilter_4_filter_4_sft.Length > 3)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_BW(string timp014processingfilter_4_filter_4_bw)
        {
            bool isValid = true;
            // Accepts non-null strings of up to 7 characters.
            if (timp014processingfilter_4_filter_4_bw == null || timp014processingfilter_4_filter_4_bw.Length < 0 || timp014processingfilter_4_filter_4_bw.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidTIMP014ProcessingFILTER_4_FILTER_4_ENABLE(byte timp014processingfilter_4_filter_4_enable)
        {
            bool isValid = true;
            // Accepts 0 to 2 inclusive, the range the ENABLE setter clamps to.
            if (timp014processingfilter_4_filter_4_enable < (byte)0 || timp014processingfilter_4_filter_4_enable > (byte)2)
            {
                isValid = false;
            }
            else
                if (timp014processingfilter_4_filter_4_enable % 1 != 0 && timp014processingfilter_4_filter_4_enable != 2)
                {
                    isValid = false;
                }

            return isValid;
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            // Accepts 0 to 4294967040 inclusive, the bound the ID setter clamps to.
            if (id < 0 || id > 4294967040)
            {
                isValid = false;
            }
            else
                if (id % 1 != 0 && id != 4294967040)
                {
                    isValid = false;
                }

            return isValid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            // Accepts non-null labels of up to 255 characters, the empty string included.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }
            return isValid;
        }

        #endregion
    }
}
