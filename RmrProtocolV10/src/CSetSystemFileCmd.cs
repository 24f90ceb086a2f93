using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace RmrProtocol_V10
{
    /// <summary>
    /// A SetSystemFile command holding a success flag, a file name, a message and the file bytes.
    /// It converts to and from packets and XML, and each setter validates before storing and
    /// notifying.
    /// </summary>
    public class CSetSystemFileCmd : IRCommand, INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SSetSystemFileCmd
        {
            public bool SuccessStatus;
            public string BinaryFilename;
            public string Message;
            public byte[] SDFValueArray;
            public XElement XSDFValueArray;
            public uint SDFValueArrayLength;
        }

        SSetSystemFileCmd _SetSystemFileCmd;

#region Constructors
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        private bool _SendNotification = true;

        public CSetSystemFileCmd()
        {
            // These are set directly so that the fields are never null, even if an override of
            // SetDefaultValues does not assign them.
            _SetSystemFileCmd.BinaryFilename = string.Empty;
            _SetSystemFileCmd.Message = string.Empty;
            _SetSystemFileCmd.SDFValueArrayLength = 0;
            _SetSystemFileCmd.SDFValueArray = new byte[_SetSystemFileCmd.SDFValueArrayLength];
            SetDefaultValues();
        }

        public CSetSystemFileCmd(CSetSystemFileCmd setsystemfilecmd)
            : this()
        {
            SetValues(setsystemfilecmd);
        }

        public CSetSystemFileCmd(C1Packet.SPacket packet)
            : this()
        {
            // The bool result is ignored, so a packet of the wrong type leaves the defaults in
            // place.
            SetPacketData(packet);
        }

        public CSetSystemFileCmd(byte[] data)
            : this()
        {
            UInt32 index = 0;
            // Reading starts at offset 0 of data.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }
        ~CSetSystemFileCmd() { }
#endregion

#region Public Properties
        public bool SuccessStatus
        {
            get
            {
                return _SetSystemFileCmd.SuccessStatus;
            }
            set
            {
                bool local = value;
                // An invalid value is ignored without raising PropertyChanged, and the old value
                // stays.
                if (IsValidSuccessStatus(local))
                {
                    _SetSystemFileCmd.SuccessStatus = local;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public string BinaryFilename
        {
            get
            {
                return _SetSystemFileCmd.BinaryFilename;
            }
            set
            {
                string local = value;
                if (IsValidBinaryFilename(local))
                {
                    _SetSystemFileCmd.BinaryFilename = local;
                    OnPropertyChanged("BinaryFilename");
                }
            }
        }

        public string Message
        {
            get
            {
                return _SetSystemFileCmd.Message;
            }
            set
            {
                string local = value;
                if (IsValidMessage(local))
                {
                    _SetSystemFileCmd.Message = local;
                    OnPropertyChanged("Message");
                }
            }
        }

        public byte[] SDFValueArray
        {
            get
            {
                return _SetSystemFileCmd.SDFValueArray;
            }
            set
            {
                byte[] local = value;
                if (IsValidSDFValueArray(local))
                {
                    _SetSystemFileCmd.SDFValueArray = local;
                    OnPropertyChanged("SDFValueArray");
                }
            }
        }

        /// <summary>
        /// This is held only for XML output; it is not validated and not sent in packets.
        /// </summary>
        public XElement XSDFValueArray
        {
            get
            {
                return _SetSystemFileCmd.XSDFValueArray;
            }
            set
            {
                _SetSystemFileCmd.XSDFValueArray = value;
                OnPropertyChanged("XSDFValueArray");
            }
        }

        public UInt32 SDFValueArrayLength
        {
            get
            {
                return _SetSystemFileCmd.SDFValueArrayLength;
            }
            set
            {
                UInt32 local = value;
                if (local > UInt32.MaxValue)
                    local = UInt32.MaxValue;
                if (local < (UInt32)0.0)
                    local = 0;

                if (IsValidSDFValueArrayLength(local))
                {
                    _SetSystemFileCmd.SDFValueArrayLength = local;
                    OnPropertyChanged("SDFValueArrayLength");
                }
            }
        }
#endregion

        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            BinaryFilename = "";
            Message = "";
            // An empty array passes the check even while SDFValueArrayLength is 0.
            SDFValueArray = new byte[0];
            SDFValueArrayLength = 0;
        }

        public void SetValues(CSetSystemFileCmd setsystemfilecmd)
        {
            SuccessStatus = setsystemfilecmd.SuccessStatus;
            BinaryFilename = setsystemfilecmd.BinaryFilename;
            Message = setsystemfilecmd.Message;
            // This writes the field directly and copies the bytes, so the two commands never share
            // one array. It also avoids the check against the length still held here.
            _SetSystemFileCmd.SDFValueArray = new byte[setsystemfilecmd.SDFValueArray.Length];
            setsystemfilecmd.SDFValueArray.CopyTo(SDFValueArray, 0);
            SDFValueArrayLength = setsystemfilecmd.SDFValueArrayLength;
        }

#region Equality
        public override bool Equals(object other)
        {
            return
				other is CSetSystemFileCmd
				&& _SetSystemFileCmd.SuccessStatus == (other as CSetSystemFileCmd)._SetSystemFileCmd.SuccessStatus
				&& _SetSystemFileCmd.BinaryFilename == (other as CSetSystemFileCmd)._SetSystemFileCmd.BinaryFilename
				&& _SetSystemFileCmd.Message == (other as CSetSystemFileCmd)._SetSystemFileCmd.Message
				&& _SetSystemFileCmd.SDFValueArrayLength == (other as CSetSystemFileCmd)._SetSystemFileCmd.SDFValueArrayLength;
        }
        public override int GetHashCode()
        {
            return _SetSystemFileCmd.BinaryFilename.GetHashCode();
        }
#endregion

        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_SetSystemFileCmd.SuccessStatus)
				&& IsValidBinaryFilename(_SetSystemFileCmd.BinaryFilename)
				&& IsValidMessage(_SetSystemFileCmd.Message)
				&& IsValidSDFValueArray(_SetSystemFileCmd.SDFValueArray)
				&& IsValidSDFValueArrayLength(_SetSystemFileCmd.SDFValueArrayLength);
        }

        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.SetSystemFile;
            }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.SetSystemFile, 9);

            C1Packet.SPayload PayloadBinaryFilename = C1Packet.CreateStringPayload(_SetSystemFileCmd.BinaryFilename, 0);
            C1Packet.SPayload PayloadMessage = C1Packet.CreateStringPayload(_SetSystemFileCmd.Message, 0);
            C1Packet.SPayload PayloadSDFValueArray;
            C1Packet.InitPayload(out PayloadSDFValueArray, 0x09, 1);
            PayloadSDFValueArray.Payload = _SetSystemFileCmd.SDFValueArray;
            C1Packet.CalculatePayloadLength(ref PayloadSDFValueArray);
            UInt32 byteIndex = 0;
            // The layout is 1 bool byte, the three nested payloads, then a 4-byte uint. For
            // example, payload lengths of 12, 8 and 20 give 1 + 12 + 8 + 20 + 4 = 45 bytes.
            UInt32 length = (UInt32)(1 + PayloadBinaryFilename.Header.PayloadLength + PayloadMessage.Header.PayloadLength + PayloadSDFValueArray.Header.PayloadLength + 4);
            packet.Payload.Payload = new byte[length];
            // BitConverter.GetBytes(bool) yields exactly one byte, which matches the increment
            // below.
            BitConverter.GetBytes(_SetSystemFileCmd.SuccessStatus).CopyTo(packet.Payload.Payload, byteIndex);
            byteIndex += 1;
            C1Packet.PayloadToByteArray(PayloadBinaryFilename).CopyTo(packet.Payload.Payload, byteIndex);
            // The index advances by Header.PayloadLength, so that value has to cover the whole
            // array that PayloadToByteArray writes, or the next CopyTo overruns the buffer.
            byteIndex += PayloadBinaryFilename.Header.PayloadLength;
            C1Packet.PayloadToByteArray(PayloadMessage).CopyTo(packet.Payload.Payload, byteIndex);
            byteIndex += PayloadMessage.Header.PayloadLength;
            C1Packet.PayloadToByteArray(PayloadSDFValueArray).CopyTo(packet.Payload.Payload, byteIndex);
            byteIndex += PayloadSDFValueArray.Header.PayloadLength;
            // The uint is written in the machine's byte order (BitConverter.IsLittleEndian).
            BitConverter.GetBytes(_SetSystemFileCmd.SDFValueArrayLength).CopyTo(packet.Payload.Payload, byteIndex);
            byteIndex += 4;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool status = true;
            // Packets of any other payload type return false and leave every field unchanged.
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.SetSystemFile)
            {
                // Fields parsed before an exception keep their new values; only the return value
                // reports the failure.
                try
                {
                    UInt32 byteIndex = 0;
                    // BitConverter.ToBoolean treats any nonzero byte as true.
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)byteIndex);
                    byteIndex += 1;
                    // Read BinaryFilename Payload
                    C1Packet.SPayload PayloadBinaryFilename = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref byteIndex);
                    // The decoded name goes through the setter, so a name over 256 characters is
                    // dropped and the previous value stays.
                    BinaryFilename = System.Text.Encoding.UTF8.GetString(PayloadBinaryFilename.Payload);
                    // Read Message Payload
                    C1Packet.SPayload PayloadMessage = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref byteIndex);
                    Message = System.Text.Encoding.UTF8.GetString(PayloadMessage.Payload);
                    // Read SDFValueArray Payload
                    C1Packet.SPayload PayloadSDFValueArray = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref byteIndex);
                    // Set the length before the array: IsValidSDFValueArray rejects any array
                    // longer than the current SDFValueArrayLength, so assigning the array first
                    // would silently drop it. The trailing 4-byte field read next then replaces
                    // this length.
                    SDFValueArrayLength = (UInt32)PayloadSDFValueArray.Payload.Length;
                    SDFValueArray = PayloadSDFValueArray.Payload;
                    // This overwrites the payload-derived length with the value the sender wrote.
                    // The array already stored is kept whatever this number is.
                    SDFValueArrayLength = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)byteIndex);
                    byteIndex += 4;
                }
                catch
                {
                    status = false;
                }
            }
            else
            {
                status = false;
            }
            return status;            
        }

        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool status = true;
            try
            {
                // With name "Req" the element is "Req_SetSystemFileCmd"; with no name it is
                // "SetSystemFileCmd".
                XElement xmlNode = new XElement((name == "" ? "SetSystemFileCmd" : name + "_SetSystemFileCmd"));
                xmlNode.SetAttributeValue("XmlArrayIndex", index);
                xmlNode.SetAttributeValue("SuccessStatus", _SetSystemFileCmd.SuccessStatus);
                xmlNode.SetAttributeValue("BinaryFilename", _SetSystemFileCmd.BinaryFilename);
                xmlNode.SetAttributeValue("Message", _SetSystemFileCmd.Message);
                // The bytes are stored as Base64; an empty array gives an empty attribute.
                xmlNode.SetAttributeValue("SDFValueArray", Convert.ToBase64String(_SetSystemFileCmd.SDFValueArray));
                // XSDFValueArray is never part of the packet. It appears only here, wrapped in an
                // XSDFValueArray element.
                if (_SetSystemFileCmd.XSDFValueArray != null)
                {
                    XElement xsdfvaluearray = new XElement("XSDFValueArray");
                    xsdfvaluearray.Add(_SetSystemFileCmd.XSDFValueArray);
                    xmlNode.Add(xsdfvaluearray);
                }

                xmlNode.SetAttributeValue("SDFValueArrayLength", _SetSystemFileCmd.SDFValueArrayLength);
                // Attributes and nodes kept by FromXml are written back, so unrecognised XML
                // survives a FromXml/ToXml round trip.
                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    xmlNode.SetAttributeValue(attribute.Name, attribute.Value);
                }
                foreach (XElement node in _UnknownNodes)
                {
                    xmlNode.Add(node);
                }
                rootNode.Add(xmlNode);
            }
            catch
            {
                status = false;
            }
            return status;
        }

        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool status = true;
            // Leftovers from an earlier load are cleared so they are not written out twice.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // Suppress intermediate notifications
            if (!sendNotifications)
                _SendNotification = false;
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
                switch (attributeName)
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
                    case "SDFValueArray":
                        byte[] value = Convert.FromBase64String(attribute.Value);
                        // The length is raised first for the same reason as in SetPacketData. A
                        // 3-byte value would be refused while SDFValueArrayLength is still 0.
                        SDFValueArrayLength = (UInt32)value.Length;
                        SDFValueArray = value;
                        break;
                    case "SDFValueArrayLength":
                        SDFValueArrayLength = Convert.ToUInt32(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        Convert.ToUInt32(attribute.Value); // Convert even though we don't use this value to make sure it is a valid index value.
                        break;
                    default:
                        // Anything not recognised is kept for ToXml to re-emit.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            // Every child, including an XSDFValueArray element, goes to _UnknownNodes. The
            // XSDFValueArray property is not set from XML.
            foreach (XElement node in rootNode.Elements())
            {
                string localName = node.Name.LocalName;
                _UnknownNodes.Add(node);
            }
            }
            catch
            {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            // One combined "SetSystemFileCmd" notification replaces the per-field ones that were
            // suppressed above.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("SetSystemFileCmd");
            }
            return status;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        protected bool IsValidBinaryFilename(string binaryfilename)
        {
            bool valid = true;
            // The limit is 256 UTF-16 characters; null is rejected and an empty string is
            // accepted.
            if (binaryfilename == null || binaryfilename.Length < 0 || binaryfilename.Length > 256)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidMessage(string message)
        {
            bool valid = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSDFValueArray(byte[] sdfvaluearray)
        {
            bool valid = true;
            // This compares against the stored length, not the argument's own length. With
            // SDFValueArrayLength at 0, only an empty array is accepted.
            if ((sdfvaluearray.Length > _SetSystemFileCmd.SDFValueArrayLength) || (sdfvaluearray.Length > UInt32.MaxValue))
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidSDFValueArrayLength(UInt32 sdfvaluearraylength)
        {
            bool valid = true;
            if ((sdfvaluearraylength < (UInt32)0.0) || (sdfvaluearraylength > UInt32.MaxValue))
            {
                valid = false;
            }
            else if ((sdfvaluearraylength % (UInt32)1.0 != 0) && (sdfvaluearraylength != UInt32.MaxValue))
            {
                valid = false;
            }
            return valid;
        }

        #region Notification
        virtual public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing is raised while _SendNotification is false, which FromXml uses during bulk
        /// loads.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// The name the converters give the command.
        /// </summary>
        public String Name { get; set; } = String.Empty;
    }
}
