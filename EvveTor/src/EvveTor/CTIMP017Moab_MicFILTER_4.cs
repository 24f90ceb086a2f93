using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace EvveTor
{
    /// <summary>
    ///  Melterio Microphone FILTER_4 Block TIMP 017 Attributes of ModelName MOAB
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    struct STIMP017Moab_MicFILTER_4
    {
        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_TYPE, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_TYPE.
         
        /// Default Value:  "0
        /// Minimum Value:  0
        /// Maximum Value:  11
        /// </summary>
        public byte TIMP017Moab_MicFILTER_4_FILTER_4_TYPE;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_FCY, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_FCY.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  10
        /// </summary>
        public string TIMP017Moab_MicFILTER_4_FILTER_4_FCY;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_GAIN, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_GAIN.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  7
        /// </summary>
        public string TIMP017Moab_MicFILTER_4_FILTER_4_GAIN;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  7
        /// </summary>
        public string TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_SFT, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_SFT.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  3
        /// </summary>
        public string TIMP017Moab_MicFILTER_4_FILTER_4_SFT;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_BW, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_BW.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  7
        /// </summary>
        public string TIMP017Moab_MicFILTER_4_FILTER_4_BW;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE, which is associated with the parameter
        /// named TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE.
         
        /// Default Value:  "0
        /// Minimum Value:  0
        /// Maximum Value:  2
        /// </summary>
        public byte TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// ID, which is associated with the parameter
        /// named IdNumericParameter.
         
        /// Default Value:  "0
        /// Minimum Value:  0
        /// Maximum Value:  0xFFFFFF00
        /// </summary>
        public UInt32 ID;

        /// <summary>
        /// This member variable contains the unchecked value for the attribute named
        /// RmrLabel, which is associated with the parameter
        /// named RmrLabelParameter.
         
        /// Default Value:  ""
        /// Minimum Value:  0
        /// Maximum Value:  0xFF
        /// </summary>
        public string RmrLabel;
    };

    /// <summary>
    ///  Melterio Microphone FILTER_4 Block TIMP 017 Attributes of MODEL_NAME MOAB. 
    /// </summary>
    public class CTIMP017Moab_MicFILTER_4 : INotifyPropertyChanged
    {
        /// <summary>
        /// Attribute values accessed via setters/getters that include range and
        /// reasonableness checking.
        /// </summary>
        private STIMP017Moab_MicFILTER_4 _TIMP017Moab_MicFILTER_4 = new STIMP017Moab_MicFILTER_4();
 
        /// <summary>
        /// Holds the Unknown Elements read from the Read function of _TIMP017Moab_MicFILTER_4
        /// These elements are rewritten as is during Write to maintain compatibility with future versions of RMR
        /// </summary>
        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();

        /// <summary>
        /// Holds the Unknown Attributes read from the Read function of _TIMP017Moab_MicFILTER_4
        /// These attributes are rewritten as is during Write to maintain compatibility with future versions of RMR
        /// </summary>
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();

        /// <summary>
        /// Determines whether or not a notification is sent when a property value changes.
        /// </summary>
        private bool _SendNotification = true;
	
       /// <summary>
       /// Constructor for CTIMP017Moab_MicFILTER_4, it initializes the
       /// values of this instance to default values. However, it does not perform a full
       /// initialization.
       ///
       /// To perform a full initialization, the created instance should be assigned to
       /// an instance instantiated with a full constructor.
       /// </summary>
        public CTIMP017Moab_MicFILTER_4()
        {
            // The strings are set straight on the struct, bypassing the setters, so that no field
            // is null when SetDefaultValues runs. A string field of a new struct starts as null.
            _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY = String.Empty;
            _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN = String.Empty;
            _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE = String.Empty;
            _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT = String.Empty;
            _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW = String.Empty;
            _TIMP017Moab_MicFILTER_4.RmrLabel = String.Empty;
            // SetDefaultValues is virtual and is called from here, before any derived constructor
            // body runs. An override therefore must not rely on state that a derived constructor
            // sets. The defaults go through the setters and raise PropertyChanged for each field,
            // though no handler can be attached yet.
            SetDefaultValues();
        }

       /// <summary>
       /// Initializing constructor for CTIMP017Moab_MicFILTER_4.
       ///
       /// This constructor can be used to perform a full initialization of this instance.
       /// </summary>
        public CTIMP017Moab_MicFILTER_4(CTIMP017Moab_MicFILTER_4 timp017moab_micfilter_4) : this()
        {
            // This runs after this() has applied the defaults, so every field is written twice and
            // raises PropertyChanged each time. A null argument throws NullReferenceException.
            SetValues(timp017moab_micfilter_4);
        }
	
       /// <summary>
       /// Destructor for CTIMP017Moab_MicFILTER_4.
       /// </summary>
        ~CTIMP017Moab_MicFILTER_4()
        {
        }

        #region Properties

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_TYPE</c>,
        /// </summary>

        /// <value>
        /// min=0, max=11, no range gaps.
        /// Default value: 0
        /// </value>
        public byte TIMP017Moab_MicFILTER_4_FILTER_4_TYPE
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE;
            }
            set
            {
                // Bound the min and max values
                byte timp017moab_micfilter_4_filter_4_type = value;
                // A value above 11 is clamped rather than rejected, so setting 200 stores 11 and
                // still raises PropertyChanged.
                if (timp017moab_micfilter_4_filter_4_type > 11) timp017moab_micfilter_4_filter_4_type = 11;
                if (timp017moab_micfilter_4_filter_4_type < 0) timp017moab_micfilter_4_filter_4_type = 0;

               // After the clamp this check always passes. The value is stored and the event
               // raised even when it equals the current value.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_TYPE(timp017moab_micfilter_4_filter_4_type))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE = timp017moab_micfilter_4_filter_4_type;
                    // This string must match the property name exactly for bindings to see the
                    // change, so renaming the property means renaming the string too.
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_TYPE");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_FCY</c>,
        /// </summary>

        public string TIMP017Moab_MicFILTER_4_FILTER_4_FCY
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY;
            }
            set
            {
                string timp017moab_micfilter_4_filter_4_fcy = value;

               // Unlike the numeric setters, strings are neither clamped nor truncated. A null
               // value or one longer than 10 characters is ignored silently: the old value stays
               // and no event is raised. The empty string is accepted.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_FCY(timp017moab_micfilter_4_filter_4_fcy))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY = timp017moab_micfilter_4_filter_4_fcy;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_FCY");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_GAIN</c>,
        /// </summary>

        public string TIMP017Moab_MicFILTER_4_FILTER_4_GAIN
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN;
            }
            set
            {
                string timp017moab_micfilter_4_filter_4_gain = value;

               // A null value or one longer than 7 characters is ignored, with no event.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_GAIN(timp017moab_micfilter_4_filter_4_gain))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN = timp017moab_micfilter_4_filter_4_gain;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_GAIN");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE</c>,
        /// </summary>

        public string TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE;
            }
            set
            {
                string timp017moab_micfilter_4_filter_4_slope = value;

               // A null value or one longer than 7 characters is ignored, with no event.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SLOPE(timp017moab_micfilter_4_filter_4_slope))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE = timp017moab_micfilter_4_filter_4_slope;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_SFT</c>,
        /// </summary>

        public string TIMP017Moab_MicFILTER_4_FILTER_4_SFT
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT;
            }
            set
            {
                string timp017moab_micfilter_4_filter_4_sft = value;

               // A null value or one longer than 3 characters is ignored, with no event.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SFT(timp017moab_micfilter_4_filter_4_sft))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT = timp017moab_micfilter_4_filter_4_sft;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_SFT");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_BW</c>,
        /// </summary>

        public string TIMP017Moab_MicFILTER_4_FILTER_4_BW
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW;
            }
            set
            {
                string timp017moab_micfilter_4_filter_4_bw = value;

               // A null value or one longer than 7 characters is ignored, with no event.
               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_BW(timp017moab_micfilter_4_filter_4_bw))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW = timp017moab_micfilter_4_filter_4_bw;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_BW");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE</c>,
        /// </summary>

        /// <value>
        /// min=0, max=2, no range gaps.
        /// Default value: 0
        /// </value>
        public byte TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE;
            }
            set
            {
                // Bound the min and max values
                byte timp017moab_micfilter_4_filter_4_enable = value;
                // A value above 2 is clamped, so 5 is stored as 2, and the event is still raised.
                if (timp017moab_micfilter_4_filter_4_enable > 2) timp017moab_micfilter_4_filter_4_enable = 2;
                if (timp017moab_micfilter_4_filter_4_enable < 0) timp017moab_micfilter_4_filter_4_enable = 0;

               if (IsValidTIMP017Moab_MicFILTER_4_FILTER_4_ENABLE(timp017moab_micfilter_4_filter_4_enable))
               {
                    _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE = timp017moab_micfilter_4_filter_4_enable;
                    OnPropertyChanged("TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>ID</c>,
        /// </summary>

        /// <value>
        /// min=0, max=0xFFFFFF00, no range gaps.
        /// Default value: 0
        /// </value>
        public UInt32 ID
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.ID;
            }
            set
            {
                // Bound the min and max values
                UInt32 id = value;
                // A value above 0xFFFFFF00 is clamped, so 0xFFFFFFFF is stored as 0xFFFFFF00. The
                // top 255 values of UInt32 can never be held.
                if (id > 0xFFFFFF00) id = 0xFFFFFF00;
                if (id < 0) id = 0;

               if (IsValidID(id))
               {
                    _TIMP017Moab_MicFILTER_4.ID = id;
                    OnPropertyChanged("ID");
               }
            }
        }

        /// <summary>
        ///  Property accessor for attribute <c>RmrLabel</c>,
        /// </summary>

        public string RmrLabel
        {
            get
            {
                return _TIMP017Moab_MicFILTER_4.RmrLabel;
            }
            set
            {
                string rmrlabel = value;

               // A null value or one longer than 255 characters is ignored, with no event.
               if (IsValidRmrLabel(rmrlabel))
               {
                    _TIMP017Moab_MicFILTER_4.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
               }
            }
        }
        #endregion




        #region EPA TIMP Attributes

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_TYPE</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_TYPE</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_TYPE) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_TYPE</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_ParameterNumber
        {
             // Parameter numbers 1 to 7 are also hard-coded in GetEPAConfigString and
             // GetEPAMacroString. Changing a number here alone breaks that match.
             get { return 1; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_TYPE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize
        {
             // This is the TYPE slot width in the command payload. Both GetEPACommandPayload and
             // SetEPACommandPayload use it, and it contributes 3 to the 43 from
             // GetEPAPayloadLength.
             get { return 3; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_TYPE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_PropertyID
        {
             get { return 3737; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_FCY</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_FCY</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_FCY) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
        /// 
		/// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_FCY</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_FCY_ParameterNumber
        {
             get { return 2; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_FCY.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_FCY_MaxParameterSize
        {
             // FCY takes exactly this many characters in the payload read by SetEPACommandPayload.
             // The setter's limit of 10 characters equals it.
             get { return 10; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_FCY.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_FCY_PropertyID
        {
             get { return 3738; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_GAIN</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_GAIN</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_GAIN) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_GAIN</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_ParameterNumber
        {
             get { return 3; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_GAIN.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize
        {
             get { return 7; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_GAIN.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_PropertyID
        {
             get { return 3739; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_SLOPE</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_SLOPE</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_SLOPE) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_SLOPE</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_ParameterNumber
        {
             get { return 4; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize
        {
             get { return 7; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_PropertyID
        {
             get { return 3740; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_SFT</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_SFT</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_SFT) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_SFT</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SFT_ParameterNumber
        {
             get { return 5; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_SFT.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SFT_MaxParameterSize
        {
             // This is the SFT slot width, and it equals the setter's limit of 3 characters.
             get { return 3; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_SFT.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_SFT_PropertyID
        {
             get { return 3741; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_BW</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_BW</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_BW) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_BW</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_BW_ParameterNumber
        {
             get { return 6; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_BW.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_BW_MaxParameterSize
        {
             get { return 7; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_BW.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_BW_PropertyID
        {
             get { return 3742; }
        }

        /// <summary>
        ///  This attribute maps to <c>FILTER_4_ENABLE</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>FILTER_4_ENABLE</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// 
        /// Since this attribute name (FILTER_4_ENABLE) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
        /// 
		/// 
        /// 
        ///
        /// The UI view must handle the <c>FILTER_4_ENABLE</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_ParameterNumber
        {
             get { return 7; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize
        {
             // ENABLE takes a 6-wide field even though its value is at most 2. It is the last
             // field, so changing this width moves no other field but does change the payload
             // length.
             get { return 6; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_PropertyID
        {
             get { return 3743; }
        }

        /// <summary>
        ///  This attribute maps to <c>IdNumericParameter</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>IdNumericParameter</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// name="ID"
        /// Since this attribute name (ID) is a
        /// parameter declared in the Omaha project.proj
        /// file, it must contain the encoding parameter name,
        /// which is shown on the rightmost column above. 
        /// 
        /// Since this attribute name (ID) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must NOT handle the <c>IdNumericParameter</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
             // ID and RmrLabel have parameter number 0. They appear in no config line, macro case
             // or payload field.
             get { return 0; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named ID.
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
             // This counts 0 toward GetEPAPayloadLength, since ID is not written into the command
             // payload.
             get { return 0; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named ID.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
             get { return 4969; }
        }

        /// <summary>
        ///  This attribute maps to <c>RmrLabelParameter</c>, which is a parameter of the
        /// MELTERIO TIMP file. The <c>RmrLabelParameter</c> elements of a MELTERIO TIMP file with the
        /// DOM tree representation as follows:
        /// 
        ///
        /// The attribute, if any, shall be processed as follows. The attribute
        /// is a collection of name/value pairs. You shall look at the attribute
        /// name, if it is service="MachineCode", then the value shall be converted
        /// to unsigned 32-bit binary representation, with byte 255 as the LSByte and byte 0 as the MSByte, and then
        /// converted into a string of hex digits. Otherwise, the attribute and the service should be stored
        /// in the Header Block.
        /// 
        /// 
        ///
        /// The attributes must follow the equal symbol and be enclosed by double quotes on each side.
        /// The TIMP attribute(s) are:
		/// 
        /// name="RmrLabel"
        /// Since this attribute name (RmrLabel) is a
        /// parameter declared in the Omaha project.proj
        /// file, it must contain the encoding parameter name,
        /// which is shown on the rightmost column above. 
        /// 
        /// Since this attribute name (RmrLabel) makes
        /// no mention of the parameter name, the encoding parameter
        /// name of the parameter shall be stored in the XML attribute.
        ///
        /// 
		/// 
        /// 
        /// 
        ///
        /// The UI view must NOT handle the <c>RmrLabelParameter</c> item for Behind The Ear, Canal Primary,
        /// Custom.
        /// 
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
             get { return 0; }
        }
        /// <summary>
        /// This attribute, which is the maximum parmater length in bytes, is associated with the encoding
        /// parameter named RmrLabel.
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
             get { return 0; }
        }
        /// <summary>
        /// This attribute, which is the encoding property ID,  is associated with the encoding
        /// parameter named RmrLabel.
        /// </summary>
        public static UInt32 RmrLabel_PropertyID
        {
             get { return 65538; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets all conversion properties to their default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // The resets use the setters, so each one raises PropertyChanged while notifications
            // are on. The empty strings and the zeros all pass their checks.
            TIMP017Moab_MicFILTER_4_FILTER_4_TYPE = 0;
            TIMP017Moab_MicFILTER_4_FILTER_4_FCY = "";
            TIMP017Moab_MicFILTER_4_FILTER_4_GAIN = "";
            TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE = "";
            TIMP017Moab_MicFILTER_4_FILTER_4_SFT = "";
            TIMP017Moab_MicFILTER_4_FILTER_4_BW = "";
            TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE = 0;
            ID = (UInt32)0;
            RmrLabel = "";
        }

        /// <summary>
        /// Sets all conversion properties to the values contained in the passed in instance
        /// </summary>
        public void SetValues(CTIMP017Moab_MicFILTER_4 timp017moab_micfilter_4)
        {
            // The copy goes through the setters, so each value is checked again against this
            // instance's limits. The source's unknown XML nodes and attributes are not copied.
            TIMP017Moab_MicFILTER_4_FILTER_4_TYPE = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE;
            TIMP017Moab_MicFILTER_4_FILTER_4_FCY = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY;
            TIMP017Moab_MicFILTER_4_FILTER_4_GAIN = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN;
            TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE;
            TIMP017Moab_MicFILTER_4_FILTER_4_SFT = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT;
            TIMP017Moab_MicFILTER_4_FILTER_4_BW = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW;
            TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE = timp017moab_micfilter_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE;
            ID = timp017moab_micfilter_4.ID;
            RmrLabel = timp017moab_micfilter_4.RmrLabel;
        }

        /// <summary>
        /// Compares two CTIMP017Moab_MicFILTER_4 for equality. 
        /// Return true of all property values match. (This level of 
        /// analysis is implemented to enable items that might not be 
        /// stored in an RMR file to be verified as correct in the 
        /// unit tests).
        /// </summary>
        /// <param name="other">Object that will be compared to value</param>
        /// <returns>true or false</returns>
        public override bool Equals(Object other)
        { 
            // This compares the stored struct fields directly, with strings compared by value
            // through ==. The unknown XML nodes and attributes take no part, so two instances
            // holding different unknown XML can still be equal.
            return other is CTIMP017Moab_MicFILTER_4
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW
                && _TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE
                && _TIMP017Moab_MicFILTER_4.ID == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.ID
                && _TIMP017Moab_MicFILTER_4.RmrLabel == ((CTIMP017Moab_MicFILTER_4)other)._TIMP017Moab_MicFILTER_4.RmrLabel
            ;
        }
        
        /// <summary>
        /// This is needed because this type overrides Equals.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks the properties for validity; true if every property is valid
        /// </summary>
        public virtual bool IsValid()
        {
            // Every write shown here goes through a setter or stores an empty string, so each
            // stored field already passes its own check. The chain stops at the first check that
            // fails.
            return( IsValidTIMP017Moab_MicFILTER_4_FILTER_4_TYPE (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_TYPE) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_FCY (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_FCY) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_GAIN (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_GAIN) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SLOPE (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SFT (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_SFT) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_BW (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_BW) &&
                IsValidTIMP017Moab_MicFILTER_4_FILTER_4_ENABLE (_TIMP017Moab_MicFILTER_4.TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE) &&
                IsValidID (_TIMP017Moab_MicFILTER_4.ID) &&
                IsValidRmrLabel (_TIMP017Moab_MicFILTER_4.RmrLabel)
            );
        }

        /// <summary>
        /// Create a flat structure of all registered parameters
        /// </summary>
        /// <param name="configString">Configuration string which will contain parameter names,numbers,values</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
             // The prefix is block number 14 followed by the ID. With ID 5, every line begins
             // "14,5,".
             var configBeginning = String.Format("{0},{1},", ((ushort)14).ToString(), ID);
            GetEPAConfigString(configBeginning, ref configString);
        }	

        /// <summary>
        /// Create a flat structure of all registered parameters
        /// with a prefix in front of the parameter,number,value for example block,id
        /// </summary>
        /// <param name="configBeginning">Configuration string which will contain parameter names,numbers,values</param>
        /// <param name="configString">Configuration string which will contain parameter names,numbers,values</param>
        public virtual void GetEPAConfigString(String configBeginning, ref string configString)
        {
            // Each line holds the prefix, block 14, the parameter number and the value, and ends
            // with CR LF. With ID 5 and TYPE 3 the first line is "14,5,14,1,3". Lines are
            // appended, so configString keeps whatever the caller passed in. The parameter numbers
            // 1 to 7 must stay equal to the _ParameterNumber properties and to the cases in
            // GetEPAMacroString. ID and RmrLabel get no line of their own.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)1).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_TYPE);
            // String values are written as they are, so a comma inside FCY or any other string
            // field adds a column to its line.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)2).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_FCY);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)3).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_GAIN);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)4).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)5).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_SFT);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)6).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_BW);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)14).ToString(), ((ushort)7).ToString(), TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE);
        }	

        /// <summary>
        /// Create a flat structure of all registered parameters with group delimiting 
        /// </summary>
        /// <param name="configString">Configuration string which will contain parameter names,numbers,values</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this replaces configString instead of appending to it.
            // With ID 5 the result is "14,5".
            configString = String.Format("{0},{1}", ((ushort)14).ToString(), ID);
        }

        /// <summary>
        /// Create an array of simple macro strings that have subBlockNumber,ParameterNumber 
        /// attached to each parameter
        /// </summary>
        /// <param name="prefix">String containing block and id values</param>
        /// <param name="subBlockNumber">Unsigned integer containing the register number</param>
        /// <param name="parameterNumber">Unsigned integer containing the parameter number</param>
        /// <param name="macrostring">string of parameter, which may be a simple macro string</param>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // The string is cleared first, so an unknown block or parameter number yields an empty
            // string rather than the caller's old text.
            macrostring = String.Empty;
            // Only block 14 belongs to this class. The case numbers below match the
            // _ParameterNumber properties.
            if( subBlockNumber == 14 ) 
            {
                switch( parameterNumber ) 
                {
                    case 1:
                          // A byte is formatted as its decimal value, so prefix "14,5" with TYPE 3
                          // gives "14,5,3".
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_TYPE );
                          break;
                    case 2:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_FCY );
                          break;
                    case 3:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_GAIN );
                          break;
                    case 4:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE );
                          break;
                    case 5:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_SFT );
                          break;
                    case 6:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_BW );
                          break;
                    case 7:
                          macrostring = String.Format("{0},{1}", prefix,  TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE );
                          break;
                // Parameter numbers outside 1 to 7, including 0 for ID and RmrLabel, leave
                // macrostring empty.
                default:
                        break;
                }
            }
        }
	

        /// <summary>
        /// Gets the payload length for the command - returns the maximum sum of all 
        /// parameter lengths
        /// </summary>
        /// <param name="payloadLength">Payload in Base64 text</payload>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            
            // This is the sum of the fixed slot widths: 3 + 10 + 7 + 7 + 3 + 7 + 6, plus 0 for ID,
            // gives 43, which is written out as the text "43". RmrLabel has no slot and is not
            // counted.
            UInt32 maxParameterSize = TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_FCY_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_SFT_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_BW_MaxParameterSize
                + TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize
                + ID_MaxParameterSize
            ;
            
            payloadLength = String.Format("{0}",maxParameterSize);
        }

        /// <summary>
        /// Gets the command payload string
        /// </summary>
        /// <param name="payload">Payload in Base64 text</payload>
        public virtual void GetEPACommandPayload( ref string payload)
        {
            // The numeric fields are written with the same helper and the same MaxParameterSize
            // width that SetEPACommandPayload reads them back with. The payload is appended to, so
            // a caller wanting only this block must pass an empty string.
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicFILTER_4_FILTER_4_TYPE,TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP017Moab_MicFILTER_4_FILTER_4_TYPE.ToString().Length);
            // String fields are padded with NUL to their MaxParameterSize, the slot
            // SetEPACommandPayload reads each one back from; for example FCY takes 10 characters
            // and SFT 3.
            payload += TIMP017Moab_MicFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017Moab_MicFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
            payload += TIMP017Moab_MicFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
            payload += TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017Moab_MicFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017Moab_MicFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
            payload += TIMP017Moab_MicFILTER_4_FILTER_4_BW.PadRight((int)TIMP017Moab_MicFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
            // ENABLE is written last, after BW. The field order here must stay the same as the
            // read order in SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE,TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Sets the command payload string
        /// </summary>
        /// <param name="payload">Payload in Base64 text</payload>
        public virtual void SetEPACommandPayload(string payload)
        {
            int pos = 0;
            // TYPE is decoded with its width of 3, and pos is passed by reference so the
            // fixed-width reads after it start where it ended. Convert.ToByte throws
            // OverflowException for a value outside 0..255. A decoded value from 12 to 255 is
            // clamped to 11 by the setter.
            TIMP017Moab_MicFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, TIMP017Moab_MicFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Each string field is cut from a fixed-width slot of exactly its MaxParameterSize
            // characters, starting wherever the TYPE read left pos. NUL characters are then
            // trimmed from both ends so padding never reaches the property. If TYPE takes 3
            // characters, the slots fall as follows: FCY is read from 3 to 12, GAIN from 13 to 19,
            // SLOPE from 20 to 26, SFT from 27 to 29 and BW from 30 to 36. A payload too short for
            // the next slot makes Substring throw ArgumentOutOfRangeException, and the fields read
            // before it stay assigned.
            TIMP017Moab_MicFILTER_4_FILTER_4_FCY = payload.Substring(pos, (int)TIMP017Moab_MicFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim(new char[] {'\0'});
            // pos must advance by the full slot width even when the trimmed value is shorter.
            // Otherwise every later field would be read from the wrong offset.
            pos+=(int)TIMP017Moab_MicFILTER_4_FILTER_4_FCY_MaxParameterSize;
            TIMP017Moab_MicFILTER_4_FILTER_4_GAIN = payload.Substring(pos, (int)TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim(new char[] {'\0'});
            pos+=(int)TIMP017Moab_MicFILTER_4_FILTER_4_GAIN_MaxParameterSize;
            TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE = payload.Substring(pos, (int)TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim(new char[] {'\0'});
            pos+=(int)TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
            TIMP017Moab_MicFILTER_4_FILTER_4_SFT = payload.Substring(pos, (int)TIMP017Moab_MicFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim(new char[] {'\0'});
            pos+=(int)TIMP017Moab_MicFILTER_4_FILTER_4_SFT_MaxParameterSize;
            TIMP017Moab_MicFILTER_4_FILTER_4_BW = payload.Substring(pos, (int)TIMP017Moab_MicFILTER_4_FILTER_4_BW_MaxParameterSize).Trim(new char[] {'\0'});
            pos+=(int)TIMP017Moab_MicFILTER_4_FILTER_4_BW_MaxParameterSize;
            // ENABLE is decoded last. A decoded value from 3 to 255 is stored as 2 by the setter.
            // Any characters after this field are not read.
            TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
       }

	 
        # region Range Check Methods

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_TYPE value is within an acceptable range.
        /// 
        /// Range: Range=0..11
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_TYPE( byte timp017moab_micfilter_4_filter_4_type)
        {
	        // The setter clamps before calling this, so through the setter it always passes. It
	        // only rejects a byte above 11 passed in by other callers.
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_type < 0 || timp017moab_micfilter_4_filter_4_type > 11) ||
                (timp017moab_micfilter_4_filter_4_type % 1 != 0 && timp017moab_micfilter_4_filter_4_type != 11))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_FCY value is within an acceptable range.
        /// 
        /// Range: Length=0..10
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_FCY( string timp017moab_micfilter_4_filter_4_fcy)
        {
	        bool isValid = true;
            // null is rejected and the empty string is accepted. The upper bound of 10 equals
            // FCY_MaxParameterSize.
            if ((timp017moab_micfilter_4_filter_4_fcy == null || timp017moab_micfilter_4_filter_4_fcy.Length < 0 || timp017moab_micfilter_4_filter_4_fcy.Length > 10))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_GAIN value is within an acceptable range.
        /// 
        /// Range: Length=0..7
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_GAIN( string timp017moab_micfilter_4_filter_4_gain)
        {
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_gain == null || timp017moab_micfilter_4_filter_4_gain.Length < 0 || timp017moab_micfilter_4_filter_4_gain.Length > 7))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_SLOPE value is within an acceptable range.
        /// 
        /// Range: Length=0..7
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SLOPE( string timp017moab_micfilter_4_filter_4_slope)
        {
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_slope == null || timp017moab_micfilter_4_filter_4_slope.Length < 0 || timp017moab_micfilter_4_filter_4_slope.Length > 7))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_SFT value is within an acceptable range.
        /// 
        /// Range: Length=0..3
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_SFT( string timp017moab_micfilter_4_filter_4_sft)
        {
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_sft == null || timp017moab_micfilter_4_filter_4_sft.Length < 0 || timp017moab_micfilter_4_filter_4_sft.Length > 3))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_BW value is within an acceptable range.
        /// 
        /// Range: Length=0..7
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_BW( string timp017moab_micfilter_4_filter_4_bw)
        {
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_bw == null || timp017moab_micfilter_4_filter_4_bw.Length < 0 || timp017moab_micfilter_4_filter_4_bw.Length > 7))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the TIMP017Moab_MicFILTER_4_FILTER_4_ENABLE value is within an acceptable range.
        /// 
        /// Range: Range=0..2
        ///
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_4_FILTER_4_ENABLE( byte timp017moab_micfilter_4_filter_4_enable)
        {
	        bool isValid = true;
            if ((timp017moab_micfilter_4_filter_4_enable < 0 || timp017moab_micfilter_4_filter_4_enable > 2) ||
                (timp017moab_micfilter_4_filter_4_enable % 1 != 0 && timp017moab_micfilter_4_filter_4_enable != 2))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the ID value is within an acceptable range.
        /// 
        /// Range: Range=0..0xFFFFFF00
        ///
        /// </summary>
        protected bool IsValidID( UInt32 id)
        {
	        bool isValid = true;
            // 0xFFFFFF00 itself is accepted as the highest valid ID.
            if ((id < 0 || id > 0xFFFFFF00) ||
                (id % 1 != 0 && id != 0xFFFFFF00))
            {
		        isValid = false;
	        }
	        return isValid;
        }

        /// <summary>
        /// Ensures the RmrLabel value is within an acceptable range.
        /// 
        /// Range: Length=0..255
        ///
        /// </summary>
        protected bool IsValidRmrLabel( string rmrlabel)
        {
	        bool isValid = true;
            // 255 characters is the longest label accepted. RmrLabel has no payload slot, so this
            // bound is tied to no MaxParameterSize.
            if ((rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255))
            {
		        isValid = false;
	        }
	        return isValid;
        }
        #endregion
        #endregion

        #region INotifyPropertyChangedMembers

	    /// <summary>
        /// To enable notification when any property changes.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends a notification that a change in property value has occured.
        /// </summary>
        /// <param name="name">Name of the property that has changed.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // When _SendNotification is false, setters still store their values but no event goes
            // out. Nothing in this class sets it to false.
            if (PropertyChanged != null && _SendNotification)
            {
                // Handlers run synchronously on the thread that set the property, before the
                // setter returns.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
