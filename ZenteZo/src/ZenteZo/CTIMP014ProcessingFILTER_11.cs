using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
    /// <summary>
    /// A class that represents the TIMP014ProcessingFILTER_11 command sub-block.
    /// </summary>
    public class CTIMP014ProcessingFILTER_11 : INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFILTER_11
        {
            public byte TIMP014ProcessingFILTER_11_FILTER_11_TYPE;
            public string TIMP014ProcessingFILTER_11_FILTER_11_FCY;
            public string TIMP014ProcessingFILTER_11_FILTER_11_GAIN;
            public string TIMP014ProcessingFILTER_11_FILTER_11_SLOPE;
            public string TIMP014ProcessingFILTER_11_FILTER_11_SFT;
            public string TIMP014ProcessingFILTER_11_FILTER_11_BW;
            public byte TIMP014ProcessingFILTER_11_FILTER_11_ENABLE;
            public UInt32 ID;
            public string RmrLabel;
        }
        #region Fields
        /// <summary>
        /// Every stored value of the instance lives in this one struct. The properties, Equals and
        /// IsValid all read its fields directly.
        /// </summary>
        private STIMP014ProcessingFILTER_11 _TIMP014ProcessingFILTER_11;
        
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        private bool _SendNotification = true;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="CTIMP014ProcessingFILTER_11"/> default constructor.
        /// </summary>
        public CTIMP014ProcessingFILTER_11()
        {
            // The string fields are set to empty before SetDefaultValues, so no getter returns
            // null even if an override of SetDefaultValues reads them first. SetDefaultValues is
            // virtual, so an override runs here before any derived constructor body. No handler
            // can be attached yet, so these default assignments raise no events.
            _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY = String.Empty;
            _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN = String.Empty;
            _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE = String.Empty;
            _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT = String.Empty;
            _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW = String.Empty;
            _TIMP014ProcessingFILTER_11.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// <see cref="CTIMP014ProcessingFILTER_11"/> copy constructor.
        /// </summary>
        /// <param name="timp014processingfilter_11"></param>
        public CTIMP014ProcessingFILTER_11(CTIMP014ProcessingFILTER_11 timp014processingfilter_11)
            : this()
        {
            // The this() call sets defaults first, and the copy then replaces them through the
            // public setters, so every value is clamped and validated again. A null source throws
            // NullReferenceException.
            this.SetValues(timp014processingfilter_11);
        }

        /// <summary>
        /// <see cref="CTIMP014ProcessingFILTER_11"/> destructor.
        /// </summary>
        ~CTIMP014ProcessingFILTER_11()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_TYPE. 
        /// </summary>
        public Byte TIMP014ProcessingFILTER_11_FILTER_11_TYPE
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE; }
            set
            {
                // Values above 11 are clamped to 11 instead of rejected, so assigning 200 stores
                // 11. Every byte thus ends up in 0–11 and passes the validator. PropertyChanged
                // fires on every assignment, including one that leaves the value unchanged.
                Byte newValue = value;
                
                // Enforce bounds before range check
                if (newValue > 11)
                     newValue = 11;
                if (newValue < 0)
                     newValue = 0;
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_TYPE(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_TYPE");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_TYPE property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_FCY. 
        /// </summary>
        public String TIMP014ProcessingFILTER_11_FILTER_11_FCY
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY; }
            set
            {
                // A null value, or one longer than 10 characters, is ignored: the old value stays
                // and no event is raised. The limit of 10 matches the FCY width in the command
                // payload.
                String newValue = value;
                
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_FCY(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_FCY");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_FCY property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_GAIN. 
        /// </summary>
        public String TIMP014ProcessingFILTER_11_FILTER_11_GAIN
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN; }
            set
            {
                // A null value, or one longer than 7 characters, is ignored without an event. The
                // limit of 7 matches the GAIN width in the command payload.
                String newValue = value;
                
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_GAIN(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_GAIN");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_GAIN property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SLOPE. 
        /// </summary>
        public String TIMP014ProcessingFILTER_11_FILTER_11_SLOPE
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE; }
            set
            {
                // A null value, or one longer than 7 characters, is ignored without an event. The
                // limit of 7 matches the SLOPE width in the command payload.
                String newValue = value;
                
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_SLOPE(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_SLOPE");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_SLOPE property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SFT. 
        /// </summary>
        public String TIMP014ProcessingFILTER_11_FILTER_11_SFT
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT; }
            set
            {
                // A null value, or one longer than 3 characters, is ignored without an event. The
                // limit of 3 matches the SFT width in the command payload.
                String newValue = value;
                
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_SFT(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_SFT");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_SFT property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_BW. 
        /// </summary>
        public String TIMP014ProcessingFILTER_11_FILTER_11_BW
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW; }
            set
            {
                // A null value, or one longer than 7 characters, is ignored without an event. The
                // limit of 7 matches the BW width in the command payload.
                String newValue = value;
                
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_BW(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_BW");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_BW property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_ENABLE. 
        /// </summary>
        public Byte TIMP014ProcessingFILTER_11_FILTER_11_ENABLE
        {
            get { return _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE; }
            set
            {
                // Values above 2 are clamped to 2, so assigning 5 stores 2. The stored value is
                // always 0, 1 or 2.
                Byte newValue = value;
                
                // Enforce bounds before range check
                if (newValue > 2)
                     newValue = 2;
                if (newValue < 0)
                     newValue = 0;
                if (IsValidTIMP014ProcessingFILTER_11_FILTER_11_ENABLE(newValue))
                {
                    _TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE = newValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_11_FILTER_11_ENABLE");
                }
            }
        } // TIMP014ProcessingFILTER_11_FILTER_11_ENABLE property

        /// <summary>
        /// Parameter ID. 
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP014ProcessingFILTER_11.ID; }
            set
            {
                // Values above 4294967040 are clamped to it, so UInt32.MaxValue (4294967295) is
                // stored as 4294967040. Every other value is stored as given.
                UInt32 newValue = value;
                
                // Enforce bounds before range check
                if (newValue > 4294967040)
                     newValue = 4294967040;
                if (newValue < 0)
                    newValue = 0;
                if (IsValidID(newValue))
                {
                    _TIMP014ProcessingFILTER_11.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        } // ID property

        /// <summary>
        /// Parameter rmr_label. 
        /// </summary>
        public String RmrLabel
        {
            get { return _TIMP014ProcessingFILTER_11.RmrLabel; }
            set
            {
                // A null label, or one longer than 255 characters, is ignored without an event.
                // The label appears in no config line, macro string or payload.
                String newValue = value;
                
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP014ProcessingFILTER_11.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        } // RmrLabel property

        #endregion

        #region Parameter Number/MaxSize/PropertyID definitions
        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_TYPE ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_TYPE_ParameterNumber
    	{
    		get { return 1; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_TYPE_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_TYPE max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize
    	{
    		get { return 3; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_TYPE raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_TYPE_PropertyID
    	{
    		// The seven filter parameters use property IDs 865–871, which is 864 plus the
    		// parameter number.
    		get { return 865; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_TYPE_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_FCY ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_FCY_ParameterNumber
    	{
    		get { return 2; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_FCY_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_FCY max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize
    	{
    		get { return 10; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_FCY raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_FCY_PropertyID
    	{
    		get { return 866; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_FCY_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_GAIN ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_GAIN_ParameterNumber
    	{
    		get { return 3; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_GAIN_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_GAIN max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize
    	{
    		get { return 7; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_GAIN raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_GAIN_PropertyID
    	{
    		get { return 867; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_GAIN_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SLOPE ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_ParameterNumber
    	{
    		get { return 4; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SLOPE max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize
    	{
    		get { return 7; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SLOPE raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_PropertyID
    	{
    		get { return 868; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SFT ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SFT_ParameterNumber
    	{
    		get { return 5; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SFT_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SFT max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize
    	{
    		get { return 3; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_SFT raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_SFT_PropertyID
    	{
    		get { return 869; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_SFT_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_BW ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_BW_ParameterNumber
    	{
    		get { return 6; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_BW_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_BW max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize
    	{
    		get { return 7; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_BW raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_BW_PropertyID
    	{
    		get { return 870; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_BW_PropertyID property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_ENABLE ID number.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_ParameterNumber
    	{
    		get { return 7; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_ParameterNumber property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_ENABLE max size.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize
    	{
    		// ENABLE takes 6 characters in the payload even though its value never exceeds 2. Both
    		// the payload length and the payload reader use this width.
    		get { return 6; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize property

        /// <summary>
        /// Parameter TIMP014ProcessingFILTER_11_FILTER_11_ENABLE raw property ID.
        /// </summary>
    	public static uint TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_PropertyID
    	{
    		get { return 871; }
    	} // TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_PropertyID property

        /// <summary>
        /// Parameter ID ID number.
        /// </summary>
    	public static uint ID_ParameterNumber
    	{
    		// ID and RmrLabel have parameter number 0 and max size 0. They are not among the
    		// numbered parameters written to config lines, macro strings or the command payload,
    		// and ID adds nothing to the payload length.
    		get { return 0; }
    	} // ID_ParameterNumber property

        /// <summary>
        /// Parameter ID max size.
        /// </summary>
    	public static uint ID_MaxParameterSize
    	{
    		get { return 0; }
    	} // ID_MaxParameterSize property

        /// <summary>
        /// Parameter ID raw property ID.
        /// </summary>
    	public static uint ID_PropertyID
    	{
    		get { return 3413; }
    	} // ID_PropertyID property

        /// <summary>
        /// Parameter rmr_label ID number.
        /// </summary>
    	public static uint RmrLabel_ParameterNumber
    	{
    		get { return 0; }
    	} // RmrLabel_ParameterNumber property

        /// <summary>
        /// Parameter rmr_label max size.
        /// </summary>
    	public static uint RmrLabel_MaxParameterSize
    	{
    		get { return 0; }
    	} // RmrLabel_MaxParameterSize property

        /// <summary>
        /// Parameter rmr_label raw property ID.
        /// </summary>
    	public static uint RmrLabel_PropertyID
    	{
    		get { return 65538; }
    	} // RmrLabel_PropertyID property

    	#endregion

        #region Methods
        /// <summary>
        /// Function to set the instance to default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Assigned through the setters, so attached handlers get one change event for each of
            // the nine properties, even when a value already equals its default.
            TIMP014ProcessingFILTER_11_FILTER_11_TYPE = 0;
            TIMP014ProcessingFILTER_11_FILTER_11_FCY = @"";
            TIMP014ProcessingFILTER_11_FILTER_11_GAIN = @"";
            TIMP014ProcessingFILTER_11_FILTER_11_SLOPE = @"";
            TIMP014ProcessingFILTER_11_FILTER_11_SFT = @"";
            TIMP014ProcessingFILTER_11_FILTER_11_BW = @"";
            TIMP014ProcessingFILTER_11_FILTER_11_ENABLE = 0;
            ID = 0;
            RmrLabel = @"";
        } // SetDefaultValues

        /// <summary>
        /// Sets the values of this instance.
        /// </summary>
        /// <param name="timp014processingfilter_11">The object that will copy from.</param>
        public void SetValues(CTIMP014ProcessingFILTER_11 timp014processingfilter_11)
        {
            // Every value is copied through a setter. Values held by the source already passed the
            // same checks, so all nine are taken over. Each assignment raises PropertyChanged on
            // this instance even when the value is unchanged. A null argument throws
            // NullReferenceException on this first line.
            TIMP014ProcessingFILTER_11_FILTER_11_TYPE = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE;
            TIMP014ProcessingFILTER_11_FILTER_11_FCY = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY;
            TIMP014ProcessingFILTER_11_FILTER_11_GAIN = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN;
            TIMP014ProcessingFILTER_11_FILTER_11_SLOPE = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE;
            TIMP014ProcessingFILTER_11_FILTER_11_SFT = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT;
            TIMP014ProcessingFILTER_11_FILTER_11_BW = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_BW;
            TIMP014ProcessingFILTER_11_FILTER_11_ENABLE = timp014processingfilter_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE;
            ID = timp014processingfilter_11.ID;
            RmrLabel = timp014processingfilter_11.RmrLabel;
        } // SetValues(CTIMP014ProcessingFILTER_11)

        /// <summary>
        /// Compares the values of this instance to another.
        /// </summary>
        /// <param name="other">
        /// An <see cref="System.Object"/> to compare with this instance of CTIMP014ProcessingFILTER_11.
        /// </param>
        /// <returns>
        /// Returns <b>true</b> if this instance is the same as the <i>other</i> instance; otherwise <b>false</b>.
        /// </returns>
        public override bool Equals(System.Object other)
        {
            // A null or a different type gives false. Otherwise the stored fields are compared,
            // with strings compared by content. Two distinct instances holding the same nine
            // values are equal.
            return ((other is CTIMP014ProcessingFILTER_11) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW) &&
                    (this._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE) &&
                    (this._TIMP014ProcessingFILTER_11.ID == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.ID) &&
                    (this._TIMP014ProcessingFILTER_11.RmrLabel == ((CTIMP014ProcessingFILTER_11)other)._TIMP014ProcessingFILTER_11.RmrLabel));
        } // Equals

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        } // GetHashCode

        /// <summary>
        /// Function to determine if every parameter is valid.
        /// </summary>
        /// <returns>
        /// true if every parameter is valid, else false.
        /// </returns>
        public virtual bool IsValid()
        {
            return (IsValidTIMP014ProcessingFILTER_11_FILTER_11_TYPE(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_FCY(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_FCY) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_GAIN(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_GAIN) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_SLOPE(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SLOPE) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_SFT(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_SFT) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_BW(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_BW) &&
                    IsValidTIMP014ProcessingFILTER_11_FILTER_11_ENABLE(_TIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE) &&
                    IsValidID(_TIMP014ProcessingFILTER_11.ID) &&
                    IsValidRmrLabel(_TIMP014ProcessingFILTER_11.RmrLabel));
        } // IsValid

        /// <summary>
        /// Function to retrieve the sub-block ASCII config representation of this instance.
        /// </summary>
        /// <param name="configString"><see cref="System.String"/> to append ASCII config strings to.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is the sub-block number followed by the instance ID, for example "14,5,"
            // for ID 5. The overload then adds sub-block, parameter number and value to each line.
            string beginningString = System.String.Format("{0},{1},", (ushort)14, this.ID);
            GetEPAConfigString(beginningString, ref configString);
        } // GetEPAConfigString

        /// <summary>
        /// Function to retrieve the sub-block ASCII config representation of this instance.
        /// </summary>
        /// <param name="configString"><see cref="System.String"/> to append ASCII config strings to.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends seven lines, one for each parameter number 1–7, each ending in CR LF. With
            // prefix "14,5," and TYPE 3 the first line reads "14,5,14,1,3". ID and RmrLabel get no
            // line of their own. An empty string value gives a line that ends in a comma.
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)1, TIMP014ProcessingFILTER_11_FILTER_11_TYPE);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)2, TIMP014ProcessingFILTER_11_FILTER_11_FCY);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)3, TIMP014ProcessingFILTER_11_FILTER_11_GAIN);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)4, TIMP014ProcessingFILTER_11_FILTER_11_SLOPE);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)5, TIMP014ProcessingFILTER_11_FILTER_11_SFT);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)6, TIMP014ProcessingFILTER_11_FILTER_11_BW);
            configString += System.String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)14, (ushort)7, TIMP014ProcessingFILTER_11_FILTER_11_ENABLE);
        } // GetEPAConfigString

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces configString rather than appending to it, unlike the other config and
            // payload methods. ID 5 yields "14,5".
            configString = System.String.Format("{0},{1}", (ushort)14, this.ID);
        } // GetEPAGroupConfigString

        /// <summary>
        /// Function to retrieve the sub-block C macro ASCII representation of this instance.
        /// </summary>
        /// <param name="macrostring"><see cref="System.String"/> to append ASCII macro strings to.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block number other than 14, or a parameter number outside
            // 1–7, returns an empty string. The case numbers match the _ParameterNumber
            // properties. For example, prefix "X", parameter 2 and FCY "1000" give "X,1000".
            macrostring = String.Empty;
            if (subBlockNumber == 14)
            {
                switch(parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_FCY);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_SFT);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_BW);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_11_FILTER_11_ENABLE);
                        break;
                    default:
                        break;
                } // switch(parameterNumber)
            } // if (subBlockNumber == 14)
        } // GetEPAMacroString

        /// <summary>
        /// Function to retrieve the payload length of this sub-block in ASCII format.
        /// </summary>
        /// <param name="payloadLength">
        /// A <see cref="System.String"/> reference whose value will be updated with the payload length of the
        /// sub-block in ASCII format.
        /// </param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {

            // Sums the per-field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 for ID = 43, returned as
            // the text "43". RmrLabel is not counted. The result only describes the payload while
            // these widths stay in step with the offsets used in SetEPACommandPayload.
            UInt32 cumulativeParameterSizes = 0;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize;
            cumulativeParameterSizes += TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize;
            cumulativeParameterSizes += ID_MaxParameterSize;
            payloadLength = String.Format("{0}", cumulativeParameterSizes);
        } // GetEPAPayloadLength

        /// <summary>
        /// Function to retrieve the formatted command packet of this sub-block in ASCII format.
        /// </summary>
        /// <param name="payload">
        /// A <see cref="System.String"/> reference whose value will be updated with the command packet of the
        /// sub-block in ASCII format.
        /// </param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Field order here must match the read order in SetEPACommandPayload. The payload
            // is appended to, not replaced; a null payload acts as empty under string
            // concatenation. Numeric fields pass the field width and the value's digit count to
            // the helper. For example, TYPE 11 passes width 3 and length 2, and ENABLE 1 passes
            // width 6 and length 1.
            payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_11_FILTER_11_TYPE, ZenteZo.CTIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_11_FILTER_11_TYPE.ToString().Length);
            payload += TIMP014ProcessingFILTER_11_FILTER_11_FCY.PadRight((int)TIMP014ProcessingFILTER_11_FILTER_11_FCY_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_11_FILTER_11_GAIN.PadRight((int)TIMP014ProcessingFILTER_11_FILTER_11_GAIN_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_11_FILTER_11_SLOPE.PadRight((int)TIMP014ProcessingFILTER_11_FILTER_11_SLOPE_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_11_FILTER_11_SFT.PadRight((int)TIMP014ProcessingFILTER_11_FILTER_11_SFT_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_11_FILTER_11_BW.PadRight((int)TIMP014ProcessingFILTER_11_FILTER_11_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_11_FILTER_11_ENABLE, ZenteZo.CTIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_11_FILTER_11_ENABLE.ToString().Length);
        } // GetEPACommandPayload

        /// <summary>
        /// Function to set-up the sub-block with the provided ASCII formatted command packet string.
        /// </summary>
        /// <param name="payload">
        /// A <see cref="System.String"/> containing ASCII formatted command packet string to setup the sub-block.
        /// </param>
        public virtual void SetEPACommandPayload(string payload)
        {
            // index is passed by ref to the number reader, and the substring reads below start
            // wherever it leaves index. The reader must therefore move index past the type field
            // before the FCY slice is taken.
            int index = 0;
            // -----
            TIMP014ProcessingFILTER_11_FILTER_11_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, ZenteZo.CTIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_TYPE_MaxParameterSize));
            // After the type field, the fields follow in a fixed order: FCY 10 chars, GAIN 7,
            // SLOPE 7, SFT 3, BW 7, then ENABLE, which the number reader takes with width 6. These
            // widths equal the MaxParameterSize values. If the type field takes its full 3 chars,
            // the fields start at offsets 3, 13, 20, 27, 30 and 37, and the payload is 43 chars
            // long. Trim('\0') strips NUL characters from both ends of each slice. A payload that
            // ends before a field's full width makes Substring throw ArgumentOutOfRangeException,
            // and the fields read before that point keep their new values.
            TIMP014ProcessingFILTER_11_FILTER_11_FCY = payload.Substring(index, 10).Trim('\0');
            index += 10;
            // Each slice is exactly as wide as its validator's limit, and trimming only shortens
            // it. So these string assignments always pass validation and are never silently
            // dropped.
            TIMP014ProcessingFILTER_11_FILTER_11_GAIN = payload.Substring(index, 7).Trim('\0');
            index += 7;
            TIMP014ProcessingFILTER_11_FILTER_11_SLOPE = payload.Substring(index, 7).Trim('\0');
            index += 7;
            TIMP014ProcessingFILTER_11_FILTER_11_SFT = payload.Substring(index, 3).Trim('\0');
            index += 3;
            TIMP014ProcessingFILTER_11_FILTER_11_BW = payload.Substring(index, 7).Trim('\0');
            index += 7;
            // Assigning through the property applies clamping again, so a decoded ENABLE of 5 is
            // stored as 2. Convert.ToByte throws OverflowException for a decoded number outside
            // 0–255, before any clamp is reached.
            TIMP014ProcessingFILTER_11_FILTER_11_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, ZenteZo.CTIMP014ProcessingFILTER_11.TIMP014ProcessingFILTER_11_FILTER_11_ENABLE_MaxParameterSize));
        } // SetEPACommandPayload
        #endregion

        #region Validators
        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_TYPE parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_type">
        /// <see cref="System.Byte"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_type</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_TYPE(byte timp014processingfilter_11_filter_11_type)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_type < 0) || (timp014processingfilter_11_filter_11_type > 11))
            {
                isValid = false;
            }
            else
            {
                if (((timp014processingfilter_11_filter_11_type % 1) != 0) && (timp014processingfilter_11_filter_11_type != 11))
                {
                    isValid = false;
                }
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_TYPE

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_FCY parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_fcy">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_fcy</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_FCY(string timp014processingfilter_11_filter_11_fcy)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_fcy == null) || (timp014processingfilter_11_filter_11_fcy.Length < 0) || (timp014processingfilter_11_filter_11_fcy.Length > 10))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_FCY

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_GAIN parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_gain">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_gain</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_GAIN(string timp014processingfilter_11_filter_11_gain)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_gain == null) || (timp014processingfilter_11_filter_11_gain.Length < 0) || (timp014processingfilter_11_filter_11_gain.Length > 7))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_GAIN

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_SLOPE parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_slope">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_slope</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_SLOPE(string timp014processingfilter_11_filter_11_slope)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_slope == null) || (timp014processingfilter_11_filter_11_slope.Length < 0) || (timp014processingfilter_11_filter_11_slope.Length > 7))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_SLOPE

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_SFT parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_sft">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_sft</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_SFT(string timp014processingfilter_11_filter_11_sft)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_sft == null) || (timp014processingfilter_11_filter_11_sft.Length < 0) || (timp014processingfilter_11_filter_11_sft.Length > 3))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_SFT

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_BW parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_bw">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_bw</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_BW(string timp014processingfilter_11_filter_11_bw)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_bw == null) || (timp014processingfilter_11_filter_11_bw.Length < 0) || (timp014processingfilter_11_filter_11_bw.Length > 7))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_BW

        /// <summary>
        /// Validator function for the TIMP014ProcessingFILTER_11_FILTER_11_ENABLE parameter.
        /// </summary>
        /// <param name="timp014processingfilter_11_filter_11_enable">
        /// <see cref="System.Byte"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>timp014processingfilter_11_filter_11_enable</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidTIMP014ProcessingFILTER_11_FILTER_11_ENABLE(byte timp014processingfilter_11_filter_11_enable)
        {
            bool isValid = true;
            if ((timp014processingfilter_11_filter_11_enable < 0) || (timp014processingfilter_11_filter_11_enable > 2))
            {
                isValid = false;
            }
            else
            {
                if (((timp014processingfilter_11_filter_11_enable % 1) != 0) && (timp014processingfilter_11_filter_11_enable != 2))
                {
                    isValid = false;
                }
            }

            return isValid;

        } // IsValidTIMP014ProcessingFILTER_11_FILTER_11_ENABLE

        /// <summary>
        /// Validator function for the ID parameter.
        /// </summary>
        /// <param name="id">
        /// <see cref="System.UInt32"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>id</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;
            if ((id < 0) || (id > 4294967040))
            {
                isValid = false;
            }
            else
            {
                if (((id % 1) != 0) && (id != 4294967040))
                {
                    isValid = false;
                }
            }

            return isValid;

        } // IsValidID

        /// <summary>
        /// Validator function for the RmrLabel parameter.
        /// </summary>
        /// <param name="rmrlabel">
        /// <see cref="System.String"/> value to check.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>rmrlabel</i> is valid, else <b>false</b>.
        /// </returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                isValid = false;
            }

            return isValid;

        } // IsValidRmrLabel
        #endregion

        #region INotifyPropertyChanged
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                // _SendNotification gates every event. While it is false, properties still update
                // but no handler is called. Events are raised only when at least one handler is
                // attached.
                if (_SendNotification == true)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
        }
        #endregion
	} // CTIMP014ProcessingFILTER_11
} // ZenteZo
