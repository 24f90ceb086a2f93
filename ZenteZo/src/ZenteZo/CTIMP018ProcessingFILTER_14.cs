/*
 * Holds one configuration block of nine values: a type byte, five text fields, an enable byte, an
 * ID and a label. All of them live in a private struct and are reached only through properties,
 * whose setters clamp or validate a value before storing it and raising PropertyChanged. The
 * stored values can be written out in three forms: as block 17 config lines, as a single macro
 * string for one parameter number, or as a fixed-width command payload. SetEPACommandPayload reads
 * such a payload back through the same setters, in the same field order that GetEPACommandPayload
 * writes it.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Every public property reads and writes a member of the _TIMP018ProcessingFILTER_14 struct
    /// field. Because it is a field and not a property, an assignment to one of its members changes
    /// the stored struct in place rather than a copy. Equals, IsValid and the serializers all work
    /// on that one struct.
    /// </summary>
    public class CTIMP018ProcessingFILTER_14 : INotifyPropertyChanged
    {
        //== private variables
        //====================
        private STIMP018ProcessingFILTER_14 _TIMP018ProcessingFILTER_14 = new STIMP018ProcessingFILTER_14();

        #region Unknown block, parameter and property handling

        /// <summary>
        /// Store sub elements of cfg elements that were not recognized (if any).
        /// When the cfg is saved, these elements will be restored.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Store attributes of cfg elements that were not recognized (if any).
        /// When the cfg is saved, these attributes will be restored.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region Notification state

        /// <summary>
        /// Controls whether notifications are sent to INotifyPropertyChanged consumers.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        /// <summary>
        /// Constructor - Initialize strings to stop xml serializer from erroring out
        /// Then call SetDefaultValues
        /// </summary>
        public CTIMP018ProcessingFILTER_14()
        {
            // The struct's string members start as null. Setting them to empty here means the
            // getters never return null, even when a derived class overrides the virtual
            // SetDefaultValues and leaves some fields unset.
            _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY = string.Empty;
            _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN = string.Empty;
            _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE = string.Empty;
            _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT = string.Empty;
            _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW = string.Empty;
            _TIMP018ProcessingFILTER_14.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body has run.
            SetDefaultValues();
        }

        /// <summary>
        /// Constructor - Calls default constructor (to initialize strings) then initializes with supplied value
        /// </summary>
        public CTIMP018ProcessingFILTER_14(CTIMP018ProcessingFILTER_14 timp018processingfilter_14)
            : this()
        {
            // The values are copied through the public setters, so each one is validated again and
            // raises its own PropertyChanged. A null argument throws a NullReferenceException when
            // SetValues reads its first property.
            SetValues(timp018processingfilter_14);
        }

        /// <summary>
        /// Destructor to be nice
        /// </summary>
        ~CTIMP018ProcessingFILTER_14() { }

        #region New properties

        /// <summary>
        /// Get/Set properties for TIMP018ProcessingFILTER_14
        /// </summary>
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_TYPE
        public byte TIMP018ProcessingFILTER_14_FILTER_14_TYPE
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE; }
            set
            {
                // Values above 11 are clamped rather than rejected. For example, 20 is stored as
                // 11, so the validity check below always passes after clamping.
                byte timp018processingfilter_14_filter_14_typeValue = value;

                if (timp018processingfilter_14_filter_14_typeValue > (byte)11)
                {
                    timp018processingfilter_14_filter_14_typeValue = (byte)11;
                }
                if (timp018processingfilter_14_filter_14_typeValue < (byte)0)
                {
                    timp018processingfilter_14_filter_14_typeValue = (byte)0;
                }

                // Only a value that passes validation is stored and announced. A rejected value
                // leaves the old one in place and raises no notification.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_TYPE(timp018processingfilter_14_filter_14_typeValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE = timp018processingfilter_14_filter_14_typeValue;

                    // The setter does not compare the new value with the old one, so assigning the
                    // current value again still raises PropertyChanged.
                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_TYPE");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_FCY
        public string TIMP018ProcessingFILTER_14_FILTER_14_FCY
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY; }
            set
            {
                string timp018processingfilter_14_filter_14_fcyValue = value;

                // String fields are not clamped or truncated. A null value, or one longer than 10
                // characters, is dropped silently and the previous value stays.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_FCY(timp018processingfilter_14_filter_14_fcyValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY = timp018processingfilter_14_filter_14_fcyValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_FCY");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_GAIN
        public string TIMP018ProcessingFILTER_14_FILTER_14_GAIN
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN; }
            set
            {
                string timp018processingfilter_14_filter_14_gainValue = value;

                // GAIN accepts at most 7 characters, the same as its payload width; an 8-character
                // value is ignored.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_GAIN(timp018processingfilter_14_filter_14_gainValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN = timp018processingfilter_14_filter_14_gainValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_GAIN");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_SLOPE
        public string TIMP018ProcessingFILTER_14_FILTER_14_SLOPE
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE; }
            set
            {
                string timp018processingfilter_14_filter_14_slopeValue = value;

                // SLOPE accepts at most 7 characters; longer values are discarded without any
                // notification.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_SLOPE(timp018processingfilter_14_filter_14_slopeValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE = timp018processingfilter_14_filter_14_slopeValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_SLOPE");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_SFT
        public string TIMP018ProcessingFILTER_14_FILTER_14_SFT
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT; }
            set
            {
                string timp018processingfilter_14_filter_14_sftValue = value;

                // SFT has the shortest text limit, 3 characters. For example, "12" is stored but
                // "1234" is dropped.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_SFT(timp018processingfilter_14_filter_14_sftValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT = timp018processingfilter_14_filter_14_sftValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_SFT");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_BW
        public string TIMP018ProcessingFILTER_14_FILTER_14_BW
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW; }
            set
            {
                string timp018processingfilter_14_filter_14_bwValue = value;

                // BW accepts at most 7 characters, matching its MaxParameterSize.
                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_BW(timp018processingfilter_14_filter_14_bwValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW = timp018processingfilter_14_filter_14_bwValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_BW");
                }
            }
        }
        #endregion
        #region Get/Set TIMP018ProcessingFILTER_14_FILTER_14_ENABLE
        public byte TIMP018ProcessingFILTER_14_FILTER_14_ENABLE
        {
            get { return _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE; }
            set
            {
                byte timp018processingfilter_14_filter_14_enableValue = value;

                // ENABLE is clamped to the range 0 to 2. For example, 5 is stored as 2 and then
                // passes validation.
                if (timp018processingfilter_14_filter_14_enableValue > (byte)2)
                {
                    timp018processingfilter_14_filter_14_enableValue = (byte)2;
                }
                if (timp018processingfilter_14_filter_14_enableValue < (byte)0)
                {
                    timp018processingfilter_14_filter_14_enableValue = (byte)0;
                }

                if (IsValidTIMP018ProcessingFILTER_14_FILTER_14_ENABLE(timp018processingfilter_14_filter_14_enableValue))
                {
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE = timp018processingfilter_14_filter_14_enableValue;

                    OnPropertyChanged("TIMP018ProcessingFILTER_14_FILTER_14_ENABLE");
                }
            }
        }
        #endregion
        /// <summary>
        /// Get/Set properties for Block Properties
        /// </summary>
        #region Get/Set ID
        public uint ID
        {
            get { return _TIMP018ProcessingFILTER_14.ID; }
            set
            {
                uint idValue = value;

                // IDs above 4294967040 are clamped to it, so 4294967295 is stored as 4294967040.
                // Every other uint passes through unchanged.
                if (idValue > (uint)4294967040)
                {
                    idValue = (uint)4294967040;
                }
                if (idValue < (uint)0)
                {
                    idValue = (uint)0;
                }

                // Changing ID also changes GetHashCode, so an instance should not be mutated while
                // it is a key in a hash-based collection.
                if (IsValidID(idValue))
                {
                    _TIMP018ProcessingFILTER_14.ID = idValue;

                    OnPropertyChanged("ID");
                }
            }
        }
        #endregion
        #region Get/Set RmrLabel
        public string RmrLabel
        {
            get { return _TIMP018ProcessingFILTER_14.RmrLabel; }
            set
            {
                string rmrLabelValue = value;

                // RmrLabel accepts up to 255 characters. It appears in Equals and IsValid, but it
                // is not written by the config, macro or payload methods.
                if (IsValidRmrLabel(rmrLabelValue))
                {
                    _TIMP018ProcessingFILTER_14.RmrLabel = rmrLabelValue;

                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion
        #endregion

        #region EPA Specific Parameters
        /// <summary>
        /// Get for parameter numbers and maximum parameter lengths
        /// </summary>
        #region Get TIMP018ProcessingFILTER_14_FILTER_14_TYPE Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 7 set the line order in the config string and select the
            // value in GetEPAMacroString. They must stay unique within block 17.
            get { return (uint)1; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_TYPE Max Parameter Size
        /// <summary>
        /// This width of 3 is the number of characters TYPE takes in the command payload, and it is
        /// added into GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize
        {
            get { return (uint)3; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_TYPE PropertyID
        /// <summary>
        /// The property IDs run from 1240 for TYPE to 1246 for ENABLE, in the same order as the
        /// parameter numbers 1 to 7.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_TYPE_PropertyID
        {
            get { return (uint)1240; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_FCY Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_FCY_ParameterNumber
        {
            get { return (uint)2; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_FCY Max Parameter Size
        /// <summary>
        /// FCY's width of 10 must stay equal to the literal 10 in
        /// IsValidTIMP018ProcessingFILTER_14_FILTER_14_FCY. If the two differ, PadRight could
        /// produce a field longer than its width and shift every later field in the payload.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize
        {
            get { return (uint)10; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_FCY PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_FCY_PropertyID
        {
            get { return (uint)1241; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_GAIN Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_GAIN_ParameterNumber
        {
            get { return (uint)3; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_GAIN Max Parameter Size
        /// <summary>
        /// GAIN, SLOPE and BW each have a width of 7; their validators use the same literal 7.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize
        {
            get { return (uint)7; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_GAIN PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_GAIN_PropertyID
        {
            get { return (uint)1242; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SLOPE Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_ParameterNumber
        {
            get { return (uint)4; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SLOPE Max Parameter Size
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize
        {
            get { return (uint)7; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SLOPE PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_PropertyID
        {
            get { return (uint)1243; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SFT Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SFT_ParameterNumber
        {
            get { return (uint)5; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SFT Max Parameter Size
        /// <summary>
        /// SFT's width of 3 matches the length limit in its validator.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize
        {
            get { return (uint)3; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_SFT PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_SFT_PropertyID
        {
            get { return (uint)1244; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_BW Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_BW_ParameterNumber
        {
            get { return (uint)6; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_BW Max Parameter Size
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize
        {
            get { return (uint)7; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_BW PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_BW_PropertyID
        {
            get { return (uint)1245; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_ENABLE Parameter Number
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_ParameterNumber
        {
            get { return (uint)7; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_ENABLE Max Parameter Size
        /// <summary>
        /// ENABLE takes 6 characters in the payload, even though its value is at most 2.
        /// </summary>
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize
        {
            get { return (uint)6; }
        }
        #endregion

        #region Get TIMP018ProcessingFILTER_14_FILTER_14_ENABLE PropertyID
        public static uint TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_PropertyID
        {
            get { return (uint)1246; }
        }
        #endregion
        #region Get ID Parameter Number
        /// <summary>
        /// A parameter number of 0 keeps ID out of the macro lookup and the config lines, which use
        /// only 1 to 7. A size of 0 means it adds nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get { return (uint)0; }
        }
        #endregion

        #region Get ID Max Parameter Size
        public static uint ID_MaxParameterSize
        {
            get { return (uint)0; }
        }
        #endregion

        #region Get ID PropertyID
        public static uint ID_PropertyID
        {
            get { return (uint)3413; }
        }
        #endregion

        #region Get Parameter RmrLabel Parameter Number
        /// <summary>
        /// RmrLabel also has parameter number 0 and size 0, so it is never sent as a payload field.
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get { return (uint)0; }
        }
        #endregion

        #region Get RmrLabel Max Parameter Size
        public static uint RmrLabel_MaxParameterSize
        {
            get { return (uint)0; }
        }
        #endregion

        #region Get RmrLabel PropertyID
        /// <summary>
        /// This property ID sits outside the 1240 to 1246 run used by the filter fields.
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get { return (uint)65538; }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// SetDefaultValues
        ///
        /// this method set the initial default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so one PropertyChanged is raised per field, in
            // this order. All the defaults pass validation.
            TIMP018ProcessingFILTER_14_FILTER_14_TYPE = (byte)0;
            TIMP018ProcessingFILTER_14_FILTER_14_FCY = "";
            TIMP018ProcessingFILTER_14_FILTER_14_GAIN = "";
            TIMP018ProcessingFILTER_14_FILTER_14_SLOPE = "";
            TIMP018ProcessingFILTER_14_FILTER_14_SFT = "";
            TIMP018ProcessingFILTER_14_FILTER_14_BW = "";
            TIMP018ProcessingFILTER_14_FILTER_14_ENABLE = (byte)0;
            ID = (uint)0;
            RmrLabel = "";
        }

        /// <summary>
        /// SetValues
        ///
        /// set the value for all properties the same as the passed in object
        /// </summary>
        /// <param name="timp018processingfilter_14"></param>
        public void SetValues(CTIMP018ProcessingFILTER_14 timp018processingfilter_14)
        {
            // The fields are copied in declaration order, through the setters. A listener to this
            // object sees each intermediate state, with some fields already copied and others not.
            TIMP018ProcessingFILTER_14_FILTER_14_TYPE = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE;
            TIMP018ProcessingFILTER_14_FILTER_14_FCY = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY;
            TIMP018ProcessingFILTER_14_FILTER_14_GAIN = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN;
            TIMP018ProcessingFILTER_14_FILTER_14_SLOPE = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE;
            TIMP018ProcessingFILTER_14_FILTER_14_SFT = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT;
            TIMP018ProcessingFILTER_14_FILTER_14_BW = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_BW;
            TIMP018ProcessingFILTER_14_FILTER_14_ENABLE = timp018processingfilter_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE;
            ID = timp018processingfilter_14.ID;
            RmrLabel = timp018processingfilter_14.RmrLabel;
        }

        /// <summary>
        /// Equals
        ///
        /// test to see if the passed object is the same as this one
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            // The backing struct members of both objects are compared directly, using the string
            // == operator, which compares text and not references. Any non-instance, including
            // null, gives false.
            return (other is CTIMP018ProcessingFILTER_14 &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW &&
                    _TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE &&
                    _TIMP018ProcessingFILTER_14.ID == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.ID &&
                    _TIMP018ProcessingFILTER_14.RmrLabel == ((CTIMP018ProcessingFILTER_14)(other))._TIMP018ProcessingFILTER_14.RmrLabel);
        }

        /// <summary>
        /// Hashcode
        ///
        /// Implementing the Equals() method means we must also implement GetHashCode()
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only ID feeds the hash. This stays consistent with Equals, because equal objects
            // always have equal IDs, but objects that differ only in other fields share a hash.
            return ID.GetHashCode();
        }

        /// <summary>
        /// IsValid
        ///
        /// test to determine if the values of the properties are valid
        /// </summary>
        /// <returns>true if every property is valid</returns>
        public virtual bool IsValid()
        {
            // The checks short-circuit at the first invalid field, in declaration order. They use
            // the same validators as the setters, so a derived class that overrides this still has
            // those helpers available.
            return (IsValidTIMP018ProcessingFILTER_14_FILTER_14_TYPE(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_TYPE) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_FCY(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_FCY) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_GAIN(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_GAIN) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_SLOPE(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SLOPE) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_SFT(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_SFT) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_BW(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_BW) &&
                    IsValidTIMP018ProcessingFILTER_14_FILTER_14_ENABLE(_TIMP018ProcessingFILTER_14.TIMP018ProcessingFILTER_14_FILTER_14_ENABLE) &&
                    IsValidID(_TIMP018ProcessingFILTER_14.ID) &&
                    IsValidRmrLabel(_TIMP018ProcessingFILTER_14.RmrLabel));
        }

        /// <summary>
        /// Get this object as part of the whole CFG file
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix "17,ID," starts every line. For example, with ID 5 each line begins
            // "17,5,".
            string configBeginning = string.Format("{0},{1},", (ushort)17, ID);
            // The overload below appends to configString and does not replace it, so the caller
            // can collect several blocks into one string.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Get this object as part of the whole CFG file with a custom string at the start of the line
        /// used by things other than the full CFG file
        /// </summary>
        /// <param name="configBeginning"></param>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each of the seven lines has the form prefix, block 17, parameter number, value, and
            // ends with CRLF. For example, TYPE 3 with ID 5 gives "17,5,17,1,3\r\n". ID and
            // RmrLabel get no line of their own.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_TYPE_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_FCY_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_GAIN_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_SFT_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_BW_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)17, (ushort)TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_ParameterNumber, TIMP018ProcessingFILTER_14_FILTER_14_ENABLE);
        }

        /// <summary>
        /// Get this object as part of a group CFG file
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike the methods above, this replaces configString rather than appending to it. It
            // produces "17,ID" with no newline; for ID 5 the result is "17,5".
            configString = string.Format("{0},{1}", (ushort)17, ID);
        }

        /// <summary>
        /// GetParameter
        ///
        /// get the command string used to send a command to the timp for
        /// the current property
        /// </summary>
        /// <param name="prefix">the start of the macro string</param>
        /// <param name="subBlockNumber">the block number for the current property</param>
        /// <param name="parameterNumber">the parameter number for the current property</param>
        /// <param name="macrostring">the macro</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The output starts empty, so a call with an unknown block or parameter number returns
            // an empty string rather than a stale value.
            macrostring = string.Empty;
            string prologix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only block 17 is answered; any other subBlockNumber leaves macrostring empty.
            if (subBlockNumber == (uint)17)
            {
                if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_TYPE_ParameterNumber)
                {
                    // The result is the prefix, a comma and the value; the block and parameter
                    // numbers are not part of it. For example, prefix "P" with TYPE 4 gives "P,4".
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_TYPE);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_FCY_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_FCY);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_GAIN_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_GAIN);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_SLOPE);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_SFT_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_SFT);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_BW_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_BW);
                }
                else if (parameterNumber == TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_ParameterNumber)
                {
                    macrostring = string.Format("{0},{1}", prefix, TIMP018ProcessingFILTER_14_FILTER_14_ENABLE);
                }
            }
        }

        /// <summary>
        /// GetPayloadLength
        ///
        /// Calculate the Payload Length
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The result is the sum of the static widths: 3+10+7+7+3+7+6+0 = 43. The total does
            // not depend on the current values, so it is always "43" unless a width changes.
            UInt32 value = TIMP018ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize +
            TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize +
            ID_MaxParameterSize;
            // The length is returned as decimal text through the ref parameter, overwriting
            // whatever the caller passed in.
            payloadLength = string.Format("{0}", value);
        }

        /// <summary>
        /// GetCommandPayload
        ///
        /// Get the contents of this block as a payload.  Overloaded methods
        /// will be used by classes that extend this class to serialize subblocks.
        /// </summary>
        /// <param name="payload">the command to send to the processor</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Fields are appended in parameter-number order, TYPE first and ENABLE last.
            // SetEPACommandPayload reads them back in that same order, so reordering either
            // method alone shifts every later field. The numeric fields are written with their
            // MaxParameterSize width (3 for TYPE, 6 for ENABLE) and their current digit count.
            payload += C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_14_FILTER_14_TYPE, TIMP018ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize, TIMP018ProcessingFILTER_14_FILTER_14_TYPE.ToString().Length);
            // String fields are padded with '\0' to their widths, with no separator between them.
            payload += TIMP018ProcessingFILTER_14_FILTER_14_FCY.PadRight((int)TIMP018ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize, '\0');
            // GAIN is padded out to its width of 7. For example, "12" becomes "12" followed by
            // five '\0' characters. PadRight never shortens a value, so the validator's
            // 7-character limit is what keeps this field at exactly 7.
            payload += TIMP018ProcessingFILTER_14_FILTER_14_GAIN.PadRight((int)TIMP018ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize, '\0');
            payload += TIMP018ProcessingFILTER_14_FILTER_14_SLOPE.PadRight((int)TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize, '\0');
            // SFT takes 3 characters, so an empty SFT becomes three '\0' characters.
            payload += TIMP018ProcessingFILTER_14_FILTER_14_SFT.PadRight((int)TIMP018ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize, '\0');
            payload += TIMP018ProcessingFILTER_14_FILTER_14_BW.PadRight((int)TIMP018ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP018ProcessingFILTER_14_FILTER_14_ENABLE, TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize, TIMP018ProcessingFILTER_14_FILTER_14_ENABLE.ToString().Length);
        }

        /// <summary>
        /// SetCommandPayload
        ///
        /// Read a command sting and assign it's contents to the fields in this block
        /// This method will be overriden by classes that extend this class.
        /// </summary>
        /// <param name="payload">the command sent by the processor</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            // A single running offset walks the payload from left to right. Each field starts
            // where the one before it ended.
            int payloadOffset = 0;

            // The offset is passed by ref, so the helper is what moves it past the TYPE field
            // before FCY is read. Convert.ToByte throws if the parsed number does not fit a byte.
            // A number that fits but is above 11 is clamped to 11 by the setter.
            TIMP018ProcessingFILTER_14_FILTER_14_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadOffset, TIMP018ProcessingFILTER_14_FILTER_14_TYPE_MaxParameterSize));
            // Substring takes exactly 10 characters and throws ArgumentOutOfRangeException if the
            // payload is too short. Trim('\0') strips the padding from both ends, so "AB" followed
            // by eight '\0' characters becomes "AB".
            TIMP018ProcessingFILTER_14_FILTER_14_FCY = payload.Substring(payloadOffset, (int)TIMP018ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize).Trim('\0');
            // String fields move the offset by hand, by their full width, whether or not the value
            // used all of that width.
            payloadOffset += (int)TIMP018ProcessingFILTER_14_FILTER_14_FCY_MaxParameterSize;
            TIMP018ProcessingFILTER_14_FILTER_14_GAIN = payload.Substring(payloadOffset, (int)TIMP018ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize).Trim('\0');
            payloadOffset += (int)TIMP018ProcessingFILTER_14_FILTER_14_GAIN_MaxParameterSize;
            TIMP018ProcessingFILTER_14_FILTER_14_SLOPE = payload.Substring(payloadOffset, (int)TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize).Trim('\0');
            payloadOffset += (int)TIMP018ProcessingFILTER_14_FILTER_14_SLOPE_MaxParameterSize;
            // SFT is read as 3 characters, matching its 3-character width in GetEPACommandPayload.
            TIMP018ProcessingFILTER_14_FILTER_14_SFT = payload.Substring(payloadOffset, (int)TIMP018ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize).Trim('\0');
            payloadOffset += (int)TIMP018ProcessingFILTER_14_FILTER_14_SFT_MaxParameterSize;
            TIMP018ProcessingFILTER_14_FILTER_14_BW = payload.Substring(payloadOffset, (int)TIMP018ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize).Trim('\0');
            payloadOffset += (int)TIMP018ProcessingFILTER_14_FILTER_14_BW_MaxParameterSize;
            // ENABLE is read last, from wherever the offset has reached after BW. The setter
            // clamps any parsed value above 2 down to 2. Each field assigned here raises its own
            // PropertyChanged.
            TIMP018ProcessingFILTER_14_FILTER_14_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadOffset, TIMP018ProcessingFILTER_14_FILTER_14_ENABLE_MaxParameterSize));
        }

        #endregion

        #region Validation
        /// <summary>
        /// Validation functions for properties
        /// </summary>
        /// <param>Each property has a validation function that takes the property type as a parameter</param>
        /// <returns>returns true if the paramater is valid</returns>
        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_TYPE
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_TYPE(byte timp018processingfilter_14_filter_14_type)
        {
            bool valid = true;

            // TYPE is accepted only in the range 0 to 11, the same bound its setter clamps to.
            if (timp018processingfilter_14_filter_14_type < (byte)0 || timp018processingfilter_14_filter_14_type > (byte)11)
            {
                valid = false;
            }
            else if ((timp018processingfilter_14_filter_14_type % 1) != 0 && timp018processingfilter_14_filter_14_type != (byte)11)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_FCY
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_FCY(string timp018processingfilter_14_filter_14_fcy)
        {
            bool valid = true;

            // A null value or one longer than 10 characters fails; the empty string passes, which
            // is why the defaults are valid.
            if (timp018processingfilter_14_filter_14_fcy == null || timp018processingfilter_14_filter_14_fcy.Length < 0 || timp018processingfilter_14_filter_14_fcy.Length > 10)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_GAIN
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_GAIN(string timp018processingfilter_14_filter_14_gain)
        {
            bool valid = true;

            // GAIN accepts any non-null text of up to 7 characters.
            if (timp018processingfilter_14_filter_14_gain == null || timp018processingfilter_14_filter_14_gain.Length < 0 || timp018processingfilter_14_filter_14_gain.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_SLOPE
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_SLOPE(string timp018processingfilter_14_filter_14_slope)
        {
            bool valid = true;

            // SLOPE accepts any non-null text of up to 7 characters.
            if (timp018processingfilter_14_filter_14_slope == null || timp018processingfilter_14_filter_14_slope.Length < 0 || timp018processingfilter_14_filter_14_slope.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_SFT
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_SFT(string timp018processingfilter_14_filter_14_sft)
        {
            bool valid = true;

            // SFT accepts any non-null text of up to 3 characters.
            if (timp018processingfilter_14_filter_14_sft == null || timp018processingfilter_14_filter_14_sft.Length < 0 || timp018processingfilter_14_filter_14_sft.Length > 3)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_BW
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_BW(string timp018processingfilter_14_filter_14_bw)
        {
            bool valid = true;

            // BW accepts any non-null text of up to 7 characters.
            if (timp018processingfilter_14_filter_14_bw == null || timp018processingfilter_14_filter_14_bw.Length < 0 || timp018processingfilter_14_filter_14_bw.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation TIMP018ProcessingFILTER_14_FILTER_14_ENABLE
        protected bool IsValidTIMP018ProcessingFILTER_14_FILTER_14_ENABLE(byte timp018processingfilter_14_filter_14_enable)
        {
            bool valid = true;

            // ENABLE is accepted only in the range 0 to 2, matching its setter's clamp.
            if (timp018processingfilter_14_filter_14_enable < (byte)0 || timp018processingfilter_14_filter_14_enable > (byte)2)
            {
                valid = false;
            }
            else if ((timp018processingfilter_14_filter_14_enable % 1) != 0 && timp018processingfilter_14_filter_14_enable != (byte)2)
            {
                valid = false;
            }

            return valid;
        }

        #endregion
        #region Validation ID
        protected bool IsValidID(uint id)
        {
            bool valid = true;

            // Any ID from 0 up to 4294967040 passes, which is the range the setter clamps into.
            if (id < (uint)0 || id > (uint)4294967040)
            {
                valid = false;
            }
            else if ((id % 1) != 0 && id != (uint)4294967040)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Validation RmrLabel
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // RmrLabel fails only when it is null or longer than 255 characters.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        #endregion
        #endregion

        #region Notification Methods

        /// <summary>
        /// Property changed notification.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Send notification to property subscribers - if desired.
        /// </summary>
        /// <param name="name"></param>
        protected virtual void OnPropertyChanged(string name)
        {
            // The event is raised only when there is at least one subscriber and _SendNotification
            // is true. The sender is this instance, and the argument is the property name passed
            // in by the setter.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        /// <summary>
        /// Block structure used when all properties are assigned as a group
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP018ProcessingFILTER_14
        {
            /// <summary>
            /// Properties for the block
            /// </summary>
            public byte TIMP018ProcessingFILTER_14_FILTER_14_TYPE;
            /// <summary>
            /// These string members default to null in a new struct, which is why the constructor
            /// sets them to empty before anything else.
            /// </summary>
            public string TIMP018ProcessingFILTER_14_FILTER_14_FCY;
            public string TIMP018ProcessingFILTER_14_FILTER_14_GAIN;
            public string TIMP018ProcessingFILTER_14_FILTER_14_SLOPE;
            public string TIMP018ProcessingFILTER_14_FILTER_14_SFT;
            public string TIMP018ProcessingFILTER_14_FILTER_14_BW;
            public byte TIMP018ProcessingFILTER_14_FILTER_14_ENABLE;
            /// <summary>
            /// ID is a uint here, but the config methods format it as decimal text.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        }
    }
}
