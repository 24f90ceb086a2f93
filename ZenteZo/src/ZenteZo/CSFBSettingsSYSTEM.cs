/*
 * Holds nine settings values (an auto-detect flag, internal and external address and port, a
 * logging flag, a log level, an ID and a label) in one private struct behind validating
 * properties, and converts them to and from several text formats. Each property setter clamps
 * numbers to an upper bound, runs the matching validator, and stores the value and raises
 * PropertyChanged only if it passes. SetDefaultValues, SetValues and SetEPACommandPayload all
 * assign through those setters, so they all go through the same checks. The GetEPA methods build
 * comma-separated config lines, a one-parameter macro string, a payload length and a fixed-width
 * command payload, and SetEPACommandPayload reads that payload back in the same field order. ID
 * and RmrLabel take part in equality, and ID appears in the config prefix, but neither is written
 * into the payload or the config lines.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    public class CSFBSettingsSYSTEM : INotifyPropertyChanged
    {
        // Internal variables
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        // Constructors and destructors -------------------
        public CSFBSettingsSYSTEM()
        {
            _SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS = string.Empty;
            _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS = string.Empty;
            _SFBSettingsSYSTEM.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Copy constructor: defaults are applied first, then every value is copied through the
        /// public setters, so the copy is clamped and validated again rather than taken as a raw
        /// struct copy.
        /// </summary>
        public CSFBSettingsSYSTEM(CSFBSettingsSYSTEM sfbsettingssystem)
            : this()
        {
            SetValues(sfbsettingssystem);
        }
        ~CSFBSettingsSYSTEM()
        {
        }

        /// <summary>
        /// Any value above 1 is stored as 1, so for example assigning 5 leaves the flag at 1 and
        /// raises PropertyChanged for it.
        /// </summary>
        public byte SYSTEM_AUTO_DETECT_SERVER
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER; }
            set
            {
                byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidSYSTEM_AUTO_DETECT_SERVER(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER = newValue;
                    OnPropertyChanged("SYSTEM_AUTO_DETECT_SERVER");
                }
            }
        }
        /// <summary>
        /// A null value, or one longer than 256 characters, fails validation and is dropped without
        /// an error, so the previous address stays in place and no PropertyChanged is raised.
        /// </summary>
        public string SYSTEM_INTERNAL_ADDRESS
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS; }
            set
            {
                string newValue = value;
                if (IsValidSYSTEM_INTERNAL_ADDRESS(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS = newValue;
                    OnPropertyChanged("SYSTEM_INTERNAL_ADDRESS");
                }
            }
        }
        /// <summary>
        /// Every ushort passes the validator, so any port from 0 to 65535 is stored and announced.
        /// </summary>
        public ushort SYSTEM_INTERNAL_PORT
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT; }
            set
            {
                ushort newValue = value;
                if (newValue > 65535) newValue = 65535;
                if (newValue < 0) newValue = 0;
                if (IsValidSYSTEM_INTERNAL_PORT(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT = newValue;
                    OnPropertyChanged("SYSTEM_INTERNAL_PORT");
                }
            }
        }
        public string SYSTEM_EXTERNAL_ADDRESS
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS; }
            set
            {
                string newValue = value;
                if (IsValidSYSTEM_EXTERNAL_ADDRESS(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS = newValue;
                    OnPropertyChanged("SYSTEM_EXTERNAL_ADDRESS");
                }
            }
        }
        public ushort SYSTEM_EXTERNAL_PORT
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT; }
            set
            {
                ushort newValue = value;
                if (newValue > 65535) newValue = 65535;
                if (newValue < 0) newValue = 0;
                if (IsValidSYSTEM_EXTERNAL_PORT(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT = newValue;
                    OnPropertyChanged("SYSTEM_EXTERNAL_PORT");
                }
            }
        }
        /// <summary>
        /// Same rule as the auto-detect flag: only 0 and 1 are stored, and anything higher becomes
        /// 1.
        /// </summary>
        public byte SYSTEM_ENABLE_LOGGING
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING; }
            set
            {
                byte newValue = value;
                if (newValue > 1) newValue = 1;
                if (newValue < 0) newValue = 0;
                if (IsValidSYSTEM_ENABLE_LOGGING(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING = newValue;
                    OnPropertyChanged("SYSTEM_ENABLE_LOGGING");
                }
            }
        }
        /// <summary>
        /// Levels run from 0 to 6, and higher values are clamped to 6; assigning 9 stores 6.
        /// </summary>
        public byte SYSTEM_LOG_LEVEL
        {
            get { return _SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL; }
            set
            {
                byte newValue = value;
                if (newValue > 6) newValue = 6;
                if (newValue < 0) newValue = 0;
                if (IsValidSYSTEM_LOG_LEVEL(newValue) == true)
                {
                    _SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL = newValue;
                    OnPropertyChanged("SYSTEM_LOG_LEVEL");
                }
            }
        }
        /// <summary>
        /// Values above 4294967040 are clamped down to that bound before validation, so the stored
        /// ID never exceeds it.
        /// </summary>
        public uint ID
        {
            get { return _SFBSettingsSYSTEM.ID; }
            set
            {
                uint newValue = value;
                if (newValue > 4294967040) newValue = 4294967040;
                if (newValue < 0) newValue = 0;
                if (IsValidID(newValue) == true)
                {
                    _SFBSettingsSYSTEM.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Unlike the two addresses, the label is limited to 255 characters; a null or longer value
        /// is ignored and the old label kept.
        /// </summary>
        public string RmrLabel
        {
            get { return _SFBSettingsSYSTEM.RmrLabel; }
            set
            {
                string newValue = value;
                if (IsValidRmrLabel(newValue) == true)
                {
                    _SFBSettingsSYSTEM.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        // Constants -------------------
        public static uint SYSTEM_AUTO_DETECT_SERVER_ParameterNumber { get { return 1; } }
        public static uint SYSTEM_AUTO_DETECT_SERVER_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_AUTO_DETECT_SERVER_PropertyID { get { return 2905; } }

        public static uint SYSTEM_INTERNAL_ADDRESS_ParameterNumber { get { return 2; } }
        public static uint SYSTEM_INTERNAL_ADDRESS_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_INTERNAL_ADDRESS_PropertyID { get { return 2906; } }

        public static uint SYSTEM_INTERNAL_PORT_ParameterNumber { get { return 3; } }
        public static uint SYSTEM_INTERNAL_PORT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_INTERNAL_PORT_PropertyID { get { return 2907; } }

        public static uint SYSTEM_EXTERNAL_ADDRESS_ParameterNumber { get { return 4; } }
        public static uint SYSTEM_EXTERNAL_ADDRESS_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_EXTERNAL_ADDRESS_PropertyID { get { return 2908; } }

        public static uint SYSTEM_EXTERNAL_PORT_ParameterNumber { get { return 5; } }
        public static uint SYSTEM_EXTERNAL_PORT_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_EXTERNAL_PORT_PropertyID { get { return 2909; } }

        public static uint SYSTEM_ENABLE_LOGGING_ParameterNumber { get { return 6; } }
        public static uint SYSTEM_ENABLE_LOGGING_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_ENABLE_LOGGING_PropertyID { get { return 2910; } }

        public static uint SYSTEM_LOG_LEVEL_ParameterNumber { get { return 7; } }
        public static uint SYSTEM_LOG_LEVEL_MaxParameterSize { get { return 256; } }
        public static uint SYSTEM_LOG_LEVEL_PropertyID { get { return 2911; } }

        /// <summary>
        /// ID and RmrLabel have parameter number and size 0, which keeps them out of the
        /// per-parameter outputs; ID adds 0 to the payload length sum.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }

        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }


        /// <summary>
        /// Assigns through the setters, so each default is validated and raises PropertyChanged for
        /// any attached handler; the defaults are auto-detect on, ports 5061 and 443, logging off,
        /// level 0, ID 0 and empty strings.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SYSTEM_AUTO_DETECT_SERVER = 1;
            SYSTEM_INTERNAL_ADDRESS = "";
            SYSTEM_INTERNAL_PORT = 5061;
            SYSTEM_EXTERNAL_ADDRESS = "";
            SYSTEM_EXTERNAL_PORT = 443;
            SYSTEM_ENABLE_LOGGING = 0;
            SYSTEM_LOG_LEVEL = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the setters; a null argument throws NullReferenceException
        /// on the first read.
        /// </summary>
        public void SetValues(CSFBSettingsSYSTEM sfbsettingssystem)
        {
            SYSTEM_AUTO_DETECT_SERVER = sfbsettingssystem.SYSTEM_AUTO_DETECT_SERVER;
            SYSTEM_INTERNAL_ADDRESS = sfbsettingssystem.SYSTEM_INTERNAL_ADDRESS;
            SYSTEM_INTERNAL_PORT = sfbsettingssystem.SYSTEM_INTERNAL_PORT;
            SYSTEM_EXTERNAL_ADDRESS = sfbsettingssystem.SYSTEM_EXTERNAL_ADDRESS;
            SYSTEM_EXTERNAL_PORT = sfbsettingssystem.SYSTEM_EXTERNAL_PORT;
            SYSTEM_ENABLE_LOGGING = sfbsettingssystem.SYSTEM_ENABLE_LOGGING;
            SYSTEM_LOG_LEVEL = sfbsettingssystem.SYSTEM_LOG_LEVEL;
            ID = sfbsettingssystem.ID;
            RmrLabel = sfbsettingssystem.RmrLabel;
        }

        /// <summary>
        /// Compares all nine stored fields, including ID and RmrLabel; a null or a different type
        /// returns false, and a derived instance can compare equal because the test uses is.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is CSFBSettingsSYSTEM)
            {
                return _SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER &&
                    _SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS &&
                    _SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT &&
                    _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS &&
                    _SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT &&
                    _SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING &&
                    _SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL &&
                    _SFBSettingsSYSTEM.ID == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.ID &&
                    _SFBSettingsSYSTEM.RmrLabel == ((CSFBSettingsSYSTEM)other)._SFBSettingsSYSTEM.RmrLabel;
            }
            return false;
        }

        /// <summary>
        /// Only ID feeds the hash; objects that are equal always share an ID, so equal objects
        /// always hash alike, while objects that differ only in other fields share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs every validator again on the stored fields and returns true only if all of them
        /// pass; the checks short-circuit at the first failure.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidSYSTEM_AUTO_DETECT_SERVER(_SFBSettingsSYSTEM.SYSTEM_AUTO_DETECT_SERVER) == true &&
                IsValidSYSTEM_INTERNAL_ADDRESS(_SFBSettingsSYSTEM.SYSTEM_INTERNAL_ADDRESS) == true &&
                IsValidSYSTEM_INTERNAL_PORT(_SFBSettingsSYSTEM.SYSTEM_INTERNAL_PORT) == true &&
                IsValidSYSTEM_EXTERNAL_ADDRESS(_SFBSettingsSYSTEM.SYSTEM_EXTERNAL_ADDRESS) == true &&
                IsValidSYSTEM_EXTERNAL_PORT(_SFBSettingsSYSTEM.SYSTEM_EXTERNAL_PORT) == true &&
                IsValidSYSTEM_ENABLE_LOGGING(_SFBSettingsSYSTEM.SYSTEM_ENABLE_LOGGING) == true &&
                IsValidSYSTEM_LOG_LEVEL(_SFBSettingsSYSTEM.SYSTEM_LOG_LEVEL) == true &&
                IsValidID(_SFBSettingsSYSTEM.ID) == true &&
                IsValidRmrLabel(_SFBSettingsSYSTEM.RmrLabel) == true;
        }

        /// <summary>
        /// Builds the prefix from the constant 1 and the ID, then appends the lines; with ID 7 the
        /// prefix is "1,7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)1, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends seven lines to configString without clearing it, one per parameter, each shaped
        /// as prefix, sub-block 1, parameter number, value and CRLF. With prefix "1,7," and default
        /// values the port line is "1,7,1,3,5061\r\n". Line numbers 1 to 7 match the
        /// ParameterNumber constants.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, SYSTEM_AUTO_DETECT_SERVER);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, SYSTEM_INTERNAL_ADDRESS);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)3, SYSTEM_INTERNAL_PORT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)4, SYSTEM_EXTERNAL_ADDRESS);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)5, SYSTEM_EXTERNAL_PORT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)6, SYSTEM_ENABLE_LOGGING);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)7, SYSTEM_LOG_LEVEL);
        }

        /// <summary>
        /// Overwrites configString rather than appending; with ID 7 the result is "1,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)1, ID);
        }

        /// <summary>
        /// Only sub-block 1 with parameters 1 to 7 produces text; any other combination leaves
        /// macrostring empty. For example prefix "P" with sub-block 1 and parameter 5 gives "P,443"
        /// under the defaults.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            switch (subBlockNumber)
            {
                case 1:
                    switch (parameterNumber)
                    {
                        case 1:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_AUTO_DETECT_SERVER);
                            break;
                        case 2:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_INTERNAL_ADDRESS);
                            break;
                        case 3:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_INTERNAL_PORT);
                            break;
                        case 4:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_EXTERNAL_ADDRESS);
                            break;
                        case 5:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_EXTERNAL_PORT);
                            break;
                        case 6:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_ENABLE_LOGGING);
                            break;
                        case 7:
                            macrostring = string.Format("{0},{1}", prefix, SYSTEM_LOG_LEVEL);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds up the fixed widths: seven fields at 256 plus ID at 0 gives 1792, written as the
        /// string "1792" over any previous value.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint len =
                SYSTEM_AUTO_DETECT_SERVER_MaxParameterSize +
                SYSTEM_INTERNAL_ADDRESS_MaxParameterSize +
                SYSTEM_INTERNAL_PORT_MaxParameterSize +
                SYSTEM_EXTERNAL_ADDRESS_MaxParameterSize +
                SYSTEM_EXTERNAL_PORT_MaxParameterSize +
                SYSTEM_ENABLE_LOGGING_MaxParameterSize +
                SYSTEM_LOG_LEVEL_MaxParameterSize +
                ID_MaxParameterSize;
            payloadLength = string.Format("{0}", len);
        }

        /// <summary>
        /// Appends the seven fields in parameter order, which SetEPACommandPayload reads back in
        /// the same order. Numbers go through C1Packet.ConvertNumberToString with the field width
        /// and the digit count of the value, such as 4 for port 5061. Addresses are padded on the
        /// right with NUL characters to 256; validation caps them at 256 characters, so padding
        /// never has to shorten them.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(SYSTEM_AUTO_DETECT_SERVER, SYSTEM_AUTO_DETECT_SERVER_MaxParameterSize, SYSTEM_AUTO_DETECT_SERVER.ToString().Length);
            payload += SYSTEM_INTERNAL_ADDRESS.PadRight((int)SYSTEM_INTERNAL_ADDRESS_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(SYSTEM_INTERNAL_PORT, SYSTEM_INTERNAL_PORT_MaxParameterSize, SYSTEM_INTERNAL_PORT.ToString().Length);
            payload += SYSTEM_EXTERNAL_ADDRESS.PadRight((int)SYSTEM_EXTERNAL_ADDRESS_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(SYSTEM_EXTERNAL_PORT, SYSTEM_EXTERNAL_PORT_MaxParameterSize, SYSTEM_EXTERNAL_PORT.ToString().Length);
            payload += C1Packet.ConvertNumberToString(SYSTEM_ENABLE_LOGGING, SYSTEM_ENABLE_LOGGING_MaxParameterSize, SYSTEM_ENABLE_LOGGING.ToString().Length);
            payload += C1Packet.ConvertNumberToString(SYSTEM_LOG_LEVEL, SYSTEM_LOG_LEVEL_MaxParameterSize, SYSTEM_LOG_LEVEL.ToString().Length);
        }

        /// <summary>
        /// Reads fields in the same order GetEPACommandPayload writes them, starting at index 0.
        /// startIndex is passed by reference to C1Packet.ConvertStringToNumber for the numeric
        /// fields, while the two address fields are stepped over here by their 256-character width.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;
            SYSTEM_AUTO_DETECT_SERVER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, SYSTEM_AUTO_DETECT_SERVER_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if fewer than 256 characters remain;
            // Trim removes the NUL padding from both ends, so an all-NUL field becomes an empty
            // address.
            SYSTEM_INTERNAL_ADDRESS = payload.Substring(startIndex, (int)SYSTEM_INTERNAL_ADDRESS_MaxParameterSize).Trim('\0');
            startIndex += (int)SYSTEM_INTERNAL_ADDRESS_MaxParameterSize;
            SYSTEM_INTERNAL_PORT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startIndex, SYSTEM_INTERNAL_PORT_MaxParameterSize));
            SYSTEM_EXTERNAL_ADDRESS = payload.Substring(startIndex, (int)SYSTEM_EXTERNAL_ADDRESS_MaxParameterSize).Trim('\0');
            startIndex += (int)SYSTEM_EXTERNAL_ADDRESS_MaxParameterSize;
            SYSTEM_EXTERNAL_PORT = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startIndex, SYSTEM_EXTERNAL_PORT_MaxParameterSize));
            SYSTEM_ENABLE_LOGGING = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, SYSTEM_ENABLE_LOGGING_MaxParameterSize));
            // Each value goes through its setter, so clamping still applies; a log level of 9 read
            // from the payload is stored as 6.
            SYSTEM_LOG_LEVEL = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, SYSTEM_LOG_LEVEL_MaxParameterSize));
        }

        // Validators
        protected bool IsValidSYSTEM_AUTO_DETECT_SERVER(byte system_auto_detect_server)
        {
            bool isValid = true;
            if (system_auto_detect_server < (byte)0 || system_auto_detect_server > (byte)1)
            {
                isValid = false;
            }
            else if ((system_auto_detect_server % (byte)1 != 0) && system_auto_detect_server != 1)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts any non-null string of up to 256 characters, including the empty string.
        /// </summary>
        protected bool IsValidSYSTEM_INTERNAL_ADDRESS(string system_internal_address)
        {
            bool isValid = true;
            if (system_internal_address == null || system_internal_address.Length < 0 || system_internal_address.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// The bounds are the full ushort range, so every port value is accepted.
        /// </summary>
        protected bool IsValidSYSTEM_INTERNAL_PORT(ushort system_internal_port)
        {
            bool isValid = true;
            if (system_internal_port < (ushort)0 || system_internal_port > (ushort)65535)
            {
                isValid = false;
            }
            else if ((system_internal_port % (ushort)1 != 0) && system_internal_port != 65535)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidSYSTEM_EXTERNAL_ADDRESS(string system_external_address)
        {
            bool isValid = true;
            if (system_external_address == null || system_external_address.Length < 0 || system_external_address.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidSYSTEM_EXTERNAL_PORT(ushort system_external_port)
        {
            bool isValid = true;
            if (system_external_port < (ushort)0 || system_external_port > (ushort)65535)
            {
                isValid = false;
            }
            else if ((system_external_port % (ushort)1 != 0) && system_external_port != 65535)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts only 0 and 1.
        /// </summary>
        protected bool IsValidSYSTEM_ENABLE_LOGGING(byte system_enable_logging)
        {
            bool isValid = true;
            if (system_enable_logging < (byte)0 || system_enable_logging > (byte)1)
            {
                isValid = false;
            }
            else if ((system_enable_logging % (byte)1 != 0) && system_enable_logging != 1)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts 0 through 6.
        /// </summary>
        protected bool IsValidSYSTEM_LOG_LEVEL(byte system_log_level)
        {
            bool isValid = true;
            if (system_log_level < (byte)0 || system_log_level > (byte)6)
            {
                isValid = false;
            }
            else if ((system_log_level % (byte)1 != 0) && system_log_level != 6)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts 0 through 4294967040, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if (id < (uint)0 || id > (uint)4294967040)
            {
                isValid = false;
            }
            else if ((id % (uint)1 != 0) && id != 4294967040)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Accepts any non-null string of up to 255 characters, one fewer than the address fields
        /// allow.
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

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is true; the name
        /// passed is the property name as a string.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Backing store for all nine values, laid out sequentially with byte packing; because it
        /// is held in a field rather than a property, the setters change it in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SSFBSettingsSYSTEM
        {
            public byte SYSTEM_AUTO_DETECT_SERVER;
            public string SYSTEM_INTERNAL_ADDRESS;
            public ushort SYSTEM_INTERNAL_PORT;
            public string SYSTEM_EXTERNAL_ADDRESS;
            public ushort SYSTEM_EXTERNAL_PORT;
            public byte SYSTEM_ENABLE_LOGGING;
            public byte SYSTEM_LOG_LEVEL;
            public uint ID;
            public string RmrLabel;
        };

        /// <summary>
        /// Gates every PropertyChanged notification raised by OnPropertyChanged; it starts true.
        /// </summary>
        private bool _SendNotification = true;
        private SSFBSettingsSYSTEM _SFBSettingsSYSTEM;
    } // End Class CSFBSettingsSYSTEM
}
