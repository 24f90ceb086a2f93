/*
 * Holds one device record and moves it between memory, a C1Packet binary payload and an XML
 * element. The record has nine scalar fields kept in a private struct, plus a location path, two
 * receive children and one transmit child. Each scalar setter clamps to the class's static
 * Min/Max, checks the value with the matching IsValid method, and silently drops rejected values.
 * Setters raise PropertyChanged only while _SendNotification is set; SetPayloadData and FromXml
 * can mute them for a bulk load and raise one "BluetoothDeviceProps" event at the end.
 * SetLocationNodes builds this node's path from its parent's, and GetLocalObject, SetLocalObject,
 * GetValue and SetValue route a path to this object or its children by prefix match on that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    public partial class CBluetoothDeviceProps : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Field initializers run before this body, so _LocationID, _BluetoothTransmit and a
        /// two-slot, null-filled _BluetoothReceive array already exist. The three strings are
        /// written straight into the struct, so its string fields are non-null before
        /// SetDefaultValues runs the validating setters.
        /// </summary>
        public CBluetoothDeviceProps()
        {
            _BluetoothDeviceProps.Name = "";
            _BluetoothDeviceProps.SerialNumber = "";
            _BluetoothDeviceProps.PLinkDeviceTypeName = "";
            // SetDefaultValues also creates the two receive children, because the array slots stay
            // null until it runs.
            SetDefaultValues();
        }

        /// <summary>
        /// Starts from defaults, then SetValues copies the scalars through the setters and gives
        /// this object new child instances built from the source's children.
        /// </summary>
        public CBluetoothDeviceProps(CBluetoothDeviceProps bluetoothdeviceprops) : this()
        {
            SetValues(bluetoothdeviceprops);
        }

        /// <summary>
        /// If the payload's header type is not CBluetoothDeviceProps, SetPayloadData returns false
        /// without changing anything and the object keeps its defaults. The constructor does not
        /// pass that result on.
        /// </summary>
        public CBluetoothDeviceProps(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CBluetoothDeviceProps(byte[] data) : this()
        {
            // ByteArrayToPayload reads one header-plus-body payload starting at offset 0 of data
            // and advances index past it.
            uint index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload, false, true);
        }

        ~CBluetoothDeviceProps()
        {
        }

        /// <summary>
        /// Every UInt32 passes IsValidID because ID_Min is 0, ID_Max is UInt32.MaxValue and
        /// ID_Increment is 1, so this setter always stores the value and notifies.
        /// </summary>
        public UInt32 ID
        {
            get { return (_BluetoothDeviceProps.ID); }
            set
            {
                UInt32 tmp = value;

                if (tmp > UInt32.MaxValue)
                    tmp = UInt32.MaxValue;
                if (tmp < UInt32.MinValue)
                    tmp = UInt32.MinValue;

                if (IsValidID(tmp))
                {
                    _BluetoothDeviceProps.ID = tmp;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Strings are not clamped. IsValidName rejects null and any string longer than 256
        /// characters, and a rejected value leaves the previous name with no event. For example, a
        /// 300-character string is ignored.
        /// </summary>
        public string Name
        {
            get { return (_BluetoothDeviceProps.Name); }
            set
            {
                string tmp = value;

                if (IsValidName(tmp))
                {
                    _BluetoothDeviceProps.Name = tmp;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Values above 4000000000 are clamped down before validation, so 4100000000 is stored as
        /// 4000000000 and still raises ModelID.
        /// </summary>
        public UInt32 ModelID
        {
            get { return (_BluetoothDeviceProps.ModelID); }
            set
            {
                UInt32 tmp = value;

                if (tmp > 4000000000)
                    tmp = 4000000000;
                if (tmp < 0)
                    tmp = 0;

                if (IsValidModelID(tmp))
                {
                    _BluetoothDeviceProps.ModelID = tmp;
                    OnPropertyChanged("ModelID");
                }
            }
        }

        /// <summary>
        /// At most 20 characters; null or a 21-character value is discarded and the old serial
        /// number stays.
        /// </summary>
        public string SerialNumber
        {
            get { return (_BluetoothDeviceProps.SerialNumber); }
            set
            {
                string tmp = value;

                if (IsValidSerialNumber(tmp))
                {
                    _BluetoothDeviceProps.SerialNumber = tmp;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// The value is clamped to 0..32 before validation, so every byte ends up stored. For
        /// example, 40 is stored as 32.
        /// </summary>
        public Byte PLinkOrder
        {
            get { return (_BluetoothDeviceProps.PLinkOrder); }
            set
            {
                Byte tmp = value;

                if (tmp > PLinkOrder_Max)
                    tmp = PLinkOrder_Max;
                if (tmp < PLinkOrder_Min)
                    tmp = PLinkOrder_Min;

                if (IsValidPLinkOrder(tmp))
                {
                    _BluetoothDeviceProps.PLinkOrder = tmp;
                    OnPropertyChanged("PLinkOrder");
                }
            }
        }

        /// <summary>
        /// Same 0..32 clamp and validation as PLinkOrder, applied to its own field.
        /// </summary>
        public Byte FWPLinkOrder
        {
            get { return (_BluetoothDeviceProps.FWPLinkOrder); }
            set
            {
                Byte tmp = value;

                if (tmp > FWPLinkOrder_Max)
                    tmp = FWPLinkOrder_Max;
                if (tmp < FWPLinkOrder_Min)
                    tmp = FWPLinkOrder_Min;

                if (IsValidFWPLinkOrder(tmp))
                {
                    _BluetoothDeviceProps.FWPLinkOrder = tmp;
                    OnPropertyChanged("FWPLinkOrder");
                }
            }
        }

        /// <summary>
        /// Up to 256 characters are accepted; null or a longer string is ignored with no event.
        /// </summary>
        public string PLinkDeviceTypeName
        {
            get { return (_BluetoothDeviceProps.PLinkDeviceTypeName); }
            set
            {
                string tmp = value;

                if (IsValidPLinkDeviceTypeName(tmp))
                {
                    _BluetoothDeviceProps.PLinkDeviceTypeName = tmp;
                    OnPropertyChanged("PLinkDeviceTypeName");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..200 before validation: -5 is stored as 0 and 300 as 200.
        /// </summary>
        public Int16 BeamConfiguration
        {
            get { return (_BluetoothDeviceProps.BeamConfiguration); }
            set
            {
                Int16 tmp = value;

                if (tmp > BeamConfiguration_Max)
                    tmp = BeamConfiguration_Max;
                if (tmp < BeamConfiguration_Min)
                    tmp = BeamConfiguration_Min;

                if (IsValidBeamConfiguration(tmp))
                {
                    _BluetoothDeviceProps.BeamConfiguration = tmp;
                    OnPropertyChanged("BeamConfiguration");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..5000 before validation, so 6000 is stored as 5000.
        /// </summary>
        public UInt16 VirtualConnectorIndex
        {
            get { return (_BluetoothDeviceProps.VirtualConnectorIndex); }
            set
            {
                UInt16 tmp = value;

                if (tmp > VirtualConnectorIndex_Max)
                    tmp = VirtualConnectorIndex_Max;
                if (tmp < VirtualConnectorIndex_Min)
                    tmp = VirtualConnectorIndex_Min;

                if (IsValidVirtualConnectorIndex(tmp))
                {
                    _BluetoothDeviceProps.VirtualConnectorIndex = tmp;
                    OnPropertyChanged("VirtualConnectorIndex");
                }
            }
        }

        /// <summary>
        /// The setter stores the given instance itself, with no validation and no PropertyChanged.
        /// SetValues uses it to install its own newly built copy.
        /// </summary>
        public CLocationID LocationID
        {
            get { return (_LocationID); }
            set { _LocationID = value; }
        }

        /// <summary>
        /// The getter returns the live array, so writing an element through it (as SetValues does)
        /// changes this object directly. The setter allocates a new array the size of the current
        /// one and copies the given elements into it, so the elements themselves are shared.
        /// Array.CopyTo throws ArgumentException if value has more elements than that, and a
        /// shorter value leaves the remaining slots null.
        /// </summary>
        public CBluetoothReceive[] BluetoothReceive
        {
            get { return (_BluetoothReceive); }
            set
            {
                _BluetoothReceive = new CBluetoothReceive[_BluetoothReceive.Length];

                value.CopyTo(_BluetoothReceive, 0);
            }
        }

        /// <summary>
        /// Returns the receive child at slot 0 or 1, or null for any larger index.
        /// </summary>
        public CBluetoothReceive GetBluetoothReceive(UInt32 index)
        {
            CBluetoothReceive tmp = null;

            if ((index >= 0) && (index < 2))
            {
                tmp = _BluetoothReceive[index];
            }

            return (tmp);
        }

        /// <summary>
        /// Stores the given reference, null included, at slot 0 or 1 and returns true. Any other
        /// index returns false and changes nothing.
        /// </summary>
        public bool SetBluetoothReceive(UInt32 index, CBluetoothReceive bluetoothreceive)
        {
            bool success = false;

            if ((index >= 0) && (index < 2))
            {
                _BluetoothReceive[index] = bluetoothreceive;

                success = true;
            }

            return (success);
        }

        /// <summary>
        /// Stores and returns the instance as is, without copying or raising PropertyChanged.
        /// </summary>
        public CBluetoothTransmit BluetoothTransmit
        {
            get { return (_BluetoothTransmit); }
            set { _BluetoothTransmit = value; }
        }

        /// <summary>
        /// Scalars are reset through their setters, so each one raises PropertyChanged while
        /// notifications are on. The location path, both receive children and the transmit child
        /// are then reset in place.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;
            Name = "";
            ModelID = 0;
            SerialNumber = "";
            PLinkOrder = 0;
            FWPLinkOrder = 0;
            PLinkDeviceTypeName = "";
            BeamConfiguration = 0;
            VirtualConnectorIndex = 0;
            LocationID.SetDefaultValues();
            // This null check matters on the first call, from the constructor, when the slots are
            // still empty. Later calls reuse the existing child and only reset it.
            if (_BluetoothReceive[0] == null)
            {
                _BluetoothReceive[0] = new CBluetoothReceive();
            }
            _BluetoothReceive[0].SetDefaultValues();
            // The child's own reset runs first, and this assignment then gives the first receiver
            // ID 0.
            BluetoothReceive[0].ID = 0;
            if (_BluetoothReceive[1] == null)
            {
                _BluetoothReceive[1] = new CBluetoothReceive();
            }
            _BluetoothReceive[1].SetDefaultValues();
            // Set after the child's reset, so the second receiver ends with ID 1 whatever its own
            // default is.
            BluetoothReceive[1].ID = 1;
            // The transmit child comes from the field initializer, so it is never null here. It is
            // reset and then given ID 1.
            BluetoothTransmit.SetDefaultValues();
            BluetoothTransmit.ID = 1;
        }

        /// <summary>
        /// Scalars go through the setters, so they are clamped and validated as if set by hand. The
        /// location path and the three children are replaced with new instances built by each
        /// type's copy constructor, so afterwards this object holds none of the source's child
        /// instances.
        /// </summary>
        public void SetValues(CBluetoothDeviceProps bluetoothdeviceprops)
        {
            ID = bluetoothdeviceprops.ID;
            Name = bluetoothdeviceprops.Name;
            ModelID = bluetoothdeviceprops.ModelID;
            SerialNumber = bluetoothdeviceprops.SerialNumber;
            PLinkOrder = bluetoothdeviceprops.PLinkOrder;
            FWPLinkOrder = bluetoothdeviceprops.FWPLinkOrder;
            PLinkDeviceTypeName = bluetoothdeviceprops.PLinkDeviceTypeName;
            BeamConfiguration = bluetoothdeviceprops.BeamConfiguration;
            VirtualConnectorIndex = bluetoothdeviceprops.VirtualConnectorIndex;
            LocationID = new CLocationID(bluetoothdeviceprops.LocationID);
            // Writing through the BluetoothReceive getter replaces the slot in this object's live
            // array; the array itself is kept.
            BluetoothReceive[0] = new CBluetoothReceive(bluetoothdeviceprops.BluetoothReceive[0]);
            BluetoothReceive[1] = new CBluetoothReceive(bluetoothdeviceprops.BluetoothReceive[1]);
            BluetoothTransmit = new CBluetoothTransmit(bluetoothdeviceprops.BluetoothTransmit);
        }

        /// <summary>
        /// Equal only when all nine scalar fields match and the location path, both receive
        /// children and the transmit child report Equals. Because &amp;&amp; short-circuits,
        /// anything that is not a CBluetoothDeviceProps gives false before any cast runs.
        /// </summary>
        public override bool Equals(object other)
        {
            bool same =
                (other is CBluetoothDeviceProps) &&
                (this._BluetoothDeviceProps.ID == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.ID) &&
                (this._BluetoothDeviceProps.Name == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.Name) &&
                (this._BluetoothDeviceProps.ModelID == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.ModelID) &&
                (this._BluetoothDeviceProps.SerialNumber == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.SerialNumber) &&
                (this._BluetoothDeviceProps.PLinkOrder == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.PLinkOrder) &&
                (this._BluetoothDeviceProps.FWPLinkOrder == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.FWPLinkOrder) &&
                (this._BluetoothDeviceProps.PLinkDeviceTypeName == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.PLinkDeviceTypeName) &&
                (this._BluetoothDeviceProps.BeamConfiguration == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.BeamConfiguration) &&
                (this._BluetoothDeviceProps.VirtualConnectorIndex == ((CBluetoothDeviceProps)other)._BluetoothDeviceProps.VirtualConnectorIndex) &&
                (this._LocationID.Equals(((CBluetoothDeviceProps)other)._LocationID)) &&
                (this._BluetoothReceive[0].Equals(((CBluetoothDeviceProps)other)._BluetoothReceive[0])) &&
                (this._BluetoothReceive[1].Equals(((CBluetoothDeviceProps)other)._BluetoothReceive[1])) &&
                (this._BluetoothTransmit.Equals(((CBluetoothDeviceProps)other)._BluetoothTransmit));

            return (same);
        }

        /// <summary>
        /// Only the ID is hashed. Equal objects always share an ID, so they also share a hash.
        /// </summary>
        public override Int32 GetHashCode() //override to shut up compiler
        {
            return _BluetoothDeviceProps.ID.GetHashCode();
        }

        /// <summary>
        /// When the name is empty, object's ToString is used, which gives the type's full name.
        /// </summary>
        public override string ToString()
        {
            string s = Name;

            if (s == String.Empty)
                s = base.ToString();

            return s;
        }

        /// <summary>
        /// Only the nine scalar fields are checked; children are not. Values that reached the
        /// struct through the setters always pass here.
        /// </summary>
        public virtual bool IsValid()
        {
            bool valid =
                IsValidID(_BluetoothDeviceProps.ID) &&
                IsValidName(_BluetoothDeviceProps.Name) &&
                IsValidModelID(_BluetoothDeviceProps.ModelID) &&
                IsValidSerialNumber(_BluetoothDeviceProps.SerialNumber) &&
                IsValidPLinkOrder(_BluetoothDeviceProps.PLinkOrder) &&
                IsValidFWPLinkOrder(_BluetoothDeviceProps.FWPLinkOrder) &&
                IsValidPLinkDeviceTypeName(_BluetoothDeviceProps.PLinkDeviceTypeName) &&
                IsValidBeamConfiguration(_BluetoothDeviceProps.BeamConfiguration) &&
                IsValidVirtualConnectorIndex(_BluetoothDeviceProps.VirtualConnectorIndex);

            return (valid);
        }

        /// <summary>
        /// Builds the binary form: the header typed CBluetoothDeviceProps, then a body whose fields
        /// follow the exact order SetPayloadData reads back. If any step throws, it returns false
        /// and payload may be left partly filled.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;

            C1Packet.InitPayload(out payload, (UInt16)PayloadType.CBluetoothDeviceProps, 9);
            try
            {
                // The three strings and four children are first turned into their own payloads so
                // their lengths are known before the body array is sized.
                C1Packet.SPayload pyName = C1Packet.CreateStringPayload(_BluetoothDeviceProps.Name, 0);
                C1Packet.SPayload pySerialNumber = C1Packet.CreateStringPayload(_BluetoothDeviceProps.SerialNumber, 0);
                C1Packet.SPayload pyPLinkDeviceTypeName = C1Packet.CreateStringPayload(_BluetoothDeviceProps.PLinkDeviceTypeName, 0);
                C1Packet.SPayload pyLocationID;
                _LocationID.GetPayloadData(out pyLocationID);
                C1Packet.SPayload pyBluetoothReceive0;
                _BluetoothReceive[0].GetPayloadData(out pyBluetoothReceive0);
                C1Packet.SPayload pyBluetoothReceive1;
                _BluetoothReceive[1].GetPayloadData(out pyBluetoothReceive1);
                C1Packet.SPayload pyBluetoothTransmit;
                _BluetoothTransmit.GetPayloadData(out pyBluetoothTransmit);

                UInt32 index = 0;
                // The size is 14 fixed bytes (ID 4, ModelID 4, the two orders 1 each,
                // BeamConfiguration 2, VirtualConnectorIndex 2) plus each sub-payload's
                // Header.PayloadLength. For example, sub-payload lengths 10, 8, 8, 20, 30, 30 and
                // 30 give 14 + 136 = 150 bytes. The same lengths advance index below, so the size
                // and the writes must stay in step.
                UInt32 size = 4 + pyName.Header.PayloadLength + 4 + pySerialNumber.Header.PayloadLength + 1 + 1 + pyPLinkDeviceTypeName.Header.PayloadLength + 2 + 2 + pyLocationID.Header.PayloadLength + pyBluetoothReceive0.Header.PayloadLength + pyBluetoothReceive1.Header.PayloadLength + pyBluetoothTransmit.Header.PayloadLength;
                payload.Payload = new byte[size];
                // BitConverter writes in the machine's byte order, and SetPayloadData reads with
                // BitConverter too, so both sides must run with the same order.
                BitConverter.GetBytes(_BluetoothDeviceProps.ID).CopyTo(payload.Payload, index);
                index += 4;
                C1Packet.PayloadToByteArray(pyName).CopyTo(payload.Payload, index);
                index += pyName.Header.PayloadLength;
                BitConverter.GetBytes(_BluetoothDeviceProps.ModelID).CopyTo(payload.Payload, index);
                index += 4;
                C1Packet.PayloadToByteArray(pySerialNumber).CopyTo(payload.Payload, index);
                index += pySerialNumber.Header.PayloadLength;
                // Each order takes one byte, and index moves on by post-increment.
                payload.Payload[index++] = _BluetoothDeviceProps.PLinkOrder;
                payload.Payload[index++] = _BluetoothDeviceProps.FWPLinkOrder;
                C1Packet.PayloadToByteArray(pyPLinkDeviceTypeName).CopyTo(payload.Payload, index);
                index += pyPLinkDeviceTypeName.Header.PayloadLength;
                BitConverter.GetBytes(_BluetoothDeviceProps.BeamConfiguration).CopyTo(payload.Payload, index);
                index += 2;
                BitConverter.GetBytes(_BluetoothDeviceProps.VirtualConnectorIndex).CopyTo(payload.Payload, index);
                index += 2;
                C1Packet.PayloadToByteArray(pyLocationID).CopyTo(payload.Payload, index);
                index += pyLocationID.Header.PayloadLength;
                C1Packet.PayloadToByteArray(pyBluetoothReceive0).CopyTo(payload.Payload, index);
                index += pyBluetoothReceive0.Header.PayloadLength;
                C1Packet.PayloadToByteArray(pyBluetoothReceive1).CopyTo(payload.Payload, index);
                index += pyBluetoothReceive1.Header.PayloadLength;
                C1Packet.PayloadToByteArray(pyBluetoothTransmit).CopyTo(payload.Payload, index);
                index += pyBluetoothTransmit.Header.PayloadLength;

                // Runs only once the body is complete, so the header length is computed from the
                // finished array.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Reads fields in exactly the order GetPayloadData writes them, so a change to one method
        /// must be mirrored in the other. A wrong header type returns false and changes nothing. An
        /// exception part way through returns false, but the fields already read stay applied.
        /// Values pass through the setters, so out-of-range numbers are clamped and rejected
        /// strings are dropped.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            if (payload.Header.PayloadType == (UInt16)PayloadType.CBluetoothDeviceProps)
            {
                try
                {
                    // With sendNotifications false, each setter's own event is muted and one
                    // "BluetoothDeviceProps" event is raised after a successful read.
                    if (!sendNotifications)
                        _SendNotification = false;

                    UInt32 index = 0;
                    // isCopy skips storing ID, Name, ModelID and LocationID, but index still moves
                    // past them so later fields stay aligned. SerialNumber, the two orders, the
                    // device type name, BeamConfiguration, VirtualConnectorIndex and the children
                    // are always applied.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)(index));
                    }
                    index += 4;
                    // ByteArrayToPayload moves index past the whole embedded string payload. The
                    // fixed-size fields need the manual index += steps instead.
                    C1Packet.SPayload pyName = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                    {
                        // The string payload's body is decoded as UTF-8, matching the string
                        // payloads GetPayloadData embeds.
                        Name = System.Text.Encoding.UTF8.GetString(pyName.Payload);
                    }
                    if (!isCopy)
                    {
                        ModelID = BitConverter.ToUInt32(payload.Payload, (int)(index));
                    }
                    index += 4;
                    C1Packet.SPayload pySerialNumber = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    SerialNumber = System.Text.Encoding.UTF8.GetString(pySerialNumber.Payload);
                    PLinkOrder = payload.Payload[index++];
                    FWPLinkOrder = payload.Payload[index++];
                    C1Packet.SPayload pyPLinkDeviceTypeName = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    PLinkDeviceTypeName = System.Text.Encoding.UTF8.GetString(pyPLinkDeviceTypeName.Payload);
                    BeamConfiguration = BitConverter.ToInt16(payload.Payload, (int)(index));
                    index += 2;
                    VirtualConnectorIndex = BitConverter.ToUInt16(payload.Payload, (int)(index));
                    index += 2;
                    // The location payload is always consumed, even when isCopy leaves LocationID
                    // untouched, so the children are read from the right offset.
                    C1Packet.SPayload pyLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(pyLocationID, isCopy, sendNotifications);
                    }
                    C1Packet.SPayload pyBluetoothReceive0 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The children get isCopy and sendNotifications, so they follow the same copy
                    // and muting rules.
                    BluetoothReceive[0].SetPayloadData(pyBluetoothReceive0, isCopy, sendNotifications);
                    C1Packet.SPayload pyBluetoothReceive1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    BluetoothReceive[1].SetPayloadData(pyBluetoothReceive1, isCopy, sendNotifications);
                    C1Packet.SPayload pyBluetoothTransmit = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    BluetoothTransmit.SetPayloadData(pyBluetoothTransmit, isCopy, sendNotifications);

                    // The combined event is raised only in the muted case; with notifications on,
                    // each setter has already raised its own event.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("BluetoothDeviceProps");
                    }
                }
                catch
                {
                    // The flag is restored so a failed read does not leave this object silent. No
                    // combined event is raised on failure.
                    if (!sendNotifications)
                        _SendNotification = true;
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
        /// Builds this object's path by appending a node {ObjectID = ID, Type =
        /// CBluetoothDeviceProps} to the parent's nodes, then passes the finished path down so each
        /// child can append its own. For example, parent nodes [A, B] give this object [A, B, self]
        /// with Count 3. With addNode false, the current path is passed to the children unchanged.
        /// The ID is captured here, so changing ID later needs another call before routing matches
        /// the new value.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode newid = new CIDNode();
                {
                    newid.ObjectID = ID;
                    newid.Type = (UInt32)PayloadType.CBluetoothDeviceProps;
                }
                // Copying into a new array one slot longer leaves the caller's array unchanged.
                CIDNode[] tmpids = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    tmpids[i] = nodes[i];
                }
                tmpids[tmpids.Length - 1] = newid;
                LocationID.VersionNumber = 1;
                // Count is stored as a byte, so it holds the number of nodes only up to 255.
                LocationID.Count = (byte)tmpids.Length;
                LocationID.IDNode = tmpids;
                // TotalSize is the serialized length of the finished path, so it is taken only
                // after VersionNumber, Count and IDNode are set.
                C1Packet.SPayload tmpPayload;
                LocationID.GetPayloadData(out tmpPayload);
                LocationID.TotalSize = tmpPayload.Header.PayloadLength;
            }
            // The children run after LocationID is final, so they build their paths on this
            // object's complete node list.
            foreach (CBluetoothReceive br in _BluetoothReceive)
            {
                br.SetLocationNodes(LocationID.IDNode);
            }
            _BluetoothTransmit.SetLocationNodes(LocationID.IDNode);
        }

        /// <summary>
        /// Routes a location path by prefix. If this object's path is a prefix of locationid, an
        /// equal-length query returns this and a longer one goes to the children; otherwise it
        /// returns null. For example, with this path [A, B]: query [A, B] gives this, [A, B, C]
        /// goes to the children, and [A, X] or [A] gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;

            CLocationID locid = LocationID;
            // A query shorter than this path cannot address this object or anything below it, so
            // it is rejected before any node is compared.
            if (locid.Count <= locationid.Count)
            {
                bool ismatch = true;
                for (UInt16 i = 0; i < locid.Count; i++)
                {
                    if (!locid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        ismatch = false;
                        break;
                    }
                }
                if (ismatch)
                {
                    if (locationid.Count > locid.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Uses the same prefix routing as GetLocalObject. On an exact match only a
        /// CBluetoothDeviceProps is accepted, and its values are copied into this instance with
        /// SetValues instead of replacing it. Any other type, or a path that matches nowhere, gives
        /// false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;

            CLocationID locid = LocationID;
            if (locid.Count <= locationid.Count)
            {
                bool ismatch = true;
                for (UInt16 i = 0; i < locid.Count; i++)
                {
                    if (!locid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        ismatch = false;
                        break;
                    }
                }
                if (ismatch)
                {
                    if (locationid.Count > locid.Count)
                    {
                        success = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CBluetoothDeviceProps)
                        {
                            SetValues((CBluetoothDeviceProps)obj);
                            success = true;
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Resolves the path with GetLocalObject. If the result is a CBluetoothDeviceProps, the
        /// switch reads this instance's property for propertyid and returns it boxed, and a
        /// property ID not listed gives null. Otherwise the call goes to the resolved child through
        /// dynamic binding, so the child's type must have a matching GetValue at run time. A path
        /// that resolves nowhere gives null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object ret = null;
            dynamic obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CBluetoothDeviceProps)
                {
                    switch (propertyid)
                    {
                        case (UInt32)PropertyID.ID:
                            ret = ID;
                            break;
                        case (UInt32)PropertyID.Name:
                            ret = Name;
                            break;
                        case (UInt32)PropertyID.ModelID:
                            ret = ModelID;
                            break;
                        case (UInt32)PropertyID.SerialNumber:
                            ret = SerialNumber;
                            break;
                        case (UInt32)PropertyID.BluetoothPLinkOrder:
                            ret = PLinkOrder;
                            break;
                        case (UInt32)PropertyID.FWBluetoothPLinkOrder:
                            ret = FWPLinkOrder;
                            break;
                        case (UInt32)PropertyID.PLinkDeviceTypeName:
                            ret = PLinkDeviceTypeName;
                            break;
                        case (UInt32)PropertyID.BeamConfiguration:
                            ret = BeamConfiguration;
                            break;
                        case (UInt32)PropertyID.VirtualConnectorIndex:
                            ret = VirtualConnectorIndex;
                            break;
                    }
                }
                else
                {
                    ret = obj.GetValue(locationid, propertyid);
                }
            }

            return ret;
        }

        /// <summary>
        /// Same routing as GetValue. Convert may throw FormatException, InvalidCastException or
        /// OverflowException for an unsuitable value, and these reach the caller. A true result
        /// only means the path resolved here: an unknown property ID, or a string the setter
        /// rejects, still returns true. For example, 40 converts to a byte and the setter then
        /// stores PLinkOrder as 32.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool success = false;
            dynamic obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CBluetoothDeviceProps)
                {
                    switch (propertyid)
                    {
                        case (UInt32)PropertyID.ID:
                            ID = Convert.ToUInt32(value);
                            break;
                        case (UInt32)PropertyID.Name:
                            Name = Convert.ToString(value);
                            break;
                        case (UInt32)PropertyID.ModelID:
                            ModelID = Convert.ToUInt32(value);
                            break;
                        case (UInt32)PropertyID.SerialNumber:
                            SerialNumber = Convert.ToString(value);
                            break;
                        case (UInt32)PropertyID.BluetoothPLinkOrder:
                            PLinkOrder = Convert.ToByte(value);
                            break;
                        case (UInt32)PropertyID.FWBluetoothPLinkOrder:
                            FWPLinkOrder = Convert.ToByte(value);
                            break;
                        case (UInt32)PropertyID.PLinkDeviceTypeName:
                            PLinkDeviceTypeName = Convert.ToString(value);
                            break;
                        case (UInt32)PropertyID.BeamConfiguration:
                            BeamConfiguration = Convert.ToInt16(value);
                            break;
                        case (UInt32)PropertyID.VirtualConnectorIndex:
                            VirtualConnectorIndex = Convert.ToUInt16(value);
                            break;
                    }
                    success = true;
                }
                else
                {
                    success = obj.SetValue(locationid, propertyid, value);
                }
            }

            return success;
        }

        /// <summary>
        /// Appends one element under rootNode, in this order: scalar and XmlArrayIndex attributes,
        /// then unknown attributes, then child elements, then unknown nodes. The element is named
        /// "BluetoothDeviceProps", or name + "_BluetoothDeviceProps" when a name is given; for
        /// example, name "Dev" and index 2 give Dev_BluetoothDeviceProps with XmlArrayIndex="2". It
        /// is added to rootNode only after every child succeeds. A child failure or exception
        /// returns false and leaves rootNode unchanged.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool success = true;
            try
            {
                XElement xBluetoothDeviceProps = new XElement(name == "" ? "BluetoothDeviceProps" : name + "_BluetoothDeviceProps");
                xBluetoothDeviceProps.SetAttributeValue("XmlArrayIndex", index);
                xBluetoothDeviceProps.SetAttributeValue("ID", _BluetoothDeviceProps.ID);
                xBluetoothDeviceProps.SetAttributeValue("Name", _BluetoothDeviceProps.Name);
                xBluetoothDeviceProps.SetAttributeValue("ModelID", _BluetoothDeviceProps.ModelID);
                xBluetoothDeviceProps.SetAttributeValue("SerialNumber", _BluetoothDeviceProps.SerialNumber);
                xBluetoothDeviceProps.SetAttributeValue("PLinkOrder", _BluetoothDeviceProps.PLinkOrder);
                xBluetoothDeviceProps.SetAttributeValue("FWPLinkOrder", _BluetoothDeviceProps.FWPLinkOrder);
                xBluetoothDeviceProps.SetAttributeValue("PLinkDeviceTypeName", _BluetoothDeviceProps.PLinkDeviceTypeName);
                xBluetoothDeviceProps.SetAttributeValue("BeamConfiguration", _BluetoothDeviceProps.BeamConfiguration);
                xBluetoothDeviceProps.SetAttributeValue("VirtualConnectorIndex", _BluetoothDeviceProps.VirtualConnectorIndex);

                // Attributes kept by the last FromXml are written back, so content this class does
                // not recognize survives a read-then-write round trip.
                foreach (XAttribute unknownAttribute in _UnknownAttributes)
                {
                    xBluetoothDeviceProps.SetAttributeValue(unknownAttribute.Name, unknownAttribute.Value);
                }
                success = _LocationID.ToXml(ref xBluetoothDeviceProps, "LocationID");
                if (!success)
                    return (success);
                // Both receive children use the same element name and get index 0 and 1. FromXml
                // uses their XmlArrayIndex to put each back in its slot.
                success = _BluetoothReceive[0].ToXml(ref xBluetoothDeviceProps, "BluetoothReceive");
                if (!success)
                    return (success);
                success = _BluetoothReceive[1].ToXml(ref xBluetoothDeviceProps, "BluetoothReceive", 1);
                if (!success)
                    return (success);
                success = _BluetoothTransmit.ToXml(ref xBluetoothDeviceProps, "BluetoothTransmit");
                if (!success)
                    return (success);
                foreach (XElement unknownNode in _UnknownNodes)
                {
                    xBluetoothDeviceProps.Add(unknownNode);
                }

                rootNode.Add(xBluetoothDeviceProps);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Reads an element shaped like ToXml's output. The unknown lists are cleared first, so
        /// they hold only what this call does not recognize. isCopy skips the ID, Name and ModelID
        /// attributes; all other attributes and all child elements are applied. Child elements are
        /// handled in document order, and a later duplicate overwrites an earlier one.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;
            UInt32 index = 0;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            if (!sendNotifications)
                _SendNotification = false;
            try
            {

            // Numeric attributes are parsed with Convert, which throws FormatException or
            // OverflowException on bad text. The catch only turns notifications back on, so those
            // exceptions reach the caller.
            foreach (XAttribute xa in rootNode.Attributes())
            {
                // Names are matched by LocalName, so any namespace on an attribute is ignored.
                switch (xa.Name.LocalName)
                {
                    case "ID":
                        if (!isCopy)
                        {
                            ID = System.Convert.ToUInt32(xa.Value);
                        }
                        break;
                    case "Name":
                        if (!isCopy)
                        {
                            Name = System.Convert.ToString(xa.Value);
                        }
                        break;
                    case "ModelID":
                        if (!isCopy)
                        {
                            ModelID = System.Convert.ToUInt32(xa.Value);
                        }
                        break;
                    case "SerialNumber":
                        SerialNumber = System.Convert.ToString(xa.Value);
                        break;
                    case "PLinkOrder":
                        PLinkOrder = System.Convert.ToByte(xa.Value);
                        break;
                    case "FWPLinkOrder":
                        FWPLinkOrder = System.Convert.ToByte(xa.Value);
                        break;
                    case "PLinkDeviceTypeName":
                        PLinkDeviceTypeName = System.Convert.ToString(xa.Value);
                        break;
                    case "BeamConfiguration":
                        BeamConfiguration = System.Convert.ToInt16(xa.Value);
                        break;
                    case "VirtualConnectorIndex":
                        VirtualConnectorIndex = System.Convert.ToUInt16(xa.Value);
                        break;
                    case "XmlArrayIndex":
                        index = System.Convert.ToUInt32(xa.Value);
                        break;
                    // Unrecognized attributes are kept for ToXml to write back.
                    default:
                        _UnknownAttributes.Add(xa);
                        break;
                }
            }
            foreach (XElement xe in rootNode.Elements())
            {
                switch (xe.Name.LocalName)
                {
                    // Both the plain element name and the doubled "LocationID_LocationID" form are
                    // accepted.
                    case "LocationID":
                    case "LocationID_LocationID":
                        success = LocationID.FromXml(xe);
                        // On a child failure the flag is restored and false is returned with no
                        // combined event. Attributes and earlier elements already applied stay
                        // applied.
                        if (!success)
                        {
                            if (!sendNotifications)
                                _SendNotification = true;
                            return (success);
                        }
                        break;
                    case "BluetoothReceive":
                    case "BluetoothReceive_BluetoothReceive":
                        // The slot comes from the element's own XmlArrayIndex attribute, so "1"
                        // selects the second receiver. A missing attribute makes FirstOrDefault
                        // return null and .Value throw NullReferenceException. An index of 2 or
                        // more throws IndexOutOfRangeException. Both reach the caller through the
                        // rethrow below.
                        index = System.Convert.ToUInt32(xe.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                        success = BluetoothReceive[index].FromXml(xe);
                        if (!success)
                        {
                            if (!sendNotifications)
                                _SendNotification = true;
                            return (success);
                        }
                        break;
                    case "BluetoothTransmit":
                    case "BluetoothTransmit_BluetoothTransmit":
                        success = BluetoothTransmit.FromXml(xe);
                        if (!success)
                        {
                            if (!sendNotifications)
                                _SendNotification = true;
                            return (success);
                        }
                        break;
                    // Unrecognized child elements are kept whole and appended again by ToXml after
                    // the known children.
                    default:
                        _UnknownNodes.Add(xe);
                        break;
                }
            }

            }
            catch
            {
                // The flag is restored before the rethrow, so the caller gets the original
                // exception and the object is not left muted.
                if (!sendNotifications)
                    _SendNotification = true;
                throw;
            }
            // Only a complete, muted read raises the single combined event.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("BluetoothDeviceProps");
            }

            return success;
        }

        #region Private Variables

        /// <summary>
        /// Sequential layout with Pack = 1 affects only how this struct is laid out in memory. The
        /// wire bytes are assembled field by field in GetPayloadData.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SBluetoothDeviceProps
        {
            public UInt32 ID;
            public string Name;
            public UInt32 ModelID;
            public string SerialNumber;
            public Byte PLinkOrder;
            public Byte FWPLinkOrder;
            public string PLinkDeviceTypeName;
            public Int16 BeamConfiguration;
            public UInt16 VirtualConnectorIndex;
        };
        /// <summary>
        /// Backing store for all nine scalar properties. Setters apply clamping, validation and
        /// events; Equals, IsValid, GetPayloadData and ToXml read the struct directly.
        /// </summary>
        private SBluetoothDeviceProps _BluetoothDeviceProps;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Always two slots: GetBluetoothReceive, SetBluetoothReceive, SetDefaultValues, the
        /// payload methods and ToXml all work with indexes 0 and 1.
        /// </summary>
        private CBluetoothReceive[] _BluetoothReceive = new CBluetoothReceive[2];
        private CBluetoothTransmit _BluetoothTransmit = new CBluetoothTransmit();

        /// <summary>
        /// Filled by FromXml with elements and attributes it does not recognize, and written back
        /// by ToXml. They are protected, so derived classes can reach them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region Internal Functions

        /// <summary>
        /// A value is valid when it lies within Min..Max and is a multiple of the increment, or
        /// equals Max. With ID_Min 0, ID_Max UInt32.MaxValue and increment 1, every UInt32 passes.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isvalid = true;

            if ((id < ID_Min) || (id > ID_Max))
            {
                isvalid = false;
            }
            else if ((id % ID_Increment != 0) && (id != ID_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Only the length is checked, 0 to 256 characters, and null is invalid. The empty string
        /// passes because Name_Min is 0.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool isvalid = true;

            if ((name == null) || (name.Length < Name_Min) || (name.Length > Name_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// The range is 0..4000000000 with step 1, so 4000000001 fails and every smaller value
        /// passes.
        /// </summary>
        protected bool IsValidModelID(UInt32 modelid)
        {
            bool isvalid = true;

            if ((modelid < ModelID_Min) || (modelid > ModelID_Max))
            {
                isvalid = false;
            }
            else if ((modelid % ModelID_Increment != 0) && (modelid != ModelID_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Only length is checked: 0 to 20 characters, and null fails.
        /// </summary>
        protected bool IsValidSerialNumber(string serialnumber)
        {
            bool isvalid = true;

            if ((serialnumber == null) || (serialnumber.Length < SerialNumber_Min) || (serialnumber.Length > SerialNumber_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// The step is 1, so any value from 0 to 32 passes and 33 fails.
        /// </summary>
        protected bool IsValidPLinkOrder(Byte plinkorder)
        {
            bool isvalid = true;

            if ((plinkorder < PLinkOrder_Min) || (plinkorder > PLinkOrder_Max))
            {
                isvalid = false;
            }
            else if ((plinkorder % PLinkOrder_Increment != 0) && (plinkorder != PLinkOrder_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Same rule as IsValidPLinkOrder, using the FWPLinkOrder limits of 0..32.
        /// </summary>
        protected bool IsValidFWPLinkOrder(Byte fwplinkorder)
        {
            bool isvalid = true;

            if ((fwplinkorder < FWPLinkOrder_Min) || (fwplinkorder > FWPLinkOrder_Max))
            {
                isvalid = false;
            }
            else if ((fwplinkorder % FWPLinkOrder_Increment != 0) && (fwplinkorder != FWPLinkOrder_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Length 0 to 256 characters passes; null or a longer string fails.
        /// </summary>
        protected bool IsValidPLinkDeviceTypeName(string plinkdevicetypename)
        {
            bool isvalid = true;

            if ((plinkdevicetypename == null) || (plinkdevicetypename.Length < PLinkDeviceTypeName_Min) || (plinkdevicetypename.Length > PLinkDeviceTypeName_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Range 0..200 with step 1, so -1 and 201 fail.
        /// </summary>
        protected bool IsValidBeamConfiguration(Int16 beamconfiguration)
        {
            bool isvalid = true;

            if ((beamconfiguration < BeamConfiguration_Min) || (beamconfiguration > BeamConfiguration_Max))
            {
                isvalid = false;
            }
            else if ((beamconfiguration % BeamConfiguration_Increment != 0) && (beamconfiguration != BeamConfiguration_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        /// <summary>
        /// Range 0..5000 with step 1, so 5001 fails.
        /// </summary>
        protected bool IsValidVirtualConnectorIndex(UInt16 virtualconnectorindex)
        {
            bool isvalid = true;

            if ((virtualconnectorindex < VirtualConnectorIndex_Min) || (virtualconnectorindex > VirtualConnectorIndex_Max))
            {
                isvalid = false;
            }
            else if ((virtualconnectorindex % VirtualConnectorIndex_Increment != 0) && (virtualconnectorindex != VirtualConnectorIndex_Max))
            {
                isvalid = false;
            }

            return (isvalid);
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }

        /// <summary>
        /// Arrays of different lengths give false without comparing anything. Otherwise elements
        /// are compared in order until the first mismatch. For example, equal first elements and
        /// different second elements give false after two comparisons.
        /// </summary>
        public bool BluetoothReceiveEquals(CBluetoothReceive[] other)
        {
            bool same = true;
            if (_BluetoothReceive.Length != other.Length)
                return false;

            for (Int32 i = 0; i < other.Length; i++)
            {
                same = _BluetoothReceive[i].Equals(other[i]);

                if (!same)
                    break;
            }

            return (same);
        }

        public bool BluetoothTransmitEquals(CBluetoothTransmit other)
        {
            return (_BluetoothTransmit.Equals(other));
        }

        /// <summary>
        /// Asks the receive children in index order, then the transmit child, and the first
        /// non-null result wins. So a path claimed by receiver 0 never reaches receiver 1 or the
        /// transmitter.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object obj = null;

            if (obj == null)
            {
                for (Int32 i = 0; i < _BluetoothReceive.Length; i++)
                {
                    obj = _BluetoothReceive[i].GetLocalObject(locationid);
                    if (obj != null)
                        break;
                }
            }
            if (obj == null)
            {
                obj = _BluetoothTransmit.GetLocalObject(locationid);
            }

            return obj;
        }

        /// <summary>
        /// Same order as GetLocalObjectFromChild: the first child that reports success stops the
        /// search, and the transmitter is tried last.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool success = false;

            if (!success)
            {
                for (Int32 i = 0; i < _BluetoothReceive.Length; i++)
                {
                    success = _BluetoothReceive[i].SetLocalObject(locationid, obj);
                    if (success)
                        break;
                }
            }
            if (!success)
            {
                success = _BluetoothTransmit.SetLocalObject(locationid, obj);
            }

            return success;
        }

        #endregion

        #region Property Changed functions

        /// <summary>
        /// Setters raise it with their property name, and muted bulk loads raise it once with
        /// "BluetoothDeviceProps".
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised while _SendNotification is false, even if there are subscribers.
            if ((PropertyChanged != null) && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Cleared only inside SetPayloadData and FromXml calls made with sendNotifications false,
        /// and every exit from those calls sets it back to true.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Static Property definitions

        /// <summary>
        /// ID_Max, ID_Min and ID_Increment are read by the ID setter and IsValidID and decide which
        /// values the setter keeps.
        /// </summary>
        public static UInt32 ID_Max { get { return (UInt32.MaxValue); } }
        public static UInt32 ID_Min { get { return (UInt32.MinValue); } }
        public static UInt32 ID_Default { get { return (0); } }
        public static UInt32 ID_Increment { get { return (1); } }
        public static Byte ID_Precision { get { return (1); } }
        public static bool ID_ReadOnly { get { return (false); } }
        public static UInt32 ID_ArrayCount { get { return (0); } }
        public static string ID_Description { get { return ("ID is a value that will uniquely identify an object."); } }
        public static UInt32 ID_PropertyID { get { return ((UInt32)PropertyID.ID); } }

        /// <summary>
        /// Name_Max and Name_Min are the length bounds IsValidName checks.
        /// </summary>
        public static UInt32 Name_Max { get { return (256); } }
        public static UInt32 Name_Min { get { return (0); } }
        public static string Name_Default { get { return ("1"); } }
        public static UInt32 Name_Increment { get { return (1); } }
        public static Byte Name_Precision { get { return (1); } }
        public static bool Name_ReadOnly { get { return (false); } }
        public static UInt32 Name_ArrayCount { get { return (0); } }
        public static string Name_Description { get { return ("Name is the user defined name that will be given to an object."); } }
        public static UInt32 Name_PropertyID { get { return ((UInt32)PropertyID.Name); } }

        /// <summary>
        /// ModelID_Max is the validator's upper bound. The setter clamps with the literal
        /// 4000000000, so both must change together.
        /// </summary>
        public static UInt32 ModelID_Max { get { return (4000000000); } }
        public static UInt32 ModelID_Min { get { return (0); } }
        public static UInt32 ModelID_Default { get { return (0); } }
        public static UInt32 ModelID_Increment { get { return (1); } }
        public static Byte ModelID_Precision { get { return (1); } }
        public static bool ModelID_ReadOnly { get { return (false); } }
        public static UInt32 ModelID_ArrayCount { get { return (0); } }
        public static string ModelID_Description { get { return ("ID of the parent object (logical component for example)"); } }
        public static UInt32 ModelID_PropertyID { get { return ((UInt32)PropertyID.ModelID); } }

        /// <summary>
        /// SerialNumber_Max and SerialNumber_Min are the length bounds IsValidSerialNumber checks.
        /// </summary>
        public static UInt32 SerialNumber_Max { get { return (20); } }
        public static UInt32 SerialNumber_Min { get { return (0); } }
        public static string SerialNumber_Default { get { return ("0"); } }
        public static UInt32 SerialNumber_Increment { get { return (1); } }
        public static Byte SerialNumber_Precision { get { return (1); } }
        public static bool SerialNumber_ReadOnly { get { return (true); } }
        public static UInt32 SerialNumber_ArrayCount { get { return (0); } }
        public static string SerialNumber_Description { get { return ("SerialNumber returns the serial number of the object."); } }
        public static UInt32 SerialNumber_PropertyID { get { return ((UInt32)PropertyID.SerialNumber); } }

        /// <summary>
        /// PLinkOrder_Max and PLinkOrder_Min serve both as the setter's clamp and as
        /// IsValidPLinkOrder's range, with PLinkOrder_Increment as the step.
        /// </summary>
        public static Byte PLinkOrder_Max { get { return (32); } }
        public static Byte PLinkOrder_Min { get { return (0); } }
        public static Byte PLinkOrder_Default { get { return (0); } }
        public static Byte PLinkOrder_Increment { get { return (1); } }
        public static Byte PLinkOrder_Precision { get { return (1); } }
        public static bool PLinkOrder_ReadOnly { get { return (false); } }
        public static UInt32 PLinkOrder_ArrayCount { get { return (0); } }
        public static string PLinkOrder_Description { get { return ("Physical index of the plink device (connection index)"); } }
        public static UInt32 PLinkOrder_PropertyID { get { return ((UInt32)PropertyID.BluetoothPLinkOrder); } }

        /// <summary>
        /// These FWPLinkOrder bounds drive both the setter's clamp and IsValidFWPLinkOrder.
        /// </summary>
        public static Byte FWPLinkOrder_Max { get { return (32); } }
        public static Byte FWPLinkOrder_Min { get { return (0); } }
        public static Byte FWPLinkOrder_Default { get { return (0); } }
        public static Byte FWPLinkOrder_Increment { get { return (1); } }
        public static Byte FWPLinkOrder_Precision { get { return (1); } }
        public static bool FWPLinkOrder_ReadOnly { get { return (false); } }
        public static UInt32 FWPLinkOrder_ArrayCount { get { return (0); } }
        public static string FWPLinkOrder_Description { get { return ("The index of the Plink device in the chain"); } }
        public static UInt32 FWPLinkOrder_PropertyID { get { return ((UInt32)PropertyID.FWBluetoothPLinkOrder); } }

        /// <summary>
        /// PLinkDeviceTypeName_Max and PLinkDeviceTypeName_Min are the length bounds
        /// IsValidPLinkDeviceTypeName checks.
        /// </summary>
        public static UInt32 PLinkDeviceTypeName_Max { get { return (256); } }
        public static UInt32 PLinkDeviceTypeName_Min { get { return (0); } }
        public static string PLinkDeviceTypeName_Default { get { return ("0"); } }
        public static UInt32 PLinkDeviceTypeName_Increment { get { return (1); } }
        public static Byte PLinkDeviceTypeName_Precision { get { return (1); } }
        public static bool PLinkDeviceTypeName_ReadOnly { get { return (false); } }
        public static UInt32 PLinkDeviceTypeName_ArrayCount { get { return (0); } }
        public static string PLinkDeviceTypeName_Description { get { return ("Name of the plink device type.  Carried by convenience"); } }
        public static UInt32 PLinkDeviceTypeName_PropertyID { get { return ((UInt32)PropertyID.PLinkDeviceTypeName); } }

        /// <summary>
        /// BeamConfiguration_Min is 0 even though the type is Int16, so the setter clamps any
        /// negative value up to 0.
        /// </summary>
        public static Int16 BeamConfiguration_Max { get { return (200); } }
        public static Int16 BeamConfiguration_Min { get { return (0); } }
        public static Int16 BeamConfiguration_Default { get { return (0); } }
        public static Int16 BeamConfiguration_Increment { get { return (1); } }
        public static Byte BeamConfiguration_Precision { get { return (1); } }
        public static bool BeamConfiguration_ReadOnly { get { return (false); } }
        public static UInt32 BeamConfiguration_ArrayCount { get { return (0); } }
        public static string BeamConfiguration_Description { get { return ("Beam Configuration: 0 = auto 1 = table, 2 = ceiling 3 = wall"); } }
        public static UInt32 BeamConfiguration_PropertyID { get { return ((UInt32)PropertyID.BeamConfiguration); } }

        /// <summary>
        /// VirtualConnectorIndex_Max is the setter's clamp ceiling and the validator's upper bound,
        /// so values above 5000 are stored as 5000.
        /// </summary>
        public static UInt16 VirtualConnectorIndex_Max { get { return (5000); } }
        public static UInt16 VirtualConnectorIndex_Min { get { return (0); } }
        public static UInt16 VirtualConnectorIndex_Default { get { return (0); } }
        public static UInt16 VirtualConnectorIndex_Increment { get { return (1); } }
        public static Byte VirtualConnectorIndex_Precision { get { return (1); } }
        public static bool VirtualConnectorIndex_ReadOnly { get { return (false); } }
        public static UInt32 VirtualConnectorIndex_ArrayCount { get { return (0); } }
        public static string VirtualConnectorIndex_Description { get { return ("Virtual Connector Index of this BF mic on this device"); } }
        public static UInt32 VirtualConnectorIndex_PropertyID { get { return ((UInt32)PropertyID.VirtualConnectorIndex); } }

        #endregion
    }
}
