/*
 * Holds two text settings, a numeric ID and a label in a private struct. Each value is exposed
 * through a property whose setter runs a validator, silently drops rejected input and raises
 * PropertyChanged only when it stores a value. The constructors seed the struct with empty strings
 * and then push defaults or a copied instance through those same setters, so stored values pass
 * the validators. Equality compares all four stored fields. The GetEPA methods format the ID under
 * block number 22 into config and group strings, sum parameter sizes and append the text fields to
 * a command payload.
 */
namespace EvveTor
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Xml.Linq;
  using System.ComponentModel;
    public class CBoxDevTEMP : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every public property. The getters read it, the setters write it after
        /// validation, and Equals and IsValid inspect it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SBoxDevTEMP
        {
			public string TEMP_LOCAL;
			public string TEMP_REMOTE;
			public uint ID;
			public string RmrLabel;
        }
        private SBoxDevTEMP _BoxDevTEMP;

        #region Unused Elements/Attributes
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion Unused Elements/Attributes
        private bool _SendNotification = true;
        #region Constructors/Destructor
        /// <summary>
        /// The strings are set to empty directly before SetDefaultValues runs, so no field is null
        /// even if a setter were to reject its default.
        /// </summary>
        public CBoxDevTEMP()
    {
			_BoxDevTEMP.TEMP_LOCAL = string.Empty;
			_BoxDevTEMP.TEMP_REMOTE = string.Empty;
			_BoxDevTEMP.RmrLabel = string.Empty;
            SetDefaultValues();

        }

        /// <summary>
        /// this() resets to defaults first, then SetValues copies the source through the validating
        /// setters. A null source throws NullReferenceException.
        /// </summary>
        public CBoxDevTEMP(CBoxDevTEMP boxdevtemp) 
            : this()
        {
            SetValues(boxdevtemp);
        }

        ~CBoxDevTEMP()
        {
        }
        #endregion Constructors/Destructor
		#region Public Properties
				public  string TEMP_LOCAL
				{
			get 
			{
				return _BoxDevTEMP.TEMP_LOCAL;
			}
			set 
			{
				// IsValidTEMP_LOCAL accepts only a non-null empty string. Any other value leaves
				// the field unchanged, throws nothing and raises no notification.
				string temp = value;
				if( IsValidTEMP_LOCAL(temp) )
				{
					_BoxDevTEMP.TEMP_LOCAL = temp;
          OnPropertyChanged("TEMP_LOCAL");
				}
			}
		}
										public  string TEMP_REMOTE
				{
			get 
			{
				return _BoxDevTEMP.TEMP_REMOTE;
			}
			set 
			{
				string temp = value;
				if( IsValidTEMP_REMOTE(temp) )
				{
					_BoxDevTEMP.TEMP_REMOTE = temp;
          OnPropertyChanged("TEMP_REMOTE");
				}
			}
		}
										public uint ID
		{
			get 
			{
				return _BoxDevTEMP.ID;
			}
			set 
			{
                // Values above 0xFFFFFF00 are clamped rather than rejected. For example,
                // 0xFFFFFFFF is stored as 0xFFFFFF00 and still raises the ID notification.
                uint temp = value;
            
                if (temp > 0xFFFFFF00)
                {
                    temp = 0xFFFFFF00;
                }
                if (temp < 0x00000000)
                {
                    temp  = 0x00000000;
                }
              
				if( IsValidID(temp) )
				{
					_BoxDevTEMP.ID = temp;
          OnPropertyChanged("ID");
				}
			}
		}
										public string RmrLabel
		{
			get 
			{
				return _BoxDevTEMP.RmrLabel;
			}
			set 
			{
				// Null or longer than 255 characters is ignored. An empty string is accepted.
				string temp = value;
				if( IsValidRmrLabel(temp) )
				{
					_BoxDevTEMP.RmrLabel = temp;
          OnPropertyChanged("RmrLabel");
				}
			}
		}
				#endregion Public Properties
        #region Constant Properties
		/// <summary>
		/// The MaxParameterSize values of the text fields and ID are summed by GetEPAPayloadLength.
		/// All are 0 here, so that sum is 0.
		/// </summary>
		public static uint TEMP_LOCAL_ParameterNumber
		{
			get
			{
				return 1;
			}
		}
		public static uint TEMP_LOCAL_MaxParameterSize
		{
			get
			{
								return 0;
			}
		}
		                      public static uint TEMP_LOCAL_PropertyID
		{
			get
			{
				return 4245;
			}
		}
				public static uint TEMP_REMOTE_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		public static uint TEMP_REMOTE_MaxParameterSize
		{
			get
			{
								return 0;
			}
		}
		                      public static uint TEMP_REMOTE_PropertyID
		{
			get
			{
				return 4246;
			}
		}
				                      public static uint ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		public static uint ID_MaxParameterSize
		{
			get
			{
								return 0;
			}
		}
		                      public static uint ID_PropertyID
		{
			get
			{
				return 4969;
			}
		}
				                      public static uint RmrLabel_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get
			{
								return 0;
			}
		}
		                      public static uint RmrLabel_PropertyID
		{
			get
			{
				return 65538;
			}
		}
        #endregion Constant Properties
        #region Public Methods
        /// <summary>
        /// Each default passes its validator, so all four are stored and a subscriber sees four
        /// PropertyChanged events.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			TEMP_LOCAL = "";
			TEMP_REMOTE = "";
			ID = 0;
			RmrLabel = "";
        }

        /// <summary>
        /// The source values already passed the same validators, so every assignment is accepted
        /// and raises its notification.
        /// </summary>
        public void SetValues(CBoxDevTEMP boxdevtemp)
        {
			TEMP_LOCAL = boxdevtemp.TEMP_LOCAL;
			TEMP_REMOTE = boxdevtemp.TEMP_REMOTE;
			ID = boxdevtemp.ID;
			RmrLabel = boxdevtemp.RmrLabel;
        }

        /// <summary>
        /// Fields are compared directly, strings by value with ==. An object of any other type, or
        /// null, gives false.
        /// </summary>
        public override bool Equals(Object other)
        {
          	return (other is CBoxDevTEMP) 
			 && (_BoxDevTEMP.TEMP_LOCAL == (( CBoxDevTEMP )other)._BoxDevTEMP.TEMP_LOCAL) 
			 && (_BoxDevTEMP.TEMP_REMOTE == (( CBoxDevTEMP )other)._BoxDevTEMP.TEMP_REMOTE) 
			 && (_BoxDevTEMP.ID == (( CBoxDevTEMP )other)._BoxDevTEMP.ID) 
			 && (_BoxDevTEMP.RmrLabel == (( CBoxDevTEMP )other)._BoxDevTEMP.RmrLabel) 
			;
        }

        public override int GetHashCode()
        {
          	// Only ID feeds the hash. Objects that are equal share an ID, which keeps this
          	// consistent with Equals, but objects differing only in their strings collide.
          	return ID.GetHashCode();
        }

        /// <summary>
        /// Re-checks the stored struct values with the same validators the setters use.
        /// </summary>
        public virtual bool IsValid()
        {
          	return true
			    	&& IsValidTEMP_LOCAL(_BoxDevTEMP.TEMP_LOCAL)
			    	&& IsValidTEMP_REMOTE(_BoxDevTEMP.TEMP_REMOTE)
			    	&& IsValidID(_BoxDevTEMP.ID)
			    	&& IsValidRmrLabel(_BoxDevTEMP.RmrLabel)
			   ;
        }
		public virtual void GetEPAConfigString( ref string configString )
		{
			// For ID 5 the prefix is "22,5,", which is handed to the two-argument overload.
			string configBeginning = string.Format( "{0},{1},",  (ushort) 22, ID );
			GetEPAConfigString( configBeginning, ref configString );
		}

		public virtual void GetEPAConfigString( string configBeginning, ref string configString )
		{
					  }
		
				public virtual void GetEPAGroupConfigString( ref string configString )
		{
				// This overwrites rather than appends. For ID 5 the result is "22,5".
				configString = string.Format( "{0},{1}", (ushort) 22, ID );
		}
		
				public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring )
		{
			macrostring = string.Empty;
								string macroStart = string.Format( "{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
			return;
	    }
		
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			// The sum is 0 + 0 + 0, so payloadLength becomes "0". RmrLabel is not part of the sum.
			uint expectedLength = 
				TEMP_LOCAL_MaxParameterSize
				+ TEMP_REMOTE_MaxParameterSize
				+ ID_MaxParameterSize
			; 
			payloadLength = string.Format( "{0}", expectedLength);
		}
		
		/*************************
		 * Decode Payload --- ENCODING
		 *************************/
		public virtual void GetEPACommandPayload( ref string payload )
		{
			// The fields are appended with no padding or separator. Since both accept only empty
			// strings, nothing is added in practice.
			payload += TEMP_LOCAL;
			payload += TEMP_REMOTE;
		}
	
		/*************************
		 * Decode Payload --- DECODING
		 *************************/
		public virtual void SetEPACommandPayload( string payload )
		{
		}
        #endregion Public Methods
        #region Properties Validation
            protected bool IsValidTEMP_LOCAL(string temp_local)
        {
            bool valid = true;

            // Null or any non-empty string fails, so only "" is accepted.
            if (temp_local == null ||
                temp_local.Length < 0 ||
                temp_local.Length > 0 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTEMP_REMOTE(string temp_remote)
        {
            bool valid = true;

            if (temp_remote == null ||
                temp_remote.Length < 0 ||
                temp_remote.Length > 0 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidID(uint id)
        {
            bool valid = true;

            // In effect this accepts every value from 0 to 0xFFFFFF00 inclusive.
            if( id < 0 || id > 0xFFFFFF00)
            {
				valid = false;
			}
			else if( id % 1 != 0 && id != 0xFFFFFF00)
			{
				valid = false;
			}
			return valid;
        }
                      
		protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // Null or more than 255 characters fails. Lengths 0 to 255 pass.
            if (rmrlabel == null ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255 )
            {
                valid = false;
            }
			return valid;
        }
                      #endregion Properties Validation
        #region INotifyPropertyChanged Members
        [field:NonSerialized]
        public virtual event PropertyChangedEventHandler PropertyChanged;
   
        protected virtual void OnPropertyChanged( String name )
        {
            // Raised only when at least one handler is attached and _SendNotification is true.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs( name ));
            }
        }
        #endregion INotifyPropertyChanged Members
   }
}
