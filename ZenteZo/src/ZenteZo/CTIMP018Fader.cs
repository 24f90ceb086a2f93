/*
 * Holds a validated ID and label plus one child CTIMP018FaderLEVEL object, raising PropertyChanged
 * when the ID or label accepts a new value. Construction sets defaults, including giving the child
 * ID 1, and the copy constructor builds a new child from the source's child. Config strings use
 * block number 10 and the ID, and the same prefix is passed on to the child. Macro requests for
 * sub-block 1 are forwarded to the child with an extended prefix, and the fader adds nothing to
 * the EPA payload itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Linq;

namespace ZenteZo
{
	public class CTIMP018Fader : INotifyPropertyChanged
	{
		// Default Constructor
		public CTIMP018Fader()
		{
	
			// Makes the label non-null before the virtual SetDefaultValues runs.
			_TIMP018Fader.RmrLabel = string.Empty;

			this.SetDefaultValues();
		}

		// Copy Constructor
		public CTIMP018Fader(CTIMP018Fader timp018fader)
			: this()
		{
			SetValues(timp018fader);
		}

		// Destructor
		~CTIMP018Fader()
		{
		}

		// Public properties
		public uint ID
		{
			get
			{
				return _TIMP018Fader.ID;
			}
			set
			{
				// Anything above 4294967040 is clamped down to it; for example, 4294967295 becomes
				// 4294967040. Every clamped value passes IsValidID, so this setter always stores
				// the value and notifies.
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
					_TIMP018Fader.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get
			{
				return _TIMP018Fader.RmrLabel;
			}
			set
			{
				string newRmrLabel = value;

				if (IsValidRmrLabel(newRmrLabel))
				{
					_TIMP018Fader.RmrLabel = newRmrLabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		public CTIMP018FaderLEVEL TIMP018FaderLEVEL
		{
			// Neither accessor validates or raises PropertyChanged. If null is set here,
			// SetDefaultValues and Equals throw NullReferenceException when they reach the child.
			get{ return _TIMP018FaderLEVEL; }
			set{ _TIMP018FaderLEVEL = value; }
		}

		[Conditional("DEBUG")]
		void AssertValid()
		{
			Debug.Assert(IsValidID(_TIMP018Fader.ID));
			Debug.Assert(IsValidRmrLabel(_TIMP018Fader.RmrLabel));
		}


		// Class Parameter Info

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
			// Resets this object's own values first, then the child's defaults. The child's ID is
			// set to 1 after the child's own SetDefaultValues, so 1 is the value that remains.
			ID = 0;
			RmrLabel = "";

			// structure or choice values
			TIMP018FaderLEVEL.SetDefaultValues();

			// initialize structures
			TIMP018FaderLEVEL.ID = 1;

		}

		public void SetValues(CTIMP018Fader timp018fader)
		{
			// Copies ID and label through the setters, then replaces the child with a new
			// CTIMP018FaderLEVEL built from the source's child, so the two faders do not share a
			// child object.
			ID = timp018fader.ID;
			RmrLabel = timp018fader.RmrLabel;

			// structure or choice values
			TIMP018FaderLEVEL = new CTIMP018FaderLEVEL(timp018fader.TIMP018FaderLEVEL);


		}


		// Overrides
		public override bool Equals(object other)
		{
			// Also requires the children to compare equal through CTIMP018FaderLEVEL.Equals.
			// GetHashCode still uses only ID, which stays consistent because equal faders share an
			// ID.
			return other is CTIMP018Fader &&
				_TIMP018Fader.ID == ((CTIMP018Fader)other)._TIMP018Fader.ID &&
				_TIMP018Fader.RmrLabel == ((CTIMP018Fader)other)._TIMP018Fader.RmrLabel &&
				_TIMP018FaderLEVEL.Equals(((CTIMP018Fader)other)._TIMP018FaderLEVEL);
		}

		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}


		// Validity methods
		public virtual bool IsValid()
		{
			// Checks only ID and label; the child's validity is not consulted.
			return 
				IsValidID(_TIMP018Fader.ID) &&
				IsValidRmrLabel(_TIMP018Fader.RmrLabel);
		}

		// EPA related methods
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is block number 10 plus the ID (ID 4 gives "10,4,"). This class's
			// overload and then the child's receive the same prefix and the same configString by
			// ref, in that order.
			string configBeginning = string.Format("{0},{1},", (ushort)10, ID);
			GetEPAConfigString(configBeginning, ref configString);
			_TIMP018FaderLEVEL.GetEPAConfigString(configBeginning, ref configString);

		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)10, ID);
		}

		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;

			// Extends the caller's prefix: prefix "P", sub-block 1 and parameter 2 give "P,1,2,".
			// Only sub-block 1 forwards it to the child; every other sub-block leaves macrostring
			// empty.
			string intropms = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch(subBlockNumber)
			{
				default:
					break;
				case (uint)10:
					break;
				case (uint)1:
					_TIMP018FaderLEVEL.GetEPAMacroString(intropms, subBlockNumber, parameterNumber, ref macrostring);
					break;
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Only the ID's size counts, and it is 0, so the reported length is "0"; the child's
			// payload is not included.
			uint internalParameterSize = ID_MaxParameterSize;
	
			payloadLength = string.Format("{0}", internalParameterSize);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
		}

		public virtual void SetEPACommandPayload(string payload)
		{
		}



		// Property validity methods
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			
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

			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				valid = false;
			}

			return valid;
		}
		public bool TIMP018FaderLEVELEquals(CTIMP018FaderLEVEL other)
		{
			return _TIMP018FaderLEVEL.Equals(other);
		}

		// Notification methods
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}


		// Private Member
#pragma warning disable 0649
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		struct STIMP018Fader
		{
			public uint ID;
			public string RmrLabel;
		};
#pragma warning restore 0649

		STIMP018Fader _TIMP018Fader;
		/// <summary>
		/// Initialised here because field initialisers run before the constructor body, so
		/// SetDefaultValues can already call into the child.
		/// </summary>
		CTIMP018FaderLEVEL _TIMP018FaderLEVEL = new CTIMP018FaderLEVEL();

		// Unknown Children
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		private bool _SendNotification = true;
	}
}
