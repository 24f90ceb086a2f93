/*
 * Models a settings group and its ADMIN sub-block as bindable objects. Their property setters
 * check each value, silently ignore values they reject, and raise PropertyChanged. CStackDev owns
 * ten sub-block objects created up front, and defaulting, copying, equality and string generation
 * all visit them in one fixed order. Text output is built by adding comma-separated lines to a
 * string the caller holds and passes by ref; the group number and ID form a prefix that each
 * sub-block extends. CStackDevADMIN also converts its two strings to and from a fixed-width,
 * NUL-padded payload, whose slot widths must agree with its MaxParameterSize constants and its
 * validators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// Backing store for the scalar properties of CStackDev. The layout attribute fixes sequential
	/// field order with 1-byte packing and automatic character set for any marshaling. The string
	/// field holds null until the owning constructor assigns it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
	struct SStackDev
	{
        public        UInt32 ID;                                                                                  // sub block ID
		public String RmrLabel;
	}

    #region TIMP_COMMAND:GROUP_STACKDEV
    /// <summary>
    /// Combines ID and RmrLabel with ten sub-block objects. Defaulting, copying, comparing and
    /// writing out visit the sub-blocks in the same order, and the macro dispatch numbers them 0x01
    /// to 0x0A in that order, so adding a sub-block means changing each of those methods.
    /// </summary>
    public class CStackDev : INotifyPropertyChanged
    {
        #region PRIVATE_VARIABLES
        // Data
        SStackDev _StackDev;

        /// <summary>
        /// Each sub-block is created at field initialisation, before the constructor body runs, so
        /// SetDefaultValues can call into every sub-block without null checks.
        /// </summary>
        private CStackDevSYSTEM _StackDevSYSTEM = new CStackDevSYSTEM();

        private CStackDevNOTIFICATION _StackDevNOTIFICATION = new CStackDevNOTIFICATION();

        private CStackDevRSVD3 _StackDevRSVD3 = new CStackDevRSVD3();

        private CStackDevRSVD4 _StackDevRSVD4 = new CStackDevRSVD4();

        private CStackDevCLOCK _StackDevCLOCK = new CStackDevCLOCK();

        private CStackDevLOCATION _StackDevLOCATION = new CStackDevLOCATION();

        private CStackDevDISCOVERY _StackDevDISCOVERY = new CStackDevDISCOVERY();

        private CStackDevSMTP _StackDevSMTP = new CStackDevSMTP();

        private CStackDevADMIN _StackDevADMIN = new CStackDevADMIN();

        private CStackDevSNMP_MGR _StackDevSNMP_MGR = new CStackDevSNMP_MGR();

        // data storage for unknownElements found in deserialization that need to be re-added to the xml document during serialization
		protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        // Data Access

        public CStackDev()
        {
            // Gives the string field a non-null value before any other code reads it, since a
            // struct string field starts as null.
            _StackDev.RmrLabel= string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() first builds a fully defaulted object, then SetValues
        /// overwrites it from the source. A null source throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public CStackDev(CStackDev stackdev)
        : this()
        {
           SetValues(stackdev);
        }

        ~CStackDev()
        {
        }

        /// <summary>
        /// Gate checked by OnPropertyChanged; nothing in this class assigns it after
        /// initialisation, so notifications stay enabled.
        /// </summary>
        private bool _SendNotification = true;

        public UInt32  ID
        {
            get
            {
                return _StackDev. ID;
            }
            // Clamps, then validates. Values above 4294967040 are stored as 4294967040, so
            // 4294967295 becomes 4294967040. Because IsValidID accepts every value up to that
            // bound, every assignment is stored and raises PropertyChanged, even when the value is
            // unchanged.
            set
            {
                UInt32 newval = value;
                if (newval > 4294967040)
                {
                    newval =  4294967040;
                }
                if (newval < 0)
                {
                    newval =  0;
                }
                if (IsValidID(newval))
                {
                    _StackDev. ID = newval;
                    OnPropertyChanged("ID");
                }
            }
        }

		public String RmrLabel
		{
			get
			{
                return _StackDev.RmrLabel;
			}
			// Null, or a string longer than 255 characters, is rejected silently: the old value
			// stays and no event fires, so the caller cannot tell from the setter whether the
			// assignment took effect. An empty string is accepted.
			set
			{
				String newval = value;
				if( IsValidRmrLabel( newval ) )
				{
                    _StackDev.RmrLabel = newval;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

        #region SUB_BLOCK_PROPERTIES
        /// <summary>
        /// Sub-block setters store the reference as given, with no check and no PropertyChanged, so
        /// listeners on the old sub-block object are not moved to the replacement.
        /// </summary>
        public CStackDevSYSTEM StackDevSYSTEM
        {
            get
            {
                return _StackDevSYSTEM;
            }
            set
            {
                _StackDevSYSTEM = value;
            }
        }

        public CStackDevNOTIFICATION StackDevNOTIFICATION
        {
            get
            {
                return _StackDevNOTIFICATION;
            }
            set
            {
                _StackDevNOTIFICATION = value;
            }
        }

        public CStackDevRSVD3 StackDevRSVD3
        {
            get
            {
                return _StackDevRSVD3;
            }
            set
            {
                _StackDevRSVD3 = value;
            }
        }

        public CStackDevRSVD4 StackDevRSVD4
        {
            get
            {
                return _StackDevRSVD4;
            }
            set
            {
                _StackDevRSVD4 = value;
            }
        }

        public CStackDevCLOCK StackDevCLOCK
        {
            get
            {
                return _StackDevCLOCK;
            }
            set
            {
                _StackDevCLOCK = value;
            }
        }

        public CStackDevLOCATION StackDevLOCATION
        {
            get
            {
                return _StackDevLOCATION;
            }
            set
            {
                _StackDevLOCATION = value;
            }
        }

        public CStackDevDISCOVERY StackDevDISCOVERY
        {
            get
            {
                return _StackDevDISCOVERY;
            }
            set
            {
                _StackDevDISCOVERY = value;
            }
        }

        public CStackDevSMTP StackDevSMTP
        {
            get
            {
                return _StackDevSMTP;
            }
            set
            {
                _StackDevSMTP = value;
            }
        }

        public CStackDevADMIN StackDevADMIN
        {
            get
            {
                return _StackDevADMIN;
            }
            set
            {
                _StackDevADMIN = value;
            }
        }

        public CStackDevSNMP_MGR StackDevSNMP_MGR
        {
            get
            {
                return _StackDevSNMP_MGR;
            }
            set
            {
                _StackDevSNMP_MGR = value;
            }
        }
        #endregion SUB_BLOCK_PROPERTIES
        /// <summary>
        /// Parameter Access //
        /// </summary>

		#region PARAMETER_CONSTANTS
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;            }
        }
        /// <summary>
        /// These are static, so callers can read them without an instance. ID and RmrLabel have
        /// ParameterNumber and MaxParameterSize 0 here, and ID_MaxParameterSize is the only term in
        /// this class's GetEPAPayloadLength.
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return 0;            }
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;            }
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
        #endregion

        /// <summary>
        /// Resets ID and RmrLabel through their setters, so PropertyChanged fires for both. It then
        /// resets each sub-block and sets that sub-block's ID to 1. The ID must be assigned after
        /// SetDefaultValues, because CStackDevADMIN's SetDefaultValues sets its ID to 0.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;
            RmrLabel = "";
            StackDevSYSTEM.SetDefaultValues();
            StackDevSYSTEM.ID = 1;
            StackDevNOTIFICATION.SetDefaultValues();
            StackDevNOTIFICATION.ID = 1;
            StackDevRSVD3.SetDefaultValues();
            StackDevRSVD3.ID = 1;
            StackDevRSVD4.SetDefaultValues();
            StackDevRSVD4.ID = 1;
            StackDevCLOCK.SetDefaultValues();
            StackDevCLOCK.ID = 1;
            StackDevLOCATION.SetDefaultValues();
            StackDevLOCATION.ID = 1;
            StackDevDISCOVERY.SetDefaultValues();
            StackDevDISCOVERY.ID = 1;
            StackDevSMTP.SetDefaultValues();
            StackDevSMTP.ID = 1;
            StackDevADMIN.SetDefaultValues();
            StackDevADMIN.ID = 1;
            StackDevSNMP_MGR.SetDefaultValues();
            StackDevSNMP_MGR.ID = 1;
        }

        /// <summary>
        /// ID and RmrLabel go through the setters, so a source value the validators reject leaves
        /// this object's value unchanged. Each sub-block is replaced by a new instance built from
        /// the source's sub-block, so afterwards the two objects share no sub-block objects.
        /// </summary>
        public void SetValues(CStackDev stackdev)
        {
            ID = stackdev.ID;
			RmrLabel = stackdev.RmrLabel;
            StackDevSYSTEM = new CStackDevSYSTEM(stackdev.StackDevSYSTEM);
            StackDevNOTIFICATION = new CStackDevNOTIFICATION(stackdev.StackDevNOTIFICATION);
            StackDevRSVD3 = new CStackDevRSVD3(stackdev.StackDevRSVD3);
            StackDevRSVD4 = new CStackDevRSVD4(stackdev.StackDevRSVD4);
            StackDevCLOCK = new CStackDevCLOCK(stackdev.StackDevCLOCK);
            StackDevLOCATION = new CStackDevLOCATION(stackdev.StackDevLOCATION);
            StackDevDISCOVERY = new CStackDevDISCOVERY(stackdev.StackDevDISCOVERY);
            StackDevSMTP = new CStackDevSMTP(stackdev.StackDevSMTP);
            StackDevADMIN = new CStackDevADMIN(stackdev.StackDevADMIN);
            StackDevSNMP_MGR = new CStackDevSNMP_MGR(stackdev.StackDevSNMP_MGR);
        }
        /// <summary>
        /// Compares the backing fields directly, with strings compared by value, then each
        /// sub-block through its own Equals in field order, stopping at the first difference. An
        /// argument that is not a CStackDev, including null, gives false.
        /// </summary>
        public override bool Equals(System.Object other)
        {
            return ((other is CStackDev) &&
                (this._StackDev.ID == ((CStackDev)other)._StackDev.ID) &&
			    (this._StackDev.RmrLabel == ((CStackDev)other)._StackDev.RmrLabel) &&
                (this._StackDevSYSTEM.Equals(((CStackDev)other)._StackDevSYSTEM)) &&
                (this._StackDevNOTIFICATION.Equals(((CStackDev)other)._StackDevNOTIFICATION)) &&
                (this._StackDevRSVD3.Equals(((CStackDev)other)._StackDevRSVD3)) &&
                (this._StackDevRSVD4.Equals(((CStackDev)other)._StackDevRSVD4)) &&
                (this._StackDevCLOCK.Equals(((CStackDev)other)._StackDevCLOCK)) &&
                (this._StackDevLOCATION.Equals(((CStackDev)other)._StackDevLOCATION)) &&
                (this._StackDevDISCOVERY.Equals(((CStackDev)other)._StackDevDISCOVERY)) &&
                (this._StackDevSMTP.Equals(((CStackDev)other)._StackDevSMTP)) &&
                (this._StackDevADMIN.Equals(((CStackDev)other)._StackDevADMIN)) &&
                (this._StackDevSNMP_MGR.Equals(((CStackDev)other)._StackDevSNMP_MGR)));
        }
        /// <summary>
        /// Hashes only ID. Objects that are Equal always have the same ID, so the hash agrees with
        /// Equals, though objects that differ only in other values share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
		/// <summary>
		/// Checks only ID and RmrLabel; whether the sub-blocks are valid is not considered.
		/// </summary>
		public virtual bool IsValid()
		{
			return (
			        IsValidID( _StackDev.ID )            && 
			        IsValidRmrLabel( _StackDev.RmrLabel )             );		}

		#region EPA_SUPPORT_METHODS
		/// <summary>
		/// Builds the prefix from the group number and ID; ID 5 gives "108,5," because 0x6C formats
		/// as decimal 108. That same prefix and the growing string are then passed to this object's
		/// overload and to each sub-block in field order. configString is not reset, so whatever
		/// the caller put in it stays ahead of the lines the ADMIN sub-block adds.
		/// </summary>
		public virtual void GetEPAConfigString( ref string configString )
		{
			UInt16 subBlockNumber = (UInt16)0x6C;
			string prefix = string.Format("{0},{1},", subBlockNumber, ID );
							
			GetEPAConfigString( prefix, ref configString );
			StackDevSYSTEM.GetEPAConfigString( prefix, ref configString );
			StackDevNOTIFICATION.GetEPAConfigString( prefix, ref configString );
			StackDevRSVD3.GetEPAConfigString( prefix, ref configString );
			StackDevRSVD4.GetEPAConfigString( prefix, ref configString );
			StackDevCLOCK.GetEPAConfigString( prefix, ref configString );
			StackDevLOCATION.GetEPAConfigString( prefix, ref configString );
			StackDevDISCOVERY.GetEPAConfigString( prefix, ref configString );
			StackDevSMTP.GetEPAConfigString( prefix, ref configString );
			StackDevADMIN.GetEPAConfigString( prefix, ref configString );
			StackDevSNMP_MGR.GetEPAConfigString( prefix, ref configString );
		}

		public virtual void GetEPAConfigString( string configBeginning, ref string configString )
		{
		}

		/// <summary>
		/// Overwrites rather than adds: configString becomes just the group number and ID, for
		/// example "108,5" for ID 5, with no trailing comma.
		/// </summary>
		public virtual void GetEPAGroupConfigString( ref string configString )
		{
			UInt16 subBlockNumber_0 = (UInt16)0x6C;
			configString = string.Format("{0},{1}", subBlockNumber_0, ID );		
			return;
		}
		
		/// <summary>
		/// Clears macrostring, then extends prefix with the requested sub-block and parameter
		/// numbers; prefix "P" with sub-block 9 and parameter 2 gives "P,9,2,". It then forwards to
		/// the sub-block whose number matches. The case numbers follow field order and 0x09 is
		/// ADMIN; an unmatched number returns with macrostring empty.
		/// </summary>
		public virtual void GetEPAMacroString( string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring )
		{
			macrostring = string.Empty;
			string macroprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
			switch( subBlockNumber )
			{
				case 0x01: 
					StackDevSYSTEM.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x02: 
					StackDevNOTIFICATION.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x03: 
					StackDevRSVD3.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x04: 
					StackDevRSVD4.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x05: 
					StackDevCLOCK.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x06: 
					StackDevLOCATION.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x07: 
					StackDevDISCOVERY.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x08: 
					StackDevSMTP.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x09: 
					StackDevADMIN.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
				case 0x0A: 
					StackDevSNMP_MGR.GetEPAMacroString( macroprefix, subBlockNumber, parameterNumber, ref macrostring );
					return;
			}
		}

		/// <summary>
		/// Reports only ID_MaxParameterSize, which is 0, so the result is "0"; the sub-blocks'
		/// payload sizes are not included.
		/// </summary>
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			UInt32 parameterSize =
			    ID_MaxParameterSize;
			payloadLength = string.Format("{0}", parameterSize);
		}

		public virtual void GetEPACommandPayload( ref string payload )
		{
		}
		
		public virtual void SetEPACommandPayload( string payload )
		{			
		}

		#endregion

        #region VALIDATION_ROUTINES
        /// <summary>
        /// Returns true exactly when id is at most 4294967040, matching the clamp in the ID setter:
        /// 4294967040 passes and 4294967041 fails.
        /// </summary>
        protected bool IsValidID( UInt32 id )
        {
            bool isValid = true;
            if ((id < 0U) || (id > 4294967040U))
            {
                isValid =  false;
            }
            else if ((id % 1 != 0) && (id != 4294967040U))
            {
                isValid = false;
            }		
		    return  isValid;
        }
        /// <summary>
        /// Accepts any non-null string of up to 255 characters, including the empty string; a
        /// string of 256 characters fails.
        /// </summary>
        protected bool IsValidRmrLabel( string rmrlabel )
        {
            bool isValid = true;
            if ((rmrlabel==null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                isValid =  false;
            }		
		    return  isValid;
        }
        #endregion

        #region SUB_BLOCK_EQUALITY_OPERATORS
        /// <summary>
        /// Each helper compares the held sub-block with the argument through the sub-block's own
        /// Equals and compares nothing else on this object.
        /// </summary>
        public bool StackDevSYSTEMEquals( CStackDevSYSTEM other)
        {
            return _StackDevSYSTEM.Equals(other);
        }

        public bool StackDevNOTIFICATIONEquals( CStackDevNOTIFICATION other)
        {
            return _StackDevNOTIFICATION.Equals(other);
        }

        public bool StackDevRSVD3Equals( CStackDevRSVD3 other)
        {
            return _StackDevRSVD3.Equals(other);
        }

        public bool StackDevRSVD4Equals( CStackDevRSVD4 other)
        {
            return _StackDevRSVD4.Equals(other);
        }

        public bool StackDevCLOCKEquals( CStackDevCLOCK other)
        {
            return _StackDevCLOCK.Equals(other);
        }

        public bool StackDevLOCATIONEquals( CStackDevLOCATION other)
        {
            return _StackDevLOCATION.Equals(other);
        }

        public bool StackDevDISCOVERYEquals( CStackDevDISCOVERY other)
        {
            return _StackDevDISCOVERY.Equals(other);
        }

        public bool StackDevSMTPEquals( CStackDevSMTP other)
        {
            return _StackDevSMTP.Equals(other);
        }

        public bool StackDevADMINEquals( CStackDevADMIN other)
        {
            return _StackDevADMIN.Equals(other);
        }

        public bool StackDevSNMP_MGREquals( CStackDevSNMP_MGR other)
        {
            return _StackDevSNMP_MGR.Equals(other);
        }
        #endregion SUB_BLOCKS EQUALITY OPERATORS

        /// <summary>
		/// Notification Methods
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there is a subscriber and _SendNotification is set. Delegate
		/// invocation is synchronous, so handlers run on the setter's thread after the new value
		/// has been stored.
		/// </summary>
		protected virtual void OnPropertyChanged( String name )
		{
            if (PropertyChanged != null && _SendNotification)
			{
                PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
    }
    #endregion

	/// <summary>
	/// Backing store for the ADMIN sub-block. Its string fields are null until the CStackDevADMIN
	/// constructor gives them empty strings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
	struct SStackDevADMIN
	{
        public        String ADMIN_USERNAME;                                                                      // admin login string
        public        String ADMIN_PASSWORD;                                                                      // admin password string
        public        UInt32 ID;                                                                                  // sub block ID
		public String RmrLabel;
	}

    #region TIMP_COMMAND:GROUP_STACKDEVADMIN
    /// <summary>
    /// Holds the two ADMIN strings plus ID and RmrLabel. It writes them as config lines or as a
    /// macro value, and converts the two strings to and from a 512-character payload made of two
    /// NUL-padded 256-character slots.
    /// </summary>
    public class CStackDevADMIN : INotifyPropertyChanged
    {
        #region PRIVATE_VARIABLES
        // Data
        SStackDevADMIN _StackDevADMIN;

        // data storage for unknownElements found in deserialization that need to be re-added to the xml document during serialization
		protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        // Data Access

        public CStackDevADMIN()
        {
            // Sets non-null starting values so nothing reads a null string before SetDefaultValues
            // runs.
            _StackDevADMIN.ADMIN_USERNAME= string.Empty;
            _StackDevADMIN.ADMIN_PASSWORD= string.Empty;
            _StackDevADMIN.RmrLabel= string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults first, then copies the four values through the setters; a null source throws
        /// NullReferenceException.
        /// </summary>
        public CStackDevADMIN(CStackDevADMIN stackdevadmin)
        : this()
        {
           SetValues(stackdevadmin);
        }

        ~CStackDevADMIN()
        {
        }

        private bool _SendNotification = true;

        public String ADMIN_USERNAME
        {
            get
            {
                return _StackDevADMIN. ADMIN_USERNAME;
            }
            set
            {
                String newval = value;
                // Null, or a string longer than 256 characters, is ignored silently. The 256 limit
                // equals the payload slot width, so a stored value always fits its slot.
                if (IsValidADMIN_USERNAME(newval))
                {
                    _StackDevADMIN. ADMIN_USERNAME = newval;
                    OnPropertyChanged("ADMIN_USERNAME");
                }
            }
        }

        public String ADMIN_PASSWORD
        {
            get
            {
                return _StackDevADMIN. ADMIN_PASSWORD;
            }
            set
            {
                String newval = value;
                // Same 256-character rule as the username, for the second payload slot.
                if (IsValidADMIN_PASSWORD(newval))
                {
                    _StackDevADMIN. ADMIN_PASSWORD = newval;
                    OnPropertyChanged("ADMIN_PASSWORD");
                }
            }
        }

        public UInt32  ID
        {
            get
            {
                return _StackDevADMIN. ID;
            }
            // Same clamp-then-validate rule as CStackDev.ID: every value up to 4294967040 is
            // stored.
            set
            {
                UInt32 newval = value;
                if (newval > 4294967040)
                {
                    newval =  4294967040;
                }
                if (newval < 0)
                {
                    newval =  0;
                }
                if (IsValidID(newval))
                {
                    _StackDevADMIN. ID = newval;
                    OnPropertyChanged("ID");
                }
            }
        }

		public String RmrLabel
		{
			get
			{
                return _StackDevADMIN.RmrLabel;
			}
			// The 255-character limit here is one less than the username and password limits.
			set
			{
				String newval = value;
				if( IsValidRmrLabel( newval ) )
				{
                    _StackDevADMIN.RmrLabel = newval;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

        /// <summary>
        /// Parameter Access //
        /// </summary>

		#region PARAMETER_CONSTANTS
        public static UInt32 ADMIN_USERNAME_ParameterNumber
        {
            // ParameterNumber values 0x01 and 0x02 are the same numbers written as literals in
            // GetEPAConfigString and matched in GetEPAMacroString. MaxParameterSize 0x100 is 256,
            // the slot width SetEPACommandPayload also hard-codes, so a change here must be
            // repeated there.
            get
            {
                return 0x01;            }
        }
        public static UInt32 ADMIN_USERNAME_MaxParameterSize
        {
            get
            {
                return 0x100;            }
        }
        public static UInt32 ADMIN_USERNAME_PropertyID
        {
            get
            {
                return 2796;
            }
        }
        public static UInt32 ADMIN_PASSWORD_ParameterNumber
        {
            get
            {
                return 0x02;            }
        }
        public static UInt32 ADMIN_PASSWORD_MaxParameterSize
        {
            get
            {
                return 0x100;            }
        }
        public static UInt32 ADMIN_PASSWORD_PropertyID
        {
            get
            {
                return 2797;
            }
        }
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;            }
        }
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 3413;
            }
        }
		public static UInt32 RmrLabel_ParameterNumber
		{
			get
			{
				return 0;            }
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get
			{
				return 0;            }
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
        #endregion

        /// <summary>
        /// Every value goes through its setter, so each one raises PropertyChanged. ID defaults to
        /// 0 here, which is why CStackDev sets this sub-block's ID to 1 after calling this method.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ADMIN_USERNAME="";
            ADMIN_PASSWORD="";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies in property order through the setters, so each copied value is checked and raises
        /// PropertyChanged.
        /// </summary>
        public void SetValues(CStackDevADMIN stackdevadmin)
        {
            ADMIN_USERNAME = stackdevadmin.ADMIN_USERNAME;
            ADMIN_PASSWORD = stackdevadmin.ADMIN_PASSWORD;
            ID = stackdevadmin.ID;
			RmrLabel = stackdevadmin.RmrLabel;
        }
        /// <summary>
        /// Compares all four backing fields by value; an argument that is not a CStackDevADMIN, or
        /// null, gives false.
        /// </summary>
        public override bool Equals(System.Object other)
        {
            return ((other is CStackDevADMIN) &&
                (this._StackDevADMIN.ADMIN_USERNAME == ((CStackDevADMIN)other)._StackDevADMIN.ADMIN_USERNAME) &&
                (this._StackDevADMIN.ADMIN_PASSWORD == ((CStackDevADMIN)other)._StackDevADMIN.ADMIN_PASSWORD) &&
                (this._StackDevADMIN.ID == ((CStackDevADMIN)other)._StackDevADMIN.ID) &&
			    (this._StackDevADMIN.RmrLabel == ((CStackDevADMIN)other)._StackDevADMIN.RmrLabel));
        }
        /// <summary>
        /// Hash from ID alone, which agrees with Equals because equal objects share an ID.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
		/// <summary>
		/// All four fields must pass their validators.
		/// </summary>
		public virtual bool IsValid()
		{
			return (
			        IsValidADMIN_USERNAME( _StackDevADMIN.ADMIN_USERNAME ) && 
			        IsValidADMIN_PASSWORD( _StackDevADMIN.ADMIN_PASSWORD ) && 
			        IsValidID( _StackDevADMIN.ID )            && 
			        IsValidRmrLabel( _StackDevADMIN.RmrLabel )             );		}

		#region EPA_SUPPORT_METHODS
		/// <summary>
		/// Standalone form: builds the prefix from this block's own number and ID, so ID 1 gives
		/// "9,1,", then adds lines through the overload below.
		/// </summary>
		public virtual void GetEPAConfigString( ref string configString )
		{
			UInt16 subBlockNumber = (UInt16)0x09;
			string prefix = string.Format("{0},{1},", subBlockNumber, ID );
							
			GetEPAConfigString( prefix, ref configString );
		}

		/// <summary>
		/// Adds two lines ending in CRLF, one per string, each made of prefix, block number 9,
		/// parameter number and value. With prefix "108,5," and username user1, the first line is
		/// "108,5,9,1,user1". If configString is null, string concatenation treats it as empty.
		/// </summary>
		public virtual void GetEPAConfigString( string configBeginning, ref string configString )
		{
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0x09, (UInt16)0x01, ADMIN_USERNAME);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)0x09, (UInt16)0x02, ADMIN_PASSWORD);
		}

		/// <summary>
		/// Overwrites configString with the block number and ID only, for example "9,1".
		/// </summary>
		public virtual void GetEPAGroupConfigString( ref string configString )
		{
			UInt16 subBlockNumber_0 = (UInt16)0x09;
			configString = string.Format("{0},{1}", subBlockNumber_0, ID );		
			return;
		}
		
		/// <summary>
		/// Clears macrostring, then fills it only for block 0x09 with parameter 0x01 or 0x02, as
		/// prefix, comma, value; prefix "X" with parameter 2 and password pw gives "X,pw". Any
		/// other block or parameter number leaves it empty.
		/// </summary>
		public virtual void GetEPAMacroString( string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring )
		{
			macrostring = string.Empty;
			string macroprefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
			switch( subBlockNumber )
			{
				case 0x09: switch( parameterNumber )
				{
					case 0x01: 
					macrostring = string.Format("{0},{1}", prefix, ADMIN_USERNAME );
					return;
					case 0x02: 
					macrostring = string.Format("{0},{1}", prefix, ADMIN_PASSWORD );
					return;
				}	break;
			}
		}

		/// <summary>
		/// Sums the three MaxParameterSize values, 256 + 256 + 0, giving "512", which is the length
		/// GetEPACommandPayload produces and SetEPACommandPayload reads.
		/// </summary>
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			UInt32 parameterSize =
			    ADMIN_USERNAME_MaxParameterSize+
			    ADMIN_PASSWORD_MaxParameterSize+
			    ID_MaxParameterSize;
			payloadLength = string.Format("{0}", parameterSize);
		}

		/// <summary>
		/// Adds the username and then the password, each right-padded with NUL characters to 256.
		/// Since the setters cap both at 256 characters and never store null, each slot is exactly
		/// 256 characters long and 512 are added in total.
		/// </summary>
		public virtual void GetEPACommandPayload( ref string payload )
		{
			payload += ADMIN_USERNAME.PadRight((int)ADMIN_USERNAME_MaxParameterSize, '\0');
			payload += ADMIN_PASSWORD.PadRight((int)ADMIN_PASSWORD_MaxParameterSize, '\0');
		}
		
		/// <summary>
		/// Reads two fixed 256-character slices from the start of payload and strips NUL characters
		/// from both ends of each, then assigns them through the setters. A payload shorter than
		/// 512 characters makes Substring throw ArgumentOutOfRangeException; if it holds 256 to 511
		/// characters, the username has already been updated when the exception is thrown.
		/// Characters after position 512 are ignored.
		/// </summary>
		public virtual void SetEPACommandPayload( string payload )
		{			
			int startpos = 0;
			ADMIN_USERNAME = payload.Substring( startpos, 256).Trim('\0');
			startpos += 256;
			ADMIN_PASSWORD = payload.Substring( startpos, 256).Trim('\0');
			startpos += 256;
		}

		#endregion

        #region VALIDATION_ROUTINES
        /// <summary>
        /// Accepts non-null strings of up to 256 characters, including the empty string; 257
        /// characters fails.
        /// </summary>
        protected bool IsValidADMIN_USERNAME( string admin_username )
        {
            bool isValid = true;
            if ((admin_username==null) || (admin_username.Length < 0) || (admin_username.Length > 256))
            {
                isValid =  false;
            }		
		    return  isValid;
        }
        protected bool IsValidADMIN_PASSWORD( string admin_password )
        {
            bool isValid = true;
            if ((admin_password==null) || (admin_password.Length < 0) || (admin_password.Length > 256))
            {
                isValid =  false;
            }		
		    return  isValid;
        }
        /// <summary>
        /// Same bound as CStackDev.IsValidID: true exactly when id is at most 4294967040.
        /// </summary>
        protected bool IsValidID( UInt32 id )
        {
            bool isValid = true;
            if ((id < 0U) || (id > 4294967040U))
            {
                isValid =  false;
            }
            else if ((id % 1 != 0) && (id != 4294967040U))
            {
                isValid = false;
            }		
		    return  isValid;
        }
        protected bool IsValidRmrLabel( string rmrlabel )
        {
            bool isValid = true;
            if ((rmrlabel==null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                isValid =  false;
            }		
		    return  isValid;
        }
        #endregion

        /// <summary>
		/// Notification Methods
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Same gate as in CStackDev: the event is raised only when there is a subscriber and
		/// notifications are enabled.
		/// </summary>
		protected virtual void OnPropertyChanged( String name )
		{
            if (PropertyChanged != null && _SendNotification)
			{
                PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
    }
    #endregion
}
