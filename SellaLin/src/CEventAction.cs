using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;

/// ####
/// EventAction
/// ####

namespace SellaLin
{
    /// <summary>
    /// Holds one event action with its linked command and location references. The fixed fields
    /// live in one structure, and the binary layout written by GetPayloadData must stay in step
    /// with SetPayloadData.
    /// </summary>
    public class CEventAction : IRRoomRObj, INotifyPropertyChanged
    {
        #region EventAction Structure

        // #### Sequential structure that defines the properties that are contained in CEventAction.
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SEventAction
        {
            /// <summary>
            /// ####
            /// ID is a value that will uniquely identify an object.
            /// ####
            /// Max: 4,294,967,295
            /// Min: 0
            /// Default: 0
            /// ReadOnly: False
            /// Count: 0
            /// Increment: 1
            /// Precision: 1
            /// PropertyID: 154
            /// </summary>
            public uint ID;

            /// <summary>
            /// ####
            /// FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
            /// ####
            /// Max: 20,971,520
            /// Min: 0
            /// Default: []
            /// ReadOnly: False
            /// Count: 0
            /// Increment: 1
            /// Precision: 1
            /// PropertyID: 203
            /// </summary>
            public byte[] FutureData;

            /// <summary>
            /// ####
            /// FutureDataLength is the length of the data that is contained within FutureData.
            /// ####
            /// Max: 20,971,520
            /// Min: 0
            /// Default: 0
            /// ReadOnly: False
            /// Count: 0
            /// Increment: 1
            /// Precision: 1
            /// PropertyID: 204
            /// </summary>
            public uint FutureDataLength;

            /// <summary>
            /// ####
            /// ID
            /// ####
            /// Max: 4,294,967,295
            /// Min: 0
            /// Default: 0
            /// ReadOnly: False
            /// Count: 0
            /// Increment: 1
            /// Precision: 1
            /// PropertyID: 65810
            /// </summary>
            public uint EventID;

            /// <summary>
            /// ####
            /// Enumeration
            /// ####
            /// Max: 65,535
            /// Min: 0
            /// Default: 0
            /// ReadOnly: False
            /// Count: 0
            /// Increment: 1
            /// Precision: 1
            /// PropertyID: 65811
            /// </summary>
            public ushort EventType;

            /// <summary>
            /// ####
            /// Name is the user defined name that will be given to an object.
            /// ####
            /// MaxLength: 256
            /// MinLength: 1
            /// Default: ""
            /// ReadOnly: False
            /// Count: 0
            /// Precision: 1
            /// PropertyID: 65812
            /// </summary>
            public string Cmd;
        }

        #endregion



        #region EventAction Global Variables

        // #### This is where the data that describes the EventAction is kept.
        private SEventAction _EventAction;
        /// <summary>
        /// The sub-objects are created at field initialisation, so they exist before the
        /// constructor calls SetDefaultValues on them.
        /// </summary>
        private CCommand _EventCommand = new CCommand();
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();
        /// <summary>
        /// This field is true except while SetPayloadData is parsing with sendNotifications false.
        /// </summary>
        private bool _SendNotification = true;

        #endregion



        #region EventAction Constructors / Destructors

        // #### The default constructor that sets all parameters to their default values.
        public CEventAction()
        {
            _EventAction.FutureDataLength = 0;
			// A zero-length array, so FutureData is never null once constructed and its Length can
			// be read by the setter and by SetValues.
			_EventAction.FutureData = new byte[_EventAction.FutureDataLength];
            // The Cmd setter rejects strings shorter than 1 character. This direct assignment is
            // what makes Cmd an empty string rather than null after construction.
            _EventAction.Cmd = string.Empty;
            SetDefaultValues();
        }

        // #### The copy constructor that sets all parameters to the same value as another EventAction object.
        public CEventAction(CEventAction eventaction) : this()
        {
            // this() runs first, so every sub-object and field exists before SetValues replaces
            // them with copies of the source.
            SetValues(eventaction);
        }

        // #### The default destructor.
        ~CEventAction()
        {
        }

        #endregion



        #region EventAction Properties

