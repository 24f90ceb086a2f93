/*
 * Holds four version strings, a numeric ID and a label for one device block, validating each value
 * in its setter and raising PropertyChanged on every accepted write. All values live in the
 * private struct field, which Equals, IsValid and AssertValid read directly, while constructors,
 * SetDefaultValues and SetValues go through the property setters. The static parameter info fixes
 * each version string's slot at 129 characters. The EPA methods use those sizes to write the four
 * strings as one fixed-width, NUL-padded payload and to read them back in the same order. Config
 * strings are prefixed with block number 3 and the ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
	public class CTIMP018D20Microphone_ExpVERSION : INotifyPropertyChanged
	{
		// Default Constructor
		public CTIMP018D20Microphone_ExpVERSION()
		{
			// The struct's strings start as null. Setting them to empty here makes them non-null
			// before the virtual SetDefaultValues runs, so an override that skips a field still
			// leaves a value every validator accepts.
			_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO = string.Empty;
			_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA = string.Empty;
			_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = string.Empty;
			_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = string.Empty;
			_TIMP018D20Microphone_ExpVERSION.RmrLabel = string.Empty;

			// SetDefaultValues is virtual, so a subclass override runs here during base
			// construction, before the subclass's own constructor body.
			this.SetDefaultValues();
		}

		// Copy Constructor
		public CTIMP018D20Microphone_ExpVERSION(CTIMP018D20Microphone_ExpVERSION timp018d20microphone_expversion)
			: this()
		{
			// this() has already applied defaults. SetValues then overwrites all six values
			// through the setters, raising PropertyChanged for each. A null source throws
			// NullReferenceException on the first read.
			SetValues(timp018d20microphone_expversion);
		}

		// Destructor
		~CTIMP018D20Microphone_ExpVERSION()
		{
		}

		// Public properties
		public string TIMP018D20Microphone_ExpVERSION_VERSION_MDO
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO;
			}
			set
			{
				string newTIMP018D20Microphone_ExpVERSION_VERSION_MDO = value;

				// A rejected value (null or longer than 129 characters) is dropped silently: the
				// stored string keeps its previous value and no event is raised. An accepted value
				// raises PropertyChanged even when it equals the current one.
				if (IsValidTIMP018D20Microphone_ExpVERSION_VERSION_MDO(newTIMP018D20Microphone_ExpVERSION_VERSION_MDO))
				{
					_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO = newTIMP018D20Microphone_ExpVERSION_VERSION_MDO;
					OnPropertyChanged("TIMP018D20Microphone_ExpVERSION_VERSION_MDO");
				}
			}
		}

		public string TIMP018D20Microphone_ExpVERSION_VERSION_FPGA
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA;
			}
			set
			{
				string newTIMP018D20Microphone_ExpVERSION_VERSION_FPGA = value;

				if (IsValidTIMP018D20Microphone_ExpVERSION_VERSION_FPGA(newTIMP018D20Microphone_ExpVERSION_VERSION_FPGA))
				{
					_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA = newTIMP018D20Microphone_ExpVERSION_VERSION_FPGA;
					OnPropertyChanged("TIMP018D20Microphone_ExpVERSION_VERSION_FPGA");
				}
			}
		}

		public string TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER;
			}
			set
			{
				string newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = value;

				if (IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER(newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER))
				{
					_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER;
					OnPropertyChanged("TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER");
				}
			}
		}

		public string TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE;
			}
			set
			{
				string newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = value;

				if (IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE(newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE))
				{
					_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = newTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE;
					OnPropertyChanged("TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE");
				}
			}
		}
		
		public uint ID
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.ID;
			}
			set
			{
				// Values above 4294967040 are clamped rather than rejected; for example, setting
				// 4294967295 stores 4294967040. After clamping, every uint passes IsValidID, so
				// this setter always stores the value and notifies.
				uint	newID = value;

				// impose max and min values if value is outside of range
				if(newID > 4294967040)
				{
					newID = 4294967040;
				}
				if(newID < 0)
				{
					newID = 0;
				}

				if(IsValidID(newID))
				{
					_TIMP018D20Microphone_ExpVERSION.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// The label accepts up to 255 characters, unlike the 129-character version strings. It is
		/// not part of the EPA payload or its length.
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return _TIMP018D20Microphone_ExpVERSION.RmrLabel;
			}
			set
			{
				string newRmrLabel = value;

				if (IsValidRmrLabel(newRmrLabel))
				{
					_TIMP018D20Microphone_ExpVERSION.RmrLabel = newRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		/// <summary>
		/// This method is compiled away unless DEBUG is defined. It checks the stored values
		/// directly against the same validators the setters use.
		/// </summary>
		[Conditional("DEBUG")]
		void AssertValid()
		{
			Debug.Assert(IsValidTIMP018D20Microphone_ExpVERSION_VERSION_MDO(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO));
			Debug.Assert(IsValidTIMP018D20Microphone_ExpVERSION_VERSION_FPGA(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA));
			Debug.Assert(IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER));
			Debug.Assert(IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE));

			Debug.Assert(IsValidID(_TIMP018D20Microphone_ExpVERSION.ID));
			Debug.Assert(IsValidRmrLabel(_TIMP018D20Microphone_ExpVERSION.RmrLabel));
		}


		// Class Parameter Info
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_MDO_ParameterNumber
		{
			// Parameter numbers 1 to 4 give the order of the version strings, and
			// GetEPACommandPayload and SetEPACommandPayload lay them out in that same order.
			get { return 1; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize
		{
			// The MaxParameterSize values act as exact slot widths: GetEPACommandPayload pads to
			// them, SetEPACommandPayload slices by them, and GetEPAPayloadLength sums them.
			get { return 129; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_MDO_PropertyID
		{
			get { return 2237; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_ParameterNumber
		{
			get { return 2; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize
		{
			get { return 129; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_PropertyID
		{
			get { return 2238; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_ParameterNumber
		{
			get { return 3; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_MaxParameterSize
		{
			get { return 129; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_PropertyID
		{
			get { return 2239; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_ParameterNumber
		{
			get { return 4; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_MaxParameterSize
		{
			get { return 129; }
		}
		public static uint TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_PropertyID
		{
			get { return 2240; }
		}

		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0, so they take no space in the
		/// fixed-width payload.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return 0; }
		}
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}
		public static uint ID_PropertyID
		{
			get { return 3413; }
		}

		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}


		// Public methods
		public virtual void SetDefaultValues()
		{
			// Each default is assigned through its setter, so it passes validation and raises
			// PropertyChanged. Empty strings and ID 0 are all inside the accepted ranges.
			TIMP018D20Microphone_ExpVERSION_VERSION_MDO = "";
			TIMP018D20Microphone_ExpVERSION_VERSION_FPGA = "";
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = "";
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = "";
	
			ID = 0;
			RmrLabel = "";

		}

		public void SetValues(CTIMP018D20Microphone_ExpVERSION timp018d20microphone_expversion)
		{
			// Values are read through the source's getters and written through this object's
			// setters one at a time, so handlers can observe a partly copied state between events.
			TIMP018D20Microphone_ExpVERSION_VERSION_MDO = timp018d20microphone_expversion.TIMP018D20Microphone_ExpVERSION_VERSION_MDO;
			TIMP018D20Microphone_ExpVERSION_VERSION_FPGA = timp018d20microphone_expversion.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA;
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = timp018d20microphone_expversion.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER;
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = timp018d20microphone_expversion.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE;

			ID = timp018d20microphone_expversion.ID;
			RmrLabel = timp018d20microphone_expversion.RmrLabel;

		}


		// Overrides
		public override bool Equals(object other)
		{
			// Compares all six stored values. Strings use ordinal == comparison, so a difference
			// only in letter case makes the objects unequal.
			return other is CTIMP018D20Microphone_ExpVERSION &&
				_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO &&
				_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA &&
				_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER &&
				_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE &&
				_TIMP018D20Microphone_ExpVERSION.ID == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.ID &&
				_TIMP018D20Microphone_ExpVERSION.RmrLabel == ((CTIMP018D20Microphone_ExpVERSION)other)._TIMP018D20Microphone_ExpVERSION.RmrLabel;
		}

		public override int GetHashCode()
		{
			// Hashing only ID stays consistent with Equals, because equal objects always share an
			// ID. Objects that differ only in their strings get the same hash.
			return ID.GetHashCode();
		}


		// Validity methods
		public virtual bool IsValid()
		{
			// Returns true when every stored value passes its validator. Since the setters reject
			// anything invalid, this holds for any instance whose values were set only through
			// them.
			return 
				IsValidTIMP018D20Microphone_ExpVERSION_VERSION_MDO(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO) &&
				IsValidTIMP018D20Microphone_ExpVERSION_VERSION_FPGA(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA) &&
				IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER) &&
				IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE(_TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE) &&
				IsValidID(_TIMP018D20Microphone_ExpVERSION.ID) &&
				IsValidRmrLabel(_TIMP018D20Microphone_ExpVERSION.RmrLabel);
		}

		// EPA related methods
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix from block number 3 and the ID (ID 7 gives "3,7,") and hands it to
			// the two-argument overload, which receives configString by ref.
			string configBeginning = string.Format("{0},{1},", (ushort)3, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Overwrites configString rather than appending to it, and adds no trailing comma: ID
			// 7 gives "3,7".
			configString = string.Format("{0},{1}", (ushort)3, ID);
		}

		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// macrostring is cleared first and no branch below assigns it, so the result here is
			// an empty string for any sub-block and parameter number.
			macrostring = string.Empty;

			string intropms = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if(subBlockNumber == (uint)3)
			{
				switch (parameterNumber)
				{
					case (uint)1:
						break;
					case (uint)2:
						break;
					case (uint)3:
						break;
					case (uint)4:
						break;
				}
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the slot sizes: 129 × 4 + 0 = 516, which matches the number of characters
			// GetEPACommandPayload appends and SetEPACommandPayload reads.
			uint pl = TIMP018D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize + TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize + TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_MaxParameterSize + TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_MaxParameterSize + ID_MaxParameterSize;

			payloadLength = string.Format("{0}",pl);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends to whatever the caller already has in payload. Each string is padded out to
			// 129 chars with '\0'.
			payload += _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_MDO.PadRight((int)TIMP018D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
			// The order here must match SetEPACommandPayload. PadRight never truncates, but setter
			// validation caps every string at 129 characters, so each slot is exactly 129 wide and
			// the four together add 516 characters.
			payload += _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
			payload += _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER.PadRight((int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_MaxParameterSize, '\0');
			payload += _TIMP018D20Microphone_ExpVERSION.TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE.PadRight((int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_MaxParameterSize, '\0');
	
		}

		public virtual void SetEPACommandPayload(string payload)
		{
			// Slices fixed 129-character windows at offsets 0, 129, 258 and 387. The payload must
			// hold at least 516 characters or Substring throws ArgumentOutOfRangeException;
			// anything past 516 is ignored.
			int offset = 0;
			// Trim('\0') strips NUL padding from both ends, so a value that itself began or ended
			// with NUL does not come back unchanged. The result is at most 129 characters and
			// always passes the setter.
			TIMP018D20Microphone_ExpVERSION_VERSION_MDO = payload.Substring(offset, (int)TIMP018D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018D20Microphone_ExpVERSION_VERSION_MDO_MaxParameterSize;
			TIMP018D20Microphone_ExpVERSION_VERSION_FPGA = payload.Substring(offset, (int)TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018D20Microphone_ExpVERSION_VERSION_FPGA_MaxParameterSize;
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER = payload.Substring(offset, (int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER_MaxParameterSize;
			TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE = payload.Substring(offset, (int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE_MaxParameterSize;

		}


		// Property validity methods
		protected bool IsValidTIMP018D20Microphone_ExpVERSION_VERSION_MDO(string timp018d20microphone_expversion_version_mdo)
		{
			bool valid = true;

			// Null or more than 129 characters is invalid. The empty string, which is the default,
			// is valid.
			if (timp018d20microphone_expversion_version_mdo == null || timp018d20microphone_expversion_version_mdo.Length < 0 || timp018d20microphone_expversion_version_mdo.Length > 129)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidTIMP018D20Microphone_ExpVERSION_VERSION_FPGA(string timp018d20microphone_expversion_version_fpga)
		{
			bool valid = true;

			if (timp018d20microphone_expversion_version_fpga == null || timp018d20microphone_expversion_version_fpga.Length < 0 || timp018d20microphone_expversion_version_fpga.Length > 129)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER(string timp018d20microphone_expversion_version_app_rx_master)
		{
			bool valid = true;

			if (timp018d20microphone_expversion_version_app_rx_master == null || timp018d20microphone_expversion_version_app_rx_master.Length < 0 || timp018d20microphone_expversion_version_app_rx_master.Length > 129)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidTIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE(string timp018d20microphone_expversion_version_app_rx_slave)
		{
			bool valid = true;

			if (timp018d20microphone_expversion_version_app_rx_slave == null || timp018d20microphone_expversion_version_app_rx_slave.Length < 0 || timp018d20microphone_expversion_version_app_rx_slave.Length > 129)
			{
				valid = false;
			}

			return valid;
		}
		
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			
			// Only values above 4294967040 fail, so the whole range 0 to 4294967040 is accepted.
			if(id < 0 || id > 4294967040)
			{
				valid = false;
			}
			else if(((id % 1) != 0) && id != 4294967040)
			{
				valid = false;
			}
			
			return valid;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool valid = true;

			// Labels may be empty and up to 255 characters long; null is rejected.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}

			return valid;
		}


		// Notification methods
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			// The event fires only when a handler is attached and _SendNotification is true. The
			// name passed is the property's own name.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}


		// Private Member
#pragma warning disable 0649
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		struct STIMP018D20Microphone_ExpVERSION
		{
			public string TIMP018D20Microphone_ExpVERSION_VERSION_MDO;
			public string TIMP018D20Microphone_ExpVERSION_VERSION_FPGA;
			public string TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER;
			public string TIMP018D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE;

			public uint ID;
			public string RmrLabel;
		};
#pragma warning restore 0649

		/// <summary>
		/// All state sits in this struct. Because it is held in a field, not a property,
		/// assignments such as _TIMP018D20Microphone_ExpVERSION.ID = newID change the stored value
		/// in place rather than a copy.
		/// </summary>
		STIMP018D20Microphone_ExpVERSION _TIMP018D20Microphone_ExpVERSION;

		// Unknown Children
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		private bool _SendNotification = true;
	}
}
