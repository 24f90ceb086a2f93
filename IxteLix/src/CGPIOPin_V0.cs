/*
 * Holds one GPIO pin record whose setters clamp and validate each value, store only accepted
 * values in a packed struct, and raise change events gated by a shared flag. GetPayloadData writes
 * the fields into a type-89 payload in a fixed order, and SetPayloadData reads them back in that
 * same order, so the two methods must be changed together. SetLocationNodes builds the pin's
 * location path by appending a node for itself to a parent path. GetLocalObject and SetLocalObject
 * match a requested path against that stored path. GetValue and SetValue first resolve the path,
 * then switch on numeric property IDs that equal the static *_PropertyID values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>
    /// Contract for a GPIO pin record: naming and identity values, the port and pin it refers to, a
    /// room ID, a type code and the location path used for addressing.
    /// </summary>
    public interface IGPIOPin
    {
        string Name { get; set; }
        uint ID { get; set; }
        uint DeviceID { get; set; }

        string GPIOPort { get; set; }
        byte PinNumber { get; set; }
        uint PhysRoomID { get; set; }
        ushort GPIOPinType { get; set; }

        CLocationID LocationID { get; set; }
    }

    public class CGPIOPin : IGPIOPin, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds every scalar field of the pin in one value. Sequential layout with Pack = 1 keeps
        /// the members in declaration order with no padding. Equals compares these members
        /// directly, bypassing the property getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGPIOPin
        {
            public string Name;
            public UInt32 ID;
            public UInt32 DeviceID;

            public string GPIOPort;
            public byte PinNumber;
            public UInt32 PhysRoomID;
            public UInt16 GPIOPinType;
        }
        /// <summary>
        /// Backing store for all properties except LocationID. Setters write here only after
        /// validation passes.
        /// </summary>
        private SGPIOPin _GPIOPin;
        /// <summary>
        /// Location path of this pin. It starts as a fresh instance so that SetDefaultValues can
        /// reset it without a null check.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. SetPayloadData clears it during a silent
        /// bulk load and sets it back on both the success and failure paths.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Name and GPIOPort are set to empty first because SetDefaultValues assigns "" to
        /// GPIOPort, which IsValidGPIOPort rejects (it needs exactly one character). Without this
        /// line, GPIOPort would stay null.
        /// </summary>
        public CGPIOPin()
        {
            _GPIOPin.Name = string.Empty;
            _GPIOPin.GPIOPort = string.Empty;
            this.SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies every property from the source through
        /// the validating setters. A null source throws NullReferenceException inside SetValues.
        /// </summary>
        public CGPIOPin(CGPIOPin gpiopin)
            : this()
        {
            this.SetValues(gpiopin);
        }

        ~CGPIOPin()
        {
        }

        //Name
        public string Name
        {
            get { return _GPIOPin.Name; }
            // Any string from 0 to 256 characters is accepted. A null or longer value is dropped
            // silently, leaving the old name in place and raising no event.
            set
            {
                string name = value;
                if (IsValidName(name))
                {
                    _GPIOPin.Name = name;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Per-property descriptor block. It exposes limits, default, step, precision, read-only
        /// flag, array count, description text and the numeric property ID that GetValue and
        /// SetValue switch on.
        /// </summary>
        public static UInt32 Name_Max { get { return 256; } }
        public static UInt32 Name_Min { get { return 0; } }
        public static UInt32 Name_Default { get { return 1; } }
        public static UInt32 Name_Increment { get { return 1; } }
        public static byte Name_Precision { get { return 1; } }
        public static bool Name_ReadOnly { get { return false; } }
        public static UInt32 Name_ArrayCount { get { return 0; } }
        public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
        /// <summary>
        /// Property ID 0 selects Name in the GetValue/SetValue switch.
        /// </summary>
        public static UInt32 Name_PropertyID { get { return 0; } } // start at 0x00 for the first value

        // ID
        public UInt32 ID
        {
            get { return _GPIOPin.ID; }
            // Values above 4294967000 are clamped down before validation. For example, 4294967295
            // is stored as 4294967000. A change event fires only when the value passes IsValidID.
            set
            {
                UInt32 id = value;
                if (id > 4294967000)
                    id = 4294967000;
                if (id < 0)
                    id = 0;
                if (IsValidID(id))
                {
                    _GPIOPin.ID = id;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        public static UInt32 ID_Max { get { return 4294967000; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return 0; } }
        public static UInt32 ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        /// <summary>
        /// 154 decimal is 0x9A, the case label GetValue and SetValue use for ID.
        /// </summary>
        public static UInt32 ID_PropertyID { get { return 154; } }

        // Device ID
        public UInt32 DeviceID
        {
            get { return _GPIOPin.DeviceID; }
            // Clamps to the same 4294967000 ceiling as ID before validating and storing.
            set
            {
                UInt32 deviceid = value;
                if (deviceid > 4294967000)
                    deviceid = 4294967000;
                if (deviceid < 0)
                    deviceid = 0;
                if (IsValidDeviceID(deviceid))
                {
                    _GPIOPin.DeviceID = deviceid;
                    this.OnPropertyChanged("DeviceID");
                }
            }
        }
        public static UInt32 DeviceID_Max { get { return 4294967000; } }
        public static UInt32 DeviceID_Min { get { return 0; } }
        public static UInt32 DeviceID_Default { get { return 0; } }
        public static UInt32 DeviceID_Increment { get { return 1; } }
        public static byte DeviceID_Precision { get { return 1; } }
        public static bool DeviceID_ReadOnly { get { return false; } }
        public static UInt32 DeviceID_ArrayCount { get { return 0; } }
        public static string DeviceID_Description { get { return "Device ID"; } }
        /// <summary>
        /// The pin-specific property IDs run consecutively from 0x00010100 (DeviceID) to 0x00010104
        /// (GPIOPinType).
        /// </summary>
        public static UInt32 DeviceID_PropertyID { get { return 0x00010100; } }

        //GPIO Port (A or B)
        public string GPIOPort
        {
            get { return _GPIOPin.GPIOPort; }
            // Accepts only a string of exactly one character. An empty, null or longer string
            // leaves the stored port unchanged with no event.
            set
            {
                string gpioport = value;
                if (IsValidGPIOPort(gpioport))
                {
                    _GPIOPin.GPIOPort = gpioport;
                    this.OnPropertyChanged("GPIOPort");
                }
            }
        }
        /// <summary>
        /// Max and Min are both 1, matching the single-character length that IsValidGPIOPort
        /// requires.
        /// </summary>
        public static UInt32 GPIOPort_Max { get { return 1; } }
        public static UInt32 GPIOPort_Min { get { return 1; } }
        public static UInt32 GPIOPort_Default { get { return 0; } }
        public static UInt32 GPIOPort_Increment { get { return 1; } }
        public static byte GPIOPort_Precision { get { return 1; } }
        public static bool GPIOPort_ReadOnly { get { return false; } }
        public static UInt32 GPIOPort_ArrayCount { get { return 0; } }
        public static string GPIOPort_Description { get { return "GPIO Port, A or B"; } }
        public static UInt32 GPIOPort_PropertyID { get { return 0x00010101; } }

        //Pin Number
        public byte PinNumber
        {
            get { return _GPIOPin.PinNumber; }
            // Clamps into 1..25 before validating, so every byte ends up stored. For example, 0
            // becomes 1 and 200 becomes 25.
            set
            {
                byte pinnumber = value;
                if (pinnumber > 25)
                    pinnumber = 25;
                if (pinnumber < 1)
                    pinnumber = 1;
                if (IsValidPinNumber(pinnumber))
                {
                    _GPIOPin.PinNumber = pinnumber;
                    this.OnPropertyChanged("PinNumber");
                }
            }
        }
        public static byte PinNumber_Max { get { return 25; } }
        public static byte PinNumber_Min { get { return 1; } }
        public static byte PinNumber_Default { get { return 0; } }
        public static byte PinNumber_Increment { get { return 1; } }
        public static byte PinNumber_Precision { get { return 1; } }
        public static bool PinNumber_ReadOnly { get { return false; } }
        public static UInt32 PinNumber_ArrayCount { get { return 0; } }
        public static string PinNumber_Description { get { return ""; } }
        public static UInt32 PinNumber_PropertyID { get { return 0x00010102; } }

        //Physical Room ID
        public UInt32 PhysRoomID
        {
            get { return _GPIOPin.PhysRoomID; }
            // Clamps to the 4294967000 ceiling, as the ID and DeviceID setters do, before
            // validating and storing.
            set
            {
                UInt32 physroomid = value;
                if (physroomid > 4294967000)
                    physroomid = 4294967000;
                if (physroomid < 0)
                    physroomid = 0;
                if (IsValidPhysRoomID(physroomid))
                {
                    _GPIOPin.PhysRoomID = physroomid;
                    this.OnPropertyChanged("PhysRoomID");
                }
            }
        }
        public static UInt32 PhysRoomID_Max { get { return 4294967000; } }
        public static UInt32 PhysRoomID_Min { get { return 0; } }
        public static UInt32 PhysRoomID_Default { get { return 0; } }
        public static UInt32 PhysRoomID_Increment { get { return 1; } }
        public static byte PhysRoomID_Precision { get { return 1; } }
        public static bool PhysRoomID_ReadOnly { get { return false; } }
        public static UInt32 PhysRoomID_ArrayCount { get { return 0; } }
        public static string PhysRoomID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static UInt32 PhysRoomID_PropertyID { get { return 0x00010103; } }

        // GPIOPinType
        public UInt16 GPIOPinType
        {
            get { return _GPIOPin.GPIOPinType; }
            // Every UInt16 value is already within 0..65535, so the value reaches
            // IsValidGPIOPinType unchanged.
            set
            {
                UInt16 gpiopintype = value;
                if (gpiopintype > 65535)
                    gpiopintype = 65535;
                if (gpiopintype < 0)
                    gpiopintype = 0;
                if (IsValidGPIOPinType(gpiopintype))
                {
                    _GPIOPin.GPIOPinType = gpiopintype;
                    this.OnPropertyChanged("GPIOPinType");
                }
            }
        }
        public static UInt16 GPIOPinType_Max { get { return 65535; } }
        public static UInt16 GPIOPinType_Min { get { return 0; } }
        public static UInt16 GPIOPinType_Default { get { return 0; } }
        public static UInt16 GPIOPinType_Increment { get { return 1; } }
        public static byte GPIOPinType_Precision { get { return 1; } }
        public static bool GPIOPinType_ReadOnly { get { return false; } }
        public static UInt32 GPIOPinType_ArrayCount { get { return 0; } }
        public static string GPIOPinType_Description { get { return "Enumeration"; } }
        public static UInt32 GPIOPinType_PropertyID { get { return 0x00010104; } }

        //LocationID
        public CLocationID LocationID
        {
            // The getter returns the live instance, so callers that mutate it (as SetLocationNodes
            // does) change this pin's path directly. The setter stores the reference without
            // validation or a change event.
            get { return _LocationID; }
            set { _LocationID = value; }
        }
        
        /// <summary>
        /// Resets every property through its setter, so clamping and validation apply. PinNumber =
        /// 0 is clamped and stored as 1. GPIOPort = "" fails validation, so the port keeps its
        /// previous value. Because it is virtual and called from the constructor, a subclass
        /// override runs before the subclass constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.ID = 0;
            this.DeviceID = 0;
            this.GPIOPort = "";
            this.PinNumber = 0;
            this.PhysRoomID = 0;
            this.GPIOPinType = 0;
            this.LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters, so each value is revalidated and raises its own change
        /// event. LocationID is replaced by a new CLocationID built from the source's rather than
        /// sharing the source's reference.
        /// </summary>
        public void SetValues(CGPIOPin gpiopin)
        {
            this.Name = gpiopin.Name;
            this.ID = gpiopin.ID;
            this.DeviceID = gpiopin.DeviceID;
            this.GPIOPort = gpiopin.GPIOPort;
            this.PinNumber = gpiopin.PinNumber;
            this.PhysRoomID = gpiopin.PhysRoomID;
            this.GPIOPinType = gpiopin.GPIOPinType;
            this.LocationID = new CLocationID(gpiopin.LocationID);
        }

        /// <summary>
        /// Two pins are equal only when all seven struct fields and the location paths match. Name
        /// and GPIOPort use string value equality.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CGPIOPin &&
                (this._GPIOPin.Name == ((CGPIOPin)other)._GPIOPin.Name)
                && (this._GPIOPin.ID == ((CGPIOPin)other)._GPIOPin.ID)
                && (this._GPIOPin.DeviceID == ((CGPIOPin)other)._GPIOPin.DeviceID)
                && (this._GPIOPin.GPIOPort == ((CGPIOPin)other)._GPIOPin.GPIOPort)
                && (this._GPIOPin.PinNumber == ((CGPIOPin)other)._GPIOPin.PinNumber)
                && (this._GPIOPin.PhysRoomID == ((CGPIOPin)other)._GPIOPin.PhysRoomID)
                && (this._GPIOPin.GPIOPinType == ((CGPIOPin)other)._GPIOPin.GPIOPinType)
                && this._LocationID.Equals(((CGPIOPin)other)._LocationID)
                );
        }

        /// <summary>
        /// Hashes only ID. Equal pins always share an ID, so this stays consistent with Equals, but
        /// pins with the same ID fall into the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this._GPIOPin.ID.GetHashCode();
        }
        /// <summary>
        /// With an empty name, falls back to the object's default string, which is the type name.
        /// </summary>
        public override string ToString()
        {
            string temp = this.Name;
            if (temp == string.Empty)
                temp = base.ToString();
            return temp;
        }

        /// <summary>
        /// Checks the stored values against the same rules the setters use. Values loaded through
        /// the setters already pass these checks; the result depends on what is in _GPIOPin at call
        /// time.
        /// </summary>
        public virtual bool IsValid()
        {
            return (
                IsValidName(_GPIOPin.Name) && 
                IsValidID(_GPIOPin.ID) && 
                IsValidDeviceID(_GPIOPin.DeviceID) && 
                IsValidGPIOPort(_GPIOPin.GPIOPort) &&
                IsValidPinNumber(_GPIOPin.PinNumber) &&
                IsValidPhysRoomID(_GPIOPin.PhysRoomID) &&
                IsValidGPIOPinType(_GPIOPin.GPIOPinType)
                );
        }
        /// <summary>
        /// Serializes the pin as payload type 89, the type SetPayloadData requires. Field order is:
        /// name, ID (4 bytes), DeviceID (4), port, pin number (1), PhysRoomID (4), pin type (2),
        /// location path. BitConverter writes the numbers in the machine's byte order. Any
        /// exception returns false and leaves payload partly built.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;
            C1Packet.InitPayload(out payload, 89, 3);

            try
            {
                // Strings and the location path are wrapped as nested payloads so the reader can
                // recover their lengths. The numeric fields are written at fixed widths.
                C1Packet.SPayload name = C1Packet.CreateStringPayload(_GPIOPin.Name);
                C1Packet.SPayload gpioport = C1Packet.CreateStringPayload(_GPIOPin.GPIOPort);
                C1Packet.SPayload li;

                _LocationID.GetPayloadData(out li);

                UInt32 index = 0;

                // The buffer size adds the nested payloads' lengths, the fixed numeric widths, and
                // the extra bytes counted beside the name and port. The index below advances only
                // by what is actually written.
                UInt32 size =
                    name.Header.PayloadLength + 4 +
                    4 +
                    gpioport.Header.PayloadLength + 1 +
                    4 +
                    2 +
                    li.Header.PayloadLength;

                payload.Payload = new byte[size];

                // Name
                C1Packet.PayloadToByteArray(name).CopyTo(payload.Payload, index);
                index += name.Header.PayloadLength;

                // ID
                BitConverter.GetBytes(_GPIOPin.ID).CopyTo(payload.Payload, index);
                index += 4;

                // Device ID
                BitConverter.GetBytes(_GPIOPin.DeviceID).CopyTo(payload.Payload, index);
                index += 4;

                // GPIO Port (A or B)
                C1Packet.PayloadToByteArray(gpioport).CopyTo(payload.Payload, index);
                index += gpioport.Header.PayloadLength;

                // Pin Number
                payload.Payload[index++] = _GPIOPin.PinNumber;

                // Physical Room ID
                BitConverter.GetBytes(_GPIOPin.PhysRoomID).CopyTo(payload.Payload, index);
                index += 4;

                // GPIO Pin Type
                BitConverter.GetBytes(_GPIOPin.GPIOPinType).CopyTo(payload.Payload, index);
                index += 2;

                // Location ID
                C1Packet.PayloadToByteArray(li).CopyTo(payload.Payload, index);
                index += li.Header.PayloadLength;

                // Writes the final length into the header after the body is complete, which is why
                // this call comes last.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Loads a payload produced by GetPayloadData and fails at once for any type other than 89.
        /// With isCopy true, Name, ID and LocationID are skipped so the pin keeps its own identity
        /// and path, while the remaining fields are still taken. With sendNotifications false,
        /// per-property events are suppressed and one "GPIOPin" event is raised at the end. All
        /// values pass through the setters, so out-of-range data is clamped or dropped rather than
        /// rejected.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            if (payload.Header.PayloadType == 89)
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }

                    UInt32 index = 0;

                    // Name
                    C1Packet.SPayload name = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (isCopy == false) Name = Encoding.UTF8.GetString(name.Payload);

                    // ID
                    if (isCopy == false) ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += 4;

                    // Device ID
                    DeviceID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += 4;

                    // GPIO Port (A or B)
                    C1Packet.SPayload gpioport = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    GPIOPort = Encoding.UTF8.GetString(gpioport.Payload);

                    // Pin Number
                    PinNumber = payload.Payload[index++];

                    // Physical Room ID
                    PhysRoomID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += 4;

                    // GPIO Pin Type
                    GPIOPinType = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += 2;

                    // Location ID
                    C1Packet.SPayload li = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The nested location path receives the same copy and notification settings as
                    // this pin.
                    if (isCopy == false) LocationID.SetPayloadData(li, isCopy, sendNotifications);

                    // Restores notifications before raising the single summary event, since
                    // OnPropertyChanged checks the flag.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        this.OnPropertyChanged("GPIOPin");
                    }
                }
                catch
                {
                    // Restores notifications if parsing throws partway through. Fields read before
                    // the failure stay applied.
                    if (sendNotifications == false) { _SendNotification = true; }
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
        /// Builds this pin's location path as the parent path plus one node for the pin itself
        /// (ObjectID = ID, Type = 79). For example, a 2-node parent path gives Count 3 with this
        /// pin last. Count is cast to Byte, so the path holds at most 255 nodes before wrapping.
        /// With addNode false, nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode Node = new CIDNode();
                Node.ObjectID = this.ID;
                Node.Type = 79;

                // Copies the caller's array into a new one that is one element longer, so the
                // caller's array is left unchanged.
                CIDNode[] temp = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    temp[i] = nodes[i];
                }
                temp[temp.Length - 1] = Node;

                this.LocationID.VersionNumber = 1;
                this.LocationID.Count = (Byte)temp.Length;
                this.LocationID.IDNode = temp;
                // Serializes the finished path once to measure it, then stores that length as
                // TotalSize. This must follow the IDNode and Count assignments.
                C1Packet.SPayload tempPayload; this.LocationID.GetPayloadData(out tempPayload);
                this.LocationID.TotalSize = tempPayload.Header.PayloadLength;
            }
        }
        /// <summary>
        /// Treats this pin's path as a prefix of the requested path. Every node of the stored path
        /// must equal the node at the same position in the request. An equal-length match returns
        /// this pin. A longer match is handed to GetLocalObjectFromChild. Example: stored Count 3,
        /// requested Count 3 with matching nodes returns this; requested Count 4 goes to the child
        /// hook; requested Count 2 returns null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            CLocationID tempLocationID = this.LocationID;
            // A request shorter than this pin's path cannot address it or anything below it, so
            // null is returned.
            if (tempLocationID.Count <= locationid.Count)
            {
                bool success = true;
                for (UInt16 i = 0; i < tempLocationID.Count; i++)
                {
                    if (tempLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        success = false;
                        break;
                    }
                }

                if (success == true)
                {
                    if (locationid.Count > tempLocationID.Count)
                    {
                        //pass message down to next level
                        obj = this.GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        // this level is it
                        obj = this;
                    }
                }
            }
            return obj;
        }
        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, it copies the values
        /// from obj only when obj is a CGPIOPin. Otherwise it returns false without changing
        /// anything. object.Equals tolerates null nodes on either side.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;
            CLocationID tempLocationID = this.LocationID;
            if (tempLocationID.Count <= locationid.Count)
            {
                bool fSuccess = true;
                for (UInt16 i = 0; i < tempLocationID.Count; i++)
                {
                    if (object.Equals(tempLocationID.IDNode[i], locationid.IDNode[i]) == false)
                    {
                        fSuccess = false;
                        break;
                    }
                }

                if (fSuccess == true)
                {
                    if (locationid.Count > tempLocationID.Count)
                    {
                        //pass message down to next level
                        success = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CGPIOPin)
                    {
                        this.SetValues((CGPIOPin)obj);
                        success = true;
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// Returns the requested property of this pin once the path resolves, boxed as its own type
        /// (string, UInt32, byte or UInt16). An unknown property ID or an unresolved path returns
        /// null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = null;

            object gpioPin = this.GetLocalObject(locationid);

            if (gpioPin != null && gpioPin is CGPIOPin)
            {
                // The case labels equal the *_PropertyID statics. For example, 0x9A is
                // ID_PropertyID (154) and 0x00010102 is PinNumber_PropertyID.
                switch (propertyid)
                {
                    case 0x00000000:
                        {
                            value = this.Name;
                            break;
                        }
                    case 0x0000009A:
                        {
                            value = this.ID;
                            break;
                        }
                    case 0x00010100:
                        {
                            value = this.DeviceID;
                            break;
                        }
                    case 0x00010101:
                        {
                            value = this.GPIOPort;
                            break;
                        }
                    case 0x00010102:
                        {
                            value = this.PinNumber;
                            break;
                        }
                    case 0x00010103:
                        {
                            value = this.PhysRoomID;
                            break;
                        }
                    case 0x00010104:
                        {
                            value = this.GPIOPinType;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            return value;
        }
        /// <summary>
        /// Converts the object to the property's type and assigns it through the setter, so
        /// clamping and validation still apply. The result is true whenever the path resolves, even
        /// for an unknown property ID or a value the setter drops. A value Convert cannot handle,
        /// such as Convert.ToByte(300), throws OverflowException out of this method.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool success = false;

            object gpioPin = this.GetLocalObject(locationid);

            if (gpioPin != null && gpioPin is CGPIOPin)
            {
                switch (propertyid)
                {
                    case 0x00000000:
                        {
                            this.Name = Convert.ToString(value);
                            break;
                        }
                    case 0x0000009A:
                        {
                            this.ID = Convert.ToUInt32(value);
                            break;
                        }
                    case 0x00010100:
                        {
                            this.DeviceID = Convert.ToUInt32(value);
                            break;
                        }
                    case 0x00010101:
                        {
                            this.GPIOPort = Convert.ToString(value);
                            break;
                        }
                    case 0x00010102:
                        {
                            this.PinNumber = Convert.ToByte(value);
                            break;
                        }
                    case 0x00010103:
                        {
                            this.PhysRoomID = Convert.ToUInt32(value);
                            break;
                        }
                    case 0x00010104:
                        {
                            this.GPIOPinType = Convert.ToUInt16(value);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Accepts any non-null string of at most 256 characters, including the empty string. This
        /// matches Name_Max.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool success = true;
            if (name == null || name.Length < 0 || name.Length > 256)
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Accepts 0 through 4294967000, the ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool success = true;
            if (id < 0 || id > 4294967000)
            {
                success = false;
            }
            else if (((id % 1) != 0) && (id != 4294967000))
            {
                success = false;
            }
            return success;
        }
        protected bool IsValidDeviceID(UInt32 deviceid)
        {
            bool success = true;
            if (deviceid < 0 || deviceid > 4294967000)
            {
                success = false;
            }
            else if (((deviceid % 1) != 0) && (deviceid != 4294967000))
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Accepts only a string of length exactly 1, the same width shown by GPIOPort_Min and
        /// GPIOPort_Max.
        /// </summary>
        protected bool IsValidGPIOPort(string gpioport)
        {
            bool success = true;
            if (gpioport == null || gpioport.Length < 1 || gpioport.Length > 1)
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Accepts 1 through 25, matching PinNumber_Min and PinNumber_Max.
        /// </summary>
        protected bool IsValidPinNumber(byte pinnumber)
        {
            bool success = true;
            if (pinnumber < 1 || pinnumber > 25)
            {
                success = false;
            }
            else if ((((pinnumber - 1) % 1) != 0) && (pinnumber != 25))
            {
                success = false;
            }
            return success;
        }
        protected bool IsValidPhysRoomID(UInt32 physroomid)
        {
            bool success = true;
            if (physroomid < 0 || physroomid > 4294967000)
            {
                success = false;
            }
            else if (((physroomid % 1) != 0) && (physroomid != 4294967000))
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Checks against the full UInt16 range 0..65535.
        /// </summary>
        protected bool IsValidGPIOPinType(UInt16 gpiopintype)
        {
            bool success = true;
            if (gpiopintype < 0 || gpiopintype > 65535)
            {
                success = false;
            }
            else if (((gpiopintype % 1) != 0) && (gpiopintype != 65535))
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Delegates to CLocationID.Equals, so the comparison rules are defined by that type.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Hook for types that nest objects under this pin. This class has no children, so any
        /// deeper path resolves to null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        /// <summary>
        /// Counterpart hook for SetLocalObject. The base returns false, so writes to deeper paths
        /// fail here.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        // INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there are subscribers and _SendNotification is true. During a
        /// silent SetPayloadData, the individual property names are dropped.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Notify the View Model its properties have been updated
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
