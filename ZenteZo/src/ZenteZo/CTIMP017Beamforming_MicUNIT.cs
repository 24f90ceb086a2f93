/*
 * Holds one mic-unit record of three text fields (unit model, serial number, PCB number), plus a
 * numeric ID and a label. All five live in one private struct that is reached only through
 * validating properties. Each setter checks its value and stores it only if it passes, then raises
 * PropertyChanged; a rejected value is dropped without an error. The constructor seeds the struct
 * with empty strings and then runs SetDefaultValues through the same setters, and the copy
 * constructor applies SetValues on top of that. The text fields travel as a fixed-width
 * 96-character payload, written in model, serial, PCB order by GetEPACommandPayload and read back
 * in that order by SetEPACommandPayload, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{	
	public class CTIMP017Beamforming_MicUNIT:INotifyPropertyChanged
	{		
		#region Structure
		
		/// <summary>
		/// Backing store for every property value; because it is a struct held in a field, the
		/// properties read and change it in place rather than through a copy.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct STIMP017Beamforming_MicUNIT
		{
			public string TIMP017Beamforming_MicUNIT_UNIT_MODEL;
			public string TIMP017Beamforming_MicUNIT_UNIT_SN;
			public string TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			public uint ID;
			public string RmrLabel;
		};
		
		#endregion

		#region Members
		
		/// <summary>
		/// The single backing instance; Equals and IsValid read it directly, while all other access
		/// goes through the properties.
		/// </summary>
		private STIMP017Beamforming_MicUNIT _TIMP017Beamforming_MicUNIT;		
		protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Gate for OnPropertyChanged: events are raised only while this is true.
		/// </summary>
		private bool _SendNotification = true;
		
		#endregion
		
		/// <summary>
		/// Puts String.Empty into the string fields before SetDefaultValues runs, so no string
		/// field is null once the setters take over; ID needs no seeding because a uint field
		/// starts at 0.
		/// </summary>
		public CTIMP017Beamforming_MicUNIT()
		{

			_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL = String.Empty;
			_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN = String.Empty;
			_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = String.Empty;
			_TIMP017Beamforming_MicUNIT.RmrLabel = String.Empty;

			SetDefaultValues();
		}

		/// <summary>
		/// Runs the default constructor first, then copies each value from the source through the
		/// setters; a null source throws NullReferenceException at the first property read inside
		/// SetValues.
		/// </summary>
		public CTIMP017Beamforming_MicUNIT(CTIMP017Beamforming_MicUNIT timp017beamforming_micunit) : this()
		{
			SetValues( timp017beamforming_micunit );
		}

		~CTIMP017Beamforming_MicUNIT()
		{

		}

        #region Properties
		
		/// <summary>
		/// Setter pattern shared by all five properties: the validator decides, a rejected value
		/// (null or longer than 32 characters here) leaves the old value in place with no
		/// exception, and an accepted value raises PropertyChanged even when it equals the current
		/// one.
		/// </summary>
		public  string TIMP017Beamforming_MicUNIT_UNIT_MODEL
		{
			get
			{
				return _TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL;
			}
			set
			{
				string newTIMP017Beamforming_MicUNIT_UNIT_MODEL = value;
				if ( IsValidTIMP017Beamforming_MicUNIT_UNIT_MODEL( newTIMP017Beamforming_MicUNIT_UNIT_MODEL ) == true )
				{
					_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL = newTIMP017Beamforming_MicUNIT_UNIT_MODEL;
					OnPropertyChanged("TIMP017Beamforming_MicUNIT_UNIT_MODEL");
				}
			}
		}
		
		public  string TIMP017Beamforming_MicUNIT_UNIT_SN
		{
			get
			{
				return _TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN;
			}
			set
			{
				string newTIMP017Beamforming_MicUNIT_UNIT_SN = value;
				if ( IsValidTIMP017Beamforming_MicUNIT_UNIT_SN( newTIMP017Beamforming_MicUNIT_UNIT_SN ) == true )
				{
					_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN = newTIMP017Beamforming_MicUNIT_UNIT_SN;
					OnPropertyChanged("TIMP017Beamforming_MicUNIT_UNIT_SN");
				}
			}
		}
		
		public  string TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER
		{
			get
			{
				return _TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			}
			set
			{
				string newTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = value;
				if ( IsValidTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER( newTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER ) == true )
				{
					_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = newTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER;
					OnPropertyChanged("TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER");
				}
			}
		}
		
		/// <summary>
		/// Values above 4294967040 are clamped before validation, so 4294967295 is stored as
		/// 4294967040; any other uint passes IsValidID and is stored as given.
		/// </summary>
		public  UInt32 ID
		{
			get
			{
				return _TIMP017Beamforming_MicUNIT.ID;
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
					_TIMP017Beamforming_MicUNIT.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Accepts up to 255 characters, wider than the 32 of the text fields, and is not written
		/// or read by the payload methods.
		/// </summary>
		public  string RmrLabel
		{
			get
			{
				return _TIMP017Beamforming_MicUNIT.RmrLabel;
			}
			set
			{
				string newRmrLabel = value;
				if ( IsValidRmrLabel( newRmrLabel ) == true )
				{
					_TIMP017Beamforming_MicUNIT.RmrLabel = newRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		#endregion
		
		#region Static Members


			/// <summary>
			/// Each text field has a parameter number (1, 2, 3, matching payload order), a maximum
			/// size of 32 used for padding in GetEPACommandPayload and for the sum in
			/// GetEPAPayloadLength, and a fixed property ID. The validators and
			/// SetEPACommandPayload repeat the literal 32, so a size change must be made in all of
			/// those places.
			/// </summary>
			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber
			{
				get
				{
					return 1;
				}
			}

			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize
			{
				get
				{
					return 32;
				}
			}


			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_MODEL_PropertyID
			{
				get
				{
					return 1553;
				}
			}

			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_SN_ParameterNumber
			{
				get
				{
					return 2;
				}
			}

			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_SN_MaxParameterSize
			{
				get
				{
					return 32;
				}
			}


			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_SN_PropertyID
			{
				get
				{
					return 1554;
				}
			}

			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber
			{
				get
				{
					return 3;
				}
			}

			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize
			{
				get
				{
					return 32;
				}
			}


			public static UInt32 TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID
			{
				get
				{
					return 1555;
				}
			}

			/// <summary>
			/// ID and RmrLabel report parameter number 0 and size 0, so ID adds nothing to the
			/// payload length, and neither value is placed in the payload.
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
		/// Resets through the setters rather than the struct, so every reset raises PropertyChanged
		/// for any subscriber; empty strings and 0 all pass validation.
		/// </summary>
		public virtual  void SetDefaultValues()
		{
			TIMP017Beamforming_MicUNIT_UNIT_MODEL = "";
			TIMP017Beamforming_MicUNIT_UNIT_SN = "";
			TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
			ID = 0;
			RmrLabel = "";

		}

		/// <summary>
		/// Copies field by field through the setters, so the source's values are validated again
		/// and this object's PropertyChanged fires once per accepted field.
		/// </summary>
		public  void SetValues( CTIMP017Beamforming_MicUNIT timp017beamforming_micunit )
		{
			TIMP017Beamforming_MicUNIT_UNIT_MODEL = timp017beamforming_micunit.TIMP017Beamforming_MicUNIT_UNIT_MODEL;
			TIMP017Beamforming_MicUNIT_UNIT_SN = timp017beamforming_micunit.TIMP017Beamforming_MicUNIT_UNIT_SN;
			TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = timp017beamforming_micunit.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER;
			ID = timp017beamforming_micunit.ID;
			RmrLabel = timp017beamforming_micunit.RmrLabel;

		}

		/// <summary>
		/// Equal only when all five stored values match, with strings compared ordinally; null or
		/// an object of any other type gives false.
		/// </summary>
		public override  bool Equals( System.Object other )
		{
			bool result = false;
			if ( other is CTIMP017Beamforming_MicUNIT )
			{
				if ( 
					(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL == (other as CTIMP017Beamforming_MicUNIT)._TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL)
					&&
					(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN == (other as CTIMP017Beamforming_MicUNIT)._TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN)
					&&
					(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER == (other as CTIMP017Beamforming_MicUNIT)._TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER)
					&&
					(_TIMP017Beamforming_MicUNIT.ID == (other as CTIMP017Beamforming_MicUNIT)._TIMP017Beamforming_MicUNIT.ID)
					&&
					(_TIMP017Beamforming_MicUNIT.RmrLabel == (other as CTIMP017Beamforming_MicUNIT)._TIMP017Beamforming_MicUNIT.RmrLabel)
					)
					result = true;
			}
			return result;
		}

		/// <summary>
		/// Hashes on ID alone, which stays consistent with Equals because equal objects share an
		/// ID; objects that differ only in text fields get the same hash.
		/// </summary>
		public override  int GetHashCode()
		{
			return ID.GetHashCode();
		}			

		/// <summary>
		/// Re-applies the setter validators to the stored values and stops at the first one that
		/// fails.
		/// </summary>
		public virtual  bool IsValid()
		{
			return (
					(IsValidTIMP017Beamforming_MicUNIT_UNIT_MODEL(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_MODEL))
					&&
					(IsValidTIMP017Beamforming_MicUNIT_UNIT_SN(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_SN))
					&&
					(IsValidTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER(_TIMP017Beamforming_MicUNIT.TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER))
					&&
					(IsValidID(_TIMP017Beamforming_MicUNIT.ID))
					&&
					(IsValidRmrLabel(_TIMP017Beamforming_MicUNIT.RmrLabel))
					);
		}

		/// <summary>
		/// Builds a prefix of block number 16 and then ID, each followed by a comma, and passes it
		/// to the two-argument overload; for ID 5 the prefix is "16,5,".
		/// </summary>
		public virtual  void GetEPAConfigString( ref String configString )
		{
        	string configBeginning = string.Format("{0},{1},",
    												(UInt16)16,
    												ID
    												);
			GetEPAConfigString( configBeginning, ref configString );
		}
		
		public virtual  void GetEPAConfigString(string configBeginning, ref String configString )
		{

		}
		
		/// <summary>
		/// Replaces configString rather than appending to it: for ID 5 it becomes "16,5", without
		/// the trailing comma that the config prefix has.
		/// </summary>
		public virtual  void GetEPAGroupConfigString( ref String configString )
		{
   			configString = string.Format("{0},{1}",
   										(UInt16)16,
   										ID	
   										);
		}
		
		/// <summary>
		/// Clears macrostring first, so none of the caller's old text survives; the prefix reads
		/// prefix,block,parameter with a trailing comma, such as "X,16,2,", and the switch is
		/// reached only when subBlockNumber is 16.
		/// </summary>
		public virtual  void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring )
		{
			macrostring = string.Empty;
			string macroBeginning = string.Format("{0},{1},{2},",
													prefix,
													subBlockNumber,
													parameterNumber
													);
			if ( subBlockNumber == 16 )
			{
				switch (parameterNumber)
				{			
					default: break;
				}
			}			
		}
		
		/// <summary>
		/// Sums the maximum sizes, 32 + 32 + 32 + 0 = 96, and returns the string "96", which
		/// matches the characters that GetEPACommandPayload appends and SetEPACommandPayload reads.
		/// </summary>
		public virtual void GetEPAPayloadLength( ref string payloadLength )
		{
			UInt32 payloadCalc = 0;
			payloadCalc += TIMP017Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize;
			payloadCalc += TIMP017Beamforming_MicUNIT_UNIT_SN_MaxParameterSize;
			payloadCalc += TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
			payloadCalc += ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadCalc);

		}
		
		/// <summary>
		/// Appends to whatever payload already holds, so the caller decides what comes before.
		/// PadRight fills with NULs up to 32 and never truncates, and since the validators cap each
		/// field at 32, each field takes exactly 32 characters; a model of "AB" becomes "AB"
		/// followed by 30 NULs.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{

			payload += TIMP017Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)TIMP017Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += TIMP017Beamforming_MicUNIT_UNIT_SN.PadRight((int)TIMP017Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}
		
		/// <summary>
		/// Reads 32-character slices at offsets 0, 32 and 64 in model, serial, PCB order, so the
		/// record must start at index 0 and span at least 96 characters, or Substring throws
		/// ArgumentOutOfRangeException. Trim('\0') strips NULs from both ends, removing the
		/// padding, and the result of at most 32 characters always passes the setter.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int offset = 0;

			TIMP017Beamforming_MicUNIT_UNIT_MODEL = payload.Substring(offset, 32).Trim('\0');
			offset += 32;
			TIMP017Beamforming_MicUNIT_UNIT_SN = payload.Substring(offset, 32).Trim('\0');
			offset += 32;
			TIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER = payload.Substring(offset, 32).Trim('\0');
			offset += 32;
		}
		
		#endregion
		
		#region Validaters
		
		/// <summary>
		/// The three text validators share one rule: null or more than 32 characters fails, while
		/// the empty default passes.
		/// </summary>
		protected bool IsValidTIMP017Beamforming_MicUNIT_UNIT_MODEL( string timp017beamforming_micunit_unit_model )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micunit_unit_model == null)
				||
				(timp017beamforming_micunit_unit_model.Length < 0)
				||
				(timp017beamforming_micunit_unit_model.Length > 32)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017Beamforming_MicUNIT_UNIT_SN( string timp017beamforming_micunit_unit_sn )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micunit_unit_sn == null)
				||
				(timp017beamforming_micunit_unit_sn.Length < 0)
				||
				(timp017beamforming_micunit_unit_sn.Length > 32)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		protected bool IsValidTIMP017Beamforming_MicUNIT_UNIT_PCB_NUMBER( string timp017beamforming_micunit_unit_pcb_number )
		{
			bool isValid = true;
			if
			(
				(timp017beamforming_micunit_unit_pcb_number == null)
				||
				(timp017beamforming_micunit_unit_pcb_number.Length < 0)
				||
				(timp017beamforming_micunit_unit_pcb_number.Length > 32)
			)
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Accepts 0 through 4294967040; because the ID setter clamps first, any value handed to
		/// that setter ends up stored.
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
		/// Same rule as the text validators, with a 255-character limit instead.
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
		/// Fires only if a handler is attached and notifications are enabled; handlers run
		/// synchronously inside the setter, after the new value has been stored.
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
