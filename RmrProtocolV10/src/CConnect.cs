using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Data;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Connect Payload data.
    /// </summary>

    public class CConnect : IRCommand, INotifyPropertyChanged
    {
        #region Embedded Definition
        /// <summary>
        /// Define a structured entity to hold the data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SConnect
        {
            public bool SuccessStatus;
            public string Message;
        };
        #endregion Embedded Definition

        #region UI Storage Area
        private SConnect _Connect;
        private CConnection _Connection = new CConnection();

        #endregion UI Storage Area

        #region General Support
        // These lists will be filled with data captured from serialized form that we did not explicitly account for in the UI
        // storage area.
        // Used for serialization to save unrecognized data.
        /// <summary>
        /// List of nodes in case there is more in file than we know of.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// List of attributes count in case there is more in file than we know of.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        // Indicates if PropertyChanged notifications should be sent or not.
        private Boolean _SendNotification = true;

        /// <summary>
        /// Constructor. This will setup our constructor.
        /// </summary>
        public CConnect()
        {
            // The struct starts with Message as null, so it is given an empty string before any
            // setter runs.
            _Connect.Message = string.Empty; // No good default.
            // A virtual call from the constructor means an override in a derived class runs before
            // that class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="connect">Class to copy.</param>
        public CConnect(CConnect connect)
            : this()
        {
            // this() sets defaults first, and SetValues then overwrites them. Unknown XML
            // attributes and nodes are not copied.
            SetValues(connect);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="packet">packet containing serialized data to use to create this object.</param>
        public CConnect(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">packet serialized as a byte array.</param>
        public CConnect(byte[] data)
            : this()
        {
            // data must start at a packet header. The constructor ignores the result of
            // SetPacketData, so a mismatched or short packet still yields an object, holding
            // defaults or partly read values.
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }

        /// <summary>
        /// Destructor. This will clean up our object.
        /// </summary>
        ~CConnect()
        {

        }
        #endregion General Support

        #region UI Properties
        /// <summary>
        /// This value is used to indicate if the connection request was accepted or rejected.
        ///  If rejected, the receiving device is required to close the connection TCP channel.
        /// 0x0 = Rejected
        /// 0x1 = Accepted
        /// </summary>
        public Boolean SuccessStatus
        {
            get
            {
                return _Connect.SuccessStatus;
            }
            set
            {
                Boolean val = value;

                // IsValidSuccessStatus accepts every value, so each assignment stores the value
                // and notifies, even when it is unchanged.
                if (IsValidSuccessStatus(val))
                {
                    _Connect.SuccessStatus = val;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// Three use cases:
        /// 1) When the connection is successful, the message may be an empty string or may include any message from the
        /// RoomR or the goal of the connection (i.e. test tones, debugging)
        /// 2) When rejected for system busy, Message will always be “System is Busy” and will be less than 256
        /// characters. This message MUST be shown to the user.
        /// 3) When rejected for unsupported protocol, Message will be formatted “Unsupported Protocol!
        /// Maximum compatible protocol is x.x.x” and will be less than 256 characters. When this message is
        /// received, RoomR application MUST notify the users of an unsupported protocol version and 
        /// terminate all connections with this RoomR and “RoomR Remote Update”.
        /// </summary>
        public String Message
        {
            get { return _Connect.Message; }
            set
            {
                String val = value;

                // A null message, or one longer than 256 characters, is ignored silently: there is
                // no exception and no notification, and the old value stays. An empty string and a
                // 256-character string are both stored.
                if (IsValidMessage(val))
                {
                    _Connect.Message = val;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Connection data.
        /// </summary>
        public CConnection Connection
        {
            get { return _Connection; }
            // Stores the reference as given, without a copy or a notification.
            set { _Connection = value; }
        }
#endregion UI Properties

        #region UI Setters
        /// <summary>
        /// Set Class to its default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            Message = "";
            Connection.SetDefaultValues();
        }

        /// <summary>
        /// Set values of this class to values of the given class.
        /// </summary>
        /// <param name="connect">Values to set.</param>
        public void SetValues(CConnect connect)
        {
            SuccessStatus = connect.SuccessStatus;
            Message = connect.Message;
            // A copy, so this object and the source never share one CConnection.
            Connection = new CConnection(connect.Connection);
        }
        #endregion UI Setters

        #region Data Validation
        /// <summary>
        /// Compare a given object to this for equality.
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        /// <returns>True if the same else false.</returns>
        public override bool Equals(Object other)
        {
            // The cast runs only after the is test succeeds, because && short-circuits. Unknown
            // attributes and nodes take no part in equality.
            return (other is CConnect && (_Connect.SuccessStatus == ((CConnect)other)._Connect.SuccessStatus) && (_Connect.Message == ((CConnect)other)._Connect.Message) && _Connection.Equals(((CConnect)other)._Connection));
        }

        /// <summary>
        /// Return the integer representation of this class
        /// </summary>
        /// <returns>Hash code for this class.</returns>
        public override int GetHashCode()
        {
            return _Connect.Message.GetHashCode();
        }

        /// <summary>
        /// Check if values are valid for this class.
        /// </summary>
        /// <returns>True if values are valid else false.</returns>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_Connect.SuccessStatus) && IsValidMessage(_Connect.Message));
        }
        #endregion Data Validation

        #region IRCommand Implementation

        /// <summary>
        /// Indicate what kind of data the payload is setup for.
        /// </summary>
        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.Connect;
            }
        }

        /// <summary>
        /// Get the packet for this data type.
        /// </summary>
        /// <returns>Serialized packet.</returns>
        public virtual C1Packet.SPacket GetPacketData()
        {
            // Get the payload data.
            C1Packet.SPacket packet;
            C1Packet.SPayload messagePayload;
            C1Packet.SPayload connectionPayload;
            C1Packet.InitPacket(out packet, (UInt16)PayloadType, 9);
            messagePayload = C1Packet.CreateStringPayload(_Connect.Message, 0);
            _Connection.GetPayloadData(out connectionPayload);
            // Provide enough room for payload fields
            uint index = 0;
            // The buffer holds 1 status byte, then the message payload, then the connection
            // payload. With a 20-byte message payload and a 40-byte connection payload it is 61
            // bytes, with the message at offset 1 and the connection at offset 21. Each
            // PayloadLength must equal the length of the array that PayloadToByteArray returns,
            // because it both sizes the buffer and advances the offset. A longer array makes
            // CopyTo throw.
            uint packetSize = 1 + messagePayload.Header.PayloadLength + connectionPayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetSize];
            // Send the serialized data.
            BitConverter.GetBytes(_Connect.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += 1; // sizeof(success status is 1)
            C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, index);
            index += messagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(connectionPayload).CopyTo(packet.Payload.Payload, index);
            index += connectionPayload.Header.PayloadLength;
            // Runs last, after the payload buffer is complete, so the computed length covers every
            // field.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// This populates the UI data handler from the given packet to this class.
        /// </summary>
        /// <param name="packet">packet containing serialized data to use to create.</param>
        /// <returns>true if successful</returns>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool success = true;
            if ((UInt16)Constants.EPayloadType.Connect == packet.Payload.Header.PayloadType)
            {
                try
                {
                    UInt32 index = 0;
                    // Fields are read in the same order GetPacketData writes them: status,
                    // message, connection. ToBoolean treats any nonzero byte as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    index += 1; // sizeof(success status is 1)
                    // The message is decoded as UTF-8 and passes through the Message setter. A
                    // decoded text longer than 256 characters is dropped, and the previous message
                    // is kept.
                    Message = Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index).Payload);
                    Connection.SetPayloadData(C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index), false, true);
                }
                catch
                {
                    // Any exception, such as a buffer too short for its fields, returns false.
                    // Fields assigned before the failure keep their new values.
                    success = false;
                }
            }
            else
            {
                // A packet of another payload type is rejected without changing any field.
                success = false;
            }
            return success;
        }



        /// <summary>
        /// Takes data and adds it to an XNode for serialization.
        /// </summary>
        /// <param name="rootNode">node to add to.</param>
        /// <param name="name">name to use for tracking.</param>
        /// <param name="index">used for tracking.</param>
        /// <returns>true for success.</returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool success = true;
            try
            {

                // The element is named "Connect", or the given name followed by "_Connect".
                XElement connectNode = new XElement(name == "" ? "Connect" : name + "_Connect");
                connectNode.SetAttributeValue("XmlArrayIndex", index);
                connectNode.SetAttributeValue("SuccessStatus", _Connect.SuccessStatus);
                connectNode.SetAttributeValue("Message", _Connect.Message);

                // Re-emits attributes that FromXml did not recognise, so data from richer files
                // survives a load and save.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    connectNode.SetAttributeValue(attr.Name, attr.Value);
                }
                // On failure the method returns before connectNode is added, so rootNode is left
                // unchanged.
                success = Connection.ToXml(ref connectNode, "Connection");
                if (!success)
                {
                    return success;
                }
                foreach (XElement element in _UnknownNodes)
                {
                    // In LINQ to XML, adding an element that already has a parent adds a copy of
                    // it.
                    connectNode.Add(element);
                }
                rootNode.Add(connectNode);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Takes the data stored in an XML node for serialization and fills this class with those values.
        /// </summary>
        /// <param name="rootNode">Node with data.</param>
        /// <param name="name">name to use for tracking.</param>
        /// <param name="sendNotifications">If false, do not send PropertyChanged notifications.</param>
        /// <param name="isCopy">If true, this is a deep copy.</param>
        /// <returns>true for success</returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;
            // Cleared so that repeated loads do not accumulate unknown data.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // Disable UI updates
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {

            foreach (XAttribute attribute in rootNode.Attributes())
            {
                switch (attribute.Name.LocalName)
                {
                    case "SuccessStatus":
                        // Accepts "True" or "False" in any case. Other text throws
                        // FormatException, which reaches the caller.
                        SuccessStatus = Convert.ToBoolean(attribute.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        // No action required.
                        Convert.ToUInt32(attribute.Value);
                        break;
                    default: // Catch all
                             // For unknown attributes.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            foreach (XElement element in rootNode.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "Connection":
                    case "Connection_Connection":
                        {
                            // The connection is loaded with notifications on, whatever
                            // sendNotifications says.
                            success = Connection.FromXml(element, "", false, true);
                            if (!success)
                            {
                                _SendNotification = true;
                                return success;
                            }
                        }
                        break;
                    default:
                        _UnknownNodes.Add(element);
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
            // Enable or refresh UI updates if required.
            if (!sendNotifications)
            {
                // After a silent load, one "Connect" event replaces the individual property
                // events.
                _SendNotification = true; // restore default;
                                          // Send an update to the UI
                OnPropertyChanged("Connect");
            }
            return success;
        }

        #endregion IRCommand Implementation

        #region Local functions
        /// <summary>
        /// Check if value is within valid range.
        /// </summary>
        /// <param name="successstatus">In range if set.</param>
        /// <returns>True if in range else false.</returns>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Check if value is within valid range.
        /// </summary>
        /// <param name="message">Value to check.</param>
        /// <returns>True if in range else false.</returns>
        protected bool IsValidMessage(String message)
        {
            bool returnValue = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Check if given class equals this one.
        /// </summary>
        /// <param name="other">Class to check against.</param>
        /// <returns>True if equal else false</returns>
        public bool ConnectionEquals(CConnection other)
        {
            return _Connection.Equals(other);
        }
        #endregion Local functions

        #region INotifyPropertyChanged

        //Added Event for indicating the property has changed.
        /// <summary>
        /// Send notifications of property changes to the handler.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Send notification that the property value has changed.
        /// </summary>
        /// <param name="name">The sender</param>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged
    }
}
