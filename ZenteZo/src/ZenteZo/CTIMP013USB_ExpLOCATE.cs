/*
 * Holds a record of a mode flag, a timeout, an ID and an RmrLabel, and converts it to and from
 * comma-separated EPA config and macro strings and a numeric command payload. Each property setter
 * clamps numeric input into range, checks it with the matching IsValid method, and only on success
 * writes the private struct and raises PropertyChanged. A failed check keeps the old value without
 * any error. The static ParameterNumber, MaxParameterSize and PropertyID values describe each
 * field: the payload length sums the sizes, and both payload methods walk mode then timeout in the
 * same order. A new object holds mode 0 and timeout 30.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using Common;

namespace ZenteZo
{
    public class CTIMP013USB_ExpLOCATE : INotifyPropertyChanged
    {
        /// <summary>
        /// RmrLabel is set directly first because the struct's string starts as null and
        /// SetDefaultValues is virtual. The byte and uint fields start at 0, and a timeout of 0 is
        /// outside its valid range until SetDefaultValues assigns 30. An override that skips the
        /// timeout would therefore leave IsValid returning false.
        /// </summary>
        public CTIMP013USB_ExpLOCATE()
        {
            _TIMP013USB_ExpLOCATE.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Copies through the public setters after the defaults, so every source value is clamped
        /// and validated again. No handler can be attached during construction.
        /// </summary>
        public CTIMP013USB_ExpLOCATE(CTIMP013USB_ExpLOCATE timp013usb_explocate) : this()
        {
            SetValues(timp013usb_explocate);
        }

        ~CTIMP013USB_ExpLOCATE()
        {
        }

        public byte TIMP013USB_ExpLOCATE_LOCATE_MODE
        {
            get
            {
                return _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_MODE;
            }

            // Values above 1 are clamped to 1 before validation, so assigning 7 stores 1. The
            // stored mode stays 0 or 1.
            set
            {
                byte newValue = value;
                if (newValue > 1)
                {
                    newValue = 1;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidTIMP013USB_ExpLOCATE_LOCATE_MODE(newValue))
                {
                    _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_MODE = newValue;
                    OnPropertyChanged("TIMP013USB_ExpLOCATE_LOCATE_MODE");
                }
            }
        }

        public byte TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT
        {
            get
            {
                return _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT;
            }

            // Clamped into 1 to 60 before validation: 0 becomes 1 and 200 becomes 60. Every byte
            // input is therefore stored, and the stored timeout stays within that range once the
            // defaults have run.
            set
            {
                byte newValue = value;
                if (newValue > 60)
                {
                    newValue = 60;
                }

                if (newValue < 1)
                {
                    newValue = 1;
                }

                if (IsValidTIMP013USB_ExpLOCATE_LOCATE_TIMEOUT(newValue))
                {
                    _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT = newValue;
                    OnPropertyChanged("TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP013USB_ExpLOCATE.ID;
            }

            // IDs above 4294967040 are clamped to it, so every uint input ends up stored and
            // notified.
            set
            {
                uint newValue = value;
                if (newValue > 4294967040U)
                {
                    newValue = 4294967040U;
                }

                if (newValue < 0U)
                {
                    newValue = 0U;
                }

                if (IsValidID(newValue))
                {
                    _TIMP013USB_ExpLOCATE.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP013USB_ExpLOCATE.RmrLabel;
            }

            // A null value or one longer than 255 characters is dropped silently. RmrLabel is not
            // used by any EPA string or payload built here.
            set
            {
                string str = value;
                if (IsValidRmrLabel(str))
                {
                    _TIMP013USB_ExpLOCATE.RmrLabel = str;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// The parameter numbers 1 and 2 match the literals used in the config and macro strings.
        /// ID and RmrLabel have number and size 0, so they add nothing to the payload.
        /// </summary>
        public static uint TIMP013USB_ExpLOCATE_LOCATE_MODE_ParameterNumber
        {
            get
            {
                return 1U;
            }
        }

        public static uint TIMP013USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize
        {
            get
            {
                return 3U;
            }
        }

        public static uint TIMP013USB_ExpLOCATE_LOCATE_MODE_PropertyID
        {
            get
            {
                return 2286U;
            }
        }

        public static uint TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_ParameterNumber
        {
            get
            {
                return 2U;
            }
        }

        /// <summary>
        /// Five characters are reserved for the timeout in the payload layout, against 3 for the
        /// mode.
        /// </summary>
        public static uint TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize
        {
            get
            {
                return 5U;
            }
        }

        public static uint TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_PropertyID
        {
            get
            {
                return 2287U;
            }
        }

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0U;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0U;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413U;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0U;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0U;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538U;
            }
        }

        /// <summary>
        /// Assigns through the setters, so the 30 passes the timeout check. An override changes
        /// what both constructors start from.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013USB_ExpLOCATE_LOCATE_MODE = 0;
            TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT = 30;
            ID = 0U;
            RmrLabel = "";
        }

        public void SetValues(CTIMP013USB_ExpLOCATE timp013usb_explocate)
        {
            TIMP013USB_ExpLOCATE_LOCATE_MODE = timp013usb_explocate.TIMP013USB_ExpLOCATE_LOCATE_MODE;
            TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT = timp013usb_explocate.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT;
            ID = timp013usb_explocate.ID;
            RmrLabel = timp013usb_explocate.RmrLabel;
        }

        /// <summary>
        /// Compares all four stored fields on the struct. A null or differently typed argument
        /// fails the is test and returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013USB_ExpLOCATE && _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_MODE == ((CTIMP013USB_ExpLOCATE)other)._TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_MODE && _TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT == ((CTIMP013USB_ExpLOCATE)other)._TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT && _TIMP013USB_ExpLOCATE.ID == ((CTIMP013USB_ExpLOCATE)other)._TIMP013USB_ExpLOCATE.ID && _TIMP013USB_ExpLOCATE.RmrLabel == ((CTIMP013USB_ExpLOCATE)other)._TIMP013USB_ExpLOCATE.RmrLabel;
        }

        /// <summary>
        /// Hashes only ID, which Equals also compares, so equal objects always give equal hashes.
        /// Objects that differ only in mode, timeout or label share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Combines the four per-field checks applied to the stored values.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP013USB_ExpLOCATE_LOCATE_MODE(_TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_MODE) && IsValidTIMP013USB_ExpLOCATE_LOCATE_TIMEOUT(_TIMP013USB_ExpLOCATE.TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT) && IsValidID(_TIMP013USB_ExpLOCATE.ID) && IsValidRmrLabel(_TIMP013USB_ExpLOCATE.RmrLabel);
        }

        /// <summary>
        /// Builds the line prefix from block type 4 and the ID; ID 7 gives "4,7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 4, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one line per parameter of sub-block 4, mode then timeout. With ID 7 and the
        /// defaults, the added text is "4,7,4,1,0\r\n4,7,4,2,30\r\n". Existing content is kept so
        /// several blocks can be gathered into one string.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, 1, TIMP013USB_ExpLOCATE_LOCATE_MODE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 4, 2, TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT);
        }

        /// <summary>
        /// Overwrites rather than appends, giving just type and ID, e.g. "4,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 4, ID);
        }

        /// <summary>
        /// Only sub-block 4 yields output. Parameter 1 returns "{prefix},{mode}" straight away,
        /// while parameter 2 leaves the switch through break and reaches the timeout line below,
        /// giving e.g. "P,30" for prefix P. Any other parameter or sub-block leaves macrostring
        /// empty.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string str = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 4U)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013USB_ExpLOCATE_LOCATE_MODE);
                        return;
                    case 2:
                        break;
                    default:
                        return;
                }

                macrostring = string.Format("{0},{1}", prefix, TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT);
            }
        }

        /// <summary>
        /// Sums the maximum sizes rather than current values: 3 + 5 + 0 gives "8".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = TIMP013USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize + TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends mode then timeout, each through C1Packet.ConvertNumberToString with its maximum
        /// size and its current decimal digit count. For example, timeout 30 passes size 5 and 2
        /// digits. No text field is included.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP013USB_ExpLOCATE_LOCATE_MODE, TIMP013USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize, TIMP013USB_ExpLOCATE_LOCATE_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT, TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize, TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT.ToString().Length);
        }

        /// <summary>
        /// Reads mode then timeout with one shared cursor. ConvertStringToNumber advances start
        /// past each field, so the second call begins where the first ended, and the order must
        /// match GetEPACommandPayload. Results pass through the setters, so a parsed timeout of 0
        /// is stored as 1 and 90 as 60.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int start = 0;
            TIMP013USB_ExpLOCATE_LOCATE_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, TIMP013USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize));
            TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize));
        }

        /// <summary>
        /// Accepts only 0 and 1, the same range the setter clamps to.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpLOCATE_LOCATE_MODE(byte timp013usb_explocate_locate_mode)
        {
            var result = true;
            if (timp013usb_explocate_locate_mode < 0 || timp013usb_explocate_locate_mode > 1)
            {
                result = false;
            }
            else if (timp013usb_explocate_locate_mode % 1 != 0 && timp013usb_explocate_locate_mode != 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Accepts 1 through 60 inclusive, the same bounds the setter clamps to, so the default of
        /// 30 passes.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpLOCATE_LOCATE_TIMEOUT(byte timp013usb_explocate_locate_timeout)
        {
            var result = true;
            if (timp013usb_explocate_locate_timeout < 1 || timp013usb_explocate_locate_timeout > 60)
            {
                result = false;
            }
            else if ((timp013usb_explocate_locate_timeout - 1U) % 1 != 0 && timp013usb_explocate_locate_timeout != 60)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Accepts 0 through 4294967040 inclusive, matching the ID setter's clamp.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            var result = true;
            if (id < 0U || id > 4294967040U)
            {
                result = false;
            }
            else if (id % 1U != 0U && id != 4294967040U)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Allows 0 to 255 characters, with empty allowed and null rejected.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            var result = true;
            if (rmrlabel == null || rmrlabel.Length < 0L || rmrlabel.Length > 255L)
            {
                result = false;
            }

            return result;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true. The flag
        /// starts true and this class never clears it.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Single value-type store that every getter reads and every setter writes. As a field, it
        /// is updated in place rather than through a copy.
        /// </summary>
        private CTIMP013USB_ExpLOCATE.STIMP013USB_ExpLOCATE _TIMP013USB_ExpLOCATE;

        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        private bool _SendNotification = true;

        /// <summary>
        /// Sequential layout with one-byte packing; RmrLabel holds a reference to its text.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP013USB_ExpLOCATE
        {
            public byte TIMP013USB_ExpLOCATE_LOCATE_MODE;

            public byte TIMP013USB_ExpLOCATE_LOCATE_TIMEOUT;

            public uint ID;

            public string RmrLabel;
        }
    }
}
