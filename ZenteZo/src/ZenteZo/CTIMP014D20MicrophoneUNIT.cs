/*
 * Holds the unit block of a device record, kept in one private struct: model, serial number and
 * PCB version strings, plus an ID and an RmrLabel. Every write goes through a property setter that
 * validates, stores and raises PropertyChanged, and the constructors, SetDefaultValues and
 * SetValues all reuse that path. GetEPACommandPayload and SetEPACommandPayload turn the three
 * strings into, and back from, a fixed 96-character block of three 32-character fields padded with
 * '\0', in parameter order 1 to 3. The static ParameterNumber, MaxParameterSize and PropertyID
 * members describe each field, and GetEPAPayloadLength adds up the sizes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
	public class CTIMP014D20MicrophoneUNIT : INotifyPropertyChanged
	{


		#region INTERN STRUCT
		/// <summary>
		/// Sequential layout with Pack = 1 keeps the fields in declared order with no padding;
		/// within this class the struct only holds values.
		/// </summary>
		[ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1 ) ]
		struct STIMP014D20MicrophoneUNIT
		{
			public String TIMP014D20MicrophoneUNIT_UNIT_MODEL;			// Unit Model
			public String TIMP014D20MicrophoneUNIT_UNIT_SN;			// Unit Serial Number
			public String TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER;			// PCB version
			public UInt32 ID;
			public String RmrLabel;
		};
		#endregion


		#region INTERN ATTRIBUTES
		/// <summary>
		/// One struct instance holds all values; getters read it, and Equals and IsValid read its
		/// fields directly rather than through the properties.
		/// </summary>
		private STIMP014D20MicrophoneUNIT _TIMP014D20MicrophoneUNIT;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		#endregion


		#region CONSTRUCTORS
		public CTIMP014D20MicrophoneUNIT()
		{
			// The struct fields are set to String.Empty before SetDefaultValues runs, so no getter
			// returns null even if an override of SetDefaultValues skips a field.
			this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL = String.Empty;
			this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN = String.Empty;
			this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER = String.Empty;
			this._TIMP014D20MicrophoneUNIT.RmrLabel = String.Empty;

			// SetDefaultValues is virtual and is called from the constructor, so an override in a
			// derived class runs before that class's own constructor body.
			SetDefaultValues();
		}

		public CTIMP014D20MicrophoneUNIT( CTIMP014D20MicrophoneUNIT timp014d20microphoneunit )
			: this()
		{
			// this() sets the defaults first, then SetValues copies each value through its setter;
			// a null argument throws NullReferenceException when its first property is read.
			SetValues( timp014d20microphoneunit );
		}

		~CTIMP014D20MicrophoneUNIT()
		{
		}

		#endregion


		#region INTERN HELPERS
	    /// <summary>
	    /// The gate that OnPropertyChanged checks; while it is false, no PropertyChanged event is
	    /// raised.
	    /// </summary>
	    private bool _SendNotification = true;

		#endregion


		#region PROPERTIES
		public String TIMP014D20MicrophoneUNIT_UNIT_MODEL
		{
			get { return _TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL; }
			// A value that fails validation (null or longer than 32 characters) is dropped
			// silently: the old value stays and no event fires. A valid value raises the event
			// even when it equals the stored one.
			set
			{
				string newValue = value;

				if( IsValidTIMP014D20MicrophoneUNIT_UNIT_MODEL( newValue ) )
				{
					this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL = newValue;
					OnPropertyChanged( "TIMP014D20MicrophoneUNIT_UNIT_MODEL" );
				}
			}
		}

		public String TIMP014D20MicrophoneUNIT_UNIT_SN
		{
			get { return _TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN; }
			set
			{
				string newValue = value;

				if( IsValidTIMP014D20MicrophoneUNIT_UNIT_SN( newValue ) )
				{
					this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN = newValue;
					OnPropertyChanged( "TIMP014D20MicrophoneUNIT_UNIT_SN" );
				}
			}
		}

		public String TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER
		{
			get { return _TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER; }
			set
			{
				string newValue = value;

				if( IsValidTIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER( newValue ) )
				{
					this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER = newValue;
					OnPropertyChanged( "TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER" );
				}
			}
		}

		public UInt32 ID
		{
			get { return _TIMP014D20MicrophoneUNIT.ID; }
			set
			{
				UInt32 newValue = value;

				// Values above 0xffffff00 are clamped rather than rejected, e.g. 0xFFFFFFFF is
				// stored as 0xffffff00, so IsValidID then accepts it.
				if( newValue > 0xffffff00 ) newValue = 0xffffff00;
				if( newValue < 0 ) newValue = 0;

				if( IsValidID( newValue ) )
				{
					this._TIMP014D20MicrophoneUNIT.ID = newValue;
					OnPropertyChanged( "ID" );
				}
			}
		}

		public String RmrLabel
		{
			get { return _TIMP014D20MicrophoneUNIT.RmrLabel; }
			set
			{
				string newValue = value;

				if( IsValidRmrLabel( newValue ) )
				{
					this._TIMP014D20MicrophoneUNIT.RmrLabel = newValue;
					OnPropertyChanged( "RmrLabel" );
				}
			}
		}

		/// <summary>
		/// ParameterNumber gives each field's position in the command payload, and MaxParameterSize
		/// gives its fixed width in characters there.
		/// </summary>
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_MODEL_ParameterNumber { get { return 1; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize { get { return 32; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_MODEL_PropertyID { get { return 1923; } } // From Reference Microphone Version Unit Version
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_SN_ParameterNumber { get { return 2; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_SN_MaxParameterSize { get { return 32; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_SN_PropertyID { get { return 1924; } } // From Reference Microphone Version Unit Version
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }
		public static UInt32 TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 1925; } } // From Reference Microphone Version Unit Version

		/// <summary>
		/// ID and RmrLabel have size 0, so they add nothing to the payload length and are not part
		/// of the command payload.
		/// </summary>
		public static UInt32 ID_ParameterNumber { get { return 0; } }
		public static UInt32 ID_MaxParameterSize { get { return 0; } }
		public static UInt32 ID_PropertyID { get { return 3413; } } // From EPA Configuration File: Unit | 1 | ID
		public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
		public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
		public static UInt32 RmrLabel_PropertyID { get { return 65538; } } // From EPA Configuration File: Unit | 1 | RmrLabel
		#endregion

		#region METHODS
		/// <summary>
		/// The defaults go through the setters, so subscribers attached after construction get one
		/// PropertyChanged per field.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP014D20MicrophoneUNIT_UNIT_MODEL = "";
			this.TIMP014D20MicrophoneUNIT_UNIT_SN = "";
			this.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER = "";
			this.ID = 0;
			this.RmrLabel = "";
		}

		/// <summary>
		/// Each value is copied through its setter, so it is validated again; values from another
		/// instance have already passed the same checks.
		/// </summary>
		public void SetValues( CTIMP014D20MicrophoneUNIT timp014d20microphoneunit )
		{
			this.TIMP014D20MicrophoneUNIT_UNIT_MODEL = timp014d20microphoneunit.TIMP014D20MicrophoneUNIT_UNIT_MODEL;
			this.TIMP014D20MicrophoneUNIT_UNIT_SN = timp014d20microphoneunit.TIMP014D20MicrophoneUNIT_UNIT_SN;
			this.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER = timp014d20microphoneunit.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER;
			this.ID = timp014d20microphoneunit.ID;
			this.RmrLabel = timp014d20microphoneunit.RmrLabel;
		}

		/// <summary>
		/// A null or a different type fails the is test and gives false; the strings are compared
		/// with ==, by value and case-sensitive.
		/// </summary>
		public override bool Equals( Object other )
		{
			if( !( other is CTIMP014D20MicrophoneUNIT )  ) return false;

			return( this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL == ((CTIMP014D20MicrophoneUNIT)other)._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL && 
					this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN == ((CTIMP014D20MicrophoneUNIT)other)._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN && 
					this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER == ((CTIMP014D20MicrophoneUNIT)other)._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER && 
					this._TIMP014D20MicrophoneUNIT.ID == ((CTIMP014D20MicrophoneUNIT)other)._TIMP014D20MicrophoneUNIT.ID &&
					this._TIMP014D20MicrophoneUNIT.RmrLabel == ((CTIMP014D20MicrophoneUNIT)other)._TIMP014D20MicrophoneUNIT.RmrLabel );
		}

		/// <summary>
		/// Only ID is hashed, which stays consistent with Equals because equal objects share an ID;
		/// instances that differ only in their strings hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs the same validators as the setters on the stored values; since setters reject
		/// invalid input, an instance changed only through them returns true.
		/// </summary>
		public virtual bool IsValid()
		{
			return( IsValidTIMP014D20MicrophoneUNIT_UNIT_MODEL( this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_MODEL ) &&
					IsValidTIMP014D20MicrophoneUNIT_UNIT_SN( this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_SN ) &&
					IsValidTIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER( this._TIMP014D20MicrophoneUNIT.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER ) &&
					IsValidID( this._TIMP014D20MicrophoneUNIT.ID ) &&
					IsValidRmrLabel( this._TIMP014D20MicrophoneUNIT.RmrLabel ) );
		}

		public virtual void GetEPAConfigString( ref String configString)
		{
			// 6 is the sub-block number of the unit block, the same value GetEPAMacroString
			// checks; with ID 42 the prefix is "6,42,".
			String beginningOfString = String.Format("{0},{1},", (UInt16)6, this.ID);
			GetEPAConfigString(beginningOfString, ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{      	
		}

		public virtual void GetEPAGroupConfigString(ref String configString)
		{
			// Same sub-block and ID as the config prefix but with no trailing comma, e.g. "6,42".
			configString = String.Format( "{0},{1}", (UInt16)6, this.ID );
		}

		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// macrostring is reset before any case is checked, so the caller always receives a
			// defined value.
			macrostring = String.Empty;
			String beginningOfString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if( subBlockNumber==6 ) // Unit
			{
			    switch (parameterNumber)
			    {
			    case 1:
			        break;
				case 2:
			        break;
				case 3:
			        break;
			    }
			}
		}

		public virtual void GetEPAPayloadLength( ref String payloadLength)
		{
			// 32 + 32 + 32 + 0 = 96; the result is written as the decimal text "96".
			UInt32 uintPayloadLength = TIMP014D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize
					+  TIMP014D20MicrophoneUNIT_UNIT_SN_MaxParameterSize
					+  TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize
					+  ID_MaxParameterSize
			;
			payloadLength = String.Format( "{0}", uintPayloadLength );
		}

		/// <summary>
		/// Appends to whatever payload already holds, in parameter order: model, serial number, PCB
		/// version. The fields are padded with '\0' to their MaxParameterSize.
		/// </summary>
		public virtual void GetEPACommandPayload( ref String payload )
		{
			// PadRight only pads and never truncates, but the setters cap each string at 32
			// characters, so each field adds exactly 32 characters and the block is 96.
			payload += this.TIMP014D20MicrophoneUNIT_UNIT_MODEL.PadRight((int)TIMP014D20MicrophoneUNIT_UNIT_MODEL_MaxParameterSize, '\0');
			payload += this.TIMP014D20MicrophoneUNIT_UNIT_SN.PadRight((int)TIMP014D20MicrophoneUNIT_UNIT_SN_MaxParameterSize, '\0');
			payload += this.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
		}

		public virtual void SetEPACommandPayload( String payload)
		{
            int iPos = 0;

			// Needs at least 96 characters from index 0, or Substring throws
			// ArgumentOutOfRangeException. Trim strips '\0' from both ends, e.g. "MIC1" followed
			// by 28 '\0' gives "MIC1", and a 32-character slice always passes the length check.
			this.TIMP014D20MicrophoneUNIT_UNIT_MODEL = payload.Substring( iPos, 32 ).Trim(new Char[] { '\x00' });
			iPos += 32;
			this.TIMP014D20MicrophoneUNIT_UNIT_SN = payload.Substring( iPos, 32 ).Trim(new Char[] { '\x00' });
			iPos += 32;
			this.TIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER = payload.Substring( iPos, 32 ).Trim(new Char[] { '\x00' });
			// After the last field iPos is 96, the same total that GetEPAPayloadLength reports.
			iPos += 32;
		}

		protected bool IsValidTIMP014D20MicrophoneUNIT_UNIT_MODEL( String timp014d20microphoneunit_unit_model ) // Unit Model
		{
			bool isValid = true;

			// An empty string is accepted; the 32-character limit matches MaxParameterSize, so a
			// stored value always fits its payload field.
			if( ( timp014d20microphoneunit_unit_model == null ) || ( timp014d20microphoneunit_unit_model.Length < 0 ) || ( timp014d20microphoneunit_unit_model.Length > 32 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidTIMP014D20MicrophoneUNIT_UNIT_SN( String timp014d20microphoneunit_unit_sn ) // Unit Serial Number
		{
			bool isValid = true;

			if( ( timp014d20microphoneunit_unit_sn == null ) || ( timp014d20microphoneunit_unit_sn.Length < 0 ) || ( timp014d20microphoneunit_unit_sn.Length > 32 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidTIMP014D20MicrophoneUNIT_UNIT_PCB_NUMBER( String timp014d20microphoneunit_unit_pcb_number ) // PCB version
		{
			bool isValid = true;

			if( ( timp014d20microphoneunit_unit_pcb_number == null ) || ( timp014d20microphoneunit_unit_pcb_number.Length < 0 ) || ( timp014d20microphoneunit_unit_pcb_number.Length > 32 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidID( UInt32 id ) // From EPA Configuration File: Unit | 1 | ID
		{
			bool isValid = true;

			// Accepts 0 through 0xffffff00; because the ID setter clamps first, every value it
			// passes here is accepted.
			if( ( id < 0 )  || ( id > 0xffffff00 ) ) isValid = false;
			else if( ( id % 1 != 0 ) && ( id != 0xffffff00 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidRmrLabel( String rmrlabel ) // From EPA Configuration File: Unit | 1 | RmrLabel
		{
			bool isValid = true;

			// RmrLabel may be up to 255 characters and, unlike the other strings, has no payload
			// field whose width would limit it.
			if( ( rmrlabel == null ) || ( rmrlabel.Length < 0 ) || ( rmrlabel.Length > 255 ) ) isValid = false;

			return isValid;
		}
		#endregion

		#region IMPLEMENTATION: INotifyPropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion

		protected virtual void OnPropertyChanged(String name)
		{
			// The event is raised only when there is at least one subscriber and notifications are
			// switched on.
			if (this.PropertyChanged != null && _SendNotification )
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}


	};
}
