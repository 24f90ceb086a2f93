/*
 * Represents one pass filter command as a set of range-checked values that can be turned into a
 * binary packet and into XML, and rebuilt from either. Every value property setter clamps its
 * input, checks it with a matching IsValid method and, when the value is accepted, stores it in
 * the private SPassFilterCmd struct and raises PropertyChanged. GetPacketData and SetPacketData
 * write and read the same fixed field order, with Message, GroupName and LocationID embedded as
 * nested payloads. ToXml and FromXml map the fields to attributes and keep unrecognised attributes
 * and child elements so they are written back out. FromXml can mute the per-field notifications
 * and raise a single one at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Values live in one struct field rather than separate fields, so Equals, IsValid and the
    /// serializers read the struct directly instead of going through the property getters.
    /// </summary>
    public class CPassFilterCmd : ISingleOperandGroupCommand, IRCommand, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every property except LocationID. Setters write here only after
        /// validation, so a rejected value leaves the previous one in place.
        /// </summary>
        private SPassFilterCmd _PassFilterCmd;

        /// <summary>
        /// Created here so that SetDefaultValues, run from the constructor, can reset it in place.
        /// It is serialized as a nested payload and a nested XML element, not through the struct.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Child elements that FromXml did not recognise. They are cleared on each FromXml call and
        /// appended unchanged by ToXml after LocationID.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes that FromXml did not recognise. ToXml writes them again after the known
        /// attributes.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gate checked by OnPropertyChanged. FromXml sets it to false while loading with
        /// notifications off and restores it on every exit path, including exceptions and a failed
        /// LocationID load.
        /// </summary>
        private bool _SendNotification = true;

        // Constructor that sets string members to an empty string.
        // Allows us to set string members without first checking for null value.
        public CPassFilterCmd()
        {
            _PassFilterCmd.Message = string.Empty;
            _PassFilterCmd.GroupName = string.Empty;
			
			// Defaults go through the validating setters, so each default must pass its IsValid
			// check to be stored. Each one also raises PropertyChanged, although no handler can be
			// attached yet.
			SetDefaultValues();
        }

        // Copy constructor
        public CPassFilterCmd(CPassFilterCmd passfiltercmd)
            : this()
        {
            // Runs after the defaults are in place and copies through the setters, so this object
            // gets its own CLocationID instead of sharing the source's instance.
            SetValues(passfiltercmd);
        }

        // Constructor that sets member values based on contents of packet
        public CPassFilterCmd(C1Packet.SPacket packet)
            : this()
        {
            // The bool from SetPacketData is discarded. A packet of another payload type leaves
            // the defaults, and a short packet leaves whichever fields were read before the
            // failure.
            SetPacketData(packet);
        }

        // Constructor that sets member values based on contents of serialized byte array
        public CPassFilterCmd(byte[] data)
            : this()
        {
            uint index = 0;
            // Parsing starts at offset 0 of the array, and only the single packet read from there
            // is applied.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }

        // Destructor
        ~CPassFilterCmd()
        {
        }

        #region C++ accessor functions

        /// <summary>
        /// Out-of-range input is clamped rather than rejected: 25000 becomes 20000.000 and 5
        /// becomes 20.000. A value that still fails IsValidFrequency because it is not a multiple
        /// of 0.01, such as 1000.004, is dropped silently with no notification.
        /// </summary>
        public decimal Frequency
        {
            get
            {
                return _PassFilterCmd.Frequency;
            }
            set
            {
                decimal tmpfrequency = value;

                // Range limit to max value
                if (tmpfrequency > (decimal)20000.000)
                {
                    tmpfrequency = (decimal)20000.000;
                }

                // Range limit to min value
                if (tmpfrequency < (decimal)20.000)
                {
                    tmpfrequency = (decimal)20.000;
                }

                // Properly formatted number?
                if (IsValidFrequency(tmpfrequency))
                {
                    _PassFilterCmd.Frequency = tmpfrequency;
                    OnPropertyChanged("Frequency");
                }
            }
        }
        /// <summary>
        /// Values above 655350 are clamped, so 700000 stores 655350. IsValidType only checks that
        /// range, so every value is stored once it is clamped.
        /// </summary>
        public uint Type
        {
            get
            {
                return _PassFilterCmd.Type;
            }
            set
            {
                uint tmptype = value;

                // Range limit to max value
                if (tmptype > (uint)655350)
                {
                    tmptype = 655350;
                }

                // Range limit to min value
                if (tmptype < 0)
                {
                    tmptype = 0;
                }

                // Properly formatted number?
                if (IsValidType(tmptype))
                {
                    _PassFilterCmd.Type = tmptype;
                    OnPropertyChanged("Type");
                }
            }
        }
        /// <summary>
        /// IsValidSuccessStatus accepts both values, so every assignment is stored and raises
        /// PropertyChanged.
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return _PassFilterCmd.SuccessStatus;
            }
            set
            {
                bool tmpsuccessstatus = value;

                // Properly formatted number?
                if (IsValidSuccessStatus(tmpsuccessstatus))
                {
                    _PassFilterCmd.SuccessStatus = tmpsuccessstatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        /// <summary>
        /// The clamp limit equals uint.MaxValue and IsValidID accepts the whole uint range, so
        /// every value is stored as given.
        /// </summary>
        public uint ID
        {
            get
            {
                return _PassFilterCmd.ID;
            }
            set
            {
                uint tmpid = value;

                // Range limit to max value
                if (tmpid > (uint)4294967295)
                {
                    tmpid = 4294967295;
                }

                // Range limit to min value
                if (tmpid < 0)
                {
                    tmpid = 0;
                }

                // Properly formatted number?
                if (IsValidID(tmpid))
                {
                    _PassFilterCmd.ID = tmpid;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Anything above 2 is clamped to 2, so a packet byte of 7 loads as 2 and only 0, 1 and 2
        /// are ever stored.
        /// </summary>
        public byte Enable
        {
            get
            {
                return _PassFilterCmd.Enable;
            }
            set
            {
                byte tmpenable = value;

                // Range limit to max value
                if (tmpenable > (byte)2)
                {
                    tmpenable = 2;
                }

                // Range limit to min value
                if (tmpenable < 0)
                {
                    tmpenable = 0;
                }

                // Properly formatted number?
                if (IsValidEnable(tmpenable))
                {
                    _PassFilterCmd.Enable = tmpenable;
                    OnPropertyChanged("Enable");
                }
            }
        }
        /// <summary>
        /// Not clamped: a null or a string longer than 256 characters is rejected outright and the
        /// old text stays, with no error and no notification. The limit counts .NET characters, not
        /// the UTF-8 bytes written to the packet.
        /// </summary>
        public string Message
        {
            get
            {
                return _PassFilterCmd.Message;
            }
            set
            {
                string tmpmessage = value;

                // Properly formatted number?
                if (IsValidMessage(tmpmessage))
                {
                    _PassFilterCmd.Message = tmpmessage;
                    OnPropertyChanged("Message");
                }
            }
        }
        /// <summary>
        /// Same rule as Message: a null or a name over 256 characters leaves the current name
        /// unchanged.
        /// </summary>
        public string GroupName
        {
            get
            {
                return _PassFilterCmd.GroupName;
            }
            set
            {
                string tmpgroupname = value;

                // Properly formatted number?
                if (IsValidGroupName(tmpgroupname))
                {
                    _PassFilterCmd.GroupName = tmpgroupname;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        /// <summary>
        /// Every uint value passes both the clamp and IsValidGroupID, so assignments are stored
        /// unchanged.
        /// </summary>
        public uint GroupID
        {
            get
            {
                return _PassFilterCmd.GroupID;
            }
            set
            {
                uint tmpgroupid = value;

                // Range limit to max value
                if (tmpgroupid > (uint)4294967295)
                {
                    tmpgroupid = 4294967295;
                }

                // Range limit to min value
                if (tmpgroupid < 0)
                {
                    tmpgroupid = 0;
                }

                // Properly formatted number?
                if (IsValidGroupID(tmpgroupid))
                {
                    _PassFilterCmd.GroupID = tmpgroupid;
                    OnPropertyChanged("GroupID");
                }
            }
        }
        /// <summary>
        /// Like GroupID, every uint value is accepted and stored unchanged.
        /// </summary>
        public uint GroupType
        {
            get
            {
                return _PassFilterCmd.GroupType;
            }
            set
            {
                uint tmpgrouptype = value;

                // Range limit to max value
                if (tmpgrouptype > (uint)4294967295)
                {
                    tmpgrouptype = 4294967295;
                }

                // Range limit to min value
                if (tmpgrouptype < 0)
                {
                    tmpgrouptype = 0;
                }

                // Properly formatted number?
                if (IsValidGroupType(tmpgrouptype))
                {
                    _PassFilterCmd.GroupType = tmpgrouptype;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        /// <summary>
        /// Replaces the reference itself, with no validation and no PropertyChanged. A caller that
        /// assigns an instance here shares it with this object, unlike SetValues, which makes a
        /// copy.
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

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before a derived class's
        /// constructor body. Each assignment goes through its setter and is validated and notified
        /// like any other value. LocationID is reset in place rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = ((decimal)1000.000);
            Type = (0);
            SuccessStatus = false;
            ID = (0);
            Enable = ((byte )0);
            Message = "";
            GroupName = "";
            GroupID = (0);
            GroupType = (0);
            LocationID.SetDefaultValues();
        }

        #region Private members

        /// <summary>
        /// Holds the property values in a sequential, 1-byte-packed layout. GetPacketData writes
        /// each field itself instead of copying this struct as a block, so this layout does not
        /// decide the wire format.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
        private struct SPassFilterCmd
        {
            public decimal Frequency;
            public uint Type;
            public bool SuccessStatus;
            public uint ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public uint GroupType;
        }

        #endregion

        #endregion


        #region Object.Equals methods

        /// <summary>
        /// Assigns through the setters, so the copied values are validated again and each field
        /// raises PropertyChanged on this instance. LocationID is built with the CLocationID copy
        /// constructor, so the two objects do not hold the same instance.
        /// </summary>
        public void SetValues(CPassFilterCmd passfiltercmd)
        {
            Frequency = passfiltercmd.Frequency;
            Type = passfiltercmd.Type;
            SuccessStatus = passfiltercmd.SuccessStatus;
            ID = passfiltercmd.ID;
            Enable = passfiltercmd.Enable;
            Message = passfiltercmd.Message;
            GroupName = passfiltercmd.GroupName;
            GroupID = passfiltercmd.GroupID;
            GroupType = passfiltercmd.GroupType;

            // Copy LocationID struct
            LocationID = new CLocationID(passfiltercmd.LocationID);
        }
        /// <summary>
        /// Compares the raw struct fields plus LocationID; the unknown XML attributes and nodes
        /// take no part in equality. Strings compare ordinally, so two commands whose Message
        /// differs only in case are unequal.
        /// </summary>
        public override bool Equals(System.Object other)
        {
            return other is CPassFilterCmd &&
                   this._PassFilterCmd.Frequency == ((CPassFilterCmd)other)._PassFilterCmd.Frequency &&
                   this._PassFilterCmd.Type == ((CPassFilterCmd)other)._PassFilterCmd.Type &&
                   this._PassFilterCmd.SuccessStatus == ((CPassFilterCmd)other)._PassFilterCmd.SuccessStatus &&
                   this._PassFilterCmd.ID == ((CPassFilterCmd)other)._PassFilterCmd.ID &&
                   this._PassFilterCmd.Enable == ((CPassFilterCmd)other)._PassFilterCmd.Enable &&
                   this._PassFilterCmd.Message == ((CPassFilterCmd)other)._PassFilterCmd.Message &&
                   this._PassFilterCmd.GroupName == ((CPassFilterCmd)other)._PassFilterCmd.GroupName &&
                   this._PassFilterCmd.GroupID == ((CPassFilterCmd)other)._PassFilterCmd.GroupID &&
                   this._PassFilterCmd.GroupType == ((CPassFilterCmd)other)._PassFilterCmd.GroupType &&
                   this._LocationID.Equals(((CPassFilterCmd)other)._LocationID);
        }

        /// <summary>
        /// Uses only ID, which Equals also compares, so equal commands always hash alike. Commands
        /// that differ only in other fields share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _PassFilterCmd.ID.GetHashCode();
        }
        /// <summary>
        /// Checks the stored struct values again, leaving LocationID out. An object changed only
        /// through the setters passes, because each stored value was checked when it was assigned.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidFrequency(_PassFilterCmd.Frequency) &&
                   IsValidType(_PassFilterCmd.Type) &&
                   IsValidSuccessStatus(_PassFilterCmd.SuccessStatus) &&
                   IsValidID(_PassFilterCmd.ID) &&
                   IsValidEnable(_PassFilterCmd.Enable) &&
                   IsValidMessage(_PassFilterCmd.Message) &&
                   IsValidGroupName(_PassFilterCmd.GroupName) &&
                   IsValidGroupID(_PassFilterCmd.GroupID) &&
                   IsValidGroupType(_PassFilterCmd.GroupType);
        }

        #endregion


        #region Serialize/Deserialize

        /// <summary>
        /// SetPacketData accepts only packets whose payload header carries this value.
        /// </summary>
        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.PassFilterCmd;
            }
        }

        /// <summary>
        /// Payload layout, in order: Frequency in a 16-byte slot (only its first 4 bytes hold a
        /// float, the rest stay zero from the array allocation), Type 4, SuccessStatus 1, ID 4,
        /// Enable 1, then the Message and GroupName sub-payloads, GroupID 4, GroupType 4 and the
        /// LocationID sub-payload. The fixed fields before the strings add up to 26 bytes. Any
        /// change here must be mirrored in SetPacketData.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            // Numbers are written with BitConverter, so they use the host's byte order. Frequency
            // is narrowed from decimal to float, so any precision a float cannot hold is lost on
            // the wire. CalculatePacketLength fills in the header length only after all payload
            // bytes are in place.
            C1Packet.SPacket packet = new C1Packet.SPacket();

            // Set the packet header data
            C1Packet.InitPacket(out packet, 27, 9);

            // Set pass filter command payload
            // Message
            C1Packet.SPayload internalPayloadMessage =
                C1Packet.CreateStringPayload(_PassFilterCmd.Message, 0);

            // GroupName
            C1Packet.SPayload internalPayloadGroupName =
                C1Packet.CreateStringPayload(_PassFilterCmd.GroupName, 0);

            // LocationID
            C1Packet.SPayload internalPayloadLocationID;
            // All three nested payloads are built before the buffer is allocated, because their
            // lengths feed into payloadlength.
            _LocationID.GetPayloadData(out internalPayloadLocationID);

            // Calculate the payload index
            uint payloadindex = 0;

            // Calculate the payload length
            uint payloadlength = 26 +
                                 internalPayloadMessage.Header.PayloadLength +
                                 internalPayloadGroupName.Header.PayloadLength +
                                 4 + 4 +
                                 internalPayloadLocationID.Header.PayloadLength;

            // Initialize the payload
            packet.Payload.Payload = new byte[(int)payloadlength];

            // Copy Frequency to payload
            BitConverter.GetBytes((float)_PassFilterCmd.Frequency).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 16;

            // Copy Type to payload
            BitConverter.GetBytes(_PassFilterCmd.Type).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 4;

            // Copy SuccessStatus to payload
            BitConverter.GetBytes(_PassFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 1;

            // Copy ID to payload
            BitConverter.GetBytes(_PassFilterCmd.ID).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 4;

            // Copy Enable to payload
            packet.Payload.Payload[payloadindex] = (_PassFilterCmd.Enable);
            // Increment the payload index
            payloadindex += 1;

            // Copy Message to payload
            C1Packet.PayloadToByteArray(internalPayloadMessage).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += internalPayloadMessage.Header.PayloadLength;

            // Copy GroupName to payload
            C1Packet.PayloadToByteArray(internalPayloadGroupName).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += internalPayloadGroupName.Header.PayloadLength;

            // Copy GroupID to payload
            BitConverter.GetBytes(_PassFilterCmd.GroupID).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 4;

            // Copy GroupType to payload
            BitConverter.GetBytes(_PassFilterCmd.GroupType).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += 4;

            // Copy LocationID to payload
            C1Packet.PayloadToByteArray(internalPayloadLocationID).CopyTo(packet.Payload.Payload, payloadindex);
            // Increment the payload index
            payloadindex += internalPayloadLocationID.Header.PayloadLength;

            // Calculate packet length
            C1Packet.CalculatePacketLength(ref packet);

            // Return the packet
            return packet;
        }
        /// <summary>
        /// Reads the layout that GetPacketData writes and assigns each value through its setter.
        /// Out-of-range data is therefore clamped (Enable 7 becomes 2), and data that fails
        /// validation leaves the old value. For another payload type it returns false and changes
        /// nothing.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool retVal = true;

            // Make sure packet is the correct type for this payload
            if (packet.Payload.Header.PayloadType == (uint)Constants.EPayloadType.PassFilterCmd)
            {
                // Any exception from reading past the end of a short payload is caught and turned
                // into false. Fields assigned before the failing read keep their new values;
                // nothing is rolled back.
                try
                {
                    // Reset payload index
                    uint payloadindex = 0;

                    // Set Frequency field values
                    Frequency = ((decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)payloadindex));
                    // Skips the whole 16-byte slot although only a 4-byte float was read, matching
                    // the layout in GetPacketData.
                    payloadindex += 16;

                    // Set Type field values
                    Type = (BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadindex));
                    payloadindex += 4;

                    // Set SuccessStatus field values
                    SuccessStatus = (BitConverter.ToBoolean(packet.Payload.Payload, (int)payloadindex));
                    payloadindex += 1;

                    // Set ID field values
                    ID = (BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadindex));
                    payloadindex += 4;

                    // Set Enable field values
                    Enable = (packet.Payload.Payload[payloadindex]);
                    payloadindex += 1;

                    // Set Message field values
                    C1Packet.SPayload internalPayloadMessage =
                        C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadindex);

                    // ByteArrayToPayload has already advanced payloadindex past the nested Message
                    // payload by reference, so no manual increment follows. The bytes are decoded
                    // as UTF-8, and text longer than 256 characters fails IsValidMessage and is
                    // not stored.
                    Message = Encoding.UTF8.GetString(internalPayloadMessage.Payload);

                    // Set GroupName field values
                    C1Packet.SPayload internalPayloadGroupName =
                        C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadindex);

                    // Follows the same rule as Message: the bytes are decoded as UTF-8, and a name
                    // over 256 characters is not stored.
                    GroupName = Encoding.UTF8.GetString(internalPayloadGroupName.Payload);

                    // Set GroupID field values
                    GroupID = (BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadindex));
                    payloadindex += 4;

                    // Set GroupType field values
                    GroupType = (BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadindex));
                    payloadindex += 4;

                    // Set LocationID field values
                    C1Packet.SPayload internalPayloadLocationID =
                        C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadindex);

                    // LocationID is updated in place from its nested payload rather than replaced.
                    LocationID.SetPayloadData(internalPayloadLocationID, false, true);
                }
                catch  // Incorrect packet size causes overrun.
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            // Return packet
            return retVal;
        }

        /// <summary>
        /// rootNode is the parent element. A new element named PassFilterCmd, or name +
        /// "_PassFilterCmd" when a name is given (name "Step" gives Step_PassFilterCmd), is built
        /// and added only after every part succeeds, so a failure leaves rootNode unchanged. Values
        /// are read from the struct, not from the getters.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool retVal = true;

            try
            {
                // The index is stored as the XmlArrayIndex attribute; FromXml parses it but does
                // not keep it.
                XElement currentNode = new XElement((name == "" ? "PassFilterCmd" : name + "_PassFilterCmd"));

                // Add the XmlArrayIndex
                currentNode.SetAttributeValue("XmlArrayIndex", index);

                // Set Frequency attribute
                currentNode.SetAttributeValue("Frequency", _PassFilterCmd.Frequency);

                // Set Type attribute
                currentNode.SetAttributeValue("Type", _PassFilterCmd.Type);

                // Set SuccessStatus attribute
                currentNode.SetAttributeValue("SuccessStatus", _PassFilterCmd.SuccessStatus);

                // Set ID attribute
                currentNode.SetAttributeValue("ID", _PassFilterCmd.ID);

                // Set Enable attribute
                currentNode.SetAttributeValue("Enable", _PassFilterCmd.Enable);

                // Set Message attribute
                currentNode.SetAttributeValue("Message", _PassFilterCmd.Message);

                // Set GroupName attribute
                currentNode.SetAttributeValue("GroupName", _PassFilterCmd.GroupName);

                // Set GroupID attribute
                currentNode.SetAttributeValue("GroupID", _PassFilterCmd.GroupID);

                // Set GroupType attribute
                currentNode.SetAttributeValue("GroupType", _PassFilterCmd.GroupType);

                // Add unknown attributes that were read from XML as said attributes had unknown/wrong element name or incorrect type.
                // This allows the application to handle legacy versions of navigation configuration files that may contain attributes that are no longer present or attributes that may have changed element names.
                foreach (var unknownAttribute in _UnknownAttributes)
                {
                    // Unknown attributes are written after the known ones. SetAttributeValue
                    // replaces any attribute with the same name instead of adding a second one.
                    currentNode.SetAttributeValue(unknownAttribute.Name, unknownAttribute.Value);
                }

                // Set LocationID node
                retVal = LocationID.ToXml(ref currentNode, "LocationID");
                // On a LocationID failure the method returns before currentNode is attached, so
                // rootNode receives nothing.
                if (!retVal) return retVal;

                // Add unknown nodes that were read from XML as said nodes had unknown/wrong element name.
                // This allows the application to handle new/legacy versions of navigation configuration files that may contain nodes that are no longer present or nodes that may have changed element names.
                foreach (var unknownNode in _UnknownNodes)
                {
                    // Unknown child elements go after LocationID, so on a reload they keep their
                    // relative order but always follow the LocationID element.
                    currentNode.Add(unknownNode);
                }

                // Add the current root node to root
                rootNode.Add(currentNode);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Unlike ToXml, rootNode here is this command's own element, whose attributes and children
        /// are read. Attributes missing from the element leave the current values as they are, so
        /// loading into an existing object merges into it rather than resetting it.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            // Reset the lists that will hold references to unknown nodes and attributes
            _UnknownAttributes.Clear();
            // Clearing first means that a reload replaces the preserved extras instead of adding
            // to them.
            _UnknownNodes.Clear();

            // With notifications off, each setter stays quiet and one PropertyChanged named
            // PassFilterCmd is raised at the end instead.
            if (!sendNotifications)
                this._SendNotification = false;
            // The try exists only to restore the notification flag before rethrowing. Parse errors
            // from Convert, such as a bad format or an overflow, reach the caller rather than
            // becoming a false return.
            try
            {

            // Check all available XML attributes
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                // Obtain the element name of the current attribute
                string eltName = attribute.Name.LocalName;
                switch (eltName)
                {
                    case "Frequency":
                        {
                            // Parsed with en-US rules, so a dot is the decimal separator whatever
                            // the current culture is. The setter then clamps and validates the
                            // value.
                            Frequency = Convert.ToDecimal(attribute.Value, new System.Globalization.CultureInfo("en-US"));
                            break;
                        }
                    case "Type":
                        {
                            // A null format provider means the current culture's number format is
                            // used.
                            Type = Convert.ToUInt32(attribute.Value, null);
                            break;
                        }
                    case "SuccessStatus":
                        {
                            // Accepts only true or false text, ignoring case and surrounding
                            // whitespace; anything else throws.
                            SuccessStatus = Convert.ToBoolean(attribute.Value);
                            break;
                        }
                    case "ID":
                        {
                            ID = Convert.ToUInt32(attribute.Value, null);
                            break;
                        }
                    case "Enable":
                        {
                            // Parsed as a byte before any clamping, so "5" loads as 2 but "300"
                            // throws OverflowException.
                            Enable = Convert.ToByte(attribute.Value, null);
                            break;
                        }
                    case "Message":
                        {
                            Message = Convert.ToString(attribute.Value);
                            break;
                        }
                    case "GroupName":
                        {
                            GroupName = Convert.ToString(attribute.Value);
                            break;
                        }
                    case "GroupID":
                        {
                            GroupID = Convert.ToUInt32(attribute.Value, null);
                            break;
                        }
                    case "GroupType":
                        {
                            GroupType = Convert.ToUInt32(attribute.Value, null);
                            break;
                        }
                    // The value is parsed only so that a malformed index throws like any other
                    // field; the result is discarded.
                    case "XmlArrayIndex":
                        {
                            // Do nothing
                            Convert.ToUInt32(attribute.Value, null);
                            break;
                        }
                    default:
                        {
                            // The attribute object itself is kept, not a copy. ToXml writes it out
                            // again by name and value.
                            _UnknownAttributes.Add(attribute);
                            break;
                        }
                }
            }

            // Check all available inner XML nodes
            foreach (XElement childNode in rootNode.Elements())
            {
                string eltName = childNode.Name.LocalName;

                // Accepts the plain name and also the name with a LocationID_ prefix, which is the
                // same prefix pattern this class's ToXml uses for its own element.
                if (eltName == "LocationID" || eltName == "LocationID_LocationID")
                {
                    // A failed LocationID load stops the scan at once: the flag is restored, later
                    // children are not examined, and no summary notification is raised.
                    retVal = LocationID.FromXml(childNode, "", false, true); if (!retVal) { if (!sendNotifications) this._SendNotification = true; return retVal; }
                }
                else
                {
                    _UnknownNodes.Add(childNode);
                }
            }

            }
            catch
            {
                if (!sendNotifications) this._SendNotification = true;
                throw;
            }
            if (!sendNotifications)
            {
                this._SendNotification = true;
                // Raised only when notifications were suppressed, so listeners get one update for
                // the whole load.
                OnPropertyChanged("PassFilterCmd");
            }

            return retVal;
        }

        #endregion


        #region Validation methods

        /// <summary>
        /// Works in thousandths: frequency * 1000 is converted to Int64 and must lie between 20000
        /// and 20000000 (20 to 20000) and be a multiple of 10, which is a step of 0.01. For
        /// example, 440.25 gives 440250 and is accepted, while 440.255 gives 440255 and is
        /// rejected. Convert.ToInt64 rounds to the nearest integer, so 440.2504 gives 440250 and is
        /// accepted and stored unrounded.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            // Default return value
            bool retVal = true;

            if (Convert.ToInt64(frequency * 1000.000M) < Convert.ToInt64(20000.000M) ||
                Convert.ToInt64(frequency * 1000.000M) > Convert.ToInt64(20000000.000M))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(frequency * 1000.000M) % Convert.ToInt64(10.000M) != 0) &&
                     frequency != 20000.000M)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// The range 0 to 655350 is the only test that can fail, because the modulo-1 step check
        /// holds for every integer.
        /// </summary>
        protected bool IsValidType(uint type)
        {
            // Default return value
            bool retVal = true;

            if ((Convert.ToInt64(type) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(type) > Convert.ToInt64(655350)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(type) % Convert.ToInt64(1) != 0) &&
                     Convert.ToInt64(type) != Convert.ToInt64(655350))
            {
                retVal = false;
            }

            return retVal;
        }
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        /// <summary>
        /// The upper limit is uint.MaxValue, so every uint passes.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // Default return value
            bool retVal = true;

            if ((Convert.ToInt64(id) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(id) > Convert.ToInt64(4294967295)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(id) % Convert.ToInt64(1) != 0) &&
                     Convert.ToInt64(id) != Convert.ToInt64(4294967295))
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Accepts only 0, 1 and 2.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            // Default return value
            bool retVal = true;

            if ((Convert.ToInt64(enable) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(enable) > Convert.ToInt64(2)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(enable) % Convert.ToInt64(1) != 0) &&
                     Convert.ToInt64(enable) != Convert.ToInt64(2))
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Null fails. Otherwise only the upper limit of 256 characters can fail, so an empty
        /// string is valid.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            // Default return value
            bool retVal = true;

            if (message == null ||
                (Convert.ToInt64(message.Length) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(message.Length) > Convert.ToInt64(256)))
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Same rule as IsValidMessage.
        /// </summary>
        protected bool IsValidGroupName(string groupname)
        {
            // Default return value
            bool retVal = true;

            if (groupname == null ||
                (Convert.ToInt64(groupname.Length) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(groupname.Length) > Convert.ToInt64(256)))
            {
                retVal = false;
            }

            return retVal;
        }
        protected bool IsValidGroupID(uint groupid)
        {
            // Default return value
            bool retVal = true;

            if ((Convert.ToInt64(groupid) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(groupid) > Convert.ToInt64(4294967295)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(groupid) % Convert.ToInt64(1) != 0) &&
                     Convert.ToInt64(groupid) != Convert.ToInt64(4294967295))
            {
                retVal = false;
            }

            return retVal;
        }
        protected bool IsValidGroupType(uint grouptype)
        {
            // Default return value
            bool retVal = true;

            if ((Convert.ToInt64(grouptype) < Convert.ToInt64(0)) ||
                (Convert.ToInt64(grouptype) > Convert.ToInt64(4294967295)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(grouptype) % Convert.ToInt64(1) != 0) &&
                     Convert.ToInt64(grouptype) != Convert.ToInt64(4294967295))
            {
                retVal = false;
            }

            return retVal;
        }

        #endregion


        #region LocationID methods

        /// <summary>
        /// Delegates to CLocationID.Equals, the same comparison that Equals uses for this field.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        #endregion


        #region INotifyPropertyChanged Members

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when someone is subscribed and _SendNotification is true. FromXml
        /// relies on this to mute every setter while loading with notifications off.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
