#region using
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
#endregion

namespace ZenteZo
{
    #region class CTIMP014VoIP_Rx
    /// <summary>
    /// One VoIP receive block: an ID, a label and a single receive-level sub-block. Scalar fields
    /// go through validating setters.
    /// </summary>
    public class CTIMP014VoIP_Rx : INotifyPropertyChanged
    {
        #region Declarations

        #region struct STIMP014VoIP_Rx
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014VoIP_Rx
        {
            public uint ID;
            public string RmrLabel;
        }
        #endregion

        #region Private Variables

        private STIMP014VoIP_Rx _TIMP014VoIP_Rx;

        private CTIMP014VoIP_RxLEVEL _TIMP014VoIP_RxLEVEL = new CTIMP014VoIP_RxLEVEL();

        #endregion

        //These are elements and/or attributes we weren't expecting.
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //When set to false, property changed notifications will be turned off.
        private bool _SendNotification = true;

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// default constructor
        /// </summary>
        public CTIMP014VoIP_Rx()
        {
            // Set directly so the label is non-null even if an override of SetDefaultValues does
            // not assign it.
            _TIMP014VoIP_Rx.RmrLabel = String.Empty;
			SetDefaultValues();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public CTIMP014VoIP_Rx(
			CTIMP014VoIP_Rx timp014voip_rx
			) : this()
		{
			// Runs after this() has applied defaults, so every field is then overwritten through
			// the setters. A null source throws NullReferenceException.
			SetValues(timp014voip_rx);
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~CTIMP014VoIP_Rx()
        {
		}

        #endregion

        #region Properties

        /// <summary>
        /// datatype= UNSIGNED_INT, offset= 0
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP014VoIP_Rx.ID;
            }
            set
            {
                // Values above 4294967040 are stored as 4294967040, e.g. 4294967295 becomes
                // 4294967040. Each accepted assignment raises PropertyChanged, even when the value
                // is unchanged.
                UInt32 newValue = value;
                
                //Range Check
                if (newValue > 4294967040)
                {
                    newValue = 4294967040;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }
                
                if (IsValidID(newValue))
                {
                    _TIMP014VoIP_Rx.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// datatype= STRING, offset= 0
        /// </summary>
        public String RmrLabel
        {
            get
            {
                return _TIMP014VoIP_Rx.RmrLabel;
            }
            set
            {
                // A null label or one longer than 255 characters is ignored: the old label stays
                // and no event is raised. An empty label is accepted.
                String newValue = value;

                if (IsValidRmrLabel(newValue))
                {
                    _TIMP014VoIP_Rx.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// SubBlock datatype= TIMP014VoIP_RxLEVEL
        /// </summary>
        public CTIMP014VoIP_RxLEVEL TIMP014VoIP_RxLEVEL
        {
            get
            {
                return _TIMP014VoIP_RxLEVEL;
            }
            set
            {
                // Stored as given, not copied, so the caller and this block then share one
                // instance.
                _TIMP014VoIP_RxLEVEL = value;
            }
        }


        /// <summary>
        /// the number of datatype ID = 0
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// the max size of datatype ID = 0
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the ID setting
		/// </summary>
		public static UInt32 ID_PropertyID
		{
			get
			{
				return 3413;
			}
		}
        /// <summary>
        /// the number of datatype RmrLabel = 0
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// the max size of datatype RmrLabel = 0
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// the C1 PropertyID for the RmrLabel setting
		/// </summary>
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
        /// Sets the values of members of CTIMP014VoIP_Rx to their default values.
        /// </summary>
		public virtual void SetDefaultValues()
		{
            ID = 0;
            RmrLabel = "";
			// The existing sub-block instance is reset in place, so references to it held
			// elsewhere stay attached.
			TIMP014VoIP_RxLEVEL.SetDefaultValues();
            // The sub-block's own defaults leave its ID at 0; here it is given 1.
            TIMP014VoIP_RxLEVEL.ID = 1;

		}

        /// <summary>
        /// Sets the values of members of CTIMP014VoIP_Rx to the values of the passed in timp014voip_rx
        /// </summary>
        public void SetValues(CTIMP014VoIP_Rx timp014voip_rx)
		{
            ID = timp014voip_rx.ID;
            RmrLabel = timp014voip_rx.RmrLabel;
			// A new copy is made, so this block never shares its sub-block with the source.
			// Subscribers of the replaced sub-block stop seeing changes.
			TIMP014VoIP_RxLEVEL = new CTIMP014VoIP_RxLEVEL(timp014voip_rx.TIMP014VoIP_RxLEVEL);
		}

        /// <summary>
        /// Checks to see if the two CTIMP014VoIP_Rx objects have the same values.
        /// </summary>
        /// <param name="other">The other CTIMP014VoIP_Rx object to check for equality.</param>
        /// <returns>bool, True if the CTIMP014VoIP_Rx objects are equal. False if not.</returns>
        public override bool Equals(Object other)
        {
            // The label uses ordinal string equality. The sub-block is compared by value through
            // its own Equals.
            return
                (other is CTIMP014VoIP_Rx)
                && _TIMP014VoIP_Rx.ID == ((CTIMP014VoIP_Rx)other)._TIMP014VoIP_Rx.ID
                && _TIMP014VoIP_Rx.RmrLabel == ((CTIMP014VoIP_Rx)other)._TIMP014VoIP_Rx.RmrLabel
                && _TIMP014VoIP_RxLEVEL.Equals(((CTIMP014VoIP_Rx)other)._TIMP014VoIP_RxLEVEL)

                ;
        }

        /// <summary>
        /// Returns the hashcode for the CTIMP014VoIP_Rx.
        /// </summary>
        /// <returns>int,  the hashcode</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks to see if all of the properties within TIMP014VoIP_Rx hold valid values.
        /// </summary>
        /// <returns>bool, True if every property holds a valid value. False if any does not.</returns>
        public virtual bool IsValid()
        {
            return
                IsValidID(_TIMP014VoIP_Rx.ID) &&
                IsValidRmrLabel(_TIMP014VoIP_Rx.RmrLabel)
        ;
        }

        /// <summary>
        /// Appends to configString rather than replacing it, so pass an empty string unless several
        /// blocks are being collected. The prefix has the form "blockType,ID,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
		{

			//Build the config beginning segment (ie."3,0").
			string configBeginning = string.Format("{0},{1},", (ushort)5, ID);
			// This class's overload adds nothing, so every line comes from the sub-block. Derived
			// classes may override it to add their own.
			GetEPAConfigString(configBeginning, ref configString);

            // Get the sub-object EPA config strings:
            TIMP014VoIP_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);

        }

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
		}

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
			// Overwrites configString, and has no trailing comma, unlike the prefix built in
			// GetEPAConfigString.
			configString = string.Format("{0},{1}", (ushort)5, ID);

		}

        public virtual void GetEPAMacroString(
            string prefix,
            UInt32 subBlockNumber,
            UInt32 parameterNumber,
            ref string macrostring)
        {
            // Cleared first, so any subBlockNumber other than the receive-level sub-block yields
            // an empty string.
            macrostring = string.Empty;
			//Build the prefix beginning .
			string prefixBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			// Get the sub-object EPA macro strings:
            switch (subBlockNumber)
            {
                case (uint)1:

					TIMP014VoIP_RxLEVEL.GetEPAMacroString(prefixBeginning, subBlockNumber, parameterNumber, ref macrostring);

				break;
            }

		}

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
			// Only the ID size, 0, is counted here, so this yields "0". The sub-block reports its
			// own length.
			UInt32 iLength = ID_MaxParameterSize;
			payloadLength = string.Format("{0}", iLength);

		}

        public virtual void GetEPACommandPayload(ref string payload)
        {


        }

        public virtual void SetEPACommandPayload(string payload)
        {
        }


        #region Validation Requirements

	    protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;
            if ((id < 0) || (id > 4294967040))
            {
                retVal = false;
            }
            else if ((id % (UInt32)1) != 0 && id != 4294967040)
            {
                retVal = false;
            }
            return retVal;
        }

        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool retVal = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                retVal = false;
            }
            return retVal;
        }
        public bool TIMP014VoIP_RxLEVELEquals(CTIMP014VoIP_RxLEVEL other)
        {
            return _TIMP014VoIP_RxLEVEL.Equals(other);
        }

        #endregion

        #region Events
        /// <summary>
        /// Raises the event which fires to let subscribers know that a property has changed.
        /// </summary>
        /// <param name="name">The name of the property that was changed.</param>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }                
        }

        /// <summary>
        /// The event that subscribers can subscribe to in order to be informed when a property value has changed.        
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #endregion
    }
    #endregion
}
