using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
 
namespace ZenteZo
{

	/** 
	 * This record is used to manage FILTER_2 insertion gain filter. The remaining 
	 * bands are type 2. The configuration is request and setting what consists of 
	 * setting the request parameter list with the desired parameters and sending 
	 * the request message. The request parameter list should only contain 
	 * attributes that have a valid value. 
	 * 
	 * FIELD DETAILS: 
	 * 
	 * Field                           >        Name                     Desc                    Range               Dflt Units          Meta
	 * PROCESSING,FILTER_2_TYPE        >        FILTER_2_TYPE            FILTER_2_TYPE           (0:1:11)            0               N/A                 
	 * PROCESSING,FILTER_2_FCY         >        FILTER_2_FCY             FILTER_2_FCY            N/A                 N/A             Hz                  
	 * PROCESSING,FILTER_2_GAIN        >        FILTER_2_GAIN            FILTER_2_GAIN           N/A                 N/A             dB                  
	 * PROCESSING,FILTER_2_SLOPE       >        FILTER_2_SLOPE           FILTER_2_SLOPE          N/A                 N/A             dB/Oct              
	 * PROCESSING,FILTER_2_SFT         >        FILTER_2_SFT             FILTER_2_SFT            N/A                 N/A             (null)              
	 * PROCESSING,FILTER_2_BW          >        FILTER_2_BW              FILTER_2_BW             N/A                 N/A             Hz                  
	 * PROCESSING,FILTER_2_ENABLE      >        FILTER_2_ENABLE          FILTER_2_ENABLE         (0:1:2)             0               N/A                 
	 * -Generic Member Variables-
	 * ID                              >        ID                       N/A                     N/A                 N/A             N/A                 
	 * RmrLabel                        >        RmrLabel                 N/A                     N/A                 N/A             N/A                 
	 */
	public class CTIMP014ProcessingFILTER_2 : INotifyPropertyChanged
	{
		#region " EPA Passthrough Parameterlist Parameter Number/Maximum Parameter Size"
	 
