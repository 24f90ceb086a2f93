/*
 * Holds the version block of a device record: one application version text plus an ID and an
 * RmrLabel, kept in a private struct. Each write goes through a property setter that validates,
 * stores and raises PropertyChanged, and the constructors, SetDefaultValues and SetValues reuse
 * those setters. GetEPACommandPayload and SetEPACommandPayload convert the text to and from one
 * 128-character field padded with '\0'. The static ParameterNumber, MaxParameterSize and
 * PropertyID members describe the fields, and GetEPAPayloadLength totals the sizes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
	public class CTIMP014D20MicrophoneVERSION : INotifyPropertyChanged
	{


		#region INTERN STRUCT
		[ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1 ) ]
		struct STIMP014D20MicrophoneVERSION
		{
			public String TIMP014D20MicrophoneVERSION_VERSION_APP_TX;			// Microphone Version text read from Device
			public UInt32 ID;
			public String RmrLabel;
		};
		#endregion


		#region INTERN ATTRIBUTES
		/// <summary>
		/// One struct instance holds all values; getters read it, and Equals and IsValid read its
		/// fields directly.
		/// </summary>
		private STIMP014D20MicrophoneVERSION _TIMP014D20MicrophoneVERSION;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		#endregion


		#region CONSTRUCTORS
		public CTIMP014D20MicrophoneVERSION()
		{
			// The text and label start as String.Empty before SetDefaultValues runs, so the
			// getters never return null even if an override skips a field.
			this._TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX = String.Empty;
			this._TIMP014D20MicrophoneVERSION.RmrLabel = String.Empty;

			// This virtual call from the constructor runs an override before the derived class's
			// constructor body.
			SetDefaultValues();
		}

		public CTIMP014D20MicrophoneVERSION( CTIMP014D20MicrophoneVERSION timp014d20microphoneversion )
			: this()
		{
			// Defaults are applied first by this(), then each value is copied through its setter;
			// a null argument throws NullReferenceException.
			SetValues( timp014d20microphoneversion );
		}

		~CTIMP014D20MicrophoneVERSION()
		{
		}

		#endregion


		#region INTERN HELPERS
	    private bool _SendNotification = true;

		#endregion


		#region PROPERTIES
		public String TIMP014D20MicrophoneVERSION_VERSION_APP_TX
		{
			get { return _TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX; }
			set
			{
				// Text that is null or longer than 128 characters is ignored without an event; a
				// valid value always raises the event, even when it is unchanged.
				string newValue = value;

				if( IsValidTIMP014D20MicrophoneVERSION_VERSION_APP_TX( newValue ) )
				{
					this._TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX = newValue;
					OnPropertyChanged( "TIMP014D20MicrophoneVERSION_VERSION_APP_TX" );
				}
			}
		}

		public UInt32 ID
		{
			get { return _TIMP014D20MicrophoneVERSION.ID; }
			set
			{
				UInt32 newValue = value;

				// Clamps rather than rejects, e.g. 0xFFFFFFFF is stored as 0xffffff00, which
				// IsValidID accepts.
				if( newValue > 0xffffff00 ) newValue = 0xffffff00;
				if( newValue < 0 ) newValue = 0;

				if( IsValidID( newValue ) )
				{
					this._TIMP014D20MicrophoneVERSION.ID = newValue;
					OnPropertyChanged( "ID" );
				}
			}
		}

		public String RmrLabel
		{
			get { return _TIMP014D20MicrophoneVERSION.RmrLabel; }
			set
			{
				string newValue = value;

				if( IsValidRmrLabel( newValue ) )
				{
					this._TIMP014D20MicrophoneVERSION.RmrLabel = newValue;
					OnPropertyChanged( "RmrLabel" );
				}
			}
		}

		/// <summary>
		/// The version text is parameter 1 and fills a fixed 128-character payload field.
		/// </summary>
		public static UInt32 TIMP014D20MicrophoneVERSION_VERSION_APP_TX_ParameterNumber { get { return 1; } }
		public static UInt32 TIMP014D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize { get { return 128; } }
		public static UInt32 TIMP014D20MicrophoneVERSION_VERSION_APP_TX_PropertyID { get { return 1922; } } // From Reference Microphone Version Application Version

		/// <summary>
		/// ID and RmrLabel have size 0, so they add nothing to the payload length.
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
		/// The defaults go through the setters, so subscribers attached after construction are
		/// notified of each field.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP014D20MicrophoneVERSION_VERSION_APP_TX = "";
			this.ID = 0;
			this.RmrLabel = "";
		}

		public void SetValues( CTIMP014D20MicrophoneVERSION timp014d20microphoneversion )
		{
			this.TIMP014D20MicrophoneVERSION_VERSION_APP_TX = timp014d20microphoneversion.TIMP014D20MicrophoneVERSION_VERSION_APP_TX;
			this.ID = timp014d20microphoneversion.ID;
			this.RmrLabel = timp014d20microphoneversion.RmrLabel;
		}

		/// <summary>
		/// A null or a different type returns false; all three stored values must match, and the
		/// strings are compared by value.
		/// </summary>
		public override bool Equals( Object other )
		{
			if( !( other is CTIMP014D20MicrophoneVERSION )  ) return false;

			return( this._TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX == ((CTIMP014D20MicrophoneVERSION)other)._TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX && 
					this._TIMP014D20MicrophoneVERSION.ID == ((CTIMP014D20MicrophoneVERSION)other)._TIMP014D20MicrophoneVERSION.ID &&
					this._TIMP014D20MicrophoneVERSION.RmrLabel == ((CTIMP014D20MicrophoneVERSION)other)._TIMP014D20MicrophoneVERSION.RmrLabel );
		}

		/// <summary>
		/// Hashing only ID stays consistent with Equals, since equal instances share an ID.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Repeats the setter checks on the stored values; an instance changed only through the
		/// setters always passes.
		/// </summary>
		public virtual bool IsValid()
		{
			return( IsValidTIMP014D20MicrophoneVERSION_VERSION_APP_TX( this._TIMP014D20MicrophoneVERSION.TIMP014D20MicrophoneVERSION_VERSION_APP_TX ) &&
					IsValidID( this._TIMP014D20MicrophoneVERSION.ID ) &&
					IsValidRmrLabel( this._TIMP014D20MicrophoneVERSION.RmrLabel ) );
		}

		public virtual void GetEPAConfigString( ref String configString)
		{
			// 5 is the version sub-block number, the value GetEPAMacroString checks; with ID 7 the
			// prefix is "5,7,".
			String beginningOfString = String.Format("{0},{1},", (UInt16)5, this.ID);
			GetEPAConfigString(beginningOfString, ref configString);
		}

		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{      	
		}

		public virtual void GetEPAGroupConfigString(ref String configString)
		{
			// Gives, e.g., "5,7", with no trailing comma.
			configString = String.Format( "{0},{1}", (UInt16)5, this.ID );
		}

		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// macrostring is always cleared, so the caller never keeps an earlier value.
			macrostring = String.Empty;
			String beginningOfString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if( subBlockNumber==5 ) // Version
			{
			}
		}

		public virtual void GetEPAPayloadLength( ref String payloadLength)
		{
			// 128 + 0 = 128, returned as the text "128".
			UInt32 uintPayloadLength = TIMP014D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize
					+  ID_MaxParameterSize
			;
			payloadLength = String.Format( "{0}", uintPayloadLength );
		}

		/// <summary>
		/// Appends to the existing payload and pads the text with '\0' to 128 characters.
		/// </summary>
		public virtual void GetEPACommandPayload( ref String payload )
		{
			// The setter limits the text to 128 characters and PadRight fills up to 128, so
			// exactly 128 characters are appended.
			payload += this.TIMP014D20MicrophoneVERSION_VERSION_APP_TX.PadRight((int)TIMP014D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize, '\0');
		}

		public virtual void SetEPACommandPayload( String payload)
		{
            int iPos = 0;

			// The payload must hold at least 128 characters, or Substring throws
			// ArgumentOutOfRangeException; '\0' is trimmed from both ends, e.g. "1.0.3" plus 123
			// '\0' gives "1.0.3".
			this.TIMP014D20MicrophoneVERSION_VERSION_APP_TX = payload.Substring( iPos, 128 ).Trim(new Char[] { '\x00' });
			iPos += 128;
		}

		protected bool IsValidTIMP014D20MicrophoneVERSION_VERSION_APP_TX( String timp014d20microphoneversion_version_app_tx ) // Microphone Version text read from Device
		{
			bool isValid = true;

			// Empty text is accepted; the 128 limit matches MaxParameterSize, so a stored value
			// always fits its payload field.
			if( ( timp014d20microphoneversion_version_app_tx == null ) || ( timp014d20microphoneversion_version_app_tx.Length < 0 ) || ( timp014d20microphoneversion_version_app_tx.Length > 128 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidID( UInt32 id ) // From EPA Configuration File: Unit | 1 | ID
		{
			bool isValid = true;

			// Accepts 0 through 0xffffff00; the ID setter clamps first, so it always passes here.
			if( ( id < 0 )  || ( id > 0xffffff00 ) ) isValid = false;
			else if( ( id % 1 != 0 ) && ( id != 0xffffff00 ) ) isValid = false;

			return isValid;
		}

		protected bool IsValidRmrLabel( String rmrlabel ) // From EPA Configuration File: Unit | 1 | RmrLabel
		{
			bool isValid = true;

			// The label may be up to 255 characters; null is rejected, so the label is never null.
			if( ( rmrlabel == null ) || ( rmrlabel.Length < 0 ) || ( rmrlabel.Length > 255 ) ) isValid = false;

			return isValid;
		}
		#endregion

		#region IMPLEMENTATION: INotifyPropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion

		protected virtual void OnPropertyChanged(String name)
		{
			// Raised only when at least one handler is attached and notifications are on.
			if (this.PropertyChanged != null && _SendNotification )
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}


	};
}
