/*
 * Holds three bounded strings (UNIT_MODEL, UNIT_SN and UNIT_PCB_NUMBER), a numeric ID and a label,
 * and converts the three strings to and from a fixed-width text payload. All state lives in one
 * private struct. The properties read it directly and write it only after a validator accepts the
 * value, raising PropertyChanged on each accepted write. Both constructors set defaults through
 * those setters, and the copy constructor then copies another instance through them as well.
 * GetEPACommandPayload writes three 32-character NUL-padded slices and SetEPACommandPayload reads
 * them back in the same order, so those two methods, the size constants and the validators must
 * stay in agreement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that bound views see accepted changes. A rejected write
    /// leaves the value unchanged and raises no event.
    /// </summary>
    public class CTIMP014Beamforming_MicUNIT : INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Writes the struct strings directly before SetDefaultValues runs, so they are non-null
        /// even if a derived class overrides the virtual SetDefaultValues and does not set them. ID
        /// needs no such step because a uint field starts at 0.
        /// </summary>
        public CTIMP014Beamforming_MicUNIT()
        {
            _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL = string.Empty;
            _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN = string.Empty;
            _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER = string.Empty;
            _TIMP014Beamforming_MicUNIT.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// The default constructor runs first, so every field holds its default before the copy
        /// starts. A null source makes SetValues throw NullReferenceException after those defaults
        /// are already in place.
        /// </summary>
        public CTIMP014Beamforming_MicUNIT(CTIMP014Beamforming_MicUNIT timp014beamforming_micunit)
            : this()
        {
            SetValues(timp014beamforming_micunit);            
        }
        ~CTIMP014Beamforming_MicUNIT()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Each string setter tests a local copy. On failure it keeps the old value and raises
        /// nothing, without throwing, so assigning a 33-character model leaves the previous model
        /// in place. On success it raises PropertyChanged even when the new value equals the old
        /// one.
        /// </summary>
        public string TIMP014Beamforming_MicUNIT_UNIT_MODEL { get { return _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicUNIT_UNIT_MODEL(candidate)) { _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL = candidate; OnPropertyChanged("TIMP014Beamforming_MicUNIT_UNIT_MODEL"); } } }
        public string TIMP014Beamforming_MicUNIT_UNIT_SN { get { return _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicUNIT_UNIT_SN(candidate)) { _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN = candidate; OnPropertyChanged("TIMP014Beamforming_MicUNIT_UNIT_SN"); } } }
        public string TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER { get { return _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER(candidate)) { _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER = candidate; OnPropertyChanged("TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER"); } } }
        /// <summary>
        /// Values above 0xFFFFFF00 are clamped to that bound before validation. For example,
        /// 0xFFFFFFFF is stored as 0xFFFFFF00 rather than rejected, so this setter never leaves the
        /// old ID in place.
        /// </summary>
        public uint ID { get { return _TIMP014Beamforming_MicUNIT.ID; } set { uint candidate = value; if (candidate > 0xFFFFFF00) candidate = 0xFFFFFF00; if (candidate < 0x0) candidate = 0x0; if (IsValidID(candidate)) { _TIMP014Beamforming_MicUNIT.ID = candidate; OnPropertyChanged("ID"); } } }
        /// <summary>
        /// The label may hold up to 255 characters. It appears in no payload, length or config
        /// string, only in Equals, IsValid and the copy and default methods.
        /// </summary>
        public string RmrLabel { get { return _TIMP014Beamforming_MicUNIT.RmrLabel; } set { string candidate = value; if (IsValidRmrLabel(candidate)) { _TIMP014Beamforming_MicUNIT.RmrLabel = candidate; OnPropertyChanged("RmrLabel"); } } }

        #endregion
        #region Constants

        /// <summary>
        /// The size 32 must agree with the validators and with the slice width in
        /// SetEPACommandPayload.
        /// </summary>
        public static uint TIMP014Beamforming_MicUNIT_UNIT_MODEL_ParameterNumber { get { return 1; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize { get { return 32; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_MODEL_PropertyID { get { return 1474; } }
        /// <summary>
        /// Parameter numbers 1, 2 and 3 for model, serial and board number match the inner switch
        /// cases of GetEPAMacroString.
        /// </summary>
        public static uint TIMP014Beamforming_MicUNIT_UNIT_SN_ParameterNumber { get { return 2; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_SN_MaxParameterSize { get { return 32; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_SN_PropertyID { get { return 1475; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_ParameterNumber { get { return 3; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize { get { return 32; } }
        public static uint TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_PropertyID { get { return 1476; } }
        public static uint ID_ParameterNumber { get { return 0; } }
        /// <summary>
        /// ID has a size of 0, so it adds nothing to the total from GetEPAPayloadLength and is
        /// never written into the payload.
        /// </summary>
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        /// <summary>
        /// The label's sizes are also 0, and it is left out of the payload length sum entirely.
        /// </summary>
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        #endregion
        #region Operations

        #region SetDefaultValues
        /// <summary>
        /// Assigns through the setters, so every default passes the same validation as any other
        /// value and raises PropertyChanged for subscribers. When the constructor calls this, no
        /// handler can be attached yet.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Beamforming_MicUNIT_UNIT_MODEL = "";
            TIMP014Beamforming_MicUNIT_UNIT_SN = "";
            TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }
        #endregion
        #region SetValues
        /// <summary>
        /// Copies field by field through this instance's setters, raising one PropertyChanged per
        /// accepted field. ID goes through the clamp, although a value read from another instance
        /// is already in range.
        /// </summary>
        public void SetValues(CTIMP014Beamforming_MicUNIT timp014beamforming_micunit)
        {
            TIMP014Beamforming_MicUNIT_UNIT_MODEL = timp014beamforming_micunit.TIMP014Beamforming_MicUNIT_UNIT_MODEL;
            TIMP014Beamforming_MicUNIT_UNIT_SN = timp014beamforming_micunit.TIMP014Beamforming_MicUNIT_UNIT_SN;
            TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER = timp014beamforming_micunit.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER;
            ID = timp014beamforming_micunit.ID;
            RmrLabel = timp014beamforming_micunit.RmrLabel;
        }
        #endregion
        #region Equals
        /// <summary>
        /// Compares all five fields of the backing struct. Strings use value equality and ID uses
        /// numeric equality. The is test returns false for null or an unrelated type before any
        /// cast runs. Instances of derived classes pass that test and are compared on these same
        /// five fields.
        /// </summary>
        public override bool Equals(object other)
        {

            return (other is CTIMP014Beamforming_MicUNIT) && _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL == ((CTIMP014Beamforming_MicUNIT)other)._TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL && _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN == ((CTIMP014Beamforming_MicUNIT)other)._TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN && _TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER == ((CTIMP014Beamforming_MicUNIT)other)._TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER && _TIMP014Beamforming_MicUNIT.ID == ((CTIMP014Beamforming_MicUNIT)other)._TIMP014Beamforming_MicUNIT.ID && _TIMP014Beamforming_MicUNIT.RmrLabel == ((CTIMP014Beamforming_MicUNIT)other)._TIMP014Beamforming_MicUNIT.RmrLabel;
        }
        #endregion
        #region GetHashCode
        /// <summary>
        /// Hashes only ID. This stays consistent with Equals, because equal objects must have equal
        /// IDs, but instances that differ only in their strings share a hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        #endregion
        #region IsValid
        /// <summary>
        /// Rechecks the stored values with the same validators the setters use. Because the
        /// constructor and setters are the only writers of the struct, an instance built through
        /// them passes.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP014Beamforming_MicUNIT_UNIT_MODEL(_TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_MODEL) && IsValidTIMP014Beamforming_MicUNIT_UNIT_SN(_TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_SN) && IsValidTIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER(_TIMP014Beamforming_MicUNIT.TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER) && IsValidID(_TIMP014Beamforming_MicUNIT.ID) && IsValidRmrLabel(_TIMP014Beamforming_MicUNIT.RmrLabel);
        }
        #endregion
        #region GetEPAConfigString
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix combines block number 16, the same value matched by the outer case in
            // GetEPAMacroString, with the ID. ID 5 gives "16,5," with a trailing comma for
            // whatever follows.
            var configBeginning = string.Format("{0},{1},", 16, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }
        #endregion
        #region GetEPAGroupConfigString
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString instead of appending to it. ID 5 gives "16,5", without the
            // trailing comma that the config prefix carries.
            configString = string.Format("{0},{1}", 16, ID);
        }
        #endregion
        #region GetEPAMacroString
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            var macrostringBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {
                case 16:    //TIMP014Beamforming_MicUNIT
                    switch (parameterNumber)
                    {
                        case 1:     //TIMP014Beamforming_MicUNIT_UNIT_MODEL                    

                            break;

                        case 2:     //TIMP014Beamforming_MicUNIT_UNIT_SN                    

                            break;

                        case 3:     //TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER                    

                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion
        #region GetEPAPayloadLength
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the four size constants: 32 + 32 + 32 + 0 = 96. This matches the length
            // GetEPACommandPayload appends and the offset SetEPACommandPayload reaches.
            uint payloadLengthSum = TIMP014Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize + TIMP014Beamforming_MicUNIT_UNIT_SN_MaxParameterSize + TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize + ID_MaxParameterSize;
            // Replaces the caller's string with the decimal text, "96" here, rather than appending
            // to it.
            payloadLength = string.Format("{0}", payloadLengthSum);
        }
        #endregion
        #region GetEPACommandPayload
        /// <summary>
        /// Appends to whatever payload already holds, in the order model, serial, board number.
        /// SetEPACommandPayload reads them back in that order, so the two must change
        /// together. String concatenation treats a null payload as empty.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // PadRight only pads and never truncates, so each slice is exactly 32 characters only
            // because the setters cap the strings at 32. A model "AB" becomes "AB" followed by 30
            // NUL characters.
            payload += TIMP014Beamforming_MicUNIT_UNIT_MODEL.PadRight((int)TIMP014Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize, '\0');
            payload += TIMP014Beamforming_MicUNIT_UNIT_SN.PadRight((int)TIMP014Beamforming_MicUNIT_UNIT_SN_MaxParameterSize, '\0');
            payload += TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER.PadRight((int)TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize, '\0');
        }
        #endregion
        #region SetEPACommandPayload
        public virtual void SetEPACommandPayload(string payload)
        {
            var start = 0;
            // Fields are read as fixed 32-character slices at offsets 0, 32 and 64, in the order
            // GetEPACommandPayload writes them. A payload shorter than 96 characters makes
            // Substring throw. Trim('\0') strips NUL padding from both ends, and a 32-character
            // slice always passes the setter's length check.
            TIMP014Beamforming_MicUNIT_UNIT_MODEL          = payload.Substring(start, (int)TIMP014Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize).Trim('\0');                start += (int)TIMP014Beamforming_MicUNIT_UNIT_MODEL_MaxParameterSize;
            TIMP014Beamforming_MicUNIT_UNIT_SN             = payload.Substring(start, (int)TIMP014Beamforming_MicUNIT_UNIT_SN_MaxParameterSize).Trim('\0');                     start += (int)TIMP014Beamforming_MicUNIT_UNIT_SN_MaxParameterSize;
            // After the last field, start equals 96, the total reported by
            // GetEPAPayloadLength.
            TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER     = payload.Substring(start, (int)TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize).Trim('\0');             start += (int)TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER_MaxParameterSize;
        }
        #endregion

        #endregion
        #region Validation
        /// <summary>
        /// Accepts any non-null string of 0 to 32 characters, the empty string included. Null is
        /// rejected rather than treated as empty, so the setter keeps the previous value.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicUNIT_UNIT_MODEL(string timp014beamforming_micunit_unit_model)
        {
            bool isValid = true;         		
            if (timp014beamforming_micunit_unit_model == null || timp014beamforming_micunit_unit_model.Length < 0 || timp014beamforming_micunit_unit_model.Length > 32)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Uses the same 0 to 32 character rule as the model validator, which keeps serial numbers
        /// within their 32-character payload slice.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicUNIT_UNIT_SN(string timp014beamforming_micunit_unit_sn)
        {
            bool isValid = true;         		
            if (timp014beamforming_micunit_unit_sn == null || timp014beamforming_micunit_unit_sn.Length < 0 || timp014beamforming_micunit_unit_sn.Length > 32)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Uses the same 0 to 32 character rule for the board number, the third and last
        /// 32-character slice in the payload.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER(string timp014beamforming_micunit_unit_pcb_number)
        {
            bool isValid = true;         		
            if (timp014beamforming_micunit_unit_pcb_number == null || timp014beamforming_micunit_unit_pcb_number.Length < 0 || timp014beamforming_micunit_unit_pcb_number.Length > 32)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Accepts each value from 0 through 0xFFFFFF00. The ID setter clamps larger values down to
        /// that bound before calling this.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            
            if (id < 0x0 || id > 0xFFFFFF00)
            {
                isValid = false;
            }
            else
            {
                if ((id % 1 != 0) && (id != 0xFFFFFF00))
                {
                    isValid = false;
                }
            }
            return isValid;
        }


        /// <summary>
        /// The 255-character limit has no matching size constant because the label is not
        /// serialized into the payload.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel) 		
        {     			
            bool isValid = true;         		
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)         		
            {             			
                isValid = false;         		
            }
                  			
            return isValid; 		
        } 

        #endregion
        #region INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached and _SendNotification is
        /// true. The sender is this instance, and the argument carries the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        /// <summary>
        /// This struct holds all instance state. Its sequential layout, Pack of 1 and CharSet.Auto
        /// settings take effect only when it is marshalled; the code here reads and writes its
        /// fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP014Beamforming_MicUNIT
        {
            public string TIMP014Beamforming_MicUNIT_UNIT_MODEL;
            public string TIMP014Beamforming_MicUNIT_UNIT_SN;
            public string TIMP014Beamforming_MicUNIT_UNIT_PCB_NUMBER;
            public UInt32 ID;
            public string RmrLabel;
        }
        #region Fields

        /// <summary>
        /// Declared as a field rather than a property, so assignments to its members, such as those
        /// in the setters, modify the stored struct in place instead of a temporary copy.
        /// </summary>
        private STIMP014Beamforming_MicUNIT _TIMP014Beamforming_MicUNIT;      
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It starts as true, so notifications are on from construction.
        /// </summary>
        bool _SendNotification = true;

        #endregion


    }
}