		/**
		 * FILTER_2_TYPE
		 * FILTER_2_TYPE
		 * Parameter Number: 1
		 * Parameter Max Length: 3
		 * Parameter Property ID: 802
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_TYPE_ParameterNumber
		{
			get
			{
				// Parameter numbers 1 to 7 are repeated as literals in GetEPAConfigString and
				// GetEPAMacroString. Renumbering a parameter here means changing those literals as
				// well.
				return 1;
			}
		}
		
		/**
		 * FILTER_2_TYPE
		 * FILTER_2_TYPE
		 * Parameter Number: 1
		 * Parameter Max Length: 3
		 * Parameter Property ID: 802
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		/**
		 * FILTER_2_TYPE
		 * FILTER_2_TYPE
		 * Parameter Number: 1
		 * Parameter Max Length: 3
		 * Parameter Property ID: 802
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_TYPE_PropertyID
		{
			get
			{
				return 802;
			}
		}
		
		/**
		 * FILTER_2_FCY
		 * FILTER_2_FCY
		 * Parameter Number: 2
		 * Parameter Max Length: 10
		 * Parameter Property ID: 803
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_FCY_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		
		/**
		 * FILTER_2_FCY
		 * FILTER_2_FCY
		 * Parameter Number: 2
		 * Parameter Max Length: 10
		 * Parameter Property ID: 803
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize
		{
			get
			{
				// SetEPACommandPayload uses the literal 10 for FCY instead of this property, so
				// both must agree.
				return 10;
			}
		}
		
		/**
		 * FILTER_2_FCY
		 * FILTER_2_FCY
		 * Parameter Number: 2
		 * Parameter Max Length: 10
		 * Parameter Property ID: 803
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_FCY_PropertyID
		{
			get
			{
				return 803;
			}
		}
		
		/**
		 * FILTER_2_GAIN
		 * FILTER_2_GAIN
		 * Parameter Number: 3
		 * Parameter Max Length: 7
		 * Parameter Property ID: 804
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_GAIN_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		
		/**
		 * FILTER_2_GAIN
		 * FILTER_2_GAIN
		 * Parameter Number: 3
		 * Parameter Max Length: 7
		 * Parameter Property ID: 804
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		/**
		 * FILTER_2_GAIN
		 * FILTER_2_GAIN
		 * Parameter Number: 3
		 * Parameter Max Length: 7
		 * Parameter Property ID: 804
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_GAIN_PropertyID
		{
			get
			{
				return 804;
			}
		}
		
		/**
		 * FILTER_2_SLOPE
		 * FILTER_2_SLOPE
		 * Parameter Number: 4
		 * Parameter Max Length: 7
		 * Parameter Property ID: 805
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SLOPE_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		
		/**
		 * FILTER_2_SLOPE
		 * FILTER_2_SLOPE
		 * Parameter Number: 4
		 * Parameter Max Length: 7
		 * Parameter Property ID: 805
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		/**
		 * FILTER_2_SLOPE
		 * FILTER_2_SLOPE
		 * Parameter Number: 4
		 * Parameter Max Length: 7
		 * Parameter Property ID: 805
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SLOPE_PropertyID
		{
			get
			{
				return 805;
			}
		}
		
		/**
		 * FILTER_2_SFT
		 * FILTER_2_SFT
		 * Parameter Number: 5
		 * Parameter Max Length: 3
		 * Parameter Property ID: 806
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SFT_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		
		/**
		 * FILTER_2_SFT
		 * FILTER_2_SFT
		 * Parameter Number: 5
		 * Parameter Max Length: 3
		 * Parameter Property ID: 806
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize
		{
			get
			{
				return 3;
			}
		}
		
		/**
		 * FILTER_2_SFT
		 * FILTER_2_SFT
		 * Parameter Number: 5
		 * Parameter Max Length: 3
		 * Parameter Property ID: 806
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_SFT_PropertyID
		{
			get
			{
				return 806;
			}
		}
		
		/**
		 * FILTER_2_BW
		 * FILTER_2_BW
		 * Parameter Number: 6
		 * Parameter Max Length: 7
		 * Parameter Property ID: 807
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_BW_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		
		/**
		 * FILTER_2_BW
		 * FILTER_2_BW
		 * Parameter Number: 6
		 * Parameter Max Length: 7
		 * Parameter Property ID: 807
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize
		{
			get
			{
				return 7;
			}
		}
		
		/**
		 * FILTER_2_BW
		 * FILTER_2_BW
		 * Parameter Number: 6
		 * Parameter Max Length: 7
		 * Parameter Property ID: 807
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_BW_PropertyID
		{
			get
			{
				return 807;
			}
		}
		
		/**
		 * FILTER_2_ENABLE
		 * FILTER_2_ENABLE
		 * Parameter Number: 7
		 * Parameter Max Length: 6
		 * Parameter Property ID: 808
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		
		/**
		 * FILTER_2_ENABLE
		 * FILTER_2_ENABLE
		 * Parameter Number: 7
		 * Parameter Max Length: 6
		 * Parameter Property ID: 808
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize
		{
			get
			{
				return 6;
			}
		}
		
		/**
		 * FILTER_2_ENABLE
		 * FILTER_2_ENABLE
		 * Parameter Number: 7
		 * Parameter Max Length: 6
		 * Parameter Property ID: 808
		 */
		public static UInt32 TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_PropertyID
		{
			get
			{
				return 808;
			}
		}
		
		/**
		 * ID
		 * ID
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 3413
		 */
		public static UInt32 ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		
		/**
		 * ID
		 * ID
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 3413
		 */
		public static UInt32 ID_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		
		/**
		 * ID
		 * ID
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 3413
		 */
		public static UInt32 ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}
		
