using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxteLix
{
    // Delay


    /// <summary>
    /// Delay class definition
    /// </summary>
    public class CDelay : IDelay, System.ComponentModel.INotifyPropertyChanged
    {
        #region Data Structure
        /// <summary>
        /// Backing fields for one delay object. The wire layout is not read from this struct;
        /// GetPayloadData and SetPayloadData write and read each field by hand.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
        Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct SDelay
        {
            public uint ID;
            public byte Enable;
            /// <summary>
            /// Kept as decimal so the 0.5 ms step check is exact. On the wire it travels as a
            /// four-byte float inside a 16-byte slot.
            /// </summary>
            public decimal DelayTiming;
        }
        #endregion

        #region Members
        /// <summary>
        /// All property setters write here only after clamping and validation. A rejected value
        /// leaves the old one in place and raises no event.
        /// </summary>
        SDelay _Delay;
        CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Cleared by SetPayloadData when notifications are turned off, so a bulk load raises one
        /// "Delay" event instead of one per property.
        /// </summary>
        bool _SendNotification = true;
        #endregion

        #region Constructors - Destructors
        public CDelay()
        {
            SetDefaultValues();
        }

        public CDelay(CDelay delay)
            : this()
        {
            SetValues(delay);
        }

        ~CDelay()
        {

        }

        #endregion

        #region Properties


        // ID - ID is a value that will uniquely identify an object.
        public uint ID
        {
            get { return _Delay.ID; }

            set
            {

                // ID_Max is 4294967000, below uint.MaxValue, so 4294967295 is stored as 4294967000
                // rather than rejected.
                uint tempID = value; // used for clamping min/max values...
                if (tempID > CDelay.ID_Max)
                {
                    tempID = CDelay.ID_Max;
                }
                if (tempID < CDelay.ID_Min)
                {
                    tempID = CDelay.ID_Min;
                }

                // With an increment of 1 every clamped ID passes, so this check only matters if
                // the limits change.
                if (IsValidID(tempID))
                {
                    _Delay.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }

        // Enable - Enable will turn on or off the delay. 0 = off, 1 = on, 2 = toggle (used in commands only).
        public byte Enable
        {
            get { return _Delay.Enable; }

            set
            {
                // Only 0, 1 and 2 are accepted. Any other byte is ignored with no event.
                if (IsValidEnable(value))
                {
                    // Toggle: 2 is never stored. It flips the stored value, so the stored value
                    // stays 0 or 1 as long as it starts there.
                    if (value == 2)
                    {
                        if (_Delay.Enable == 0)
                            _Delay.Enable++;
                        else
                            _Delay.Enable--;
                    }
                    else
                    {
                        _Delay.Enable = value;
                    }

                    OnPropertyChanged("Enable");
                }
            }
        }

        // DelayTiming - DelayTiming will set the amount of time in ms to delay the audio stream.
        public decimal DelayTiming
        {
            get { return _Delay.DelayTiming; }

            set
            {

                // Clamped first, so 300 becomes 250.00 and -5 becomes 0.00. Only off-step values
                // such as 12.3 are then rejected.
                decimal tempDelayTiming = value; // used for clamping min/max values...
                if (tempDelayTiming > CDelay.DelayTiming_Max)
                {
                    tempDelayTiming = CDelay.DelayTiming_Max;
                }
                if (tempDelayTiming < CDelay.DelayTiming_Min)
                {
                    tempDelayTiming = CDelay.DelayTiming_Min;
                }

                // A rejected value keeps the previous delay and raises no event.
                if (IsValidDelayTiming(tempDelayTiming))
                {
                    _Delay.DelayTiming = tempDelayTiming;
                    OnPropertyChanged("DelayTiming");
                }
            }
        }

        // Location ID
        public CLocationID LocationID { get { return _LocationID; } set { _LocationID = value; } }
        #endregion

        #region Static Property Fields
        // ID
        public static uint ID_Max { get { return 4294967000; } }
        public static uint ID_Min { get { return 0; } }
        public static uint ID_Default { get { return 0; } }
        public static uint ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static uint ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        /// <summary>
        /// The PropertyID values must match the case labels in GetValue and SetValue, which repeat
        /// them as literals.
        /// </summary>
        public static uint ID_PropertyID { get { return 154; } }


        // Enable
        public static byte Enable_Max { get { return 2; } }
        public static byte Enable_Min { get { return 0; } }
        public static byte Enable_Default { get { return 0; } }
        public static byte Enable_Increment { get { return 1; } }
        public static byte Enable_Precision { get { return 1; } }
        public static bool Enable_ReadOnly { get { return false; } }
        public static uint Enable_ArrayCount { get { return 0; } }
        public static string Enable_Description { get { return "Enable will turn on or off the delay. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
        public static uint Enable_PropertyID { get { return 65622; } }


        // DelayTiming
        public static decimal DelayTiming_Max { get { return 250.00M; } }
        public static decimal DelayTiming_Min { get { return 0.00M; } }
        public static decimal DelayTiming_Default { get { return 0.00M; } }
        /// <summary>
        /// Delay values are accepted only in 0.5 ms steps; see IsValidDelayTiming for the
        /// arithmetic.
        /// </summary>
        public static decimal DelayTiming_Increment { get { return 0.50M; } }
        public static byte DelayTiming_Precision { get { return 1; } }
        public static bool DelayTiming_ReadOnly { get { return false; } }
        public static uint DelayTiming_ArrayCount { get { return 0; } }
        public static string DelayTiming_Description { get { return "DelayTiming will set the amount of time in ms to delay the audio stream."; } }
        public static uint DelayTiming_PropertyID { get { return 65891; } }
        #endregion

        #region Methods
        /// <summary>
        /// Goes through the setters, so defaults pass the same validation. Listeners already
        /// attached receive a change event for each property.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0;
            Enable = 0;
            DelayTiming = 0.00M;
            LocationID.SetDefaultValues();
        }

        public void SetValues(CDelay delay)
        {
            ID = delay.ID;
            Enable = delay.Enable;
            DelayTiming = delay.DelayTiming;
            // A new CLocationID is built from the source's path, so this object and the source do
            // not hold the same instance.
            LocationID = new CLocationID(delay.LocationID);
        }

        public override bool Equals(object other)
        {
            bool equal = other is CDelay;
            equal = equal && (_Delay.ID == ((CDelay)other)._Delay.ID);
            equal = equal && (_Delay.Enable == ((CDelay)other)._Delay.Enable);
            equal = equal && (_Delay.DelayTiming == ((CDelay)other)._Delay.DelayTiming);
            // Location is part of equality. Two delays with the same values at different paths are
            // not equal.
            equal = equal && _LocationID.Equals(((CDelay)other)._LocationID);

            return equal;
        }

        public override int GetHashCode()
        {
            return _Delay.ID.GetHashCode();
        }
        #region Serialization and Validation


        /// <summary>
        /// The checks are joined with &amp;&amp;, so this returns true only when every field passes.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidID(_Delay.ID) &&
                IsValidEnable(_Delay.Enable) &&
                IsValidDelayTiming(_Delay.DelayTiming));
        }


        /// <summary>
        /// Payload type 35. Returns false instead of throwing if building the bytes fails.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;
            // Initialize constant values
            C1Packet.InitPayload(out payload, 35, 3);
            try
            {
                // get property payloads
                C1Packet.SPayload locationidPayload; _LocationID.GetPayloadData(out locationidPayload);
                // Calculate Packet length
                uint position = (uint)0;
                // Fixed part is 21 bytes: ID 4 + Enable 1 + DelayTiming slot 16, followed by the
                // nested location payload.
                uint payloadlen = (uint)21 + locationidPayload.Header.PayloadLength;
                // get packet length and allocate storage
                payload.Payload = new byte[payloadlen];
                // get packet data
                BitConverter.GetBytes(_Delay.ID).CopyTo(payload.Payload, position); position += 4;
                payload.Payload[position++] = _Delay.Enable;
                // Only the four float bytes are written. The position still advances by 16, and
                // SetPayloadData skips the same 16 bytes on read.
                BitConverter.GetBytes((float)_Delay.DelayTiming).CopyTo(payload.Payload, position); position += 16; //  -- Manual Copy
                C1Packet.PayloadToByteArray(locationidPayload).CopyTo(payload.Payload, position); position += locationidPayload.Header.PayloadLength;


                // Header length is set only after the byte array is filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// isCopy keeps this object's own ID and LocationID while taking the other values from the
        /// packet. sendNotifications false batches events into a single "Delay" event.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false,
            bool sendNotifications = true)
        {
            bool success = true;
            // A payload of any other type is refused without touching any field.
            if (payload.Header.PayloadType == (ushort)35)
            {
                try
                {
                    if (sendNotifications == false)
                        _SendNotification = false;

                    uint position = (uint)0;
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)position);
                    };
                    // The position advances even when the ID is skipped, so later fields stay
                    // aligned.
                    position += 4;
                    Enable = payload.Payload[position++];
                    // The float is widened back to decimal and must still land on a 0.5 ms step,
                    // or the setter keeps the old value.
                    DelayTiming = (decimal)BitConverter.ToSingle(payload.Payload, (int)position); position += 16;


                    // ByteArrayToPayload advances position past the nested payload through the ref
                    // argument.
                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref position);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);
                    }

                    // Notifications are restored before the single summary event, otherwise that
                    // event would also be suppressed.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Delay");
                    }
                }
                catch
                {
                    if (sendNotifications == false) { _SendNotification = true; }
                    success = false;
                }
            }
            else
            { success = false; }
            return success;
        }


        /// <summary>
        /// Builds this object's path as the parent's nodes plus one node for itself (ObjectID = ID,
        /// Type 25). With addNode false nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode nodeInfo = new CIDNode(); nodeInfo.ObjectID = ID; nodeInfo.Type = (ushort)25;
                CIDNode[] locationNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    locationNodes[i] = nodes[i];
                }
                locationNodes[locationNodes.Length - 1] = nodeInfo;
                // Count and IDNode are set before serializing, so TotalSize reflects the new path
                // length.
                LocationID.VersionNumber = (byte)1;
                LocationID.Count = (byte)locationNodes.Length;
                LocationID.IDNode = locationNodes;

                C1Packet.SPayload payload;
                // TotalSize comes from the serialized size of the location payload, so it must be
                // computed after the nodes are in place.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        #endregion // Packet Methods

        /// <summary>
        /// Prefix match. This object's path must equal the first Count nodes of the requested path.
        /// An equal-length match returns this object; a longer one is passed to the child lookup,
        /// which returns null here.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            CLocationID locationID = LocationID;
            // If the requested path is shorter than this object's own path, it cannot address this
            // object or anything under it, so the result is null.
            if (locationID.Count <= locationid.Count)
            {
                bool equal = true;
                for (ushort index = 0; index < locationID.Count; index++)
                {
                    if (!locationID.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        equal = false;
                        break;
                    }
                }
                if (equal)
                {
                    // Example: if this object's path has 2 nodes and the request has 3, the
                    // request goes to the child lookup.
                    if (locationid.Count > locationID.Count)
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
        /// Uses the same prefix match as GetLocalObject. On an exact match the values are copied in
        /// only when obj is a CDelay, otherwise false.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;
            CLocationID locationID = LocationID;
            if (locationID.Count <= locationid.Count)
            {
                bool equal = true;
                for (ushort index = 0; index < locationID.Count; index++)
                {
                    if (!locationID.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        equal = false;
                        break;
                    }
                }
                if (equal)
                {
                    if (locationid.Count > locationID.Count)
                    {
                        success = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if ((obj as CDelay) != null)
                        {
                            SetValues((CDelay)obj);
                            success = true;
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Returns null when the path does not resolve or the property ID is not one of 154, 65622
        /// or 65891.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object value = null;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj as CDelay != null)
                {
                    switch (propertyid)
                    {

                        case 154: //ID
                            {
                                value = ID;
                            }
                            break;

                        case 65622: //Enable
                            {
                                value = Enable;
                            }
                            break;

                        case 65891: //DelayTiming
                            {
                                value = DelayTiming;
                            }
                            break;

                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Values pass through the property setters, so they are clamped and validated the same
        /// way. Convert throws on values it cannot convert.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool success = false;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj as CDelay != null)
                {
                    switch (propertyid)
                    {

                        case 154: //ID
                            {
                                ID = Convert.ToUInt32(value);
                            }
                            break;

                        case 65622: //Enable
                            {
                                Enable = Convert.ToByte(value);
                            }
                            break;

                        case 65891: //DelayTiming
                            {
                                DelayTiming = Convert.ToDecimal(value);
                            }
                            break;


                    }
                    // True once the target is a CDelay, whether or not the property ID matched a
                    // case.
                    success = true;
                }
            }
            return success;
        }
        #endregion

        #region Validation Methods

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if ((id < CDelay.ID_Min) || (id > CDelay.ID_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((id % CDelay.ID_Increment != 0) && (id != CDelay.ID_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidEnable(byte enable)
        {
            bool isValid = true;
            if ((enable < CDelay.Enable_Min) || (enable > CDelay.Enable_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((enable % CDelay.Enable_Increment != 0) && (enable != CDelay.Enable_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidDelayTiming(decimal delaytiming)
        {
            bool isValid = true;
            // Scaled by 1000 to compare as whole numbers. For example, 12.5 ms becomes 12500 and
            // the limits become 0 and 250000.
            if ((Convert.ToInt64(delaytiming * 1000) < Convert.ToInt64(CDelay.DelayTiming_Min * 1000)) || (Convert.ToInt64(delaytiming * 1000) > Convert.ToInt64(CDelay.DelayTiming_Max * 1000))) // values must be within range
            {
                isValid = false;
            }
            else if ((Convert.ToInt64(delaytiming * 1000) % Convert.ToInt64(CDelay.DelayTiming_Increment * 1000) != 0) && (delaytiming != CDelay.DelayTiming_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Delay objects have no children in this class, so any longer path resolves to null unless
        /// a subclass overrides this.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        #endregion



        #region Notification Code
        // The PropertyChanged event
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set property accessor of each property.
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are raised only when someone has subscribed and no bulk load is in progress.
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }  
        #endregion

    }// class CDelay
}
