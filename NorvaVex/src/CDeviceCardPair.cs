/*
 * Holds a pairing of a device ID with a card type ID, plus an opaque FutureData byte block, and
 * converts it to and from a C1Packet payload of type 0x58. Setters clamp and validate each value,
 * store it in the private struct and raise PropertyChanged; SetDefaultValues, SetPayloadData and
 * most of SetValues fill the object through them. The FutureData setter only accepts arrays no
 * longer than the stored FutureDataLength, which fixes the order those two are assigned in.
 * SetPayloadData can suppress the per-field events through the shared _SendNotification flag and
 * raise one "DeviceCardPair" event instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace NorvaVex
{
    /// <summary>
    /// Instances compare and hash by their stored numeric fields rather than by reference.
    /// </summary>
    public class CDeviceCardPair : IRRoomRObj, INotifyPropertyChanged
    {

        #region Private Structures

        /// <summary>
        /// Sequential layout with Pack=1 asks the marshaler for declaration order with no padding;
        /// this struct is the only storage behind the properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct SDeviceCardPair
        {


            /// <summary>
            /// Raw bytes sent as a nested type-9 payload; the setter rejects arrays longer than
            /// FutureDataLength.
            /// </summary>
            public Byte[] FutureData;
            public UInt32 FutureDataLength;
            //ID of the device
            public UInt32 DeviceID;
            //type of the card
            public UInt16 CardTypeID;
        }

        #endregion
        /// <summary>
        /// Backing store for every property, held inline in this object.
        /// </summary>
        private SDeviceCardPair _DeviceCardPair;
        /// <summary>
        /// Gate read by OnPropertyChanged; only SetPayloadData clears it, and it always restores
        /// true before returning.
        /// </summary>
        private Boolean _SendNotification = true;

        #region Default Constructor and Destructor
        /// <summary>
        /// Starts FutureData as an empty array, then applies the defaults through the setters.
        /// </summary>
        public CDeviceCardPair()
        {
            _DeviceCardPair.FutureDataLength = 0;
            _DeviceCardPair.FutureData = new Byte[_DeviceCardPair.FutureDataLength];

            this.SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor, then copies devicecardpair's fields through SetValues; a
        /// null argument throws.
        /// </summary>
        public CDeviceCardPair(CDeviceCardPair devicecardpair)
            : this()
        {
            this.SetValues(devicecardpair);
        }

        ~CDeviceCardPair()
        {
        }
        #endregion

        #region Public Variables
        /// <summary>
        /// Keeps the caller's array reference without copying. An array longer than
        /// FutureDataLength is dropped silently, with no event.
        /// </summary>
        public Byte[] FutureData
        {
            get
            {
                return _DeviceCardPair.FutureData;
            }
            set
            {
                if (this.IsValidFutureData(value) == true)
                {
                    _DeviceCardPair.FutureData = value;
                    this.OnPropertyChanged("FutureData");
                }
            }
        }

        /// <summary>
        /// Clamps anything above 20971520 down to it; lowering the length leaves a longer
        /// FutureData in place, which then makes IsValid false.
        /// </summary>
        public UInt32 FutureDataLength
        {
            get
            {
                return _DeviceCardPair.FutureDataLength;
            }
            set
            {
                if (value > 20971520)
                {
                    value = 20971520;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                if (this.IsValidFutureDataLength(value) == true)
                {
                    _DeviceCardPair.FutureDataLength = value;
                    this.OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// Every UInt32 is stored, and an event is raised on each assignment, changed or not.
        /// </summary>
        public UInt32 DeviceID
        {
            get
            {
                return _DeviceCardPair.DeviceID;
            }
            set
            {
                if (value > UInt32.MaxValue)
                {
                    value = UInt32.MaxValue;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                if (this.IsValidDeviceID(value) == true)
                {
                    _DeviceCardPair.DeviceID = value;
                    this.OnPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// Every UInt16 is stored, and an event is raised on each assignment, changed or not.
        /// </summary>
        public UInt16 CardTypeID
        {
            get
            {
                return _DeviceCardPair.CardTypeID;
            }
            set
            {
                if (value > UInt16.MaxValue)
                {
                    value = UInt16.MaxValue;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                if (this.IsValidCardTypeID(value) == true)
                {
                    _DeviceCardPair.CardTypeID = value;
                    this.OnPropertyChanged("CardTypeID");
                }
            }
        }

        #endregion

        #region Static Data Access
        /// <summary>
        /// Fixed metadata per field: bounds, default, step, precision, read-only flag, array count,
        /// description and property ID.
        /// </summary>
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
                return 0xcb;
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
                return 0xcc;
            }
        }

        public static UInt32 DeviceID_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 DeviceID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 DeviceID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 DeviceID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DeviceID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean DeviceID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DeviceID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String DeviceID_Description
        {
            get
            {
                return "ID of the device";
            }
        }

        /// <summary>
        /// DeviceID and CardTypeID use consecutive IDs 0x10134 and 0x10135, while the FutureData
        /// pair reuses 0xcb and 0xcc, the same values CDevCard gives its FutureData fields.
        /// </summary>
        public static UInt32 DeviceID_PropertyID
        {
            get
            {
                return 0x10134;
            }
        }

        public static UInt16 CardTypeID_Max
        {
            get
            {
                return UInt16.MaxValue;
            }
        }

        public static UInt16 CardTypeID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 CardTypeID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 CardTypeID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte CardTypeID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean CardTypeID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 CardTypeID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String CardTypeID_Description
        {
            get
            {
                return "Card Type";
            }
        }

        public static UInt32 CardTypeID_PropertyID
        {
            get
            {
                return 0x10135;
            }
        }

        #endregion

        #region Public Accessors
        /// <summary>
        /// FutureData is set before FutureDataLength; an empty array passes the length check
        /// whatever length is stored.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.FutureData = new Byte[0];
            this.FutureDataLength = 0;
            this.DeviceID = 0;
            this.CardTypeID = 0;
        }

        /// <summary>
        /// Allocates a new array and copies the source bytes, so the objects do not share
        /// FutureData. The field is written directly, bypassing the setter's length check and its
        /// event; the other fields go through their setters.
        /// </summary>
        public void SetValues(CDeviceCardPair devicecardpair)
        {
            _DeviceCardPair.FutureData = new Byte[devicecardpair.FutureData.Length];
            devicecardpair.FutureData.CopyTo(FutureData, 0);
            this.FutureDataLength = devicecardpair.FutureDataLength;
            this.DeviceID = devicecardpair.DeviceID;
            this.CardTypeID = devicecardpair.CardTypeID;
        }

        /// <summary>
        /// FutureData content is not compared, so pairs differing only in those bytes are equal.
        /// </summary>
        public override Boolean Equals(Object other)
        {
            return other is CDeviceCardPair &&
                _DeviceCardPair.FutureDataLength == ((CDeviceCardPair)other)._DeviceCardPair.FutureDataLength &&
                _DeviceCardPair.DeviceID == ((CDeviceCardPair)other)._DeviceCardPair.DeviceID &&
                _DeviceCardPair.CardTypeID == ((CDeviceCardPair)other)._DeviceCardPair.CardTypeID;
        }

        /// <summary>
        /// Mixes the three compared fields by multiplying by 397 and XOR-ing, inside unchecked so
        /// overflow wraps instead of throwing; all-zero fields give 0. Leaving FutureData out keeps
        /// the hash consistent with Equals.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                return (_DeviceCardPair.FutureDataLength.GetHashCode() * 397 ^ _DeviceCardPair.DeviceID.GetHashCode()) * 397 ^ _DeviceCardPair.CardTypeID.GetHashCode();
            }
        }

        /// <summary>
        /// Fails when FutureData is longer than FutureDataLength; throws if FutureData is null.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return IsValidFutureData(_DeviceCardPair.FutureData) &&
                IsValidFutureDataLength(_DeviceCardPair.FutureDataLength) &&
                IsValidDeviceID(_DeviceCardPair.DeviceID) &&
                IsValidCardTypeID(_DeviceCardPair.CardTypeID);
        }

        /// <summary>
        /// Body order is the FutureData bytes as a nested type-9 payload at offset 0, then
        /// FutureDataLength, DeviceID and CardTypeID, written by BitConverter in machine byte
        /// order. Unlike CDevCard, no ID comes first. Exceptions are caught and reported as false.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean retVal = true;

            C1Packet.InitPayload(out payload, 0x58, 6);

            try
            {
                C1Packet.SPayload futuredataPayload;
                C1Packet.InitPayload(out futuredataPayload, 9, 1);
                futuredataPayload.Payload = _DeviceCardPair.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredataPayload);

                UInt32 idx = 0;
                // Sum of the widths in write order; it must change together with the writes below
                // and SetPayloadData.
                UInt32 length = futuredataPayload.Header.PayloadLength + C1Packet.SizeOfUInt32 + C1Packet.SizeOfUInt32 + C1Packet.SizeOfUInt16;
                payload.Payload = new Byte[length];
                C1Packet.PayloadToByteArray(futuredataPayload).CopyTo(payload.Payload, idx);
                idx = idx + futuredataPayload.Header.PayloadLength;
                BitConverter.GetBytes(_DeviceCardPair.FutureDataLength).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt32;
                BitConverter.GetBytes(_DeviceCardPair.DeviceID).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt32;
                BitConverter.GetBytes(_DeviceCardPair.CardTypeID).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt16;

                // Recomputes the outer header length from the completed body.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Accepts only payload type 0x58 and reads the fields in GetPayloadData's order. isCopy is
        /// not used by this type's layout. With sendNotifications false, one "DeviceCardPair" event
        /// replaces the per-field events.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean retVal = true;

            if (payload.Header.PayloadType == 0x58)
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }
                    UInt32 idx = 0;
                    // The nested payload starts at offset 0, and ByteArrayToPayload moves idx past
                    // it.
                    C1Packet.SPayload futuredataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref idx);
                    // Setting the length to the incoming array's size first lets the FutureData
                    // setter accept that array.
                    this.FutureDataLength = (UInt32)futuredataPayload.Payload.Length;
                    this.FutureData = futuredataPayload.Payload;
                    // Then replaces that length with the value stored in the packet.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt32;
                    this.DeviceID = BitConverter.ToUInt32(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt32;
                    this.CardTypeID = BitConverter.ToUInt16(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt16;

                    // Restores notifications and raises the combined event only on the silenced
                    // path.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        this.OnPropertyChanged("DeviceCardPair");
                    }

                }
                catch
                {
                    // Any decoding failure re-enables notifications and returns false; fields
                    // already assigned keep their new values.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                    }
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
        #endregion

        #region validation methods
        /// <summary>
        /// Depends on the stored FutureDataLength as well as the argument; with a stored length of
        /// 4, a 5-byte array fails. A null argument throws.
        /// </summary>
        protected Boolean IsValidFutureData(Byte[] futuredata)
        {
            Boolean retVal = true;

            if (futuredata.Length > _DeviceCardPair.FutureDataLength || futuredata.Length > 20971520)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// True from 0 to 20971520 and false above that.
        /// </summary>
        protected Boolean IsValidFutureDataLength(UInt32 futuredatalength)
        {
            Boolean retVal = true;
            if (futuredatalength < 0 || futuredatalength > 20971520)
            {
                retVal = false;
            }
            else
            {
                if ((futuredatalength % 1 == 0) || (futuredatalength == 20971520))
                {

                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true for every UInt32 value.
        /// </summary>
        protected Boolean IsValidDeviceID(UInt32 deviceid)
        {
            Boolean retVal = true;
            if (deviceid < 0 || deviceid > UInt32.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((deviceid % 1 == 0) || (deviceid == UInt32.MaxValue))
                {

                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true for every UInt16 value.
        /// </summary>
        protected Boolean IsValidCardTypeID(UInt16 cardtypeid)
        {
            Boolean retVal = true;
            if (cardtypeid < 0 || cardtypeid > UInt16.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((cardtypeid % 1 == 0) || (cardtypeid == UInt16.MaxValue))
                {

                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }
        #endregion

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads the delegate into a local before testing it, and raises nothing while
        /// _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null) && (_SendNotification == true))
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}
