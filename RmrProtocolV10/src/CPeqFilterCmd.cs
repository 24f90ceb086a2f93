/*
 * Holds the values of one filter command and moves them between three forms: typed properties, a
 * binary packet and an XML element. The numeric setters clamp and validate before storing into a
 * private struct and raising PropertyChanged, and every constructor, SetValues, SetPacketData and
 * FromXml load the fields through those setters, so the same range and step rules apply however
 * data arrives. GetPacketData and SetPacketData share one fixed byte layout that must change
 * together. ToXml and FromXml keep attributes and child elements they do not recognize so those
 * survive a round trip, and FromXml can mute per-property notices and send one summary notice
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;


namespace RmrProtocol_V10
{
    /// <summary>
    /// A mutable command object: the private struct holds the values, a separate CLocationID holds
    /// the location, and two lists keep unrecognized XML so ToXml can write it back.
    /// </summary>
    public class CPeqFilterCmd : ISingleOperandGroupCommand, IRCommand, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// HDLModelWrappers: the filter types a channel's filter takes from a filter command,
        /// numbered as RoomRWrappers' EFilterType (none, PEQ, notch).
        /// </summary>
        public enum EPEQFilterType : byte
        {
            esskb_PEQFilterTypeNone = 0,
            esskb_PEQFilterTypePeak = 6,
            esskb_PEQFilterTypeNotch = 11,
        }

        #region Constructors and Destructors
        /// <summary>
        /// Field initializers have already created the location object and the two lists by the
        /// time this body runs, which SetDefaultValues relies on when it resets LocationID.
        /// </summary>
        public CPeqFilterCmd()
        {
            _PeqFilterCmd.Message = String.Empty;
            _PeqFilterCmd.GroupName = String.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Starts from defaults, then copies the source's values through the setters; a null source
        /// throws NullReferenceException inside SetValues.
        /// </summary>
        public CPeqFilterCmd(CPeqFilterCmd peqfiltercmd) : this()
        {
            SetValues(peqfiltercmd);
        }
        public CPeqFilterCmd(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
        /// <summary>
        /// Reads one packet from the start of the array and loads it; the bool from SetPacketData
        /// is ignored, so a packet of another payload type leaves the default values in place.
        /// </summary>
        public CPeqFilterCmd(byte[] data)
            : this()
        {
            uint ByteOffset = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref ByteOffset);
            SetPacketData(packet);
        }
        ~CPeqFilterCmd()
        {
        }
        #endregion

        #region Public Properties
        public decimal Frequency
        {
            get
            {
                return _PeqFilterCmd.Frequency;
            }

            set
            {
                // Out-of-range input is clamped to 20..20000 before validation, so 25000 is stored
                // as 20000; values inside the range that fail the 0.01 step rule in
                // IsValidFrequency are dropped, the old value stays and no notice is raised.
                decimal _frequency = value;
                if (_frequency > (decimal)(20000000) / 1000)
                {
                    _frequency = (decimal)(20000000) / 1000;
                }
                if (_frequency < (decimal)(20000) / 1000)
                {
                    _frequency = (decimal)(20000) / 1000;
                }
                if (IsValidFrequency(_frequency))
                {
                    _PeqFilterCmd.Frequency = _frequency;
                    OnPropertyChanged("Frequency");
                }
            }
        }
        public decimal FilterGain
        {
            get
            {
                return _PeqFilterCmd.FilterGain;
            }

            set
            {
                // Clamped to -15..15, so -20 becomes -15. A gain that is not a multiple of 0.01,
                // such as 3.005, fails IsValidFilterGain and is ignored.
                decimal _filtergain = value;
                if (_filtergain > (decimal)(15000) / 1000)
                {
                    _filtergain = (decimal)(15000) / 1000;
                }
                if (_filtergain < -(decimal)(15000) / 1000)
                {
                    _filtergain = -(decimal)(15000) / 1000;
                }
                if (IsValidFilterGain(_filtergain))
                {
                    _PeqFilterCmd.FilterGain = _filtergain;
                    OnPropertyChanged("FilterGain");
                }
            }
        }
        public decimal Bandwidth
        {
            get
            {
                return _PeqFilterCmd.Bandwidth;
            }

            set
            {
                // Clamped to 0.05..5, so 0.01 becomes 0.05. IsValidBandwidth then only enforces
                // that range, so any value left after clamping is stored, extra decimal places
                // included.
                decimal _bandwidth = value;
                if (_bandwidth > (decimal)(5000) / 1000)
                {
                    _bandwidth = (decimal)(5000) / 1000;
                }
                if (_bandwidth < (decimal)(50) / 1000)
                {
                    _bandwidth = (decimal)(50) / 1000;
                }
                if (IsValidBandwidth(_bandwidth))
                {
                    _PeqFilterCmd.Bandwidth = _bandwidth;
                    OnPropertyChanged("Bandwidth");
                }
            }
        }
        public bool SuccessStatus
        {
            get
            {
                return _PeqFilterCmd.SuccessStatus;
            }

            set
            {
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // notified.
                bool _successstatus = value;
                if (IsValidSuccessStatus(_successstatus))
                {
                    _PeqFilterCmd.SuccessStatus = _successstatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public uint ID
        {
            get
            {
                return _PeqFilterCmd.ID;
            }

            set
            {
                // Every uint passes the clamps and IsValidID, so any value is stored and raises
                // the ID notice.
                uint _id = value;
                if (_id > UInt32.MaxValue)
                {
                    _id = UInt32.MaxValue;
                }
                if (_id < 0)
                {
                    _id = 0;
                }
                if (IsValidID(_id))
                {
                    _PeqFilterCmd.ID = _id;
                    OnPropertyChanged("ID");
                }
            }
        }
        public byte Enable
        {
            get
            {
                return _PeqFilterCmd.Enable;
            }

            set
            {
                // Values above 2 are clamped to 2, so 7 is stored as 2; 0, 1 and 2 are stored as
                // given.
                byte _enable = value;
                if (_enable > (byte)2)
                {
                    _enable = (byte)2;
                }
                if (_enable < 0)
                {
                    _enable = 0;
                }
                if (IsValidEnable(_enable))
                {
                    _PeqFilterCmd.Enable = _enable;
                    OnPropertyChanged("Enable");
                }
            }
        }
        public string Message
        {
            get
            {
                return _PeqFilterCmd.Message;
            }

            set
            {
                // A null or a string longer than 256 characters is rejected without truncation,
                // and the previous message stays.
                string _message = value;
                if (IsValidMessage(_message))
                {
                    _PeqFilterCmd.Message = _message;
                    OnPropertyChanged("Message");
                }
            }
        }
        public string GroupName
        {
            get
            {
                return _PeqFilterCmd.GroupName;
            }

            set
            {
                // Same rule as Message: null or more than 256 characters leaves the old name in
                // place.
                string _groupname = value;
                if (IsValidGroupName(_groupname))
                {
                    _PeqFilterCmd.GroupName = _groupname;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        public uint GroupID
        {
            get
            {
                return _PeqFilterCmd.GroupID;
            }

            set
            {
                // Every uint passes, so any value is stored and notified.
                uint _groupid = value;
                if (_groupid > UInt32.MaxValue)
                {
                    _groupid = UInt32.MaxValue;
                }
                if (_groupid < 0)
                {
                    _groupid = 0;
                }
                if (IsValidGroupID(_groupid))
                {
                    _PeqFilterCmd.GroupID = _groupid;
                    OnPropertyChanged("GroupID");
                }
            }
        }
        public uint GroupType
        {
            get
            {
                return _PeqFilterCmd.GroupType;
            }

            set
            {
                // Every uint passes, so any value is stored and notified.
                uint _grouptype = value;
                if (_grouptype > UInt32.MaxValue)
                {
                    _grouptype = UInt32.MaxValue;
                }
                if (_grouptype < 0)
                {
                    _grouptype = 0;
                }
                if (IsValidGroupType(_grouptype))
                {
                    _PeqFilterCmd.GroupType = _grouptype;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        /// <summary>
        /// Unlike the other properties, the setter does no check and raises no PropertyChanged; the
        /// reference is stored as given.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }

            set
            {
                _LocationID = value;
            }
        }
        #endregion

        #region Public Methods	
        /// <summary>
        /// Resets through the setters, so each reset raises its notice when a handler is attached
        /// and notifications are on. The defaults (frequency 1000, gain 0, bandwidth 0.33) all pass
        /// their step checks.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = (decimal)(1000000) / 1000;
            FilterGain = (decimal)(0) / 1000;
            Bandwidth = (decimal)(330) / 1000;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            LocationID.SetDefaultValues();

        }
        /// <summary>
        /// Copies field by field through the setters, so the copy is revalidated. The location is
        /// rebuilt with the CLocationID copy constructor, so the two commands hold separate
        /// location objects. Unknown XML attributes and nodes are not copied.
        /// </summary>
        public void SetValues(CPeqFilterCmd peqfiltercmd)
        {
            Frequency = peqfiltercmd.Frequency;
            FilterGain = peqfiltercmd.FilterGain;
            Bandwidth = peqfiltercmd.Bandwidth;
            SuccessStatus = peqfiltercmd.SuccessStatus;
            ID = peqfiltercmd.ID;
            Enable = peqfiltercmd.Enable;
            Message = peqfiltercmd.Message;
            GroupName = peqfiltercmd.GroupName;
            GroupID = peqfiltercmd.GroupID;
            GroupType = peqfiltercmd.GroupType;
            LocationID = new CLocationID(peqfiltercmd.LocationID);

        }
        /// <summary>
        /// Compares the ten struct fields (strings by value) and the location through
        /// CLocationID.Equals; the unknown XML lists play no part.
        /// </summary>
        public override bool Equals(object other)
        {

            return (other is CPeqFilterCmd) && _PeqFilterCmd.Frequency == ((CPeqFilterCmd)other)._PeqFilterCmd.Frequency && _PeqFilterCmd.FilterGain == ((CPeqFilterCmd)other)._PeqFilterCmd.FilterGain && _PeqFilterCmd.Bandwidth == ((CPeqFilterCmd)other)._PeqFilterCmd.Bandwidth && _PeqFilterCmd.SuccessStatus == ((CPeqFilterCmd)other)._PeqFilterCmd.SuccessStatus && _PeqFilterCmd.ID == ((CPeqFilterCmd)other)._PeqFilterCmd.ID && _PeqFilterCmd.Enable == ((CPeqFilterCmd)other)._PeqFilterCmd.Enable && _PeqFilterCmd.Message == ((CPeqFilterCmd)other)._PeqFilterCmd.Message && _PeqFilterCmd.GroupName == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupName && _PeqFilterCmd.GroupID == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupID && _PeqFilterCmd.GroupType == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupType && _LocationID.Equals(((CPeqFilterCmd)other)._LocationID);

        }
        /// <summary>
        /// Uses ID only; commands that are Equal always share an ID, so they hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _PeqFilterCmd.ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each field's validator on the stored struct values; the location is not checked.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidFrequency(_PeqFilterCmd.Frequency) && IsValidFilterGain(_PeqFilterCmd.FilterGain) && IsValidBandwidth(_PeqFilterCmd.Bandwidth) && IsValidSuccessStatus(_PeqFilterCmd.SuccessStatus) && IsValidID(_PeqFilterCmd.ID) && IsValidEnable(_PeqFilterCmd.Enable) && IsValidMessage(_PeqFilterCmd.Message) && IsValidGroupName(_PeqFilterCmd.GroupName) && IsValidGroupID(_PeqFilterCmd.GroupID) && IsValidGroupType(_PeqFilterCmd.GroupType);
        }
        #endregion

        #region Public IRCommand Methods
        /// <summary>
        /// The same type byte that GetPacketData writes and SetPacketData requires.
        /// </summary>
        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.PeqFilterCmd;
            }
        }

        /// <summary>
        /// Layout, in order: frequency, gain and bandwidth each as a 4-byte float at the start of a
        /// 16-byte slot, a one-byte SuccessStatus, a 4-byte ID, a one-byte Enable, the message and
        /// group-name sub-payloads, a 4-byte GroupID, a 4-byte GroupType, then the location
        /// sub-payload. SetPacketData reads the same offsets.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet,
                (byte)Constants.EPayloadType.PeqFilterCmd,
                (byte)Constants.EConst.PayloadVersion);


            //Get all the payloads
            C1Packet.SPayload msgpayload = C1Packet.CreateStringPayload(_PeqFilterCmd.Message);
            C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_PeqFilterCmd.GroupName);

            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);
            uint offset = 0;

            // Frequency size 16 bytes
            // FilterGain size 16 bytes
            // Bandwidth size 16 bytes
            // fixed fields size 54 bytes.
            uint payloadlength = 54 + msgpayload.Header.PayloadLength + groupnamepayload.Header.PayloadLength + 4 + 4 + locationidpayload.Header.PayloadLength;

            // A new byte array is zero-filled, so the 12 unused bytes after each float go out as
            // zeros.
            packet.Payload.Payload = new byte[payloadlength];
            // The decimal is narrowed to float, and BitConverter writes it in the host's byte
            // order.
            System.BitConverter.GetBytes((float)_PeqFilterCmd.Frequency).CopyTo(packet.Payload.Payload, offset);
            offset += 16;
            System.BitConverter.GetBytes((float)_PeqFilterCmd.FilterGain).CopyTo(packet.Payload.Payload, offset);
            offset += 16;
            System.BitConverter.GetBytes((float)_PeqFilterCmd.Bandwidth).CopyTo(packet.Payload.Payload, offset);
            offset += 16;
            // BitConverter writes a bool as one byte; the post-increment copies at the current
            // offset and then moves past it.
            System.BitConverter.GetBytes(_PeqFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, offset++);
            System.BitConverter.GetBytes(_PeqFilterCmd.ID).CopyTo(packet.Payload.Payload, offset);
            offset += 4;
            packet.Payload.Payload[offset++] = _PeqFilterCmd.Enable;
            // Each sub-payload is copied whole and the offset advances by its
            // Header.PayloadLength, the same value counted in payloadlength, so the next field
            // lands right after it.
            C1Packet.PayloadToByteArray(msgpayload).CopyTo(packet.Payload.Payload, offset);
            offset += msgpayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, offset);
            offset += groupnamepayload.Header.PayloadLength;
            System.BitConverter.GetBytes(_PeqFilterCmd.GroupID).CopyTo(packet.Payload.Payload, offset);
            offset += 4;
            System.BitConverter.GetBytes(_PeqFilterCmd.GroupType).CopyTo(packet.Payload.Payload, offset);
            offset += 4;
            C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, offset);
            offset += locationidpayload.Header.PayloadLength;

            // Runs last, once the payload bytes are complete.
            C1Packet.CalculatePacketLength(ref packet);


            return packet;
        }
        /// <summary>
        /// Returns false for a packet of another payload type without touching any value. Otherwise
        /// fields are read in GetPacketData's order and assigned through the setters, so
        /// out-of-range values are clamped and off-step ones silently ignored while the result
        /// stays true.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool success = true;

            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.PeqFilterCmd)
            {
                try
                {
                    uint ByteOffset = 0;

                    // The float is widened back to decimal; a 4-byte float keeps about seven
                    // significant digits, so finer precision does not survive the round trip.
                    Frequency = (decimal)System.BitConverter.ToSingle(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 16;
                    FilterGain = (decimal)System.BitConverter.ToSingle(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 16;
                    Bandwidth = (decimal)System.BitConverter.ToSingle(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 16;
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 1;
                    ID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 4;
                    Enable = packet.Payload.Payload[ByteOffset];
                    ByteOffset += 1;
                    // ByteArrayToPayload moves ByteOffset past the sub-payload itself, so no
                    // manual step follows; the text is decoded from its UTF-8 bytes.
                    C1Packet.SPayload msgpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ByteOffset);
                    Message = System.Text.Encoding.UTF8.GetString(msgpayload.Payload);
                    C1Packet.SPayload groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ByteOffset);
                    GroupName = System.Text.Encoding.UTF8.GetString(groupnamepayload.Payload);
                    GroupID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 4;
                    GroupType = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)ByteOffset);
                    ByteOffset += 4;
                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ByteOffset);
                    LocationID.SetPayloadData(locationidpayload, false, true);
                }
                catch
                {
                    // Any exception, such as reading past the end of a short payload, makes the
                    // result false, but fields assigned before the failure keep their new values.
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Builds one element named PeqFilterCmd, or name_PeqFilterCmd when a name is given (name
        /// "Band1" gives Band1_PeqFilterCmd), with every struct field and XmlArrayIndex as
        /// attributes and the location as a child. LINQ to XML writes decimal and bool values in
        /// invariant form ("1000.5", "true"), which FromXml reads back.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool success = true;
            try
            {
                XElement compnode = new XElement((name == "" ? "PeqFilterCmd" : name + "_" + "PeqFilterCmd"));
                compnode.SetAttributeValue("XmlArrayIndex", index);
                compnode.SetAttributeValue("Frequency", _PeqFilterCmd.Frequency);
                compnode.SetAttributeValue("FilterGain", _PeqFilterCmd.FilterGain);
                compnode.SetAttributeValue("Bandwidth", _PeqFilterCmd.Bandwidth);
                compnode.SetAttributeValue("SuccessStatus", _PeqFilterCmd.SuccessStatus);
                compnode.SetAttributeValue("ID", _PeqFilterCmd.ID);
                compnode.SetAttributeValue("Enable", _PeqFilterCmd.Enable);
                compnode.SetAttributeValue("Message", _PeqFilterCmd.Message);
                compnode.SetAttributeValue("GroupName", _PeqFilterCmd.GroupName);
                compnode.SetAttributeValue("GroupID", _PeqFilterCmd.GroupID);
                compnode.SetAttributeValue("GroupType", _PeqFilterCmd.GroupType);

                // Attributes FromXml did not recognize are written back so they survive a round
                // trip.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    compnode.SetAttributeValue(attr.Name, attr.Value);
                }
                // If the location fails to serialize, the method returns false before adding the
                // element, leaving rootNode unchanged.
                success = LocationID.ToXml(ref compnode, "LocationID", 0);
                if (!success)
                {
                    return success;
                }

                // Unrecognized child elements follow the location element; LINQ to XML adds a copy
                // of an element that already has a parent.
                foreach (XElement node in _UnknownNodes)
                {
                    compnode.Add(node);
                }
                rootNode.Add(compnode);
            }
            catch
            {
                // An exception before the final Add leaves rootNode unchanged and returns false.
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Reads rootNode's attributes by local name through the setters, so clamping and
        /// validation apply, then loads the location child. Unknown attributes and child elements
        /// are kept for ToXml. Numbers parse with en-US culture to match the invariant text ToXml
        /// writes.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;
            // The lists are cleared first, so leftovers from an earlier load are not written out
            // again.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // With sendNotifications false the setters stay silent, and one notice is raised at
            // the end instead.
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {

            string nodename;
            foreach (XAttribute attr in rootNode.Attributes())
            {
                nodename = attr.Name.LocalName;
                switch (nodename)
                {
                    case "Frequency":
                        // A malformed number throws FormatException; the try has no catch, so it
                        // propagates after the finally restores notifications, with earlier
                        // attributes already applied.
                        Frequency = Convert.ToDecimal(attr.Value, new CultureInfo("en-US"));
                        break;
                    case "FilterGain":
                        FilterGain = Convert.ToDecimal(attr.Value, new CultureInfo("en-US"));
                        break;
                    case "Bandwidth":
                        Bandwidth = Convert.ToDecimal(attr.Value, new CultureInfo("en-US"));
                        break;
                    case "SuccessStatus":
                        SuccessStatus = Convert.ToBoolean(attr.Value);
                        break;
                    case "ID":
                        ID = Convert.ToUInt32(attr.Value);
                        break;
                    case "Enable":
                        Enable = Convert.ToByte(attr.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attr.Value);
                        break;
                    case "GroupName":
                        GroupName = Convert.ToString(attr.Value);
                        break;
                    case "GroupID":
                        GroupID = Convert.ToUInt32(attr.Value);
                        break;
                    case "GroupType":
                        GroupType = Convert.ToUInt32(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        // The index is parsed but not stored, so a non-numeric value still throws.
                        Convert.ToUInt32(attr.Value);
                        break;
                    default:
                        // The XAttribute object itself is kept.
                        _UnknownAttributes.Add(attr);
                        break;
                }
            }


            foreach (XElement node in rootNode.Elements())
            {
                nodename = node.Name.LocalName;
                // Both the bare name and the LocationID_LocationID form are read into the same
                // location object.
                if (nodename == "LocationID" || nodename == "LocationID_LocationID")
                {
                    success = LocationID.FromXml(node, "", false, true);
                    if (!success)
                    {
                        // On this early return the finally still re-enables notifications, but the
                        // summary notice below is skipped.
                        return success;
                    }
                }
                else
                {
                    _UnknownNodes.Add(node);
                }
            }

            }
            finally
            {
                // Runs even when parsing throws, so a failed load never leaves notifications off.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
            }

            if (!sendNotifications)
            {
                // One notice under the name PeqFilterCmd replaces the per-property notices muted
                // above.
                OnPropertyChanged("PeqFilterCmd");
            }

            return success;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Works in thousandths: frequency*1000 is rounded to a whole number, must lie in
        /// 20000..20000000 (20 to 20000) and be a multiple of 10, a step of 0.01. Example: 440.25
        /// gives 440250, divisible by 10, so it is valid; 440.255 gives 440255 and fails. The top
        /// value 20000 is exempt from the step test.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool validInput = true;

            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64((decimal)(20000000) / 1000) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64((decimal)(20000000000) / 1000))
            {
                validInput = false;
            }
            else if (Convert.ToInt64(frequency * 1000) % Convert.ToInt64((decimal)(10000) / 1000) != 0 && frequency != (decimal)(20000000) / 1000)
            {
                validInput = false;
            }

            return validInput;
        }
        /// <summary>
        /// Same scheme for -15..15 in 0.01 steps: -3.25 gives -3250, a multiple of 10, so it is
        /// valid; C# remainders keep the sign, so -3.255 gives a remainder of -5 and fails.
        /// </summary>
        protected bool IsValidFilterGain(decimal filtergain)
        {
            bool validInput = true;

            if (Convert.ToInt64(filtergain * 1000) < Convert.ToInt64((decimal)(-15000000) / 1000) || Convert.ToInt64(filtergain * 1000) > Convert.ToInt64((decimal)(15000000) / 1000))
            {
                validInput = false;
            }
            else if (Convert.ToInt64(filtergain * 1000) % Convert.ToInt64((decimal)(10000) / 1000) != 0 && filtergain != (decimal)(15000) / 1000)
            {
                validInput = false;
            }

            return validInput;
        }
        /// <summary>
        /// Range 0.05..5 after rounding bandwidth*1000 to a whole number; the step test divides by
        /// 1, which leaves no remainder for any integer, so only the range can reject.
        /// </summary>
        protected bool IsValidBandwidth(decimal bandwidth)
        {
            bool validInput = true;

            if (Convert.ToInt64(bandwidth * 1000) < Convert.ToInt64((decimal)(50000) / 1000) || Convert.ToInt64(bandwidth * 1000) > Convert.ToInt64((decimal)(5000000) / 1000))
            {
                validInput = false;
            }
            else if (Convert.ToInt64(bandwidth * 1000) % Convert.ToInt64((decimal)(1000) / 1000) != 0 && bandwidth != (decimal)(5000) / 1000)
            {
                validInput = false;
            }

            return validInput;
        }
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        /// <summary>
        /// Every uint value passes both tests.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool validInput = true;

            if (id < 0 || id > UInt32.MaxValue)
            {
                validInput = false;
            }
            else if (id % 1 != 0 && id != UInt32.MaxValue)
            {
                validInput = false;
            }

            return validInput;
        }
        /// <summary>
        /// Accepts 0, 1 and 2; anything above 2 fails, though the setter clamps before calling
        /// this.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool validInput = true;

            if (enable < 0 || enable > (byte)2)
            {
                validInput = false;
            }
            else if (enable % 1 != 0 && enable != (byte)2)
            {
                validInput = false;
            }

            return validInput;
        }
        /// <summary>
        /// Rejects null and strings over 256 UTF-16 code units; the empty string is valid.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool validInput = true;

            if (message == null || message.Length < 0 || message.Length > 256)
            {
                validInput = false;
            }

            return validInput;
        }
        /// <summary>
        /// Same limits as IsValidMessage.
        /// </summary>
        protected bool IsValidGroupName(string groupname)
        {
            bool validInput = true;

            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                validInput = false;
            }

            return validInput;
        }
        protected bool IsValidGroupID(uint groupid)
        {
            bool validInput = true;

            if (groupid < 0 || groupid > UInt32.MaxValue)
            {
                validInput = false;
            }
            else if (groupid % 1 != 0 && groupid != UInt32.MaxValue)
            {
                validInput = false;
            }

            return validInput;
        }
        protected bool IsValidGroupType(uint grouptype)
        {
            bool validInput = true;

            if (grouptype < 0 || grouptype > UInt32.MaxValue)
            {
                validInput = false;
            }
            else if (grouptype % 1 != 0 && grouptype != UInt32.MaxValue)
            {
                validInput = false;
            }

            return validInput;
        }
        #endregion

        #region Public Methods - System_Data_Get_Equals
        /// <summary>
        /// Compares only the location, through CLocationID.Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        #region INotifyPropertyChanged
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when a handler is attached and _SendNotification is on; FromXml turns the
        /// flag off to batch notices.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Created by the field initializer, so it exists before any constructor body runs.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        #endregion

        #region Unknown Attributes and Nodes

        /// <summary>
        /// Child elements and attributes FromXml did not recognize; ToXml writes them back, and
        /// each FromXml call clears them.
        /// </summary>
        protected System.Collections.Generic.List<XElement> _UnknownNodes = new List<XElement>();
        protected System.Collections.Generic.List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region Private Members
        /// <summary>
        /// Backing store for the property values. The packet code writes each field by hand rather
        /// than marshaling this struct, so the layout attributes do not shape the wire format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SPeqFilterCmd
        {
            public decimal Frequency;
            public decimal FilterGain;
            public decimal Bandwidth;
            public bool SuccessStatus;
            public uint ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public uint GroupType;
        }
        /// <summary>
        /// Starts zeroed, with null strings, until the constructor sets them.
        /// </summary>
        private SPeqFilterCmd _PeqFilterCmd;
        /// <summary>
        /// Cleared only by FromXml while muting notices, and restored in its finally block.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
    }
}
