using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace SellaLin
{
    /// <summary>
    /// This is the noise-cancellation settings object. It holds the on/off state and a level from 6
    /// to 15, serialises itself as payload type 142, and finds itself in the device tree through
    /// LocationID.
    /// </summary>
    public class CNoiseCancellation2 : IRRoomRObj, INotifyPropertyChanged
    {
        // SNoiseCancellation2 - This structure holds each of the members of our class.
        // A structure is used because this data will be sent across the network, and
        // will later be cast back into the class for use.

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SNoiseCancellation2
        {
            public UInt32 ID;
            public Byte[] FutureData;
            public UInt32 FutureDataLength;
            public Byte Enable;
            public Byte NoiseCancellationLevel;
        }

        // There is one data member for our structure. We are using the structure
        // indirectly so we can better control the access to the structure.

        private SNoiseCancellation2 _NoiseCancellation2;
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();
        private bool _SendNotification = true;


        //*****************************************************************************************
        // Default Constructor - Initializes all data.
        //*****************************************************************************************
        public CNoiseCancellation2()
        {
            _NoiseCancellation2.FutureDataLength = 0;

            // This gives the struct a non-null empty array before SetDefaultValues runs, since the
            // validity checks read FutureData.Length.
            _NoiseCancellation2.FutureData = new Byte[_NoiseCancellation2.FutureDataLength];

            SetDefaultValues();
        }

        //*****************************************************************************************
        // Constructor - Takes object to create new structure. (Copy Constructor)
        //*****************************************************************************************
        public CNoiseCancellation2(CNoiseCancellation2 noisecancellation2)
            : this()
        {
            // this() has already applied the defaults, and SetValues then overwrites every field,
            // including ID and both location objects.
            SetValues(noisecancellation2);
        }

        ~CNoiseCancellation2()
        {
        }

        //*****************************************************************************************
        // Properties - These properties allow the data elements of our data member to
        //              be accessed and changed without giving direct access to the object.  They
        //              also allow flexibility since some of the access may not simply mirror the
        //              internal representation of the object.
        //*****************************************************************************************
        public UInt32 ID
        {
            get
            {
                return _NoiseCancellation2.ID;
            }

            set
            {
                UInt32 inval = value;
                if (inval > UInt32.MaxValue) inval = UInt32.MaxValue;
                if (inval < 0) inval = 0;
                // IsValidID accepts every UInt32, so any ID is stored and raises an event.
                if (IsValidID(inval))
                {
                    _NoiseCancellation2.ID = inval;
                    OnPropertyChanged("ID");
                }
            }
        }

        public Byte[] FutureData
        {
            get
            {
                return _NoiseCancellation2.FutureData;
            }

            set
            {
                Byte[] inval = value;
                // The array is accepted only when it is no longer than the current
                // FutureDataLength, so set the length first. It is stored by reference, and a null
                // value throws inside the check.
                if (IsValidFutureData(inval))
                {
                    _NoiseCancellation2.FutureData = inval;
                    OnPropertyChanged("FutureData");
                }
            }

        }

        public UInt32 FutureDataLength
        {
            get
            {
                return _NoiseCancellation2.FutureDataLength;
            }

            set
            {
                UInt32 inval = value;
                // 20971520 is 20 × 1024 × 1024. A larger value such as 30000000 is stored as
                // 20971520. Lowering the length does not shrink a FutureData array already held.
                if (inval > 20971520) inval = 20971520;
                if (inval < 0) inval = 0;
                if (IsValidFutureDataLength(inval))
                {
                    _NoiseCancellation2.FutureDataLength = inval;
                    OnPropertyChanged("FutureDataLength");
                }
            }

        }

        public Byte Enable
        {
            get
            {
                return _NoiseCancellation2.Enable;
            }

            set
            {
                if (IsValidEnable(value))
                {
                    // A value of 2 is a toggle command rather than a state: 0 becomes 1 and 1
                    // becomes 0, so the stored value stays 0 or 1. Values above 2 are dropped and
                    // raise no event.
                    if (value == 2)
                    {
                        if (_NoiseCancellation2.Enable == 0)
                        {
                            _NoiseCancellation2.Enable += 1;
                        }
                        else
                        {
                            _NoiseCancellation2.Enable -= 1;
                        }
                    }
                    else
                    {
                        _NoiseCancellation2.Enable = value;
                    }
                    OnPropertyChanged("Enable");
                }
            }

        }

        public Byte NoiseCancellationLevel
        {
            get
            {
                return _NoiseCancellation2.NoiseCancellationLevel;
            }

            set
            {
                Byte inval = value;
                // Clamping first means the check below always passes: 20 becomes 15 and 0 becomes
                // 6.
                if (inval > 15) inval = 15;
                if (inval < 6) inval = 6;
                if (IsValidNoiseCancellationLevel(inval))
                {
                    _NoiseCancellation2.NoiseCancellationLevel = inval;
                    OnPropertyChanged("NoiseCancellationLevel");
                }
            }

        }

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

        public CRoomLocationID RoomLocationID
        {
            get
            {
                return _RoomLocationID;
            }
            set
            {
                _RoomLocationID = value;
            }
        }

        //*****************************************************************************************
        // Constant Range Properties - These properties are used to determine the minimum
        //              and maximum values that a particular data element can be set to.
        //*****************************************************************************************
        public static UInt32 ID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte ID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        public static UInt32 ID_PropertyID
        {
            get
            {
                // The *_PropertyID values must match the case labels in GetValue and SetValue.
                return 154;
            }
        }

        public static UInt32 FutureData_Max
        {
            get
            {
                return 20971520;
            }
        }

        public static UInt32 FutureData_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureData_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureData_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FutureData_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean FutureData_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 FutureData_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String FutureData_Description
        {
            get
            {
                return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";
            }
        }

        public static UInt32 FutureData_PropertyID
        {
            get
            {
                return 203;
            }
        }

        public static UInt32 FutureDataLength_Max
        {
            get
            {
                return 20971520;
            }
        }

        public static UInt32 FutureDataLength_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureDataLength_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 FutureDataLength_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte FutureDataLength_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean FutureDataLength_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 FutureDataLength_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String FutureDataLength_Description
        {
            get
            {
                return "FutureDataLength is the length of the data that is contained within FutureData.";
            }
        }

        public static UInt32 FutureDataLength_PropertyID
        {
            get
            {
                return 204;
            }
        }

        public static Byte Enable_Max
        {
            get
            {
                // 2 is the toggle command in the Enable setter; the stored states are only 0 and
                // 1.
                return 2;
            }
        }

        public static Byte Enable_Min
        {
            get
            {
                return 0;
            }
        }

        public static Byte Enable_Default
        {
            get
            {
                return 0;
            }
        }

        public static Byte Enable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte Enable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean Enable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 Enable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String Enable_Description
        {
            get
            {
                return "NoiseCancellationEnable will enable noise cancellation.";
            }
        }

        public static UInt32 Enable_PropertyID
        {
            get
            {
                return 66132;
            }
        }

        public static Byte NoiseCancellationLevel_Max
        {
            get
            {
                return 15;
            }
        }

        public static Byte NoiseCancellationLevel_Min
        {
            get
            {
                return 6;
            }
        }

        public static Byte NoiseCancellationLevel_Default
        {
            get
            {
                return 6;
            }
        }

        public static Byte NoiseCancellationLevel_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte NoiseCancellationLevel_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean NoiseCancellationLevel_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 NoiseCancellationLevel_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String NoiseCancellationLevel_Description
        {
            get
            {
                return "NoiseCancellationLevel set the depth level of the noise cancellation.";
            }
        }

        public static UInt32 NoiseCancellationLevel_PropertyID
        {
            get
            {
                return 66133;
            }
        }


        //*****************************************************************************************
        // Functions
        //*****************************************************************************************

        //*****************************************************************************************
        // The SetDefaultValues function is used to initialize the class data members to their
        // default values.
        //*****************************************************************************************
        public virtual void SetDefaultValues()
        {
            ID = 0;

            // This is assigned before FutureDataLength; an empty array passes the length check
            // whatever FutureDataLength holds.
            FutureData = new Byte[0];

            FutureDataLength = 0;

            Enable = 0;

            NoiseCancellationLevel = 6;

            // These are reset in place, so anything holding these instances sees the defaults.
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }

        //*****************************************************************************************
        // The SetValues function is used to copy the values of one class to another class. (Copy)
        //*****************************************************************************************
        public void SetValues(CNoiseCancellation2 noisecancellation2)
        {
            ID = noisecancellation2.ID;

            // The field is written directly because the FutureData setter would reject the array
            // while FutureDataLength still holds this object's old value. The new array means the
            // source bytes are copied, not shared, and no FutureData event is raised.
            _NoiseCancellation2.FutureData = new Byte[noisecancellation2.FutureData.Length];
            // The getter returns the array created just above, so CopyTo fills that array.
            noisecancellation2.FutureData.CopyTo(FutureData, 0);

            FutureDataLength = noisecancellation2.FutureDataLength;

            Enable = noisecancellation2.Enable;

            NoiseCancellationLevel = noisecancellation2.NoiseCancellationLevel;

            // New instances are made, so later changes to the source's location objects do not
            // reach this one. This object's previous LocationID is replaced rather than modified.
            LocationID = new CLocationID(noisecancellation2.LocationID);

            RoomLocationID = new CRoomLocationID(noisecancellation2.RoomLocationID);
        }

        //*****************************************************************************************
        // The "==" and "!=" operators should compare to individual objects to see if the data
        // in the objects have the same values.  This function must first check the casting
        // of the incoming parameter.  Next it should only compare the data members of the
        // class and not the properties.
        //*****************************************************************************************
        public override Boolean Equals(object other)
        {
            // FutureData bytes are not compared; only FutureDataLength takes part, along with ID,
            // Enable, the level and both location objects.
            return ((other is CNoiseCancellation2)
                && (this._NoiseCancellation2.ID == ((CNoiseCancellation2)other)._NoiseCancellation2.ID)
                && (this._NoiseCancellation2.FutureDataLength == ((CNoiseCancellation2)other)._NoiseCancellation2.FutureDataLength)
                && (this._NoiseCancellation2.Enable == ((CNoiseCancellation2)other)._NoiseCancellation2.Enable)
                && (this._NoiseCancellation2.NoiseCancellationLevel == ((CNoiseCancellation2)other)._NoiseCancellation2.NoiseCancellationLevel)
                && (this._LocationID.Equals(((CNoiseCancellation2)other)._LocationID))
                && (this._RoomLocationID.Equals(((CNoiseCancellation2)other)._RoomLocationID)));
        }

        //*****************************************************************************************
        // This function is override whenever we override the equal operator.
        //*****************************************************************************************
        public override int GetHashCode()
        {
            return this._NoiseCancellation2.ID.GetHashCode();
        }

        //*****************************************************************************************
        // This function will return true if the data contained in the object is valid.
        //*****************************************************************************************
        public virtual Boolean IsValid()
        {
            return (IsValidID(this._NoiseCancellation2.ID)
                && IsValidFutureData(this._NoiseCancellation2.FutureData)
                && IsValidFutureDataLength(this._NoiseCancellation2.FutureDataLength)
                && IsValidEnable(this._NoiseCancellation2.Enable)
                && IsValidNoiseCancellationLevel(this._NoiseCancellation2.NoiseCancellationLevel));
        }

        //*****************************************************************************************
        // This function will get the payload data from the object.  The payload data is then 
        // created-up from the data members of the object.  The function is identical in each 
        // object except for this description.  Each data member is moved into a payload 
        // structure in the order they are declared in this object.  The function then creates 
        // a array of bytes from the payload class.  This call like this allows the payload to 
        // be created without knowing the layout of the object, or the class
        //*****************************************************************************************
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean status = true;

            // Setup data payload type.
            C1Packet.InitPayload(out payload, 142, 5);

            try
            {
                // Get sub-classes payload data.
                C1Packet.SPayload FutureDataPayload;
                // FutureData travels as its own nested payload, so its variable length is carried
                // in that header.
                C1Packet.InitPayload(out FutureDataPayload, 9, 1);
                FutureDataPayload.Payload = _NoiseCancellation2.FutureData;
                C1Packet.CalculatePayloadLength(ref FutureDataPayload); // Calculate correct payload length.

                C1Packet.SPayload LocationIDPayload;
                _LocationID.GetPayloadData(out LocationIDPayload);

                C1Packet.SPayload RoomLocationIDPayload;
                _RoomLocationID.GetPayloadData(out RoomLocationIDPayload);

                UInt32 i = 0;

                // The fixed sizes are ID 4, FutureDataLength 4, Enable 1 and
                // NoiseCancellationLevel 1, and the three nested payloads add their header
                // lengths. With nested lengths of 8, 20 and 12 the total is 4 + 8 + 4 + 1 + 1 + 20
                // + 12 = 50 bytes.
                UInt32 PayloadLength = 4 + FutureDataPayload.Header.PayloadLength + 4 + 1 + 1 + LocationIDPayload.Header.PayloadLength + RoomLocationIDPayload.Header.PayloadLength;
                payload.Payload = new Byte[PayloadLength];

                // BitConverter writes in the machine's byte order, and the reader's ToUInt32 must
                // use the same order.
                BitConverter.GetBytes(_NoiseCancellation2.ID).CopyTo(payload.Payload, i);
                i += 4;

                C1Packet.PayloadToByteArray(FutureDataPayload).CopyTo(payload.Payload, i);
                // The offset advances by Header.PayloadLength, so that value must equal the length
                // of the array PayloadToByteArray returns, or later fields overlap or leave gaps.
                // SetPayloadData reads the fields back in this same order.
                i += FutureDataPayload.Header.PayloadLength;

                BitConverter.GetBytes(_NoiseCancellation2.FutureDataLength).CopyTo(payload.Payload, i);
                i += 4;

                payload.Payload[i++] = _NoiseCancellation2.Enable;

                payload.Payload[i++] = _NoiseCancellation2.NoiseCancellationLevel;

                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, i);
                i += LocationIDPayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(RoomLocationIDPayload).CopyTo(payload.Payload, i);
                i += RoomLocationIDPayload.Header.PayloadLength;

                // The outer header length is recomputed only after the whole byte array has been
                // filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception ends with false, and the payload may then be left partly filled.
                status = false;
            }

            return status;
        }

        //*****************************************************************************************
        // This function will set the data of the class object to the data contained in the 
        // payload. The function is identical in each object except for this description. Each 
        // data member is taken from the payload structure, copied to the appropriate structure 
        // member. 
        //
        // setPayloadData can be called with sendNotifications as false during an if not copy all 
        // operation.
        //*****************************************************************************************
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean status = true;

            // Only payload type 142 is accepted, the type GetPayloadData writes. Any other type
            // returns false and leaves the object unchanged.
            if (payload.Header.PayloadType == 142)
            {
                // Process the payload
                try
                {
                    // This is done during a if not copy all operation so we don't spam the
                    // UI with a bunch of events.  SetPayloadData will be called once more by
                    // the base class with sendNotifications true which will send one event
                    // for that object.
                    if (!sendNotifications)
                    {
                        // This turns off the per-property events from every setter below until the
                        // end of this block.
                        _SendNotification = false;
                    }

                    UInt32 i = 0;

                    // When copying, ID and LocationID keep their current values, but the offset
                    // still moves past them so the later fields stay aligned.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)i);
                    }
                    i += 4;

                    C1Packet.SPayload FutureDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    // The length is set from the received array before FutureData is assigned,
                    // because the FutureData setter rejects an array longer than the current
                    // FutureDataLength and would otherwise keep the old bytes.
                    FutureDataLength = (UInt32)FutureDataPayload.Payload.Length;
                    FutureData = FutureDataPayload.Payload;

                    // The length read from the wire replaces the one set above, which only served
                    // to let the FutureData setter accept the array. The setter clamps values
                    // above 20971520.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)i);
                    i += 4;

                    // The value goes through the Enable setter, so a received 2 toggles the
                    // current state instead of being stored.
                    Enable = payload.Payload[i++];

                    // The setter clamps the value to 6..15, so a received 20 is stored as 15.
                    NoiseCancellationLevel = payload.Payload[i++];

                    // The nested LocationID payload is always parsed, even when it is not applied,
                    // so that i advances past it.
                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    }


                    C1Packet.SPayload RoomLocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    // RoomLocationID is applied during a copy as well.
                    RoomLocationID.SetPayloadData(RoomLocationIDPayload, isCopy, sendNotifications);


                    // This will allow the payload and notification to be sent out.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // One summary event stands in for the per-property events suppressed
                        // above.
                        OnPropertyChanged("NoiseCancellation2");
                    }
                }
                catch
                {
                    if (!sendNotifications) { _SendNotification = true; }
                    status = false;
                }
            }
            else
            {
                status = false;
            }
            return status;
        }

        //*****************************************************************************************
        // This function is used to set the node list for an entire branch in the tree.  Any item
        // in an array is not a branch in the tree so nothing below this item can have this 
        // called.  Any other item can have this function called.
        //*****************************************************************************************
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode)
            {
                CIDNode idnode = new CIDNode();
                idnode.ObjectID = ID;
                idnode.Type = 0x84; // type = object
                // This builds the path for this object: the parent nodes followed by one node
                // carrying this object's ID, so ID must be set before this call.
                CIDNode[] newnodelist = new CIDNode[nodes.Length + 1];

                for (int i = 0; i < nodes.Length; i++)
                    newnodelist[i] = nodes[i];

                newnodelist[newnodelist.Length - 1] = idnode;

                LocationID.VersionNumber = 1;
                // Count is a Byte, so a list of more than 255 nodes would wrap.
                LocationID.Count = (Byte)newnodelist.Length;
                LocationID.IDNode = newnodelist;

                C1Packet.SPayload locationid;
                LocationID.GetPayloadData(out locationid);
                // TotalSize comes from a payload built after IDNode is replaced, so it reflects
                // the new list.
                LocationID.TotalSize = locationid.Header.PayloadLength;
            }
        }

        //*****************************************************************************************
        // This function provides the calling object the ability to access the objects in this 
        // class regardless of the language.  
        //*****************************************************************************************
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            object obj = null;

            CLocationID loid = this.LocationID;

            // This object's path must be a prefix of the requested one, and locationid.IDNode must
            // hold at least loid.Count entries. A longer path goes to the child hook, which
            // returns null in this class.
            if (loid.Count <= locationid.Count)
            {
                bool match = true;

                for (ushort i = 0; i < loid.Count; i++)
                {
                    if (!loid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > loid.Count)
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

        //*****************************************************************************************
        // This function provides the calling object the ability to set the objects in this 
        // class regardless of the language.
        //*****************************************************************************************
        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            Boolean status = false;

            CLocationID loid = this.LocationID;

            if (loid.Count <= locationid.Count)
            {
                bool match = true;

                for (ushort i = 0; i < loid.Count; i++)
                {
                    if (!loid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > loid.Count)
                    {
                        status = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CNoiseCancellation2)
                    {
                        // This copies every field, including the source's LocationID, so this
                        // object's path becomes that of obj.
                        SetValues((CNoiseCancellation2)obj);
                        status = true;
                    }
                }
            }
            return status;
        }

        //*****************************************************************************************
        // This function provides the calling object the ability to get properties and values for 
        // the controls of this class regardless of the language.
        //*****************************************************************************************
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object val = null;

            Object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CNoiseCancellation2)
                {
                    // The case labels must match the *_PropertyID constants. An unknown id returns
                    // null, and values are read from this object.
                    switch (propertyid)
                    {
                        case 154: // ID
                            val = ID;
                            break;
                        case 203: // FutureData
                            val = FutureData;
                            break;
                        case 204: // FutureDataLength
                            val = FutureDataLength;
                            break;
                        case 66132: // Enable
                            val = Enable;
                            break;
                        case 66133: // NoiseCancellationLevel
                            val = NoiseCancellationLevel;
                            break;
                        default:
                            break;
                    }
                }
            }

            return val;
        }


        //*****************************************************************************************
        // This function provides the calling object the ability to set properties and values for 
        // the controls of this class regardless of the language.
        //*****************************************************************************************
        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            Boolean status = false;

            Object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CNoiseCancellation2)
                {
                    switch (propertyid)
                    {
                        case 154: // ID
                            ID = Convert.ToUInt32(value);
                            break;
                        case 203: // FutureData
                            FutureData = (Byte[])value;
                            break;
                        case 204: // FutureDataLength
                            FutureDataLength = Convert.ToUInt32(value);
                            break;
                        case 66132: // Enable
                            Enable = Convert.ToByte(value);
                            break;
                        case 66133: // NoiseCancellationLevel
                            NoiseCancellationLevel = Convert.ToByte(value);
                            break;
                        default:
                            break;
                    }
                    // The result is true once the path matches, even for an unknown property id or
                    // a value the setter rejects. Convert.ToByte and Convert.ToUInt32 throw on
                    // out-of-range values, and the Byte[] cast throws for any other type.
                    status = true;
                }
            }

            return status;
        }

        //*****************************************************************************************
        // From this point on sets of functions are added per data member.
        //*****************************************************************************************
        //*****************************************************************************************
        // The functions IsValidName are used to determine the validity of the contained data 
        // based upon the constant maximum and minimum values and any other method available.
        //*****************************************************************************************
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean status = true;

            if ((id < 0) || (id > UInt32.MaxValue))
            {
                status = false;
            }
            else if (((id % 1) != 0) && (id != UInt32.MaxValue))
            {
                status = false;
            }
            return status;
        }

        protected Boolean IsValidFutureData(Byte[] futuredata)
        {
            Boolean status = true;

            // This compares with the stored FutureDataLength, not with the length being assigned
            // alongside, so the order in which callers set the two matters.
            if ((futuredata.Length > _NoiseCancellation2.FutureDataLength) || (futuredata.Length > 20971520))
            {
                status = false;
            }
            return status;
        }

        protected Boolean IsValidFutureDataLength(UInt32 futuredatalength)
        {
            Boolean status = true;

            if ((futuredatalength < 0) || (futuredatalength > 20971520))
            {
                status = false;
            }
            else if (((futuredatalength % 1) != 0) && (futuredatalength != 20971520))
            {
                status = false;
            }
            return status;
        }

        protected Boolean IsValidEnable(Byte enable)
        {
            Boolean status = true;

            if ((enable < 0) || (enable > 2))
            {
                status = false;
            }
            else if (((enable % 1) != 0) && (enable != 2))
            {
                status = false;
            }
            return status;
        }

        protected Boolean IsValidNoiseCancellationLevel(Byte noisecancellationlevel)
        {
            Boolean status = true;

            if ((noisecancellationlevel < 6) || (noisecancellationlevel > 15))
            {
                status = false;
            }
            else if (((noisecancellationlevel - 6) % 1) != 0 && (noisecancellationlevel != 15))
            {
                status = false;
            }
            return status;
        }

        //*****************************************************************************************
        // Functions
        //*****************************************************************************************
        public Boolean LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }

        public Boolean RoomLocationIDEquals(CRoomLocationID other)
        {
            return (_RoomLocationID.Equals(other));
        }

        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Events are held back while SetPayloadData has _SendNotification switched off.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