		/**
		 * RmrLabel
		 * RmrLabel
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 65538
		 */
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		
		/**
		 * RmrLabel
		 * RmrLabel
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 65538
		 */
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;
			}
		}
		
		/**
		 * RmrLabel
		 * RmrLabel
		 * Parameter Number: 0
		 * Parameter Max Length: 0
		 * Parameter Property ID: 65538
		 */
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
		#endregion

		#region "Private Instance Values to Accomodate Threading Model"
		/// <summary>
		/// The order of fields in this struct does not set the payload order. The payload and
		/// config methods list the fields explicitly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP014ProcessingFILTER_2
		{
			public byte TIMP014ProcessingFILTER_2_FILTER_2_TYPE;
			public string TIMP014ProcessingFILTER_2_FILTER_2_FCY;
			public string TIMP014ProcessingFILTER_2_FILTER_2_GAIN;
			public string TIMP014ProcessingFILTER_2_FILTER_2_SLOPE;
			public string TIMP014ProcessingFILTER_2_FILTER_2_SFT;
			public string TIMP014ProcessingFILTER_2_FILTER_2_BW;
			public byte TIMP014ProcessingFILTER_2_FILTER_2_ENABLE;
			public UInt32 ID;
			public string RmrLabel;
		}
		
		/// <summary>
		/// Holds every field value. The properties read and write it, and Equals and IsValid read
		/// it directly, so the setters' clamping and checks are bypassed there.
		/// </summary>
		private STIMP014ProcessingFILTER_2 _TIMP014ProcessingFILTER_2;
		#endregion

		#region "Object Definition Class References"
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		#endregion

		#region "PropertyChanged event notification"
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(String name)
		{
			// The event is raised only while _SendNotification is true, and it starts true. Every
			// accepted assignment raises it, even when the new value equals the old one.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		#region "Instance Data"
		bool _SendNotification = true;
		#endregion

		#region "Public Instance Properties"

		/**
		 * FILTER_2_TYPE
		 * FILTER_2_TYPE
		 * Range: (0:1:11)
		 * Default: 0
		 */
		public byte TIMP014ProcessingFILTER_2_FILTER_2_TYPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE;
			}
			
			set
			{
				byte newValue = value;
			
				// Values above the range are clamped, not rejected, so 200 becomes 11. The
				// validator runs only after clamping.
				if(newValue > 11)
				{
					newValue = 11;
				}
				
				if(newValue < 0)
				{
					newValue = 0;
				}
			
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_TYPE(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_TYPE");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_FCY
		 * FILTER_2_FCY
		 */
		public string TIMP014ProcessingFILTER_2_FILTER_2_FCY
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY;
			}
			
			set
			{
				string newValue = value;
			
				// A null or over-long string is ignored. The field keeps its old value and no
				// event is raised. An empty string is accepted.
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_FCY(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_FCY");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_GAIN
		 * FILTER_2_GAIN
		 */
		public string TIMP014ProcessingFILTER_2_FILTER_2_GAIN
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN;
			}
			
			set
			{
				string newValue = value;
			
				// Applies the same rule as FCY, with a limit of 7 characters.
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_GAIN(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_GAIN");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_SLOPE
		 * FILTER_2_SLOPE
		 */
		public string TIMP014ProcessingFILTER_2_FILTER_2_SLOPE
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE;
			}
			
			set
			{
				string newValue = value;
			
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_SLOPE(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_SLOPE");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_SFT
		 * FILTER_2_SFT
		 */
		public string TIMP014ProcessingFILTER_2_FILTER_2_SFT
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT;
			}
			
			set
			{
				string newValue = value;
			
				// Applies the same rule with a limit of 3 characters, the shortest text field.
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_SFT(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_SFT");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_BW
		 * FILTER_2_BW
		 */
		public string TIMP014ProcessingFILTER_2_FILTER_2_BW
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW;
			}
			
			set
			{
				string newValue = value;
			
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_BW(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_BW");
				}
			
			}
			
		}
		
		/**
		 * FILTER_2_ENABLE
		 * FILTER_2_ENABLE
		 * Range: (0:1:2)
		 * Default: 0
		 */
		public byte TIMP014ProcessingFILTER_2_FILTER_2_ENABLE
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE;
			}
			
			set
			{
				byte newValue = value;
			
				// Clamped the same way, so any value above 2 is stored as 2.
				if(newValue > 2)
				{
					newValue = 2;
				}
				
				if(newValue < 0)
				{
					newValue = 0;
				}
			
				if(IsValidTIMP014ProcessingFILTER_2_FILTER_2_ENABLE(newValue))
				{
					this._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE = newValue;
			
					OnPropertyChanged("TIMP014ProcessingFILTER_2_FILTER_2_ENABLE");
				}
			
			}
			
		}
		
		/**
		 * ID
		 * ID
		 * Range: (0:1:4294967040)
		 * Default: 0
		 */
		public UInt32 ID
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.ID;
			}
			
			set
			{
				UInt32 newValue = value;
			
				// Values above 4294967040 are stored as 4294967040.
				if(newValue > 4294967040U)
				{
					newValue = 4294967040;
				}
				
				if(newValue < 0U)
				{
					newValue = 0;
				}
			
				if(IsValidID(newValue))
				{
					this._TIMP014ProcessingFILTER_2.ID = newValue;
			
					OnPropertyChanged("ID");
				}
			
			}
			
		}
		
		/**
		 * RmrLabel
		 * RmrLabel
		 */
		public string RmrLabel
		{
			get
			{
				return _TIMP014ProcessingFILTER_2.RmrLabel;
			}
			
			set
			{
				string newValue = value;
			
				// Follows the same rule. The label is kept in the record but is never written to
				// the payload or config lines.
				if(IsValidRmrLabel(newValue))
				{
					this._TIMP014ProcessingFILTER_2.RmrLabel = newValue;
			
					OnPropertyChanged("RmrLabel");
				}
			
			}
			
		}
		#endregion

		#region "Validation Methods"
		
		/**
		 * isValidFILTER_2_TYPE - This method checks the given byte value to validate against current
		 * range and returns a boolean result. This method is intended to perform type checking on
		 * given value to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */
		
		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_TYPE(byte timp014processingfilter_2_filter_2_type)
		{
			bool isValid = true;
		
			if(timp014processingfilter_2_filter_2_type < 0 || timp014processingfilter_2_filter_2_type > 11)
			{
				isValid = false;
			} else if(timp014processingfilter_2_filter_2_type % 1 != 0 && timp014processingfilter_2_filter_2_type != 11)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_FCY - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_FCY(string timp014processingfilter_2_filter_2_fcy)
		{
			bool isValid = true;
		
			// Rejects null and strings longer than 10 characters. The empty string is valid.
			if(timp014processingfilter_2_filter_2_fcy == null || timp014processingfilter_2_filter_2_fcy.Length < 0 || timp014processingfilter_2_filter_2_fcy.Length > 10)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_GAIN - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_GAIN(string timp014processingfilter_2_filter_2_gain)
		{
			bool isValid = true;
		
			if(timp014processingfilter_2_filter_2_gain == null || timp014processingfilter_2_filter_2_gain.Length < 0 || timp014processingfilter_2_filter_2_gain.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_SLOPE - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_SLOPE(string timp014processingfilter_2_filter_2_slope)
		{
			bool isValid = true;
		
			if(timp014processingfilter_2_filter_2_slope == null || timp014processingfilter_2_filter_2_slope.Length < 0 || timp014processingfilter_2_filter_2_slope.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_SFT - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_SFT(string timp014processingfilter_2_filter_2_sft)
		{
			bool isValid = true;
		
			// Rejects null and strings longer than 3 characters. This matches the 3-character slot
			// read in SetEPACommandPayload.
			if(timp014processingfilter_2_filter_2_sft == null || timp014processingfilter_2_filter_2_sft.Length < 0 || timp014processingfilter_2_filter_2_sft.Length > 3)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_BW - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_BW(string timp014processingfilter_2_filter_2_bw)
		{
			bool isValid = true;
		
			if(timp014processingfilter_2_filter_2_bw == null || timp014processingfilter_2_filter_2_bw.Length < 0 || timp014processingfilter_2_filter_2_bw.Length > 7)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidFILTER_2_ENABLE - This method checks the given byte value to validate against current
		 * range and returns a boolean result. This method is intended to perform type checking on
		 * given value to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */
		
		protected bool IsValidTIMP014ProcessingFILTER_2_FILTER_2_ENABLE(byte timp014processingfilter_2_filter_2_enable)
		{
			bool isValid = true;
		
			if(timp014processingfilter_2_filter_2_enable < 0 || timp014processingfilter_2_filter_2_enable > 2)
			{
				isValid = false;
			} else if(timp014processingfilter_2_filter_2_enable % 1 != 0 && timp014processingfilter_2_filter_2_enable != 2)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidID - This method checks the given UInt32 value to validate against current
		 * range and returns a boolean result. This method is intended to perform type checking on
		 * given value to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */
		
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;
		
			if(id < 0U || id > 4294967040U)
			{
				isValid = false;
			} else if(id % 1U != 0U && id != 4294967040U)
			{
				isValid = false;
			}
			return isValid;
		}
		
		/**
		 * isValidRmrLabel - This method checks the given string to validate against current
		 * length and returns a boolean result. This method is intended to perform type checking on
		 * given string to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
		
			// Accepts labels of up to 255 characters, including the empty string.
			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}
			return isValid;
		}
		#endregion

		#region "Constructors and Data Management"
		public CTIMP014ProcessingFILTER_2()
		{
			// The backing strings are set to empty before SetDefaultValues runs. That method is
			// virtual, so an override that skips a field still leaves that field non-null for
			// Equals and the payload methods.
			_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY = String.Empty;
			_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN = String.Empty;
			_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE = String.Empty;
			_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT = String.Empty;
			_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW = String.Empty;
			_TIMP014ProcessingFILTER_2.RmrLabel = String.Empty;

			// Calling a virtual method here means an override runs before the body of any
			// derived-class constructor.
			SetDefaultValues();
		}
		
		public CTIMP014ProcessingFILTER_2(CTIMP014ProcessingFILTER_2 timp014processingfilter_2): this()
		{
			// This runs after this(), so every field starts at its default. Each value passes
			// through the setters, and PropertyChanged is raised for every accepted field. A null
			// source throws NullReferenceException.
			SetValues(timp014processingfilter_2);
		}
		
		~CTIMP014ProcessingFILTER_2()
		{
		}
		
		/**
		 * Default all values in this object instance.
		 * 
		 * returns void
		 */
		public virtual void SetDefaultValues()
		{
			// Defaults are assigned through the setters, so each one raises PropertyChanged when a
			// handler is attached.
			TIMP014ProcessingFILTER_2_FILTER_2_TYPE = 0;
			TIMP014ProcessingFILTER_2_FILTER_2_FCY = "";
			TIMP014ProcessingFILTER_2_FILTER_2_GAIN = "";
			TIMP014ProcessingFILTER_2_FILTER_2_SLOPE = "";
			TIMP014ProcessingFILTER_2_FILTER_2_SFT = "";
			TIMP014ProcessingFILTER_2_FILTER_2_BW = "";
			TIMP014ProcessingFILTER_2_FILTER_2_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}
		
		/**
		 * Set all current field values of this object instance from another object instance.
		 * 
		 * returns void
		 */
		public void SetValues(CTIMP014ProcessingFILTER_2 timp014processingfilter_2)
		{
			TIMP014ProcessingFILTER_2_FILTER_2_TYPE = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE;
			TIMP014ProcessingFILTER_2_FILTER_2_FCY = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY;
			TIMP014ProcessingFILTER_2_FILTER_2_GAIN = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN;
			TIMP014ProcessingFILTER_2_FILTER_2_SLOPE = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE;
			TIMP014ProcessingFILTER_2_FILTER_2_SFT = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT;
			TIMP014ProcessingFILTER_2_FILTER_2_BW = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_BW;
			TIMP014ProcessingFILTER_2_FILTER_2_ENABLE = timp014processingfilter_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE;
			ID = timp014processingfilter_2.ID;
			RmrLabel = timp014processingfilter_2.RmrLabel;
		}
		
		/**
		 * This method overrides Object.Equals check by checking all known values to determine if objects are equal.
		 * If object is a valid TIMP014ProcessingFILTER_2 type then it extracts that object and checks againt what we consider equality.
		 * 
		 * returns true if equal else false
		 */
	    public override Boolean Equals(Object other) 
	    {
	        // Compares the stored fields directly, and == on strings compares ordinal content. Any
	        // other type, or null, gives false.
	        return (other is CTIMP014ProcessingFILTER_2
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW)
				&& _TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE)
				&& _TIMP014ProcessingFILTER_2.ID == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.ID)
				&& _TIMP014ProcessingFILTER_2.RmrLabel == (((CTIMP014ProcessingFILTER_2)other)._TIMP014ProcessingFILTER_2.RmrLabel)
	        );
	    }
		
		/**
		 * This method overrides Object.GetHashCode alongside Object.Equals and returns the hash code of ID, which Equals compares.
		 */
	    public override int GetHashCode( ) 
	    {
			return ID.GetHashCode();
		}
		#endregion

		#region "Utility Methods"
		/**
		 * isValid - This method checks all the internal values to validate against current
		 * ranges/lengths and returns a boolean result. This method is intended to perform type checking on
		 * type's value to verify for conformance to type definition - not for semantic validation only for type.
		 * In other words, it does not verify whether the given value is supported, or reply with
		 * unsupported feature as the device will still handle this, it only checks CLI syntatical level.
		 * 
		 * returns true if valid else false
		 */
		public virtual bool IsValid()
		{
			return 
			    	
				IsValidTIMP014ProcessingFILTER_2_FILTER_2_TYPE(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_TYPE)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_FCY(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_FCY)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_GAIN(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_GAIN)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_SLOPE(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SLOPE)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_SFT(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_SFT)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_BW(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_BW)
				&& IsValidTIMP014ProcessingFILTER_2_FILTER_2_ENABLE(_TIMP014ProcessingFILTER_2.TIMP014ProcessingFILTER_2_FILTER_2_ENABLE)
				&& IsValidID(_TIMP014ProcessingFILTER_2.ID)
				&& IsValidRmrLabel(_TIMP014ProcessingFILTER_2.RmrLabel)
			;
		}
		
		/**
		 * Get EPAPassthrough ConfigString from member variables.
		 * 
		 * returns void
		 */
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "5,<ID>,", for example "5,12," for ID 12.
			string sample = (UInt16)5 + "," + ID + ",";
		
			// The two-argument overload appends seven lines, one for each parameter, after this
			// prefix.
			GetEPAConfigString(sample, ref configString);
		}
		
		/**
		 * Get EPAPassthrough ConfigString from member variables.
		 * 
		 * returns void
		 */
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Each line is configBeginning, sub-block 5, the parameter number and the value,
			// ending in CRLF. Example: with ID 12 and TYPE 3, the one-argument overload gives
			// "5,12,5,1,3\r\n". Lines are appended, so text already in configString is kept. An
			// empty text field still produces a line that ends in a comma.
			configString += configBeginning + (UInt16)5 + "," + (UInt16)1 + "," + TIMP014ProcessingFILTER_2_FILTER_2_TYPE + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)2 + "," + TIMP014ProcessingFILTER_2_FILTER_2_FCY + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)3 + "," + TIMP014ProcessingFILTER_2_FILTER_2_GAIN + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)4 + "," + TIMP014ProcessingFILTER_2_FILTER_2_SLOPE + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)5 + "," + TIMP014ProcessingFILTER_2_FILTER_2_SFT + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)6 + "," + TIMP014ProcessingFILTER_2_FILTER_2_BW + "\r\n";
			configString += configBeginning + (UInt16)5 + "," + (UInt16)7 + "," + TIMP014ProcessingFILTER_2_FILTER_2_ENABLE + "\r\n";
		}
		
		/**
		 * Get EPAPassthrough ConfigGroupString from member variables.
		 * 
		 * returns void
		 */
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// This overwrites configString, unlike GetEPAConfigString, which appends. ID 12 gives
			// "5,12".
			configString = (UInt16)5 + "," + ID;
		}
		
		/**
		 * Get EPA Macro string for one particular parameter.
		 * 
		 * returns void
		 */
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// The result stays empty for any sub-block other than 5 and for parameter numbers
			// outside 1 to 7.
			macrostring = string.Empty;
		
			// Sub-block 5 is the same number that follows the prefix on every line of
			// GetEPAConfigString.
			if(subBlockNumber == 5)
			{
				switch(parameterNumber)
				{
				case 1:
					// Example: prefix "M" with TYPE 4 gives "M,4".
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_TYPE;
					break;
				case 2:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_FCY;
					break;
				case 3:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_GAIN;
					break;
				case 4:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_SLOPE;
					break;
				case 5:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_SFT;
					break;
				case 6:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_BW;
					break;
				case 7:
					macrostring = prefix + "," + TIMP014ProcessingFILTER_2_FILTER_2_ENABLE;
					break;
				}
			}
		}
		
		/**
		 * Get EPAPassthrough Payload Length of known field values.
		 * 
		 * returns void
		 */
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// The sum is 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID adds nothing because its maximum
			// size is 0, and RmrLabel is not counted.
			payloadLength = string.Format("{0}", TIMP014ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize
									   + TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize
									   + ID_MaxParameterSize);
		}
		
		/**
		 * Get EPAPassthrough Command Payload.
		 * 
		 * returns void
		 */
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Each numeric field goes to C1Packet with its maximum size (3 for TYPE, 6 for ENABLE)
			// and the digit count of its current value. For example, TYPE 11 gives a count of 2.
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_2_FILTER_2_TYPE, TIMP014ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_2_FILTER_2_TYPE.ToString().Length);
			// Text fields are padded with '\0' to the widths 10, 7, 7, 3 and 7 that
			// SetEPACommandPayload reads them back at.
			payload += TIMP014ProcessingFILTER_2_FILTER_2_FCY.PadRight((int)TIMP014ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP014ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP014ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_2_FILTER_2_SFT.PadRight((int)TIMP014ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
			payload += TIMP014ProcessingFILTER_2_FILTER_2_BW.PadRight((int)TIMP014ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(TIMP014ProcessingFILTER_2_FILTER_2_ENABLE, TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_2_FILTER_2_ENABLE.ToString().Length);
		}
		
		/**
		 * Set EPAPassthrough Command Payload.
		 * 
		 * returns void
		 */
		public virtual void SetEPACommandPayload(String payload)
		{
			// Fields are read back in the order GetEPACommandPayload writes them: TYPE, FCY, GAIN,
			// SLOPE, SFT, BW, ENABLE. C1Packet.ConvertStringToNumber moves index past the two
			// numeric fields, and the text fields move it by hand.
			int index = 0;

			// Convert.ToByte throws OverflowException for a number above 255. The setter clamps
			// numbers from 12 to 255 to 11 rather than rejecting them.
			TIMP014ProcessingFILTER_2_FILTER_2_TYPE = Convert.ToByte((C1Packet.ConvertStringToNumber(payload, ref index, (uint)TIMP014ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize)));
			// Text fields are taken at fixed widths of 10, 7, 7, 3 and 7, and trailing NUL padding
			// is trimmed. Substring throws ArgumentOutOfRangeException if the payload ends before
			// index plus the width. Each trimmed piece is no longer than its width, so the
			// setter's length check always accepts it.
			TIMP014ProcessingFILTER_2_FILTER_2_FCY = payload.Substring(index, 10).Trim('\0');
			// These literal widths must stay equal to the MaxParameterSize properties, because
			// every later offset depends on them. Example: if TYPE takes 3 characters, FCY starts
			// at 3, GAIN at 13, SLOPE at 20, SFT at 27, BW at 30 and ENABLE at 37.
			index = index + 10;
			TIMP014ProcessingFILTER_2_FILTER_2_GAIN = payload.Substring(index, 7).Trim('\0');
			index = index + 7;
			TIMP014ProcessingFILTER_2_FILTER_2_SLOPE = payload.Substring(index, 7).Trim('\0');
			index = index + 7;
			TIMP014ProcessingFILTER_2_FILTER_2_SFT = payload.Substring(index, 3).Trim('\0');
			index = index + 3;
			TIMP014ProcessingFILTER_2_FILTER_2_BW = payload.Substring(index, 7).Trim('\0');
			index = index + 7;
			// Uses the same conversion as TYPE, so numbers from 3 to 255 are stored as 2.
			TIMP014ProcessingFILTER_2_FILTER_2_ENABLE = Convert.ToByte((C1Packet.ConvertStringToNumber(payload, ref index, (uint)TIMP014ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize)));
		}
		#endregion
	} // end class
} // end namespace
    
// end file
