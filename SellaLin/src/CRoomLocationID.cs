using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SellaLin
    {
    /// <summary>
    /// Holds the location fields in a packed struct plus one ID node. Every setter clamps, then
    /// validates, then raises PropertyChanged, even when the value is unchanged.
    /// </summary>
    public class CRoomLocationID : IRRoomRObj, INotifyPropertyChanged
        {
        private CIDNode _IDNode = new CIDNode();

        /// <summary>
        /// Serialization writes these fields one at a time, so the order of fields here does not
        /// set the order on the wire.
        /// </summary>
        [StructLayout (LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SRoomLocationID
            {
            public UInt32 TotalSize; // TotalSize will store the total size of an item.
            public byte[] FutureData; //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
            public UInt32 FutureDataLength; // FutureDataLength is the length of the data that is contained within FutureData.
            public UInt16 Count; // Count is the number of objects in the Software ID Array
            public byte VersionNumber; // Version number of the object
            }
            
        private SRoomLocationID _RoomLocationID;

        // These constants represent the range of valid values for the properties
        public static UInt32 TotalSize_Max { get { return UInt32.MaxValue; } } //  TotalSize will store the total size of an item.
        public static UInt32 TotalSize_Min { get { return UInt32.MinValue; } } //  TotalSize will store the total size of an item.
        public static UInt32 TotalSize_Default { get { return 0; } }
        public static UInt32 TotalSize_Increment { get { return 1; } } //  TotalSize will store the total size of an item.
        public static byte TotalSize_Precision { get { return 1; } } //  TotalSize will store the total size of an item.
        public static bool TotalSize_ReadOnly { get { return false; } }
        public static UInt32 TotalSize_ArrayCount { get { return 0; } }
        public static string TotalSize_Description { get { return "TotalSize will store the total size of an item."; } }
        public static UInt32 TotalSize_PropertyID { get { return 145; } }
        /// <summary>
        /// 20971520 is 20 × 1024 × 1024, the byte cap shared by the FutureData length check and the
        /// FutureDataLength clamp.
        /// </summary>
        public static UInt32 FutureData_Max { get { return 20971520; } } //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        public static UInt32 FutureData_Min { get { return 0; } } //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        public static UInt32 FutureData_Default { get { return 0; } }
        public static UInt32 FutureData_Increment { get { return 1; } } //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        public static byte FutureData_Precision { get { return 1; } } //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        public static bool FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }
        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static UInt32 FutureData_PropertyID { get { return 203; } }
        public static UInt32 FutureDataLength_Max { get { return 20971520; } } //  FutureDataLength is the length of the data that is contained within FutureData.
        public static UInt32 FutureDataLength_Min { get { return 0; } } //  FutureDataLength is the length of the data that is contained within FutureData.
        public static UInt32 FutureDataLength_Default { get { return 0; } }
        public static UInt32 FutureDataLength_Increment { get { return 1; } } //  FutureDataLength is the length of the data that is contained within FutureData.
        public static byte FutureDataLength_Precision { get { return 1; } } //  FutureDataLength is the length of the data that is contained within FutureData.
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static UInt32 FutureDataLength_PropertyID { get { return 204; } }
        public static UInt16 Count_Max { get { return 20; } } //  Count is the number of objects in the Software ID Array
        public static UInt16 Count_Min { get { return 1; } } //  Count is the number of objects in the Software ID Array
        public static UInt16 Count_Default { get { return 1; } }
        public static UInt16 Count_Increment { get { return 1; } } //  Count is the number of objects in the Software ID Array
        public static byte Count_Precision { get { return 1; } } //  Count is the number of objects in the Software ID Array
        public static bool Count_ReadOnly { get { return false; } }
        public static UInt32 Count_ArrayCount { get { return 0; } }
        public static string Count_Description { get { return "Count is the number of objects in the Software ID Array"; } }
        public static UInt32 Count_PropertyID { get { return 65946; } }
        public static byte VersionNumber_Max { get { return 255; } } // Version number of the object
        public static byte VersionNumber_Min { get { return 1; } } // Version number of the object
        public static byte VersionNumber_Default { get { return 1; } }
        public static byte VersionNumber_Increment { get { return 1; } } // Version number of the object
        public static byte VersionNumber_Precision { get { return 1; } } // Version number of the object
        public static bool VersionNumber_ReadOnly { get { return false; } }
        public static UInt32 VersionNumber_ArrayCount { get { return 0; } }
        public static string VersionNumber_Description { get { return "Version number of the object"; } }
        public static UInt32 VersionNumber_PropertyID { get { return 65947; } }

        // Constructors and destructors
        public CRoomLocationID ()
            {
            _RoomLocationID.FutureDataLength = 0;
            // Starts with an empty array so the FutureData getter never returns null, even when a
            // later FutureData assignment is rejected.
            _RoomLocationID.FutureData = new byte[_RoomLocationID.FutureDataLength];  //FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss

            // This is a virtual call from the constructor, so a derived override runs before the
            // derived constructor body.
            SetDefaultValues();
            }

        public CRoomLocationID(CRoomLocationID roomlocationid) : this()
            {
            // this() has already applied defaults, so values missing from the source cannot leave
            // fields unset. A null source throws NullReferenceException.
            SetValues(roomlocationid);
            }

        ~CRoomLocationID()
            {
            }
        
        public UInt32 TotalSize
            {
            get { return _RoomLocationID.TotalSize; }
            set
                {
                UInt32 val = value;

                // A UInt32 can never exceed UInt32.MaxValue or drop below 0, so neither check
                // changes val.
                if (val > UInt32.MaxValue)
                    {
                    val = UInt32.MaxValue;
                    }

                if (val < 0)
                    {
                    val = 0;
                    }

                // IsValidTotalSize accepts every UInt32, so this assignment and its notification
                // always happen.
                if (IsValidTotalSize(val))
                    {
                    _RoomLocationID.TotalSize = val;
                    OnPropertyChanged("TotalSize");
                    }
                }
            }

        public byte[] FutureData
            {
            get { return _RoomLocationID.FutureData; }
            set
                {
                byte[] val = value;
                // There is no clamping here. An array longer than the current FutureDataLength or
                // 20971520 is dropped without an error or a notification, so set FutureDataLength
                // first. A null array throws NullReferenceException inside the check.
                if (IsValidFutureData(val))
                    {
                    // Stores the caller's array reference, so later changes to that array show
                    // through this object.
                    _RoomLocationID.FutureData = val;
                    OnPropertyChanged("FutureData");
                    }
                }
            }

        public UInt32 FutureDataLength
            {
            get { return _RoomLocationID.FutureDataLength; }
            set
                {
                UInt32 val = value;

                // Lengths above the cap are clamped, not rejected. For example, 30000000 becomes
                // 20971520. The check below it can never be true for a UInt32.
                if (val > 20971520)
                    {
                    val = 20971520;
                    }

                if (val < 0)
                    {
                    val = 0;
                    }

                if (IsValidFutureDataLength(val))
                    {
                    _RoomLocationID.FutureDataLength = val;
                    OnPropertyChanged("FutureDataLength");
                    }
                }
            }

        public UInt16 Count
            {
            get { return _RoomLocationID.Count; }
            set
                {
                UInt16 val = value;

                // Count is forced into 1..20 before validation, so 0 becomes 1 and 25 becomes 20,
                // and IsValidCount then always passes.
                if (val > 20)
                    {
                    val = 20;
                    }

                if (val < 1)
                    {
                    val = 1;
                    }

                if (IsValidCount(val))
                    {
                    _RoomLocationID.Count = val;
                    OnPropertyChanged("Count");
                    }
                }
            }

        public byte VersionNumber
            {
            get { return _RoomLocationID.VersionNumber; }
            set
                {
                byte val = value;

                // A byte cannot exceed 255, so only 0 is changed here, and it becomes 1.
                if (val > 255)
                    {
                    val = 255;
                    }

                if (val < 1)
                    {
                    val = 1;
                    }

                if (IsValidVersionNumber(val))
                    {
                    _RoomLocationID.VersionNumber = val;
                    OnPropertyChanged("VersionNumber");
                    }
                }
            }

        /// <summary>
        /// No null check and no notification. SetDefaultValues and Equals both dereference this
        /// node.
        /// </summary>
        public CIDNode IDNode
            {
            get { return (_IDNode); }
            set { _IDNode = value; }
            }

        public virtual void SetDefaultValues()
            {
            // Order matters: FutureDataLength is still its old value when the empty array is
            // assigned. That passes because a length of 0 never exceeds it.
            TotalSize = 0; // TotalSize will store the total size of an item.
            FutureData = new byte[0]; //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
            FutureDataLength = 0; // FutureDataLength is the length of the data that is contained within FutureData.
            Count = 1; // Count is the number of objects in the Software ID Array
            VersionNumber = 1; // Version number of the object
            // Resets the current node in place rather than replacing it, so any other holder of
            // the same CIDNode sees the reset.
            IDNode.SetDefaultValues();
            }

        public void SetValues(CRoomLocationID roomlocationid)
            {
            TotalSize = roomlocationid.TotalSize;
            // Writes the field directly, past the FutureData setter. The copy is not checked
            // against FutureDataLength, gets its own byte array, and raises no FutureData
            // notification.
            _RoomLocationID.FutureData = new byte[roomlocationid.FutureData.Length];
            roomlocationid.FutureData.CopyTo(FutureData, 0);
            FutureDataLength = roomlocationid.FutureDataLength;
            Count = roomlocationid.Count;
            VersionNumber = roomlocationid.VersionNumber;
            // Builds a new CIDNode from the source's node instead of sharing its reference.
            IDNode = new CIDNode(roomlocationid.IDNode);
            }

        /// <summary>
        /// Equals checks if the current CRoomLocationID object is equivalent to another CRoomLocationID
        /// </summary>
        /// <param name="other">The other object to compare the data with</param>
        /// <returns>True if the all the properties of the other object match with the current object, else returns False</returns>
        public override bool Equals(object other)
            {
            // The FutureData bytes themselves are not compared. Only FutureDataLength takes part.
            return other is CRoomLocationID &&
                _RoomLocationID.TotalSize == ((CRoomLocationID)other)._RoomLocationID.TotalSize &&
                _RoomLocationID.FutureDataLength == ((CRoomLocationID)other)._RoomLocationID.FutureDataLength &&
                _RoomLocationID.Count == ((CRoomLocationID)other)._RoomLocationID.Count &&
                _RoomLocationID.VersionNumber == ((CRoomLocationID)other)._RoomLocationID.VersionNumber &&
                _IDNode.Equals(((CRoomLocationID)other)._IDNode);
            }

        /// <summary>
        /// Gets the hash code for this object
        /// </summary>
        /// <returns>HashCode of the object</returns>
        public override int GetHashCode()
            {
            return (_RoomLocationID.TotalSize.GetHashCode());
            }

        public virtual bool IsValid()
            {
            return IsValidTotalSize(_RoomLocationID.TotalSize) &&
                IsValidFutureData(_RoomLocationID.FutureData) &&
                IsValidFutureDataLength(_RoomLocationID.FutureDataLength) &&
                IsValidCount(_RoomLocationID.Count) &&
                IsValidVersionNumber(_RoomLocationID.VersionNumber);
            }

        /// <summary>
        /// GetPayloadData returns the current serialized
        /// data for the object.
        /// </summary>
        /// <returns>True if the payload was set correctly, else returns False</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
            {
            bool result = true;

            // Initialized before the try so the out parameter is assigned even when serialization
            // fails.
            C1Packet.InitPayload(out payload, (uint)C1Packet.EPayloadType.CRoomLocationIDPayload, 0x5);

            try
                {
                C1Packet.SPayload payloadFutureData;
                C1Packet.InitPayload(out payloadFutureData, (uint)C1Packet.EPayloadType.CEmbeddedDataPayload, 0x1);
                payloadFutureData.Payload = _RoomLocationID.FutureData;
                C1Packet.CalculatePayloadLength (ref payloadFutureData);
                 
                C1Packet.SPayload payloadIDNode;
                // The success flag of the node's serialization is not checked.
                _IDNode.GetPayloadData(out payloadIDNode);

                UInt32 index = 0;
                // Fixed part is 4 + 4 + 2 + 1 = 11 bytes plus both nested lengths. For example,
                // nested lengths of 12 and 20 give a 43-byte buffer. If a nested byte array is
                // longer than its Header.PayloadLength, CopyTo throws and the method returns
                // false.
                UInt32 total_payload_length = sizeof(UInt32) + payloadFutureData.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt16) + sizeof(byte) + payloadIDNode.Header.PayloadLength;
                payload.Payload = new byte[total_payload_length];
                BitConverter.GetBytes(_RoomLocationID.TotalSize).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                C1Packet.PayloadToByteArray(payloadFutureData).CopyTo(payload.Payload, index);
                index += payloadFutureData.Header.PayloadLength;

                BitConverter.GetBytes(_RoomLocationID.FutureDataLength).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomLocationID.Count).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = _RoomLocationID.VersionNumber;
                C1Packet.PayloadToByteArray(payloadIDNode).CopyTo(payload.Payload, index);
                index += payloadIDNode.Header.PayloadLength;

                // Must run after Payload is filled, since the outer length is derived from it.
                C1Packet.CalculatePayloadLength (ref payload);
                }
            catch
                {
                result = false;
                }

            return result;
            }

        /// <summary>
        /// Cleared only while SetPayloadData runs with sendNotifications false.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// SetPayloadData attempts to parse the incoming payload and sets
        /// the values appropiately. Upon setting the values, it also checks if the values are within the
        /// valid range. If not, then the value is set to its closest valid value.
        /// </summary>
        /// <param name="payload">The payload to parse</param>
        /// <returns>True if the payload was valid, else returns False</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
            {
            // Fields are read in the same order GetPayloadData writes them and go through the
            // setters, so clamping applies. Fields parsed before a failure keep their new values.
            // isCopy is only passed on to the ID node.
            bool result = true;

            // A payload of another type is rejected without touching any field.
            if (payload.Header.PayloadType != (uint)C1Packet.EPayloadType.CRoomLocationIDPayload)
                {
                result = false;
                }
            else
                {
                try
                    {
                    if (!sendNotifications)
                        {
                        _SendNotification = false;
                        }
                    UInt32 index = 0;

                    // A Payload that is too short or null makes BitConverter throw, which the
                    // catch turns into false.
                    TotalSize = BitConverter.ToUInt32(payload.Payload, (int)index); // TotalSize will store the total size of an item.
                    index += sizeof(UInt32);

                    C1Packet.SPayload payloadFutureData = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // FutureDataLength is first set to the embedded array's length so the
                    // FutureData setter accepts that array. The value read from the wire then
                    // overwrites it. For example, a 6-byte array is accepted under length 6, and
                    // then the stored length becomes whatever the next 4 bytes say.
                    FutureDataLength = (UInt32)payloadFutureData.Payload.Length;
                    FutureData = payloadFutureData.Payload; //  FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss

                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index); // FutureDataLength is the length of the data that is contained within FutureData.
                    index += sizeof(UInt32);

                    Count = BitConverter.ToUInt16(payload.Payload, (int)index); // Count is the number of objects in the Software ID Array
                    index += sizeof(UInt16);

                    VersionNumber = payload.Payload[index++]; // Version number of the object

                    C1Packet.SPayload payloadIDNode = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The node's own success flag decides the result.
                    result = IDNode.SetPayloadData(payloadIDNode, isCopy, sendNotifications);

                    // Sends one combined "RoomLocationID" notification in place of the per-field
                    // ones suppressed above.
                    if(!sendNotifications)
                        {
                        _SendNotification = true;
                        OnPropertyChanged("RoomLocationID");
                        }
                    }
                catch
                    {
                    if (!sendNotifications) { _SendNotification = true; }
                    result = false;
                    }
                }

            return result;
            }

        /// <summary>
        /// This method checks if the value passed for TotalSize falls within valid range
        /// </summary>
        /// <param name="totalsize">The value to check for</param>
        /// <returns>True if the value was valid, else returns False</returns>
        protected bool IsValidTotalSize(UInt32 totalsize)
            {
            bool result = true;
            if (totalsize < 0 || totalsize > UInt32.MaxValue)
                {
                result = false;
                }
            else
                {
                // Any integer modulo 1 is 0, so this step check never rejects. Together with the
                // range check, every UInt32 is valid.
                if ((totalsize % 1 != 0) && (totalsize != UInt32.MaxValue))
                    {
                    result = false;
                    }
                }

            return result;
            }

        /// <summary>
        /// This method checks if the value passed for FutureData falls within valid range
        /// </summary>
        /// <param name="futuredata">The value to check for</param>
        /// <returns>True if the value was valid, else returns False</returns>
        protected bool IsValidFutureData(byte[] futuredata)
            {
            bool result = true;
            // The array is checked against the length currently stored, not against a length being
            // set at the same time.
            if ((futuredata.Length > _RoomLocationID.FutureDataLength) || (futuredata.Length > 20971520))
                {
                result = false;
                }

            return result;
            }

        /// <summary>
        /// This method checks if the value passed for FutureDataLength falls within valid range
        /// </summary>
        /// <param name="futuredatalength">The value to check for</param>
        /// <returns>True if the value was valid, else returns False</returns>
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
            {
            bool result = true;
            if (futuredatalength < 0 || futuredatalength > 20971520)
                {
                result = false;
                }
            else
                {
                if ((futuredatalength % 1 != 0) && (futuredatalength != 20971520))
                    {
                    result = false;
                    }
                }

            return result;
            }

        /// <summary>
        /// This method checks if the value passed for Count falls within valid range
        /// </summary>
        /// <param name="count">The value to check for</param>
        /// <returns>True if the value was valid, else returns False</returns>
        protected bool IsValidCount(UInt16 count)
            {
            bool result = true;
            if (count < 1 || count > 20)
                {
                result = false;
                }
            else
                {
                // (count - 1) % 1 is always 0, so only the range check decides.
                if (((count - 1) % 1 != 0) && (count != 20))
                    {
                    result = false;
                    }
                }

            return result;
            }

        /// <summary>
        /// This method checks if the value passed for VersionNumber falls within valid range
        /// </summary>
        /// <param name="versionnumber">The value to check for</param>
        /// <returns>True if the value was valid, else returns False</returns>
        protected bool IsValidVersionNumber(byte versionnumber)
            {
            bool result = true;
            // A byte cannot exceed 255, so only 0 is rejected.
            if (versionnumber < 1 || versionnumber > 255)
                {
                result = false;
                }
            else
                {
                if (((versionnumber - 1) % 1 != 0) && (versionnumber != 255))
                    {
                    result = false;
                    }
                }

            return result;
            }

        public bool IDNodeEquals (CIDNode other) { return _IDNode.Equals(other); }

        /// <summary>
        /// Implements the PropertyChanged event handler
        /// </summary>
        virtual public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This routine is called whenever a property is changed
        /// </summary>
        /// <param name="name">The name of the property that was changed</param>
        protected virtual void OnPropertyChanged(string name)
            {
            // Nothing is raised while notifications are suppressed, and those changes are not
            // queued for later.
            if(PropertyChanged != null && _SendNotification)
                {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

        }
    }
