using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Class that holds a corresponding C1Packet.
    /// </summary>
    public partial class CTIMP013Beamforming_MicUNIT : INotifyPropertyChanged
    {
        /// <summary>
        /// Private struct that contains the Parameters for the C1Packet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct STIMP013Beamforming_MicUNIT
        {
	        /// <summary>
            /// UNIT_MODEL, at most 32 characters
            /// </summary>
	        public string	 UNIT_MODEL;

	        /// <summary>
            /// UNIT_SN, at most 32 characters
            /// </summary>
	        public string	 UNIT_SN;

	        /// <summary>
            /// UNIT_PCB_NUMBER, at most 32 characters
            /// </summary>
	        public string	 UNIT_PCB_NUMBER;

	        /// <summary>
            /// ID Min = 0, Max = 0xFFFFFF00
            /// </summary>
	        public UInt32	 ID;

	        /// <summary>
            /// RmrLabel, at most 255 characters
            /// </summary>
	        public string	 RmrLabel;
        };

        /// <summary>
        /// The single struct holds every parameter. Getters read it directly, and setters write to
        /// it only after validation.
        /// </summary>
        private STIMP013Beamforming_MicUNIT _TIMP013Beamforming_MicUNIT;

        /// <summary>
        /// XML elements that are kept but not interpreted
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// XML attributes that are kept but not interpreted
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Starts true, so PropertyChanged is raised as soon as a handler is attached.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Creates the object with its default values
        /// </summary>
        public CTIMP013Beamforming_MicUNIT()
        {
            // The struct's string fields start as null, so all four are seeded before
            // SetDefaultValues. Equals and the payload writer then never see null strings from
            // construction.
            _TIMP013Beamforming_MicUNIT.UNIT_MODEL = string.Empty;
            _TIMP013Beamforming_MicUNIT.UNIT_SN = string.Empty;
            _TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = string.Empty;
            _TIMP013Beamforming_MicUNIT.RmrLabel = string.Empty;
            // Defaults are applied through the setters. Empty strings are valid, so each default
            // is stored and announced.
            SetDefaultValues();
        }

        /// <summary>
        /// Creates the object as a copy of another one
        /// </summary>
        /// <param name="timp013beamforming_micunit">object that contains the values to copy</param>
        public CTIMP013Beamforming_MicUNIT(CTIMP013Beamforming_MicUNIT timp013beamforming_micunit)
            : this()
        {
            // Defaults are applied first, then each value is copied through its setter. A null
            // argument throws NullReferenceException on the first property read.
            SetValues(timp013beamforming_micunit);
        }

        ~CTIMP013Beamforming_MicUNIT()
        {
        }

        /// <summary>
        /// Unit model
        /// </summary>
        public string UNIT_MODEL
        {
            get { return _TIMP013Beamforming_MicUNIT.UNIT_MODEL; }
            set
            {
                string unit_model = value;
                // Unlike the numeric properties, strings are never truncated. A null value, or one
                // over 32 characters, is ignored: the old value stays and no event is raised.
                if (IsValidUNIT_MODEL(unit_model))
                {
                    _TIMP013Beamforming_MicUNIT.UNIT_MODEL = unit_model;
                    OnPropertyChanged("UNIT_MODEL");
                }
            }
        }

        /// <summary>
        /// Unit serial number
        /// </summary>
        public string UNIT_SN
        {
            get { return _TIMP013Beamforming_MicUNIT.UNIT_SN; }
            set
            {
                string unit_sn = value;
                // Same rule as the model: an oversized or null serial number is ignored rather
                // than truncated.
                if (IsValidUNIT_SN(unit_sn))
                {
                    _TIMP013Beamforming_MicUNIT.UNIT_SN = unit_sn;
                    OnPropertyChanged("UNIT_SN");
                }
            }
        }

        /// <summary>
        /// Unit PCB number
        /// </summary>
        public string UNIT_PCB_NUMBER
        {
            get { return _TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER; }
            set
            {
                string unit_pcb_number = value;
                // Same rule as the model: an oversized or null board number is ignored rather than
                // truncated.
                if (IsValidUNIT_PCB_NUMBER(unit_pcb_number))
                {
                    _TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = unit_pcb_number;
                    OnPropertyChanged("UNIT_PCB_NUMBER");
                }
            }
        }

        /// <summary>
        /// ID, limited to 0..0xFFFFFF00
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP013Beamforming_MicUNIT.ID; }
            set
            {
                UInt32 id = value;
                // Oversized IDs are clamped; for example, 0xFFFFFFFF is stored as 0xFFFFFF00
                // (4294967040).
                if (id > 0xFFFFFF00)
                {
                    id = 0xFFFFFF00;
                }
                if (IsValidID(id))
                {
                    _TIMP013Beamforming_MicUNIT.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// RmrLabel
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013Beamforming_MicUNIT.RmrLabel; }
            set
            {
                string rmrlabel = value;
                // A null label, or one over 255 characters, is ignored: the old value stays and no
                // event is raised.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013Beamforming_MicUNIT.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region Readonly Constants
        /// <summary>
        /// UNIT_MODEL_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 UNIT_MODEL_ParameterNumber { get { return 1; } }

        /// <summary>
        /// Maximum size of UNIT_MODEL in the payload
        /// </summary>
        public static UInt32 UNIT_MODEL_MaxParameterSize { get { return 32; } }

        /// <summary>
        /// UNIT_MODEL Property ID
        /// </summary>
        public static UInt32 UNIT_MODEL_PropertyID { get { return 0x573; } }

        /// <summary>
        /// UNIT_SN_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 UNIT_SN_ParameterNumber { get { return 2; } }

        /// <summary>
        /// Maximum size of UNIT_SN in the payload
        /// </summary>
        public static UInt32 UNIT_SN_MaxParameterSize { get { return 32; } }

        /// <summary>
        /// UNIT_SN Property ID
        /// </summary>
        public static UInt32 UNIT_SN_PropertyID { get { return 0x574; } }

        /// <summary>
        /// UNIT_PCB_NUMBER_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }

        /// <summary>
        /// Maximum size of UNIT_PCB_NUMBER in the payload
        /// </summary>
        public static UInt32 UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }

        /// <summary>
        /// UNIT_PCB_NUMBER Property ID
        /// </summary>
        public static UInt32 UNIT_PCB_NUMBER_PropertyID { get { return 0x575; } }

        /// <summary>
        /// ID_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return 0; } }

        /// <summary>
        /// Maximum size of ID in the payload
        /// </summary>
        public static UInt32 ID_MaxParameterSize { get { return 0; } }

        /// <summary>
        /// ID Property ID
        /// </summary>
        public static UInt32 ID_PropertyID { get { return 0xD55; } }

        /// <summary>
        /// RmrLabel_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }

        /// <summary>
        /// Maximum size of RmrLabel in the payload
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }

        /// <summary>
        /// RmrLabel Property ID
        /// </summary>
        public static UInt32 RmrLabel_PropertyID { get { return 0x10002; } }

        #endregion //ReadonlyConstants

        /// <summary>
        /// Sets the class variables to their default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
	        // Each assignment goes through its setter and raises its own PropertyChanged, five
	        // events in this order.
	        UNIT_MODEL = "";
	        UNIT_SN = "";
	        UNIT_PCB_NUMBER = "";
	        ID = (uint)0;
	        RmrLabel = "";
        }

        /// <summary>
        /// Sets the class variables to their passed in values
        /// </summary>
        /// <param name="timp013beamforming_micunit">object that contains the values to set the class values with</param>
        public void SetValues(CTIMP013Beamforming_MicUNIT timp013beamforming_micunit)
        {
            // Values are re-validated by the setters. A source string that fails validation leaves
            // this object's earlier value in place.
            UNIT_MODEL = timp013beamforming_micunit.UNIT_MODEL;
            UNIT_SN = timp013beamforming_micunit.UNIT_SN;
            UNIT_PCB_NUMBER = timp013beamforming_micunit.UNIT_PCB_NUMBER;
            ID = timp013beamforming_micunit.ID;
            RmrLabel = timp013beamforming_micunit.RmrLabel;
        }

        /// <summary>
        /// Tests for equality
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>Returns true if the passed in object's values equal this object's values, false otherwise</returns>
        public override bool Equals(object other)
        {
            // Compares all five raw struct fields. The string comparisons use string ==, which is
            // ordinal and case-sensitive.
            return (other is CTIMP013Beamforming_MicUNIT &&
                    this._TIMP013Beamforming_MicUNIT.UNIT_MODEL == ((CTIMP013Beamforming_MicUNIT)other)._TIMP013Beamforming_MicUNIT.UNIT_MODEL &&
                    this._TIMP013Beamforming_MicUNIT.UNIT_SN == ((CTIMP013Beamforming_MicUNIT)other)._TIMP013Beamforming_MicUNIT.UNIT_SN &&
                    this._TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER == ((CTIMP013Beamforming_MicUNIT)other)._TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER &&
                    this._TIMP013Beamforming_MicUNIT.ID == ((CTIMP013Beamforming_MicUNIT)other)._TIMP013Beamforming_MicUNIT.ID &&
                    this._TIMP013Beamforming_MicUNIT.RmrLabel == ((CTIMP013Beamforming_MicUNIT)other)._TIMP013Beamforming_MicUNIT.RmrLabel);
        }

        /// <summary>
        /// Overrides the default gethashcode function
        /// </summary>
        /// <returns>returns the regular hashcode value</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Raised when a property value changes
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event when notifications are enabled
        /// </summary>
        /// <param name="name">name of the changed property</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // No event is raised when _SendNotification is false or when no handler is attached.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
