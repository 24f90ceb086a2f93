/*
 * Holds a record of four values (an LED flag, a label, an ID and an RmrLabel) and converts it to
 * and from comma-separated EPA config and macro strings and a fixed-width command payload. Each
 * property setter clamps numeric input, runs the matching IsValid check and writes the private
 * struct only if that check passes, then raises PropertyChanged. A rejected value leaves the old
 * one in place without any error. Static ParameterNumber, MaxParameterSize and PropertyID
 * properties describe each field. The payload methods lay fields out by those sizes, so
 * GetEPACommandPayload and SetEPACommandPayload must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using Common;

namespace ZenteZo
{
    public class CTIMP013USB_ExpLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Both strings are set to empty directly on the struct first. Its string fields start as
        /// null, and SetDefaultValues is virtual, so an override that skipped them would otherwise
        /// leave the getters returning null.
        /// </summary>
        public CTIMP013USB_ExpLEVEL()
        {
            _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = string.Empty;
            _TIMP013USB_ExpLEVEL.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Copies through the public setters after the defaults, so each source value goes through
        /// the same clamping and validation as any assignment. No handler can be attached yet, so
        /// no event reaches anyone.
        /// </summary>
        public CTIMP013USB_ExpLEVEL(CTIMP013USB_ExpLEVEL timp013usb_explevel) : this()
        {
            SetValues(timp013usb_explevel);
        }

        ~CTIMP013USB_ExpLEVEL()
        {
        }

        public byte TIMP013USB_ExpLEVEL_LEVEL_LED
        {
            get
            {
                return _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LED;
            }

            // Values above 1 are clamped to 1 before validation, so assigning 5 stores 1. Because
            // the struct starts at 0 and only this setter writes it, the stored LED is only ever 0
            // or 1.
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

                if (IsValidTIMP013USB_ExpLEVEL_LEVEL_LED(newValue))
                {
                    _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LED = newValue;
                    OnPropertyChanged("TIMP013USB_ExpLEVEL_LEVEL_LED");
                }
            }
        }

        public string TIMP013USB_ExpLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL;
            }

            // A null label, or one longer than 129 characters, fails validation and is dropped
            // without error or event, keeping the previous label. Nothing is truncated to fit.
            set
            {
                string str = value;
                if (IsValidTIMP013USB_ExpLEVEL_LEVEL_LABEL(str))
                {
                    _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = str;
                    OnPropertyChanged("TIMP013USB_ExpLEVEL_LEVEL_LABEL");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP013USB_ExpLEVEL.ID;
            }

            // IDs above 4294967040 are clamped to it (4294967295 becomes 4294967040), so every
            // uint input ends up stored and notified.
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
                    _TIMP013USB_ExpLEVEL.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP013USB_ExpLEVEL.RmrLabel;
            }

            // Follows the same silent-reject rule as the level label, but with a 255-character
            // limit. RmrLabel does not appear in any EPA string or payload built here.
            set
            {
                string str = value;
                if (IsValidRmrLabel(str))
                {
                    _TIMP013USB_ExpLEVEL.RmrLabel = str;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number and maximum size 0, so they add nothing to the
        /// payload length and are not written into the command payload.
        /// </summary>
        public static uint TIMP013USB_ExpLEVEL_LEVEL_LED_ParameterNumber
        {
            get
            {
                return 1U;
            }
        }

        public static uint TIMP013USB_ExpLEVEL_LEVEL_LED_MaxParameterSize
        {
            get
            {
                return 3U;
            }
        }

        public static uint TIMP013USB_ExpLEVEL_LEVEL_LED_PropertyID
        {
            get
            {
                return 2274U;
            }
        }

        public static uint TIMP013USB_ExpLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get
            {
                return 2U;
            }
        }

        public static uint TIMP013USB_ExpLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get
            {
                return 129U;
            }
        }

        public static uint TIMP013USB_ExpLEVEL_LEVEL_LABEL_PropertyID
        {
            get
            {
                return 2275U;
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
        /// Assigns through the setters, so an override changes what both constructors start from.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP013USB_ExpLEVEL_LEVEL_LED = 0;
            TIMP013USB_ExpLEVEL_LEVEL_LABEL = "";
            ID = 0U;
            RmrLabel = "";
        }

        public void SetValues(CTIMP013USB_ExpLEVEL timp013usb_explevel)
        {
            TIMP013USB_ExpLEVEL_LEVEL_LED = timp013usb_explevel.TIMP013USB_ExpLEVEL_LEVEL_LED;
            TIMP013USB_ExpLEVEL_LEVEL_LABEL = timp013usb_explevel.TIMP013USB_ExpLEVEL_LEVEL_LABEL;
            ID = timp013usb_explevel.ID;
            RmrLabel = timp013usb_explevel.RmrLabel;
        }

        /// <summary>
        /// Compares all four stored fields on the struct. A null or differently typed argument
        /// fails the is test and returns false. Labels are compared ordinally and case-sensitively.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP013USB_ExpLEVEL && _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LED == ((CTIMP013USB_ExpLEVEL)other)._TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LED && _TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL == ((CTIMP013USB_ExpLEVEL)other)._TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL && _TIMP013USB_ExpLEVEL.ID == ((CTIMP013USB_ExpLEVEL)other)._TIMP013USB_ExpLEVEL.ID && _TIMP013USB_ExpLEVEL.RmrLabel == ((CTIMP013USB_ExpLEVEL)other)._TIMP013USB_ExpLEVEL.RmrLabel;
        }

        /// <summary>
        /// Hashes only ID, which Equals also compares, so equal objects always give equal hashes.
        /// Objects that differ only in labels or LED share a hash.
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
            return IsValidTIMP013USB_ExpLEVEL_LEVEL_LED(_TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LED) && IsValidTIMP013USB_ExpLEVEL_LEVEL_LABEL(_TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL) && IsValidID(_TIMP013USB_ExpLEVEL.ID) && IsValidRmrLabel(_TIMP013USB_ExpLEVEL.RmrLabel);
        }

        /// <summary>
        /// Builds the line prefix from block type 1 and the ID. For example, ID 7 gives "1,7,", and
        /// with label Tank the full line becomes "1,7,1,2,Tank\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 1, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends rather than replaces, so callers can gather several blocks into one string. Only
        /// the label is emitted, as parameter 2 of sub-block 1; the LED value does not appear.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, 2, TIMP013USB_ExpLEVEL_LEVEL_LABEL);
        }

        /// <summary>
        /// Unlike the config method, this overwrites configString with just the type and the ID,
        /// e.g. "1,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 1, ID);
        }

        /// <summary>
        /// Yields "{prefix},{label}" only for sub-block 1, parameter 2. Every other combination
        /// leaves macrostring empty, so an empty result marks a parameter with no macro text.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string str = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 1U && parameterNumber != 1U && parameterNumber == 2U)
            {
                macrostring = string.Format("{0},{1}", prefix, TIMP013USB_ExpLEVEL_LEVEL_LABEL);
            }
        }

        /// <summary>
        /// Sums the maximum sizes rather than the current values: 3 + 129 + 0 gives "132", whatever
        /// the label currently holds.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = TIMP013USB_ExpLEVEL_LEVEL_LED_MaxParameterSize + TIMP013USB_ExpLEVEL_LEVEL_LABEL_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends the LED through C1Packet.ConvertNumberToString with its 3-character maximum and
        /// its digit count, then the label padded with '\0' to exactly 129 characters. The setter's
        /// 129 limit means PadRight never has to cut anything.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP013USB_ExpLEVEL_LEVEL_LED, TIMP013USB_ExpLEVEL_LEVEL_LED_MaxParameterSize, TIMP013USB_ExpLEVEL_LEVEL_LED.ToString().Length);
            payload += TIMP013USB_ExpLEVEL_LEVEL_LABEL.PadRight((int)TIMP013USB_ExpLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Parses in the order GetEPACommandPayload writes. ConvertStringToNumber advances start
        /// past the LED field, then the next 129 characters are taken as the label and stripped of
        /// '\0' at both ends. A payload shorter than start + 129 makes Substring throw
        /// ArgumentOutOfRangeException. Parsed values go through the setters, so a parsed LED of 3
        /// is stored as 1.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int start = 0;
            TIMP013USB_ExpLEVEL_LEVEL_LED = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, TIMP013USB_ExpLEVEL_LEVEL_LED_MaxParameterSize));
            TIMP013USB_ExpLEVEL_LEVEL_LABEL = payload.Substring(start, 129).Trim(new char[1]);
            start += 129;
        }

        /// <summary>
        /// Accepts only 0 and 1, the same range the setter clamps to.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpLEVEL_LEVEL_LED(byte timp013usb_explevel_level_led)
        {
            var result = true;
            if (timp013usb_explevel_level_led < 0 || timp013usb_explevel_level_led > 1)
            {
                result = false;
            }
            else if (timp013usb_explevel_level_led % 1 != 0 && timp013usb_explevel_level_led != 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Allows lengths from 0 to 129 inclusive, so an empty label is valid; null is rejected.
        /// </summary>
        protected bool IsValidTIMP013USB_ExpLEVEL_LEVEL_LABEL(string timp013usb_explevel_level_label)
        {
            var result = true;
            if (timp013usb_explevel_level_label == null || timp013usb_explevel_level_label.Length < 0L || timp013usb_explevel_level_label.Length > 129L)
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
        /// Allows 0 to 255 characters; null is rejected.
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
        /// is modified in place rather than through a copy.
        /// </summary>
        private CTIMP013USB_ExpLEVEL.STIMP013USB_ExpLEVEL _TIMP013USB_ExpLEVEL;

        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        private bool _SendNotification = true;

        /// <summary>
        /// Sequential layout with one-byte packing; the string fields hold references to the text.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP013USB_ExpLEVEL
        {
            public byte TIMP013USB_ExpLEVEL_LEVEL_LED;

            public string TIMP013USB_ExpLEVEL_LEVEL_LABEL;

            public uint ID;

            public string RmrLabel;
        }
    }
}
