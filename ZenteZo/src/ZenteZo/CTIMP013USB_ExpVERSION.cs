/*
 * Keeps three text fields (MDO, APP, FPGA) of up to 128 characters each, a numeric ID and a label
 * of up to 255 characters in one private struct, and exposes each through a validating property
 * that raises PropertyChanged only when it accepts a write. Invalid input is ignored silently and
 * leaves the previous value in place. The three text fields travel as a fixed 384-character
 * payload: GetEPACommandPayload null-pads and concatenates them, and SetEPACommandPayload slices
 * the same widths back out in the same order. Config strings begin with block number 5 and the ID.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;
using System;

namespace ZenteZo
{
    public class CTIMP013USB_ExpVERSION : INotifyPropertyChanged
    {
        // define a struct to encapsulate the variables.  By default, notification messages are generated
        // whenever a member variable is changed.  This can be overridden.
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct STIMP013USB_ExpVERSION
        {
            public string TIMP013USB_ExpVERSION_VERSION_MDO; //8 bit String 
            public string TIMP013USB_ExpVERSION_VERSION_APP; //8 bit String 
            public string TIMP013USB_ExpVERSION_VERSION_FPGA; //8 bit String 
            public uint ID;  //sub block ID
            public string RmrLabel;
        };

        /// <summary>
        /// Single backing store for all five values. Properties read and write it, and Equals and
        /// IsValid inspect its fields directly.
        /// </summary>
        private STIMP013USB_ExpVERSION _TIMP013USB_ExpVERSION;  //create an instance of the struct

        //a list of unknown nodes and attributes, used for serialization
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Read by OnPropertyChanged before raising events. It is private and starts true, and no
        /// code in this class changes it.
        /// </summary>
        private bool _SendNotification = true;
        public CTIMP013USB_ExpVERSION()
        {
            // Direct struct writes ensure the strings are never null, even if an override of
            // SetDefaultValues skips a field.
            _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO = String.Empty;
            _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP = String.Empty;
            _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA = String.Empty;
            _TIMP013USB_ExpVERSION.RmrLabel = String.Empty;
            // Because SetDefaultValues is virtual, a derived override executes here, before the
            // derived constructor's own body has run.
            SetDefaultValues();
        }
        /// <summary>
        /// Applies the defaults first, then copies the source's five values through the setters.
        /// Passing null fails with NullReferenceException in SetValues.
        /// </summary>
        public CTIMP013USB_ExpVERSION(CTIMP013USB_ExpVERSION timp013usb_expversion)
            : this()
        {
            SetValues(timp013usb_expversion);
        }
        ~CTIMP013USB_ExpVERSION()
        {

        }

        /// <summary>
        /// Null or more than 128 characters is rejected without an exception: the old value stays
        /// and no event fires. "" is allowed.
        /// </summary>
        public string TIMP013USB_ExpVERSION_VERSION_MDO
        {
            get { return _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO; }
            set
            {
                string timp013usb_expversion_version_mdo = value;
                if (IsValidTIMP013USB_ExpVERSION_VERSION_MDO(timp013usb_expversion_version_mdo) == true)
                {
                    _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO = timp013usb_expversion_version_mdo;
                    OnPropertyChanged("TIMP013USB_ExpVERSION_VERSION_MDO");
                }
            }
        }

        /// <summary>
        /// Same rule as MDO: null or more than 128 characters is dropped silently.
        /// </summary>
        public string TIMP013USB_ExpVERSION_VERSION_APP
        {
            get { return _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP; }
            set
            {
                string timp013usb_expversion_version_app = value;
                if (IsValidTIMP013USB_ExpVERSION_VERSION_APP(timp013usb_expversion_version_app) == true)
                {
                    _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP = timp013usb_expversion_version_app;
                    OnPropertyChanged("TIMP013USB_ExpVERSION_VERSION_APP");
                }
            }
        }

        /// <summary>
        /// Same 128-character limit. This field occupies the third slot, characters 256 to 383, of
        /// the payload.
        /// </summary>
        public string TIMP013USB_ExpVERSION_VERSION_FPGA
        {
            get { return _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA; }
            set
            {
                string timp013usb_expversion_version_fpga = value;
                if (IsValidTIMP013USB_ExpVERSION_VERSION_FPGA(timp013usb_expversion_version_fpga) == true)
                {
                    _TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA = timp013usb_expversion_version_fpga;
                    OnPropertyChanged("TIMP013USB_ExpVERSION_VERSION_FPGA");
                }
            }
        }

        /// <summary>
        /// Any value above 0xffffff00 is clamped to 0xffffff00 instead of being refused, so
        /// 0xfffffff0 becomes 0xffffff00. The clamped value always passes IsValidID, so every
        /// assignment is stored and raises ID.
        /// </summary>
        public uint ID
        {
            get { return _TIMP013USB_ExpVERSION.ID; }
            set
            {
                uint id = value;
                if (id > 0xffffff00) id = 0xffffff00;
                if (id < 0) id = 0;

                if (IsValidID(id) == true)
                {
                    _TIMP013USB_ExpVERSION.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Holds up to 255 characters. It is not part of the command payload.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP013USB_ExpVERSION.RmrLabel; }
            set
            {
                string rmrlabel = value;
                if (IsValidRmrLabel(rmrlabel) == true)
                {
                    _TIMP013USB_ExpVERSION.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// MaxParameterSize is both the payload field width and the validator's length limit. The
        /// Substring widths in SetEPACommandPayload must match it.
        /// </summary>
        public static uint TIMP013USB_ExpVERSION_VERSION_MDO_ParameterNumber { get { return 1; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_MDO_MaxParameterSize { get { return 128; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_MDO_PropertyID { get { return 2288; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_APP_ParameterNumber { get { return 2; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_APP_MaxParameterSize { get { return 128; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_APP_PropertyID { get { return 2289; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_FPGA_ParameterNumber { get { return 3; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_FPGA_MaxParameterSize { get { return 128; } }
        public static uint TIMP013USB_ExpVERSION_VERSION_FPGA_PropertyID { get { return 2290; } }
        /// <summary>
        /// ID and RmrLabel are not carried in the command payload, so their size of 0 contributes
        /// nothing to GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        /// <summary>
        /// Goes through the setters, so with subscribers attached it raises five PropertyChanged
        /// events. Every default satisfies its validator.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013USB_ExpVERSION_VERSION_MDO = "";
            TIMP013USB_ExpVERSION_VERSION_APP = "";
            TIMP013USB_ExpVERSION_VERSION_FPGA = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Each assignment raises its own event, so a listener that reacts to the MDO change sees
        /// APP, FPGA, ID and RmrLabel still holding their old values. A null argument throws
        /// NullReferenceException immediately. Source values already satisfy the validators, so
        /// none are dropped.
        /// </summary>
        public void SetValues(CTIMP013USB_ExpVERSION timp013usb_expversion)
        {
            TIMP013USB_ExpVERSION_VERSION_MDO = timp013usb_expversion.TIMP013USB_ExpVERSION_VERSION_MDO;
            TIMP013USB_ExpVERSION_VERSION_APP = timp013usb_expversion.TIMP013USB_ExpVERSION_VERSION_APP;
            TIMP013USB_ExpVERSION_VERSION_FPGA = timp013usb_expversion.TIMP013USB_ExpVERSION_VERSION_FPGA;
            ID = timp013usb_expversion.ID;
            RmrLabel = timp013usb_expversion.RmrLabel;
        }

        /// <summary>
        /// True only when all five stored values match, with strings compared by content. Returns
        /// false for null or a different type; a derived-type instance is judged only on these five
        /// fields.
        /// </summary>
        public override bool Equals(object other)
        {
            bool other_equals = false;
            if (other is CTIMP013USB_ExpVERSION)
            {
                other_equals = (this._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO == ((CTIMP013USB_ExpVERSION)other)._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO)
                            && (this._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP == ((CTIMP013USB_ExpVERSION)other)._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP)
                            && (this._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA == ((CTIMP013USB_ExpVERSION)other)._TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA)
                            && (this._TIMP013USB_ExpVERSION.ID == ((CTIMP013USB_ExpVERSION)other)._TIMP013USB_ExpVERSION.ID)
                            && (this._TIMP013USB_ExpVERSION.RmrLabel == ((CTIMP013USB_ExpVERSION)other)._TIMP013USB_ExpVERSION.RmrLabel);
            }
            return other_equals;
        }
        /// <summary>
        /// Hashes ID alone. This stays consistent with Equals, since equal instances share an ID,
        /// but instances that differ only in text collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Applies the setters' validators to the current struct contents; the &amp;&amp; chain
        /// stops at the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            return  (IsValidTIMP013USB_ExpVERSION_VERSION_MDO(_TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_MDO))
                 && (IsValidTIMP013USB_ExpVERSION_VERSION_APP(_TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_APP))
                 && (IsValidTIMP013USB_ExpVERSION_VERSION_FPGA(_TIMP013USB_ExpVERSION.TIMP013USB_ExpVERSION_VERSION_FPGA))
                 && (IsValidID(_TIMP013USB_ExpVERSION.ID))
                 && (IsValidRmrLabel(_TIMP013USB_ExpVERSION.RmrLabel));
        }

        /// <summary>
        /// With ID 12 the prefix is "5,12,". It is handed to the two-argument overload, which a
        /// derived class can override to produce configString.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            ushort blockNumber = 5;
            string configBeginning = String.Format("{0},{1},", blockNumber, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Virtual hook. The body here does not modify configString.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>
        /// Overwrites configString instead of appending. With ID 12 the result is "5,12", with no
        /// trailing comma.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            ushort blockNumber = 5;
            configString = String.Format("{0},{1}", blockNumber, ID);
        }

        /// <summary>
        /// macrostring always comes back empty from this method. The switch is entered only for
        /// subBlockNumber 5, matching the block number in the config strings, and cases 1 to 3
        /// correspond to the three text fields' ParameterNumber values.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string macroString = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 5)
            {
                switch (parameterNumber)
                {
                    case 1: // String  -- 128 MaxParameterSize
                        break;
                    case 2: // String  -- 128 MaxParameterSize
                        break;
                    case 3: // String  -- 128 MaxParameterSize
                        break;
                    default: // error
                        break;
                }
            }
        }

        /// <summary>
        /// 128 + 128 + 128 + 0 = 384, formatted as "384". That matches the number of characters
        /// GetEPACommandPayload appends.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint len = 0;
            len += TIMP013USB_ExpVERSION_VERSION_MDO_MaxParameterSize;
            len += TIMP013USB_ExpVERSION_VERSION_APP_MaxParameterSize;
            len += TIMP013USB_ExpVERSION_VERSION_FPGA_MaxParameterSize;
            len += ID_MaxParameterSize;

            payloadLength = string.Format("{0}", len);
        }

        /// <summary>
        /// Appends to the caller's string in MDO, APP, FPGA order, matching the read order in
        /// SetEPACommandPayload.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // No stored value exceeds 128 characters, so PadRight always gives exactly 128. For
            // example, "1.0" becomes "1.0" plus 125 null characters, and the method appends 384
            // characters in total to the caller's string.
            payload += TIMP013USB_ExpVERSION_VERSION_MDO.PadRight((int)TIMP013USB_ExpVERSION_VERSION_MDO_MaxParameterSize, '\0');
            payload += TIMP013USB_ExpVERSION_VERSION_APP.PadRight((int)TIMP013USB_ExpVERSION_VERSION_APP_MaxParameterSize, '\0');
            payload += TIMP013USB_ExpVERSION_VERSION_FPGA.PadRight((int)TIMP013USB_ExpVERSION_VERSION_FPGA_MaxParameterSize, '\0');
        }
        /// <summary>
        /// Requires at least 384 characters from index 0. If the string is shorter, Substring
        /// throws ArgumentOutOfRangeException on the first slot that does not fit; with 200
        /// characters, MDO is assigned and then the APP read throws. Trim('\0') removes nulls at
        /// both ends of each slot but leaves spaces. Each trimmed slot is at most 128 characters,
        /// so every setter accepts it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;

            TIMP013USB_ExpVERSION_VERSION_MDO = payload.Substring(startIndex, 128).Trim('\0'); startIndex += 128;
            TIMP013USB_ExpVERSION_VERSION_APP = payload.Substring(startIndex, 128).Trim('\0'); startIndex += 128;
            TIMP013USB_ExpVERSION_VERSION_FPGA = payload.Substring(startIndex, 128).Trim('\0'); startIndex += 128;
        }

        /// <summary>
        /// Lengths 0 through 128 pass, while null or a 129-character string fails.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpVERSION_VERSION_MDO(string timp013usb_expversion_version_mdo)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 128 charactes
            if (timp013usb_expversion_version_mdo == null || timp013usb_expversion_version_mdo.Length < 0 || timp013usb_expversion_version_mdo.Length > 128)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidTIMP013USB_ExpVERSION_VERSION_APP(string timp013usb_expversion_version_app)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 128 charactes
            if (timp013usb_expversion_version_app == null || timp013usb_expversion_version_app.Length < 0 || timp013usb_expversion_version_app.Length > 128)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidTIMP013USB_ExpVERSION_VERSION_FPGA(string timp013usb_expversion_version_fpga)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 128 charactes
            if (timp013usb_expversion_version_fpga == null || timp013usb_expversion_version_fpga.Length < 0 || timp013usb_expversion_version_fpga.Length > 128)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 0xffffff00, the same ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            if (id < 0 || id > 0xffffff00) { valid = false; }
            else if ((id % 1) != 0 && id != 0xffffff00) { valid = false;  }

            return valid;
        }

        /// <summary>
        /// Length 0 through 255 passes; null fails.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true; //set valid to true by default

            //the string must be between 0 and 255 characters
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires only when a handler is attached and _SendNotification is true. The name argument
        /// is the exact property name so bound listeners can match it.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
