/*
 * Holds a table record (a name, a status word, a count, an authentication port and an array of
 * CVTableDevice entries) and converts it to and from a C1Packet payload. Scalar values enter
 * through property setters. Each setter clamps to the static _Min/_Max bounds, checks the value
 * with an IsValid helper, resizes the device array through SetVTableDeviceArray and raises
 * PropertyChanged. _VTableDeviceCount and the device array are kept in step by the VTableDevice
 * setter and by SetPayloadData. SetPayloadData reads fields in the same order GetPayloadData
 * writes them, and it can mute per-property events so that it raises one "VTable" event at the
 * end.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace IxteLix
{
    public class CVTable : IVTable, INotifyPropertyChanged
    {
        #region STRUCTURES

        /// <summary>
        /// Backing store for the four scalar values; the devices are held separately in
        /// _VTableDevice. GetPayloadData writes each field by hand, so this layout is not what goes
        /// on the wire.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVTable
        {
            public string Name;
            public uint Status;
            public byte Count;
            public ushort AuthenticationPort;
        }

        #endregion STRUCTURES

        #region INITIAL VALUE AND RANGE DEFINITIONS
        //Name
        public static uint Name_Max { get { return 256; } }
        /// <summary>
        /// These static getters form per-property metadata. Within this class, only the Status,
        /// Count and AuthenticationPort setters read their own _Min and _Max, for clamping. For
        /// Name, the 256-character limit is enforced by the literal in IsValidName.
        /// </summary>
        public static uint Name_Min { get { return 0; } }
        public static uint Name_Default { get { return 1; } }
        public static uint Name_Increment { get { return 1; } }
        public static byte Name_Precision { get { return 1; } }
        public static bool Name_ReadOnly { get { return false; } }
        public static uint Name_ArrayCount { get { return 0; } }
        public static string Name_Description { get { return "Name is the user defined name that will be given to an object."; } }
        public static uint Name_PropertyID { get { return 0; } }

        //Status
        public static uint Status_Max { get { return 4294967000; } }
        /// <summary>
        /// The Status setter clamps values above Status_Max down to it. For example, uint.MaxValue
        /// (4294967295) is stored as 4294967000.
        /// </summary>
        public static uint Status_Min { get { return 0; } }
        public static uint Status_Default { get { return 0; } }
        public static uint Status_Increment { get { return 1; } }
        public static byte Status_Precision { get { return 1; } }
        public static bool Status_ReadOnly { get { return false; } }
        public static uint Status_ArrayCount { get { return 0; } }
        public static string Status_Description { get { return "Status will hold a value that will be a status for whatever object uses this property."; } }
        public static uint Status_PropertyID { get { return 144; } }

        //Count
        public static byte Count_Max { get { return 255; } }
        /// <summary>
        /// Because Count_Min is 1, a zero assigned to Count is stored as 1, including a zero read
        /// from a payload. Count_Max equals byte.MaxValue, so the upper clamp never changes a
        /// value.
        /// </summary>
        public static byte Count_Min { get { return 1; } }
        public static byte Count_Default { get { return 1; } }
        public static byte Count_Increment { get { return 1; } }
        public static byte Count_Precision { get { return 1; } }
        public static bool Count_ReadOnly { get { return false; } }
        public static uint Count_ArrayCount { get { return 0; } }
        public static string Count_Description { get { return "Count is the number of items within the object."; } }
        public static uint Count_PropertyID { get { return 65714; } }

        //AuthenticationPort
        public static ushort AuthenticationPort_Max { get { return 65535; } }
        /// <summary>
        /// AuthenticationPort's bounds span the whole ushort range, so its setter's clamping never
        /// alters a value.
        /// </summary>
        public static ushort AuthenticationPort_Min { get { return 0; } }
        public static ushort AuthenticationPort_Default { get { return 0; } }
        public static ushort AuthenticationPort_Increment { get { return 1; } }
        public static byte AuthenticationPort_Precision { get { return 1; } }
        public static bool AuthenticationPort_ReadOnly { get { return false; } }
        public static uint AuthenticationPort_ArrayCount { get { return 0; } }
        public static string AuthenticationPort_Description { get { return "AuthenticationPort tells the software which port to use for authentication to the system."; } }
        public static uint AuthenticationPort_PropertyID { get { return 65715; } }
        #endregion INITIAL VALUE AND RANGE DEFINITIONS

        #region PRIVATE MEMBERS
        /// <summary>
        /// The length of _VTableDevice should equal _VTableDeviceCount. SetVTableDeviceArray
        /// rebuilds the array from the count, and GetPayloadData writes the count, not the array
        /// length, ahead of the devices.
        /// </summary>
        private SVTable _VTable;
        private CVTableDevice[] _VTableDevice;
        private uint _VTableDeviceCount;
        /// <summary>
        /// SetPayloadData clears this flag to mute events and restores it on both the success and
        /// the exception paths; OnPropertyChanged checks it.
        /// </summary>
        private bool _SendNotification = true;
        #endregion PRIVATE MEMBERS

        #region CONSTRUCTORS
        /// <summary>
        /// Starts from an empty name and zero devices, so the setters called by SetDefaultValues
        /// find a non-null array to resize.
        /// </summary>
        public CVTable()
        {
            _VTable.Name = string.Empty;
            _VTableDeviceCount = 0;
            _VTableDevice = new CVTableDevice[_VTableDeviceCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies through SetValues, so the devices are
        /// deep-copied rather than shared.
        /// </summary>
        public CVTable(CVTable vtable)
            : this()
        {
            SetValues(vtable);
        }
        #endregion CONSTRUCTORS

        #region DESTRUCTOR
        ~CVTable()
        {
        }
        #endregion DESTRUCTOR

        #region PUBLIC PROPERTIES
        public string Name
        {
            get { return _VTable.Name; }
            set
            {
                var tempName = value;
                // A null name, or one longer than 256 characters, is ignored without an exception:
                // the old value stays and no event is raised.
                if (IsValidName(tempName))
                {
                    _VTable.Name = tempName;
                    // Every scalar setter resizes the devices to _VTableDeviceCount, keeping the
                    // existing ones.
                    SetVTableDeviceArray();
                    OnPropertyChanged("Name");
                }
            }
        }
        public uint Status
        {
            get { return _VTable.Status; }
            set
            {
                var tempStatus = value;
                // Clamping comes before validation, so an out-of-range value is stored as the
                // nearest bound instead of being rejected.
                if (tempStatus > Status_Max)
                    tempStatus = Status_Max;
                if (tempStatus < Status_Min)
                    tempStatus = Status_Min;
                if (IsValidStatus(tempStatus))
                {
                    _VTable.Status = tempStatus;
                    SetVTableDeviceArray();
                    OnPropertyChanged("Status");
                }
            }
        }
        public byte Count
        {
            get { return _VTable.Count; }
            set
            {
                var tempCount = value;
                if (tempCount > Count_Max)
                    tempCount = Count_Max;
                if (tempCount < Count_Min)
                    tempCount = Count_Min;
                if (IsValidCount(tempCount))
                {
                    _VTable.Count = tempCount;
                    SetVTableDeviceArray();
                    OnPropertyChanged("Count");
                }
            }
        }
        public ushort AuthenticationPort
        {
            get { return _VTable.AuthenticationPort; }
            set
            {
                var tempAuthenticationPort = value;
                if (tempAuthenticationPort > AuthenticationPort_Max)
                    tempAuthenticationPort = AuthenticationPort_Max;
                if (tempAuthenticationPort < AuthenticationPort_Min)
                    tempAuthenticationPort = AuthenticationPort_Min;
                if (IsValidAuthenticationPort(tempAuthenticationPort))
                {
                    _VTable.AuthenticationPort = tempAuthenticationPort;
                    SetVTableDeviceArray();
                    OnPropertyChanged("AuthenticationPort");
                }
            }
        }
        /// <summary>
        /// Assigning the array also resets _VTableDeviceCount to its length, which keeps the two in
        /// step. The array is stored as given, and a null value throws on Length.
        /// </summary>
        public CVTableDevice[] VTableDevice { get { return _VTableDevice; } set { _VTableDevice = value; _VTableDeviceCount = (uint)value.Length; } }

        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS
        /// <summary>
        /// Resets through the public setters, so each assignment raises PropertyChanged when events
        /// are enabled. It then installs an empty device array, and the VTableDevice setter zeroes
        /// the count.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Name = "";
            Status = 0;
            Count = 1;
            AuthenticationPort = 0;
            _VTableDeviceCount = 0;
            VTableDevice = new CVTableDevice[_VTableDeviceCount];
            for (var i = 0; i < _VTableDevice.Length; i++)
            {
                VTableDevice[i] = new CVTableDevice();
            }
        }

        /// <summary>
        /// Scalars go through the setters, so they are clamped and validated. Devices are
        /// deep-copied with CVTableDevice's copy constructor, and the VTableDevice setter sets the
        /// count to the source length. vtable must not be null.
        /// </summary>
        public void SetValues(CVTable vtable)
        {
            Name = vtable.Name;
            Status = vtable.Status;
            Count = vtable.Count;
            AuthenticationPort = vtable.AuthenticationPort;
            VTableDevice = new CVTableDevice[vtable.VTableDevice.Length];
            for (var i = 0; i < VTableDevice.Length; i++)
            {
                VTableDevice[i] = new CVTableDevice(vtable.VTableDevice[i]);
            }
        }

        /// <summary>
        /// Returns true when other is a CVTable (null fails the is test) with the same four scalar
        /// values and an element-by-element equal device array.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CVTable))
                return false;

            if (_VTable.Name != ((CVTable)other)._VTable.Name)
                return false;

            if (_VTable.Status != ((CVTable)other)._VTable.Status)
                return false;

            if (_VTable.Count != ((CVTable)other)._VTable.Count)
                return false;

            if (_VTable.AuthenticationPort != ((CVTable)other)._VTable.AuthenticationPort)
                return false;

            if (!VTableDeviceEquals(((CVTable)other)._VTableDevice))
                return false;

            return true;
        }
        /// <summary>
        /// Hashes only Status, which Equals also compares, so equal tables always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return _VTable.Status.GetHashCode();
        }
        /// <summary>
        /// When the name is empty, it falls back to object's default text, the type name.
        /// </summary>
        public override string ToString()
        {
            var name = Name;
            if (name == string.Empty)
                name = base.ToString();
            return name;
        }

        /// <summary>
        /// Rechecks the stored scalars with the same helpers the setters use; the devices are not
        /// checked.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidName(_VTable.Name) &&
                   IsValidStatus(_VTable.Status) &&
                   IsValidCount(_VTable.Count) &&
                   IsValidAuthenticationPort(_VTable.AuthenticationPort);
        }

        /// <summary>
        /// Writes the name as a nested string payload, then Status in 4 bytes, Count in 1,
        /// AuthenticationPort in 2 and the device count in 4, followed by each device's payload in
        /// order. BitConverter uses the machine's byte order. Any exception makes the method return
        /// false, possibly with payload only partly filled.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            var status = true;
            C1Packet.InitPayload(out payload, 0x3E, 3); //62 = vtable
            try
            {
                var tempNamePayload = C1Packet.CreateStringPayload(_VTable.Name, 0);
                uint tempVTableDeviceSize = 0;
                var tempVTableDevicePayload = new C1Packet.SPayload[_VTableDevice.Length];
                // Devices are serialized first so that their total size is known before the buffer
                // is allocated.
                for (var i = 0; i < _VTableDevice.Length; i++)
                {
                    _VTableDevice[i].GetPayloadData(out tempVTableDevicePayload[i]);
                    tempVTableDeviceSize += tempVTableDevicePayload[i].Header.PayloadLength;
                }

                uint payloadIndex = 0;
                // Example: a 12-byte name payload and two devices of 20 bytes each give 12 + 4 + 1
                // + 2 + 4 + 40 = 63 bytes.
                var payloadSize = tempNamePayload.Header.PayloadLength + 4 + 1 + 2 + 4 + tempVTableDeviceSize;
                payload.Payload = new byte[payloadSize];

                C1Packet.PayloadToByteArray(tempNamePayload).CopyTo(payload.Payload, payloadIndex);
                // Offsets advance by Header.PayloadLength, so the layout relies on that value
                // matching the length of the array that PayloadToByteArray returns.
                payloadIndex += tempNamePayload.Header.PayloadLength;
                BitConverter.GetBytes(_VTable.Status).CopyTo(payload.Payload, payloadIndex); payloadIndex += 4;
                payload.Payload[payloadIndex++] = _VTable.Count;
                BitConverter.GetBytes(_VTable.AuthenticationPort).CopyTo(payload.Payload, payloadIndex); payloadIndex += 2;
                BitConverter.GetBytes(_VTableDeviceCount).CopyTo(payload.Payload, payloadIndex); payloadIndex += 4;
                for (var i = 0; i < tempVTableDevicePayload.Length; i++)
                {
                    C1Packet.PayloadToByteArray(tempVTableDevicePayload[i]).CopyTo(payload.Payload, payloadIndex);
                    payloadIndex += tempVTableDevicePayload[i].Header.PayloadLength;
                }

                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Reads fields in the order GetPayloadData writes them; any payload type other than 62
        /// returns false. With isCopy set, the name is still parsed so the offset advances, but it
        /// is not assigned. Both flags are passed on to each device.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            var status = true;
            if (payload.Header.PayloadType == 62) //62 = vtable
            {
                try
                {
                    // When muted, per-property events are suppressed and replaced by a single
                    // "VTable" event after parsing.
                    if (!sendNotifications)
                        _SendNotification = false;

                    uint payloadIndex = 0;
                    var tempNamePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadIndex);
                    if (!isCopy)
                        Name = System.Text.Encoding.UTF8.GetString(tempNamePayload.Payload);
                    // Scalars go through their setters, so out-of-range values are clamped. For
                    // example, a Count byte of 0 becomes 1.
                    Status = BitConverter.ToUInt32(payload.Payload, (int)payloadIndex); payloadIndex += 4;
                    Count = payload.Payload[payloadIndex++];
                    AuthenticationPort = BitConverter.ToUInt16(payload.Payload, (int)payloadIndex); payloadIndex += 2;
                    var tempVTableDeviceCount = BitConverter.ToUInt32(payload.Payload, (int)payloadIndex); payloadIndex += 4;
                    // Compares the device count with the number of unread bytes. Example: with 30
                    // bytes and the offset at 20, at most 10 devices are allowed. A count of 15
                    // throws, and the catch returns false.
                    if (tempVTableDeviceCount > payload.Payload.Length - payloadIndex)
                        throw new ArgumentOutOfRangeException("payload");
                    _VTableDeviceCount = tempVTableDeviceCount;
                    // The array is replaced directly, not through the VTableDevice setter; the
                    // count is stored just before, so the two agree.
                    _VTableDevice = new CVTableDevice[_VTableDeviceCount];
                    for (var i = 0; i < _VTableDeviceCount; i++)
                    {
                        var tempVTableDevicePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadIndex);
                        VTableDevice[i] = new CVTableDevice();
                        // A device that fails to parse stops the loop and makes the method return
                        // false.
                        if (!VTableDevice[i].SetPayloadData(tempVTableDevicePayload, isCopy, sendNotifications))
                        {
                            status = false;
                            break;
                        }
                    }

                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // Raised even when the device loop stopped early on a failure.
                        OnPropertyChanged("VTable");
                    }
                }
                catch
                {
                    // Restores events so that an exception cannot leave the object muted.
                    if (!sendNotifications) { _SendNotification = true; }
                    status = false;
                }
            }
            else
                status = false;
            return status;
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS
        /// <summary>
        /// The effective rule is a non-null string of at most 256 characters; the empty string
        /// passes.
        /// </summary>
        protected bool IsValidName(string name)
        {
            var status = true;
            if ((name == null) || (name.Length < 0) || (name.Length > 256))
                status = false;
            return status;
        }
        /// <summary>
        /// Accepts exactly the values from 0 to 4294967000, the same range the Status setter clamps
        /// to.
        /// </summary>
        protected bool IsValidStatus(uint status)
        {
            var retStatus = true;
            if ((status < 0) || (status > 4294967000))
                retStatus = false;
            else if (((status - 0) % 1) != 0)
            {
                if (status != 4294967000)
                    retStatus = false;
            }
            return retStatus;
        }
        /// <summary>
        /// Accepts 1 to 255, that is, every byte except 0, matching Count_Min and Count_Max.
        /// </summary>
        protected bool IsValidCount(byte count)
        {
            var status = true;
            if ((count < 1) || (count > 255))
                status = false;
            else if (((count - 1) % 1) != 0)
            {
                if (count != 255)
                    status = false;
            }
            return status;
        }
        /// <summary>
        /// Every ushort passes, because the range checks cover the whole span of the type.
        /// </summary>
        protected bool IsValidAuthenticationPort(ushort authenticationport)
        {
            var status = true;
            if ((authenticationport < 0) || (authenticationport > 65535))
                status = false;
            else if (((authenticationport - 0) % 1) != 0)
            {
                if (authenticationport != 65535)
                    status = false;
            }
            return status;
        }

        /// <summary>
        /// Fills the array up to its count with default devices, keeping any existing ones. Called by
        /// every scalar setter.
        /// </summary>
        private void SetVTableDeviceArray()
        {
            // Example: with a count of 3 and an old array of length 2, entries 0 and 1 are kept
            // and entry 2 is new. When the count is below the old length, the extra entries are
            // dropped.
            var oldVTableDevice = _VTableDevice;
            _VTableDevice = new CVTableDevice[_VTableDeviceCount];
            for (var i = 0; i < _VTableDeviceCount; i++)
            {
                if (oldVTableDevice != null && i < oldVTableDevice.Length && oldVTableDevice[i] != null)
                    _VTableDevice[i] = oldVTableDevice[i];
                else
                    _VTableDevice[i] = new CVTableDevice();
            }
        }
        /// <summary>
        /// Lengths must match before the elements are compared with CVTableDevice.Equals. Two empty
        /// arrays are equal, and a null other throws.
        /// </summary>
        public bool VTableDeviceEquals(CVTableDevice[] other)
        {
            var status = true;
            if (other.Length != _VTableDevice.Length)
                return false;
            for (var i = 0; i < other.Length; i++)
            {
                status = _VTableDevice[i].Equals(other[i]);
                if (!status)
                    break;
            }
            return status;
        }
        #endregion PRIVATE METHODS

        #region INotifyPropertyChanged IMPLEMENTATION
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is a subscriber and SetPayloadData has not muted
        /// events.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion INotifyPropertyChanged IMPLEMENTATION
    }
}
