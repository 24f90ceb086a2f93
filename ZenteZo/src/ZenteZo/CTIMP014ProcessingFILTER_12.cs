using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;



namespace ZenteZo
{
    // Summary:
    //     This is the CTIMP014ProcessingFILTER_12 block class.
    //
    public class CTIMP014ProcessingFILTER_12 : INotifyPropertyChanged
    {
		#region Private Members
#pragma warning disable 0169
		/// <summary>
		/// Sequential layout with one-byte packing keeps the members in declaration order. That
		/// order follows parameter numbers 1 to 7, then ID and RmrLabel.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFILTER_12
        {
            public Byte TIMP014ProcessingFILTER_12_FILTER_12_TYPE;
            public String TIMP014ProcessingFILTER_12_FILTER_12_FCY;
            public String TIMP014ProcessingFILTER_12_FILTER_12_GAIN;
            public String TIMP014ProcessingFILTER_12_FILTER_12_SLOPE;
            public String TIMP014ProcessingFILTER_12_FILTER_12_SFT;
            public String TIMP014ProcessingFILTER_12_FILTER_12_BW;
            public Byte TIMP014ProcessingFILTER_12_FILTER_12_ENABLE;
            public UInt32 ID;
            public String RmrLabel;
        }
#pragma warning restore 0169

		/// <summary>
		/// This is the single store behind every property. After construction only the setters
		/// write to it, so each field holds a value that passed its check. Equals and IsValid read
		/// it directly.
		/// </summary>
		private STIMP014ProcessingFILTER_12 _TIMP014ProcessingFILTER_12;
#pragma warning disable 0169
        //
        // Summary:
        //     Unknown XML nodes list
        protected List<XElement> _UnknownNodes = new List<XElement>();
        //
        // Summary:
        //     Unknown XML attributes list
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
#pragma warning restore 0169
        /// <summary>
        /// Gates OnPropertyChanged. It starts true, so every setter notifies.
        /// </summary>
        private Boolean _SendNotification = true;
        #endregion

        #region Construction
        //
        // Summary:
        //     Initializes a new instance of the CTIMP014ProcessingFILTER_12 class.
        //
        public CTIMP014ProcessingFILTER_12()
        {
            // The struct would otherwise start with null strings. Seeding them with empty strings
            // keeps them non-null even if an override of the virtual SetDefaultValues leaves one
            // unassigned.
            _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY = String.Empty;
            _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN = String.Empty;
            _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE = String.Empty;
            _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT = String.Empty;
            _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW = String.Empty;
            _TIMP014ProcessingFILTER_12.RmrLabel = String.Empty;

            // SetDefaultValues is virtual and is called from the base constructor, so an override
            // runs before any derived constructor body.
            SetDefaultValues();
        }
        //
        // Summary:
        //     Initializes a new instance of the CTIMP014ProcessingFILTER_12 class as a copy of an existing
		//     CTIMP014ProcessingFILTER_12 instance.
        //
        // Parameters:
        //   timp014processingfilter_12:
        public CTIMP014ProcessingFILTER_12(CTIMP014ProcessingFILTER_12 timp014processingfilter_12)
            : this()
        {
            // this() applies the defaults first, and then every value is copied through the
            // setters. The source's values already passed the same checks, so all of them are
            // taken. A null argument throws NullReferenceException.
            SetValues(timp014processingfilter_12);
        }
        //
        // Summary:
        //     CTIMP014ProcessingFILTER_12 class destructor.
        ~CTIMP014ProcessingFILTER_12()
        {
        }
        #endregion

