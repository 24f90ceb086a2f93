/*
 * Holds one notch-filter command (frequency, bandwidth, status, ID, enable byte, message, group
 * fields and a location) and converts it between in-memory fields, a binary protocol packet and an
 * XML element. Each scalar setter clamps ranged input, checks it with the matching IsValid method
 * and, only when accepted, stores it in one private struct and raises PropertyChanged. SetValues,
 * SetPacketData and FromXml all write through those setters, so packet and XML input obey the same
 * rules. GetPacketData, ToXml, Equals and IsValid read the struct directly. FromXml can mute the
 * per-property events and then raise one aggregate event.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Globalization;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    public class CNotchFilterCmd : ISingleOperandGroupCommand, IRCommand, INotifyPropertyChanged
    {
        #region Private Variables
        /// <summary>
        /// Backing store for every scalar property. The packet bytes are built field by field in
        /// GetPacketData rather than taken from this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SNotchFilterCmd
        {
            public decimal Frequency;
            public decimal Bandwidth;
            public bool SuccessStatus;
            public uint ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public uint GroupType;
        };
        /// <summary>
        /// The single instance of the struct. Property getters return its fields, and Equals,
        /// IsValid, GetPacketData and ToXml read it without going through the properties.
        /// </summary>
        private SNotchFilterCmd _NotchFilterCmd;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// XML child elements that FromXml did not recognise. ToXml appends them again, so they
        /// survive a load and save round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// XML attributes that FromXml did not recognise. ToXml writes them back after the known
        /// attributes.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged. FromXml clears it while loading when asked to, and
        /// restores it on every exit path.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors
        public CNotchFilterCmd()
        {
            // SetDefaultValues is virtual, so an override that does not assign these still leaves
            // both strings non-null for Equals and serialization.
            _NotchFilterCmd.Message = string.Empty;
            _NotchFilterCmd.GroupName = string.Empty;
            SetDefaultValues();
        }

        public CNotchFilterCmd(CNotchFilterCmd notchfiltercmd)
            : this()
        {
            // Goes through SetValues, so the source's fields are revalidated and a new LocationID
            // instance is created instead of the source's being shared.
            SetValues(notchfiltercmd);
        }

        public CNotchFilterCmd(RmrProtocol_V10.C1Packet.SPacket packet)
            : this()
        {
            // The success result is discarded. A packet of another payload type leaves the
            // defaults in place, and a truncated one leaves the fields read before the failure.
            SetPacketData(packet);
        }

        public CNotchFilterCmd(byte[] data)
            : this()
        {
            uint offset = 0;
            // Parsing starts at byte 0 of the buffer. ByteArrayToPacket advances offset past the
            // packet, but that position is not used afterwards.
            RmrProtocol_V10.C1Packet.SPacket packet = RmrProtocol_V10.C1Packet.ByteArrayToPacket(data, ref offset);
            SetPacketData(packet);
        }

        ~CNotchFilterCmd() { }
        #endregion

        #region Properties
        public decimal Frequency
        {
            get
            {
                return _NotchFilterCmd.Frequency;
            }
            set
            {
                // Out-of-range input is clamped first, e.g. 25000 becomes 20000.000 and 5 becomes
                // 20.000. A value inside the range but off the 0.01 step, such as 1000.005, is
                // rejected, and the previous value stays with no notification.
                decimal tmp = value;
                if (tmp > 20000.000m)
                {
                    tmp = 20000.000m;
                }
                if (tmp < 20.000m)
                {
                    tmp = 20.000m;
                }
                if (IsValidFrequency(tmp))
                {
                    _NotchFilterCmd.Frequency = tmp;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        public decimal Bandwidth
        {
            get
            {
                return _NotchFilterCmd.Bandwidth;
            }
            set
            {
                // Clamped to [0.050, 5.000], e.g. 0.01 becomes 0.050. The value is stored
                // unrounded, so 0.3305 passes IsValidBandwidth and is kept as 0.3305.
                decimal tmp = value;
                if (tmp > 5.000m)
                {
                    tmp = 5.000m;
                }
                if (tmp < 0.050m)
                {
                    tmp = 0.050m;
                }
                if (IsValidBandwidth(tmp))
                {
                    _NotchFilterCmd.Bandwidth = tmp;
                    OnPropertyChanged("Bandwidth");
                }
            }
        }

        public bool SuccessStatus
        {
            get
            {
                return _NotchFilterCmd.SuccessStatus;
            }
            set
            {
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // notified.
                bool tmp = value;
                if (IsValidSuccessStatus(tmp))
                {
                    _NotchFilterCmd.SuccessStatus = tmp;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _NotchFilterCmd.ID;
            }
            set
            {
                // Every uint passes IsValidID, so any value is stored and raises a notification.
                uint tmp = value;
                if (tmp > 4294967295)
                {
                    tmp = 4294967295;
                }
                if (tmp < 0)
                {
                    tmp = 0;
                }
                if (IsValidID(tmp))
                {
                    _NotchFilterCmd.ID = tmp;
                    OnPropertyChanged("ID");
                }
            }
        }

        public byte Enable
        {
            get
            {
                return _NotchFilterCmd.Enable;
            }
            set
            {
                // Values above 2 are clamped to 2, so 0, 1 and 2 are the only values that can be
                // stored.
                byte tmp = value;
                if (tmp > 2)
                {
                    tmp = 2;
                }
                if (tmp < 0)
                {
                    tmp = 0;
                }
                if (IsValidEnable(tmp))
                {
                    _NotchFilterCmd.Enable = tmp;
                    OnPropertyChanged("Enable");
                }
            }
        }

        public string Message
        {
            get
            {
                return _NotchFilterCmd.Message;
            }
            set
            {
                // A null message, or one longer than 256 UTF-16 characters, is rejected and the
                // old text is kept.
                string tmp = value;
                if (IsValidMessage(tmp))
                {
                    _NotchFilterCmd.Message = tmp;
                    OnPropertyChanged("Message");
                }
            }
        }

        public string GroupName
        {
            get
            {
                return _NotchFilterCmd.GroupName;
            }
            set
            {
                // Same rule as Message: null or more than 256 characters is ignored.
                string tmp = value;
                if (IsValidGroupName(tmp))
                {
                    _NotchFilterCmd.GroupName = tmp;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        public uint GroupID
        {
            get
            {
                return _NotchFilterCmd.GroupID;
            }
            set
            {
                // Every uint passes IsValidGroupID, so any value is stored and notified.
                uint tmp = value;
                if (tmp > 4294967295)
                {
                    tmp = 4294967295;
                }
                if (tmp < 0)
                {
                    tmp = 0;
                }
                if (IsValidGroupID(tmp))
                {
                    _NotchFilterCmd.GroupID = tmp;
                    OnPropertyChanged("GroupID");
                }
            }
        }

        public uint GroupType
        {
            get
            {
                return _NotchFilterCmd.GroupType;
            }
            set
            {
                // Every uint passes IsValidGroupType, so any value is stored and notified.
                uint tmp = value;
                if (tmp > 4294967295)
                {
                    tmp = 4294967295;
                }
                if (tmp < 0)
                {
                    tmp = 0;
                }
                if (IsValidGroupType(tmp))
                {
                    _NotchFilterCmd.GroupType = tmp;
                    OnPropertyChanged("GroupType");
                }
            }
        }

        /// <summary>
        /// Contains the location ID of the Notchfilter collection of settings.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Unlike the scalar properties, this setter does no validation and raises no
            // PropertyChanged event.
            set
            {
                _LocationID = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the data contained in the Notchfilter to default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each assignment goes through its setter, so the defaults are validated and each one
            // raises PropertyChanged. 1000.000 and 0.330 both sit on their valid steps.
            Frequency = 1000.000m;
            Bandwidth = 0.330m;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            // Resets the existing LocationID in place rather than replacing the instance.
            LocationID.SetDefaultValues();
        }

        public void SetValues(CNotchFilterCmd notchfiltercmd)
        {
            // A null argument throws NullReferenceException here, before any field changes. Later
            // fields are assigned one by one, each raising its own notification.
            Frequency = notchfiltercmd.Frequency;
            Bandwidth = notchfiltercmd.Bandwidth;
            SuccessStatus = notchfiltercmd.SuccessStatus;
            ID = notchfiltercmd.ID;
            Enable = notchfiltercmd.Enable;
            Message = notchfiltercmd.Message;
            GroupName = notchfiltercmd.GroupName;
            GroupID = notchfiltercmd.GroupID;
            GroupType = notchfiltercmd.GroupType;
            // A fresh CLocationID is built from the source's, so later edits to either command's
            // location do not reach the other.
            LocationID = new CLocationID(notchfiltercmd.LocationID);
        }

        public override bool Equals(object other)
        {
            // Compares raw struct fields and the location, bypassing properties. String fields use
            // ordinal == comparison.
            return other is CNotchFilterCmd &&
                _NotchFilterCmd.Frequency == ((CNotchFilterCmd)other)._NotchFilterCmd.Frequency &&
                _NotchFilterCmd.Bandwidth == ((CNotchFilterCmd)other)._NotchFilterCmd.Bandwidth &&
                _NotchFilterCmd.SuccessStatus == ((CNotchFilterCmd)other)._NotchFilterCmd.SuccessStatus &&
                _NotchFilterCmd.ID == ((CNotchFilterCmd)other)._NotchFilterCmd.ID &&
                _NotchFilterCmd.Enable == ((CNotchFilterCmd)other)._NotchFilterCmd.Enable &&
                _NotchFilterCmd.Message == ((CNotchFilterCmd)other)._NotchFilterCmd.Message &&
                _NotchFilterCmd.GroupName == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupName &&
                _NotchFilterCmd.GroupID == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupID &&
                _NotchFilterCmd.GroupType == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupType &&
                _LocationID.Equals(((CNotchFilterCmd)other)._LocationID);
        }

        public override int GetHashCode()
        {
            // Only ID is hashed. Equal objects always have equal IDs, so this stays consistent
            // with Equals.
            return _NotchFilterCmd.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Rechecks the stored values with the same validators the setters use. LocationID is
            // not part of the check.
            return IsValidFrequency(_NotchFilterCmd.Frequency) &&
                IsValidBandwidth(_NotchFilterCmd.Bandwidth) &&
                IsValidSuccessStatus(_NotchFilterCmd.SuccessStatus) &&
                IsValidID(_NotchFilterCmd.ID) &&
                IsValidEnable(_NotchFilterCmd.Enable) &&
                IsValidMessage(_NotchFilterCmd.Message) &&
                IsValidGroupName(_NotchFilterCmd.GroupName) &&
                IsValidGroupID(_NotchFilterCmd.GroupID) &&
                IsValidGroupType(_NotchFilterCmd.GroupType);
        }

        #endregion

        #region ISingleOperandGroupCommand implementation

        public Constants.EPayloadType PayloadType
        {
            // Fixed tag that SetPacketData compares against and GetPacketData writes into the
            // packet header.
            get { return Constants.EPayloadType.NotchFilterCmd; }
        }

        public virtual RmrProtocol_V10.C1Packet.SPacket GetPacketData()
        {
            RmrProtocol_V10.C1Packet.SPacket packet;
            // Initialises the packet header with this command's payload type and the XR message
            // direction before the payload is built.
            RmrProtocol_V10.C1Packet.InitPacket(out packet, (uint)RmrProtocol_V10.Constants.EPayloadType.NotchFilterCmd,
                (uint)RmrProtocol_V10.Constants.EMessageDirection.XR);

            // Both strings are wrapped as nested payloads, and their header lengths are added to
            // the buffer size below.
            RmrProtocol_V10.C1Packet.SPayload messagePayload = RmrProtocol_V10.C1Packet.CreateStringPayload(_NotchFilterCmd.Message, 0);
            RmrProtocol_V10.C1Packet.SPayload groupNamePayload = RmrProtocol_V10.C1Packet.CreateStringPayload(_NotchFilterCmd.GroupName, 0);
            RmrProtocol_V10.C1Packet.SPayload LocationIDPayload;
            _LocationID.GetPayloadData(out LocationIDPayload);

            uint offset = 0;
            // 38 fixed bytes = 16 (Frequency slot) + 16 (Bandwidth slot) + 1 (SuccessStatus) + 4
            // (ID) + 1 (Enable). The two 4s are GroupID and GroupType, followed by the nested
            // location payload.
            uint payloadLength = 38 +
                messagePayload.Header.PayloadLength + groupNamePayload.Header.PayloadLength +
                4 +
                4 +
                LocationIDPayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[payloadLength];

            // Convert and copy the Frequency to the byte array
            BitConverter.GetBytes((float)_NotchFilterCmd.Frequency).CopyTo(packet.Payload.Payload, offset);
            // The float takes 4 bytes, and the rest of the 16-byte slot keeps the zeros from array
            // allocation. SetPacketData skips the same 16 bytes.
            offset += 16;

            // Convert and copy the Bandwidth to the byte array
            BitConverter.GetBytes((float)_NotchFilterCmd.Bandwidth).CopyTo(packet.Payload.Payload, offset);
            offset += 16;
            // Convert and copy the SuccessStatus to the byte array
            BitConverter.GetBytes(_NotchFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, offset);
            // BitConverter writes a bool as a single byte.
            offset += 1;

            // Convert and copy the ID to the byte array
            BitConverter.GetBytes(_NotchFilterCmd.ID).CopyTo(packet.Payload.Payload, offset);
            offset += 4;

            // Convert and copy the Enable to the byte array
            packet.Payload.Payload[offset++] = _NotchFilterCmd.Enable;

            // Convert and copy the Message to the byte array
            RmrProtocol_V10.C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, offset);
            // The write position advances by the nested payload's declared length, which
            // SetPacketData's ByteArrayToPayload must match to stay aligned.
            offset += messagePayload.Header.PayloadLength;

            // Convert and copy the GroupName to the byte array
            RmrProtocol_V10.C1Packet.PayloadToByteArray(groupNamePayload).CopyTo(packet.Payload.Payload, offset);
            offset += groupNamePayload.Header.PayloadLength;

            // Convert and copy the GroupID to the byte array
            BitConverter.GetBytes(_NotchFilterCmd.GroupID).CopyTo(packet.Payload.Payload, offset);
            offset += 4;

            // Convert and copy the GroupType to the byte array
            BitConverter.GetBytes(_NotchFilterCmd.GroupType).CopyTo(packet.Payload.Payload, offset);
            offset += 4;

            // Convert and copy the LocationID to the byte array
            RmrProtocol_V10.C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(packet.Payload.Payload, offset);
            offset += LocationIDPayload.Header.PayloadLength;

            // Calculate the packet length
            RmrProtocol_V10.C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        public virtual bool SetPacketData(RmrProtocol_V10.C1Packet.SPacket packet)
        {
            // Returns false for a foreign payload type or any read failure. Fields already
            // assigned before a failure keep their new values.
            bool success = true;

            // A packet of another payload type is rejected before any field changes.
            if (packet.Payload.Header.PayloadType == (uint)Constants.EPayloadType.NotchFilterCmd)
            {
                try
                {
                    uint offset = 0;

                    // Get the payload from the packet
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)offset);
                    offset += 16;

                    Bandwidth = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)offset);
                    offset += 16;

                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)offset);
                    offset += 1;

                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += 4;

                    Enable = packet.Payload.Payload[offset++];

                    // ByteArrayToPayload advances offset past the nested payload, so no manual
                    // increment follows. The payload bytes are decoded as UTF-8.
                    RmrProtocol_V10.C1Packet.SPayload messagePayload = RmrProtocol_V10.C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    Message = System.Text.Encoding.UTF8.GetString(messagePayload.Payload);

                    RmrProtocol_V10.C1Packet.SPayload groupNamePayload = RmrProtocol_V10.C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    GroupName = System.Text.Encoding.UTF8.GetString(groupNamePayload.Payload);

                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += 4;

                    GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += 4;

                    RmrProtocol_V10.C1Packet.SPayload LocationIDPayload = RmrProtocol_V10.C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // Fills the existing LocationID instance from the nested payload rather than
                    // replacing it.
                    LocationID.SetPayloadData(LocationIDPayload, false, true);
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }
        #endregion

        #region IRCommand implementation

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool success = true;

            try
            {
                // The element is named NotchFilterCmd, or name plus "_NotchFilterCmd" when a name
                // is given, e.g. "Ch1" gives "Ch1_NotchFilterCmd".
                XElement notchFilterCmdNode = new XElement((name == "") ? "NotchFilterCmd" : name + "_" + "NotchFilterCmd");
                notchFilterCmdNode.SetAttributeValue("XmlArrayIndex", index);
                notchFilterCmdNode.SetAttributeValue("Frequency", _NotchFilterCmd.Frequency);
                notchFilterCmdNode.SetAttributeValue("Bandwidth", _NotchFilterCmd.Bandwidth);
                notchFilterCmdNode.SetAttributeValue("SuccessStatus", _NotchFilterCmd.SuccessStatus);
                notchFilterCmdNode.SetAttributeValue("ID", _NotchFilterCmd.ID);
                notchFilterCmdNode.SetAttributeValue("Enable", _NotchFilterCmd.Enable);
                notchFilterCmdNode.SetAttributeValue("Message", _NotchFilterCmd.Message);
                notchFilterCmdNode.SetAttributeValue("GroupName", _NotchFilterCmd.GroupName);
                notchFilterCmdNode.SetAttributeValue("GroupID", _NotchFilterCmd.GroupID);
                notchFilterCmdNode.SetAttributeValue("GroupType", _NotchFilterCmd.GroupType);
                // Unknown attributes are written after the known ones. SetAttributeValue replaces
                // any known attribute with the same name.
                foreach (XAttribute attrib in _UnknownAttributes)
                {
                    notchFilterCmdNode.SetAttributeValue(attrib.Name, attrib.Value);
                }

                // If the location cannot be serialized, the method returns false before anything
                // is added to rootNode.
                success = LocationID.ToXml(ref notchFilterCmdNode, "LocationID");
                if (!success)
                {
                    return (success);
                }
                foreach (XElement element in _UnknownNodes)
                {
                    notchFilterCmdNode.Add(element);
                }
                // The node is attached only after all attributes and children are in place, so a
                // failure never leaves a partial element in the caller's tree.
                rootNode.Add(notchFilterCmdNode);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            // Cleared first so that leftovers from a previous load are not written out again by
            // ToXml.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            // When muted, individual setter events are suppressed until the end of the load, where
            // one NotchFilterCmd event is raised instead.
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {

            foreach (XAttribute attrib in rootNode.Attributes())
            {
                switch (attrib.Name.LocalName)
                {
                    case "Frequency":
                        // Parsed with en-US culture so "." is the decimal separator whatever the
                        // machine's culture. Values still pass the Frequency setter's clamp and
                        // step check.
                        Frequency = System.Convert.ToDecimal((attrib.Value), new CultureInfo("en-US"));
                        break;

                    case "Bandwidth":
                        Bandwidth = System.Convert.ToDecimal((attrib.Value), new CultureInfo("en-US"));
                        break;

                    case "SuccessStatus":
                        SuccessStatus = System.Convert.ToBoolean(attrib.Value);
                        break;

                    case "ID":
                        // Malformed text makes Convert throw. The catch below restores
                        // notifications and rethrows to the caller.
                        ID = System.Convert.ToUInt32(attrib.Value);
                        break;

                    case "Enable":
                        Enable = System.Convert.ToByte(attrib.Value);
                        break;

                    case "Message":
                        Message = System.Convert.ToString(attrib.Value);
                        break;

                    case "GroupName":
                        GroupName = System.Convert.ToString(attrib.Value);
                        break;

                    case "GroupID":
                        GroupID = System.Convert.ToUInt32(attrib.Value);
                        break;

                    case "GroupType":
                        GroupType = System.Convert.ToUInt32(attrib.Value);
                        break;
                    // This is required so that we don't think this is an unknown attribute.
                    // It is only required when loading from Xml, not when coping from another Action.
                    case "XmlArrayIndex":
                        // The result is discarded. A value that is not a valid uint still throws.
                        System.Convert.ToUInt32(attrib.Value);
                        break;

                    default:
                        _UnknownAttributes.Add(attrib);
                        break;
                }
            }

            foreach (XElement element in rootNode.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "LocationID":
                    // Both element names are accepted as the location node.
                    case "LocationID_LocationID":
                        success = LocationID.FromXml(element, "", false, true);
                        if (!success)
                        {
                            // Returns early on failure with notifications re-enabled, and no
                            // aggregate event is raised. Attributes already applied stay set.
                            if (!sendNotifications) { _SendNotification = true; }
                            return (success);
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
                // Restores the notification gate before rethrowing, so a failed load does not
                // leave the object permanently muted.
                if (!sendNotifications) { _SendNotification = true; }
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                // A single catch-all event name signals that many properties may have changed
                // during the muted load.
                OnPropertyChanged("NotchFilterCmd");
            }
            return success;
        }

        #endregion

        #region Other Private Methods
        /// <summary>
        /// Checks if the Frequency is valid.
        /// </summary>
        /// <param name="frequency">The frequency to be validated.</param>
        /// <returns>True, if the frequency is valid.</returns>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool valid = true;
            // Works in thousandths: the valid range is 20000 to 20000000, i.e. 20.000 to
            // 20000.000. Convert.ToInt64 rounds the product to the nearest integer.
            if ((Convert.ToInt64((frequency) * 1000) < Convert.ToInt64(20000.000m * 1.000m)) ||
                (Convert.ToInt64((frequency) * 1000) > Convert.ToInt64(20000000.000m)))
            {
                valid = false;
            }
            else
            {
                // The step is 10 thousandths (0.01). For example, 1000.01 gives 1000010 % 10 = 0
                // and is valid, while 1000.015 gives 1000015 % 10 = 5 and is invalid.
                if (((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(10.000m * 1.000m) != 0) && (frequency != 20000.000m)))
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Checks if the Bandwidth is valid.
        /// </summary>
        /// <param name="bandwidth">The bandwidth to be validated.</param>
        /// <returns>True, if the bandwidth is valid.</returns>
        protected bool IsValidBandwidth(decimal bandwidth)
        {
            bool valid = true;
            //无符号3位小数(单位为k),范围[0.05,5],步长0.001,4950
            if ((Convert.ToInt64((bandwidth) * 1000) < Convert.ToInt64((50.000m) * 1)) ||
                (Convert.ToInt64((bandwidth) * 1000) > Convert.ToInt64((5000.000m) * 1)))
            {
                valid = false;
            }
            else
            {
                // Any integer modulo 1 is 0, so every in-range bandwidth passes this step check.
                if ((Convert.ToInt64((bandwidth) * 1000) % Convert.ToInt64(1.000m * 1) != 0) && (bandwidth != 5.000m))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Checks if the SuccessStatus is valid.
        /// </summary>
        /// <param name="successstatus">The success status to be validated.</param>
        /// <returns>True, if the success status is valid.</returns>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool valid = true;

            return valid;
        }
        /// <summary>
        /// Checks if the ID is valid.
        /// </summary>
        /// <param name="id">The id to be validated.</param>
        /// <returns>True, if the id is valid.</returns>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            // A uint always lies in [0, 4294967295], so every ID is reported valid.
            if ((id < 0) || (id > 4294967295))
            {
                valid = false;
            }
            else
            {
                if ((id % 1 != 0) && (id != 4294967295))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Checks if the Enable is valid.
        /// </summary>
        /// <param name="enable">The enable to be validated.</param>
        /// <returns>True, if the enable is valid.</returns>
        protected bool IsValidEnable(byte enable)
        {
            bool valid = true;
            // Only 0, 1 and 2 pass, since the step check that follows never fails for an integer.
            if ((enable < 0) || (enable > 2))
            {
                valid = false;
            }
            else
            {
                if ((enable % 1 != 0) && (enable != 2))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Checks if the Message is valid.
        /// </summary>
        /// <param name="message">The message to be validated.</param>
        /// <returns>True, if the message is valid.</returns>
        protected bool IsValidMessage(string message)
        {
            bool valid = true;
            // Length counts UTF-16 characters, not encoded bytes, so 256 characters can exceed 256
            // UTF-8 bytes in the packet.
            if ((message == null) || (message.Length < 0) || (message.Length > 256))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Checks if the GroupName is valid.
        /// </summary>
        /// <param name="groupname">The group name to be validated.</param>
        /// <returns>True, if the group name is valid.</returns>
        protected bool IsValidGroupName(string groupname)
        {
            bool valid = true;
            if ((groupname == null) || (groupname.Length < 0) || (groupname.Length > 256))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Checks if the GroupID is valid.
        /// </summary>
        /// <param name="groupid">The group id to be validated.</param>
        /// <returns>True, if the group ID is valid.</returns>
        protected bool IsValidGroupID(uint groupid)
        {
            bool valid = true;
            // Every uint value falls in this range, so the method returns true for any GroupID.
            if ((groupid < 0) || (groupid > 4294967295))
            {
                valid = false;
            }
            else
            {
                if ((groupid % 1 != 0) && (groupid != 4294967295))
                {
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Checks if the GroupType is valid.
        /// </summary>
        /// <param name="grouptype">The group type to be validated.</param>
        /// <returns>True, if the group type is valid.</returns>
        protected bool IsValidGroupType(uint grouptype)
        {
            bool valid = true;
            // Every uint value falls in this range, so the method returns true for any GroupType.
            if ((grouptype < 0) || (grouptype > 4294967295))
            {
                valid = false;
            }
            else
            {
                if ((grouptype % 1 != 0) && (grouptype != 4294967295))
                {
                    valid = false;
                }
            }
            return valid;
        }
        public bool LocationIDEquals(CLocationID other)
        {
            // Compares only the location, using CLocationID.Equals, without touching the other
            // fields.
            return _LocationID.Equals(other);
        }
        #endregion
        #region NotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property Changed Event Handler
        /// </summary>
        /// <param name="name">The name of the changed property.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Raised only when there are subscribers and FromXml has not muted notifications.
            // Setters call this only after a value is accepted.
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
