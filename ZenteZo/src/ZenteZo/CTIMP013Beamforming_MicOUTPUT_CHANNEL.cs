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
    public partial class CTIMP013Beamforming_MicOUTPUT_CHANNEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Private struct that contains the Parameters for the C1Packet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct STIMP013Beamforming_MicOUTPUT_CHANNEL
        {
	        /// <summary>
            /// OUTPUT_CHANNEL_NUMBER Min = 0, Max = 16
            /// </summary>
	        public Byte	 OUTPUT_CHANNEL_NUMBER;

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
        private STIMP013Beamforming_MicOUTPUT_CHANNEL _TIMP013Beamforming_MicOUTPUT_CHANNEL;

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
        public CTIMP013Beamforming_MicOUTPUT_CHANNEL()
        {
            // The struct's string field starts as null, so it is seeded before SetDefaultValues.
            // This way the label is never null, even before its setter has run.
            _TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel = string.Empty;
            // Defaults are applied through the property setters, so they are clamped and validated
            // and raise PropertyChanged. No handler can be attached yet during construction.
            SetDefaultValues();
        }

        /// <summary>
        /// Creates the object as a copy of another one
        /// </summary>
        /// <param name="timp013beamforming_micoutput_channel">object that contains the values to copy</param>
        public CTIMP013Beamforming_MicOUTPUT_CHANNEL(CTIMP013Beamforming_MicOUTPUT_CHANNEL timp013beamforming_micoutput_channel)
            : this()
        {
            // Defaults are applied first, then each value is copied through its setter. A null
            // argument throws NullReferenceException on the first property read.
            SetValues(timp013beamforming_micoutput_channel);
        }

        ~CTIMP013Beamforming_MicOUTPUT_CHANNEL()
        {
        }

        /// <summary>
        /// Output channel number, limited to 0..16
        /// </summary>
        public Byte OUTPUT_CHANNEL_NUMBER
        {
            get { return _TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER; }
            set
            {
                // Values above 16 are clamped rather than rejected; for example, 200 is stored as
                // 16. After clamping, every Byte value passes the range check.
                Byte output_channel_number = value;
                if (output_channel_number > 16)
                {
                    output_channel_number = 16;
                }
                // The event fires on every accepted assignment, even when the stored value does
                // not change.
                if (IsValidOUTPUT_CHANNEL_NUMBER(output_channel_number))
                {
                    _TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER = output_channel_number;
                    OnPropertyChanged("OUTPUT_CHANNEL_NUMBER");
                }
            }
        }

        /// <summary>
        /// ID, limited to 0..0xFFFFFF00
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP013Beamforming_MicOUTPUT_CHANNEL.ID; }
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
                    _TIMP013Beamforming_MicOUTPUT_CHANNEL.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// RmrLabel
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel; }
            set
            {
                string rmrlabel = value;
                // Labels are not clamped. A null label, or one over 255 characters, is ignored:
                // the old value stays and no event is raised.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #region Readonly Constants
        /// <summary>
        /// OUTPUT_CHANNEL_NUMBER_ParameterNumber for the parameter sub-block this belongs to
        /// </summary>
        public static UInt32 OUTPUT_CHANNEL_NUMBER_ParameterNumber { get { return 1; } }

        /// <summary>
        /// Maximum size of OUTPUT_CHANNEL_NUMBER in the payload
        /// </summary>
        public static UInt32 OUTPUT_CHANNEL_NUMBER_MaxParameterSize { get { return 6; } }

        /// <summary>
        /// OUTPUT_CHANNEL_NUMBER Property ID
        /// </summary>
        public static UInt32 OUTPUT_CHANNEL_NUMBER_PropertyID { get { return 0x549; } }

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
	        // Each assignment goes through its setter and raises its own PropertyChanged, one per
	        // field, in this order.
	        OUTPUT_CHANNEL_NUMBER = (byte)0;
	        ID = (uint)0;
	        RmrLabel = "";
        }

        /// <summary>
        /// Sets the class variables to their passed in values
        /// </summary>
        /// <param name="timp013beamforming_micoutput_channel">object that contains the values to set the class values with</param>
        public void SetValues(CTIMP013Beamforming_MicOUTPUT_CHANNEL timp013beamforming_micoutput_channel)
        {
            // Values are re-validated by the setters, so the copy keeps the same clamping rules as
            // direct assignment.
            OUTPUT_CHANNEL_NUMBER = timp013beamforming_micoutput_channel.OUTPUT_CHANNEL_NUMBER;
            ID = timp013beamforming_micoutput_channel.ID;
            RmrLabel = timp013beamforming_micoutput_channel.RmrLabel;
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
            return (other is CTIMP013Beamforming_MicOUTPUT_CHANNEL &&
                    this._TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER == ((CTIMP013Beamforming_MicOUTPUT_CHANNEL)other)._TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER &&
                    this._TIMP013Beamforming_MicOUTPUT_CHANNEL.ID == ((CTIMP013Beamforming_MicOUTPUT_CHANNEL)other)._TIMP013Beamforming_MicOUTPUT_CHANNEL.ID &&
                    this._TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel == ((CTIMP013Beamforming_MicOUTPUT_CHANNEL)other)._TIMP013Beamforming_MicOUTPUT_CHANNEL.RmrLabel);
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
