/*
 * Holds three bounded version strings (VERSION_MDO, VERSION_APP and VERSION_FPGA), a numeric ID
 * and a label, and converts the three strings to and from a fixed-width text payload. A single
 * private struct stores the state. The properties return its fields directly and update them only
 * when a validator accepts the new value, raising PropertyChanged afterwards. Construction sets
 * defaults through those setters, and the copy constructor then routes the source's values through
 * them too. GetEPACommandPayload appends three 128-character NUL-padded slices and
 * SetEPACommandPayload reads them in the same order, so the slice width, the size constants and
 * the 128-character validator limits must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that subscribers hear about accepted writes only. A
    /// value a validator rejects changes nothing and raises nothing.
    /// </summary>
    public class CTIMP014Beamforming_MicVERSION : INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Fills the struct strings with empty text before the virtual SetDefaultValues runs, so no
        /// field is null even if a derived override skips one. ID needs no such step because it
        /// starts at 0 as a uint.
        /// </summary>
        public CTIMP014Beamforming_MicVERSION()
        {
            _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO = string.Empty;
            _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP = string.Empty;
            _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA = string.Empty;
            _TIMP014Beamforming_MicVERSION.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Chains to the default constructor, so defaults are set first and then overwritten by the
        /// source's values. A null argument throws NullReferenceException inside SetValues once
        /// defaults exist.
        /// </summary>
        public CTIMP014Beamforming_MicVERSION(CTIMP014Beamforming_MicVERSION timp014beamforming_micversion)
            : this()
        {
            SetValues(timp014beamforming_micversion);            
        }
        ~CTIMP014Beamforming_MicVERSION()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Each version setter validates a local copy and silently keeps the old value when the
        /// copy fails. For example, a 129-character string or null is ignored without an exception
        /// or an event. An accepted value raises PropertyChanged even if it equals the current one.
        /// </summary>
        public string TIMP014Beamforming_MicVERSION_VERSION_MDO { get { return _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicVERSION_VERSION_MDO(candidate)) { _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO = candidate; OnPropertyChanged("TIMP014Beamforming_MicVERSION_VERSION_MDO"); } } }
        public string TIMP014Beamforming_MicVERSION_VERSION_APP { get { return _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicVERSION_VERSION_APP(candidate)) { _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP = candidate; OnPropertyChanged("TIMP014Beamforming_MicVERSION_VERSION_APP"); } } }
        public string TIMP014Beamforming_MicVERSION_VERSION_FPGA { get { return _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA; } set { string candidate = value; if (IsValidTIMP014Beamforming_MicVERSION_VERSION_FPGA(candidate)) { _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA = candidate; OnPropertyChanged("TIMP014Beamforming_MicVERSION_VERSION_FPGA"); } } }
        /// <summary>
        /// Anything above 0xFFFFFF00 is reduced to 0xFFFFFF00 before validation, so a value such as
        /// 0xFFFFFFFF is stored as 0xFFFFFF00 instead of being refused.
        /// </summary>
        public uint ID { get { return _TIMP014Beamforming_MicVERSION.ID; } set { uint candidate = value; if (candidate > 0xFFFFFF00) candidate = 0xFFFFFF00; if (candidate < 0x0) candidate = 0x0; if (IsValidID(candidate)) { _TIMP014Beamforming_MicVERSION.ID = candidate; OnPropertyChanged("ID"); } } }
        /// <summary>
        /// The label may hold up to 255 characters and is left out of the payload, the payload
        /// length and both config strings.
        /// </summary>
        public string RmrLabel { get { return _TIMP014Beamforming_MicVERSION.RmrLabel; } set { string candidate = value; if (IsValidRmrLabel(candidate)) { _TIMP014Beamforming_MicVERSION.RmrLabel = candidate; OnPropertyChanged("RmrLabel"); } } }

        #endregion
        #region Constants

        /// <summary>
        /// Parameter numbers 1, 2 and 3 for MDO, APP and FPGA correspond to the inner switch cases
        /// in GetEPAMacroString.
        /// </summary>
        public static uint TIMP014Beamforming_MicVERSION_VERSION_MDO_ParameterNumber { get { return 1; } }
        /// <summary>
        /// The 128 size is shared by all three version fields and must stay in step with the
        /// validators and the slice width in SetEPACommandPayload.
        /// </summary>
        public static uint TIMP014Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize { get { return 128; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_MDO_PropertyID { get { return 1477; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_APP_ParameterNumber { get { return 2; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_APP_MaxParameterSize { get { return 128; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_APP_PropertyID { get { return 1478; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_FPGA_ParameterNumber { get { return 3; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize { get { return 128; } }
        public static uint TIMP014Beamforming_MicVERSION_VERSION_FPGA_PropertyID { get { return 1479; } }
        public static uint ID_ParameterNumber { get { return 0; } }
        /// <summary>
        /// ID's size of 0 keeps it out of the payload and adds nothing to the reported payload
        /// length.
        /// </summary>
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        /// <summary>
        /// The label's sizes are also 0, and the payload length sum does not include it at all.
        /// </summary>
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        #endregion
        #region Operations

        #region SetDefaultValues
        /// <summary>
        /// Sets each field through its property, so defaults are validated like any other input and
        /// raise PropertyChanged. When called from the constructor, no handler has been attached
        /// yet.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Beamforming_MicVERSION_VERSION_MDO = "";
            TIMP014Beamforming_MicVERSION_VERSION_APP = "";
            TIMP014Beamforming_MicVERSION_VERSION_FPGA = "";
            ID = 0;
            RmrLabel = "";
        }
        #endregion
        #region SetValues
        /// <summary>
        /// Copies through this instance's setters, one PropertyChanged per accepted field, so
        /// values a validator rejects leave the current ones in place. Reading from a null argument
        /// throws.
        /// </summary>
        public void SetValues(CTIMP014Beamforming_MicVERSION timp014beamforming_micversion)
        {
            TIMP014Beamforming_MicVERSION_VERSION_MDO = timp014beamforming_micversion.TIMP014Beamforming_MicVERSION_VERSION_MDO;
            TIMP014Beamforming_MicVERSION_VERSION_APP = timp014beamforming_micversion.TIMP014Beamforming_MicVERSION_VERSION_APP;
            TIMP014Beamforming_MicVERSION_VERSION_FPGA = timp014beamforming_micversion.TIMP014Beamforming_MicVERSION_VERSION_FPGA;
            ID = timp014beamforming_micversion.ID;
            RmrLabel = timp014beamforming_micversion.RmrLabel;
        }
        #endregion
        #region Equals
        /// <summary>
        /// Compares all five struct fields, using value equality for strings and numeric equality
        /// for ID. The is test returns false for null or a different type before any cast is
        /// attempted, and it also accepts derived instances, which are then compared on these five
        /// fields.
        /// </summary>
        public override bool Equals(object other)
        {

            return (other is CTIMP014Beamforming_MicVERSION) && _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO == ((CTIMP014Beamforming_MicVERSION)other)._TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO && _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP == ((CTIMP014Beamforming_MicVERSION)other)._TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP && _TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA == ((CTIMP014Beamforming_MicVERSION)other)._TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA && _TIMP014Beamforming_MicVERSION.ID == ((CTIMP014Beamforming_MicVERSION)other)._TIMP014Beamforming_MicVERSION.ID && _TIMP014Beamforming_MicVERSION.RmrLabel == ((CTIMP014Beamforming_MicVERSION)other)._TIMP014Beamforming_MicVERSION.RmrLabel;
        }
        #endregion
        #region GetHashCode
        /// <summary>
        /// Hashes only ID, which keeps it consistent with Equals because equal instances always
        /// share an ID. Instances that differ only in their version strings collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        #endregion
        #region IsValid
        /// <summary>
        /// Applies the setters' validators to the stored fields. Since only the constructor and the
        /// setters write the struct, an instance built through them returns true.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP014Beamforming_MicVERSION_VERSION_MDO(_TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_MDO) && IsValidTIMP014Beamforming_MicVERSION_VERSION_APP(_TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_APP) && IsValidTIMP014Beamforming_MicVERSION_VERSION_FPGA(_TIMP014Beamforming_MicVERSION.TIMP014Beamforming_MicVERSION_VERSION_FPGA) && IsValidID(_TIMP014Beamforming_MicVERSION.ID) && IsValidRmrLabel(_TIMP014Beamforming_MicVERSION.RmrLabel);
        }
        #endregion
        #region GetEPAConfigString
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Block number 17 matches the outer case in GetEPAMacroString. Combined with the ID,
            // ID 7 yields "17,7," ending in a comma.
            var configBeginning = string.Format("{0},{1},", 17, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }
        #endregion
        #region GetEPAGroupConfigString
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Assigns rather than appends. ID 7 yields "17,7", with no trailing comma, unlike the
            // prefix built for GetEPAConfigString.
            configString = string.Format("{0},{1}", 17, ID);
        }
        #endregion
        #region GetEPAMacroString
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            var macrostringBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {
                case 17:    //TIMP014Beamforming_MicVERSION
                    switch (parameterNumber)
                    {
                        case 1:     //TIMP014Beamforming_MicVERSION_VERSION_MDO                    

                            break;

                        case 2:     //TIMP014Beamforming_MicVERSION_VERSION_APP                    

                            break;

                        case 3:     //TIMP014Beamforming_MicVERSION_VERSION_FPGA                    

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
            // Adds the size constants: 128 + 128 + 128 + 0 = 384. This is the length
            // GetEPACommandPayload appends and the final offset in SetEPACommandPayload.
            uint payloadLengthSum = TIMP014Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize + TIMP014Beamforming_MicVERSION_VERSION_APP_MaxParameterSize + TIMP014Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize + ID_MaxParameterSize;
            // Replaces the caller's string with the total as decimal text, "384" here.
            payloadLength = string.Format("{0}", payloadLengthSum);
        }
        #endregion
        #region GetEPACommandPayload
        /// <summary>
        /// Appends to any text already in payload, in the order MDO, APP, FPGA, which
        /// SetEPACommandPayload expects when it reads the slices back. A null payload is treated as
        /// empty by string concatenation.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // PadRight adds NUL characters up to 128 but never shortens the string, so the fixed
            // slice width relies on the setters capping each version at 128. A version "1.2"
            // becomes "1.2" plus 125 NUL characters.
            payload += TIMP014Beamforming_MicVERSION_VERSION_MDO.PadRight((int)TIMP014Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize, '\0');
            payload += TIMP014Beamforming_MicVERSION_VERSION_APP.PadRight((int)TIMP014Beamforming_MicVERSION_VERSION_APP_MaxParameterSize, '\0');
            payload += TIMP014Beamforming_MicVERSION_VERSION_FPGA.PadRight((int)TIMP014Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize, '\0');
        }
        #endregion
        #region SetEPACommandPayload
        public virtual void SetEPACommandPayload(string payload)
        {
            var start = 0;
            // Each field is a fixed 128-character slice at offsets 0, 128 and 256, matching the
            // write order in GetEPACommandPayload. The payload must hold at least 384
            // characters or Substring throws. Trim('\0') removes NUL padding from both ends, and a
            // 128-character slice always satisfies the setter's length limit.
            TIMP014Beamforming_MicVERSION_VERSION_MDO   = payload.Substring(start, (int)TIMP014Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize).Trim('\0');                start += (int)TIMP014Beamforming_MicVERSION_VERSION_MDO_MaxParameterSize;
            TIMP014Beamforming_MicVERSION_VERSION_APP   = payload.Substring(start, (int)TIMP014Beamforming_MicVERSION_VERSION_APP_MaxParameterSize).Trim('\0');                start += (int)TIMP014Beamforming_MicVERSION_VERSION_APP_MaxParameterSize;
            // After this line, start equals 384, the same total GetEPAPayloadLength reports.
            TIMP014Beamforming_MicVERSION_VERSION_FPGA  = payload.Substring(start, (int)TIMP014Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize).Trim('\0');              start += (int)TIMP014Beamforming_MicVERSION_VERSION_FPGA_MaxParameterSize;
        }
        #endregion

        #endregion
        #region Validation
        /// <summary>
        /// Accepts non-null strings of 0 to 128 characters, including empty text. Null fails, so
        /// the setter keeps the prior value.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicVERSION_VERSION_MDO(string timp014beamforming_micversion_version_mdo)
        {
            bool isValid = true;         		
            if (timp014beamforming_micversion_version_mdo == null || timp014beamforming_micversion_version_mdo.Length < 0 || timp014beamforming_micversion_version_mdo.Length > 128)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Uses the same 0 to 128 character rule, which keeps the APP string within its
        /// 128-character payload slice.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicVERSION_VERSION_APP(string timp014beamforming_micversion_version_app)
        {
            bool isValid = true;         		
            if (timp014beamforming_micversion_version_app == null || timp014beamforming_micversion_version_app.Length < 0 || timp014beamforming_micversion_version_app.Length > 128)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Uses the same 0 to 128 character rule for the FPGA string, the third 128-character slice
        /// in the payload.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicVERSION_VERSION_FPGA(string timp014beamforming_micversion_version_fpga)
        {
            bool isValid = true;         		
            if (timp014beamforming_micversion_version_fpga == null || timp014beamforming_micversion_version_fpga.Length < 0 || timp014beamforming_micversion_version_fpga.Length > 128)
            {
                isValid = false;
            }
           
                   
            return isValid;
        }

        /// <summary>
        /// Accepts every value from 0 through 0xFFFFFF00. The ID setter clamps anything larger to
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
        /// The 255-character limit is independent of the payload sizes because the label is never
        /// serialized there.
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
        /// Raises the event only when a handler is attached and _SendNotification is true. The
        /// sender is this instance and the argument names the changed property.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        /// <summary>
        /// This struct holds all instance state. Its sequential layout, Pack of 1 and CharSet.Auto
        /// affect only marshalling; this class accesses its fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP014Beamforming_MicVERSION
        {
            public string TIMP014Beamforming_MicVERSION_VERSION_MDO;
            public string TIMP014Beamforming_MicVERSION_VERSION_APP;
            public string TIMP014Beamforming_MicVERSION_VERSION_FPGA;
            public UInt32 ID;
            public string RmrLabel;
        }
        #region Fields

        /// <summary>
        /// Kept as a field, not a property, so writes to its members in the setters change the
        /// stored struct itself rather than a temporary copy.
        /// </summary>
        private STIMP014Beamforming_MicVERSION _TIMP014Beamforming_MicVERSION;      
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It is initialized to true, so notifications are on from
        /// construction.
        /// </summary>
        bool _SendNotification = true;

        #endregion


    }
}