        // #### Property that gets and sets this objects ID that will uniquely identify it.
        public uint ID
        {
            get { return _EventAction.ID; }
            set
            {
                uint tempValue = value;
                /// Min: 0
				if (tempValue < 0) 
                    tempValue = 0;
                /// Max: 4294967295
                if (tempValue > uint.MaxValue) 
                    tempValue = uint.MaxValue;

                if (IsValidID(tempValue))
                {
                    _EventAction.ID = tempValue;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        // #### Property that gets and sets the future data so that when new properties are added by newer versions of the protocol, old code will retain any future data and not delete it when writing the epi file or sending new information.
        public byte[] FutureData
        {
            get { return _EventAction.FutureData; }
            set
            {
                byte[] tempValue = value;

                // The array is ignored with no notification if it is longer than the current
                // FutureDataLength or longer than 20,971,520 bytes. For example, with
                // FutureDataLength 10 a 12-byte array is dropped. A null array throws when its
                // Length is read.
                if (IsValidFutureData(tempValue))
                {
                    _EventAction.FutureData = tempValue;
                    this.OnPropertyChanged("FutureData");
                }
            }
        }

        // #### Property that gets and sets the length of future data.
        public uint FutureDataLength
        {
            get { return _EventAction.FutureDataLength; }
            set
            {
                uint tempValue = value;
                /// Min: 0
				if (tempValue < 0) 
                    tempValue = 0;
                /// Max: 20971520
                if (tempValue > 20971520) 
                    tempValue = 20971520;

                if (IsValidFutureDataLength(tempValue))
                {
                    _EventAction.FutureDataLength = tempValue;
                    this.OnPropertyChanged("FutureDataLength");
                }
            }
        }

        // #### Property that gets and sets EventID
        public uint EventID
        {
            get { return _EventAction.EventID; }
            set
            {
                uint tempValue = value;
                /// Min: 0
				if (tempValue < 0) 
                    tempValue = 0;
                /// Max: 4294967295
                if (tempValue > uint.MaxValue) 
                    tempValue = uint.MaxValue;

                if (IsValidEventID(tempValue))
                {
                    _EventAction.EventID = tempValue;
                    this.OnPropertyChanged("EventID");
                }
            }
        }

        // #### Property that gets and sets Enumeration
        public ushort EventType
        {
            get { return _EventAction.EventType; }
            set
            {
                ushort tempValue = value;
                /// Min: 0
				if (tempValue < 0) 
                    tempValue = 0;
                /// Max: 65535
                if (tempValue > 65535) 
                    tempValue = 65535;

                if (IsValidEventType(tempValue))
                {
                    _EventAction.EventType = tempValue;
                    this.OnPropertyChanged("EventType");
                }
            }
        }

        // #### Property that gets and sets Name is the user defined name that will be given to an object.
        public string Cmd
        {
            get { return _EventAction.Cmd; }
            set
            {
                string tempValue = value;

                // A null string, an empty string or one over 256 characters is silently ignored,
                // and no notification is raised.
                if (IsValidCmd(tempValue))
                {
                    _EventAction.Cmd = tempValue;
                    this.OnPropertyChanged("Cmd");
                }
            }
        }
        public CCommand EventCommand 
        { 
            get { return _EventCommand; }
            // No validation and no notification is done here. The assigned instance is stored, not
            // copied, so it is shared with the caller.
            set { _EventCommand = value; }
        }
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }
        public CRoomLocationID RoomLocationID
        {
            get { return _RoomLocationID; }
            set { _RoomLocationID = value; }
        }

        #endregion



        #region EventAction static Properties

        /// <summary>  
        /// <para>Min: 0</para>
        /// <para>Max: 4294967295</para>
        /// <para>Default: 0</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 154</para>
        /// </summary>
        public static uint ID_Max { get {return uint.MaxValue;} }
        public static uint ID_Min { get {return 0;} }
        public static uint ID_Default { get {return 0;} }
        public static uint ID_Increment { get {return 1;} }
        public static byte ID_Precision { get {return 1;} }
        public static bool ID_ReadOnly { get {return false;} }
        public static uint ID_ArrayCount { get {return 0;} }
        public static string ID_Description { get {return "ID is a value that will uniquely identify an object.";} }
        public static uint ID_PropertyID { get {return 154;} }

        /// <summary>  
        /// <para>Min: 0</para>
        /// <para>Max: 20971520</para>
        /// <para>Default: []</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 203</para>
        /// </summary>
        public static uint FutureData_Max { get {return 20971520;} }
        public static uint FutureData_Min { get {return 0;} }
        public static uint FutureData_Default { get {return 0;} }
        public static uint FutureData_Increment { get {return 1;} }
        public static byte FutureData_Precision { get {return 1;} }
        public static bool FutureData_ReadOnly { get {return false;} }
        public static uint FutureData_ArrayCount { get {return 0;} }
        public static string FutureData_Description { get {return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";} }
        public static uint FutureData_PropertyID { get {return 203;} }

        /// <summary>  
        /// <para>Min: 0</para>
        /// <para>Max: 20971520</para>
        /// <para>Default: 0</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 204</para>
        /// </summary>
        public static uint FutureDataLength_Max { get {return 20971520;} }
        public static uint FutureDataLength_Min { get {return 0;} }
        public static uint FutureDataLength_Default { get {return 0;} }
        public static uint FutureDataLength_Increment { get {return 1;} }
        public static byte FutureDataLength_Precision { get {return 1;} }
        public static bool FutureDataLength_ReadOnly { get {return false;} }
        public static uint FutureDataLength_ArrayCount { get {return 0;} }
        public static string FutureDataLength_Description { get {return "FutureDataLength is the length of the data that is contained within FutureData.";} }
        public static uint FutureDataLength_PropertyID { get {return 204;} }

        /// <summary>  
        /// <para>Min: 0</para>
        /// <para>Max: 4294967295</para>
        /// <para>Default: 0</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 65810</para>
        /// </summary>
        public static uint EventID_Max { get {return uint.MaxValue;} }
        public static uint EventID_Min { get {return 0;} }
        public static uint EventID_Default { get {return 0;} }
        public static uint EventID_Increment { get {return 1;} }
        public static byte EventID_Precision { get {return 1;} }
        public static bool EventID_ReadOnly { get {return false;} }
        public static uint EventID_ArrayCount { get {return 0;} }
        public static string EventID_Description { get {return "ID";} }
        public static uint EventID_PropertyID { get {return 65810;} }

        /// <summary>  
        /// <para>Min: 0</para>
        /// <para>Max: 65535</para>
        /// <para>Default: 0</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 65811</para>
        /// </summary>
        public static ushort EventType_Max { get {return 65535;} }
        public static ushort EventType_Min { get {return 0;} }
        public static ushort EventType_Default { get {return 0;} }
        public static ushort EventType_Increment { get {return 1;} }
        public static byte EventType_Precision { get {return 1;} }
        public static bool EventType_ReadOnly { get {return false;} }
        public static uint EventType_ArrayCount { get {return 0;} }
        public static string EventType_Description { get {return "Enumeration";} }
        public static uint EventType_PropertyID { get {return 65811;} }

        /// <summary>  
        /// <para>Min: 1</para>
        /// <para>Max: 256</para>
        /// <para>Default: ""</para>
        /// <para>ReadOnly: False</para>
        /// <para>Count: 0</para>
        /// <para>Increment: 1</para>
        /// <para>Precision: 1</para>
        /// <para>PropertyID: 65812</para>
        /// </summary>
        public static uint Cmd_Max { get {return 256;} }
        public static uint Cmd_Min { get {return 1;} }
        public static uint Cmd_Default { get {return 1;} }
        public static uint Cmd_Increment { get {return 1;} }
        public static byte Cmd_Precision { get {return 1;} }
        public static bool Cmd_ReadOnly { get {return false;} }
        public static uint Cmd_ArrayCount { get {return 0;} }
        public static string Cmd_Description { get {return "Name is the user defined name that will be given to an object.";} }
        public static uint Cmd_PropertyID { get {return 65812;} }

        #endregion



        #region EventAction Public Methods

        // #### Method that sets this object to its default values.
        public virtual void SetDefaultValues()
        {
            this.ID = 0;
            this.FutureData = new byte[0];
            this.FutureDataLength = 0;
            this.EventID = 0;
            this.EventType = 0;
            this.Cmd = "";
            // The ID is set after SetDefaultValues so the default does not overwrite it.
            EventCommand.SetDefaultValues();
            EventCommand.ID = 1;
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }

        // #### Method that copies the properties of a given object to this object.
        public void SetValues(CEventAction eventaction)
        {
            this.ID = eventaction.ID;
            // This writes the field directly, bypassing the FutureData setter. That setter would
            // reject an array longer than this object's current FutureDataLength. The new array
            // means the two objects never share a buffer.
            this._EventAction.FutureData = new byte[eventaction.FutureData.Length];
            eventaction.FutureData.CopyTo(FutureData, 0);
            // The length is copied after the bytes, so its setter clamps it to 20,971,520 but does
            // not check it against the array just copied.
            this.FutureDataLength = eventaction.FutureDataLength;
            this.EventID = eventaction.EventID;
            this.EventType = eventaction.EventType;
            this.Cmd = eventaction.Cmd;
            // Each sub-object is rebuilt with its copy constructor, so later changes to the source
            // do not reach this object.
            this.EventCommand = new CCommand(eventaction.EventCommand);
            this.LocationID = new CLocationID(eventaction.LocationID);
            this.RoomLocationID = new CRoomLocationID(eventaction.RoomLocationID);
        }

        #endregion



        #region EventAction Protected Methods

        protected bool IsValidID(uint id)
        {
            bool valid = true;

            /// Min: 0
            if (id < 0) valid = false;
            /// Max: 4294967295
            else if (id > uint.MaxValue) valid = false;
            /// Increment: 1
            else if ((id % 1) != 0 && id != uint.MaxValue) valid = false;

            return valid;
        }

        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool valid = true;

            /// Length
            if (futuredata.Length > _EventAction.FutureDataLength || futuredata.Length > 20971520) valid = false;

            return valid;
        }

        protected bool IsValidFutureDataLength(uint futuredatalength)
        {
            bool valid = true;

            /// Min: 0
            if (futuredatalength < 0) valid = false;
            /// Max: 20971520
            else if (futuredatalength > 20971520) valid = false;
            /// Increment: 1
            else if ((futuredatalength % 1) != 0 && futuredatalength != 20971520) valid = false;

            return valid;
        }

        protected bool IsValidEventID(uint eventid)
        {
            bool valid = true;

            /// Min: 0
            if (eventid < 0) valid = false;
            /// Max: 4294967295
            else if (eventid > uint.MaxValue) valid = false;
            /// Increment: 1
            else if ((eventid % 1) != 0 && eventid != uint.MaxValue) valid = false;

            return valid;
        }

        protected bool IsValidEventType(ushort eventtype)
        {
            bool valid = true;

            /// Min: 0
            if (eventtype < 0) valid = false;
            /// Max: 65535
            else if (eventtype > 65535) valid = false;
            /// Increment: 1
            else if ((eventtype % 1) != 0 && eventtype != 65535) valid = false;

            return valid;
        }

        protected bool IsValidCmd(string cmd)
        {
            bool valid = true;

            /// Length
            if (cmd == null || cmd.Length < 1 || cmd.Length > 256) valid = false;

            return valid;
        }

        public bool EventCommandEquals(CCommand other)
        {
            return _EventCommand.Equals(other);
        }
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return _RoomLocationID.Equals(other);
        }
        /// <summary>
        /// Only EventCommand is searched below this object; LocationID and RoomLocationID are not
        /// part of the lookup.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object returnObj = null;

            /// Event Command
            if (returnObj == null) returnObj = _EventCommand.GetLocalObject(locationid);

            return returnObj;
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool rtn = false;

            /// Event Command
            if (!rtn) rtn = _EventCommand.SetLocalObject(locationid, obj);

            return rtn;
        }

        #endregion

        #region CPacket Serialization
        // #### SECTION DESCRIPTION:
        //      This section contains methods that create binary representations of the data could be sent over a network.

        // #### Method that will return the payload data that would be sent over a network.
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool rtn = true;

            // Type 94 is the only type SetPayloadData accepts, so the two must stay equal.
            // InitPayload runs before the try, so payload is initialised even when false is
            // returned.
            C1Packet.InitPayload(out payload, (ushort)94, 5);

            try
            {
                C1Packet.SPayload futuredata;
                // Future data travels as its own sub-payload of type 9 with its own header, so its
                // length can be read back before the fixed fields that follow.
                C1Packet.InitPayload(out futuredata, 9, 1);
                futuredata.Payload = _EventAction.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredata);
                C1Packet.SPayload cmd = C1Packet.CreateStringPayload(_EventAction.Cmd, (ushort)0);
                C1Packet.SPayload eventcommand;
                _EventCommand.GetPayloadData(out eventcommand);
                C1Packet.SPayload locationid;
                _LocationID.GetPayloadData(out locationid);
                C1Packet.SPayload roomlocationid;
                _RoomLocationID.GetPayloadData(out roomlocationid);

                uint temp = (uint)0;
                // fullsize is the four fixed fields plus the serialized length of each
                // sub-payload. The fixed part is 4 (ID) + 4 (FutureDataLength) + 4 (EventID) + 2
                // (EventType) = 14 bytes. Header.PayloadLength is used both here and as the step
                // for temp below, so the two must agree. Otherwise CopyTo runs past the buffer,
                // throws, and the method returns false.
                uint fullsize = (uint)(sizeof(uint) + futuredata.Header.PayloadLength + sizeof(uint) + sizeof(uint) + sizeof(ushort) + cmd.Header.PayloadLength + eventcommand.Header.PayloadLength + locationid.Header.PayloadLength + roomlocationid.Header.PayloadLength);

                payload.Payload = new byte[fullsize];

                // The field order here must match the read order in SetPayloadData exactly: ID,
                // future data, FutureDataLength, EventID, EventType, Cmd, EventCommand,
                // LocationID, RoomLocationID. BitConverter uses the host byte order on both sides.
                BitConverter.GetBytes(_EventAction.ID).CopyTo(payload.Payload, temp); temp += sizeof(uint);
                C1Packet.PayloadToByteArray(futuredata).CopyTo(payload.Payload, temp);
                temp += futuredata.Header.PayloadLength;
                BitConverter.GetBytes(_EventAction.FutureDataLength).CopyTo(payload.Payload, temp); temp += sizeof(uint);
                BitConverter.GetBytes(_EventAction.EventID).CopyTo(payload.Payload, temp); temp += sizeof(uint);
                BitConverter.GetBytes(_EventAction.EventType).CopyTo(payload.Payload, temp); temp += sizeof(ushort);
                C1Packet.PayloadToByteArray(cmd).CopyTo(payload.Payload, temp);
                temp += cmd.Header.PayloadLength;
                C1Packet.PayloadToByteArray(eventcommand).CopyTo(payload.Payload, temp);
                temp += eventcommand.Header.PayloadLength;
                C1Packet.PayloadToByteArray(locationid).CopyTo(payload.Payload, temp);
                temp += locationid.Header.PayloadLength;
                C1Packet.PayloadToByteArray(roomlocationid).CopyTo(payload.Payload, temp);
                temp += roomlocationid.Header.PayloadLength;

                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                rtn = false;
            }

