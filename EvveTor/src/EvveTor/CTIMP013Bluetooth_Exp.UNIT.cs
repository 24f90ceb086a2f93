/*
 * Holds three text fields for a unit record plus a numeric ID and a label, checks every write and
 * raises PropertyChanged for each value it accepts. All state lives in one private struct. The
 * public properties read from it, and write to it only after the matching IsValid check passes, so
 * a rejected value is dropped silently. Construction fills the struct with empty strings and then
 * runs SetDefaultValues through the setters. The three text fields travel as a fixed-width payload
 * of 32 NUL-padded characters each: GetEPACommandPayload writes them in parameter order and
 * SetEPACommandPayload reads them back from the same offsets, while the config strings carry block
 * number 2 and the ID.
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
	public class CTIMP013Bluetooth_ExpUNIT : INotifyPropertyChanged
	{
	#region parameter setup

	    /// <summary>
	    /// The setter stores the value only when it is non-null and at most 32 characters long.
	    /// Otherwise the old value stays, no event is raised and no exception is thrown; for
	    /// example, a 33-character string leaves the previous value in place.
	    /// </summary>
	    public String TIMP013Bluetooth_ExpUNIT_UNIT_MODEL	// Parameter 1
		{
			get
			{
				return this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidTIMP013Bluetooth_ExpUNIT_UNIT_MODEL(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL = tempValue;
					this.OnPropertyChanged("TIMP013Bluetooth_ExpUNIT_UNIT_MODEL");
				}
			}
		}
		/// <summary>
		/// These static accessors expose the private constants, so callers can look up the
		/// parameter number, field width and property ID without an instance; the width also sets
		/// the payload layout below.
		/// </summary>
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_PARAMETERNUMBER;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MAXPARAMETERSIZE;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_PROPERTYID;
			}
		}

	    /// <summary>
	    /// Same rule as parameter 1: non-null and up to 32 characters, with anything else silently
	    /// ignored.
	    /// </summary>
	    public String TIMP013Bluetooth_ExpUNIT_UNIT_SN	// Parameter 2
		{
			get
			{
				return this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidTIMP013Bluetooth_ExpUNIT_UNIT_SN(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN = tempValue;
					this.OnPropertyChanged("TIMP013Bluetooth_ExpUNIT_UNIT_SN");
				}
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN_PARAMETERNUMBER;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN_MAXPARAMETERSIZE;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN_PROPERTYID;
			}
		}

	    /// <summary>
	    /// This is the third slot in the payload, after UNIT_MODEL and UNIT_SN, with the same
	    /// 32-character limit and silent rejection.
	    /// </summary>
	    public String TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER	// Parameter 3
		{
			get
			{
				return this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER;
			}
			set
			{
				string tempValue = value;
		        if (this.IsValidTIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(tempValue))
	            {
	                this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = tempValue;
					this.OnPropertyChanged("TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER");
				}
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_ParameterNumber
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PARAMETERNUMBER;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MAXPARAMETERSIZE;
			}
		}
		public static uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PropertyID
		{
			get
			{
				return CTIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PROPERTYID;
			}
		}

	    #region generic

        public UInt32 ID
        {
            get
            {
                return this._TIMP013Bluetooth_ExpUNIT.ID;
            }
            // Values above 0xFFFFFF00 are clamped rather than rejected, so 0xFFFFFFFF is stored as
            // 0xFFFFFF00. As a result, every UInt32 written here ends up stored and raises a
            // change event.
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
                    this._TIMP013Bluetooth_ExpUNIT.ID = tempValue;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// ID reports parameter number 0 and width 0, so it adds nothing to the payload length sum.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.ID_PARAMETERNUMBER;
            }
        }
        public static uint ID_MaxParameterSize
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.ID_MAXPARAMETERSIZE;
            }
        }
        public static uint ID_PropertyID
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.ID_PROPERTYID;
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP013Bluetooth_ExpUNIT.RmrLabel;
            }
            set
            {
                // The label accepts any non-null string of up to 255 characters, and it is not
                // part of the command payload.
                string tempValue = value;
        
                if (this.IsValidRmrLabel(tempValue))
                {
                    _TIMP013Bluetooth_ExpUNIT.RmrLabel = tempValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.RmrLabel_PARAMETERNUMBER;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.RmrLabel_MAXPARAMETERSIZE;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return CTIMP013Bluetooth_ExpUNIT.RmrLabel_PROPERTYID;
            }
        }
		#endregion

	#endregion

		#region functions

		/// <summary>
		/// Each reset goes through a public setter, so it is validated and raises PropertyChanged
		/// for subscribers. All the defaults pass their checks, so every text field ends up empty
		/// and ID ends up 0.
		/// </summary>
		public virtual void SetDefaultValues()
		{
    		this.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL = ""; // Parameter 1
    		this.TIMP013Bluetooth_ExpUNIT_UNIT_SN = ""; // Parameter 2
    		this.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = ""; // Parameter 3
            this.ID = 0;
            this.RmrLabel = "";        
		}
		// set defaults for optional.
        public CTIMP013Bluetooth_ExpUNIT()
        {
            // A new struct holds null strings; these direct assignments make them empty before
            // SetDefaultValues runs, without validation or events.
            _TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL = String.Empty; // Parameter 1
            _TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN = String.Empty; // Parameter 2
            _TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = String.Empty; // Parameter 3
            _TIMP013Bluetooth_ExpUNIT.RmrLabel = String.Empty;

            this.SetDefaultValues();
        }

        /// <summary>
        /// This chains to the parameterless constructor first, so defaults are set before the
        /// source's values are copied in. A null source throws NullReferenceException inside
        /// SetValues.
        /// </summary>
        public CTIMP013Bluetooth_ExpUNIT(CTIMP013Bluetooth_ExpUNIT timp013bluetooth_expunit) : this()
		{
		    this.SetValues(timp013bluetooth_expunit);
		}

        ~CTIMP013Bluetooth_ExpUNIT()
        {
        }

        /// <summary>
        /// Values are copied through this object's setters, so each one is checked again and raises
        /// PropertyChanged. Every value a setter can return has passed the same check or is an
        /// empty string, so all of them are accepted.
        /// </summary>
        public void SetValues(CTIMP013Bluetooth_ExpUNIT timp013bluetooth_expunit)
		{
            this.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL = timp013bluetooth_expunit.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL; // Parameter 1
            this.TIMP013Bluetooth_ExpUNIT_UNIT_SN = timp013bluetooth_expunit.TIMP013Bluetooth_ExpUNIT_UNIT_SN; // Parameter 2
            this.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = timp013bluetooth_expunit.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER; // Parameter 3
            this.ID = timp013bluetooth_expunit.ID;
            this.RmrLabel = timp013bluetooth_expunit.RmrLabel;			
        }
        
        /// <summary>
        /// This compares the struct fields of both objects directly. String == compares contents
        /// ordinally, so two separate instances holding the same five values are equal.
        /// </summary>
        public override Boolean Equals(Object other)
		{
   			return ((other != null) && (other is CTIMP013Bluetooth_ExpUNIT) &&
		        this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL == ((CTIMP013Bluetooth_ExpUNIT)other)._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL &&
		        this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN == ((CTIMP013Bluetooth_ExpUNIT)other)._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN &&
		        this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER == ((CTIMP013Bluetooth_ExpUNIT)other)._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER &&
		        this._TIMP013Bluetooth_ExpUNIT.ID == ((CTIMP013Bluetooth_ExpUNIT)other)._TIMP013Bluetooth_ExpUNIT.ID &&
		        this._TIMP013Bluetooth_ExpUNIT.RmrLabel == ((CTIMP013Bluetooth_ExpUNIT)other)._TIMP013Bluetooth_ExpUNIT.RmrLabel);
		}
		
	    /// <summary>
	    /// Only ID is used here, and Equals also compares ID, so equal objects always get equal
	    /// hash codes.
	    /// </summary>
	    public override Int32 GetHashCode()
        {
            return ID.GetHashCode();
        }

	    public virtual Boolean IsValid()
	    {
	        return (IsValidTIMP013Bluetooth_ExpUNIT_UNIT_MODEL(this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_MODEL) ||
	 IsValidTIMP013Bluetooth_ExpUNIT_UNIT_SN(this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_SN) ||
	 IsValidTIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(this._TIMP013Bluetooth_ExpUNIT.TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER) ||
	 IsValidID(this._TIMP013Bluetooth_ExpUNIT.ID) ||
	 IsValidRmrLabel(this._TIMP013Bluetooth_ExpUNIT.RmrLabel));
	    }

        /// <summary>
        /// This builds a prefix from block number 2, the ID and a trailing comma (ID 7 gives
        /// "2,7,") and hands it to the overload. The base overload leaves configString untouched.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString) 
        {
            string configBeginning = string.Format("{0},{1},", 2, this.ID);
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
        /// This overwrites configString with the block number and ID, without a trailing comma; ID
        /// 7 gives "2,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString) 
        {
            configString = string.Format("{0},{1}", 2, this.ID);

        }
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring) 
        {
            macrostring = string.Empty;
            // The prefix and the block and parameter numbers are joined with commas, so "P", 2, 1
            // gives "P,2,1,".
            string stringbeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
	        
	        // Only block number 2 reaches the parameter switch, which is the same number the
	        // config strings above emit.
	        if(2 == subBlockNumber)
            {
                switch(parameterNumber)
                {
                    case 1: // TIMP013Bluetooth_ExpUNIT_UNIT_MODEL
                    break;
                    case 2: // TIMP013Bluetooth_ExpUNIT_UNIT_SN
                    break;
                    case 3: // TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER
                    break;
                }

            }
        }
        /// <summary>
        /// The field widths are summed into a decimal string: 32 + 32 + 32 + 0 for ID gives "96".
        /// This matches the number of characters GetEPACommandPayload appends.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
           UInt32 tempPayload;
            tempPayload = (TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MaxParameterSize+TIMP013Bluetooth_ExpUNIT_UNIT_SN_MaxParameterSize+TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MaxParameterSize+ID_MaxParameterSize);
            payloadLength = string.Format("{0}", tempPayload);
        }

        /// <summary>
        /// The fields are appended to whatever payload already holds, each padded with NUL to 32
        /// characters; "AB" becomes "AB" followed by 30 NULs. PadRight does not cut longer strings,
        /// but the setters keep stored values at 32 characters or fewer, so each slot stays exactly
        /// 32 wide.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
			payload+= TIMP013Bluetooth_ExpUNIT_UNIT_MODEL.PadRight((int)TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MAXPARAMETERSIZE, '\0');
			payload+= TIMP013Bluetooth_ExpUNIT_UNIT_SN.PadRight((int)TIMP013Bluetooth_ExpUNIT_UNIT_SN_MAXPARAMETERSIZE, '\0');
			payload+= TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MAXPARAMETERSIZE, '\0');
        }

        /// <summary>
        /// The fields are read at offsets 0, 32 and 64, in the order GetEPACommandPayload writes
        /// them, and NULs are stripped from both ends of each slice. The payload must start with
        /// the first field and hold at least 96 characters, or Substring throws
        /// ArgumentOutOfRangeException, possibly after earlier fields were already replaced. Each
        /// trimmed slice is at most 32 characters, so the setters accept it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int tempPayloadindex = 0;
            TIMP013Bluetooth_ExpUNIT_UNIT_MODEL = payload.Substring(tempPayloadindex,(int)TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MAXPARAMETERSIZE;
            TIMP013Bluetooth_ExpUNIT_UNIT_SN = payload.Substring(tempPayloadindex,(int)TIMP013Bluetooth_ExpUNIT_UNIT_SN_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)TIMP013Bluetooth_ExpUNIT_UNIT_SN_MAXPARAMETERSIZE;
            TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER = payload.Substring(tempPayloadindex,(int)TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MAXPARAMETERSIZE).Trim('\0');
                tempPayloadindex+= (int)TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MAXPARAMETERSIZE;
            
        }
		#endregion

		#region protected Functions
		protected bool IsValidTIMP013Bluetooth_ExpUNIT_UNIT_MODEL(String timp013bluetooth_expunit_unit_model)
		{
		    bool validationResult = true;
            // Null and strings over 32 characters fail, while the empty string passes, which
            // SetDefaultValues relies on.
            if (timp013bluetooth_expunit_unit_model == null || (timp013bluetooth_expunit_unit_model.Length < 0) || (timp013bluetooth_expunit_unit_model.Length > 32) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}
		protected bool IsValidTIMP013Bluetooth_ExpUNIT_UNIT_SN(String timp013bluetooth_expunit_unit_sn)
		{
		    bool validationResult = true;
            if (timp013bluetooth_expunit_unit_sn == null || (timp013bluetooth_expunit_unit_sn.Length < 0) || (timp013bluetooth_expunit_unit_sn.Length > 32) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}
		protected bool IsValidTIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER(String timp013bluetooth_expunit_unit_pcb_number)
		{
		    bool validationResult = true;
            if (timp013bluetooth_expunit_unit_pcb_number == null || (timp013bluetooth_expunit_unit_pcb_number.Length < 0) || (timp013bluetooth_expunit_unit_pcb_number.Length > 32) )
		    {
		        validationResult = false;
		    }

		    return validationResult;
		}

        /// <summary>
        /// This accepts every value from 0 through 0xFFFFFF00 and rejects only the top 255 values.
        /// The ID setter clamps before calling, so its calls always pass.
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
            // This has the same shape as the text checks, with a 255-character limit.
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
        /// Handlers run synchronously inside the setter that changed the value.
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
/// The struct holds all the field values by value inside the object. Sequential layout with 1-byte
/// packing keeps the members in declaration order, which the member comments tie to parameter
/// numbering.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP013Bluetooth_ExpUNIT  // Parameter configuration structure.
		{
    		public String TIMP013Bluetooth_ExpUNIT_UNIT_MODEL; // First defined member of the structure so this is a Paramter.  
    		public String TIMP013Bluetooth_ExpUNIT_UNIT_SN; // Second defined member of the structure so this is a Paramter.  
    		public String TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER; // Third defined member of the structure so this is a Paramter.  
            public UInt32 ID;
            public string RmrLabel;
		}
		#endregion
		#region constants
		// STRING
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_PARAMETERNUMBER = 1; 
        /// <summary>
        /// This width has to match the literal 32 in IsValidTIMP013Bluetooth_ExpUNIT_UNIT_MODEL, or
        /// stored values could overrun their payload slot.
        /// </summary>
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_MAXPARAMETERSIZE = 32; 
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_MODEL_PROPERTYID = 2911; 

		// STRING
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_PARAMETERNUMBER = 2; 
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_MAXPARAMETERSIZE = 32; 
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_SN_PROPERTYID = 2912; 

		// STRING
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PARAMETERNUMBER = 3; 
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_MAXPARAMETERSIZE = 32; 
        private const uint TIMP013Bluetooth_ExpUNIT_UNIT_PCB_NUMBER_PROPERTYID = 2913; 

        /// <summary>
        /// ID and RmrLabel carry parameter number 0 and width 0, which keeps them outside the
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
        /// This is the single store behind every property; Equals and IsValid read it directly
        /// rather than through the getters.
        /// </summary>
        private STIMP013Bluetooth_ExpUNIT _TIMP013Bluetooth_ExpUNIT;
        /// <summary>
        /// This flag gates OnPropertyChanged and starts out true.
        /// </summary>
        private Boolean _SendNotification = true;
		#endregion
        #endregion
    }
}
