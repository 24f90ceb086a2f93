/*
 * Holds one card record (its ID, the device and slot it sits in, its type, a channel count and an
 * opaque FutureData byte block) and converts it to and from a C1Packet payload of type 0x66. Each
 * public setter clamps and validates its value, stores it in the private struct and raises
 * PropertyChanged. SetDefaultValues, SetPayloadData and most of SetValues fill the object through
 * those setters. The FutureData setter rejects arrays longer than the stored FutureDataLength, so
 * code that fills both must set the length first. SetPayloadData can silence the per-field events
 * through the shared _SendNotification flag and raise a single combined one instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace NorvaVex
{
    /// <summary>
    /// Exposes each card field as a notifying property and compares instances by their stored
    /// numeric fields rather than by reference.
    /// </summary>
    public class CDevCard : IRRoomRObj, INotifyPropertyChanged
    {

        #region Private Structures

        /// <summary>
        /// Sequential layout with Pack=1 asks the marshaler to keep the fields in declaration order
        /// with no padding; this struct is the only storage behind the public properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct SDevCard
        {
            //uuid of the card
            public UInt32 ID;


            /// <summary>
            /// Raw bytes that GetPayloadData wraps as a nested payload of type 9; the setter only
            /// accepts arrays no longer than FutureDataLength.
            /// </summary>
            public Byte[] FutureData;
            /// <summary>
            /// Limit on FutureData's length, capped at 20971520 by its setter; it is also written
            /// to the packet as its own field after the nested payload.
            /// </summary>
            public UInt32 FutureDataLength;
            //device id
            public UInt32 IDofDevice;
            //slot number
            public UInt16 DeviceSlot;
            //type
            public UInt16 DevCardType;

            /// <summary>
            /// Kept between 0 and 1024 by the setter's clamp.
            /// </summary>
            public UInt16 DanteChannelCount;
        }

        #endregion
        /// <summary>
        /// Backing store for every property; as a struct it lives inline in this object, so writing
        /// _DevCard.X changes this instance directly.
        /// </summary>
        private SDevCard _DevCard;
        /// <summary>
        /// Gate checked by OnPropertyChanged; only SetPayloadData clears it, and it sets it back to
        /// true on both success and failure.
        /// </summary>
        private Boolean _SendNotification = true;

        #region Default Constructor and Destructor
        /// <summary>
        /// Starts FutureData as an empty array instead of null, then applies the defaults through
        /// the setters.
        /// </summary>
        public CDevCard()
        {
            _DevCard.FutureDataLength = 0;
            _DevCard.FutureData = new Byte[_DevCard.FutureDataLength];

            this.SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first, then copies every field from devcard through
        /// SetValues; a null devcard throws.
        /// </summary>
        public CDevCard(CDevCard devcard)
            : this()
        {
            this.SetValues(devcard);
        }

        ~CDevCard()
        {
        }
        #endregion

        #region Public Variables
        /// <summary>
        /// Every UInt32 passes the clamp and IsValidID, so any value is stored, and
        /// PropertyChanged("ID") is raised even when the new value equals the old one.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _DevCard.ID;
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
                if (this.IsValidID(value) == true)
                {
                    _DevCard.ID = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Stores the caller's array reference without copying it, so later changes to that array
        /// show through. An array longer than FutureDataLength is ignored and raises no event. A
        /// null array throws inside the validator.
        /// </summary>
        public Byte[] FutureData
        {
            get
            {
                return _DevCard.FutureData;
            }
            set
            {
                if (this.IsValidFutureData(value) == true)
                {
                    _DevCard.FutureData = value;
                    this.OnPropertyChanged("FutureData");
                }
            }
        }

        /// <summary>
        /// Values above 20971520 are clamped to it, so setting 30000000 stores 20971520. Lowering
        /// the length does not trim FutureData, so the array can end up longer than this value,
        /// after which IsValid returns false.
        /// </summary>
        public UInt32 FutureDataLength
        {
            get
            {
                return _DevCard.FutureDataLength;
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
                    _DevCard.FutureDataLength = value;
                    this.OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// Any UInt32 is accepted and stored, with an event on every assignment.
        /// </summary>
        public UInt32 IDofDevice
        {
            get
            {
                return _DevCard.IDofDevice;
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
                if (this.IsValidIDofDevice(value) == true)
                {
                    _DevCard.IDofDevice = value;
                    this.OnPropertyChanged("IDofDevice");
                }
            }
        }

        /// <summary>
        /// Any UInt16 is accepted and stored, with an event on every assignment.
        /// </summary>
        public UInt16 DeviceSlot
        {
            get
            {
                return _DevCard.DeviceSlot;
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
                if (this.IsValidDeviceSlot(value) == true)
                {
                    _DevCard.DeviceSlot = value;
                    this.OnPropertyChanged("DeviceSlot");
                }
            }
        }

        /// <summary>
        /// Any UInt16 is accepted and stored, with an event on every assignment.
        /// </summary>
        public UInt16 DevCardType
        {
            get
            {
                return _DevCard.DevCardType;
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
                if (this.IsValidDevCardType(value) == true)
                {
                    _DevCard.DevCardType = value;
                    this.OnPropertyChanged("DevCardType");
                }
            }
        }

        /// <summary>
        /// Values above 1024 are clamped, so 5000 is stored as 1024; values from 0 to 1024 pass
        /// unchanged.
        /// </summary>
        public UInt16 DanteChannelCount
        {
            get
            {
                return _DevCard.DanteChannelCount;
            }
            set
            {
                if (value > 1024)
                {
                    value = 1024;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                if (this.IsValidDanteChannelCount(value) == true)
                {
                    _DevCard.DanteChannelCount = value;
                    this.OnPropertyChanged("DanteChannelCount");
                }
            }
        }

        #endregion

        #region Static Data Access
        /// <summary>
        /// Fixed per-field metadata starts here: bounds, default, step, precision, read-only flag,
        /// array count, description text and a numeric property ID, with bounds matching the
        /// setters' limits.
        /// </summary>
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

        /// <summary>
        /// Each field has its own property ID constant of this kind.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 0x9a;
            }
        }

        /// <summary>
        /// Same 20971520 figure that IsValidFutureData uses as the hard cap on the array's length.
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

        /// <summary>
        /// Matches the clamp applied in the FutureDataLength setter.
        /// </summary>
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

        /// <summary>
        /// Covers the full UInt32 range, as the setter accepts every value.
        /// </summary>
        public static UInt32 IDofDevice_Max
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        public static UInt32 IDofDevice_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 IDofDevice_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 IDofDevice_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte IDofDevice_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean IDofDevice_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 IDofDevice_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String IDofDevice_Description
        {
            get
            {
                return "ID of the device the card is plugged into";
            }
        }

        public static UInt32 IDofDevice_PropertyID
        {
            get
            {
                return 0x10176;
            }
        }

        /// <summary>
        /// Covers the full UInt16 range, as the setter accepts every value.
        /// </summary>
        public static UInt16 DeviceSlot_Max
        {
            get
            {
                return UInt16.MaxValue;
            }
        }

        public static UInt16 DeviceSlot_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DeviceSlot_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DeviceSlot_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DeviceSlot_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean DeviceSlot_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DeviceSlot_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String DeviceSlot_Description
        {
            get
            {
                return "Number of the slot the devCard is plugged into";
            }
        }

        public static UInt32 DeviceSlot_PropertyID
        {
            get
            {
                return 0x10177;
            }
        }

        /// <summary>
        /// Covers the full UInt16 range, as the setter accepts every value.
        /// </summary>
        public static UInt16 DevCardType_Max
        {
            get
            {
                return UInt16.MaxValue;
            }
        }

        public static UInt16 DevCardType_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DevCardType_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DevCardType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DevCardType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean DevCardType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DevCardType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String DevCardType_Description
        {
            get
            {
                return "Type of the DevCard.  An enumeration found in DeviceCardInfo";
            }
        }

        public static UInt32 DevCardType_PropertyID
        {
            get
            {
                return 0x10178;
            }
        }

        /// <summary>
        /// Matches the 1024 clamp in the DanteChannelCount setter and its validator.
        /// </summary>
        public static UInt16 DanteChannelCount_Max
        {
            get
            {
                return 1024;
            }
        }

        public static UInt16 DanteChannelCount_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DanteChannelCount_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 DanteChannelCount_Increment
        {
            get
            {
                return 1;
            }
        }

        public static Byte DanteChannelCount_Precision
        {
            get
            {
                return 1;
            }
        }

        public static Boolean DanteChannelCount_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DanteChannelCount_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static String DanteChannelCount_Description
        {
            get
            {
                return "ChannelCount will state the number of channels that a specific object contains.";
            }
        }

        /// <summary>
        /// The IDs for IDofDevice through DanteChannelCount run consecutively from 0x10176 to
        /// 0x10179; ID, FutureData and FutureDataLength use lower values.
        /// </summary>
        public static UInt32 DanteChannelCount_PropertyID
        {
            get
            {
                return 0x10179;
            }
        }

        #endregion

        #region Public Accessors
        /// <summary>
        /// Each default goes through its setter and raises PropertyChanged while notifications are
        /// on. FutureData is assigned before FutureDataLength, which passes because an empty array
        /// is never longer than any stored length.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.ID = 0;
            this.FutureData = new Byte[0];
            this.FutureDataLength = 0;
            this.IDofDevice = 0;
            this.DeviceSlot = 0;
            this.DevCardType = 0;
            this.DanteChannelCount = 0;
        }

        /// <summary>
        /// Allocates a fresh array and copies devcard's FutureData bytes into it, so the two
        /// objects do not share one array. That array is written to the field directly, skipping
        /// the setter's length check (FutureDataLength has not been copied yet) and raising no
        /// FutureData event. The remaining fields go through their setters. A null devcard throws.
        /// </summary>
        public void SetValues(CDevCard devcard)
        {
            this.ID = devcard.ID;
            _DevCard.FutureData = new Byte[devcard.FutureData.Length];
            // FutureData here reads the getter, which returns the array allocated just above.
            devcard.FutureData.CopyTo(FutureData, 0);
            this.FutureDataLength = devcard.FutureDataLength;
            this.IDofDevice = devcard.IDofDevice;
            this.DeviceSlot = devcard.DeviceSlot;
            this.DevCardType = devcard.DevCardType;
            this.DanteChannelCount = devcard.DanteChannelCount;
        }

        /// <summary>
        /// Compares every stored field except the FutureData bytes, so two cards that differ only
        /// in FutureData content count as equal.
        /// </summary>
        public override Boolean Equals(Object other)
        {
            return other is CDevCard &&
                _DevCard.ID == ((CDevCard)other)._DevCard.ID &&
                _DevCard.FutureDataLength == ((CDevCard)other)._DevCard.FutureDataLength &&
                _DevCard.IDofDevice == ((CDevCard)other)._DevCard.IDofDevice &&
                _DevCard.DeviceSlot == ((CDevCard)other)._DevCard.DeviceSlot &&
                _DevCard.DevCardType == ((CDevCard)other)._DevCard.DevCardType &&
                _DevCard.DanteChannelCount == ((CDevCard)other)._DevCard.DanteChannelCount;
        }

        /// <summary>
        /// Hashes ID alone; Equals requires equal IDs, so equal objects always share a hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return _DevCard.ID.GetHashCode();
        }

        /// <summary>
        /// True only if every field passes its validator. For stored values, the check that can
        /// fail is FutureData being longer than FutureDataLength; a null FutureData throws.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return IsValidID(_DevCard.ID) &&
                IsValidFutureData(_DevCard.FutureData) &&
                IsValidFutureDataLength(_DevCard.FutureDataLength) &&
                IsValidIDofDevice(_DevCard.IDofDevice) &&
                IsValidDeviceSlot(_DevCard.DeviceSlot) &&
                IsValidDevCardType(_DevCard.DevCardType) &&
                IsValidDanteChannelCount(_DevCard.DanteChannelCount);
        }

        /// <summary>
        /// Builds a type-0x66 payload whose body holds, in order: ID, the FutureData bytes wrapped
        /// as a nested type-9 payload, FutureDataLength, IDofDevice, DeviceSlot, DevCardType and
        /// DanteChannelCount. Each number is written with BitConverter in the machine's byte order.
        /// SetPayloadData reads the same order back. Any exception is caught and reported as false.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean retVal = true;

            // The payload is initialized before the try, so the out parameter is assigned even
            // when serialization fails.
            C1Packet.InitPayload(out payload, 0x66, 6);

            try
            {
                C1Packet.SPayload futuredataPayload;
                C1Packet.InitPayload(out futuredataPayload, 9, 1);
                futuredataPayload.Payload = _DevCard.FutureData;
                // Sets the nested header's PayloadLength, which is then used both to size the
                // outer buffer and to advance past the nested bytes.
                C1Packet.CalculatePayloadLength(ref futuredataPayload);

                UInt32 idx = 0;
                // The sum follows the write order below; adding or reordering a field means
                // changing this sum, the writes and SetPayloadData together.
                UInt32 length = C1Packet.SizeOfUInt32 + futuredataPayload.Header.PayloadLength + C1Packet.SizeOfUInt32 + C1Packet.SizeOfUInt32 + C1Packet.SizeOfUInt16 + C1Packet.SizeOfUInt16 + C1Packet.SizeOfUInt16;
                payload.Payload = new Byte[length];
                BitConverter.GetBytes(_DevCard.ID).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt32;
                // Serializes the nested payload so SetPayloadData can recover it with
                // ByteArrayToPayload.
                C1Packet.PayloadToByteArray(futuredataPayload).CopyTo(payload.Payload, idx);
                idx = idx + futuredataPayload.Header.PayloadLength;
                BitConverter.GetBytes(_DevCard.FutureDataLength).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt32;
                BitConverter.GetBytes(_DevCard.IDofDevice).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt32;
                BitConverter.GetBytes(_DevCard.DeviceSlot).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt16;
                BitConverter.GetBytes(_DevCard.DevCardType).CopyTo(payload.Payload, idx);
                idx = idx + C1Packet.SizeOfUInt16;
                BitConverter.GetBytes(_DevCard.DanteChannelCount).CopyTo(payload.Payload, idx);
                // When the sum and the writes agree, idx now equals length.
                idx = idx + C1Packet.SizeOfUInt16;

                // Recomputes the outer header length from the finished body.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Fills this object from a type-0x66 payload, reading the fields in GetPayloadData's
        /// order; any other type returns false and changes nothing. With isCopy true, the stored ID
        /// is kept and only the other fields are taken. With sendNotifications false, the per-field
        /// events are suppressed and one event named "DevCard" is raised at the end instead.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean retVal = true;

            if (payload.Header.PayloadType == 0x66)
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }
                    UInt32 idx = 0;
                    // When the ID is not taken, its bytes are still skipped, so the later offsets
                    // stay aligned.
                    if (isCopy == false)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (Int32)idx);
                    }
                    idx = idx + C1Packet.SizeOfUInt32;

                    // Decodes the nested payload and moves idx past it.
                    C1Packet.SPayload futuredataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref idx);
                    // Setting the length to the incoming array's size first lets the FutureData
                    // setter accept it; for example, 12 incoming bytes set the length to 12, then
                    // the 12-byte array passes.
                    this.FutureDataLength = (UInt32)futuredataPayload.Payload.Length;
                    this.FutureData = futuredataPayload.Payload;
                    // The length is then overwritten with the value carried in the packet itself.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt32;
                    this.IDofDevice = BitConverter.ToUInt32(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt32;
                    this.DeviceSlot = BitConverter.ToUInt16(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt16;
                    this.DevCardType = BitConverter.ToUInt16(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt16;
                    this.DanteChannelCount = BitConverter.ToUInt16(payload.Payload, (Int32)idx);
                    idx = idx + C1Packet.SizeOfUInt16;

                    // Re-enables notifications and sends the single combined event; when
                    // sendNotifications is true, each setter has already raised its own.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        this.OnPropertyChanged("DevCard");
                    }

                }
                catch
                {
                    // On any failure, such as a buffer too short for a BitConverter read,
                    // notifications are re-enabled and false is returned. Fields assigned before
                    // the failure keep their new values, and no combined event is raised.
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
        /// Returns true for every UInt32, since each lies within 0 to UInt32.MaxValue and any
        /// integer modulo 1 is 0.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean retVal = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((id % 1 == 0) || (id == UInt32.MaxValue))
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
        /// Rejects arrays longer than the currently stored FutureDataLength or than 20971520, so
        /// the result depends on the object's state as well as on the argument; with a stored
        /// length of 8, a 10-byte array fails. A null argument throws.
        /// </summary>
        protected Boolean IsValidFutureData(Byte[] futuredata)
        {
            Boolean retVal = true;

            if (futuredata.Length > _DevCard.FutureDataLength || futuredata.Length > 20971520)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// True from 0 to 20971520 and false above; the setter clamps first, so values passed from
        /// it always succeed.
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
        protected Boolean IsValidIDofDevice(UInt32 idofdevice)
        {
            Boolean retVal = true;
            if (idofdevice < 0 || idofdevice > UInt32.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((idofdevice % 1 == 0) || (idofdevice == UInt32.MaxValue))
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
        protected Boolean IsValidDeviceSlot(UInt16 deviceslot)
        {
            Boolean retVal = true;
            if (deviceslot < 0 || deviceslot > UInt16.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((deviceslot % 1 == 0) || (deviceslot == UInt16.MaxValue))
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
        protected Boolean IsValidDevCardType(UInt16 devcardtype)
        {
            Boolean retVal = true;
            if (devcardtype < 0 || devcardtype > UInt16.MaxValue)
            {
                retVal = false;
            }
            else
            {
                if ((devcardtype % 1 == 0) || (devcardtype == UInt16.MaxValue))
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
        /// True for 0 through 1024 and false above; 1025 fails here, though the setter clamps it to
        /// 1024 before calling.
        /// </summary>
        protected Boolean IsValidDanteChannelCount(UInt16 dantechannelcount)
        {
            Boolean retVal = true;

            if (dantechannelcount < 0 || dantechannelcount > 1024)
            {
                retVal = false;
            }
            else
            {
                if ((dantechannelcount % 1 == 0) || (dantechannelcount == 1024))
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

        /// <summary>
        /// Subscribers receive the property name passed to OnPropertyChanged, or "DevCard" after a
        /// silenced SetPayloadData.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local before the null test, so a concurrent unsubscribe cannot
        /// leave it null between the test and the call; nothing is raised while _SendNotification
        /// is false.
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
