/*
 * Holds a shutdown-preparation message (a success flag, a numeric ID and a text of up to 256
 * characters) and converts it to and from a binary packet and an XML element. All three values
 * live in one private struct, and every load path (copy constructor, packet, XML) writes through
 * the public property setters, so validation and change notifications apply the same way
 * everywhere. XML attributes and child elements that are not recognised are kept and written back
 * by ToXml. The _SendNotification flag is shared by the setters and FromXml, which can switch it
 * off for a bulk load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    public class CSystemShutdownPrep : IRCommand, IRRoomRObj, INotifyPropertyChanged
    {
        private SSystemShutdownPrep _SystemShutdownPrep;
        /// <summary>
        /// Child elements of the XML node that FromXml does not recognise; ToXml appends them again
        /// so they survive a load and save.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
/// <summary>
/// Checked by OnPropertyChanged; FromXml clears it for a silent load and sets it back before it
/// returns or rethrows.
/// </summary>
protected bool _SendNotification = true;

    
        public CSystemShutdownPrep()
        {
            // The struct's string field starts out null, so it is set to empty directly, without
            // going through the setter and without raising a notification.
            _SystemShutdownPrep.Message = string.Empty;
            SetDefaultValues();
        }

        public CSystemShutdownPrep(CSystemShutdownPrep systemshutdownprep) : this()
        {
            SetValues(systemshutdownprep);
        }

        public CSystemShutdownPrep(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }

        /// <summary>
        /// The byte array is read from offset 0. If it holds a packet of another payload type,
        /// SetPacketData changes nothing and the defaults stay in place.
        /// </summary>
        public CSystemShutdownPrep(byte[] data) : this()
        {
            UInt32 iIndex = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref iIndex);
            SetPacketData(packet);

        }

        ~CSystemShutdownPrep()
        {
        }

        /* System BOOL parameter SuccessStatus */
        public bool SuccessStatus
        {
            get { return _SystemShutdownPrep.SuccessStatus; }
            // A new value is stored only if it differs and passes validation, but the notification
            // is raised in every case, even when nothing was stored.
            set
            {
                if (value != _SystemShutdownPrep.SuccessStatus)
                {
                    bool bValue = value;
                    
                    if (IsValidSuccessStatus(bValue))
                    {
                        _SystemShutdownPrep.SuccessStatus = bValue;
                    }
                }
                if (_SendNotification) OnPropertyChanged("SuccessStatus");
            }
        }

        /* System UINT32 parameter ID */
        public UInt32 ID
        {
            get { return _SystemShutdownPrep.ID; }
            set
            {
                if (value != _SystemShutdownPrep.ID)
                {
                    UInt32 val = value;
                    if (val > UInt32.MaxValue)
                        val = UInt32.MaxValue;
                    else if (val < 0)
                        val = 0;

                    if (IsValidID(val))
                    {
                        _SystemShutdownPrep.ID = val;
                    }
               }
                if (_SendNotification) OnPropertyChanged("ID");
            }
        }

        /* System CHAR parameter Message */
        public string Message
        {
            get { return _SystemShutdownPrep.Message; }
            set
            {
                // A null text or one longer than 256 characters fails IsValidMessage, so the old
                // text is kept without any error.
                if (value != _SystemShutdownPrep.Message)
                {
                    string strVal = value;
                    
                    if (IsValidMessage(strVal))
                    {
                        _SystemShutdownPrep.Message = strVal;
                    }
                }
                if (_SendNotification) OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Runs through the setters, so each default raises its own notification unless
        /// notifications are switched off.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
        }

        public void SetValues(CSystemShutdownPrep systemshutdownprep)
        {
            SuccessStatus = systemshutdownprep.SuccessStatus;
            ID = systemshutdownprep.ID;
            Message = systemshutdownprep.Message;
        }

        public override bool Equals(Object other)
        {
            // Compares the three struct fields only, with Message compared ordinally
            // (case-sensitive). The preserved unknown XML attributes and nodes do not affect
            // equality.
            bool isEqual = other is CSystemShutdownPrep &&
                           _SystemShutdownPrep.SuccessStatus == ((CSystemShutdownPrep)other)._SystemShutdownPrep.SuccessStatus &&
                           _SystemShutdownPrep.ID == ((CSystemShutdownPrep)other)._SystemShutdownPrep.ID &&
            string.Equals(_SystemShutdownPrep.Message, ((CSystemShutdownPrep)other)._SystemShutdownPrep.Message, StringComparison.Ordinal) &&
                           true;
            
            return isEqual;
        }
        
        public override int GetHashCode()
        {
            // Uses only the ID, which is also compared in Equals, so two equal objects always get
            // the same hash.
            return _SystemShutdownPrep.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Runs the per-field validators against the stored values without changing anything.
            bool isValid =
                IsValidSuccessStatus(_SystemShutdownPrep.SuccessStatus) &&
                IsValidID(_SystemShutdownPrep.ID) &&
                IsValidMessage(_SystemShutdownPrep.Message) &&
                true;
            
            return isValid;
        }

        
        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.SystemShutdownPrep; }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // Sets the payload type from the enum so that SetPacketData on the receiving side
            // accepts the packet.
            C1Packet.InitPacket(out packet, (byte)Constants.EPayloadType.SystemShutdownPrep, (byte)10);

            // The text becomes a nested payload with its own header, which SetPacketData later
            // reads back with ByteArrayToPayload.
            C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_SystemShutdownPrep.Message, (byte)0);
 
             UInt32 iIndex = 0;
             // The layout is 1 byte for the flag, 4 bytes for the ID, then the nested text
             // payload. For example, a nested payload length of 20 gives a buffer of 1 + 4 + 20 =
             // 25 bytes.
             UInt32 iSize = sizeof(bool) + sizeof(UInt32) + messagePayload.Header.PayloadLength; 
             
             packet.Payload.Payload = new byte[iSize];
 
             BitConverter.GetBytes(_SystemShutdownPrep.SuccessStatus).CopyTo(packet.Payload.Payload, iIndex);
             iIndex += sizeof(bool);
             // BitConverter writes the ID in the machine's byte order, and SetPacketData reads it
             // back with the same convention.
             BitConverter.GetBytes(_SystemShutdownPrep.ID).CopyTo(packet.Payload.Payload, iIndex);
             iIndex += sizeof(UInt32);
             C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, iIndex);
             iIndex += messagePayload.Header.PayloadLength;
 
             // Runs after the payload buffer is filled, so the packet's total length takes in the
             // full body.
             C1Packet.CalculatePacketLength(ref packet);
             return packet;
         }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool bRet = true;
            
            // A packet of any other payload type is rejected with false and leaves every property
            // unchanged.
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.SystemShutdownPrep)
            {
                try
                {
                    UInt32 iIndex = 0;
                    
                    // Fields are read in the same order GetPacketData writes them: flag at offset
                    // 0, ID at offset 1, nested text from offset 5.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)iIndex);
                    iIndex += sizeof(bool);
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)iIndex);
                    iIndex += sizeof(UInt32);
                    
                    C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref iIndex);
                    // The nested payload is decoded as UTF-8. A decoded text longer than 256
                    // characters is refused by the Message setter.
                    Message = Encoding.UTF8.GetString(messagePayload.Payload);
 
                }
                catch
                {
                    // Properties assigned before the exception keep their new values, so a
                    // truncated packet can leave the object partly updated.
                    bRet = false; //something is wrong with the packet
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool bRet = true;
            try
            {
                // With no name the element is called "SystemShutdownPrep". A name such as "Old"
                // gives "Old_SystemShutdownPrep".
                XElement SystemShutdownPrepNode = new XElement((name == "" ? "SystemShutdownPrep" : name + "_SystemShutdownPrep"));
                SystemShutdownPrepNode.SetAttributeValue("XmlArrayIndex", index);
                
                SystemShutdownPrepNode.SetAttributeValue("SuccessStatus", _SystemShutdownPrep.SuccessStatus);
                SystemShutdownPrepNode.SetAttributeValue("ID", _SystemShutdownPrep.ID);
                SystemShutdownPrepNode.SetAttributeValue("Message", _SystemShutdownPrep.Message);
                
                foreach(XAttribute node in _UnknownAttributes)
                {
                    // Unknown attributes never share a name with the known ones, because FromXml
                    // only collects names that its switch does not match.
                    SystemShutdownPrepNode.SetAttributeValue(node.Name, node.Value);
                }
                
                foreach(XElement node in _UnknownNodes)
                {
                    // Under LINQ to XML, adding an element that already has a parent adds a copy,
                    // so the stored nodes stay attached to their own tree.
                    SystemShutdownPrepNode.Add(node);
                }
                
                rootNode.Add(SystemShutdownPrepNode);

            }
            catch
            {
                bRet = false;
            }
            
            return bRet;
        }

        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool bRet = true;

            // Clearing first stops repeated loads from piling up unknown items, though known
            // properties missing from the XML keep their earlier values.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            // Notifications are only switched off here and are restored at the end, also when a
            // conversion error throws.
            if (!sendNotifications)
                _SendNotification = false;
            try
            {
            
            // Attributes are matched by local name, so a namespace prefix does not stop a match.
            foreach (XAttribute xa in rootNode.Attributes())
            {
                switch(xa.Name.LocalName)
                {     
                    case "SuccessStatus":
                         // Convert throws on a malformed value, which reaches the caller.
                         SuccessStatus = Convert.ToBoolean(xa.Value);
                         break;
                    case "ID":
                         ID = Convert.ToUInt32(xa.Value);
                         break;
                    case "Message":
                         Message = Convert.ToString(xa.Value);
                         break;
                    case "XmlArrayIndex":
                         // The index is parsed only so that a malformed value throws. The result
                         // is discarded.
                         Convert.ToUInt32(xa.Value);
                         break;
                    default:
                        _UnknownAttributes.Add(xa);
                        break;
                }
            }
            
            // The element has no known child elements, so every child is kept as unknown.
            foreach (XElement xe in rootNode.Elements())
            {
                switch(xe.Name.LocalName)
                {
                    default:
                        _UnknownNodes.Add(xe);
                        break;
                }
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
            if (!sendNotifications)
            {
                _SendNotification = true;
                // After a silent load, this single notification stands in for the per-property
                // ones that were suppressed.
                OnPropertyChanged("SystemShutdownPrep");
            }
        
            // Returns true whenever no exception was thrown, because conversion failures reach the
            // caller instead of producing false.
            return bRet;
        }

/* System BOOL parameter SuccessStatus validation */
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool bRet = true;
            return bRet;
        }
/* System UINT32 parameter ID validation */
        protected bool IsValidID(UInt32 id)
        {
            bool bRet = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                bRet = false;
            }
            else if ((id % 1 != 0) && id != UInt32.MaxValue)
            {
                bRet = false;
            }
            return bRet;
        }
/* System CHAR parameter Message validation */
        protected bool IsValidMessage(string message)
        {
            bool bRet = true;
            if (message == null || (message.Length < 0) || (message.Length > 256))
            {
                bRet = false;
            }
            return bRet;
        }
        
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Both the subscriber check and the _SendNotification flag must pass. While FromXml
            // has notifications switched off, nothing is raised.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Only the C# object keeps this struct. GetPacketData builds the packet bytes field by
        /// field and does not use the struct's memory layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SSystemShutdownPrep
        {
            public bool SuccessStatus;
            public uint ID;
            public string Message;
        };
    }
}
