/*
 * Models a preset as a base configuration plus five lists of ID lists: device resources, gating
 * groups, GPIO, logical components and timers. It converts that state to and from a binary payload
 * of type 1071 and an XML element, and it makes deep copies and compares presets field by field.
 * The binary form is the base payload, then for each list in a fixed order a 4-byte count followed
 * by the serialized entries. Location paths drive lookups: SetLocationNodes stamps this object's
 * path on itself and its children, and then GetLocalObject, SetLocalObject, GetValue and SetValue
 * match a requested path against it. Each count field mirrors its array's length, and the property
 * setters and parsers keep the two equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10 {
    public partial class CPreset : CConfig, IRRoomRObj {
        #region Members
        /// <summary>
        /// Each list is stored as an array plus a count. The count is what gets written as the
        /// 4-byte prefix in the payload and as the XML count attribute, so it must always equal the
        /// array's length.
        /// </summary>
        private CIDList[] _DeviceResourceIDs;
        private uint _DeviceResourceIDsCount;
        private CIDList[] _GatingGroupIDs;
        private uint _GatingGroupIDsCount;
        private CIDList[] _GPIOIDs;
        private uint _GPIOIDsCount;
        private CIDList[] _LogicalComponentIDs;
        private uint _LogicalComponentIDsCount;
        private CIDList[] _TimerIDs;
        private uint _TimerIDsCount;
        #endregion

        #region Constructors
        /// <summary>
        /// Allocates empty arrays before SetDefaultValues runs, so no list is ever null while the
        /// defaults are being set or read.
        /// </summary>
        public CPreset() {
            _DeviceResourceIDsCount = 0;
            _DeviceResourceIDs = new CIDList[_DeviceResourceIDsCount];
            _GatingGroupIDsCount = 0;
            _GatingGroupIDs = new CIDList[_GatingGroupIDsCount];
            _GPIOIDsCount = 0;
            _GPIOIDs = new CIDList[_GPIOIDsCount];
            _LogicalComponentIDsCount = 0;
            _LogicalComponentIDs = new CIDList[_LogicalComponentIDsCount];
            _TimerIDsCount = 0;
            _TimerIDs = new CIDList[_TimerIDsCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Builds a deep copy: this() first gives empty lists, then SetValues replaces them with
        /// copies of the other preset's entries.
        /// </summary>
        public CPreset(CPreset preset) : this() {
            SetValues(preset);
        }

        /// <summary>
        /// Starts from defaults and then parses the payload. A payload of the wrong type or
        /// malformed content leaves a partly filled preset, because the constructor ignores the
        /// bool that SetPayloadData returns.
        /// </summary>
        public CPreset(C1Packet.SPayload payload) : this() {
            SetPayloadData(payload);
        }

        /// <summary>
        /// The byte array must begin with a serialized payload header. Parsing starts at offset 0,
        /// and the offset reached afterwards is not used.
        /// </summary>
        public CPreset(byte[] data) : this() {
            UInt32 offset = 0;
            var payload = C1Packet.ByteArrayToPayload(data, ref offset);
            SetPayloadData(payload);
        }

        ~CPreset() {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Assigning through this setter updates the count with the array, which keeps the
        /// count-equals-length rule. A null value throws when its Length is read.
        /// </summary>
        public CIDList[] DeviceResourceIDs {
            get { return _DeviceResourceIDs; }
            set {
                _DeviceResourceIDs = value;
                _DeviceResourceIDsCount = (uint)value.Length;
            }
        }

        public CIDList[] GatingGroupIDs {
            get { return _GatingGroupIDs; }
            set {
                _GatingGroupIDs = value;
                _GatingGroupIDsCount = (uint)value.Length;
            }
        }

        public CIDList[] GPIOIDs {
            get { return _GPIOIDs; }
            set {
                _GPIOIDs = value;
                _GPIOIDsCount = (uint)value.Length;
            }
        }

        public CIDList[] LogicalComponentIDs {
            get { return _LogicalComponentIDs; }
            set {
                _LogicalComponentIDs = value;
                _LogicalComponentIDsCount = (uint)value.Length;
            }
        }

        public CIDList[] TimerIDs {
            get { return _TimerIDs; }
            set {
                _TimerIDs = value;
                _TimerIDsCount = (uint)value.Length;
            }
        }
        #endregion

        /// <summary>
        /// Resets the base configuration and then sets every list to empty. All counts are zero, so
        /// the fill loops run no times. With a count of N they would fill the list with new entries
        /// whose IDs are 0 to N-1.
        /// </summary>
        public override void SetDefaultValues() {
            base.SetDefaultValues();

            _DeviceResourceIDsCount = 0;
            DeviceResourceIDs = new CIDList[_DeviceResourceIDsCount];
            for(int i = 0; i < _DeviceResourceIDs.Length; i++) {
                DeviceResourceIDs[i] = new CIDList();
                DeviceResourceIDs[i].ID = (uint)i;
            }

            _GatingGroupIDsCount = 0;
            GatingGroupIDs = new CIDList[_GatingGroupIDsCount];
            for(int i = 0; i < _GatingGroupIDs.Length; i++) {
                GatingGroupIDs[i] = new CIDList();
                GatingGroupIDs[i].ID = (uint)i;
            }

            _GPIOIDsCount = 0;
            GPIOIDs = new CIDList[_GPIOIDsCount];
            for(int i = 0; i < _GPIOIDs.Length; i++) {
                GPIOIDs[i] = new CIDList();
                GPIOIDs[i].ID = (uint)i;
            }

            _LogicalComponentIDsCount = 0;
            LogicalComponentIDs = new CIDList[_LogicalComponentIDsCount];
            for(int i = 0; i < _LogicalComponentIDs.Length; i++) {
                LogicalComponentIDs[i] = new CIDList();
                LogicalComponentIDs[i].ID = (uint)i;
            }

            _TimerIDsCount = 0;
            TimerIDs = new CIDList[_TimerIDsCount];
            for(int i = 0; i < _TimerIDs.Length; i++) {
                TimerIDs[i] = new CIDList();
                TimerIDs[i].ID = (uint)i;
            }
        }

        /// <summary>
        /// Deep-copies every list: each entry is rebuilt with the CIDList copy constructor, so
        /// later changes to the source preset do not reach this one. The property setters keep the
        /// counts in sync, and a null preset throws.
        /// </summary>
        public void SetValues(CPreset preset) {
            base.SetValues(preset);

            DeviceResourceIDs = new CIDList[preset._DeviceResourceIDs.Length];
            for(int i = 0; i < DeviceResourceIDs.Length; i++) {
                DeviceResourceIDs[i] = new CIDList(preset._DeviceResourceIDs[i]);
            }
            GatingGroupIDs = new CIDList[preset._GatingGroupIDs.Length];
            for(int i = 0; i < GatingGroupIDs.Length; i++) {
                GatingGroupIDs[i] = new CIDList(preset._GatingGroupIDs[i]);
            }
            GPIOIDs = new CIDList[preset._GPIOIDs.Length];
            for(int i = 0; i < GPIOIDs.Length; i++) {
                GPIOIDs[i] = new CIDList(preset._GPIOIDs[i]);
            }
            LogicalComponentIDs = new CIDList[preset._LogicalComponentIDs.Length];
            for(int i = 0; i < LogicalComponentIDs.Length; i++) {
                LogicalComponentIDs[i] = new CIDList(preset._LogicalComponentIDs[i]);
            }
            TimerIDs = new CIDList[preset._TimerIDs.Length];
            for(int i = 0; i < TimerIDs.Length; i++) {
                TimerIDs[i] = new CIDList(preset._TimerIDs[i]);
            }
        }

        /// <summary>
        /// True only when the other object is a CPreset, the base parts match, and all five lists
        /// match entry by entry in order. The &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public override bool Equals(object other) {
            return other is CPreset &&
                base.Equals(other) &&
                DeviceResourceIDsEquals(((CPreset)other)._DeviceResourceIDs) &&
                GatingGroupIDsEquals(((CPreset)other)._GatingGroupIDs) &&
                GPIOIDsEquals(((CPreset)other)._GPIOIDs) &&
                LogicalComponentIDsEquals(((CPreset)other)._LogicalComponentIDs) &&
                TimerIDsEquals(((CPreset)other)._TimerIDs);
        }

        /// <summary>
        /// Hashes only the base part. Presets that are Equals here also pass base.Equals, so equal
        /// presets still get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool IsValid() {
            return base.IsValid();
        }

        /// <summary>
        /// Serializes the base payload, then each list as a 4-byte count followed by its entries'
        /// payloads, into one payload of type 1071. Any exception makes it return false, and the
        /// payload may then be only partly filled.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload) {
            var success = true;
            C1Packet.InitPayload(out payload, 1071, 9);

            try {
                C1Packet.SPayload basePayload;
                base.GetPayloadData(out basePayload);
                UInt32 configSize = 0;

                // First pass: serialize every entry and add up their lengths, so the whole buffer
                // can be allocated once before any bytes are copied.
                var devResIDs = new C1Packet.SPayload[_DeviceResourceIDs.Length];
                for(int i = 0; i < _DeviceResourceIDs.Length; i++) {
                    _DeviceResourceIDs[i].GetPayloadData(out devResIDs[i]);
                    configSize += devResIDs[i].Header.PayloadLength;
                }

                var gatingGroupIDs = new C1Packet.SPayload[_GatingGroupIDs.Length];
                for(int i = 0; i < _GatingGroupIDs.Length; i++) {
                    _GatingGroupIDs[i].GetPayloadData(out gatingGroupIDs[i]);
                    configSize += gatingGroupIDs[i].Header.PayloadLength;
                }

                var gpioIDs = new C1Packet.SPayload[_GPIOIDs.Length];
                for(int i = 0; i < _GPIOIDs.Length; i++) {
                    _GPIOIDs[i].GetPayloadData(out gpioIDs[i]);
                    configSize += gpioIDs[i].Header.PayloadLength;
                }

                var logicalCompIDs = new C1Packet.SPayload[_LogicalComponentIDs.Length];
                for(int i = 0; i < _LogicalComponentIDs.Length; i++) {
                    _LogicalComponentIDs[i].GetPayloadData(out logicalCompIDs[i]);
                    configSize += logicalCompIDs[i].Header.PayloadLength;
                }

                var timerIDs = new C1Packet.SPayload[_TimerIDs.Length];
                for(int i = 0; i < _TimerIDs.Length; i++) {
                    _TimerIDs[i].GetPayloadData(out timerIDs[i]);
                    configSize += timerIDs[i].Header.PayloadLength;
                }

                UInt32 offset = 0;
                // Buffer size is the base length, plus five 4-byte counts, plus all entry lengths.
                // Example: a 20-byte base with two 12-byte device resource entries and the other
                // lists empty gives 20 + 20 + 24 = 64 bytes.
                var size = basePayload.Header.PayloadLength + 4 + 4 + 4 + 4 + 4 + configSize;
                payload.Payload = new byte[size];

                // The offset moves on by Header.PayloadLength after each copy, so the layout
                // relies on PayloadToByteArray producing exactly that many bytes for each payload.
                C1Packet.PayloadToByteArray(basePayload).CopyTo(payload.Payload, offset);
                offset += basePayload.Header.PayloadLength;

                // The count comes from the count field, while the entries written come from the
                // array length. The two agree only because every setter keeps them equal.
                // BitConverter writes in the machine's byte order.
                BitConverter.GetBytes(_DeviceResourceIDsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for(int i = 0; i < devResIDs.Length; i++) {
                    C1Packet.PayloadToByteArray(devResIDs[i]).CopyTo(payload.Payload, offset);
                    offset += devResIDs[i].Header.PayloadLength;
                }

                BitConverter.GetBytes(_GatingGroupIDsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for(int i = 0; i < gatingGroupIDs.Length; i++) {
                    C1Packet.PayloadToByteArray(gatingGroupIDs[i]).CopyTo(payload.Payload, offset);
                    offset += gatingGroupIDs[i].Header.PayloadLength;
                }

                BitConverter.GetBytes(_GPIOIDsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for(int i = 0; i < gpioIDs.Length; i++) {
                    C1Packet.PayloadToByteArray(gpioIDs[i]).CopyTo(payload.Payload, offset);
                    offset += gpioIDs[i].Header.PayloadLength;
                }

                BitConverter.GetBytes(_LogicalComponentIDsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for(int i = 0; i < logicalCompIDs.Length; i++) {
                    C1Packet.PayloadToByteArray(logicalCompIDs[i]).CopyTo(payload.Payload, offset);
                    offset += logicalCompIDs[i].Header.PayloadLength;
                }

                BitConverter.GetBytes(_TimerIDsCount).CopyTo(payload.Payload, offset);
                offset += 4;
                for(int i = 0; i < timerIDs.Length; i++) {
                    C1Packet.PayloadToByteArray(timerIDs[i]).CopyTo(payload.Payload, offset);
                    offset += timerIDs[i].Header.PayloadLength;
                }

                // Fills in the header length from the finished buffer, once all the sections have
                // been written.
                C1Packet.CalculatePayloadLength(ref payload);
            } catch {
                // Any exception during serialization, such as an entry that is still null, turns
                // into a false result instead of being thrown.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Parses in the same order GetPayloadData writes: base payload, then five count-prefixed
        /// lists. Each read moves the shared offset forward, so the sections must be read in
        /// exactly this order. Returns false for another payload type, for a count that cannot fit,
        /// or when an entry fails to parse.
        /// </summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true) {
            var success = true;
            // 1071 is the same type that GetPayloadData writes and SetLocationNodes gives its
            // node.
            if(payload.Header.PayloadType == 1071) {
                try {
                    UInt32 offset = 0;
                    // config info
                    var baseData = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // The base section is read first, and the offset now points just past it, at
                    // the first count.
                    base.SetPayloadData(baseData, isCopy, sendNotifications);

                    // device resource id's
                    var deviceResourceIDsCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    // Skips past the 4-byte count. If fewer than 4 bytes remain, BitConverter
                    // throws and the catch returns false.
                    offset += 4;
                    // Rejects a count larger than the bytes left before allocating an array of
                    // that size. Example: 100-byte payload, offset 40, count 70 → 70 > 60 → false.
                    // A false here leaves the base section, and any earlier list, already
                    // replaced.
                    if(!CountFitsPayload(payload.Payload, offset, deviceResourceIDsCount)) {
                        return false;
                    }
                    // The count field is set together with a new array of that length. The array
                    // starts with null slots, and the loop below fills each one.
                    _DeviceResourceIDsCount = deviceResourceIDsCount;
                    _DeviceResourceIDs = new CIDList[_DeviceResourceIDsCount];

                    for(int i = 0; i < _DeviceResourceIDsCount; i++) {
                        // Each entry is a self-describing payload, and ByteArrayToPayload moves
                        // the offset past it to the next entry.
                        var data = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                        DeviceResourceIDs[i] = new CIDList();
                        // A failed entry makes the whole result false. The break stops filling
                        // this list, so its later slots stay null.
                        if(!DeviceResourceIDs[i].SetPayloadData(data, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }

                    // gating group id's
                    var gatingGroupIDsCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    // Same bounds check as for device resources, using the offset reached after
                    // the previous list.
                    if(!CountFitsPayload(payload.Payload, offset, gatingGroupIDsCount)) {
                        return false;
                    }
                    _GatingGroupIDsCount = gatingGroupIDsCount;
                    _GatingGroupIDs = new CIDList[_GatingGroupIDsCount];

                    for(int i = 0; i < _GatingGroupIDsCount; i++) {
                        var data = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                        GatingGroupIDs[i] = new CIDList();
                        if(!GatingGroupIDs[i].SetPayloadData(data, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }

                    // gpio id's
                    var gpioIDsCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    if(!CountFitsPayload(payload.Payload, offset, gpioIDsCount)) {
                        return false;
                    }
                    _GPIOIDsCount = gpioIDsCount;
                    _GPIOIDs = new CIDList[_GPIOIDsCount];

                    for(int i = 0; i < _GPIOIDsCount; i++) {
                        var data = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                        GPIOIDs[i] = new CIDList();
                        if(!GPIOIDs[i].SetPayloadData(data, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }

                    // logical component id's
                    var logicalComponentIDsCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    if(!CountFitsPayload(payload.Payload, offset, logicalComponentIDsCount)) {
                        return false;
                    }
                    _LogicalComponentIDsCount = logicalComponentIDsCount;
                    _LogicalComponentIDs = new CIDList[_LogicalComponentIDsCount];

                    for(int i = 0; i < _LogicalComponentIDsCount; i++) {
                        var data = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                        LogicalComponentIDs[i] = new CIDList();
                        if(!LogicalComponentIDs[i].SetPayloadData(data, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }

                    // timer id's
                    var timerIDsCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    if(!CountFitsPayload(payload.Payload, offset, timerIDsCount)) {
                        return false;
                    }
                    _TimerIDsCount = timerIDsCount;
                    _TimerIDs = new CIDList[_TimerIDsCount];

                    for(int i = 0; i < _TimerIDsCount; i++) {
                        var data = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                        // Writes through the field instead of the property. The result is the
                        // same, since the array was just assigned to the field.
                        _TimerIDs[i] = new CIDList();
                        if(!_TimerIDs[i].SetPayloadData(data, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }
                } catch {
                    // Exceptions thrown while parsing, for example from reading past the buffer,
                    // become a false result.
                    success = false;
                }
            } else {
                // Any other payload type is rejected and this object is not changed.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// With addNode true, appends a node for this preset (its ID, type 1071) to the given path
        /// and stores the result as this preset's LocationID. Then the base and every child entry
        /// are given that full path. The base call passes false so that it does not append a second
        /// node for this object. With addNode false, the nodes passed in are ignored and the
        /// existing LocationID is used.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true) {
            if(addNode) {
                // Copies the parent path into an array one slot longer, so the caller's array is
                // never changed. Example: a path of 2 nodes becomes 3, with this preset's node
                // last.
                var node = new CIDNode();
                node.ObjectID = this.ID;
                node.Type = 1071;
                var newNodes = new CIDNode[nodes.Length + 1];
                for(int i = 0; i < nodes.Length; i++) {
                    newNodes[i] = nodes[i];
                }
                newNodes[newNodes.Length - 1] = node;
                this.LocationID.VersionNumber = 1;
                // The node count is stored as a byte, so the path length must stay at or below
                // 255.
                this.LocationID.Count = (byte)newNodes.Length;
                this.LocationID.IDNode = newNodes;
                C1Packet.SPayload payload;
                // TotalSize is worked out by serializing the updated LocationID and taking that
                // payload's length, so it always matches the new node list.
                this.LocationID.GetPayloadData(out payload);
                this.LocationID.TotalSize = payload.Header.PayloadLength;
            }
            base.SetLocationNodes(LocationID.IDNode, false);

            // Children are called with the default addNode, so each one appends its own node under
            // this preset's path.
            foreach(var id in _DeviceResourceIDs) {
                id.SetLocationNodes(LocationID.IDNode);
            }
            foreach(var id in _GatingGroupIDs) {
                id.SetLocationNodes(LocationID.IDNode);
            }
            foreach(var id in _GPIOIDs) {
                id.SetLocationNodes(LocationID.IDNode);
            }
            foreach(var id in _LogicalComponentIDs) {
                id.SetLocationNodes(LocationID.IDNode);
            }
            foreach(var id in _TimerIDs) {
                id.SetLocationNodes(LocationID.IDNode);
            }
        }

        /// <summary>
        /// Matches a requested path against this preset's path. If this path is a prefix of the
        /// request, an equal length means this object, and a longer request is passed down to the
        /// children. Any other request returns null.
        /// </summary>
        public override object GetLocalObject(CLocationID locationid) {
            object result = null;

            CLocationID locationID = this.LocationID;
            // A request shorter than this preset's own path cannot point at it or at anything
            // below it. Example: own path [A,B], request [A] → null.
            if(locationID.Count <= locationid.Count) {
                bool same = true;
                for(ushort i = 0; i < locationID.Count; i++) {
                    if(!locationID.IDNode[i].Equals(locationid.IDNode[i])) {
                        same = false;
                        break;
                    }
                }
                if(same) {
                    // Example: own path [A,B], request [A,B,C] → the children are searched. A
                    // request of exactly [A,B] → this preset.
                    if(locationid.Count > locationID.Count) {
                        result = GetLocalObjectFromChild(locationid);
                    } else {
                        result = this;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same prefix matching as GetLocalObject. On an exact match it copies the values
        /// into this instance rather than replacing it, so references held elsewhere stay valid.
        /// Objects that are not a CPreset are refused and give false.
        /// </summary>
        public override bool SetLocalObject(CLocationID locationid, object obj) {
            bool result = false;

            CLocationID locationID = this.LocationID;
            if(locationID.Count <= locationid.Count) {
                bool same = true;
                for(ushort i = 0; i < locationID.Count; i++) {
                    if(!locationID.IDNode[i].Equals(locationid.IDNode[i])) {
                        same = false;
                        break;
                    }
                }
                if(same) {
                    if(locationid.Count > locationID.Count) {
                        result = SetLocalObjectToChild(locationid, obj);
                    } else {
                        if(obj is CPreset) {
                            SetValues((CPreset)obj);
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the object that the path points to, then reads the property from it. The base
        /// configuration handles properties of this preset, and any deeper object handles its own.
        /// Returns null when no object matches.
        /// </summary>
        public override object GetValue(CLocationID locationid, uint propertyid) {
            object result = null;

            // dynamic makes the GetValue call below bind at run time, so any returned child type
            // that has a matching GetValue method works. If it has none, a binder exception is
            // thrown.
            dynamic obj = GetLocalObject(locationid);

            if(obj != null) {
                // The base handles this preset's own properties, because the five lists are
                // reached only as child objects through their paths.
                if(obj is CPreset) {
                    result = base.GetValue(locationid, propertyid);
                } else {
                    result = obj.GetValue(locationid, propertyid);
                }
            }


            return result;
        }

        /// <summary>
        /// Mirrors GetValue: the base writes this preset's own properties, and the object found at
        /// the path writes its own. Returns false when no object matches the path.
        /// </summary>
        public override bool SetValue(CLocationID locationid, uint propertyid, object value) {
            bool result = false;

            dynamic obj = GetLocalObject(locationid);

            if(obj != null) {
                if(obj is CPreset) {
                    result = base.SetValue(locationid, propertyid, value);
                } else {
                    result = obj.SetValue(locationid, propertyid, value);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a complete element and adds it to rootNode only at the end. Any failure before
        /// that returns early and leaves rootNode unchanged.
        /// </summary>
        public override bool ToXml(ref XElement rootNode, string name = "", uint index = 0) {
            var success = true;
            try {
                // An empty name gives "Preset". Otherwise the element is named name_Preset, and
                // FromXml accepts the matching "_IDList" form for the lists.
                var node = new XElement(name == "" ? "Preset" : (name + "_" + "Preset"));
                node.SetAttributeValue("XmlArrayIndex", index);
                // The base configuration writes its own content into this element before the list
                // data is added.
                success = base.ToXml(ref node);
                if(!success)
                    return success;

                // Attributes that FromXml did not recognise are written back, so they survive a
                // load-and-save round trip.
                foreach(var unknown in _UnknownAttributes) {
                    node.SetAttributeValue(unknown.Name, unknown.Value);
                }

                // The count attribute is written before the list. FromXml reads all attributes
                // before any child element, so it can size each array before filling it.
                node.SetAttributeValue("_DeviceResourceIDsCount", _DeviceResourceIDsCount);
                var DeviceResourceIDsNode = new XElement("DeviceResourceIDs");
                // Each entry gets its position as its XML index, so FromXml can put it back in the
                // same slot.
                for(UInt32 i = 0; i < _DeviceResourceIDsCount; i++) {
                    success = _DeviceResourceIDs[i].ToXml(ref DeviceResourceIDsNode, "DeviceResourceIDs", i);
                    if(!success)
                        return success;
                }
                node.Add(DeviceResourceIDsNode);

                node.SetAttributeValue("_GatingGroupIDsCount", _GatingGroupIDsCount);
                var GatingGroupIDsNode = new XElement("GatingGroupIDs");
                for(UInt32 i = 0; i < _GatingGroupIDsCount; i++) {
                    success = _GatingGroupIDs[i].ToXml(ref GatingGroupIDsNode, "GatingGroupIDs", i);
                    if(!success)
                        return success;
                }
                node.Add(GatingGroupIDsNode);

                node.SetAttributeValue("_GPIOIDsCount", _GPIOIDsCount);
                var GPIOIDsNode = new XElement("GPIOIDs");
                for(UInt32 i = 0; i < _GPIOIDsCount; i++) {
                    success = _GPIOIDs[i].ToXml(ref GPIOIDsNode, "GPIOIDs", i);
                    if(!success)
                        return success;
                }
                node.Add(GPIOIDsNode);

                node.SetAttributeValue("_LogicalComponentIDsCount", _LogicalComponentIDsCount);
                var LogicalComponentIDsNode = new XElement("LogicalComponentIDs");
                for(UInt32 i = 0; i < _LogicalComponentIDsCount; i++) {
                    success = _LogicalComponentIDs[i].ToXml(ref LogicalComponentIDsNode, "LogicalComponentIDs", i);
                    if(!success)
                        return success;
                }
                node.Add(LogicalComponentIDsNode);

                node.SetAttributeValue("_TimerIDsCount", _TimerIDsCount);
                var TimerIDsNode = new XElement("TimerIDs");
                for(UInt32 i = 0; i < _TimerIDsCount; i++) {
                    success = _TimerIDs[i].ToXml(ref TimerIDsNode, "TimerIDs", i);
                    if(!success)
                        return success;
                }
                node.Add(TimerIDsNode);

                // Unknown elements are added at the preset level, including those that FromXml
                // found inside one of the list containers.
                foreach(var unknown in _UnknownNodes) {
                    node.Add(unknown);
                }

                rootNode.Add(node);
            } catch {
                // Exceptions, such as a null list entry, become a false result.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Reads the attributes first (counts and unknown attributes), then the child elements: the
        /// base Config and the five list containers. Each list is sized by its count attribute, and
        /// every entry goes to the slot named by its XmlArrayIndex. A child that fails makes it
        /// return false at once, and any earlier changes are kept.
        /// </summary>
        public override bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true) {
            var success = true;
            UInt32 index = 0;

            // Clearing these first means loading twice does not collect the same unknown items
            // twice.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // All attributes are read before any element, so the counts are known when the list
            // containers are read.
            foreach(XAttribute attribute in rootNode.Attributes()) {
                string localName = attribute.Name.LocalName;
                switch(localName) {
                    case "_DeviceResourceIDsCount":
                        // Convert.ToUInt32 throws on text that is not a number, and this method
                        // does not catch it.
                        _DeviceResourceIDsCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "_GatingGroupIDsCount":
                        _GatingGroupIDsCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "_GPIOIDsCount":
                        _GPIOIDsCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "_LogicalComponentIDsCount":
                        _LogicalComponentIDsCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "_TimerIDsCount":
                        _TimerIDsCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        index = Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }

            // Element order does not matter, except that a list container depends on its count
            // attribute, and that is already read by this point.
            foreach(XElement node in rootNode.Elements()) {
                string localName = node.Name.LocalName;
                switch(localName) {
                    // The base configuration's content is read from its own Config child element.
                    case "Config":
                        success = base.FromXml(node, "", isCopy, sendNotifications);
                        if(!success)
                            return success;
                        break;
                    case "DeviceResourceIDs":
                    case "DeviceResourceIDs_IDList":
                        // The array is replaced only when its length differs from the count. A
                        // same-length array keeps its existing entries, which then load the new
                        // XML over themselves.
                        if(DeviceResourceIDs.Length != _DeviceResourceIDsCount) {
                            DeviceResourceIDs = new CIDList[_DeviceResourceIDsCount];
                        }
                        foreach(XElement innerNode in node.Elements()) {
                            string innerLocalName = innerNode.Name.LocalName;
                            switch(innerLocalName) {
                                case "DeviceResourceIDs":
                                case "DeviceResourceIDs_IDList":
                                    // Every entry element needs an XmlArrayIndex below the count.
                                    // A missing attribute or an out-of-range index throws, and the
                                    // exception leaves this method.
                                    index = Convert.ToUInt32(innerNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // Empty slots, either from a new array or from a list shorter
                                    // before, get a new entry before it is loaded.
                                    if(DeviceResourceIDs[index] == null) {
                                        DeviceResourceIDs[index] = new CIDList();
                                    }
                                    success = DeviceResourceIDs[index].FromXml(innerNode, "", isCopy, sendNotifications);
                                    if(!success)
                                        return success;
                                    break;
                                default:
                                    // Unrecognised entries are kept for ToXml, which writes them
                                    // back at the preset level.
                                    _UnknownNodes.Add(innerNode);
                                    break;
                            }
                        }
                        break;
                    case "GatingGroupIDs":
                    case "GatingGroupIDs_IDList":
                        if(GatingGroupIDs.Length != _GatingGroupIDsCount) {
                            GatingGroupIDs = new CIDList[_GatingGroupIDsCount];
                        }
                        foreach(XElement innerNode in node.Elements()) {
                            string innerLocalName = innerNode.Name.LocalName;
                            switch(innerLocalName) {
                                case "GatingGroupIDs":
                                case "GatingGroupIDs_IDList":
                                    index = Convert.ToUInt32(innerNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if(GatingGroupIDs[index] == null) {
                                        GatingGroupIDs[index] = new CIDList();
                                    }
                                    success = GatingGroupIDs[index].FromXml(innerNode, "", isCopy, sendNotifications);
                                    if(!success)
                                        return success;
                                    break;
                                default:
                                    _UnknownNodes.Add(innerNode);
                                    break;
                            }
                        }
                        break;
                    case "GPIOIDs":
                    case "GPIOIDs_IDList":
                        if(GPIOIDs.Length != _GPIOIDsCount) {
                            GPIOIDs = new CIDList[_GPIOIDsCount];
                        }
                        foreach(XElement innerNode in node.Elements()) {
                            string innerLocalName = innerNode.Name.LocalName;
                            switch(innerLocalName) {
                                case "GPIOIDs":
                                case "GPIOIDs_IDList":
                                    index = Convert.ToUInt32(innerNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if(GPIOIDs[index] == null) {
                                        GPIOIDs[index] = new CIDList();
                                    }
                                    success = GPIOIDs[index].FromXml(innerNode, "", isCopy, sendNotifications);
                                    if(!success)
                                        return success;
                                    break;
                                default:
                                    _UnknownNodes.Add(innerNode);
                                    break;
                            }
                        }
                        break;
                    case "LogicalComponentIDs":
                    case "LogicalComponentIDs_IDList":
                        if(LogicalComponentIDs.Length != _LogicalComponentIDsCount) {
                            LogicalComponentIDs = new CIDList[_LogicalComponentIDsCount];
                        }
                        foreach(XElement innerNode in node.Elements()) {
                            string innerLocalName = innerNode.Name.LocalName;
                            switch(innerLocalName) {
                                case "LogicalComponentIDs":
                                case "LogicalComponentIDs_IDList":
                                    index = Convert.ToUInt32(innerNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if(LogicalComponentIDs[index] == null) {
                                        LogicalComponentIDs[index] = new CIDList();
                                    }
                                    success = LogicalComponentIDs[index].FromXml(innerNode, "", isCopy, sendNotifications);
                                    if(!success)
                                        return success;
                                    break;
                                default:
                                    _UnknownNodes.Add(innerNode);
                                    break;
                            }
                        }
                        break;
                    case "TimerIDs":
                    case "TimerIDs_IDList":
                        if(TimerIDs.Length != _TimerIDsCount) {
                            TimerIDs = new CIDList[_TimerIDsCount];
                        }
                        foreach(XElement innerNode in node.Elements()) {
                            string innerLocalName = innerNode.Name.LocalName;
                            switch(innerLocalName) {
                                case "TimerIDs":
                                case "TimerIDs_IDList":
                                    index = Convert.ToUInt32(innerNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if(TimerIDs[index] == null) {
                                        TimerIDs[index] = new CIDList();
                                    }
                                    success = TimerIDs[index].FromXml(innerNode, "", isCopy, sendNotifications);
                                    if(!success)
                                        return success;
                                    break;
                                default:
                                    _UnknownNodes.Add(innerNode);
                                    break;
                            }
                        }
                        break;
                    default:
                        // Unrecognised top-level elements are kept so that ToXml can write them
                        // back.
                        _UnknownNodes.Add(node);
                        break;
                }
            }

            return success;
        }
        #region Private Functions
        /// <summary>
        /// Checks that a count is no larger than the bytes left after offset. The offset test comes
        /// first because the unsigned subtraction would otherwise wrap around. Example: length 10,
        /// offset 12 → the first test fails, while 10 − 12 as UInt32 would be about 4.29 billion.
        /// </summary>
        private static bool CountFitsPayload(byte[] data, UInt32 offset, UInt32 count) {
            return data != null && offset <= data.Length && count <= (UInt32)data.Length - offset;
        }

        /// <summary>
        /// Replaces the list with an array of the current count filled with new entries. It writes
        /// the field directly, so the count stays as it was.
        /// </summary>
        private void SetDeviceResourceIDsArray() {
            _DeviceResourceIDs = new CIDList[_DeviceResourceIDsCount];
            for(int i = 0; i < _DeviceResourceIDsCount; i++) {
                _DeviceResourceIDs[i] = new CIDList();
            }
        }

        private void SetGatingGroupIDsArray() {
            _GatingGroupIDs = new CIDList[_GatingGroupIDsCount];
            for(int i = 0; i < _GatingGroupIDsCount; i++) {
                _GatingGroupIDs[i] = new CIDList();
            }
        }

        private void SetGPIOIDsArray() {
            _GPIOIDs = new CIDList[_GPIOIDsCount];
            for(int i = 0; i < _GPIOIDsCount; i++) {
                _GPIOIDs[i] = new CIDList();
            }
        }

        private void SetLogicalComponentIDsArray() {
            _LogicalComponentIDs = new CIDList[_LogicalComponentIDsCount];
            for(int i = 0; i < _LogicalComponentIDsCount; i++) {
                _LogicalComponentIDs[i] = new CIDList();
            }
        }

        private void SetTimerIDsArray() {
            _TimerIDs = new CIDList[_TimerIDsCount];
            for(int i = 0; i < _TimerIDsCount; i++) {
                _TimerIDs[i] = new CIDList();
            }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Compares in order: different lengths are unequal, and otherwise each pair of entries
        /// must be Equals. Two empty lists are equal, because result keeps its starting true. A
        /// null argument throws.
        /// </summary>
        public bool DeviceResourceIDsEquals(CIDList[] other) {
            var result = true;

            if(this._DeviceResourceIDs.Length != other.Length) {
                return false;
            }

            for(int i = 0; i < other.Length; i++) {
                result = this._DeviceResourceIDs[i].Equals(other[i]);
                if(!result) {
                    break;
                }
            }

            return result;
        }

        public bool GatingGroupIDsEquals(CIDList[] other) {
            var result = true;

            if(this._GatingGroupIDs.Length != other.Length) {
                return false;
            }

            for(int i = 0; i < other.Length; i++) {
                result = this._GatingGroupIDs[i].Equals(other[i]);
                if(!result) {
                    break;
                }
            }

            return result;
        }

        public bool GPIOIDsEquals(CIDList[] other) {
            var result = true;

            if(this._GPIOIDs.Length != other.Length) {
                return false;
            }

            for(int i = 0; i < other.Length; i++) {
                result = this._GPIOIDs[i].Equals(other[i]);
                if(!result) {
                    break;
                }
            }

            return result;
        }

        public bool LogicalComponentIDsEquals(CIDList[] other) {
            var result = true;

            if(this._LogicalComponentIDs.Length != other.Length) {
                return false;
            }

            for(int i = 0; i < other.Length; i++) {
                result = this._LogicalComponentIDs[i].Equals(other[i]);
                if(!result) {
                    break;
                }
            }

            return result;
        }

        public bool TimerIDsEquals(CIDList[] other) {
            var result = true;

            if(this._TimerIDs.Length != other.Length) {
                return false;
            }

            for(int i = 0; i < other.Length; i++) {
                result = this._TimerIDs[i].Equals(other[i]);
                if(!result) {
                    break;
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Searches below this preset. The base configuration is asked first, then each list in the
        /// order device resources, gating groups, GPIO, logical components, timers. The first
        /// object found is returned.
        /// </summary>
        protected object GetLocalObjectFromChild(CLocationID locationid) {
            object result = null;

            // Children of the base take priority, and the lists are searched only when the base
            // finds nothing.
            result = base.GetLocalObjectFromChild(locationid);

            if(result == null) {
                for(int i = 0; i < _DeviceResourceIDs.Length; i++) {
                    result = _DeviceResourceIDs[i].GetLocalObject(locationid);
                    if(result != null) {
                        break;
                    }
                }
            }

            if(result == null) {
                for(int i = 0; i < _GatingGroupIDs.Length; i++) {
                    result = _GatingGroupIDs[i].GetLocalObject(locationid);
                    if(result != null) {
                        break;
                    }
                }
            }

            if(result == null) {
                for(int i = 0; i < _GPIOIDs.Length; i++) {
                    result = _GPIOIDs[i].GetLocalObject(locationid);
                    if(result != null) {
                        break;
                    }
                }
            }

            if(result == null) {
                for(int i = 0; i < _LogicalComponentIDs.Length; i++) {
                    result = _LogicalComponentIDs[i].GetLocalObject(locationid);
                    if(result != null) {
                        break;
                    }
                }
            }

            if(result == null) {
                for(int i = 0; i < _TimerIDs.Length; i++) {
                    result = _TimerIDs[i].GetLocalObject(locationid);
                    if(result != null) {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Asks children in the same order as GetLocalObjectFromChild and stops at the first one
        /// that accepts the object. Returns false when none of them does.
        /// </summary>
        protected bool SetLocalObjectToChild(CLocationID locationid, object obj) {
            bool result = false;

            result = base.SetLocalObjectToChild(locationid, obj);

            if(!result) {
                for(int i = 0; i < _DeviceResourceIDs.Length; i++) {
                    result = _DeviceResourceIDs[i].SetLocalObject(locationid, obj);
                    if(result) {
                        break;
                    }
                }
            }

            if(!result) {
                for(int i = 0; i < _GatingGroupIDs.Length; i++) {
                    result = _GatingGroupIDs[i].SetLocalObject(locationid, obj);
                    if(result) {
                        break;
                    }
                }
            }

            if(!result) {
                for(int i = 0; i < _GPIOIDs.Length; i++) {
                    result = _GPIOIDs[i].SetLocalObject(locationid, obj);
                    if(result) {
                        break;
                    }
                }
            }

            if(!result) {
                for(int i = 0; i < _LogicalComponentIDs.Length; i++) {
                    result = _LogicalComponentIDs[i].SetLocalObject(locationid, obj);
                    if(result) {
                        break;
                    }
                }
            }

            if(!result) {
                for(int i = 0; i < _TimerIDs.Length; i++) {
                    result = _TimerIDs[i].SetLocalObject(locationid, obj);
                    if(result) {
                        break;
                    }
                }
            }

            return result;
        }
    }
}