        #region Event Generators
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_type field.
		public Byte TIMP014ProcessingFILTER_12_FILTER_12_TYPE
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE; }
			set
			{
				Byte timp014processingfilter_12_filter_12_type_ = value;
				// Values above 11 are stored as 11 rather than rejected, so a caller cannot tell
				// an out-of-range type from the stored result.
				if (timp014processingfilter_12_filter_12_type_ > 11)
				{
					timp014processingfilter_12_filter_12_type_ = 11;
				}
				if (timp014processingfilter_12_filter_12_type_ < 0)
				{
					timp014processingfilter_12_filter_12_type_ = 0;
				}
				// After clamping, the value lies in 0 to 11, so this check passes and the value is
				// stored. PropertyChanged is raised even when the new value equals the current
				// one.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_TYPE(timp014processingfilter_12_filter_12_type_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE = timp014processingfilter_12_filter_12_type_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_TYPE");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_fcy field.
		public String TIMP014ProcessingFILTER_12_FILTER_12_FCY
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY; }
			set
			{
				String timp014processingfilter_12_filter_12_fcy_ = value;
				// A null string or one longer than 10 characters is dropped silently: the old
				// value stays and no event is raised. An empty string is accepted.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_FCY(timp014processingfilter_12_filter_12_fcy_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY = timp014processingfilter_12_filter_12_fcy_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_FCY");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_gain field.
		public String TIMP014ProcessingFILTER_12_FILTER_12_GAIN
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN; }
			set
			{
				String timp014processingfilter_12_filter_12_gain_ = value;
				// This follows the same rule as FCY, with a limit of 7 characters.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_GAIN(timp014processingfilter_12_filter_12_gain_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN = timp014processingfilter_12_filter_12_gain_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_GAIN");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_slope field.
		public String TIMP014ProcessingFILTER_12_FILTER_12_SLOPE
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE; }
			set
			{
				String timp014processingfilter_12_filter_12_slope_ = value;
				// This follows the same rule as FCY, with a limit of 7 characters.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_SLOPE(timp014processingfilter_12_filter_12_slope_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE = timp014processingfilter_12_filter_12_slope_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_SLOPE");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_sft field.
		public String TIMP014ProcessingFILTER_12_FILTER_12_SFT
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT; }
			set
			{
				String timp014processingfilter_12_filter_12_sft_ = value;
				// This follows the same rule as FCY, with a limit of 3 characters.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_SFT(timp014processingfilter_12_filter_12_sft_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT = timp014processingfilter_12_filter_12_sft_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_SFT");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_bw field.
		public String TIMP014ProcessingFILTER_12_FILTER_12_BW
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW; }
			set
			{
				String timp014processingfilter_12_filter_12_bw_ = value;
				// This follows the same rule as FCY, with a limit of 7 characters.
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_BW(timp014processingfilter_12_filter_12_bw_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW = timp014processingfilter_12_filter_12_bw_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_BW");
				}
			}
		}
        //
        // Summary:
		//     Property of the timp014processingfilter_12_filter_12_enable field.
		public Byte TIMP014ProcessingFILTER_12_FILTER_12_ENABLE
		{
			get { return _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE; }
			set
			{
				Byte timp014processingfilter_12_filter_12_enable_ = value;
				// Values above 2 are stored as 2, so ENABLE ends up in the range 0 to 2.
				if (timp014processingfilter_12_filter_12_enable_ > 2)
				{
					timp014processingfilter_12_filter_12_enable_ = 2;
				}
				if (timp014processingfilter_12_filter_12_enable_ < 0)
				{
					timp014processingfilter_12_filter_12_enable_ = 0;
				}
				if (IsValidTIMP014ProcessingFILTER_12_FILTER_12_ENABLE(timp014processingfilter_12_filter_12_enable_))
				{
					_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE = timp014processingfilter_12_filter_12_enable_;
					OnPropertyChanged("TIMP014ProcessingFILTER_12_FILTER_12_ENABLE");
				}
			}
		}
        //
        // Summary:
		//     Property of the id field.
		public UInt32 ID
		{
			get { return _TIMP014ProcessingFILTER_12.ID; }
			set
			{
				UInt32 id_ = value;
				// Values above 4294967040 are stored as 4294967040.
				if (id_ > 4294967040)
				{
					id_ = 4294967040;
				}
				if (id_ < 0)
				{
					id_ = 0;
				}
				if (IsValidID(id_))
				{
					_TIMP014ProcessingFILTER_12.ID = id_;
					OnPropertyChanged("ID");
				}
			}
		}
        //
        // Summary:
		//     Property of the rmrlabel field.
		public String RmrLabel
		{
			get { return _TIMP014ProcessingFILTER_12.RmrLabel; }
			set
			{
				String rmrlabel_ = value;
				// This follows the same rule as FCY, with a limit of 255 characters. RmrLabel is
				// not in the payload, the config lines or the payload length.
				if (IsValidRmrLabel(rmrlabel_))
				{
					_TIMP014ProcessingFILTER_12.RmrLabel = rmrlabel_;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
        #endregion

        #region Static Information
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_type parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_TYPE_ParameterNumber
        {
            get
            {
                // Parameter numbers 1 to 7 set the order of the lines in GetEPAConfigString and
                // the cases in GetEPAMacroString.
                return 1;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_type parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_TYPE_MaxParameterSize
        {
            get
            {
                // The MaxParameterSize values are the fixed widths used to build and parse the
                // payload, and their sum is the payload length.
                return 3;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_type parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_TYPE_PropertyID
        {
            get
            {
                return 872;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_fcy parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_fcy parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_fcy parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_FCY_PropertyID
        {
            get
            {
                return 873;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_gain parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_gain parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_gain parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_GAIN_PropertyID
        {
            get
            {
                return 874;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_slope parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_slope parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_slope parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_PropertyID
        {
            get
            {
                return 875;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_sft parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_sft parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_sft parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_SFT_PropertyID
        {
            get
            {
                return 876;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_bw parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_bw parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_bw parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_BW_PropertyID
        {
            get
            {
                return 877;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the timp014processingfilter_12_filter_12_enable parameter.
        //
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        //
        // Summary:
        //     Number of bytes for the timp014processingfilter_12_filter_12_enable parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the timp014processingfilter_12_filter_12_enable parameter.
        public static UInt32 TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_PropertyID
        {
            get
            {
                return 878;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the id parameter.
        //
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                // ID and RmrLabel use parameter number 0 and width 0. Neither is sent as a
                // parameter or counted in the payload length.
                return 0;
            }
        }
        //
        // Summary:
        //     Number of bytes for the id parameter.
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the id parameter.
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
        //
        // Summary:
        //     Unique number within the block for the rmrlabel parameter.
        //
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        //
        // Summary:
        //     Number of bytes for the rmrlabel parameter.
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
        //
        // Summary:
        //     RMR property identifier for the rmrlabel parameter.
        public static UInt32 RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }
        #endregion

        #region Methods
        //
        // Summary:
        //     Sets all the parameters to default values.
        //
        public virtual void SetDefaultValues()
        {
            // Assigns through the setters, so each of the nine properties raises PropertyChanged.
            // Empty strings and zeros all pass validation.
            TIMP014ProcessingFILTER_12_FILTER_12_TYPE = 0;
            TIMP014ProcessingFILTER_12_FILTER_12_FCY = "";
            TIMP014ProcessingFILTER_12_FILTER_12_GAIN = "";
            TIMP014ProcessingFILTER_12_FILTER_12_SLOPE = "";
            TIMP014ProcessingFILTER_12_FILTER_12_SFT = "";
            TIMP014ProcessingFILTER_12_FILTER_12_BW = "";
            TIMP014ProcessingFILTER_12_FILTER_12_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        public void SetValues(CTIMP014ProcessingFILTER_12 timp014processingfilter_12)
        {
            // Copies through the setters rather than the struct, so each property raises
            // PropertyChanged. A null argument throws NullReferenceException on this first line,
            // before anything has changed.
            TIMP014ProcessingFILTER_12_FILTER_12_TYPE = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE;
            TIMP014ProcessingFILTER_12_FILTER_12_FCY = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY;
            TIMP014ProcessingFILTER_12_FILTER_12_GAIN = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN;
            TIMP014ProcessingFILTER_12_FILTER_12_SLOPE = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE;
            TIMP014ProcessingFILTER_12_FILTER_12_SFT = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT;
            TIMP014ProcessingFILTER_12_FILTER_12_BW = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_BW;
            TIMP014ProcessingFILTER_12_FILTER_12_ENABLE = timp014processingfilter_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE;
            ID = timp014processingfilter_12.ID;
            RmrLabel = timp014processingfilter_12.RmrLabel;
        }


#pragma warning disable 1591
        public override bool Equals(Object other)
        {
            // A null argument or one of another type fails the is test and gives false. All nine
            // fields count, including ID and RmrLabel. Strings compare by value, ordinal and
            // case-sensitive.
            return other is CTIMP014ProcessingFILTER_12
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW
				&& _TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE
				&& _TIMP014ProcessingFILTER_12.ID == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.ID
				&& _TIMP014ProcessingFILTER_12.RmrLabel == ((CTIMP014ProcessingFILTER_12)other)._TIMP014ProcessingFILTER_12.RmrLabel
				;
        }
#pragma warning restore 1591

        //
        // Summary:
        //     Get the hash for this CTIMP014ProcessingFILTER_12 instance.
        //
        // Returns:
        //     Hash for this CTIMP014ProcessingFILTER_12 instance.
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
		//
		// Summary:
		//     Determines if the current CTIMP014ProcessingFILTER_12 instance has only valid data.
		//
		// Returns:
		//     true if all of this CTIMP014ProcessingFILTER_12 instance fields are valid; otherwise, false.
		public virtual Boolean IsValid()
		{
			// Returns false as soon as any one field fails its check, so true only when every field
			// does.
			return 
				IsValidTIMP014ProcessingFILTER_12_FILTER_12_TYPE(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_TYPE)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_FCY(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_FCY)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_GAIN(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_GAIN)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_SLOPE(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SLOPE)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_SFT(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_SFT)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_BW(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_BW)
				&& IsValidTIMP014ProcessingFILTER_12_FILTER_12_ENABLE(_TIMP014ProcessingFILTER_12.TIMP014ProcessingFILTER_12_FILTER_12_ENABLE)
				&& IsValidID(_TIMP014ProcessingFILTER_12.ID)
				&& IsValidRmrLabel(_TIMP014ProcessingFILTER_12.RmrLabel)
				;
		}
        //
        // Summary:
        //     Gets the EPA string that corresponds to this block and each parameter in the block.
        //
        // Parameters:
        //   configString:
        //     The string returned containing the block and each parameter.
		public virtual void GetEPAConfigString(ref String configString)
		{
			// Block number 15 is written here and again in every parameter line. It is also the
			// only sub-block number GetEPAMacroString answers to.
			String epaConfigBeginning = String.Format("{0},{1},", (UInt16)15, ID);
			GetEPAConfigString(epaConfigBeginning, ref configString);
		}
        //
        // Summary:
        //     Gets the EPA string that corresponds to this block and each parameter in the block.
        //
        // Parameters:
        //   configBeginning:
        //     The string used to indicate this specific block.
        //   configString:
        //     The string returned containing the block and each parameter.
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_TYPE_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_TYPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_FCY_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_FCY);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_GAIN_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_SLOPE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_SFT_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_SFT);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_BW_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_BW);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)15, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_ParameterNumber, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE);
		}
        //
        // Summary:
        //     Gets the EPA string that corresponds to this block.
        //
        // Parameters:
        //   configString:
        //     The string returned containing the block.
        public virtual void GetEPAGroupConfigString(ref String configString)
		{
			// Unlike GetEPAConfigString, this overwrites configString and has no trailing comma,
			// so ID 3 gives "15,3".
			configString = String.Format("{0},{1}", (UInt16)15, ID);
		}
        //
        // Summary:
        //     Gets the EPA string that corresponds to this parameter in the block.
        //
        // Parameters:
        //   prefix:
        //     The string used as the beginning of the macro string.
        //   subBlockNumber:
        //     The subblock number for this block.
        //   parameterNumber:
        //     The parameter number of the parameter that will be used to create the macro string.
        //   macrostring:
        //     The string returned containing the parameter.
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            // Cleared first so an unmatched sub-block or parameter number returns an empty string
            // rather than whatever the caller passed in.
            macrostring = String.Empty;
            String configBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only sub-block 15 with parameter numbers 1 to 7 produces text. These match the
            // *_ParameterNumber values. The result is "<prefix>,<value>", so prefix "M" with
            // ENABLE 1 gives "M,1".
            if (subBlockNumber == 15)
            {
                switch (parameterNumber)
                {
                    default:
                        break;
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_FCY);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_SFT);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_BW);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE);
                        break;
                }
            }
        }
        //
        // Summary:
        //     Gets the EPA string that corresponds to the payload length for this block.
        //
        // Parameters:
        //   payloadLength:
        //     The string returned containing the payload length.
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
			// This is the sum of the fixed widths, 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so the
			// result is "43". ID adds 0 and RmrLabel is not counted, since neither one is part of
			// the payload.
			UInt32 epaPayloadLength = TIMP014ProcessingFILTER_12_FILTER_12_TYPE_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_FCY_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_GAIN_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_SFT_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_BW_MaxParameterSize 
				+ TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_MaxParameterSize 
				+ ID_MaxParameterSize 
				;
			payloadLength = String.Format("{0}", epaPayloadLength);
		}
        //
        // Summary:
        //     Gets the EPA string that corresponds to the payload for this block.
        //
        // Parameters:
        //   payload:
        //     The string returned containing the payload.
        public virtual void GetEPACommandPayload(ref String payload)
		{
			// This write order is the layout SetEPACommandPayload reads, so reordering or adding a
			// field in one method and not the other shifts every later offset. The two numeric
			// fields are converted using their MaxParameterSize widths, 3 and 6. The five strings
			// are padded with '\0' to their MaxParameterSize widths. The result is appended to payload, so the caller decides
			// what comes before it.
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_12_FILTER_12_TYPE, TIMP014ProcessingFILTER_12_FILTER_12_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_12_FILTER_12_TYPE.ToString().Length);
			payload += TIMP014ProcessingFILTER_12_FILTER_12_FCY.PadRight((int)TIMP014ProcessingFILTER_12_FILTER_12_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_12_FILTER_12_GAIN.PadRight((int)TIMP014ProcessingFILTER_12_FILTER_12_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_12_FILTER_12_SLOPE.PadRight((int)TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_12_FILTER_12_SFT.PadRight((int)TIMP014ProcessingFILTER_12_FILTER_12_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_12_FILTER_12_BW.PadRight((int)TIMP014ProcessingFILTER_12_FILTER_12_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_12_FILTER_12_ENABLE, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE.ToString().Length);
		}
        //
        // Summary:
        //     This function is used to parse the payload of a response.
        //
        // Parameters:
        //   payload:
        //     Contains the data to be parsed.
        public virtual void SetEPACommandPayload(String payload)
        {
            // The numeric reads take startIndex by ref, and the string reads advance it by hand
            // after each Substring.
            Int32 startIndex = 0;
            // Fields are read in the order and at the fixed widths that GetEPACommandPayload
            // writes them: TYPE 3, FCY 10, GAIN 7, SLOPE 7, SFT 3, BW 7, ENABLE 6, 43 characters
            // in all. Every value goes through its property setter, so each one raises
            // PropertyChanged and an out-of-range number is clamped rather than rejected. A parsed
            // TYPE above 255 makes Convert.ToByte throw OverflowException, and 12 to 255 is stored
            // as 11.
            TIMP014ProcessingFILTER_12_FILTER_12_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014ProcessingFILTER_12_FILTER_12_TYPE_MaxParameterSize));
            // The string fields move startIndex on by their own width. With TYPE taking its 3
            // characters, FCY is read from offset 3 to 12, GAIN from 13, SLOPE from 20, SFT from
            // 27 and BW from 30, so ENABLE starts at 37. Trim('\0') strips NUL padding from both
            // ends, so a trimmed value is never longer than its width and always passes the length
            // check. A payload too short for these offsets makes Substring throw, and the fields
            // parsed before that point keep their new values.
            TIMP014ProcessingFILTER_12_FILTER_12_FCY = payload.Substring(startIndex, Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_FCY_MaxParameterSize)).Trim('\0');
            startIndex += Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_FCY_MaxParameterSize);
            TIMP014ProcessingFILTER_12_FILTER_12_GAIN = payload.Substring(startIndex, Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_GAIN_MaxParameterSize)).Trim('\0');
            startIndex += Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_GAIN_MaxParameterSize);
            TIMP014ProcessingFILTER_12_FILTER_12_SLOPE = payload.Substring(startIndex, Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_MaxParameterSize)).Trim('\0');
            startIndex += Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_SLOPE_MaxParameterSize);
            TIMP014ProcessingFILTER_12_FILTER_12_SFT = payload.Substring(startIndex, Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_SFT_MaxParameterSize)).Trim('\0');
            startIndex += Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_SFT_MaxParameterSize);
            TIMP014ProcessingFILTER_12_FILTER_12_BW = payload.Substring(startIndex, Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_BW_MaxParameterSize)).Trim('\0');
            startIndex += Convert.ToInt32(TIMP014ProcessingFILTER_12_FILTER_12_BW_MaxParameterSize);
            // A parsed number above 255 makes Convert.ToByte throw OverflowException, and a number
            // from 3 to 255 is stored as 2 by the setter.
            TIMP014ProcessingFILTER_12_FILTER_12_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014ProcessingFILTER_12_FILTER_12_ENABLE_MaxParameterSize));
        }
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_type parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_TYPE(Byte timp014processingfilter_12_filter_12_type)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_type < 0 || timp014processingfilter_12_filter_12_type > 11)
			{
				isValid = false;
			}
			// validate the step value
			else if (timp014processingfilter_12_filter_12_type % 1 != 0 && timp014processingfilter_12_filter_12_type != 11)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_fcy parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_FCY(String timp014processingfilter_12_filter_12_fcy)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_fcy == null 
				|| timp014processingfilter_12_filter_12_fcy.Length < 0 
				|| timp014processingfilter_12_filter_12_fcy.Length > 10)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_gain parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_GAIN(String timp014processingfilter_12_filter_12_gain)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_gain == null 
				|| timp014processingfilter_12_filter_12_gain.Length < 0 
				|| timp014processingfilter_12_filter_12_gain.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_slope parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_SLOPE(String timp014processingfilter_12_filter_12_slope)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_slope == null 
				|| timp014processingfilter_12_filter_12_slope.Length < 0 
				|| timp014processingfilter_12_filter_12_slope.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_sft parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_SFT(String timp014processingfilter_12_filter_12_sft)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_sft == null 
				|| timp014processingfilter_12_filter_12_sft.Length < 0 
				|| timp014processingfilter_12_filter_12_sft.Length > 3)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_bw parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_BW(String timp014processingfilter_12_filter_12_bw)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_bw == null 
				|| timp014processingfilter_12_filter_12_bw.Length < 0 
				|| timp014processingfilter_12_filter_12_bw.Length > 7)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the timp014processingfilter_12_filter_12_enable parameter.
		protected Boolean IsValidTIMP014ProcessingFILTER_12_FILTER_12_ENABLE(Byte timp014processingfilter_12_filter_12_enable)
		{
			Boolean isValid = true;
			// validate the data range
			if (timp014processingfilter_12_filter_12_enable < 0 || timp014processingfilter_12_filter_12_enable > 2)
			{
				isValid = false;
			}
			// validate the step value
			else if (timp014processingfilter_12_filter_12_enable % 1 != 0 && timp014processingfilter_12_filter_12_enable != 2)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the id parameter.
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean isValid = true;
			// validate the data range
			if (id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			// validate the step value
			else if (id % 1 != 0 && id != 4294967040)
			{
				isValid = false;
			}

			return isValid;
		}
        //
        // Summary:
		//     Validation function for the rmrlabel parameter.
		protected Boolean IsValidRmrLabel(String rmrlabel)
		{
			Boolean isValid = true;
			// validate the data range
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}

			return isValid;
		}
        #endregion

        #region INotifyPropertyChanged Members
          // Summary:
        //     Event triggered on a property changed.
        public virtual event PropertyChangedEventHandler PropertyChanged;
        //
        // Summary:
        //     This method is the OnPropertyChanged pass through. It notifies any subscribers
        //     to the INotifyPropertyChanged property changed event.
        //
        // Parameters:
        //   name:
        //     The name of the member changed.
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are raised only while _SendNotification is true and at least one handler is
            // subscribed.
            if (this.PropertyChanged != null && _SendNotification == true)
            {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

	   #endregion
   }
}
