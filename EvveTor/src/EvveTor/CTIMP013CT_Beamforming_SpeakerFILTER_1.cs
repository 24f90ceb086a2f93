using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace EvveTor
{
    /// <summary>
    /// One filter band. Values live in a private struct, and every write goes through a property
    /// setter. Setters clamp byte and uint values, reject null or over-long strings, and raise
    /// PropertyChanged on success.
    /// </summary>
    public class CTIMP013CT_Beamforming_SpeakerFILTER_1 : INotifyPropertyChanged
    {
        #region Protected Data Types

        /// <summary>
        /// Every stored value lives here. Equals reads these fields directly rather than through
        /// the properties.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP013CT_Beamforming_SpeakerFILTER_1
		{
            public byte TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE;
            public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY;
            public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN;
            public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE;
            public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT;
            public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW;
            public byte TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE;
            public uint ID;
            public string RmrLabel;
		};

		#endregion

		#region Protected Data

        /// <summary>
        ///		This structure holds all the data associated with the object.
        /// </summary>
		private STIMP013CT_Beamforming_SpeakerFILTER_1 _TIMP013CT_Beamforming_SpeakerFILTER_1;

		/// <summary>
		///		This field holds all the unknown nodes when we are parsing from XML.  This allows for forward & backward compatbility (so retain as much data as possible).
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();

		/// <summary>
		///		This field holds all the unknown attributes when we are parsing from XML.  This allows for forward & backward compatbility (so retain as much data as possible).
		/// </summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        ///		This property gets or sets notification sending on and off.  This is used to reduce verbosity 
        /// </summary>
        private bool _SendNotification = true;

		#endregion

		/// <summary>
		///		This is the constructor that is used when you want to create a new object with data.
		/// </summary>
        public CTIMP013CT_Beamforming_SpeakerFILTER_1()
        {
            // The struct's string fields start out null. Setting them to empty here keeps them
            // non-null even if an overriding SetDefaultValues does not assign them.
            _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = string.Empty;
            _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = string.Empty;
            _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = string.Empty;
            _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = string.Empty;
            _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = string.Empty;
            _TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here before that
            // class's constructor body. No handler can be attached yet, so the PropertyChanged
            // events raised by its assignments reach nobody.
            SetDefaultValues();
        }

        /// <summary>
        ///		This is the constructor that is used when you want to create a new object with data.
        /// </summary>
        public CTIMP013CT_Beamforming_SpeakerFILTER_1(CTIMP013CT_Beamforming_SpeakerFILTER_1 timp013ct_beamforming_speakerfilter_1) : this()
        {
            // this() runs first, so defaults are in place before copying. A null argument throws
            // NullReferenceException on the first property read.
            SetValues(timp013ct_beamforming_speakerfilter_1);
        }


		/// <summary>
		///		This is the destructor.  It gets called when the object is finalized.
		/// </summary>
        ~CTIMP013CT_Beamforming_SpeakerFILTER_1()
        {

        }

        #region Datamembers

        public byte TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE);
            }
            set
            {
                byte valueToBeSet = value;
				// Out-of-range values are clamped, not rejected. A value of 200 is stored as 11
				// and still raises PropertyChanged.
				if (valueToBeSet > 11)
				{
					valueToBeSet = 11;
				}
				else if (valueToBeSet < 0)
				{
					valueToBeSet = 0;
				}
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE");
                }
            }
        }

        public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY);
            }
            set
            {
                string valueToBeSet = value;
                // String setters neither clamp nor truncate. A null or over-length value leaves
                // the stored value unchanged and raises no notification.
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY");
                }
            }
        }

        public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN);
            }
            set
            {
                string valueToBeSet = value;
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN");
                }
            }
        }

        public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE);
            }
            set
            {
                string valueToBeSet = value;
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE");
                }
            }
        }

        public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT);
            }
            set
            {
                string valueToBeSet = value;
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT");
                }
            }
        }

        public string TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW);
            }
            set
            {
                string valueToBeSet = value;
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW");
                }
            }
        }

        public byte TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE);
            }
            set
            {
                byte valueToBeSet = value;
				// Clamped the same way, so 5 is stored as 2.
				if (valueToBeSet > 2)
				{
					valueToBeSet = 2;
				}
				else if (valueToBeSet < 0)
				{
					valueToBeSet = 0;
				}
                if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = valueToBeSet;
                    OnPropertyChanged("TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE");
                }
            }
        }

        public uint ID
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.ID);
            }
            set
            {
                uint valueToBeSet = value;
				// Clamped the same way, so 0xFFFFFFFF is stored as 0xFFFFFF00.
				if (valueToBeSet > 0xFFFFFF00)
				{
					valueToBeSet = 0xFFFFFF00;
				}
				else if (valueToBeSet < 0)
				{
					valueToBeSet = 0;
				}
                if (IsValidID(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.ID = valueToBeSet;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return (_TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel);
            }
            set
            {
                string valueToBeSet = value;
                if (IsValidRmrLabel(valueToBeSet))
                {
                    _TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel = valueToBeSet;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Properties.

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 7 are the values GetEPAMacroString switches on and the
            // third number in each config line.
            get { return 1; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_PropertyID
        {
            // Property IDs for the seven filter parameters run from 3364 to 3370 in parameter
            // order.
            get { return 3364; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize
        {
            // This 10 feeds the payload length, and SetEPACommandPayload uses its own literal
            // 10 for the same field. Changing one without the other shifts every later field.
            get { return 10; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_PropertyID
        {
            get { return 3365; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_PropertyID
        {
            get { return 3366; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_PropertyID
        {
            get { return 3367; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber
        {
            get { return 5; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_PropertyID
        {
            get { return 3368; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_ParameterNumber
        {
            get { return 6; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_PropertyID
        {
            get { return 3369; }
        }

        #endregion

        #region TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        {
            // ENABLE's width of 6 is passed to ConvertNumberToString and ConvertStringToNumber for
            // this field.
            get { return 6; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_PropertyID
        {
            get { return 3370; }
        }

        #endregion

        #region ID

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint ID_ParameterNumber
        {
            // ID and RmrLabel use parameter number 0 and size 0, so they have no place in the
            // config lines, the macro switch or the command payload.
            get { return 0; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint ID_PropertyID
        {
            get { return 4969; }
        }

        #endregion

        #region RmrLabel

        /// <summary>
        /// This gets the static parameter number for this property
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// This gets the static max parameter size of this property
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        /// <summary>
        /// This gets the static propertyID for this property
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        #endregion
        #endregion

        #region Member functions.

        #region IXDEZO Generated Member Functions.

        /// <summary>
        ///		This method sets the object to its default values as deeemed from IXDEZO.  
        /// </summary>
		public virtual void SetDefaultValues()
        {
			// IXDEZOBlock (SUBBLOCKSET) TIMP013CT_Beamforming_SpeakerFILTER_1

			// IXDEZOSubBlock (Config Command) :Set Coefficients On/Off Softenable Bandwidth CornerFreq Type FilterGain FilterSlope Id
            // IXDEZOParameter 1.   SetF1... SET F1 Coefficients Type = (0,0) HighShelfSections = (1,1) LowShelfSections = (2,2) BellSections = (3,3) ??? type= (4,4) LinkwitzSections = (5,5) LowpassSections.. = (6,6) HighpassSections... Notch = (7,7) LowpassSections... ButterWorth = (8,8) HighpassSections... ButterWorth = (9,9) LowpassSections.. BesselGaussian = (10,10) HighpassSections... BesselGaussian = (11,11)
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = System.Convert.ToByte(0);
            // IXDEZOParameter 2.   SetF1... SET F1 Corner FREQUENCY
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = "";
            // IXDEZOParameter 3.   SetF1... SET F1 Filter GAIN
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = "";
            // IXDEZOParameter 4.   SetF1... SET F1 Filter SLOPE (QBiquad)
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = "";
            // IXDEZOParameter 5.   SetF1... SET F1 Soft Enable... SFT OFF, SFT ON
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = "";
            // IXDEZOParameter 6.   SetF1... SET F1 BANDWIDTH
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = "";
            // IXDEZOParameter 7.   SetF1... SET F1 ON/OFF... OFF ON LINKED
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = System.Convert.ToByte(0);


			// IXDEZOProperty ID
            this.ID = System.Convert.ToUInt32(0);
			// ID and RmrLabel are reset together with the seven filter parameters.
			this.RmrLabel = "";
        }

        /// <summary>
        ///		This method sets the object to values that are passed in. (basically a set assignment)
        /// </summary>
        public void SetValues(CTIMP013CT_Beamforming_SpeakerFILTER_1 timp013ct_beamforming_speakerfilter_1)
        {

            // Copies through the public setters, so each value goes through the same clamp and
            // validation and raises its own PropertyChanged. _UnknownNodes and _UnknownAttributes
            // are not copied.
            this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW;
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = timp013ct_beamforming_speakerfilter_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE;
			this.ID = timp013ct_beamforming_speakerfilter_1.ID;
			this.RmrLabel = timp013ct_beamforming_speakerfilter_1.RmrLabel;
        }

		/// <summary>
		///		This method checks if this object has the same values as the one that is being passed in via the object parameter.  
		/// </summary>
		public override bool Equals(Object other)
		{
            bool returnValue = false;
			if (other is CTIMP013CT_Beamforming_SpeakerFILTER_1)
			{
                // Compares the backing fields directly, strings by value. ID and RmrLabel are
                // included, so two bands that differ only in label are not equal. The unknown node
                // and attribute lists take no part, and null or another type gives false.
                if (
                    this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.ID == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.ID &&
					this._TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel == ((CTIMP013CT_Beamforming_SpeakerFILTER_1)(other))._TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel)
					{
					    returnValue = true;
					}
			}
            return (returnValue);
		}

		/// <summary>
		///		This method is an override of the GetHashCode method
		/// </summary>
		/// <returns>
		///		The object's hash code.
		/// </returns>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		///		This method checks to see if the object is in a valid state.
		/// </summary>
        public virtual bool IsValid()
        {
            bool returnValue = false;
			if (IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW) &&
				IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(_TIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE) &&
				IsValidID(_TIMP013CT_Beamforming_SpeakerFILTER_1.ID) &&
				IsValidRmrLabel(_TIMP013CT_Beamforming_SpeakerFILTER_1.RmrLabel))
            {
                returnValue = true;
            }
            return (returnValue);
        }

		/// <summary>
		///		This method creates an IXDEZO style config string of this object
		/// </summary>
		/// <param name="configString">
		///		This is the IXDEZO style string of the object
		/// </param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is "2,<ID>,". For ID 5 the first line produced is "2,5,2,1,<TYPE>"
			// followed by CR LF.
			string configBeginning = string.Format("{0},{1},", (ushort)2, this.ID);
			this.GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		///		This method creates an IXDEZO style config string of this object.  This method is different from its overload in that
		///		it allows for a prefix to be added to the config string.  This is useful when creating the entire config string for a
		///		given object.
		/// </summary>
		/// <param name="configBeginning">
		///		This is a string that is the beginning of the config string (generally the Property ID).
		/// </param>
		/// <param name="configString">
		///		This is the IXDEZO style string of the object.
		/// </param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
            // Each line holds configBeginning, the sub block number 2, the parameter number and
            // the value, so one call adds seven lines for parameters 1 to 7 in order. ID and
            // RmrLabel are not written as parameters. The += means repeated calls keep growing the
            // same string.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE);
		}

		/// <summary>
		/// Assigns rather than appends, unlike GetEPAConfigString, so any previous content of
		/// configString is discarded. For ID 5 the result is "2,5" with no trailing comma or line
		/// break.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)2, this.ID);
		}

		/// <summary>
		///		This method returns the ixdezo macro equivalent of the parameters passed in
		/// </summary>
		/// <param name="prefix">
		///		This is the prefix you the macro to be generated with.
		/// </param>
		/// <param name="subBlockNumber">
		///		This is the sub block number that you are wanting to generate the macro for.
		/// </param>
		/// <param name="parameterNumber">
		///		This is the parameter number that you are wanting to generate the macro for.
		/// </param>
		/// <param name="macrostring">
		///		This is the macro output.
		/// </param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub block other than 2 or a parameter number outside 1 to 7
			// returns an empty string instead of the caller's previous text.
			macrostring = string.Empty;

			// This is the same sub block number 2 written into every config line.
			if (subBlockNumber == (uint)2)
			{
				switch (parameterNumber)
				{
					case 1:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE);
						break;

					case 2:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY);
						break;

					case 3:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN);
						break;

					case 4:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE);
						break;

					case 5:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT);
						break;

					case 6:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW);
						break;

					case 7:
						macrostring = string.Format("{0},{1}", prefix, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE);
						break;

				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// The length is the sum of the maximum sizes: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID
			// adds 0 and RmrLabel is not counted, because neither occupies a slot in the command
			// payload.
			uint payload = (
                CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize +
				CTIMP013CT_Beamforming_SpeakerFILTER_1.ID_MaxParameterSize);
			// Written as decimal text, for example "43".
			payloadLength = string.Format("{0}", payload);
		}

		/// <summary>
		/// Appends this band's fields to payload in parameter order 1 to 7. Whatever the caller
		/// passed in stays at the front.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Only TYPE and ENABLE are converted to a fixed width here. The five string fields are
			// padded with NUL to the widths 10, 7, 7, 3 and 7 that SetEPACommandPayload reads.
			payload += C1Packet.ConvertNumberToString(this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE, CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE.ToString().Length);
			payload += this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY.PadRight((int)TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
			payload += this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
			payload += this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
			payload += this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT.PadRight((int)TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
			payload += this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW.PadRight((int)TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE, CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize, this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE.ToString().Length);
		}

        /// <summary>
        /// Reads the fields back in the order GetEPACommandPayload writes them. The string
        /// widths are 10, 7, 7, 3 and 7, matching the MaxParameterSize values. Taking i as the
        /// index after TYPE, FCY spans i to i+9, GAIN i+10 to i+16, SLOPE i+17 to i+23, SFT i+24 to
        /// i+26 and BW i+27 to i+33, and ENABLE starts at i+34.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Convert.ToByte throws OverflowException for numbers above 255. Numbers from 12 to
			// 255 pass and the setter clamps them to 11.
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// FCY is read as a fixed 10-character field starting where the TYPE number ended, with
			// NUL padding trimmed from both ends. If the payload ends before index + 10, Substring
			// throws ArgumentOutOfRangeException. TYPE has already been assigned by then, so the
			// object is left partly updated.
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY = payload.Substring(index, 10).Trim('\0');
			index += 10;

			// A trimmed field can never be longer than its width, so the length check in each
			// string setter always accepts it.
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN = payload.Substring(index, 7).Trim('\0');
			index += 7;

			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE = payload.Substring(index, 7).Trim('\0');
			index += 7;

			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT = payload.Substring(index, 3).Trim('\0');
			index += 3;

			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW = payload.Substring(index, 7).Trim('\0');
			index += 7;

			// ENABLE is parsed with width 6. A value from 3 to 255 is clamped to 2 by the setter,
			// and one above 255 makes Convert.ToByte throw.
			this.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, CTIMP013CT_Beamforming_SpeakerFILTER_1.TIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
		}
        #endregion

		#region Validation Methods

		/// <summary>
		///		This method validates the value of the byte passed in is within the range of acceptable values and is
		///		in the correct interval. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_type">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE(byte timp013ct_beamforming_speakerfilter_1_filter_1_type)
		{
			Boolean isValid = true;
            // Accepts 0 to 11, the same range the setter clamps to.
            if ((timp013ct_beamforming_speakerfilter_1_filter_1_type < 0) || (timp013ct_beamforming_speakerfilter_1_filter_1_type > 11))
            {
                isValid = false;
            }
            else if (timp013ct_beamforming_speakerfilter_1_filter_1_type % 1 != 0 && timp013ct_beamforming_speakerfilter_1_filter_1_type != 11)
            {
                isValid = false;
            }
			return (isValid);
		}

		/// <summary>
		///		This method validates the length of the string passed in is within the range of acceptable values. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_fcy">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_FCY(string timp013ct_beamforming_speakerfilter_1_filter_1_fcy)
		{
			Boolean isValid = true;
			// Null fails and an empty string passes. The upper bound of 10 equals
			// FCY_MaxParameterSize and the FCY width read from the payload.
			if (timp013ct_beamforming_speakerfilter_1_filter_1_fcy == null || timp013ct_beamforming_speakerfilter_1_filter_1_fcy.Length < 0 || timp013ct_beamforming_speakerfilter_1_filter_1_fcy.Length > 10)
			{
				isValid = false;
			}
			return (isValid);
		}

		/// <summary>
		///		This method validates the length of the string passed in is within the range of acceptable values. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_gain">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN(string timp013ct_beamforming_speakerfilter_1_filter_1_gain)
		{
			Boolean isValid = true;
			// Same rule with a limit of 7 characters, matching GAIN_MaxParameterSize.
			if (timp013ct_beamforming_speakerfilter_1_filter_1_gain == null || timp013ct_beamforming_speakerfilter_1_filter_1_gain.Length < 0 || timp013ct_beamforming_speakerfilter_1_filter_1_gain.Length > 7)
			{
				isValid = false;
			}
			return (isValid);
		}

		/// <summary>
		///		This method validates the length of the string passed in is within the range of acceptable values. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_slope">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE(string timp013ct_beamforming_speakerfilter_1_filter_1_slope)
		{
			Boolean isValid = true;
			// Same rule with a limit of 7 characters, matching SLOPE_MaxParameterSize.
			if (timp013ct_beamforming_speakerfilter_1_filter_1_slope == null || timp013ct_beamforming_speakerfilter_1_filter_1_slope.Length < 0 || timp013ct_beamforming_speakerfilter_1_filter_1_slope.Length > 7)
			{
				isValid = false;
			}
			return (isValid);
		}

		/// <summary>
		///		This method validates the length of the string passed in is within the range of acceptable values. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_sft">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_SFT(string timp013ct_beamforming_speakerfilter_1_filter_1_sft)
		{
			Boolean isValid = true;
			// Same rule with a limit of 3 characters, matching SFT_MaxParameterSize.
			if (timp013ct_beamforming_speakerfilter_1_filter_1_sft == null || timp013ct_beamforming_speakerfilter_1_filter_1_sft.Length < 0 || timp013ct_beamforming_speakerfilter_1_filter_1_sft.Length > 3)
			{
				isValid = false;
			}
			return (isValid);
		}

		/// <summary>
		///		This method validates the length of the string passed in is within the range of acceptable values. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_bw">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_BW(string timp013ct_beamforming_speakerfilter_1_filter_1_bw)
		{
			Boolean isValid = true;
			// Same rule with a limit of 7 characters, matching BW_MaxParameterSize.
			if (timp013ct_beamforming_speakerfilter_1_filter_1_bw == null || timp013ct_beamforming_speakerfilter_1_filter_1_bw.Length < 0 || timp013ct_beamforming_speakerfilter_1_filter_1_bw.Length > 7)
			{
				isValid = false;
			}
			return (isValid);
		}

		/// <summary>
		///		This method validates the value of the byte passed in is within the range of acceptable values and is
		///		in the correct interval. 
		/// </summary>
		/// <param name="timp013ct_beamforming_speakerfilter_1_filter_1_enable">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidTIMP013CT_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE(byte timp013ct_beamforming_speakerfilter_1_filter_1_enable)
		{
			Boolean isValid = true;
            // Accepts 0 to 2, the same range the setter clamps to.
            if ((timp013ct_beamforming_speakerfilter_1_filter_1_enable < 0) || (timp013ct_beamforming_speakerfilter_1_filter_1_enable > 2))
            {
                isValid = false;
            }
            else if (timp013ct_beamforming_speakerfilter_1_filter_1_enable % 1 != 0 && timp013ct_beamforming_speakerfilter_1_filter_1_enable != 2)
            {
                isValid = false;
            }
			return (isValid);
		}

		/// <summary>
		///		This method validates the value of the uint passed in is within the range of acceptable values and is
		///		in the correct interval. 
		/// </summary>
		/// <param name="id">
		///		Value to check for validity.
		/// </param>
		/// <returns>
		///		Returns true if valid
		/// </returns>
		protected Boolean IsValidID(uint id)
		{
			Boolean isValid = true;
            // The upper bound 0xFFFFFF00 is the same value the ID setter clamps to.
            if ((id < 0) || (id > 0xFFFFFF00))
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != 0xFFFFFF00)
            {
                isValid = false;
            }
			return (isValid);
		}

        /// <summary>
        ///		This method validates the length of the string passed in is within the range of acceptable values. 
        /// </summary>
        /// <param name="rmrlabel">
        ///		Value to check for validity.
        /// </param>
        /// <returns>
        ///		Returns true if valid
        /// </returns>
        protected Boolean IsValidRmrLabel(string rmrlabel)
        {
            Boolean isValid = true;
            // RmrLabel allows up to 255 characters. It has no payload slot, so this is the only
            // limit on its length.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                isValid = false;
            }
            return (isValid);
        }

		#endregion

		#endregion

		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// Raised only when a handler is attached and _SendNotification is set. Each setter
			// passes its own property name as the argument.
			if (this.PropertyChanged != null && _SendNotification)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	};

}
