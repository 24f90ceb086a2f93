/*
 * Holds a private key, five CA certificates, a local certificate, a numeric ID and a label in a
 * private struct, each exposed through a setter that validates the value, silently drops rejected
 * input and raises PropertyChanged only on success. The seven text fields share one rule: non-null
 * and at most 256 characters. That rule ties together the per-field MaxParameterSize of 256, the
 * 256-character padding in GetEPACommandPayload and the 256-character slices read back by
 * SetEPACommandPayload. Parameter numbers 1 to 7 name the text fields consistently in the config
 * lines, the macro lookup under block 21 and the payload order. Equality and hashing cover all
 * nine stored fields.
 */
namespace EvveTor
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Xml.Linq;
  using System.ComponentModel;
    public class CBoxDevTLS_CERTIFICATES : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every public property. The getters read it, the setters write it after
        /// validation, and Equals, GetHashCode and IsValid read it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SBoxDevTLS_CERTIFICATES
        {
			public string TLS_CERTIFICATES_PRIVATE_KEY;
			public string TLS_CERTIFICATES_CACERT1;
			public string TLS_CERTIFICATES_CACERT2;
			public string TLS_CERTIFICATES_CACERT3;
			public string TLS_CERTIFICATES_CACERT4;
			public string TLS_CERTIFICATES_CACERT5;
			public string TLS_CERTIFICATES_LOCAL_CERT;
			public uint ID;
			public string RmrLabel;
        }
        private SBoxDevTLS_CERTIFICATES _BoxDevTLS_CERTIFICATES;

        #region Unused Elements/Attributes
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion Unused Elements/Attributes
        private bool _SendNotification = true;
        #region Constructors/Destructor
        public CBoxDevTLS_CERTIFICATES()
    {
			// Every string is set to empty directly before SetDefaultValues runs, so no field is
			// ever null. GetHashCode relies on that when it calls GetHashCode on each string.
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1 = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2 = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3 = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4 = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5 = string.Empty;
			_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT = string.Empty;
			_BoxDevTLS_CERTIFICATES.RmrLabel = string.Empty;
            SetDefaultValues();

        }

        /// <summary>
        /// this() resets to defaults first, then SetValues copies the source through the validating
        /// setters. A null source throws NullReferenceException.
        /// </summary>
        public CBoxDevTLS_CERTIFICATES(CBoxDevTLS_CERTIFICATES boxdevtls_certificates) 
            : this()
        {
            SetValues(boxdevtls_certificates);
        }

        ~CBoxDevTLS_CERTIFICATES()
        {
        }
        #endregion Constructors/Destructor
		#region Public Properties
				public  string TLS_CERTIFICATES_PRIVATE_KEY
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY;
			}
			set 
			{
				// Null or longer than 256 characters leaves the key unchanged, throws nothing and
				// raises no notification. A 256-character value is stored.
				string temp = value;
				if( IsValidTLS_CERTIFICATES_PRIVATE_KEY(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY = temp;
          OnPropertyChanged("TLS_CERTIFICATES_PRIVATE_KEY");
				}
			}
		}
										public  string TLS_CERTIFICATES_CACERT1
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1;
			}
			set 
			{
				// Same 256-character rule as the private key. A rejected value keeps the previous
				// one.
				string temp = value;
				if( IsValidTLS_CERTIFICATES_CACERT1(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1 = temp;
          OnPropertyChanged("TLS_CERTIFICATES_CACERT1");
				}
			}
		}
										public  string TLS_CERTIFICATES_CACERT2
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2;
			}
			set 
			{
				string temp = value;
				if( IsValidTLS_CERTIFICATES_CACERT2(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2 = temp;
          OnPropertyChanged("TLS_CERTIFICATES_CACERT2");
				}
			}
		}
										public  string TLS_CERTIFICATES_CACERT3
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3;
			}
			set 
			{
				// Same rule as the other certificate fields. The accepted value fills parameter 4
				// in the config, macro and payload formats.
				string temp = value;
				if( IsValidTLS_CERTIFICATES_CACERT3(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3 = temp;
          OnPropertyChanged("TLS_CERTIFICATES_CACERT3");
				}
			}
		}
										public  string TLS_CERTIFICATES_CACERT4
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4;
			}
			set 
			{
				string temp = value;
				if( IsValidTLS_CERTIFICATES_CACERT4(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4 = temp;
          OnPropertyChanged("TLS_CERTIFICATES_CACERT4");
				}
			}
		}
										public  string TLS_CERTIFICATES_CACERT5
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5;
			}
			set 
			{
				string temp = value;
				if( IsValidTLS_CERTIFICATES_CACERT5(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5 = temp;
          OnPropertyChanged("TLS_CERTIFICATES_CACERT5");
				}
			}
		}
										public  string TLS_CERTIFICATES_LOCAL_CERT
				{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT;
			}
			set 
			{
				// Same rule. This is parameter 7 and the last 256-character block of the payload.
				string temp = value;
				if( IsValidTLS_CERTIFICATES_LOCAL_CERT(temp) )
				{
					_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT = temp;
          OnPropertyChanged("TLS_CERTIFICATES_LOCAL_CERT");
				}
			}
		}
										public uint ID
		{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.ID;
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
					_BoxDevTLS_CERTIFICATES.ID = temp;
          OnPropertyChanged("ID");
				}
			}
		}
										public string RmrLabel
		{
			get 
			{
				return _BoxDevTLS_CERTIFICATES.RmrLabel;
			}
			set 
			{
				// Null or longer than 255 characters is ignored. The label does not appear in any
				// of the GetEPA outputs.
				string temp = value;
				if( IsValidRmrLabel(temp) )
				{
					_BoxDevTLS_CERTIFICATES.RmrLabel = temp;
          OnPropertyChanged("RmrLabel");
				}
			}
		}
				#endregion Public Properties
        #region Constant Properties
		/// <summary>
		/// Parameter numbers 1 to 7 match the numbers written by GetEPAConfigString and switched on
		/// in GetEPAMacroString. Each text field's MaxParameterSize of 256 matches its validator
		/// limit and the payload block width.
		/// </summary>
		public static uint TLS_CERTIFICATES_PRIVATE_KEY_ParameterNumber
		{
			get
			{
				return 1;
			}
		}
		public static uint TLS_CERTIFICATES_PRIVATE_KEY_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_PRIVATE_KEY_PropertyID
		{
			get
			{
				return 4238;
			}
		}
				public static uint TLS_CERTIFICATES_CACERT1_ParameterNumber
		{
			get
			{
				return 2;
			}
		}
		public static uint TLS_CERTIFICATES_CACERT1_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_CACERT1_PropertyID
		{
			get
			{
				return 4239;
			}
		}
				public static uint TLS_CERTIFICATES_CACERT2_ParameterNumber
		{
			get
			{
				return 3;
			}
		}
		public static uint TLS_CERTIFICATES_CACERT2_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_CACERT2_PropertyID
		{
			get
			{
				return 4240;
			}
		}
				public static uint TLS_CERTIFICATES_CACERT3_ParameterNumber
		{
			get
			{
				return 4;
			}
		}
		public static uint TLS_CERTIFICATES_CACERT3_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_CACERT3_PropertyID
		{
			get
			{
				return 4241;
			}
		}
				public static uint TLS_CERTIFICATES_CACERT4_ParameterNumber
		{
			get
			{
				return 5;
			}
		}
		public static uint TLS_CERTIFICATES_CACERT4_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_CACERT4_PropertyID
		{
			get
			{
				return 4242;
			}
		}
				public static uint TLS_CERTIFICATES_CACERT5_ParameterNumber
		{
			get
			{
				return 6;
			}
		}
		public static uint TLS_CERTIFICATES_CACERT5_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_CACERT5_PropertyID
		{
			get
			{
				return 4243;
			}
		}
				public static uint TLS_CERTIFICATES_LOCAL_CERT_ParameterNumber
		{
			get
			{
				return 7;
			}
		}
		public static uint TLS_CERTIFICATES_LOCAL_CERT_MaxParameterSize
		{
			get
			{
								return 256;
			}
		}
		                      public static uint TLS_CERTIFICATES_LOCAL_CERT_PropertyID
		{
			get
			{
				return 4244;
			}
		}
				                      public static uint ID_ParameterNumber
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// ID contributes 0 to the payload length sum, and it is not written into the command
		/// payload.
		/// </summary>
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
		/// <summary>
		/// RmrLabel's size is not included in GetEPAPayloadLength.
		/// </summary>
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
        /// Every default passes its validator, so all nine are stored and a subscriber sees nine
        /// PropertyChanged events.
        /// </summary>
        public virtual void SetDefaultValues()
        {
			TLS_CERTIFICATES_PRIVATE_KEY = "";
			TLS_CERTIFICATES_CACERT1 = "";
			TLS_CERTIFICATES_CACERT2 = "";
			TLS_CERTIFICATES_CACERT3 = "";
			TLS_CERTIFICATES_CACERT4 = "";
			TLS_CERTIFICATES_CACERT5 = "";
			TLS_CERTIFICATES_LOCAL_CERT = "";
			ID = 0;
			RmrLabel = "";
        }

        /// <summary>
        /// The source values already passed the same validators, so every assignment is accepted
        /// and raises its notification.
        /// </summary>
        public void SetValues(CBoxDevTLS_CERTIFICATES boxdevtls_certificates)
        {
			TLS_CERTIFICATES_PRIVATE_KEY = boxdevtls_certificates.TLS_CERTIFICATES_PRIVATE_KEY;
			TLS_CERTIFICATES_CACERT1 = boxdevtls_certificates.TLS_CERTIFICATES_CACERT1;
			TLS_CERTIFICATES_CACERT2 = boxdevtls_certificates.TLS_CERTIFICATES_CACERT2;
			TLS_CERTIFICATES_CACERT3 = boxdevtls_certificates.TLS_CERTIFICATES_CACERT3;
			TLS_CERTIFICATES_CACERT4 = boxdevtls_certificates.TLS_CERTIFICATES_CACERT4;
			TLS_CERTIFICATES_CACERT5 = boxdevtls_certificates.TLS_CERTIFICATES_CACERT5;
			TLS_CERTIFICATES_LOCAL_CERT = boxdevtls_certificates.TLS_CERTIFICATES_LOCAL_CERT;
			ID = boxdevtls_certificates.ID;
			RmrLabel = boxdevtls_certificates.RmrLabel;
        }

        public override bool Equals(Object other)
        {
          	// Fields are compared directly, strings by value with ==. An object of any other type,
          	// or null, gives false.
          	return (other is CBoxDevTLS_CERTIFICATES) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1 == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2 == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3 == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4 == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5 == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5) 
			 && (_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT) 
			 && (_BoxDevTLS_CERTIFICATES.ID == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.ID) 
			 && (_BoxDevTLS_CERTIFICATES.RmrLabel == (( CBoxDevTLS_CERTIFICATES )other)._BoxDevTLS_CERTIFICATES.RmrLabel) 
			;
        }

        public override int GetHashCode()
        {
          	// The 17/31 combination folds every field that Equals compares into the hash, so equal
          	// objects hash alike. unchecked lets the multiplication wrap on overflow instead of
          	// throwing.
          	unchecked
          	{
          		int hash = 17;
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.ID.GetHashCode();
          		hash = hash * 31 + _BoxDevTLS_CERTIFICATES.RmrLabel.GetHashCode();
          		return hash;
          	}
        }

        /// <summary>
        /// Re-checks the stored struct values with the same validators the setters use, stopping at
        /// the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
          	return true
			    	&& IsValidTLS_CERTIFICATES_PRIVATE_KEY(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_PRIVATE_KEY)
			    	&& IsValidTLS_CERTIFICATES_CACERT1(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT1)
			    	&& IsValidTLS_CERTIFICATES_CACERT2(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT2)
			    	&& IsValidTLS_CERTIFICATES_CACERT3(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT3)
			    	&& IsValidTLS_CERTIFICATES_CACERT4(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT4)
			    	&& IsValidTLS_CERTIFICATES_CACERT5(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_CACERT5)
			    	&& IsValidTLS_CERTIFICATES_LOCAL_CERT(_BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT)
			    	&& IsValidID(_BoxDevTLS_CERTIFICATES.ID)
			    	&& IsValidRmrLabel(_BoxDevTLS_CERTIFICATES.RmrLabel)
			   ;
        }
		public virtual void GetEPAConfigString( ref string configString )
		{
			// For ID 5 the prefix is "21,5,", which the overload below repeats at the start of
			// each line.
			string configBeginning = string.Format( "{0},{1},",  (ushort) 21, ID );
			GetEPAConfigString( configBeginning, ref configString );
		}

		public virtual void GetEPAConfigString( string configBeginning, ref string configString )
		{
						// Appends seven CRLF-terminated lines in parameter order and keeps any
						// existing content of configString. For ID 5 and key "k" the first line is
						// "21,5,21,1,k".
						configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 1, TLS_CERTIFICATES_PRIVATE_KEY);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 2, TLS_CERTIFICATES_CACERT1);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 3, TLS_CERTIFICATES_CACERT2);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 4, TLS_CERTIFICATES_CACERT3);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 5, TLS_CERTIFICATES_CACERT4);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 6, TLS_CERTIFICATES_CACERT5);
			configString += string.Format( "{0}{1},{2},{3}\r\n",  configBeginning, (ushort) 21, (ushort) 7, TLS_CERTIFICATES_LOCAL_CERT);
		}
		
				public virtual void GetEPAGroupConfigString( ref string configString )
		{
				// This overwrites rather than appends. For ID 5 the result is "21,5".
				configString = string.Format( "{0},{1}", (ushort) 21, ID );
		}
		
				public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring )
		{
			// The result stays empty unless subBlockNumber is 21 and parameterNumber is 1 to 7.
			macrostring = string.Empty;
								string macroStart = string.Format( "{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
								// For example, prefix "P", block 21 and parameter 3 give "P,"
								// followed by the CACERT2 value. Parameter 8 leaves the result
								// empty.
								if( subBlockNumber == 21)
			{
				switch( parameterNumber )
				{
										case 1:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_PRIVATE_KEY);
						break;
										case 2:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_CACERT1);
						break;
										case 3:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_CACERT2);
						break;
										case 4:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_CACERT3);
						break;
										case 5:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_CACERT4);
						break;
										case 6:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_CACERT5);
						break;
										case 7:
						macrostring = string.Format( "{0},{1}", prefix, TLS_CERTIFICATES_LOCAL_CERT);
						break;
									}
			}			return;
	    }
		
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			// The sum is 7 × 256 + 0 = 1792, written as the decimal string "1792". This equals the
			// exact length GetEPACommandPayload appends.
			uint expectedLength = 
				TLS_CERTIFICATES_PRIVATE_KEY_MaxParameterSize
				+ TLS_CERTIFICATES_CACERT1_MaxParameterSize
				+ TLS_CERTIFICATES_CACERT2_MaxParameterSize
				+ TLS_CERTIFICATES_CACERT3_MaxParameterSize
				+ TLS_CERTIFICATES_CACERT4_MaxParameterSize
				+ TLS_CERTIFICATES_CACERT5_MaxParameterSize
				+ TLS_CERTIFICATES_LOCAL_CERT_MaxParameterSize
				+ ID_MaxParameterSize
			; 
			payloadLength = string.Format( "{0}", expectedLength);
		}
		
		/*************************
		 * Decode Payload --- ENCODING
		 *************************/
		public virtual void GetEPACommandPayload( ref string payload )
		{
			// Each field is padded with NUL characters to a 256-character block, so "abc" becomes
			// "abc" plus 253 NULs. PadRight never truncates, but the setters cap every field at
			// 256, so the seven blocks always add exactly 1792 characters.
			payload += TLS_CERTIFICATES_PRIVATE_KEY.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_CACERT1.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_CACERT2.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_CACERT3.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_CACERT4.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_CACERT5.PadRight( 256, '\0');
			payload += TLS_CERTIFICATES_LOCAL_CERT.PadRight( 256, '\0');
		}
	
		/*************************
		 * Decode Payload --- DECODING
		 *************************/
		public virtual void SetEPACommandPayload( string payload )
		{
			// Reads seven 256-character blocks at offsets 0, 256 and so on up to 1536, in the
			// order they were encoded. A payload shorter than 1792 characters makes Substring
			// throw ArgumentOutOfRangeException after the earlier fields have already been
			// assigned.
			int pos = 0;
			// Trim('\0') removes NULs at both ends, so a value round-trips unchanged only if it
			// neither starts nor ends with NUL. The trimmed text is at most 256 characters and
			// always passes the setter.
			TLS_CERTIFICATES_PRIVATE_KEY = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_CACERT1 = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_CACERT2 = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_CACERT3 = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_CACERT4 = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_CACERT5 = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
			TLS_CERTIFICATES_LOCAL_CERT = payload.Substring( pos, 256).Trim( '\0');
			pos+= 256;
		}
        #endregion Public Methods
        #region Properties Validation
            protected bool IsValidTLS_CERTIFICATES_PRIVATE_KEY(string tls_certificates_private_key)
        {
            bool valid = true;

            // Null or longer than 256 characters fails. The empty string passes, which is the
            // default.
            if (tls_certificates_private_key == null ||
                tls_certificates_private_key.Length < 0 ||
                tls_certificates_private_key.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_CACERT1(string tls_certificates_cacert1)
        {
            bool valid = true;

            if (tls_certificates_cacert1 == null ||
                tls_certificates_cacert1.Length < 0 ||
                tls_certificates_cacert1.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_CACERT2(string tls_certificates_cacert2)
        {
            bool valid = true;

            if (tls_certificates_cacert2 == null ||
                tls_certificates_cacert2.Length < 0 ||
                tls_certificates_cacert2.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_CACERT3(string tls_certificates_cacert3)
        {
            bool valid = true;

            if (tls_certificates_cacert3 == null ||
                tls_certificates_cacert3.Length < 0 ||
                tls_certificates_cacert3.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_CACERT4(string tls_certificates_cacert4)
        {
            bool valid = true;

            if (tls_certificates_cacert4 == null ||
                tls_certificates_cacert4.Length < 0 ||
                tls_certificates_cacert4.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_CACERT5(string tls_certificates_cacert5)
        {
            bool valid = true;

            if (tls_certificates_cacert5 == null ||
                tls_certificates_cacert5.Length < 0 ||
                tls_certificates_cacert5.Length > 256 )
            {
                valid = false;
            }
			return valid;
        }
                      
		protected bool IsValidTLS_CERTIFICATES_LOCAL_CERT(string tls_certificates_local_cert)
        {
            bool valid = true;

            if (tls_certificates_local_cert == null ||
                tls_certificates_local_cert.Length < 0 ||
                tls_certificates_local_cert.Length > 256 )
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
        /// <summary>
        /// Keeps the handler delegate field out of serialization, so subscribers are not serialized
        /// with the object.
        /// </summary>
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
