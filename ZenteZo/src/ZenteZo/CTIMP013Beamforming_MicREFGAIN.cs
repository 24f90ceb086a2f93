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
    public partial class CTIMP013Beamforming_MicREFGAIN : INotifyPropertyChanged
    {
        /// <summary>
        /// Private struct that contains the Parameters for the C1Packet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct STIMP013Beamforming_MicREFGAIN
        {
	        /// <summary>
            /// REFGAIN_GAIN Min = 0, Max = 24, Step = 1, Units = dB
            /// </summary>
	        public Byte	 REFGAIN_GAIN;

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
        /// it only after clamping and validation.
        /// </summary>
        private STIMP013Beamforming_MicREFGAIN _TIMP013Beamforming_MicREFGAIN;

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
        public CTIMP013Beamforming_MicREFGAIN()
        {
            // The struct's string field starts as null, so it is seeded before SetDefaultValues.
            // This keeps the label non-null before its setter has run.
            _TIMP013Beamforming_MicREFGAIN.RmrLabel = string.Empty;
            // Defaults are applied through the setters, so the gain starts at 18 and is clamped,
            // validated and announced like any other assignment.
            SetDefaultValues();
        }

        /// <summary>
        /// Creates the object as a copy of another one
        /// </summary>
        /// <param name="timp013beamforming_micrefgain">object that contains the values to copy</param>
        public CTIMP013Beamforming_MicREFGAIN(CTIMP013Beamforming_MicREFGAIN timp013beamforming_micrefgain)
            : this()
        {
            // Defaults are applied first, then each value is copied through its setter. A null
            // argument throws NullReferenceException on the first property read.
            SetValues(timp013beamforming_micrefgain);
        }

        ~CTIMP013Beamforming_MicREFGAIN()
        {
        }

        /// <summary>
        /// Reference gain, limited to 0..24
        /// </summary>
        public Byte REFGAIN_GAIN
        {
            get { return _TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN; }
            set
            {
                // Gains above 24 are clamped rather than rejected; for example, 30 is stored as
                // 24. After clamping, every Byte value passes validation.
                Byte refgain_gain = value;
                if (refgain_gain > 24)
                {
                    refgain_gain = 24;
                }
                // The event fires on every accepted assignment, even when the stored value does
                // not change.
                if (IsValidREFGAIN_GAIN(refgain_gain))
                {
                    _TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN = refgain_gain;
                    OnPropertyChanged("REFGAIN_GAIN");
                }
            }
        }

        /// <summary>
        /// ID, limited to 0..0xFFFFFF00
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP013Beamforming_MicREFGAIN.ID; }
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
                    _TIMP013Beamforming_MicREFGAIN.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// RmrLabel
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013Beamforming_MicREFGAIN.RmrLabel; }
            set
            {
                string rmrlabel = value;
                // Labels are not clamped. A null label, or one over 255 characters, is ignored:
                // the old value stays and no event is raised.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013Beamforming_MicREFGAIN.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region Readonly Constants
        /// <summary>
        /// REFGAIN_GAIN_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 REFGAIN_GAIN_ParameterNumber { get { return 1; } }

        /// <summary>
        /// Maximum size of REFGAIN_GAIN in the payload
        /// </summary>
        public static UInt32 REFGAIN_GAIN_MaxParameterSize { get { return 5; } }

        /// <summary>
        /// REFGAIN_GAIN Property ID
        /// </summary>
        public static UInt32 REFGAIN_GAIN_PropertyID { get { return 0x539; } }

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
	        // The default gain is 18, not 0. Each assignment raises its own PropertyChanged.
	        REFGAIN_GAIN = (byte)18;
	        ID = (uint)0;
	        RmrLabel = "";
        }

        /// <summary>
        /// Sets the class variables to their passed in values
        /// </summary>
        /// <param name="timp013beamforming_micrefgain">object that contains the values to set the class values with</param>
        public void SetValues(CTIMP013Beamforming_MicREFGAIN timp013beamforming_micrefgain)
        {
            // Values are re-validated by the setters, so the copy keeps the same clamping rules as
            // direct assignment.
            REFGAIN_GAIN = timp013beamforming_micrefgain.REFGAIN_GAIN;
            ID = timp013beamforming_micrefgain.ID;
            RmrLabel = timp013beamforming_micrefgain.RmrLabel;
        }

        /// <summary>
        /// Tests for equality
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>Returns true if the passed in object's values equal this object's values, false otherwise</returns>
        public override bool Equals(object other)
        {
            // Compares the raw struct fields. The label comparison uses string ==, which is
            // ordinal and case-sensitive.
            return (other is CTIMP013Beamforming_MicREFGAIN &&
                    this._TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN == ((CTIMP013Beamforming_MicREFGAIN)other)._TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN &&
                    this._TIMP013Beamforming_MicREFGAIN.ID == ((CTIMP013Beamforming_MicREFGAIN)other)._TIMP013Beamforming_MicREFGAIN.ID &&
                    this._TIMP013Beamforming_MicREFGAIN.RmrLabel == ((CTIMP013Beamforming_MicREFGAIN)other)._TIMP013Beamforming_MicREFGAIN.RmrLabel);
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
