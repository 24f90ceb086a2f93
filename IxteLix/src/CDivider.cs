using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>Status Area (CDividers are used as sub containers or screen segments within a video wall)</summary>
    public class CDivider : IDivider, INotifyPropertyChanged
    {
        /// <summary>
        /// Field order here is the order GetPayloadData writes the values to the wire.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDivider
        {
            public String Name;
            public UInt32 ID;
            public decimal Left;
            public decimal Right;
            public decimal Top;
            public decimal Bottom;
            public UInt32 GPIOPinID;
        }

        /// <summary>
        /// Field initializers have already created _Divider and _LocationID when this body runs.
        /// </summary>
        public CDivider()
        {
            // The struct default for Name is null. Setting it here keeps Name non-null from the
            // start. The Name setter rejects null, so Equals and ToString can call into Name
            // without a null check.
            _Divider.Name = String.Empty;
            SetDefaultValues();
        }
        /// <summary></summary>
        public CDivider(CDivider divider)
            : this()
        {
            // this() runs first and resets everything to defaults, then every value is copied over
            // them through the setters.
            SetValues(divider);
        }
        ~CDivider()
        {
        }
        private SDivider _Divider = new SDivider();
        /// <summary>
        /// This is false only while SetPayloadData applies a packet with notifications turned off.
        /// OnPropertyChanged raises nothing while it is false.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>Name is the user defined name that will be given to an object.</summary>
        public String Name
        {
            get
            {
                return _Divider.Name;
            }
            // A null name or one longer than 256 characters is ignored. No exception is thrown and
            // no event is raised, and the old name stays.
            set
            {
                String newValue = value;
                if (IsValidName(newValue) == true)
                {
                    this._Divider.Name = newValue;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>ID is a value that will uniquely identify an object.</summary>
        public UInt32 ID
        {
            get
            {
                return _Divider.ID;
            }
            // Values above 4294967000 are clamped, not rejected. For example, 4294967295 is stored
            // as 4294967000.
            set
            {
                UInt32 newValue = value;
                if (newValue > 4294967000) { newValue = 4294967000; }
                if (newValue < 0) { newValue = 0; }
                if (IsValidID(newValue) == true)
                {
                    this._Divider.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>Left of TopLeft point specifying divider location</summary>
        public decimal Left
        {
            get
            {
                return _Divider.Left;
            }
            // Out-of-range values are clamped to 0..50000, not rejected. For example, -3.5 becomes
            // 0 and 72000 becomes 50000. Fractions are kept. PropertyChanged fires on every store,
            // even when the value is unchanged.
            set
            {
                decimal newValue = value;
                if (newValue > 50000.00m) { newValue = 50000.00m; }
                if (newValue < 0.00m) { newValue = 0.00m; }
                if (IsValidLeft(newValue) == true)
                {
                    this._Divider.Left = newValue;
                    OnPropertyChanged("Left");
                }
            }
        }
        /// <summary>Right of BottomRight point specifying divider location</summary>
        public decimal Right
        {
            get
            {
                return _Divider.Right;
            }
            // Clamped to 0..50000 the same way as Left.
            set
            {
                decimal newValue = value;
                if (newValue > 50000.00m) { newValue = 50000.00m; }
                if (newValue < 0.00m) { newValue = 0.00m; }
                if (IsValidRight(newValue) == true)
                {
                    this._Divider.Right = newValue;
                    OnPropertyChanged("Right");
                }
            }
        }
        /// <summary>Top of TopLeft point specifying divider location</summary>
        public decimal Top
        {
            get
            {
                return _Divider.Top;
            }
            // Clamped to 0..50000 the same way as Left.
            set
            {
                decimal newValue = value;
                if (newValue > 50000.00m) { newValue = 50000.00m; }
                if (newValue < 0.00m) { newValue = 0.00m; }
                if (IsValidTop(newValue) == true)
                {
                    this._Divider.Top = newValue;
                    OnPropertyChanged("Top");
                }
            }
        }
        /// <summary>Bottom of BottomRight point specifying divider location</summary>
        public decimal Bottom
        {
            get
            {
                return _Divider.Bottom;
            }
            // Clamped to 0..50000 the same way as Left.
            set
            {
                decimal newValue = value;
                if (newValue > 50000.00m) { newValue = 50000.00m; }
                if (newValue < 0.00m) { newValue = 0.00m; }
                if (IsValidBottom(newValue) == true)
                {
                    this._Divider.Bottom = newValue;
                    OnPropertyChanged("Bottom");
                }
            }
        }
        /// <summary>ID of GPIO Pin attached to this divider</summary>
        public UInt32 GPIOPinID
        {
            get
            {
                return _Divider.GPIOPinID;
            }
            // Clamped at 4294967000 the same way as ID.
            set
            {
                UInt32 newValue = value;
                if (newValue > 4294967000) { newValue = 4294967000; }
                if (newValue < 0) { newValue = 0; }
                if (IsValidGPIOPinID(newValue) == true)
                {
                    this._Divider.GPIOPinID = newValue;
                    OnPropertyChanged("GPIOPinID");
                }
            }
        }
        /// <summary>
        /// The setter stores the given reference. SetValues instead replaces this object with a
        /// copy.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>Location of the divider object in the system. A series of IDNodes that specifies everything from the system node to the actual divider node.</summary>
        public CLocationID LocationID { get { return _LocationID; } set { _LocationID = value; } }

        #region Meta Data
        /// <summary>Name_Max is the largest value this property can have.</summary>
        public static UInt32 Name_Max { get { return 256; } }
        /// <summary>Name_Min is the smallest value this property can have.</summary>
        public static UInt32 Name_Min { get { return 0; } }
        /// <summary>Name_Default is the default value for this property.</summary>
        public static UInt32 Name_Default { get { return 1; } }
        /// <summary>Name_Increment is the allowed value resolution this property.</summary>
        public static UInt32 Name_Increment { get { return 1; } }
        /// <summary>Name_Precision is the number of decimal places the property uses.</summary>
        public static Byte Name_Precision { get { return 1; } }
        /// <summary>Name_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean Name_ReadOnly { get { return false; } }
        /// <summary>Name_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 Name_ArrayCount { get { return 0; } }
        /// <summary>Name_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
        /// <summary>Name_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 Name_PropertyID { get { return 0; } }

        /// <summary>ID_Max is the largest value this property can have.</summary>
        public static UInt32 ID_Max { get { return 4294967000; } }
        /// <summary>ID_Min is the smallest value this property can have.</summary>
        public static UInt32 ID_Min { get { return 0; } }
        /// <summary>ID_Default is the default value for this property.</summary>
        public static UInt32 ID_Default { get { return 0; } }
        /// <summary>ID_Increment is the allowed value resolution this property.</summary>
        public static UInt32 ID_Increment { get { return 1; } }
        /// <summary>ID_Precision is the number of decimal places the property uses.</summary>
        public static Byte ID_Precision { get { return 1; } }
        /// <summary>ID_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean ID_ReadOnly { get { return false; } }
        /// <summary>ID_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 ID_ArrayCount { get { return 0; } }
        /// <summary>ID_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        /// <summary>ID_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 ID_PropertyID { get { return 154; } }

        /// <summary>Left_Max is the largest value this property can have.</summary>
        public static decimal Left_Max { get { return 50000.00m; } }
        /// <summary>Left_Min is the smallest value this property can have.</summary>
        public static decimal Left_Min { get { return 0.00m; } }
        /// <summary>Left_Default is the default value for this property.</summary>
        public static decimal Left_Default { get { return 1.00m; } }
        /// <summary>Left_Increment is the allowed value resolution this property.</summary>
        public static decimal Left_Increment { get { return 1.00m; } }
        /// <summary>Left_Precision is the number of decimal places the property uses.</summary>
        public static Byte Left_Precision { get { return 1; } }
        /// <summary>Left_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean Left_ReadOnly { get { return false; } }
        /// <summary>Left_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 Left_ArrayCount { get { return 0; } }
        /// <summary>Left_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String Left_Description { get { return "Left of TopLeft point specifying divider location"; } }
        /// <summary>Left_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 Left_PropertyID { get { return 65747; } }

        /// <summary>Right_Max is the largest value this property can have.</summary>
        public static decimal Right_Max { get { return 50000.00m; } }
        /// <summary>Right_Min is the smallest value this property can have.</summary>
        public static decimal Right_Min { get { return 0.00m; } }
        /// <summary>Right_Default is the default value for this property.</summary>
        public static decimal Right_Default { get { return 1.00m; } }
        /// <summary>Right_Increment is the allowed value resolution this property.</summary>
        public static decimal Right_Increment { get { return 1.00m; } }
        /// <summary>Right_Precision is the number of decimal places the property uses.</summary>
        public static Byte Right_Precision { get { return 1; } }
        /// <summary>Right_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean Right_ReadOnly { get { return false; } }
        /// <summary>Right_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 Right_ArrayCount { get { return 0; } }
        /// <summary>Right_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String Right_Description { get { return "Right of BottomRight point specifying divider location"; } }
        /// <summary>Right_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 Right_PropertyID { get { return 65748; } }

        /// <summary>Top_Max is the largest value this property can have.</summary>
        public static decimal Top_Max { get { return 50000.00m; } }
        /// <summary>Top_Min is the smallest value this property can have.</summary>
        public static decimal Top_Min { get { return 0.00m; } }
        /// <summary>Top_Default is the default value for this property.</summary>
        public static decimal Top_Default { get { return 1.00m; } }
        /// <summary>Top_Increment is the allowed value resolution this property.</summary>
        public static decimal Top_Increment { get { return 1.00m; } }
        /// <summary>Top_Precision is the number of decimal places the property uses.</summary>
        public static Byte Top_Precision { get { return 1; } }
        /// <summary>Top_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean Top_ReadOnly { get { return false; } }
        /// <summary>Top_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 Top_ArrayCount { get { return 0; } }
        /// <summary>Top_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String Top_Description { get { return "Top of TopLeft point specifying divider location"; } }
        /// <summary>Top_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 Top_PropertyID { get { return 65749; } }

        /// <summary>Bottom_Max is the largest value this property can have.</summary>
        public static decimal Bottom_Max { get { return 50000.00m; } }
        /// <summary>Bottom_Min is the smallest value this property can have.</summary>
        public static decimal Bottom_Min { get { return 0.00m; } }
        /// <summary>Bottom_Default is the default value for this property.</summary>
        public static decimal Bottom_Default { get { return 1.00m; } }
        /// <summary>Bottom_Increment is the allowed value resolution this property.</summary>
        public static decimal Bottom_Increment { get { return 1.00m; } }
        /// <summary>Bottom_Precision is the number of decimal places the property uses.</summary>
        public static Byte Bottom_Precision { get { return 1; } }
        /// <summary>Bottom_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean Bottom_ReadOnly { get { return false; } }
        /// <summary>Bottom_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 Bottom_ArrayCount { get { return 0; } }
        /// <summary>Bottom_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String Bottom_Description { get { return "Bottom of BottomRight point specifying divider location"; } }
        /// <summary>Bottom_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 Bottom_PropertyID { get { return 65750; } }

        /// <summary>GPIOPinID_Max is the largest value this property can have.</summary>
        public static UInt32 GPIOPinID_Max { get { return 4294967000; } }
        /// <summary>GPIOPinID_Min is the smallest value this property can have.</summary>
        public static UInt32 GPIOPinID_Min { get { return 0; } }
        /// <summary>GPIOPinID_Default is the default value for this property.</summary>
        public static UInt32 GPIOPinID_Default { get { return 0; } }
        /// <summary>GPIOPinID_Increment is the allowed value resolution this property.</summary>
        public static UInt32 GPIOPinID_Increment { get { return 1; } }
        /// <summary>GPIOPinID_Precision is the number of decimal places the property uses.</summary>
        public static Byte GPIOPinID_Precision { get { return 1; } }
        /// <summary>GPIOPinID_ReadOnly specifies read or write access for the property. True = Read Only, False = Read/Write.</summary>
        public static Boolean GPIOPinID_ReadOnly { get { return false; } }
        /// <summary>GPIOPinID_ArrayCount is the maximum number of elements this array property can have.</summary>
        public static UInt32 GPIOPinID_ArrayCount { get { return 0; } }
        /// <summary>GPIOPinID_Description is a more multi-lingual description of the purpose of this property.</summary>
        public static String GPIOPinID_Description { get { return "ID of GPIO Pin attached to this divider"; } }
        /// <summary>GPIOPinID_PropertyID is the unique identifier used to represent this property.</summary>
        public static UInt32 GPIOPinID_PropertyID { get { return 65751; } }
        #endregion

        /// <summary></summary>
        virtual public void SetDefaultValues()
        {
            // Goes through the setters, so listeners get one event per property. Called from the
            // constructor, no listeners exist yet. The coordinates of 1.00 match the *_Default
            // metadata.
            Name = "";
            ID = 0;
            Left = 1.00m;
            Right = 1.00m;
            Top = 1.00m;
            Bottom = 1.00m;
            GPIOPinID = 0;
            // Reset in place, so holders of this LocationID reference see the reset.
            LocationID.SetDefaultValues();
        }

        /// <summary></summary>
        public void SetValues(CDivider divider)
        {
            // Values pass through the setters, so they are clamped and each one raises its own
            // event. A null divider throws NullReferenceException.
            Name = divider.Name;
            ID = divider.ID;
            Left = divider.Left;
            Right = divider.Right;
            Top = divider.Top;
            Bottom = divider.Bottom;
            GPIOPinID = divider.GPIOPinID;
            // A copy, so two dividers never share one path object.
            this.LocationID = new CLocationID(divider.LocationID);
        }

        /// <summary></summary>
        public override bool Equals(Object other)
        {
            // This compares stored values, not references. Decimal equality is numeric, so 1.0m
            // equals 1.00m.
            return ((other is CDivider) &&
                    (this._Divider.Name.Equals(((CDivider)other)._Divider.Name)) &&
                    (this._Divider.ID.Equals(((CDivider)other)._Divider.ID)) &&
                    (this._Divider.Left.Equals(((CDivider)other)._Divider.Left)) &&
                    (this._Divider.Right.Equals(((CDivider)other)._Divider.Right)) &&
                    (this._Divider.Top.Equals(((CDivider)other)._Divider.Top)) &&
                    (this._Divider.Bottom.Equals(((CDivider)other)._Divider.Bottom)) &&
                    (this._Divider.GPIOPinID.Equals(((CDivider)other)._Divider.GPIOPinID)) &&
                    (this._LocationID.Equals(((CDivider)other)._LocationID)));
        }

        /// <summary></summary>
        public override int GetHashCode()
        {
            return this._Divider.ID.GetHashCode();
        }

        /// <summary></summary>
        public override String ToString()
        {
            // An empty name falls back to the type's full name.
            String divider = this.Name;
            if (divider == String.Empty)
            {
                divider = base.ToString();
            }
            return divider;
        }

        #region Validity Check
        /// <summary></summary>
        virtual public bool IsValid()
        {
            return (IsValidName(this._Divider.Name) &&
                    IsValidID(this._Divider.ID) &&
                    IsValidLeft(this._Divider.Left) &&
                    IsValidRight(this._Divider.Right) &&
                    IsValidTop(this._Divider.Top) &&
                    IsValidBottom(this._Divider.Bottom) &&
                    IsValidGPIOPinID(this._Divider.GPIOPinID));
        }
        #endregion

        #region Packet Methods
        /// <summary></summary>
        virtual public bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
            /* Payload Format
               Name          String
               ID            UInt32
               Left          FLOAT
               Right         FLOAT
               Top           FLOAT
               Bottom        FLOAT
               GPIOPinID     UInt32
            */

            C1Packet.InitPayload(out payload, 74, 3);
            // Type 74 set above must match the check in SetPayloadData. Any exception returns
            // false, with the payload type already set.
            try
            {
                C1Packet.SPayload Name = C1Packet.CreateStringPayload(this._Divider.Name, 0);
                C1Packet.SPayload tLocationID;
                this._LocationID.GetPayloadData(out tLocationID);
                UInt32 idex = 0;
                // Each coordinate takes a 16-byte slot. With a name payload of N bytes and a
                // location payload of L bytes, the size is N + 4 + 4*16 + 4 + L = N + L + 72. For
                // example, N = 10 and L = 20 gives 102.
                UInt32 payloadSize = Name.Header.PayloadLength + 
                                     4 + 
                                     16 + 
                                     16 + 
                                     16 + 
                                     16 + 
                                     4 +
                                     tLocationID.Header.PayloadLength;
                payload.Payload = new Byte[payloadSize];
                C1Packet.PayloadToByteArray(Name).CopyTo(payload.Payload, idex);
                idex += Name.Header.PayloadLength;
                BitConverter.GetBytes(this._Divider.ID).CopyTo(payload.Payload, idex);
                idex += 4;
                // BitConverter writes 4 bytes of float into each 16-byte slot. The other 12 bytes
                // stay zero from the new array. The offsets are ID at N, Left at N+4, Right at
                // N+20, Top at N+36, Bottom at N+52, GPIOPinID at N+68 and the location at N+72.
                // Decimal to float keeps about 7 significant digits. BitConverter uses the host
                // byte order.
                BitConverter.GetBytes((float)this._Divider.Left).CopyTo(payload.Payload, idex);
                idex += 16;
                BitConverter.GetBytes((float)this._Divider.Right).CopyTo(payload.Payload, idex);
                idex += 16;
                BitConverter.GetBytes((float)this._Divider.Top).CopyTo(payload.Payload, idex);
                idex += 16;
                BitConverter.GetBytes((float)this._Divider.Bottom).CopyTo(payload.Payload, idex);
                idex += 16;
                BitConverter.GetBytes(this._Divider.GPIOPinID).CopyTo(payload.Payload, idex);
                idex += 4;
                C1Packet.PayloadToByteArray(tLocationID).CopyTo(payload.Payload, idex);
                idex += tLocationID.Header.PayloadLength;
                // This runs after the array is filled, so the header describes the final content.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary></summary>
        virtual public bool SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            bool retVal = true;
            // Any other payload type returns false and leaves every value untouched.
            if (payload.Header.PayloadType == 74)
            {
                try
                {
                    // Per-field events are silenced here. Listeners get one "Divider" event after
                    // all fields are applied.
                    if (sendNotifications == false) { _SendNotification = false; }
                    UInt32 idex = 0;
                    // Name is a nested payload at offset 0. The fixed fields are read from idex as
                    // this call leaves it.
                    C1Packet.SPayload lName = C1Packet.ByteArrayToPayload(payload.Payload, ref idex);
                    // With isCopy, the local Name, ID and LocationID are kept. The coordinates and
                    // GPIOPinID are always taken from the packet.
                    if (isCopy == false)
                    {
                        Name = System.Text.Encoding.UTF8.GetString(lName.Payload);
                    }
                    if (isCopy == false)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)idex);
                    }
                    // idex moves past the ID even when it is skipped, so the later offsets stay
                    // aligned.
                    idex += 4;
                    // Float is widened to decimal, then the setter clamps it. For example, -2.0 in
                    // the packet is stored as 0.
                    Left = (decimal)BitConverter.ToSingle(payload.Payload, (int)idex);
                    idex += 16;
                    Right = (decimal)BitConverter.ToSingle(payload.Payload, (int)idex);
                    idex += 16;
                    Top = (decimal)BitConverter.ToSingle(payload.Payload, (int)idex);
                    idex += 16;
                    Bottom = (decimal)BitConverter.ToSingle(payload.Payload, (int)idex);
                    idex += 16;
                    GPIOPinID = BitConverter.ToUInt32(payload.Payload, (int)idex);
                    idex += 4;
                    // The nested location payload follows GPIOPinID. It is read even when isCopy
                    // skips applying it.
                    C1Packet.SPayload lLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref idex);
                    if (isCopy == false)
                    {
                        LocationID.SetPayloadData(lLocationID, isCopy, sendNotifications);
                    }
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Divider");
                    }
                }
                catch
                {
                    // A short or malformed array returns false. Fields applied before the failure
                    // keep their new values.
                    if (sendNotifications == false) { _SendNotification = true; }
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds this divider's path as the parent path plus one node of type 64 carrying the
        /// current ID. The caller's array is not modified. A later ID change is not reflected until
        /// this is called again. With addNode false, nothing changes.
        /// </summary>
        virtual public void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode == true)
            {
                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = this.ID;
                thisNode.Type = 64;
                CIDNode[] cat = new CIDNode[nodes.Length + 1];
                C1Packet.SPayload lLocationID;
                for (int i = 0; i < nodes.Length; i++)
                {
                    cat[i] = nodes[i];
                }
                cat[cat.Length - 1] = thisNode;
                // TotalSize is taken from the serialized path, so it is set only after IDNode and
                // Count.
                this.LocationID.VersionNumber = 1;
                this.LocationID.Count = (Byte)cat.Length;
                this.LocationID.IDNode = cat;
                this.LocationID.GetPayloadData(out lLocationID);
                this.LocationID.TotalSize = lLocationID.Header.PayloadLength;
            }
        }

        

        /// <summary></summary>
        virtual public object GetLocalObject(CLocationID locationid)
        {
            // Matches when this object's path is a prefix of the requested path. An exact match
            // returns this. A longer path goes to the child hook. A shorter path, or any differing
            // node, returns null. An own path with Count 0 matches every request.
            object retVal = null;
            CLocationID tLocationID = this.LocationID;
            if (tLocationID.Count <= locationid.Count)
            {
                bool runCompare = true;
                for (UInt16 i = 0; i < tLocationID.Count; i++)
                {
                    if (tLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        runCompare = false;
                        break;
                    }
                }
                if (runCompare == true)
                {
                    if (locationid.Count > tLocationID.Count)
                    {
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same prefix rules as GetLocalObject. An exact match copies values only when obj is a
        /// CDivider. Any other obj returns false.
        /// </summary>
        virtual public bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID tLocationID = this.LocationID;
            if (tLocationID.Count <= locationid.Count)
            {
                bool runCompare = true;
                for (UInt16 i = 0; i < tLocationID.Count; i++)
                {
                    if (tLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        runCompare = false;
                        break;
                    }
                }
                if (runCompare == true)
                {
                    if (locationid.Count > tLocationID.Count)
                    {
                        retVal = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CDivider)
                    {
                        SetValues((CDivider)obj);
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The case values match the *_PropertyID metadata. An unknown property id, or a path that
        /// resolves to nothing, returns null.
        /// </summary>
        virtual public object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retVal = null;
            object tDivider = GetLocalObject(locationid);
            if ((tDivider != null) && (tDivider is CDivider))
            {
                switch (propertyid)
                {
                    case 0: /* Name */
                        retVal = Name;
                        break;
                    case 154: /* ID */
                        retVal = ID;
                        break;
                    case 65747: /* Left */
                        retVal = Left;
                        break;
                    case 65748: /* Right */
                        retVal = Right;
                        break;
                    case 65749: /* Top */
                        retVal = Top;
                        break;
                    case 65750: /* Bottom */
                        retVal = Bottom;
                        break;
                    case 65751: /* GPIOPinID */
                        retVal = GPIOPinID;
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// True means the path resolved, not that the value was stored. A setter may ignore the
        /// value, and an unknown property id still returns true. Convert exceptions, such as a
        /// negative number for a UInt32, propagate to the caller.
        /// </summary>
        virtual public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object tDivider = GetLocalObject(locationid);
            if ((tDivider != null) && (tDivider is CDivider))
            {
                switch (propertyid)
                {
                    case 0: /* Name */
                        Name = Convert.ToString(value);
                        break;
                    case 154: /* ID */
                        ID = Convert.ToUInt32(value);
                        break;
                    case 65747: /* Left */
                        Left = Convert.ToDecimal(value);
                        break;
                    case 65748: /* Right */
                        Right = Convert.ToDecimal(value);
                        break;
                    case 65749: /* Top */
                        Top = Convert.ToDecimal(value);
                        break;
                    case 65750: /* Bottom */
                        Bottom = Convert.ToDecimal(value);
                        break;
                    case 65751: /* GPIOPinID */
                        GPIOPinID = Convert.ToUInt32(value);
                        break;
                    
                }
                retVal = true;
            }
            return retVal;
        }
        #endregion

        #region Helper Methods
        /* Name Helper Methods */
        protected bool IsValidName(String name)
        {
            // Accepts 0 to 256 characters, matching Name_Max. Null is rejected.
            bool retVal = true;
            if ((name == null) ||
                (name.Length < 0) ||
                (name.Length > 256))
            {
                //Invalid Name
                retVal = false;
            }
            return retVal;
        }
        /* ID Helper Methods */
        protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;
            if ((id < 0) ||
                (id > 4294967000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if((id % 1 != 0) && (id != 4294967000))
            {
                retVal = false;
            }
            return retVal;
        }
        /* Left Helper Methods */
        protected bool IsValidLeft(decimal left)
        {
            bool retVal = true;
            if ((left < 0) ||
                (left > 50000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if (((int)left % 1 != 0) && ((int)left != 50000))
            {
                retVal = false;
            }
            return retVal;
        }
        /* Right Helper Methods */
        protected bool IsValidRight(decimal right)
        {
            bool retVal = true;
            if ((right < 0) ||
                (right > 50000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if (((int)right % 1 != 0) && ((int)right != 50000))
            {
                retVal = false;
            }
            return retVal;
        }
        /* Top Helper Methods */
        protected bool IsValidTop(decimal top)
        {
            bool retVal = true;
            if ((top < 0) ||
                (top > 50000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if (((int)top % 1 != 0) && ((int)top != 50000))
            {
                retVal = false;
            }
            return retVal;
        }
        /* Bottom Helper Methods */
        protected bool IsValidBottom(decimal bottom)
        {
            bool retVal = true;
            if ((bottom < 0) ||
                (bottom > 50000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if (((int)bottom % 1 != 0) && ((int)bottom != 50000))
            {
                retVal = false;
            }
            return retVal;
        }
        /* "GPIOPinID" Helper Methods */
        protected bool IsValidGPIOPinID(UInt32 gpiopinid)
        {
            bool retVal = true;
            if ((gpiopinid < 0) ||
                (gpiopinid > 4294967000))
            {
                //Must fall between the Min and Max Values.
                retVal = false;
            }
            else if((gpiopinid % 1 != 0) && (gpiopinid != 4294967000))
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>Compares the LocationID object of this object to another LocationID. True means the LocationIDs contain the same values.</summary>
        public bool LocationIDEquals(CLocationID other) 
        {
            return this._LocationID.Equals(other);
        }

        /// <summary>
        /// Hook for subclasses that hold children. Here there are none, so longer paths resolve to
        /// null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Hook for subclasses that hold children. Here no child accepts a value.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        #endregion

        #region INotifyPropertyChanged Member
        /// <summary></summary>
        virtual public event PropertyChangedEventHandler PropertyChanged;

        /// <summary></summary>
        virtual protected void OnPropertyChanged(String name)
        {
            // Nothing is raised without subscribers or while SetPayloadData has notifications
            // switched off.
            if (PropertyChanged != null)
            {
                if (_SendNotification == true)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
        #endregion
    }
}
