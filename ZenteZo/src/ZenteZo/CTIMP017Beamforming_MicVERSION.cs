/*
 * Holds one mic-version record of three version strings (MDO, APP, FPGA), plus a numeric ID and a
 * label, kept in one private struct and reached only through validating properties. A setter
 * stores a value only when its validator accepts it and then raises PropertyChanged; a rejected
 * value is silently ignored. Construction fills the struct with empty strings, then routes
 * SetDefaultValues through the setters, and the copy constructor follows that with SetValues. The
 * version strings travel as a 384-character payload of three 128-character NUL-padded fields,
 * written by GetEPACommandPayload and read by SetEPACommandPayload in MDO, APP, FPGA order, so
 * those two methods must stay in step. Config strings are tagged with block number 17.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{	
	public class CTIMP017Beamforming_MicVERSION:INotifyPropertyChanged
	{		
		#region Structure
		
		/// <summary>
		/// Backing store for all five property values; as a struct held in a field, it is modified
		/// in place by the setters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP017Beamforming_MicVERSION
		{
			public string TIMP017Beamforming_MicVERSION_VERSION_MDO;
			public string TIMP017Beamforming_MicVERSION_VERSION_APP;
			public string TIMP017Beamforming_MicVERSION_VERSION_FPGA;
			public uint ID;
			public string RmrLabel;
		};
		
		#endregion

		#region Members
		
		/// <summary>
		/// The only backing instance; Equals and IsValid read its fields directly, while every
		/// other member uses the properties.
		/// </summary>
		private STIMP017Beamforming_MicVERSION _TIMP017Beamforming_MicVERSION;		
		protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// OnPropertyChanged raises events only while this flag is true.
		/// </summary>
		private bool _SendNotification = true;
		
		#endregion
		
		/// <summary>
		/// Sets the string fields to String.Empty ahead of SetDefaultValues, so no string field is
		/// null when the setters run; the uint ID already starts at 0.
		/// </summary>
		public CTIMP017Beamforming_MicVERSION()
		{

			_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO = String.Empty;
			_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP = String.Empty;
			_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA = String.Empty;
			_TIMP017Beamforming_MicVERSION.RmrLabel = String.Empty;

			SetDefaultValues();
		}

		/// <summary>
		/// Chains to the default constructor and then copies the source through SetValues; passing
		/// null throws NullReferenceException on the first property read.
		/// </summary>
		public CTIMP017Beamforming_MicVERSION(CTIMP017Beamforming_MicVERSION timp017beamforming_micversion) : this()
		{
			SetValues( timp017beamforming_micversion );
		}

		~CTIMP017Beamforming_MicVERSION()
		{

		}

        #region Properties
		
		/// <summary>
		/// Each property follows one pattern: the validator rejects null or more than 128
		/// characters here and the old value stays with no exception, while an accepted value is
		/// stored and PropertyChanged is raised even if nothing changed.
		/// </summary>
		public  string TIMP017Beamforming_MicVERSION_VERSION_MDO
		{
			get
			{
				return _TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO;
			}
			set
			{
				string newTIMP017Beamforming_MicVERSION_VERSION_MDO = value;
				if ( IsValidTIMP017Beamforming_MicVERSION_VERSION_MDO( newTIMP017Beamforming_MicVERSION_VERSION_MDO ) == true )
				{
					_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO = newTIMP017Beamforming_MicVERSION_VERSION_MDO;
					OnPropertyChanged("TIMP017Beamforming_MicVERSION_VERSION_MDO");
				}
			}
		}
		
		public  string TIMP017Beamforming_MicVERSION_VERSION_APP
		{
			get
			{
				return _TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP;
			}
			set
			{
				string newTIMP017Beamforming_MicVERSION_VERSION_APP = value;
				if ( IsValidTIMP017Beamforming_MicVERSION_VERSION_APP( newTIMP017Beamforming_MicVERSION_VERSION_APP ) == true )
				{
					_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP = newTIMP017Beamforming_MicVERSION_VERSION_APP;
					OnPropertyChanged("TIMP017Beamforming_MicVERSION_VERSION_APP");
				}
			}
		}
		
		public  string TIMP017Beamforming_MicVERSION_VERSION_FPGA
		{
			get
			{
				return _TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA;
			}
			set
			{
				string newTIMP017Beamforming_MicVERSION_VERSION_FPGA = value;
				if ( IsValidTIMP017Beamforming_MicVERSION_VERSION_FPGA( newTIMP017Beamforming_MicVERSION_VERSION_FPGA ) == true )
				{
					_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA = newTIMP017Beamforming_MicVERSION_VERSION_FPGA;
					OnPropertyChanged("TIMP017Beamforming_MicVERSION_VERSION_FPGA");
				}
			}
		}
		
		/// <summary>
		/// Anything above 4294967040 is clamped first, so 4294967295 becomes 4294967040; every
		/// other uint passes IsValidID unchanged.
		/// </summary>
		public  UInt32 ID
		{
			get
			{
				return _TIMP017Beamforming_MicVERSION.ID;
			}
			set
			{
				UInt32 newID = value;
				if ( newID > 4294967040 )
				{
					newID = 4294967040;
				}
				if ( newID < 0 )
				{
					newID = 0;
				}
				if ( IsValidID( newID ) == true )
				{
					_TIMP017Beamforming_MicVERSION.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Allows up to 255 characters and is left out of the payload methods entirely.
		/// </summary>
		public  string RmrLabel
		{
			get
			{
				return _TIMP017Beamforming_MicVERSION.RmrLabel;
			}
			set
			{
				string newRmrLabel = value;
				if ( IsValidRmrLabel( newRmrLabel ) == true )
				{
					_TIMP017Beamforming_MicVERSION.RmrLabel = newRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		#endregion
		
		#region Static Members


			/// <summary>
			/// Each version field has a parameter number (1, 2, 3, matching payload order), a
			/// maximum size of 128 that sets the padding width and feeds GetEPAPayloadLength, and a
			/// fixed property ID. The literal 128 is repeated in the validators and
			/// SetEPACommandPayload, so changing the size means changing all of them.
			/// </summary>
			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_MDO_ParameterNumber
			{
				get
				{
					return 1;
				}
			}

			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize
			{
				get
				{
					return 128;
				}
			}


			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_MDO_PropertyID
			{
				get
				{
					return 1556;
				}
			}

			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_APP_ParameterNumber
			{
				get
				{
					return 2;
				}
			}

			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_APP_MaxParameterSize
			{
				get
				{
					return 128;
				}
			}


			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_APP_PropertyID
			{
				get
				{
					return 1557;
				}
			}

			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_FPGA_ParameterNumber
			{
				get
				{
					return 3;
				}
			}

			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize
			{
				get
				{
					return 128;
				}
			}


			public static UInt32 TIMP017Beamforming_MicVERSION_VERSION_FPGA_PropertyID
			{
				get
				{
					return 1558;
				}
			}

			/// <summary>
			/// ID and RmrLabel both report parameter number 0 and size 0, so ID contributes nothing
			/// to the payload length, and neither is serialized into the payload.
			/// </summary>
			public static UInt32 ID_ParameterNumber
			{
				get
				{
					return 0;
				}
			}

			public static UInt32 ID_MaxParameterSize
			{
				get
				{
					return 0;
				}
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
					return 0;
				}
			}

			public static UInt32 RmrLabel_MaxParameterSize
			{
				get
				{
					return 0;
				}
			}


			public static UInt32 RmrLabel_PropertyID
			{
				get
				{
					return 65538;
				}
			}


		#endregion		
		#region Methods
		
		/// <summary>
		/// Goes through the setters, so each default raises PropertyChanged; empty strings and 0
		/// all satisfy the validators.
		/// </summary>
		public virtual  void SetDefaultValues()
		{
			TIMP017Beamforming_MicVERSION_VERSION_MDO = "";
			TIMP017Beamforming_MicVERSION_VERSION_APP = "";
			TIMP017Beamforming_MicVERSION_VERSION_FPGA = "";
			ID = 0;
			RmrLabel = "";

		}

		/// <summary>
		/// Assigns through the setters, so each value is re-validated and a PropertyChanged event
		/// is raised per accepted field on this object.
		/// </summary>
		public  void SetValues( CTIMP017Beamforming_MicVERSION timp017beamforming_micversion )
		{
			TIMP017Beamforming_MicVERSION_VERSION_MDO = timp017beamforming_micversion.TIMP017Beamforming_MicVERSION_VERSION_MDO;
			TIMP017Beamforming_MicVERSION_VERSION_APP = timp017beamforming_micversion.TIMP017Beamforming_MicVERSION_VERSION_APP;
			TIMP017Beamforming_MicVERSION_VERSION_FPGA = timp017beamforming_micversion.TIMP017Beamforming_MicVERSION_VERSION_FPGA;
			ID = timp017beamforming_micversion.ID;
			RmrLabel = timp017beamforming_micversion.RmrLabel;

		}

		/// <summary>
		/// True only when the other object is this type and all five stored values match, with
		/// strings compared ordinally; null or any other type yields false.
		/// </summary>
		public override  bool Equals( System.Object other )
		{
			bool result = false;
			if ( other is CTIMP017Beamforming_MicVERSION )
			{
				if ( 
					(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO == (other as CTIMP017Beamforming_MicVERSION)._TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO)
					&&
					(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP == (other as CTIMP017Beamforming_MicVERSION)._TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP)
					&&
					(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA == (other as CTIMP017Beamforming_MicVERSION)._TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA)
					&&
					(_TIMP017Beamforming_MicVERSION.ID == (other as CTIMP017Beamforming_MicVERSION)._TIMP017Beamforming_MicVERSION.ID)
					&&
					(_TIMP017Beamforming_MicVERSION.RmrLabel == (other as CTIMP017Beamforming_MicVERSION)._TIMP017Beamforming_MicVERSION.RmrLabel)
					)
					result = true;
			}
			return result;
		}

		/// <summary>
		/// Uses ID alone, which keeps equal objects hashing alike; records with the same ID but
		/// different version strings share a hash.
		/// </summary>
		public override  int GetHashCode()
		{
			return ID.GetHashCode();
		}			

		/// <summary>
		/// Runs each validator over the stored values and returns false at the first failure.
		/// </summary>
		public virtual  bool IsValid()
		{
			return (
					(IsValidTIMP017Beamforming_MicVERSION_VERSION_MDO(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_MDO))
					&&
					(IsValidTIMP017Beamforming_MicVERSION_VERSION_APP(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_APP))
					&&
					(IsValidTIMP017Beamforming_MicVERSION_VERSION_FPGA(_TIMP017Beamforming_MicVERSION.TIMP017Beamforming_MicVERSION_VERSION_FPGA))
					&&
					(IsValidID(_TIMP017Beamforming_MicVERSION.ID))
					&&
					(IsValidRmrLabel(_TIMP017Beamforming_MicVERSION.RmrLabel))
					);
		}

		/// <summary>
		/// Forms the prefix "17,&lt;ID&gt;," (for ID 5, "17,5,") and forwards it to the
		/// two-argument overload.
		/// </summary>
		public virtual  void GetEPAConfigString( ref String configString )
		{
        	string configBeginning = string.Format("{0},{1},",
    												(UInt16)17,
    												ID
    												);
			GetEPAConfigString( configBeginning, ref configString );
		}
		
		public virtual  void GetEPAConfigString(string configBeginning, ref String configString )
		{

		}
		
		/// <summary>
		/// Overwrites configString with block number and ID and no trailing comma, so ID 5 gives
		/// "17,5".
		/// </summary>
		public virtual  void GetEPAGroupConfigString( ref String configString )
		{
   			configString = string.Format("{0},{1}",
   										(UInt16)17,
   										ID	
   										);
		}
		
		/// <summary>
		/// Empties macrostring before anything else; the formatted prefix has the shape
		/// prefix,block,parameter with a trailing comma, such as "X,17,3,", and the switch is
		/// entered only for subBlockNumber 17.
		/// </summary>
		public virtual  void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring )
		{
			macrostring = string.Empty;
			string macroBeginning = string.Format("{0},{1},{2},",
													prefix,
													subBlockNumber,
													parameterNumber
													);
			if ( subBlockNumber == 17 )
			{
				switch (parameterNumber)
				{			
					default: break;
				}
			}			
		}
		
		/// <summary>
		/// Adds the maximum sizes, 128 + 128 + 128 + 0 = 384, and returns "384", the length that
		/// GetEPACommandPayload writes and SetEPACommandPayload expects.
		/// </summary>
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			UInt32 payloadCalc = 0;
			payloadCalc += TIMP017Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize;
			payloadCalc += TIMP017Beamforming_MicVERSION_VERSION_APP_MaxParameterSize;
			payloadCalc += TIMP017Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize;
			payloadCalc += ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadCalc);

		}
		
		/// <summary>
		/// Appends rather than replaces, so existing payload text stays in front. PadRight pads
		/// each field with NULs to 128 characters without truncating, and since the setters cap
		/// values at 128, each field is exactly 128 characters; an APP value of "1.2" becomes "1.2"
		/// followed by 125 NULs.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{

			payload += TIMP017Beamforming_MicVERSION_VERSION_MDO.PadRight((int)TIMP017Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize, '\0');
			payload += TIMP017Beamforming_MicVERSION_VERSION_APP.PadRight((int)TIMP017Beamforming_MicVERSION_VERSION_APP_MaxParameterSize, '\0');
			payload += TIMP017Beamforming_MicVERSION_VERSION_FPGA.PadRight((int)TIMP017Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize, '\0');
		}
		
		/// <summary>
		/// Reads slices at offsets 0, 128 and 256 in MDO, APP, FPGA order, so the record must begin
		/// at index 0 and hold at least 384 characters, or Substring throws
		/// ArgumentOutOfRangeException. Trim('\0') removes NULs from both ends, dropping the
		/// padding, and the result of at most 128 characters always passes the setter.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int offset = 0;

			TIMP017Beamforming_MicVERSION_VERSION_MDO = payload.Substring(offset, 128).Trim('\0');
			offset += 128;
			TIMP017Beamforming_MicVERSION_VERSION_APP = payload.Substring(offset, 128).Trim('\0');
			offset += 128;
			TIMP017Beamforming_MicVERSION_VERSION_FPGA = payload.Substring(offset, 128).Trim('\0');
			offset += 128;
		}
		
		#endregion
		
		#region Validaters
		
		/// <summary>
		/// The three version validators share one rule: null or longer than 128 characters fails,
		/// and the empty default passes.
		/// </summary>
		protected bool IsValidTIMP017Beamforming_MicVERSION_VERSION_MDO( string timp017beamforming_micversion_version_mdo )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micversion_version_mdo == null)
				||
				(timp017beamforming_micversion_version_mdo.Length < 0)
				||
				(timp017beamforming_micversion_version_mdo.Length > 128)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017Beamforming_MicVERSION_VERSION_APP( string timp017beamforming_micversion_version_app )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micversion_version_app == null)
				||
				(timp017beamforming_micversion_version_app.Length < 0)
				||
				(timp017beamforming_micversion_version_app.Length > 128)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017Beamforming_MicVERSION_VERSION_FPGA( string timp017beamforming_micversion_version_fpga )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micversion_version_fpga == null)
				||
				(timp017beamforming_micversion_version_fpga.Length < 0)
				||
				(timp017beamforming_micversion_version_fpga.Length > 128)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// The accepted range is 0 through 4294967040, which the ID setter's clamp guarantees for
		/// any value it receives.
		/// </summary>
		protected bool IsValidID( uint id )
		{
			bool isValid = true;
			if ( (id < 0) || (id > 4294967040) )
			{
				isValid = false;
			}
			else if ( ((id % 1) != 0) &&(id != 4294967040))
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Same null-and-length rule as the version validators, with a 255-character limit.
		/// </summary>
		protected bool IsValidRmrLabel( string rmrlabel )
		{
			bool isValid = true;
			if
			(
				(rmrlabel == null)
				||
				(rmrlabel.Length < 0)
				||
				(rmrlabel.Length > 255)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		
		#endregion
		
		#region PropertyChanged
		
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler exists and notifications are on; handlers run
		/// synchronously inside the setter, after the value has been stored.
		/// </summary>
		protected virtual void OnPropertyChanged(String name)
		{
			if ( PropertyChanged != null )
			{
				if ( _SendNotification == true )
				{
				 	PropertyChanged( this, new PropertyChangedEventArgs( name ) );
				}
			}	
		}
		
		#endregion
		
	}
}
