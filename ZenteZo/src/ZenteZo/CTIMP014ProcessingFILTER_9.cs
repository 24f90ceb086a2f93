/*
 * Holds one filter's seven settings, plus an ID and a label, and checks each write before storing
 * it. It converts these values to and from three forms: comma-separated config lines, a single
 * macro value, and a fixed-width packet payload. All values live in one private struct. Each
 * public setter clamps or validates the incoming value through its matching IsValid method, then
 * stores it and raises PropertyChanged. The static ParameterNumber and MaxParameterSize properties
 * are the shared constants: the config and macro writers use parameter numbers 1 to 7, and the
 * payload writer, reader and length calculation all depend on the same widths and field order.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;


    /// <summary>
    /// Notifications come only from setters that accept a value. A rejected string write therefore
    /// leaves both the stored value and any bound view untouched. Sub block 12 is hard-coded in the
    /// config and macro writers below.
    /// </summary>
    public class CTIMP014ProcessingFILTER_9 : INotifyPropertyChanged
    {
        /// <summary>
        /// Private value-type store for all nine properties. The StructLayout attribute only sets
        /// how the runtime would marshal it (sequential fields, 1-byte packing, platform string
        /// encoding). Code in this class reads and writes the fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP014ProcessingFILTER_9
        {
            // VALUE ONLY PROPERTIES
            public byte TIMP014ProcessingFILTER_9_FILTER_9_TYPE;
            /// <summary>
            /// The five filter strings are kept exactly as assigned. Nothing in this class parses
            /// them or converts them to numbers.
            /// </summary>
            public string TIMP014ProcessingFILTER_9_FILTER_9_FCY;
            public string TIMP014ProcessingFILTER_9_FILTER_9_GAIN;
            public string TIMP014ProcessingFILTER_9_FILTER_9_SLOPE;
            public string TIMP014ProcessingFILTER_9_FILTER_9_SFT;
            public string TIMP014ProcessingFILTER_9_FILTER_9_BW;
            public byte TIMP014ProcessingFILTER_9_FILTER_9_ENABLE;
            /// <summary>
            /// The ID is not part of the command payload. It does appear in the config prefixes,
            /// and it is the only input to GetHashCode.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        }
        /// <summary>
        /// Single backing store for all nine properties. The getters, Equals and IsValid read it
        /// directly, while the constructors and every other writer go through the public setters.
        /// </summary>
        private STIMP014ProcessingFILTER_9 _TIMP014ProcessingFILTER_9;
        // UNKNOWN ELEMENTS WITHIN XML
        protected List<XElement> _UnknownNodes = new List<XElement>();
        // UNKNOWN ATTRIBUTES WITHIN XML
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        // CLIENT PROPERTIES
        private bool _SendNotification = true;

        // DESTRUCTORS CONSTRUCTORS AND CLONE METHODS
        public CTIMP014ProcessingFILTER_9()
        {
            // Sets the struct's strings to empty rather than null before SetDefaultValues runs.
            // After this point the setters reject null, so the string fields stay non-null.
            this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY = string.Empty;
            this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN = string.Empty;
            this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE = string.Empty;
            this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT = string.Empty;
            this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW = string.Empty;
            this._TIMP014ProcessingFILTER_9.RmrLabel = string.Empty;

            // INITIALIZE OPTIONAL VALUE TYPE PROPERTIES
            this.SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, so defaults are in place, then overwrites them
        /// through SetValues. Passing null throws NullReferenceException when SetValues reads the
        /// first property.
        /// </summary>
        public CTIMP014ProcessingFILTER_9(CTIMP014ProcessingFILTER_9 timp014processingfilter_9) : this()
        {
            // SET PROPERTY VALUES
            this.SetValues(timp014processingfilter_9);
        }

        ~CTIMP014ProcessingFILTER_9() { }

        // PUBLIC VALUE TYPE PROPERTIES
        public byte TIMP014ProcessingFILTER_9_FILTER_9_TYPE
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE;
            }
            // Values above 11 are clamped to 11 instead of being refused, so 200 is stored as 11
            // and a TYPE write is always stored. PropertyChanged fires on every assignment, even
            // when the stored value does not change.
            set
            {
                //BOUND
                byte newTIMP014ProcessingFILTER_9_FILTER_9_TYPE = value;
                if (newTIMP014ProcessingFILTER_9_FILTER_9_TYPE > 11)
                {
                    newTIMP014ProcessingFILTER_9_FILTER_9_TYPE = 11;
                }
                if (newTIMP014ProcessingFILTER_9_FILTER_9_TYPE < 0)
                {
                    newTIMP014ProcessingFILTER_9_FILTER_9_TYPE = 0;
                }

                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_TYPE(newTIMP014ProcessingFILTER_9_FILTER_9_TYPE))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE = newTIMP014ProcessingFILTER_9_FILTER_9_TYPE;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_TYPE");
                }
            }
        }

        /// <summary>
        /// String values are neither clamped nor truncated. A null or anything longer than 10
        /// characters fails validation and is dropped silently, with no notification. For example,
        /// an 11-character value leaves the previous FCY in place.
        /// </summary>
        public string TIMP014ProcessingFILTER_9_FILTER_9_FCY
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY;
            }
            set
            {
                string newTIMP014ProcessingFILTER_9_FILTER_9_FCY = value;


                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_FCY(newTIMP014ProcessingFILTER_9_FILTER_9_FCY))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY = newTIMP014ProcessingFILTER_9_FILTER_9_FCY;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_FCY");
                }
            }
        }

        /// <summary>
        /// Same rule as FCY, with a 7-character limit. A null or an 8-character GAIN is ignored and
        /// the old value is kept.
        /// </summary>
        public string TIMP014ProcessingFILTER_9_FILTER_9_GAIN
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN;
            }
            set
            {
                string newTIMP014ProcessingFILTER_9_FILTER_9_GAIN = value;


                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_GAIN(newTIMP014ProcessingFILTER_9_FILTER_9_GAIN))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN = newTIMP014ProcessingFILTER_9_FILTER_9_GAIN;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_GAIN");
                }
            }
        }

        /// <summary>
        /// Same rule as FCY, with a 7-character limit. A null or a longer SLOPE is ignored without
        /// notification.
        /// </summary>
        public string TIMP014ProcessingFILTER_9_FILTER_9_SLOPE
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE;
            }
            set
            {
                string newTIMP014ProcessingFILTER_9_FILTER_9_SLOPE = value;


                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_SLOPE(newTIMP014ProcessingFILTER_9_FILTER_9_SLOPE))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE = newTIMP014ProcessingFILTER_9_FILTER_9_SLOPE;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_SLOPE");
                }
            }
        }

        /// <summary>
        /// Same rule as FCY, with a 3-character limit. For example, "1234" is rejected and the old
        /// SFT is kept.
        /// </summary>
        public string TIMP014ProcessingFILTER_9_FILTER_9_SFT
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT;
            }
            set
            {
                string newTIMP014ProcessingFILTER_9_FILTER_9_SFT = value;


                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_SFT(newTIMP014ProcessingFILTER_9_FILTER_9_SFT))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT = newTIMP014ProcessingFILTER_9_FILTER_9_SFT;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_SFT");
                }
            }
        }

        /// <summary>
        /// Same rule as FCY, with a 7-character limit. A null or a longer BW is ignored without
        /// notification.
        /// </summary>
        public string TIMP014ProcessingFILTER_9_FILTER_9_BW
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW;
            }
            set
            {
                string newTIMP014ProcessingFILTER_9_FILTER_9_BW = value;


                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_BW(newTIMP014ProcessingFILTER_9_FILTER_9_BW))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW = newTIMP014ProcessingFILTER_9_FILTER_9_BW;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_BW");
                }
            }
        }

        /// <summary>
        /// Values above 2 are clamped to 2, so 9 is stored as 2. As with TYPE, every write is
        /// stored and notified.
        /// </summary>
        public byte TIMP014ProcessingFILTER_9_FILTER_9_ENABLE
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE;
            }
            set
            {
                //BOUND
                byte newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE = value;
                if (newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE > 2)
                {
                    newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE = 2;
                }
                if (newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE < 0)
                {
                    newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE = 0;
                }

                // SET VALUE
                if (IsValidTIMP014ProcessingFILTER_9_FILTER_9_ENABLE(newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE))
                {
                    this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE = newTIMP014ProcessingFILTER_9_FILTER_9_ENABLE;
                    this.OnPropertyChanged("TIMP014ProcessingFILTER_9_FILTER_9_ENABLE");
                }
            }
        }

        /// <summary>
        /// Values above 4294967040 are clamped to it. For example, 4294967295 is stored as
        /// 4294967040.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.ID;
            }
            set
            {
                //BOUND
                uint newID = value;
                if (newID > 4294967040)
                {
                    newID = 4294967040;
                }
                if (newID < 0)
                {
                    newID = 0;
                }

                // SET VALUE
                if (IsValidID(newID))
                {
                    this._TIMP014ProcessingFILTER_9.ID = newID;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Accepts any non-null label of up to 255 characters. The label is compared by Equals but
        /// written by none of the config, macro or payload methods.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return this._TIMP014ProcessingFILTER_9.RmrLabel;
            }
            set
            {
                string newRmrLabel = value;


                // SET VALUE
                if (IsValidRmrLabel(newRmrLabel))
                {
                    this._TIMP014ProcessingFILTER_9.RmrLabel = newRmrLabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }


        // PUBLIC PROPERTIES
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 7 are also hard-coded in GetEPAConfigString and in the
            // GetEPAMacroString switch. Renumbering a field means changing it in all three places.
            get { return 1; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize
        {
            // Width in characters of this field in the command payload. GetEPACommandPayload,
            // SetEPACommandPayload and GetEPAPayloadLength all use this value.
            get { return 3; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_TYPE_PropertyID
        {
            // A fixed identifier for each property. The seven filter fields run from 851 to 857,
            // and nothing else in this class reads these values.
            get { return 851; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_FCY_ParameterNumber
        {
            get { return 2; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize
        {
            // FCY is 10 characters wide, the same limit its validator enforces. An accepted value
            // therefore always fits its payload slot after padding.
            get { return 10; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_FCY_PropertyID
        {
            get { return 852; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_GAIN_ParameterNumber
        {
            get { return 3; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize
        {
            // The 7-character GAIN width matches the GAIN validator's limit.
            get { return 7; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_GAIN_PropertyID
        {
            get { return 853; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_ParameterNumber
        {
            get { return 4; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_PropertyID
        {
            get { return 854; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SFT_ParameterNumber
        {
            get { return 5; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize
        {
            // The 3-character SFT width matches the SFT validator's limit.
            get { return 3; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_SFT_PropertyID
        {
            get { return 855; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_BW_ParameterNumber
        {
            get { return 6; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_BW_MaxParameterSize
        {
            get { return 7; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_BW_PropertyID
        {
            get { return 856; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_ParameterNumber
        {
            get { return 7; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize
        {
            // Passed as the ENABLE width to both the number conversion on write and the number
            // read on parse. It adds 6 to the payload length.
            get { return 6; }
        }
        public static uint TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_PropertyID
        {
            get { return 857; }
        }
        public static uint ID_ParameterNumber
        {
            // ID and RmrLabel have parameter number 0 and width 0. They are not payload fields,
            // and ID's width adds nothing to GetEPAPayloadLength.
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


        // PUBLIC METHODS
        public virtual void SetDefaultValues()
        {
            // Resets through the setters, so each default passes the same validation and raises
            // PropertyChanged whenever a handler is attached. The constructor calls this virtual
            // method, so a subclass override runs before the subclass constructor body.
            this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE = 0;
            this.TIMP014ProcessingFILTER_9_FILTER_9_FCY = "";
            this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN = "";
            this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE = "";
            this.TIMP014ProcessingFILTER_9_FILTER_9_SFT = "";
            this.TIMP014ProcessingFILTER_9_FILTER_9_BW = "";
            this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copies the nine values one by one through the setters. Each value is revalidated and
        /// raises its own notification.
        /// </summary>
        public void SetValues(CTIMP014ProcessingFILTER_9 timp014processingfilter_9)
        {
            // A null argument throws NullReferenceException here, before any value has been
            // changed.
            this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE;
            this.TIMP014ProcessingFILTER_9_FILTER_9_FCY = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY;
            this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN;
            this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE;
            this.TIMP014ProcessingFILTER_9_FILTER_9_SFT = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT;
            this.TIMP014ProcessingFILTER_9_FILTER_9_BW = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_BW;
            this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE = timp014processingfilter_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE;
            this.ID = timp014processingfilter_9.ID;
            this.RmrLabel = timp014processingfilter_9.RmrLabel;
        }

        public override bool Equals(object other)
        {

            // Compares all nine stored fields, with strings compared by ordinal value through ==.
            // A null or an object of another type gives false, because the is test fails before
            // any cast runs.
            return other is CTIMP014ProcessingFILTER_9 && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW && this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE && this._TIMP014ProcessingFILTER_9.ID == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.ID && this._TIMP014ProcessingFILTER_9.RmrLabel == ((CTIMP014ProcessingFILTER_9)other)._TIMP014ProcessingFILTER_9.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Hashes only ID. Equals also requires equal IDs, so equal objects always share a
            // hash, while objects that differ only in other fields collide.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs each field validator on the stored values. The &amp;&amp; chain stops at the
        /// first validator that returns false.
        /// </summary>
        public virtual bool IsValid()
        {
            // INITIALIZE VALIDITY
            return IsValidTIMP014ProcessingFILTER_9_FILTER_9_TYPE(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_FCY(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_GAIN(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_SLOPE(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_SFT(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_BW(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW) && IsValidTIMP014ProcessingFILTER_9_FILTER_9_ENABLE(this._TIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE) && IsValidID(this._TIMP014ProcessingFILTER_9.ID) && IsValidRmrLabel(this._TIMP014ProcessingFILTER_9.RmrLabel);
        }


        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the shared line prefix from sub block 12 and the ID, so ID 5 gives "12,5,".
            // It then hands that prefix to the overload below.
            string configBeginning = string.Format("{0},{1},", (ushort)12, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }


        /// <summary>
        /// Appends to configString rather than replacing it. It writes seven CRLF-terminated lines,
        /// each made of the prefix, sub block 12, the parameter number and the value. With prefix
        /// "12,5," and TYPE 3, the first line is "12,5,12,1,3".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // OBTAIN EPA CONFIG STRING
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)1, this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE);
            // Strings are written as stored, so an empty FCY produces a line that ends in a bare
            // comma, "12,5,12,2,".
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)2, this.TIMP014ProcessingFILTER_9_FILTER_9_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)3, this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)4, this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)5, this.TIMP014ProcessingFILTER_9_FILTER_9_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)6, this.TIMP014ProcessingFILTER_9_FILTER_9_BW);
            // ENABLE is the last line, with parameter 7. ID and RmrLabel never get lines of their
            // own.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)12, (ushort)7, this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE);
        }


        /// <summary>
        /// Overwrites configString, unlike GetEPAConfigString, which appends. It also has no
        /// trailing comma, so ID 5 gives "12,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // OBTAIN EPA CONFIG STRING
            configString = string.Format("{0},{1}", (ushort)12, this.ID);
        }


        /// <summary>
        /// Returns "prefix,value" for a single field. For example, prefix "M", subBlockNumber 12,
        /// parameterNumber 2 and FCY "1000" give "M,1000". The sub-block and parameter numbers only
        /// select the field and do not appear in the result.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unmatched sub block or parameter returns an empty string
            // instead of the caller's earlier text.
            macrostring = string.Empty;
            string parameterString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {
                // Only sub block 12 selects a field. Any other number falls to the outer default
                // and leaves the result empty.
                case 12:
                    {
                        switch (parameterNumber)
                        {
                            case 1:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE);
                                    break;
                                }
                            case 2:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_FCY);
                                    break;
                                }
                            case 3:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN);
                                    break;
                                }
                            case 4:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE);
                                    break;
                                }
                            case 5:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_SFT);
                                    break;
                                }
                            case 6:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_BW);
                                    break;
                                }
                            case 7:
                                {
                                    macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE);
                                    break;
                                }
                            // Parameter numbers outside 1 to 7, including the 0 that ID and
                            // RmrLabel carry, produce no macro text.
                            default:
                                {
                                    break;
                                }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// The result depends only on the static widths, never on the current values. It must stay
        /// in step with the fields GetEPACommandPayload writes.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // OBTAIN EPA PACKET PAYLOAD LENGTH
            uint payloadLengthNumber = CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize +
                                       CTIMP014ProcessingFILTER_9.ID_MaxParameterSize;
            // 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 sums to 43, which is returned as the decimal string
            // "43".
            payloadLength = string.Format("{0}", payloadLengthNumber);
        }


        /// <summary>
        /// Appends the seven filter fields in the order TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE.
        /// SetEPACommandPayload reads them back in the same order, so any change must be made in
        /// both methods.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // OBTAIN EPA PACKET PAYLOAD
            payload += ZenteZo.C1Packet.ConvertNumberToString(this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE, CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize, this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE.ToString().Length);
            // The string fields are padded with '\0' to their MaxParameterSize.
            payload += this.TIMP014ProcessingFILTER_9_FILTER_9_FCY.PadRight((int)TIMP014ProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize, '\0');
            // PadRight never shortens a string, but the setters refuse strings longer than each
            // width. Every padded string field is therefore exactly its MaxParameterSize long. For
            // example, GAIN "-3.5" becomes "-3.5" followed by three '\0'.
            payload += this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN.PadRight((int)TIMP014ProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize, '\0');
            payload += this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE.PadRight((int)TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize, '\0');
            payload += this.TIMP014ProcessingFILTER_9_FILTER_9_SFT.PadRight((int)TIMP014ProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize, '\0');
            payload += this.TIMP014ProcessingFILTER_9_FILTER_9_BW.PadRight((int)TIMP014ProcessingFILTER_9_FILTER_9_BW_MaxParameterSize, '\0');
            // ENABLE uses the same number conversion as TYPE, with width 6 and its decimal digit
            // count. That count is 1 for every value in the clamped range 0 to 2.
            payload += ZenteZo.C1Packet.ConvertNumberToString(this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE, CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize, this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE.ToString().Length);
        }


        /// <summary>
        /// Parses a payload laid out the way GetEPACommandPayload writes it. Values are assigned
        /// through the setters, so numbers are clamped and strings that are null or too long are
        /// dropped. parsingIndex is the shared cursor: the number reads take it by ref, and each
        /// string read slices a fixed width at the cursor and then advances it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // SET EPA PACKET COMMAND PAYLOAD VARIABLES FROM PAYLOAD STRING
            int parsingIndex = 0;
            // Convert.ToByte throws if the parsed number cannot be represented as a byte. A value
            // that fits but exceeds 11 is clamped by the setter, so 20 becomes 11. The FCY slice
            // starts wherever this call leaves parsingIndex.
            this.TIMP014ProcessingFILTER_9_FILTER_9_TYPE = Convert.ToByte(ZenteZo.C1Packet.ConvertStringToNumber(payload, ref parsingIndex, CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException when fewer than 10 characters remain,
            // so a short payload stops partway with TYPE already assigned. Trim strips '\0' from
            // both ends to undo the padding, so "1000" followed by six '\0' reads back as "1000".
            this.TIMP014ProcessingFILTER_9_FILTER_9_FCY = payload.Substring(parsingIndex, (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize).Trim(new char[] { '\0' });
            // Advancing by the full width keeps the cursor on the next field even when the value
            // was shorter. If the TYPE read consumed 3 characters, FCY spans offsets 3 to 12 and
            // GAIN starts at 13.
            parsingIndex += (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_FCY_MaxParameterSize;
            this.TIMP014ProcessingFILTER_9_FILTER_9_GAIN = payload.Substring(parsingIndex, (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize).Trim(new char[] { '\0' });
            parsingIndex += (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_GAIN_MaxParameterSize;
            this.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE = payload.Substring(parsingIndex, (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize).Trim(new char[] { '\0' });
            parsingIndex += (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SLOPE_MaxParameterSize;
            // SFT occupies only 3 characters, so on the layout above it spans offsets 27 to 29 and
            // BW begins at 30.
            this.TIMP014ProcessingFILTER_9_FILTER_9_SFT = payload.Substring(parsingIndex, (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize).Trim(new char[] { '\0' });
            parsingIndex += (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_SFT_MaxParameterSize;
            this.TIMP014ProcessingFILTER_9_FILTER_9_BW = payload.Substring(parsingIndex, (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW_MaxParameterSize).Trim(new char[] { '\0' });
            parsingIndex += (int)CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_BW_MaxParameterSize;
            // ENABLE is read last, and the cursor is not returned. Anything in the payload after
            // the ENABLE field is not read here.
            this.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE = Convert.ToByte(ZenteZo.C1Packet.ConvertStringToNumber(payload, ref parsingIndex, CTIMP014ProcessingFILTER_9.TIMP014ProcessingFILTER_9_FILTER_9_ENABLE_MaxParameterSize));
        }


        // PROTECTED METHODS
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_TYPE(byte timp014processingfilter_9_filter_9_type)
        {
            //BOUND & VALIDITY
            bool boundAndValidity = true;
            // Accepts 0 to 11 inclusive. The setter clamps before calling this, so a TYPE write
            // through the setter is never refused.
            if (timp014processingfilter_9_filter_9_type < 0 || timp014processingfilter_9_filter_9_type > 11)
            {
                boundAndValidity = false;
            }
            // VALIDITY
            else if (timp014processingfilter_9_filter_9_type % 1 != 0 && timp014processingfilter_9_filter_9_type != 11)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null string of at most 10 characters, including the empty string that
        /// SetDefaultValues assigns.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_FCY(string timp014processingfilter_9_filter_9_fcy)
        {
            //BOUND
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_fcy == null || timp014processingfilter_9_filter_9_fcy.Length < 0 || timp014processingfilter_9_filter_9_fcy.Length > 10)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null string of at most 7 characters, including empty.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_GAIN(string timp014processingfilter_9_filter_9_gain)
        {
            //BOUND
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_gain == null || timp014processingfilter_9_filter_9_gain.Length < 0 || timp014processingfilter_9_filter_9_gain.Length > 7)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null string of at most 7 characters, including empty.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_SLOPE(string timp014processingfilter_9_filter_9_slope)
        {
            //BOUND
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_slope == null || timp014processingfilter_9_filter_9_slope.Length < 0 || timp014processingfilter_9_filter_9_slope.Length > 7)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null string of at most 3 characters, including empty.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_SFT(string timp014processingfilter_9_filter_9_sft)
        {
            //BOUND
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_sft == null || timp014processingfilter_9_filter_9_sft.Length < 0 || timp014processingfilter_9_filter_9_sft.Length > 3)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null string of at most 7 characters, including empty.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_BW(string timp014processingfilter_9_filter_9_bw)
        {
            //BOUND
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_bw == null || timp014processingfilter_9_filter_9_bw.Length < 0 || timp014processingfilter_9_filter_9_bw.Length > 7)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts 0 to 2 inclusive, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP014ProcessingFILTER_9_FILTER_9_ENABLE(byte timp014processingfilter_9_filter_9_enable)
        {
            //BOUND & VALIDITY
            bool boundAndValidity = true;
            if (timp014processingfilter_9_filter_9_enable < 0 || timp014processingfilter_9_filter_9_enable > 2)
            {
                boundAndValidity = false;
            }
            // VALIDITY
            else if (timp014processingfilter_9_filter_9_enable % 1 != 0 && timp014processingfilter_9_filter_9_enable != 2)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts IDs up to and including 4294967040, the same ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            //BOUND & VALIDITY
            bool boundAndValidity = true;
            if (id < 0 || id > 4294967040)
            {
                boundAndValidity = false;
            }
            // VALIDITY
            else if (id % 1 != 0 && id != 4294967040)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }

        /// <summary>
        /// Accepts any non-null label of at most 255 characters. No payload width backs this limit,
        /// because the label is never serialized here.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            //BOUND
            bool boundAndValidity = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                boundAndValidity = false;
            }
            return boundAndValidity;
        }


        // EVENT HANDLERS
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the property's name only when a handler is attached and
        /// _SendNotification is true. Every accepted setter write calls it, including the writes
        /// made by SetDefaultValues, SetValues and SetEPACommandPayload.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && this._SendNotification == true)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
