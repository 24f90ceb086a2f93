/*
 * Holds four version text fields plus a numeric ID and a label, checks every write and raises
 * PropertyChanged for each value it accepts. All state sits in one private struct. Each public
 * setter runs its IsValid check and writes to the struct only on success, so an invalid value is
 * dropped without an error and the old one stays. Construction empties the struct's strings and
 * then applies SetDefaultValues through the setters, and the copy constructor layers SetValues on
 * top of that. The four text fields form a fixed-width payload of 128 NUL-padded characters each,
 * written by GetEPACommandPayload and read back by SetEPACommandPayload at the same offsets, while
 * the config strings use block number 4 and the ID.
 */
using EvveTor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace EvveTor
{
	public class CTIMP013Bluetooth_ExpVERSION : INotifyPropertyChanged
	{
	#region parameter setup

	    /// <summary>
	    /// The setter keeps the value only when it is non-null and at most 128 characters long. A
	    /// longer value or null is ignored, with no event and no exception, so a 129-character
	    /// string leaves the previous value in place.
	    /// </summary>
	    public String TIMP013Bluetooth_ExpVERSION_VERSION_MDO	// Parameter 1
		{
			get
			{
				return this._TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidTIMP013Bluetooth_ExpVERSION_VERSION_MDO(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO = tempValue;
					this.OnPropertyChanged("TIMP013Bluetooth_ExpVERSION_VERSION_MDO");
				}
			}
		}
		/// <summary>
		/// These static accessors expose the private constants without an instance; the width
		/// returned here also sizes this field's payload slot.
		/// </summary>
		public static uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO_PARAMETERNUMBER;
			}
		}
		public static uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MAXPARAMETERSIZE;
			}
		}
		public static uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO_PROPERTYID;
			}
		}

	    /// <summary>
	    /// This is the second payload slot, at offset 128; it follows the same 128-character rule
	    /// with silent rejection.
	    /// </summary>
	    public String VERSION_BASE	// Parameter 2
		{
			get
			{
				return this._TIMP013Bluetooth_ExpVERSION.VERSION_BASE;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidVERSION_BASE(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpVERSION.VERSION_BASE = tempValue;
					this.OnPropertyChanged("VERSION_BASE");
				}
			}
		}
		public static uint VERSION_BASE_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_BASE_PARAMETERNUMBER;
			}
		}
		public static uint VERSION_BASE_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_BASE_MAXPARAMETERSIZE;
			}
		}
		public static uint VERSION_BASE_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_BASE_PROPERTYID;
			}
		}

	    /// <summary>
	    /// This is the third payload slot, at offset 256, with the same 128-character rule.
	    /// </summary>
	    public String VERSION_APP1	// Parameter 3
		{
			get
			{
				return this._TIMP013Bluetooth_ExpVERSION.VERSION_APP1;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidVERSION_APP1(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpVERSION.VERSION_APP1 = tempValue;
					this.OnPropertyChanged("VERSION_APP1");
				}
			}
		}
		public static uint VERSION_APP1_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP1_PARAMETERNUMBER;
			}
		}
		public static uint VERSION_APP1_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP1_MAXPARAMETERSIZE;
			}
		}
		public static uint VERSION_APP1_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP1_PROPERTYID;
			}
		}

	    /// <summary>
	    /// This is the fourth and last payload slot, at offset 384, with the same 128-character
	    /// rule.
	    /// </summary>
	    public String VERSION_APP2	// Parameter 4
		{
			get
			{
				return this._TIMP013Bluetooth_ExpVERSION.VERSION_APP2;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidVERSION_APP2(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpVERSION.VERSION_APP2 = tempValue;
					this.OnPropertyChanged("VERSION_APP2");
				}
			}
		}
		public static uint VERSION_APP2_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP2_PARAMETERNUMBER;
			}
		}
		public static uint VERSION_APP2_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP2_MAXPARAMETERSIZE;
			}
		}
		public static uint VERSION_APP2_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpVERSION.VERSION_APP2_PROPERTYID;
			}
		}

	    #region generic

        public UInt32 ID
        {
            get
            {
                return this._TIMP013Bluetooth_ExpVERSION.ID;
            }
            // Values above 0xFFFFFF00 are clamped, not rejected, so 0xFFFFFFFF is stored as
            // 0xFFFFFF00. Every UInt32 assigned here therefore ends up stored and raises a change
            // event.
            set
            { 
                UInt32 tempValue = value;
                if (tempValue > 0xFFFFFF00)
                {
                    tempValue = 0xFFFFFF00;
                }
                if (tempValue < 0x00000000)
                {
                    tempValue = 0x00000000;
                }

                if (this.IsValidID(tempValue))
                {
                    this._TIMP013Bluetooth_ExpVERSION.ID = tempValue;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        public static uint ID_ParameterNumber
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.ID_PARAMETERNUMBER;
            }
        }
        /// <summary>
        /// The ID width is 0, so ID contributes nothing when GetEPAPayloadLength sums the widths.
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.ID_MAXPARAMETERSIZE;
            }
        }
        public static uint ID_PropertyID
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.ID_PROPERTYID;
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP013Bluetooth_ExpVERSION.RmrLabel;
            }
            // The label accepts any non-null string of up to 255 characters and is not written
            // into the command payload.
            set
            {
                string tempValue = value;
        
                if (this.IsValidRmrLabel(tempValue))
                {
                    _TIMP013Bluetooth_ExpVERSION.RmrLabel = tempValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.RmrLabel_PARAMETERNUMBER;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.RmrLabel_MAXPARAMETERSIZE;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return CTIMP013Bluetooth_ExpVERSION.RmrLabel_PROPERTYID;
            }
        }
		#endregion

	#endregion

		#region functions

		/// <summary>
		/// Each field is reset through its setter, so the reset is validated and raises
		/// PropertyChanged for subscribers. All the defaults pass, leaving the four text fields and
		/// the label empty and ID at 0.
		/// </summary>
		public virtual void SetDefaultValues()
		{
    		this.TIMP013Bluetooth_ExpVERSION_VERSION_MDO = ""; // Parameter 1
    		this.VERSION_BASE = ""; // Parameter 2
    		this.VERSION_APP1 = ""; // Parameter 3
    		this.VERSION_APP2 = ""; // Parameter 4
            this.ID = 0;
            this.RmrLabel = "";        
		}
		// set defaults for optional.
        public CTIMP013Bluetooth_ExpVERSION()
        {
            // A new struct starts with null strings; these direct assignments make them empty
            // before SetDefaultValues runs, bypassing validation and events.
            _TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO = String.Empty; // Parameter 1
            _TIMP013Bluetooth_ExpVERSION.VERSION_BASE = String.Empty; // Parameter 2
            _TIMP013Bluetooth_ExpVERSION.VERSION_APP1 = String.Empty; // Parameter 3
            _TIMP013Bluetooth_ExpVERSION.VERSION_APP2 = String.Empty; // Parameter 4
            _TIMP013Bluetooth_ExpVERSION.RmrLabel = String.Empty;

            this.SetDefaultValues();
        }

        /// <summary>
        /// The parameterless constructor runs first, so defaults are in place before SetValues
        /// copies the source. Passing null throws NullReferenceException when SetValues reads the
        /// first property.
        /// </summary>
        public CTIMP013Bluetooth_ExpVERSION(CTIMP013Bluetooth_ExpVERSION timp013bluetooth_expversion) : this()
		{
		    this.SetValues(timp013bluetooth_expversion);
		}

        ~CTIMP013Bluetooth_ExpVERSION()
        {
        }

        /// <summary>
        /// Copying goes through this object's setters, so values are checked again and each one
        /// raises PropertyChanged. Every value a getter returns either passed the same check or is
        /// an empty string, so all six are accepted.
        /// </summary>
        public void SetValues(CTIMP013Bluetooth_ExpVERSION timp013bluetooth_expversion)
		{
            this.TIMP013Bluetooth_ExpVERSION_VERSION_MDO = timp013bluetooth_expversion.TIMP013Bluetooth_ExpVERSION_VERSION_MDO; // Parameter 1
            this.VERSION_BASE = timp013bluetooth_expversion.VERSION_BASE; // Parameter 2
            this.VERSION_APP1 = timp013bluetooth_expversion.VERSION_APP1; // Parameter 3
            this.VERSION_APP2 = timp013bluetooth_expversion.VERSION_APP2; // Parameter 4
            this.ID = timp013bluetooth_expversion.ID;
            this.RmrLabel = timp013bluetooth_expversion.RmrLabel;			
        }
        
        /// <summary>
        /// This compares all six struct fields of both objects directly. String == compares
        /// contents ordinally, so distinct instances with identical values are equal.
        /// </summary>
        public override Boolean Equals(Object other)
		{
   			return ((other != null) && (other is CTIMP013Bluetooth_ExpVERSION) &&
		        this._TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO &&
		        this._TIMP013Bluetooth_ExpVERSION.VERSION_BASE == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.VERSION_BASE &&
		        this._TIMP013Bluetooth_ExpVERSION.VERSION_APP1 == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.VERSION_APP1 &&
		        this._TIMP013Bluetooth_ExpVERSION.VERSION_APP2 == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.VERSION_APP2 &&
		        this._TIMP013Bluetooth_ExpVERSION.ID == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.ID &&
		        this._TIMP013Bluetooth_ExpVERSION.RmrLabel == ((CTIMP013Bluetooth_ExpVERSION)other)._TIMP013Bluetooth_ExpVERSION.RmrLabel);
		}
		
	    /// <summary>
	    /// The hash uses only ID, which Equals also compares, so equal objects always share a hash
	    /// code.
	    /// </summary>
	    public override Int32 GetHashCode()
        {
            return ID.GetHashCode();
        }

	    public virtual Boolean IsValid()
	    {
	        return (IsValidTIMP013Bluetooth_ExpVERSION_VERSION_MDO(this._TIMP013Bluetooth_ExpVERSION.TIMP013Bluetooth_ExpVERSION_VERSION_MDO) ||
	 IsValidVERSION_BASE(this._TIMP013Bluetooth_ExpVERSION.VERSION_BASE) ||
	 IsValidVERSION_APP1(this._TIMP013Bluetooth_ExpVERSION.VERSION_APP1) ||
	 IsValidVERSION_APP2(this._TIMP013Bluetooth_ExpVERSION.VERSION_APP2) ||
	 IsValidID(this._TIMP013Bluetooth_ExpVERSION.ID) ||
	 IsValidRmrLabel(this._TIMP013Bluetooth_ExpVERSION.RmrLabel));
	    }

        /// <summary>
        /// This builds the prefix from block number 4, the ID and a trailing comma (ID 12 gives
        /// "4,12,") and passes it to the overload. The base overload leaves configString unchanged.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString) 
        {
            string configBeginning = string.Format("{0},{1},", 4, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// This is a virtual hook with an empty body, which derived classes can override to append
        /// parameter data after configBeginning.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString) 
        {
        }
        /// <summary>
        /// This replaces configString with the block number and ID, without a trailing comma; ID 12
        /// gives "4,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString) 
        {
            configString = string.Format("{0},{1}", 4, this.ID);

        }
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) 
        {
            macrostring = string.Empty;
            // The prefix and the block and parameter numbers are joined with commas, so "P", 4, 2
            // gives "P,4,2,".
            string stringbeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
	        
	        // Only block number 4, the number used in the config strings above, reaches the
	        // parameter switch.
	        if(4 == subBlockNumber)
            {
                switch(parameterNumber)
                {
                    case 1: // TIMP013Bluetooth_ExpVERSION_VERSION_MDO
                    break;
                    case 2: // VERSION_BASE
                    break;
                    case 3: // VERSION_APP1
                    break;
                    case 4: // VERSION_APP2
                    break;
                }

            }
        }
        /// <summary>
        /// The widths are summed and returned as a decimal string: 4 × 128 + 0 for ID gives "512".
        /// This equals the number of characters GetEPACommandPayload appends.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
           UInt32 tempPayload;
            tempPayload = (TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize+VERSION_BASE_MaxParameterSize+VERSION_APP1_MaxParameterSize+VERSION_APP2_MaxParameterSize+ID_MaxParameterSize);
            payloadLength = string.Format("{0}", tempPayload);
        }

        /// <summary>
        /// The four fields are appended to whatever payload already contains, each padded with NUL
        /// to 128 characters; "1.0" becomes "1.0" followed by 125 NULs. The widths come from the
        /// static accessors, which return the same constants SetEPACommandPayload slices with.
        /// PadRight never shortens, but the setters cap stored values at 128 characters, so each
        /// slot is exactly 128 wide.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
			payload+= TIMP013Bluetooth_ExpVERSION_VERSION_MDO.PadRight((int)TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload+= VERSION_BASE.PadRight((int)VERSION_BASE_MaxParameterSize, '\0');
			payload+= VERSION_APP1.PadRight((int)VERSION_APP1_MaxParameterSize, '\0');
			payload+= VERSION_APP2.PadRight((int)VERSION_APP2_MaxParameterSize, '\0');
        }

        /// <summary>
        /// The fields are read at offsets 0, 128, 256 and 384, matching the write order, and NULs
        /// are trimmed from both ends of each slice. The payload must begin with the first field
        /// and be at least 512 characters long, or Substring throws ArgumentOutOfRangeException,
        /// possibly after earlier fields were already replaced. Trimmed slices never exceed 128
        /// characters, so every setter call succeeds.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int tempPayloadindex = 0;
            TIMP013Bluetooth_ExpVERSION_VERSION_MDO = payload.Substring(tempPayloadindex,(int)TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MAXPARAMETERSIZE;
            VERSION_BASE = payload.Substring(tempPayloadindex,(int)VERSION_BASE_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)VERSION_BASE_MAXPARAMETERSIZE;
            VERSION_APP1 = payload.Substring(tempPayloadindex,(int)VERSION_APP1_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)VERSION_APP1_MAXPARAMETERSIZE;
            VERSION_APP2 = payload.Substring(tempPayloadindex,(int)VERSION_APP2_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)VERSION_APP2_MAXPARAMETERSIZE;
        }
		#endregion

		#region protected Functions
		protected bool IsValidTIMP013Bluetooth_ExpVERSION_VERSION_MDO(String timp013bluetooth_expversion_version_mdo)
		{
		    bool validationResult = true;
            // Null and strings longer than 128 characters fail, while the empty string passes,
            // which SetDefaultValues relies on.
            if (timp013bluetooth_expversion_version_mdo == null || (timp013bluetooth_expversion_version_mdo.Length < 0) || (timp013bluetooth_expversion_version_mdo.Length > 128) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}
		protected bool IsValidVERSION_BASE(String version_base)
		{
		    bool validationResult = true;
            if (version_base == null || (version_base.Length < 0) || (version_base.Length > 128) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}
		protected bool IsValidVERSION_APP1(String version_app1)
		{
		    bool validationResult = true;
            if (version_app1 == null || (version_app1.Length < 0) || (version_app1.Length > 128) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}
		protected bool IsValidVERSION_APP2(String version_app2)
		{
		    bool validationResult = true;
            if (version_app2 == null || (version_app2.Length < 0) || (version_app2.Length > 128) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}

        /// <summary>
        /// This accepts every value from 0 through 0xFFFFFF00 and rejects only the top 255 values.
        /// The ID setter clamps first, so its calls always pass.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            var validationResult = true;
            if (id < 0x00000000 || id > 0xFFFFFF00)
            {
                validationResult = false;
            }
            else
            {
                if (id % 1 != 0 && id != 0xFFFFFF00)
                {
                    validationResult = false;
                }
            }
            return validationResult;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            var validationResult = true;
            // This follows the same pattern as the text checks, with a 255-character limit.
            if (rmrlabel == null || rmrlabel.Length < 0x00000000 || rmrlabel.Length > 255)
            {
                validationResult = false;
            }
            return validationResult;
        }

        #endregion

		#region events

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when a handler is attached and _SendNotification is true.
        /// Handlers run synchronously within the setter that made the change.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
		{
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        #region protected members
        /// <summary>
        /// These lists are created empty with each instance and are protected, so derived classes
        /// can reach them.
        /// </summary>
        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();
        #endregion
        #region private types, constants and members

		#region types

/// <summary>
/// The struct holds every field value inside the object. Sequential layout with 1-byte packing
/// keeps the members in declaration order, matching the parameter order noted in their comments.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013Bluetooth_ExpVERSION  // Parameter configuration structure.
		{
    		public String TIMP013Bluetooth_ExpVERSION_VERSION_MDO; // First defined member of the structure so this is a Paramter.  
    		public String VERSION_BASE; // Second defined member of the structure so this is a Paramter.  
    		public String VERSION_APP1; // Third defined member of the structure so this is a Paramter.  
    		public String VERSION_APP2; // Fourth defined member of the structure so this is a Paramter.  
            public UInt32 ID;
            public string RmrLabel;
		}
		#endregion
		#region constants
		// STRING
        private const uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_PARAMETERNUMBER = 1; 
        /// <summary>
        /// This width has to match the literal 128 in
        /// IsValidTIMP013Bluetooth_ExpVERSION_VERSION_MDO, or stored values could overrun their
        /// payload slot.
        /// </summary>
        private const uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_MAXPARAMETERSIZE = 128; 
        private const uint TIMP013Bluetooth_ExpVERSION_VERSION_MDO_PROPERTYID = 2917; 

		// STRING
        private const uint VERSION_BASE_PARAMETERNUMBER = 2; 
        private const uint VERSION_BASE_MAXPARAMETERSIZE = 128; 
        private const uint VERSION_BASE_PROPERTYID = 2918; 

		// STRING
        private const uint VERSION_APP1_PARAMETERNUMBER = 3; 
        private const uint VERSION_APP1_MAXPARAMETERSIZE = 128; 
        private const uint VERSION_APP1_PROPERTYID = 2919; 

		// STRING
        private const uint VERSION_APP2_PARAMETERNUMBER = 4; 
        private const uint VERSION_APP2_MAXPARAMETERSIZE = 128; 
        private const uint VERSION_APP2_PROPERTYID = 2920; 

        /// <summary>
        /// ID and RmrLabel have parameter number 0 and width 0, which places them outside the
        /// parameter numbering and the payload.
        /// </summary>
        private const uint ID_PARAMETERNUMBER = 0x00000000;
        private const uint ID_MAXPARAMETERSIZE = 0x00000000;
        private const uint ID_PROPERTYID = 0x00001369;

        private const uint RmrLabel_PARAMETERNUMBER = 0x00000000;
        private const uint RmrLabel_MAXPARAMETERSIZE = 0x00000000;
        private const uint RmrLabel_PROPERTYID = 0x00010002;

		#endregion
		#region members
        /// <summary>
        /// This is the one store behind all the properties; Equals and IsValid read it directly
        /// instead of through the getters.
        /// </summary>
        private STIMP013Bluetooth_ExpVERSION _TIMP013Bluetooth_ExpVERSION;
        /// <summary>
        /// This flag gates OnPropertyChanged and starts out true.
        /// </summary>
        private Boolean _SendNotification = true;
		#endregion
        #endregion
    }
}
