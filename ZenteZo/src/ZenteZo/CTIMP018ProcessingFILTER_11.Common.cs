namespace ZenteZo
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base class to handle Node TIMP018ProcessingFILTER_11
    /// </summary>
    public class CTIMP018ProcessingFILTER_11 : INotifyPropertyChanged
    {
        #region MemberVariables

        #region TIMP018ProcessingFILTER_11
        /// <summary>
        /// @class STIMP018ProcessingFILTER_11
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct STIMP018ProcessingFILTER_11
        {
            /// <summary>
            /// @var byte TIMP018ProcessingFILTER_11_FILTER_11_TYPE
            /// <para>0 :=  FIFO</para>
            /// <para>1 :=  LIFO</para>
            /// <para>2 :=  FILO</para>
            /// <para>3 :=  RECURSIVE_MA</para>
            /// <para>4 :=  RECURSIVE_EMA</para>
            /// <para>5 :=  RECURSIVE_WMA</para>
            /// <para>6 :=  FIR_BPF</para>
            /// <para>7 :=  FIR_LPF</para>
            /// <para>8 :=  FIR_HPF</para>
            /// <para>9 :=  FIR_BSF</para>
            /// <para>10 :=  USER_DEFINED</para>
            /// <para>11 :=  NONE</para>
            /// </summary>
            public byte TIMP018ProcessingFILTER_11_FILTER_11_TYPE;
            
            /// <summary>
            /// @var string TIMP018ProcessingFILTER_11_FILTER_11_FCY
            /// </summary>
            public string TIMP018ProcessingFILTER_11_FILTER_11_FCY;
            
            /// <summary>
            /// @var string TIMP018ProcessingFILTER_11_FILTER_11_GAIN
            /// </summary>
            public string TIMP018ProcessingFILTER_11_FILTER_11_GAIN;
            
            /// <summary>
            /// @var string TIMP018ProcessingFILTER_11_FILTER_11_SLOPE
            /// </summary>
            public string TIMP018ProcessingFILTER_11_FILTER_11_SLOPE;
            
            /// <summary>
            /// @var string TIMP018ProcessingFILTER_11_FILTER_11_SFT
            /// </summary>
            public string TIMP018ProcessingFILTER_11_FILTER_11_SFT;
            
            /// <summary>
            /// @var string TIMP018ProcessingFILTER_11_FILTER_11_BW
            /// </summary>
            public string TIMP018ProcessingFILTER_11_FILTER_11_BW;
            
            /// <summary>
            /// @var byte TIMP018ProcessingFILTER_11_FILTER_11_ENABLE
            /// <para>0 :=  FALSE</para>
            /// <para>1 :=  TRUE</para>
            /// <para>2 :=  FACTORY_DEFAULT</para>
            /// </summary>
            public byte TIMP018ProcessingFILTER_11_FILTER_11_ENABLE;
            
            /// <summary>
            /// @var uint ID
            /// </summary>
            public uint ID;
            
            /// <summary>
            /// @var string RmrLabel
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// @var STIMP018ProcessingFILTER_11 _TIMP018ProcessingFILTER_11
        /// </summary>
        private STIMP018ProcessingFILTER_11 _TIMP018ProcessingFILTER_11;
        #endregion

        /// <summary>
        /// @var List<XElement> _UnknownNodes 
        /// <para>collection of XML elements whose name is not known and will not marshal</para>
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        
        /// <summary>
        /// @var List<XAttribute> _UnknownAttributes 
        /// <para>collection of XML atributes whose name is not known and will not marshal</para>
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// @var bool _SendNotification 
        /// <para>flag to track if we should send notificaion events when properties change</para>
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors
        /// <summary>
        /// @fn CTIMP018ProcessingFILTER_11
        /// </summary>
        public CTIMP018ProcessingFILTER_11()
        {
            // initialize all strings to empty here
            _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY = string.Empty;
            _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN = string.Empty;
            _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE = string.Empty;
            _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT = string.Empty;
            _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW = string.Empty;
            _TIMP018ProcessingFILTER_11.RmrLabel = string.Empty;
            

            // SetDefaultValues is virtual and is called from this constructor. An override in a
            // derived class therefore runs before the derived constructor body has set any of its
            // own fields. The strings are set to empty just above so the getters never return
            // null, even before the defaults are applied.
            SetDefaultValues();
        }

        /// <summary>
        /// @fn CTIMP018ProcessingFILTER_11
        /// </summary>
        public CTIMP018ProcessingFILTER_11(CTIMP018ProcessingFILTER_11 timp018processingfilter_11) : 
                this()
        {
            // this() sets the defaults first, and then the source values replace them through the
            // setters. A null source throws NullReferenceException.
            SetValues(timp018processingfilter_11);
        }

        /// <summary>
        /// @fn ~CTIMP018ProcessingFILTER_11
        /// </summary>
        ~CTIMP018ProcessingFILTER_11()
        {
        }
        #endregion

        #region Properties
        /// @property ubyte TIMP018ProcessingFILTER_11_FILTER_11_TYPE
        public byte TIMP018ProcessingFILTER_11_FILTER_11_TYPE
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE; 
            }
            set 
            {
                byte timp018processingfilter_11_filter_11_type = value;
                // if SET inputs are out of range containerize into range is possible
                if (timp018processingfilter_11_filter_11_type > 11)
                {
                    // Out-of-range input is clamped instead of rejected, so setting 200 stores 11.
                    timp018processingfilter_11_filter_11_type = 11;
                }
                if (timp018processingfilter_11_filter_11_type < 0)
                {
                    timp018processingfilter_11_filter_11_type = 0;
                }
                
                // After the clamp this check always passes. Every assignment is therefore stored
                // and raises PropertyChanged, even when the new value equals the current one.
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_TYPE(timp018processingfilter_11_filter_11_type)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE = timp018processingfilter_11_filter_11_type;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_TYPE");
                }
            }
        }

        /// @property string TIMP018ProcessingFILTER_11_FILTER_11_FCY
        public string TIMP018ProcessingFILTER_11_FILTER_11_FCY
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY; 
            }
            set 
            {
                string timp018processingfilter_11_filter_11_fcy = value;
                
                // A null value, or one longer than its field width, is dropped silently. The old
                // value stays and no event is raised. An 11-character FCY is ignored, while the
                // empty string is accepted. The same rule applies to GAIN, SLOPE, SFT and BW with
                // their own widths.
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_FCY(timp018processingfilter_11_filter_11_fcy)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY = timp018processingfilter_11_filter_11_fcy;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_FCY");
                }
            }
        }

        /// @property string TIMP018ProcessingFILTER_11_FILTER_11_GAIN
        public string TIMP018ProcessingFILTER_11_FILTER_11_GAIN
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN; 
            }
            set 
            {
                string timp018processingfilter_11_filter_11_gain = value;
                
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_GAIN(timp018processingfilter_11_filter_11_gain)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN = timp018processingfilter_11_filter_11_gain;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_GAIN");
                }
            }
        }

        /// @property string TIMP018ProcessingFILTER_11_FILTER_11_SLOPE
        public string TIMP018ProcessingFILTER_11_FILTER_11_SLOPE
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE; 
            }
            set 
            {
                string timp018processingfilter_11_filter_11_slope = value;
                
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_SLOPE(timp018processingfilter_11_filter_11_slope)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE = timp018processingfilter_11_filter_11_slope;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_SLOPE");
                }
            }
        }

        /// @property string TIMP018ProcessingFILTER_11_FILTER_11_SFT
        public string TIMP018ProcessingFILTER_11_FILTER_11_SFT
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT; 
            }
            set 
            {
                string timp018processingfilter_11_filter_11_sft = value;
                
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_SFT(timp018processingfilter_11_filter_11_sft)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT = timp018processingfilter_11_filter_11_sft;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_SFT");
                }
            }
        }

        /// @property string TIMP018ProcessingFILTER_11_FILTER_11_BW
        public string TIMP018ProcessingFILTER_11_FILTER_11_BW
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW; 
            }
            set 
            {
                string timp018processingfilter_11_filter_11_bw = value;
                
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_BW(timp018processingfilter_11_filter_11_bw)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW = timp018processingfilter_11_filter_11_bw;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_BW");
                }
            }
        }

        /// @property ubyte TIMP018ProcessingFILTER_11_FILTER_11_ENABLE
        public byte TIMP018ProcessingFILTER_11_FILTER_11_ENABLE
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE; 
            }
            set 
            {
                byte timp018processingfilter_11_filter_11_enable = value;
                // if SET inputs are out of range containerize into range is possible
                if (timp018processingfilter_11_filter_11_enable > 2)
                {
                    // Values above 2 are stored as 2, so any larger input ends up as the highest
                    // listed code.
                    timp018processingfilter_11_filter_11_enable = 2;
                }
                if (timp018processingfilter_11_filter_11_enable < 0)
                {
                    timp018processingfilter_11_filter_11_enable = 0;
                }
                
                if (IsValidTIMP018ProcessingFILTER_11_FILTER_11_ENABLE(timp018processingfilter_11_filter_11_enable)) 
                {
                    _TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE = timp018processingfilter_11_filter_11_enable;
                    OnPropertyChanged("TIMP018ProcessingFILTER_11_FILTER_11_ENABLE");
                }
            }
        }

        /// @property uint ID
        public uint ID
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.ID; 
            }
            set 
            {
                uint id = value;
                // if SET inputs are out of range containerize into range is possible
                if (id > 4294967040)
                {
                    // IDs above 4294967040 are stored as 4294967040. After this the validation
                    // always passes, so the set always takes effect and raises an event.
                    id = 4294967040;
                }
                if (id < 0)
                {
                    id = 0;
                }
                
                if (IsValidID(id)) 
                {
                    _TIMP018ProcessingFILTER_11.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// @property string RmrLabel
        public string RmrLabel
        { 
            get 
            {
                return _TIMP018ProcessingFILTER_11.RmrLabel; 
            }
            set 
            {
                string rmrlabel = value;
                
                // RmrLabel accepts up to 255 characters, and a longer or null label is dropped
                // silently. It has no parameter slot and is not written to any config, macro or
                // payload string.
                if (IsValidRmrLabel(rmrlabel)) 
                {
                    _TIMP018ProcessingFILTER_11.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_TYPE_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_TYPE_ParameterNumber
        {
            get
            {
                // Parameter numbers 1 to 7 are the same numbers used in the config lines and in
                // the macro switch. Renumbering one means changing all three places.
                return 1;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize
        {
            get
            {
                // Each MaxParameterSize is the character width of its field in the command
                // payload. The text fields also use it as the length limit in their validators.
                return 3;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_TYPE_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_TYPE_PropertyID
        {
            get 
            { 
                return 1219;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_FCY_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_FCY_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_FCY_PropertyID
        {
            get 
            { 
                return 1220;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_GAIN_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_GAIN_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_GAIN_PropertyID
        {
            get 
            { 
                return 1221;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_PropertyID
        {
            get 
            { 
                return 1222;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SFT_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_SFT_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_SFT_PropertyID
        {
            get 
            { 
                return 1223;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_BW_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_BW_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_BW_PropertyID
        {
            get 
            { 
                return 1224;
            }
        }
        
        /// @property TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_ParameterNumber
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        /// @property TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_PropertyID
        public static uint TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_PropertyID
        {
            get 
            { 
                return 1225;
            }
        }
        
        /// @property ID_ParameterNumber
        public static uint ID_ParameterNumber
        {
            get
            {
                // ID has parameter number 0 and size 0, so it never appears as a config parameter
                // or takes payload space. It is only used in the config prefix.
                return 0;
            }
        }

        /// @property ID_MaxParameterSize
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// @property ID_PropertyID
        public static uint ID_PropertyID
        {
            get 
            { 
                return 3413;
            }
        }
        
        /// @property RmrLabel_ParameterNumber
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// @property RmrLabel_MaxParameterSize
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// @property RmrLabel_PropertyID
        public static uint RmrLabel_PropertyID
        {
            get 
            { 
                return 65538;
            }
        }
        #endregion

        #region Methods
        /// @fn SetDefaultValues
        /// <summary>
        /// Set all values for this type to default values  
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // These assignments go through the property setters, so each one is range-checked and
            // would raise PropertyChanged if a handler were already attached.
            TIMP018ProcessingFILTER_11_FILTER_11_TYPE = 0;
            TIMP018ProcessingFILTER_11_FILTER_11_FCY = "";
            TIMP018ProcessingFILTER_11_FILTER_11_GAIN = "";
            TIMP018ProcessingFILTER_11_FILTER_11_SLOPE = "";
            TIMP018ProcessingFILTER_11_FILTER_11_SFT = "";
            TIMP018ProcessingFILTER_11_FILTER_11_BW = "";
            TIMP018ProcessingFILTER_11_FILTER_11_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// @fn SetValues
        /// <summary>
        /// Deep copy from provided instance
        /// </summary>
        /// <param name="timp018processingfilter_11">instance to get values from</param>
        public void SetValues(CTIMP018ProcessingFILTER_11 timp018processingfilter_11)
        {
            // Values are copied through the setters, so they are re-checked and each one raises
            // PropertyChanged. Strings are immutable, so sharing the references is enough for a
            // deep copy. The unknown-node and unknown-attribute lists are not copied.
            TIMP018ProcessingFILTER_11_FILTER_11_TYPE = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE;
            TIMP018ProcessingFILTER_11_FILTER_11_FCY = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY;
            TIMP018ProcessingFILTER_11_FILTER_11_GAIN = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN;
            TIMP018ProcessingFILTER_11_FILTER_11_SLOPE = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE;
            TIMP018ProcessingFILTER_11_FILTER_11_SFT = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT;
            TIMP018ProcessingFILTER_11_FILTER_11_BW = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_BW;
            TIMP018ProcessingFILTER_11_FILTER_11_ENABLE = timp018processingfilter_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE;
            ID = timp018processingfilter_11.ID;
            RmrLabel = timp018processingfilter_11.RmrLabel;
        }

        /// @fn Equals
        /// <summary>
        /// Equality operator compares values
        /// </summary>
        /// <param name="other">instance to compare to</param>
        /// <returns>true in all values in both instances are equal</returns>
        public override bool Equals(object other)
        {
            // All stored fields are compared, including ID and RmrLabel. Strings are compared
            // ordinally and case-sensitively. The unknown-node and unknown-attribute lists are not
            // compared.
            return (other is CTIMP018ProcessingFILTER_11) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW) &&
                    (_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE) &&
                    (_TIMP018ProcessingFILTER_11.ID == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.ID) &&
                    (_TIMP018ProcessingFILTER_11.RmrLabel == ((CTIMP018ProcessingFILTER_11)other)._TIMP018ProcessingFILTER_11.RmrLabel)
                    ;
        }

        /// @fn GetHashCode
        /// <summary>
        /// Calculate hash code
        /// </summary>
        /// <returns>A hash code</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// @fn IsValid
        /// <summary>
        /// Validation method to check current state of instance variables
        /// </summary>
        /// <returns>true if all of the instance variables hold valid values</returns>
        public virtual bool IsValid()
        {
            // This returns false as soon as any one field fails its check, so a single
            // out-of-range field makes the instance invalid.
            return (
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_TYPE(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_TYPE) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_FCY(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_FCY) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_GAIN(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_GAIN) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_SLOPE(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SLOPE) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_SFT(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_SFT) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_BW(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_BW) &&
                    IsValidTIMP018ProcessingFILTER_11_FILTER_11_ENABLE(_TIMP018ProcessingFILTER_11.TIMP018ProcessingFILTER_11_FILTER_11_ENABLE) &&
                    IsValidID(_TIMP018ProcessingFILTER_11.ID) &&
                    IsValidRmrLabel(_TIMP018ProcessingFILTER_11.RmrLabel)
                );
        }

        /// @fn GetEPAConfigString
        /// <summary>
        /// Method to get a single block ConfigString from the value stored in this instance
        /// </summary>
        /// <return>
        /// CmdMsgSet string
        /// </return>
        public virtual void GetEPAConfigString(ref string configString)          
        {
            // The default prefix is "14," followed by the ID and a trailing comma, for example
            // "14,5," when ID is 5. The overload adds no separator of its own after the prefix.
            string configBeginning = string.Format("{0},{1},", 14, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// @fn GetEPAConfigString
        /// <summary>
        /// Method to get a single block ConfigString from the value stored in this instance
        /// </summary>
        /// <param name="configBeginning">Command ConfigString prefix</param>
        /// <return>
        /// Command ConfigString
        /// </return>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)          
        {
            // Each parameter becomes its own CRLF-terminated line of the form prefix, 14,
            // parameter number, value. With the default prefix, ID 5 and TYPE 3, the first line is
            // "14,5,14,1,3". The lines come out in parameter order 1 to 7, and ID and RmrLabel get
            // no line of their own. The result is appended to configString, so earlier content is
            // kept.
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,1,TIMP018ProcessingFILTER_11_FILTER_11_TYPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,2,TIMP018ProcessingFILTER_11_FILTER_11_FCY);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,3,TIMP018ProcessingFILTER_11_FILTER_11_GAIN);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,4,TIMP018ProcessingFILTER_11_FILTER_11_SLOPE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,5,TIMP018ProcessingFILTER_11_FILTER_11_SFT);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,6,TIMP018ProcessingFILTER_11_FILTER_11_BW);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n",configBeginning,14,7,TIMP018ProcessingFILTER_11_FILTER_11_ENABLE);
        }

        /// @fn GetEPAGroupConfigString
        /// <summary>
        /// Method to get a block ConfigString to reference a valid redundancy group
        /// from the value stored in this instance
        /// </summary>
        /// <return>
        /// Command ConfigString
        /// </return>
        public virtual void GetEPAGroupConfigString(ref string configString)          
        {
            // Unlike the config-string methods, this overwrites configString instead of appending
            // to it. It also has no trailing comma or line break, for example "14,5".
            configString = string.Format("{0},{1}",14,ID);
        }

        /// @fn GetEPAMacroString
        /// <summary>
        /// Method to get a single parameter, parsable MacroString from
        /// the value stored in this instance
        /// </summary>
        /// <param name="prefix">MacroString prefix</param>
        /// <param name="subBlockNumber">SubBlock of parameter</param>
        /// <param name="parameterNumber">Parameter identification string</param>
        /// <return>
        /// Command MacroString
        /// </return>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)          
        {
            // The output is cleared first, so a sub-block other than 14 or an unlisted parameter
            // number leaves it as the empty string instead of stale text.
            macrostring = string.Empty;
            string strMacro = string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);

            if (subBlockNumber != 14)
            {
                return;
            }

            // The cases follow the ParameterNumber values 1 to 7. The output is only the prefix
            // and the value, for example prefix "P" with an FCY of "1000" gives "P,1000". The
            // sub-block and parameter number are not included.
            switch (parameterNumber)
            {
                case 1:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_TYPE);
                    break;
                case 2:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_FCY);
                    break;
                case 3:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_GAIN);
                    break;
                case 4:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_SLOPE);
                    break;
                case 5:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_SFT);
                    break;
                case 6:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_BW);
                    break;
                case 7:
                    macrostring = string.Format("{0},{1}",prefix,TIMP018ProcessingFILTER_11_FILTER_11_ENABLE);
                    break;
                default:
                    break;
            }
        }

        /// @fn GetEPAPayloadLength
        /// <summary>
        /// Method to get the payload length of CmdMsgGet string
        /// from the value stored in this instance
        /// </summary>
        /// <return>
        /// payload length
        /// </return>
        public virtual void GetEPAPayloadLength(ref string payloadLength)          
        {
            // This is the sum of the MaxParameterSize values: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43.
            // ID contributes 0, and RmrLabel is not counted, so neither takes space in the
            // payload.
            uint length = TIMP018ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize +  TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize +  ID_MaxParameterSize; 

            // The length is returned as decimal text, for example "43", not as a number.
            payloadLength = string.Format("{0}",length);
        }
        
        /// @fn GetEPACommandPayload
        /// <summary>
        /// Method to get CmdMsgGet string payload
        /// from the value stored in this instance
        /// </summary>
        /// <return>
        /// payload
        /// </return>
        public virtual void GetEPACommandPayload(ref string payload)          
        {
            // The payload is appended to, not replaced, so the caller's text is kept in front. The
            // numeric fields pass C1Packet.ConvertNumberToString the value, the field width and
            // the number of decimal digits in the value (1 for a TYPE of 7, 2 for a TYPE of 10).
            payload = payload + C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_11_FILTER_11_TYPE,TIMP018ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize,TIMP018ProcessingFILTER_11_FILTER_11_TYPE.ToString().Length);
            // The text fields are padded with '\0' to their widths.
            // SetEPACommandPayload reads them back at fixed widths of 10, 7, 7, 3 and 7
            // characters.
            payload = payload + TIMP018ProcessingFILTER_11_FILTER_11_FCY.PadRight((int)TIMP018ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize, '\0');
            payload = payload + TIMP018ProcessingFILTER_11_FILTER_11_GAIN.PadRight((int)TIMP018ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize, '\0');
            payload = payload + TIMP018ProcessingFILTER_11_FILTER_11_SLOPE.PadRight((int)TIMP018ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize, '\0');
            payload = payload + TIMP018ProcessingFILTER_11_FILTER_11_SFT.PadRight((int)TIMP018ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize, '\0');
            payload = payload + TIMP018ProcessingFILTER_11_FILTER_11_BW.PadRight((int)TIMP018ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize, '\0');
            payload = payload + C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_11_FILTER_11_ENABLE,TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize,TIMP018ProcessingFILTER_11_FILTER_11_ENABLE.ToString().Length);
        }

        /// @fn SetEPACommandPayload
        /// <summary>
        /// Method to set the value stored in this instance,
        /// from the provided CmdMsgGet string payload
        /// </summary>
        /// <param name="payload">CmdMsgGet string payload</param>
        public virtual void SetEPACommandPayload(string payload)          
        {
            // The payload is read strictly in the order GetEPACommandPayload writes it: TYPE, FCY,
            // GAIN, SLOPE, SFT, BW, ENABLE. Each field starts where the previous one ended, so
            // changing a width or the order here without changing the writer shifts every later
            // field.
            int offset = 0;

            // The offset is passed by ref so the numeric read can move it past the TYPE field, and
            // the FCY read below starts wherever that call leaves it. Convert.ToByte throws if the
            // parsed number does not fit in a byte. A number that fits but is above 11 is clamped
            // to 11 by the setter.
            TIMP018ProcessingFILTER_11_FILTER_11_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref offset, TIMP018ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize));
            // The widths 10, 7, 7, 3 and 7 are written out here rather than taken from the
            // MaxParameterSize properties, so the two must be kept equal by hand. Substring throws
            // ArgumentOutOfRangeException when the payload is shorter than the fields it reads.
            // Trim('\0') strips NUL padding from both ends, so a field holding only NULs becomes
            // the empty string.
            TIMP018ProcessingFILTER_11_FILTER_11_FCY = payload.Substring(offset,10).Trim('\0');
            offset = offset + 10;
            // A trimmed field is never longer than its width, so the length check in the setter
            // always accepts it and raises PropertyChanged.
            TIMP018ProcessingFILTER_11_FILTER_11_GAIN = payload.Substring(offset,7).Trim('\0');
            offset = offset + 7;
            TIMP018ProcessingFILTER_11_FILTER_11_SLOPE = payload.Substring(offset,7).Trim('\0');
            offset = offset + 7;
            TIMP018ProcessingFILTER_11_FILTER_11_SFT = payload.Substring(offset,3).Trim('\0');
            offset = offset + 3;
            TIMP018ProcessingFILTER_11_FILTER_11_BW = payload.Substring(offset,7).Trim('\0');
            offset = offset + 7;
            // ENABLE is read last, at the offset left after BW. A parsed value above 2 is stored
            // as 2 by the setter.
            TIMP018ProcessingFILTER_11_FILTER_11_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref offset, TIMP018ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize));
        }
        #endregion

        #region Validation
        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_TYPE
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_TYPE
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_type">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_TYPE(byte timp018processingfilter_11_filter_11_type)
        {
            // default return value
            bool isValid = true;
            // check Range
            if ((timp018processingfilter_11_filter_11_type < 0) || (timp018processingfilter_11_filter_11_type > 11))
            {
                // The accepted range is 0 to 11 inclusive, matching the clamp in the setter.
                isValid = false;
            }
            // check StepSize if range is valid
            else if (((timp018processingfilter_11_filter_11_type % 1) != 0) && (timp018processingfilter_11_filter_11_type != 11))
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_FCY
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_FCY
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_fcy">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_FCY(string timp018processingfilter_11_filter_11_fcy)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (timp018processingfilter_11_filter_11_fcy == null || timp018processingfilter_11_filter_11_fcy.Length < 0 || timp018processingfilter_11_filter_11_fcy.Length > 10)
            {
                // Null is rejected but the empty string passes. The limit of 10 matches the FCY
                // payload width.
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_GAIN
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_GAIN
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_gain">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_GAIN(string timp018processingfilter_11_filter_11_gain)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (timp018processingfilter_11_filter_11_gain == null || timp018processingfilter_11_filter_11_gain.Length < 0 || timp018processingfilter_11_filter_11_gain.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_SLOPE
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_SLOPE
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_slope">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_SLOPE(string timp018processingfilter_11_filter_11_slope)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (timp018processingfilter_11_filter_11_slope == null || timp018processingfilter_11_filter_11_slope.Length < 0 || timp018processingfilter_11_filter_11_slope.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_SFT
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_SFT
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_sft">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_SFT(string timp018processingfilter_11_filter_11_sft)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (timp018processingfilter_11_filter_11_sft == null || timp018processingfilter_11_filter_11_sft.Length < 0 || timp018processingfilter_11_filter_11_sft.Length > 3)
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_BW
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_BW
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_bw">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_BW(string timp018processingfilter_11_filter_11_bw)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (timp018processingfilter_11_filter_11_bw == null || timp018processingfilter_11_filter_11_bw.Length < 0 || timp018processingfilter_11_filter_11_bw.Length > 7)
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidTIMP018ProcessingFILTER_11_FILTER_11_ENABLE
        /// <summary>
        /// Range checking for value TIMP018ProcessingFILTER_11_FILTER_11_ENABLE
        /// </summary>
        /// <param name="timp018processingfilter_11_filter_11_enable">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidTIMP018ProcessingFILTER_11_FILTER_11_ENABLE(byte timp018processingfilter_11_filter_11_enable)
        {
            // default return value
            bool isValid = true;
            // check Range
            if ((timp018processingfilter_11_filter_11_enable < 0) || (timp018processingfilter_11_filter_11_enable > 2))
            {
                // The accepted range is 0 to 2 inclusive, although the payload reserves 6
                // characters for this field.
                isValid = false;
            }
            // check StepSize if range is valid
            else if (((timp018processingfilter_11_filter_11_enable % 1) != 0) && (timp018processingfilter_11_filter_11_enable != 2))
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidID
        /// <summary>
        /// Range checking for value ID
        /// </summary>
        /// <param name="id">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidID(uint id)
        {
            // default return value
            bool isValid = true;
            // check Range
            if ((id < 0) || (id > 4294967040))
            {
                isValid = false;
            }
            // check StepSize if range is valid
            else if (((id % 1) != 0) && (id != 4294967040))
            {
                isValid = false;
            }
            return isValid;
        }

        /// @fn IsValidRmrLabel
        /// <summary>
        /// Range checking for value RmrLabel
        /// </summary>
        /// <param name="rmrlabel">Input to check for correct range</param>
        /// <returns>true if value falls within the correct range</returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // default return value
            bool isValid = true;
            // check Range
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                // The limit of 255 is the only constraint on the label, and the empty string is
                // accepted.
                isValid = false;
            }
            return isValid;
        }
        #endregion

        #region INotifyPropertChanged
        /// @fn PropertyChanged
        /// <summary>
        /// Event: PropertyChanged - name of property that has changed
        /// </summary>
         public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// @fn OnPropertyChanged
        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="name"> Property name that has changed.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Handlers run synchronously on the thread that assigned the property, once for every
            // accepted set. SetValues and SetEPACommandPayload can each raise up to nine and seven
            // events in sequence. During construction no handler is attached yet, so the defaults
            // raise nothing.
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
