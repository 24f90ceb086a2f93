/*
 * Stores four length-limited text settings, a numeric ID and a label in a private struct, exposed
 * through properties that validate each assignment and raise PropertyChanged. Both constructors
 * and the copy helpers assign through those properties, so every write is validated and may
 * notify. The values are written out as comma-separated config lines, macro strings, and a
 * fixed-width NUL-padded payload. SetEPACommandPayload reads that payload back with the same field
 * order and widths that GetEPACommandPayload writes. The static metadata sizes define those
 * widths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
    public class CStackDevSNMP_MGR : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for every property, laid out sequentially and packed to one byte. Only
        /// the properties and Equals read it directly.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct SStackDevSNMP_MGR
        {
            /// <summary>SNMP_MGR_IP</summary>
            public string SNMP_MGR_IP;
            /// <summary>SNMP_MGR_PORT</summary>
            public string SNMP_MGR_PORT;
            /// <summary>SNMP_MGR_READ_PASSWORD</summary>
            public string SNMP_MGR_READ_PASSWORD;
            /// <summary>SNMP_MGR_WRITE_PASSWORD</summary>
            public string SNMP_MGR_WRITE_PASSWORD;
            /// <summary>id</summary>
            public uint ID;
            /// <summary>label</summary>
            public string RmrLabel;

        }

        /// <summary>
        /// Single instance of the struct; Equals and IsValid read its fields directly instead of
        /// going through the getters.
        /// </summary>
        private SStackDevSNMP_MGR _StackDevSNMP_MGR;

         protected List<XElement> _UnknownNodes = new List<XElement>();
         protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
         /// <summary>
         /// OnPropertyChanged raises events only while this is true. It starts true and nothing in
         /// this class changes it.
         /// </summary>
         private bool _SendNotification = true;

        //Constructor
        public CStackDevSNMP_MGR()
        {
            // Fills the string fields with empty strings before any setter runs, so the getters
            // return empty strings, not null, even if validation rejects a later assignment.
            _StackDevSNMP_MGR.SNMP_MGR_IP = string.Empty;
            _StackDevSNMP_MGR.SNMP_MGR_PORT = string.Empty;
            _StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = string.Empty;
            _StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = string.Empty;
            _StackDevSNMP_MGR.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived class's constructor body.
            SetDefaultValues();
        }
        
        /// <summary>
        /// Copy constructor: this() first applies the defaults, then SetValues copies the source
        /// through the setters. A null source throws NullReferenceException inside SetValues.
        /// </summary>
        public CStackDevSNMP_MGR(CStackDevSNMP_MGR stackdevsnmp_mgr)
            : this()
        {
            SetValues(stackdevsnmp_mgr);
        }
        
        //Destructor

        ~CStackDevSNMP_MGR()
        {
        }
        
        //Accessor

        /// <summary>
        /// SNMP_MGR_IP - 
	    /// 
        /// </summary>
        public string SNMP_MGR_IP
        {
            // Rejected values are dropped silently: a null or 65-character string leaves the
            // previous value in place and raises no event.
            set 
            {
                string updatedValue = (string)value;
                if (IsValidSNMP_MGR_IP(updatedValue))
                {
                    _StackDevSNMP_MGR.SNMP_MGR_IP = updatedValue;
                    
                    OnPropertyChanged("SNMP_MGR_IP");
                }
            }
            get { return _StackDevSNMP_MGR.SNMP_MGR_IP; }
        }
        /// <summary>
        /// SNMP_MGR_PORT - 
	    /// 
        /// </summary>
        public string SNMP_MGR_PORT
        {
            // Same pattern as SNMP_MGR_IP, with the same 64-character limit.
            set 
            {
                string updatedValue = (string)value;
                if (IsValidSNMP_MGR_PORT(updatedValue))
                {
                    _StackDevSNMP_MGR.SNMP_MGR_PORT = updatedValue;
                    
                    OnPropertyChanged("SNMP_MGR_PORT");
                }
            }
            get { return _StackDevSNMP_MGR.SNMP_MGR_PORT; }
        }
        /// <summary>
        /// SNMP_MGR_READ_PASSWORD - 
	    /// 
        /// </summary>
        public string SNMP_MGR_READ_PASSWORD
        {
            // Same pattern, but IsValidSNMP_MGR_READ_PASSWORD allows up to 128 characters,
            // matching its payload width.
            set 
            {
                string updatedValue = (string)value;
                if (IsValidSNMP_MGR_READ_PASSWORD(updatedValue))
                {
                    _StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD = updatedValue;
                    
                    OnPropertyChanged("SNMP_MGR_READ_PASSWORD");
                }
            }
            get { return _StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD; }
        }
        /// <summary>
        /// SNMP_MGR_WRITE_PASSWORD - 
	    /// 
        /// </summary>
        public string SNMP_MGR_WRITE_PASSWORD
        {
            // Same pattern with a 128-character limit, matching its payload width.
            set 
            {
                string updatedValue = (string)value;
                if (IsValidSNMP_MGR_WRITE_PASSWORD(updatedValue))
                {
                    _StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD = updatedValue;
                    
                    OnPropertyChanged("SNMP_MGR_WRITE_PASSWORD");
                }
            }
            get { return _StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD; }
        }
        /// <summary>
        /// ID - 
	    /// 
        /// </summary>
        public uint ID
        {
            set 
            {
                uint updatedValue = (uint)value;
                // Clamps instead of rejecting: 4294967295 is stored as 4294967040. Every clamped
                // value passes IsValidID, so every assignment to ID is stored and notifies.
                if (updatedValue > 4294967040)
                    updatedValue = 4294967040;
                if (updatedValue < 0)
                    updatedValue = 0;
                if (IsValidID(updatedValue))
                {
                    _StackDevSNMP_MGR.ID = updatedValue;
                    
                    OnPropertyChanged("ID");
                }
            }
            get { return _StackDevSNMP_MGR.ID; }
        }
        /// <summary>
        /// RmrLabel
        /// </summary>
        public string RmrLabel
        {
            // Accepts up to 255 characters. No config line, macro or payload output includes the
            // label.
            set 
            {
                string updatedValue = (string)value;
                if (IsValidRmrLabel(updatedValue))
                {
                    _StackDevSNMP_MGR.RmrLabel = updatedValue;
                    
                    OnPropertyChanged("RmrLabel");
                }
            }
            get { return _StackDevSNMP_MGR.RmrLabel; }
        }

        #region Metadata

        /// <summary>
        /// ParameterNumber is the index written into each config line and matched in
        /// GetEPAMacroString. MaxParameterSize is the fixed field width in the payload. ID and
        /// RmrLabel have number 0 and size 0, so they take no payload space.
        /// </summary>
        public static uint SNMP_MGR_IP_ParameterNumber { get { return 1; } }
        public static uint SNMP_MGR_IP_MaxParameterSize { get { return 64; } }
        public static uint SNMP_MGR_IP_PropertyID { get { return 2798; } }
        public static uint SNMP_MGR_PORT_ParameterNumber { get { return 2; } }
        public static uint SNMP_MGR_PORT_MaxParameterSize { get { return 64; } }
        public static uint SNMP_MGR_PORT_PropertyID { get { return 2799; } }
        public static uint SNMP_MGR_READ_PASSWORD_ParameterNumber { get { return 3; } }
        public static uint SNMP_MGR_READ_PASSWORD_MaxParameterSize { get { return 128; } }
        public static uint SNMP_MGR_READ_PASSWORD_PropertyID { get { return 2800; } }
        public static uint SNMP_MGR_WRITE_PASSWORD_ParameterNumber { get { return 4; } }
        public static uint SNMP_MGR_WRITE_PASSWORD_MaxParameterSize { get { return 128; } }
        public static uint SNMP_MGR_WRITE_PASSWORD_PropertyID { get { return 2801; } }
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        #endregion Metadata

        #region Utility functions
        
        /// <summary>
        /// Assigns through the setters, so each default is validated and raises PropertyChanged
        /// when subscribers are attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SNMP_MGR_IP = "";
            SNMP_MGR_PORT = "";
            SNMP_MGR_READ_PASSWORD = "";
            SNMP_MGR_WRITE_PASSWORD = "";
            ID = 0;
            RmrLabel = "";
        }
        
        /// <summary>
        /// Copies the source through the setters, so a value the setters would reject is not copied
        /// and the current value stays.
        /// </summary>
        public void SetValues(CStackDevSNMP_MGR stackdevsnmp_mgr)
        {
            SNMP_MGR_IP = stackdevsnmp_mgr.SNMP_MGR_IP;
            SNMP_MGR_PORT = stackdevsnmp_mgr.SNMP_MGR_PORT;
            SNMP_MGR_READ_PASSWORD = stackdevsnmp_mgr.SNMP_MGR_READ_PASSWORD;
            SNMP_MGR_WRITE_PASSWORD = stackdevsnmp_mgr.SNMP_MGR_WRITE_PASSWORD;
            ID = stackdevsnmp_mgr.ID;
            RmrLabel = stackdevsnmp_mgr.RmrLabel;
        }

        /// <summary>
        /// Compares all six stored fields, with ordinal string equality through ==. Because of the
        /// is check, an instance of a derived type can compare equal to a base instance with the
        /// same fields.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CStackDevSNMP_MGR &&
                   _StackDevSNMP_MGR.SNMP_MGR_IP == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.SNMP_MGR_IP &&
                   _StackDevSNMP_MGR.SNMP_MGR_PORT == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.SNMP_MGR_PORT &&
                   _StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD &&
                   _StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD &&
                   _StackDevSNMP_MGR.ID == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.ID &&
                   _StackDevSNMP_MGR.RmrLabel == ((CStackDevSNMP_MGR)other)._StackDevSNMP_MGR.RmrLabel;
        }
        
        /// <summary>
        /// Uses only ID. This stays consistent with Equals, because equal objects always share the
        /// same ID.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs each field validator on the stored values, with the same limits the setters
        /// apply.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidSNMP_MGR_IP(_StackDevSNMP_MGR.SNMP_MGR_IP) &&
                   IsValidSNMP_MGR_PORT(_StackDevSNMP_MGR.SNMP_MGR_PORT) &&
                   IsValidSNMP_MGR_READ_PASSWORD(_StackDevSNMP_MGR.SNMP_MGR_READ_PASSWORD) &&
                   IsValidSNMP_MGR_WRITE_PASSWORD(_StackDevSNMP_MGR.SNMP_MGR_WRITE_PASSWORD) &&
                   IsValidID(_StackDevSNMP_MGR.ID) &&
                   IsValidRmrLabel(_StackDevSNMP_MGR.RmrLabel);
        }

        /// <summary>
        /// Builds the per-line prefix "10,ID,". With ID 5 and port "161", the port line reads
        /// "10,5,10,2,161\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)10, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends to configString instead of replacing it: four CRLF-terminated lines, one per
        /// text setting, each numbered 1 to 4. ID appears only through the prefix, and the label
        /// does not appear.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, 1, SNMP_MGR_IP);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, 2, SNMP_MGR_PORT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, 3, SNMP_MGR_READ_PASSWORD);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)10, 4, SNMP_MGR_WRITE_PASSWORD);
        }

        /// <summary>
        /// Overwrites configString, unlike GetEPAConfigString, leaving just "10,ID" with no line
        /// ending.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}",(ushort)10, ID);
        }

        /// <summary>
        /// Resets the output first, so a sub-block other than 10 or a parameter outside 1 to 4
        /// leaves macrostring empty. A match yields "prefix,value", without the sub-block or
        /// parameter numbers.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;

            string header = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 10)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, SNMP_MGR_IP);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, SNMP_MGR_PORT);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, SNMP_MGR_READ_PASSWORD);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, SNMP_MGR_WRITE_PASSWORD);
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Sums the field widths: 64 + 64 + 128 + 128 + 0 = 384. The result is written as a decimal
        /// string.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = SNMP_MGR_IP_MaxParameterSize + SNMP_MGR_PORT_MaxParameterSize + SNMP_MGR_READ_PASSWORD_MaxParameterSize
                +SNMP_MGR_WRITE_PASSWORD_MaxParameterSize + ID_MaxParameterSize;

            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Appends each text field, right-padded with '\0' to its fixed width. Values set through
        /// the setters never exceed those widths, so the block is always 384 characters, in the
        /// order IP, port, read, write.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {

            payload += SNMP_MGR_IP.PadRight((int)SNMP_MGR_IP_MaxParameterSize, '\0');
            payload += SNMP_MGR_PORT.PadRight((int)SNMP_MGR_PORT_MaxParameterSize, '\0');
            payload += SNMP_MGR_READ_PASSWORD.PadRight((int)SNMP_MGR_READ_PASSWORD_MaxParameterSize, '\0');
            payload += SNMP_MGR_WRITE_PASSWORD.PadRight((int)SNMP_MGR_WRITE_PASSWORD_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads the four fields at offsets 0, 64, 128 and 256, the same layout
        /// GetEPACommandPayload writes. A payload shorter than 384 characters makes Substring throw
        /// ArgumentOutOfRangeException. Trim removes the '\0' padding, and each result goes through
        /// its setter.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;

            SNMP_MGR_IP = payload.Substring(index, (int)SNMP_MGR_IP_MaxParameterSize).Trim('\0');
            index += (int)SNMP_MGR_IP_MaxParameterSize;

            SNMP_MGR_PORT = payload.Substring(index, (int)SNMP_MGR_PORT_MaxParameterSize).Trim('\0');
            index += (int)SNMP_MGR_PORT_MaxParameterSize;

            SNMP_MGR_READ_PASSWORD = payload.Substring(index, (int)SNMP_MGR_READ_PASSWORD_MaxParameterSize).Trim('\0');
            index += (int)SNMP_MGR_READ_PASSWORD_MaxParameterSize;

            SNMP_MGR_WRITE_PASSWORD = payload.Substring(index, (int)SNMP_MGR_WRITE_PASSWORD_MaxParameterSize).Trim('\0');
            index += (int)SNMP_MGR_WRITE_PASSWORD_MaxParameterSize;
        }
        
        #endregion Utility functions

        #region Validation functions

        /// <summary>
        /// Rejects null and strings longer than 64 characters; the empty string is accepted.
        /// </summary>
        protected bool IsValidSNMP_MGR_IP(string snmp_mgr_ip)
        {
            bool result = true;
            if (snmp_mgr_ip == null || snmp_mgr_ip.Length < 0 || snmp_mgr_ip.Length > 64)
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Same rule as the IP check: null or over 64 characters fails.
        /// </summary>
        protected bool IsValidSNMP_MGR_PORT(string snmp_mgr_port)
        {
            bool result = true;
            if (snmp_mgr_port == null || snmp_mgr_port.Length < 0 || snmp_mgr_port.Length > 64)
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Null or over 128 characters fails; the empty string passes.
        /// </summary>
        protected bool IsValidSNMP_MGR_READ_PASSWORD(string snmp_mgr_read_password)
        {
            bool result = true;
            if (snmp_mgr_read_password == null || snmp_mgr_read_password.Length < 0 || snmp_mgr_read_password.Length > 128)
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Null or over 128 characters fails; the empty string passes.
        /// </summary>
        protected bool IsValidSNMP_MGR_WRITE_PASSWORD(string snmp_mgr_write_password)
        {
            bool result = true;
            if (snmp_mgr_write_password == null || snmp_mgr_write_password.Length < 0 || snmp_mgr_write_password.Length > 128)
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Every uint from 0 through 4294967040 passes, and only larger values fail.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            if (id < 0 || id > 4294967040)
            {
                result = false;
            }
            else if (((id - 0) % 1) != 0 && id != 4294967040)
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Null or over 255 characters fails; the empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                result = false;
            }
            return result;
        }
        
        #endregion Validation functions

        #region Events

        /// <summary>
        /// Virtual, so a derived class can override the event accessors.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised synchronously with the property name. Nothing is raised when no handler is
        /// attached or when _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion Events
    }
}