            return rtn;
        }

        // #### Method that will set the properties of this object from payload data that was given.
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool rtn = true;

            // A payload of any other type is rejected without touching any field.
            if (payload.Header.PayloadType == 94)
            {
                try
                {
                    // While _SendNotification is false, every setter below stays silent. After a
                    // successful parse a single "EventAction" notification is raised instead of
                    // one per property.
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }

                    //  StartIdx to run the parsing from
                    uint startIdx = 0;

                    // With isCopy the ID is not taken from the packet, so a copy keeps its own
                    // identity. The four ID bytes are still skipped below, so the following fields
                    // stay aligned.
                    if (isCopy == false)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)(startIdx));

                    startIdx += (uint)sizeof(uint);
                    // ByteArrayToPayload advances startIdx by reference past the whole
                    // sub-payload, so no manual step follows it.
                    C1Packet.SPayload futuredata = C1Packet.ByteArrayToPayload(payload.Payload, ref startIdx);
                    // FutureData is only accepted when it is no longer than the current
                    // FutureDataLength, so the length is first set to the incoming array's size to
                    // let the next line pass validation. The length read from the packet then
                    // replaces it.
                    FutureDataLength = (uint)futuredata.Payload.Length;
                    FutureData = futuredata.Payload;
                    // This is the FutureDataLength field written after the future-data
                    // sub-payload. It overwrites the temporary value set above, so the stored
                    // length matches what the sender wrote.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)(startIdx));

                    startIdx += (uint)sizeof(uint);
                    EventID = BitConverter.ToUInt32(payload.Payload, (int)(startIdx));

                    startIdx += (uint)sizeof(uint);
                    EventType = BitConverter.ToUInt16(payload.Payload, (int)(startIdx));

                    startIdx += (uint)sizeof(ushort);
                    C1Packet.SPayload cmd = C1Packet.ByteArrayToPayload(payload.Payload, ref startIdx);
                    // The command bytes are decoded as UTF-8. A result that is empty or longer
                    // than 256 characters is dropped by the setter and the previous Cmd stays.
                    Cmd = UTF8Encoding.UTF8.GetString(cmd.Payload);
                    C1Packet.SPayload eventcommand = C1Packet.ByteArrayToPayload(payload.Payload, ref startIdx);
                    // isCopy and sendNotifications are passed down, so nested objects follow the
                    // same rules for identity and notification.
                    EventCommand.SetPayloadData(eventcommand, isCopy, sendNotifications);
                    C1Packet.SPayload locationid = C1Packet.ByteArrayToPayload(payload.Payload, ref startIdx);
                    // With isCopy the location is kept, but the sub-payload was still parsed above
                    // so startIdx has moved past it and RoomLocationID is read from the right
                    // offset.
                    if (isCopy == false)
                    {
                        LocationID.SetPayloadData(locationid, isCopy, sendNotifications);
                    }
                    C1Packet.SPayload roomlocationid = C1Packet.ByteArrayToPayload(payload.Payload, ref startIdx);
                    RoomLocationID.SetPayloadData(roomlocationid, isCopy, sendNotifications);
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("EventAction");
                    }
                }
                catch
                {
                    if (sendNotifications == false) { _SendNotification = true; }
                    rtn = false;
                }
            }
            else
            {
                rtn = false;
            }

            return rtn;
        }

        #endregion
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = 84;

                // The caller's array is not modified. A path of 2 nodes becomes 3, with this
                // action as the last node, carrying its ID and type 84.
                CIDNode[] newNodeList = new CIDNode[nodes.Length + 1]; 
                for (int i = 0; i < nodes.Length; i++)
                {
                    newNodeList[i] = nodes[i];
                }
                newNodeList[newNodeList.Length - 1] = node;

                // TotalSize is taken from serializing LocationID after VersionNumber, Count and
                // IDNode are set. Changing any of them afterwards leaves TotalSize stale.
                LocationID.VersionNumber = 1;
                // The cast keeps only the low 8 bits of the length, so Count holds the node count
                // only up to 255.
                LocationID.Count = (byte)newNodeList.Length;
                LocationID.IDNode = newNodeList;
                C1Packet.SPayload payload2;
                LocationID.GetPayloadData(out payload2);
                LocationID.TotalSize = payload2.Header.PayloadLength;
            }

            // EventCommand receives this action's full path and appends its own node to it. With
            // addNode false, the existing LocationID path is passed on unchanged.
            _EventCommand.SetLocationNodes(LocationID.IDNode, true);
        }
        public virtual object GetLocalObject(CLocationID locationid)
        {
            // This object owns the location if its path is a prefix of the requested one. Example:
            // if our path has 3 nodes and the request has 5 with the same first 3, the lookup
            // moves on to EventCommand; with exactly those 3 nodes, this object is returned. Fewer
            // requested nodes than ours never matches.
            object currentObj = null;
            CLocationID currentLocationID = LocationID;

            // #### Only traverse the tree if current location ID children count is equal or less, worst case is that we are looking at
            // #### one of our children, best case is that we are looking for ourselves.
            if (currentLocationID.Count <= locationid.Count)
            {
                bool match = true;

                // #### Go through and traverse through our location id to see if the location id is either ours or below us.
                for (ushort i = 0; i < currentLocationID.Count; ++i)
                {
                    if (currentLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        match = false;
                        break;
                    }
                }
                if (match == true)
                {
                    // #### now that we know this is one of our children, check to see if we are the object or one of our children.
                    if (locationid.Count > currentLocationID.Count)
                    {
                        currentObj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        currentObj = this;
                    }
                }
            }

            return currentObj;
        }
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool rtn = false;
            CLocationID currentLocationID = LocationID;

            // #### Only traverse the tree if current location ID children count is equal or less, worst case is that we are looking at
            // #### one of our children, best case is that we are looking for ourselves.
            if (currentLocationID.Count <= locationid.Count)
            {
                bool match = true;

                // #### Go through and traverse through our location id to see if the location id is either ours or below us.
                for (ushort i = 0; i < currentLocationID.Count; ++i)
                {
                    if (currentLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        match = false;
                        break;
                    }
                }
                if (match == true)
                {
                    // #### now that we know this is one of our children, check to see if we are the object or one of our children.
                    if (locationid.Count > currentLocationID.Count)
                    {
                        rtn = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CEventAction)
                    {
                        SetValues((CEventAction)obj);
                        rtn = true;
                    }
                }
            }

            return rtn;
        }
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object obj = null;
            object currentObj = GetLocalObject(locationid);
            if (currentObj != null)
            {
                if (currentObj is CEventAction)
                {
                    // Property numbers match the *_PropertyID values above. An unknown number
                    // returns null.
                    switch (propertyid)
                    {
                        case 154:
                            {
                                obj = ID;
                            }
                            break;
                        case 203:
                            {
                                obj = FutureData;
                            }
                            break;
                        case 204:
                            {
                                obj = FutureDataLength;
                            }
                            break;
                        case 65810:
                            {
                                obj = EventID;
                            }
                            break;
                        case 65811:
                            {
                                obj = EventType;
                            }
                            break;
                        case 65812:
                            {
                                obj = Cmd;
                            }
                            break;
                        default:
                            {
                            }
                            break;
                    }
                }
                else if (currentObj is CCommand)
                {
                    // The location points below this action, so the read is forwarded to the
                    // command found there.
                    obj = ((CCommand)currentObj).GetValue(locationid, propertyid);
                }
            }

            return obj;
        }
        public virtual bool SetValue(CLocationID locationid, uint propertyid, Object value)
        {
            bool rtn = false;

            object currentObj = GetLocalObject(locationid);

            if (currentObj != null)
            {
                if (currentObj is CEventAction)
                {
                    switch (propertyid)
                    {
                        case 154:
                            {
                                // Convert.ToUInt32 throws OverflowException for negative or
                                // too-large numbers and FormatException for unparsable strings.
                                // Neither is caught here.
                                ID = Convert.ToUInt32(value);
                            }
                            break;
                        case 203:
                            {
                                // The cast throws InvalidCastException for any value that is not a
                                // byte array.
                                FutureData = (Byte[])value;
                            }
                            break;
                        case 204:
                            {
                                FutureDataLength = Convert.ToUInt32(value);
                            }
                            break;
                        case 65810:
                            {
                                EventID = Convert.ToUInt32(value);
                            }
                            break;
                        case 65811:
                            {
                                EventType = Convert.ToUInt16(value);
                            }
                            break;
                        case 65812:
                            {
                                // Convert.ToString(null) gives an empty string, which the Cmd
                                // setter rejects.
                                Cmd = Convert.ToString(value);
                            }
                            break;
                        default:
                            {
                            }
                            break;
                    }
                    rtn = true;
                }
                else if (currentObj is CCommand)
                {
                    rtn = ((CCommand)currentObj).SetValue(locationid, propertyid, value);
                }
            }

            return rtn;
        }

        #region EventAction Public Methods

        // #### Method that Compares one EventAction with another and if every parameter is equal then true is returned else false.
        public override bool Equals(object other)
        {
            // FutureData bytes are not compared, only FutureDataLength, so two actions with
            // different future bytes of the same length are equal.
            return  (other is CEventAction &&
                     _EventAction.ID == ((CEventAction)other)._EventAction.ID &&
                     _EventAction.FutureDataLength == ((CEventAction)other)._EventAction.FutureDataLength &&
                     _EventAction.EventID == ((CEventAction)other)._EventAction.EventID &&
                     _EventAction.EventType == ((CEventAction)other)._EventAction.EventType &&
                     _EventAction.Cmd == ((CEventAction)other)._EventAction.Cmd &&
                     _EventCommand.Equals(((CEventAction)other)._EventCommand) &&
                     _LocationID.Equals(((CEventAction)other)._LocationID) &&
                     _RoomLocationID.Equals(((CEventAction)other)._RoomLocationID));
        }
        public override int GetHashCode()
        {
            return _EventAction.ID.GetHashCode();
        }


        #endregion
        #region EventAction Checking

        // #### Method that checks to see if object passed valid property values.
        public virtual bool IsValid()
        {
            return  (IsValidID(_EventAction.ID) &&
                     IsValidFutureData(_EventAction.FutureData) &&
                     IsValidFutureDataLength(_EventAction.FutureDataLength) &&
                     IsValidEventID(_EventAction.EventID) &&
                     IsValidEventType(_EventAction.EventType) &&
                     (_EventAction.Cmd == String.Empty || IsValidCmd(_EventAction.Cmd)));

        }

        #endregion

        #region IPropertyNotify Members

        // #### Event that will alert other objects if a change was made to a property value.
        public virtual event PropertyChangedEventHandler PropertyChanged;

        // #### Method that will will forward the event to their subscribers.
        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised while SetPayloadData runs with notifications turned off, or when
            // no one has subscribed.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
