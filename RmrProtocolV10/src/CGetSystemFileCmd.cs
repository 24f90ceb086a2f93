using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Request/reply for a stored system file. It converts to a binary packet, from a packet or raw
    /// bytes, and to and from XML, keeping any unrecognised XML attributes and child elements.
    /// </summary>
    public class CGetSystemFileCmd : IRCommand, INotifyPropertyChanged
    {
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private bool _SendNotification = true;

        // Module Implementation

        public CGetSystemFileCmd()
        {
            _GetSystemFileCmd.BinaryFilename = string.Empty;
            _GetSystemFileCmd.Message = string.Empty;
            _GetSystemFileCmd.SystemFileLength = 0;
            // Fields are set directly, with no validators or notifications, so the struct holds
            // empty, non-null values before the virtual SetDefaultValues runs.
            _GetSystemFileCmd.SystemFile = new byte[_GetSystemFileCmd.SystemFileLength];
            SetDefaultValues();
        }

        public CGetSystemFileCmd(CGetSystemFileCmd getsystemfilecmd)
            : this()
        {
            SetValues(getsystemfilecmd);
        }

        public CGetSystemFileCmd(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);
        }

        public CGetSystemFileCmd(byte[] data) : this()
        {
            uint startIndex = 0;
            // The buffer must start with a packet header at offset 0.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref startIndex);
            SetPacketData(packet);
        }

        ~CGetSystemFileCmd()
        {
        }

        // Module Properties

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGetSystemFileCmd
        {
            // SGetSystemFileCmd Members

            public bool SuccessStatus; // 'Success' or 'Fail'
            public string BinaryFilename; // Binary filename
            public string Message; // Optional, FAIL message to human user
            public UInt32 SystemFileLength; // Length of System File (bytes) = 0 if Success Status is FALSE
            public byte[] SystemFile; // Binary System File Returned if Success Status is TRUE
            public XElement XSystemFile; // SystemFile as an xml element
        };

        private SGetSystemFileCmd _GetSystemFileCmd;

        public bool SuccessStatus
        {
            get
            {
                return (_GetSystemFileCmd.SuccessStatus);
            }
            set
            {
                bool successstatus = (bool)value;
                if (IsValidSuccessStatus(successstatus))
                {
                    _GetSystemFileCmd.SuccessStatus = successstatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public string BinaryFilename
        {
            get
            {
                return (_GetSystemFileCmd.BinaryFilename);
            }
            set
            {
                string binaryfilename = (string)value;
                // A rejected value is dropped silently: no exception, no notification, and the old
                // value stays.
                if (IsValidBinaryFilename(binaryfilename))
                {
                    _GetSystemFileCmd.BinaryFilename = binaryfilename;
                    OnPropertyChanged("BinaryFilename");
                }
            }
        }

        public string Message
        {
            get
            {
                return (_GetSystemFileCmd.Message);
            }
            set
            {
                string message = (string)value;
                if (IsValidMessage(message))
                {
                    _GetSystemFileCmd.Message = message;
                    OnPropertyChanged("Message");
                }
            }
        }

        public UInt32 SystemFileLength
        {
            get
            {
                return (_GetSystemFileCmd.SystemFileLength);
            }
            set
            {
                UInt32 systemfilelength = (UInt32)value;
                if (systemfilelength > UInt32.MaxValue)
                    systemfilelength = UInt32.MaxValue;
                if (systemfilelength < 0)
                    systemfilelength = 0;
                if (IsValidSystemFileLength(systemfilelength))
                {
                    _GetSystemFileCmd.SystemFileLength = systemfilelength;
                    OnPropertyChanged("SystemFileLength");
                }
            }
        }

        public byte[] SystemFile
        {
            get
            {
                return (_GetSystemFileCmd.SystemFile);
            }
            set
            {
                byte[] systemfile = (byte[])value;
                // The array is stored without copying. It is accepted only if it is no longer than
                // the current SystemFileLength, so set SystemFileLength first.
                if (IsValidSystemFile(systemfile))
                {
                    _GetSystemFileCmd.SystemFile = systemfile;
                    OnPropertyChanged("SystemFile");
                }
            }
        }

        public XElement XSystemFile
        {
            get
            {
                return (_GetSystemFileCmd.XSystemFile);
            }
            set
            {
                _GetSystemFileCmd.XSystemFile = (XElement)value;
                // No validation here. A null value is allowed and leaves the wrapper out of ToXml.
                OnPropertyChanged("XSystemFile");
            }
        }

        // Module Methods

        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            BinaryFilename = "";
            Message = "";
            SystemFileLength = 0;
            SystemFile = new byte[0];
        }

        public void SetValues(CGetSystemFileCmd getsystemfilecmd)
        {
            SuccessStatus = getsystemfilecmd.SuccessStatus;
            BinaryFilename = getsystemfilecmd.BinaryFilename;
            Message = getsystemfilecmd.Message;
            SystemFileLength = getsystemfilecmd.SystemFileLength;

            // This writes the backing field, skipping the length check and notification. Each
            // command then owns its own array, and the next line copies into it.
            _GetSystemFileCmd.SystemFile = new byte[getsystemfilecmd.SystemFile.Length];
            getsystemfilecmd.SystemFile.CopyTo(SystemFile, 0);
        }

        public override bool Equals(Object other)
        {
            // Only these four fields are compared. The file bytes and XSystemFile are not.
            return other is CGetSystemFileCmd &&
                _GetSystemFileCmd.SuccessStatus == ((CGetSystemFileCmd)other)._GetSystemFileCmd.SuccessStatus &&
                _GetSystemFileCmd.BinaryFilename == ((CGetSystemFileCmd)other)._GetSystemFileCmd.BinaryFilename &&
                _GetSystemFileCmd.Message == ((CGetSystemFileCmd)other)._GetSystemFileCmd.Message &&
                _GetSystemFileCmd.SystemFileLength == ((CGetSystemFileCmd)other)._GetSystemFileCmd.SystemFileLength;
        }

        public override int GetHashCode()
        {
            return _GetSystemFileCmd.BinaryFilename.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_GetSystemFileCmd.SuccessStatus) &&
            IsValidBinaryFilename(_GetSystemFileCmd.BinaryFilename) &&
            IsValidMessage(_GetSystemFileCmd.Message) &&
            IsValidSystemFileLength(_GetSystemFileCmd.SystemFileLength) &&
            IsValidSystemFile(_GetSystemFileCmd.SystemFile);
        }

        public Constants.EPayloadType PayloadType
        {
            get
            {
                return (Constants.EPayloadType.GetSystemFile);
            }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.GetSystemFile, (byte)Constants.EPacketType.TOD_Xport_CmdRsp);

            C1Packet.SPayload binaryFilenamePayload = C1Packet.CreateStringPayload(_GetSystemFileCmd.BinaryFilename);
            C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_GetSystemFileCmd.Message);
            C1Packet.SPayload systemFilePayload;
            C1Packet.InitPayload(out systemFilePayload, (byte)Constants.EPayloadType.SystemFile, (byte)Constants.EPayloadSubType.None);
            systemFilePayload.Payload = _GetSystemFileCmd.SystemFile;
            C1Packet.CalculatePayloadLength(ref systemFilePayload);

            uint currentByteIndex = 0;
            // Layout is a 1-byte flag, the filename sub-payload, the message sub-payload, a 4-byte
            // length, then the file sub-payload. Each offset advances by Header.PayloadLength. For
            // example, sub-payloads of 10, 5 and 100 give 1 + 10 + 5 + 4 + 100 = 120 bytes.
            uint payloadLength = (uint)(1 + binaryFilenamePayload.Header.PayloadLength + messagePayload.Header.PayloadLength + 4 + systemFilePayload.Header.PayloadLength);
            packet.Payload.Payload = new byte[payloadLength];

            // BitConverter writes one byte for a bool and uses host byte order for the UInt32
            // below.
            BitConverter.GetBytes(_GetSystemFileCmd.SuccessStatus).CopyTo(packet.Payload.Payload, currentByteIndex);
            currentByteIndex += 1;

            C1Packet.PayloadToByteArray(binaryFilenamePayload).CopyTo(packet.Payload.Payload, currentByteIndex);
            currentByteIndex += binaryFilenamePayload.Header.PayloadLength;

            C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, currentByteIndex);
            currentByteIndex += messagePayload.Header.PayloadLength;

            BitConverter.GetBytes(_GetSystemFileCmd.SystemFileLength).CopyTo(packet.Payload.Payload, currentByteIndex);
            currentByteIndex += 4;

            C1Packet.PayloadToByteArray(systemFilePayload).CopyTo(packet.Payload.Payload, currentByteIndex);
            currentByteIndex += systemFilePayload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref packet);
            return (packet);
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool validpacketdata = true;
            // A packet of another payload type returns false and leaves every field untouched.
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GetSystemFile)
            {
                try
                {
                    uint currentByteIndex = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)currentByteIndex);
                    currentByteIndex += 1;

                    C1Packet.SPayload binaryFilenamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref currentByteIndex);
                    BinaryFilename = Encoding.UTF8.GetString(binaryFilenamePayload.Payload);

                    C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref currentByteIndex);
                    Message = Encoding.UTF8.GetString(messagePayload.Payload);

                    // The transmitted length is read only to move past it. It is overwritten below
                    // by the real sub-payload size.
                    SystemFileLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)currentByteIndex);
                    currentByteIndex += 4;

                    C1Packet.SPayload systemFilePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref currentByteIndex);
                    // The length is set before the array so the SystemFile length check accepts
                    // it.
                    SystemFileLength = (uint)systemFilePayload.Payload.Length;
                    SystemFile = systemFilePayload.Payload;
                }
                catch (Exception)
                {
                    // A short or malformed buffer lands here. Fields assigned before the failure
                    // keep their new values.
                    validpacketdata = false;
                }
            }
            else
            {
                validpacketdata = false;
            }
            return (validpacketdata);
        }

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool success = true;
            try
            {
                // A non-empty name gives an element named "<name>_GetSystemFileCmd".
                var node = new XElement(name == "" ? "GetSystemFileCmd" : name + "_GetSystemFileCmd");

                node.SetAttributeValue("XmlArrayIndex", index);
                node.SetAttributeValue("SuccessStatus", _GetSystemFileCmd.SuccessStatus);
                node.SetAttributeValue("BinaryFilename", _GetSystemFileCmd.BinaryFilename);
                node.SetAttributeValue("Message", _GetSystemFileCmd.Message);
                node.SetAttributeValue("SystemFileLength", _GetSystemFileCmd.SystemFileLength);
                // An empty array gives an empty Base64 string, which FromXml reads back as an
                // empty array.
                node.SetAttributeValue("SystemFile", Convert.ToBase64String(_GetSystemFileCmd.SystemFile));

                if (_GetSystemFileCmd.XSystemFile != null)
                {
                    XElement _xSystemFile = new XElement("XSystemFile");
                    _xSystemFile.Add(_GetSystemFileCmd.XSystemFile);
                    node.Add(_xSystemFile);
                }

                // Unrecognised attributes and child elements from the last FromXml are written
                // back so a round trip keeps them.
                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    node.SetAttributeValue(attribute.Name, attribute.Value);
                }
                foreach (XElement element in _UnknownNodes)
                {
                    node.Add(element);
                }
                rootNode.Add(node);
            }
            catch
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// rootNode is the command's own element, while ToXml takes the parent and adds a child to
        /// it.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            // Unknowns from an earlier load are cleared so they are not written twice.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // While notifications are off, the setters below raise none. One "GetSystemFileCmd"
            // notification follows at the end instead.
            if (sendNotifications == false)
            {
                _SendNotification = false;
            }
            try
            {

            foreach (XAttribute attribute in rootNode.Attributes())
                switch (attribute.Name.LocalName)
                {
                    case "SuccessStatus":
                        SuccessStatus = Convert.ToBoolean(attribute.Value);
                        break;
                    case "BinaryFilename":
                        BinaryFilename = Convert.ToString(attribute.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attribute.Value);
                        break;
                    case "SystemFileLength":
                        SystemFileLength = Convert.ToUInt32(attribute.Value);
                        break;
                    case "SystemFile":
                        // Convert throws FormatException on bad text, which reaches the caller.
                        byte[] systemfile = Convert.FromBase64String(attribute.Value);
                        // The length is raised to the decoded size first, or the array would fail
                        // its length check. A later SystemFileLength attribute can still change
                        // the length afterwards.
                        SystemFileLength = (UInt32)systemfile.Length;
                        SystemFile = systemfile;
                        break;
                    case "XmlArrayIndex":
                        // The index is parsed and then discarded, but a non-numeric value still
                        // throws.
                        uint index = Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }

            // Every child element, including an XSystemFile wrapper written by ToXml, is kept as
            // an unknown node and is not loaded into XSystemFile.
            foreach (XElement element in rootNode.Elements())
                switch (element.Name.LocalName)
                {
                    default:
                        _UnknownNodes.Add(element);
                        break;
                }
            }
            catch
            {
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }

            if (sendNotifications == false)
            {
                _SendNotification = true;
                OnPropertyChanged("GetSystemFileCmd");
            }

            return (success);
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool valid = true;
            return (valid);
        }

        protected bool IsValidBinaryFilename(string binaryfilename)
        {
            bool valid = true;
            // Allowed range is 0 to 256 characters. Null is rejected.
            if (binaryfilename == null || binaryfilename.Length < 0 || binaryfilename.Length > 256)
            {
                valid = false;
            }
            return (valid);
        }

        protected bool IsValidMessage(string message)
        {
            bool valid = true;
            // Same 0 to 256 character rule as BinaryFilename.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                valid = false;
            }
            return (valid);
        }

        protected bool IsValidSystemFileLength(UInt32 systemfilelength)
        {
            bool valid = true;
            if (valid)
            {
                if (systemfilelength < 0 || systemfilelength > UInt32.MaxValue)
                {
                    valid = false;
                }

                else if (systemfilelength % 1 != 0 && systemfilelength != UInt32.MaxValue)
                {
                    valid = false;
                }
            }
            return (valid);
        }

        protected bool IsValidSystemFile(byte[] systemfile)
        {
            bool valid = true;
            if (valid)
            {
                // The comparison uses the current SystemFileLength, so field assignment order
                // matters.
                if (systemfile.Length > _GetSystemFileCmd.SystemFileLength || systemfile.Length > UInt32.MaxValue)
                {
                    valid = false;
                }
            }
            return (valid);
        }

        // INotifyPropertyChanged event and methods

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Notifications fire on every accepted assignment, even when the value is unchanged,
            // unless FromXml has suppressed them.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The name the converters give the command.
        /// </summary>
        public String Name { get; set; } = String.Empty;
    }
}
