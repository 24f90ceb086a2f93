using System;
using System.Collections.Generic;
using System.Text;

namespace IxteLix
{
    // DevCard


    /// <summary>
    /// DevCard class definition
    /// </summary>
    public class CDevCard : IDevCard, System.ComponentModel.INotifyPropertyChanged
    {
        #region Data Structure
        /// <summary>
        /// Backing fields for an expansion card. The five numeric fields serialize in this order to
        /// a fixed 14-byte payload.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
        Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct SDevCard
        {
            public uint ID; // ID is a value that will uniquely identify an object.
            public uint DeviceID; // ID of the device the card is plugged into
            public ushort DeviceSlot; // Number of the slot the devCard is plugged into
            public ushort DevCardType; // Type of the DevCard.  An enumeration found in DeviceCardInfo
            /// <summary>
            /// Capped at 1024 by the setter, unlike the slot and type fields, which use the full
            /// ushort range.
            /// </summary>
            public ushort DanteChannelCount; // ChannelCount will state the number of channels that a specific object contains.
        }
        #endregion

        #region Members
        SDevCard _DevCard;
        /// <summary>
        /// Cleared only during SetPayloadData with notifications off, so a bulk load raises a
        /// single "DevCard" event.
        /// </summary>
        bool _SendNotification = true;
        #endregion

        #region Constructors - Destructors
        public CDevCard()
        {
            SetDefaultValues();
        }

        public CDevCard(CDevCard devcard)
            : this()
        {
            SetValues(devcard);
        }

        ~CDevCard()
        {

        }

        #endregion

        #region Properties


        // ID - ID is a value that will uniquely identify an object.
        public uint ID
        {
            get { return _DevCard.ID; }

            set
            {

                // Above 4294967000 the ID is stored as 4294967000 rather than rejected.
                uint tempID = value; // used for clamping min/max values...
                if (tempID > CDevCard.ID_Max)
                {
                    tempID = CDevCard.ID_Max;
                }
                if (tempID < CDevCard.ID_Min)
                {
                    tempID = CDevCard.ID_Min;
                }

                if (IsValidID(tempID))
                {
                    _DevCard.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }

        // DeviceID - ID of the device the card is plugged into
        public uint DeviceID
        {
            get { return _DevCard.DeviceID; }

            set
            {

                // Same limits as ID: values above 4294967000 are clamped down.
                uint tempDeviceID = value; // used for clamping min/max values...
                if (tempDeviceID > CDevCard.DeviceID_Max)
                {
                    tempDeviceID = CDevCard.DeviceID_Max;
                }
                if (tempDeviceID < CDevCard.DeviceID_Min)
                {
                    tempDeviceID = CDevCard.DeviceID_Min;
                }

                if (IsValidDeviceID(tempDeviceID))
                {
                    _DevCard.DeviceID = tempDeviceID;
                    OnPropertyChanged("DeviceID");
                }
            }
        }

        // DeviceSlot - Number of the slot the devCard is plugged into
        public ushort DeviceSlot
        {
            get { return _DevCard.DeviceSlot; }

            set
            {

                ushort tempDeviceSlot = value; // used for clamping min/max values...
                // DeviceSlot_Max equals ushort.MaxValue, so this clamp never changes a value. It
                // only guards against the limits changing.
                if (tempDeviceSlot > CDevCard.DeviceSlot_Max)
                {
                    tempDeviceSlot = CDevCard.DeviceSlot_Max;
                }
                if (tempDeviceSlot < CDevCard.DeviceSlot_Min)
                {
                    tempDeviceSlot = CDevCard.DeviceSlot_Min;
                }

                if (IsValidDeviceSlot(tempDeviceSlot))
                {
                    _DevCard.DeviceSlot = tempDeviceSlot;
                    OnPropertyChanged("DeviceSlot");
                }
            }
        }

        // DevCardType - Type of the DevCard.  An enumeration found in DeviceCardInfo
        public ushort DevCardType
        {
            get { return _DevCard.DevCardType; }

            set
            {

                ushort tempDevCardType = value; // used for clamping min/max values...
                // As with DeviceSlot, the limit is the full ushort range and the clamp has no
                // effect today.
                if (tempDevCardType > CDevCard.DevCardType_Max)
                {
                    tempDevCardType = CDevCard.DevCardType_Max;
                }
                if (tempDevCardType < CDevCard.DevCardType_Min)
                {
                    tempDevCardType = CDevCard.DevCardType_Min;
                }

                if (IsValidDevCardType(tempDevCardType))
                {
                    _DevCard.DevCardType = tempDevCardType;
                    OnPropertyChanged("DevCardType");
                }
            }
        }

        // DanteChannelCount - ChannelCount will state the number of channels that a specific object contains.
        public ushort DanteChannelCount
        {
            get { return _DevCard.DanteChannelCount; }

            set
            {

                ushort tempDanteChannelCount = value; // used for clamping min/max values...
                // Example: 2000 is stored as 1024. Every value from 0 to 1024 then passes
                // validation.
                if (tempDanteChannelCount > CDevCard.DanteChannelCount_Max)
                {
                    tempDanteChannelCount = CDevCard.DanteChannelCount_Max;
                }
                if (tempDanteChannelCount < CDevCard.DanteChannelCount_Min)
                {
                    tempDanteChannelCount = CDevCard.DanteChannelCount_Min;
                }

                if (IsValidDanteChannelCount(tempDanteChannelCount))
                {
                    _DevCard.DanteChannelCount = tempDanteChannelCount;
                    OnPropertyChanged("DanteChannelCount");
                }
            }
        }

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
        public static uint ID_PropertyID { get { return 154; } }


        // DeviceID
        public static uint DeviceID_Max { get { return 4294967000; } }
        public static uint DeviceID_Min { get { return 0; } }
        public static uint DeviceID_Default { get { return 0; } }
        public static uint DeviceID_Increment { get { return 1; } }
        public static byte DeviceID_Precision { get { return 1; } }
        public static bool DeviceID_ReadOnly { get { return false; } }
        public static uint DeviceID_ArrayCount { get { return 0; } }
        public static string DeviceID_Description { get { return "ID of the device the card is plugged into"; } }
        public static uint DeviceID_PropertyID { get { return 65910; } }


        // DeviceSlot
        public static ushort DeviceSlot_Max { get { return 65535; } }
        public static ushort DeviceSlot_Min { get { return 0; } }
        public static ushort DeviceSlot_Default { get { return 0; } }
        public static ushort DeviceSlot_Increment { get { return 1; } }
        public static byte DeviceSlot_Precision { get { return 1; } }
        public static bool DeviceSlot_ReadOnly { get { return false; } }
        public static uint DeviceSlot_ArrayCount { get { return 0; } }
        public static string DeviceSlot_Description { get { return "Number of the slot the devCard is plugged into"; } }
        public static uint DeviceSlot_PropertyID { get { return 65911; } }


        // DevCardType
        public static ushort DevCardType_Max { get { return 65535; } }
        public static ushort DevCardType_Min { get { return 0; } }
        public static ushort DevCardType_Default { get { return 0; } }
        public static ushort DevCardType_Increment { get { return 1; } }
        public static byte DevCardType_Precision { get { return 1; } }
        public static bool DevCardType_ReadOnly { get { return false; } }
        public static uint DevCardType_ArrayCount { get { return 0; } }
        public static string DevCardType_Description { get { return "Type of the DevCard.  An enumeration found in DeviceCardInfo"; } }
        public static uint DevCardType_PropertyID { get { return 65912; } }


        // DanteChannelCount
        public static ushort DanteChannelCount_Max { get { return 1024; } }
        public static ushort DanteChannelCount_Min { get { return 0; } }
        public static ushort DanteChannelCount_Default { get { return 0; } }
        public static ushort DanteChannelCount_Increment { get { return 1; } }
        public static byte DanteChannelCount_Precision { get { return 1; } }
        public static bool DanteChannelCount_ReadOnly { get { return false; } }
        public static uint DanteChannelCount_ArrayCount { get { return 0; } }
        public static string DanteChannelCount_Description { get { return "ChannelCount will state the number of channels that a specific object contains."; } }
        public static uint DanteChannelCount_PropertyID { get { return 65913; } }
        #endregion

        #region Methods
        /// <summary>
        /// Goes through the setters, so attached listeners receive one event per field.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = 0; // ID is a value that will uniquely identify an object.
            DeviceID = 0; // ID of the device the card is plugged into
            DeviceSlot = 0; // Number of the slot the devCard is plugged into
            DevCardType = 0; // Type of the DevCard.  An enumeration found in DeviceCardInfo
            DanteChannelCount = 0; // ChannelCount will state the number of channels that a specific object contains.
        }

        public void SetValues(CDevCard devcard)
        {
            ID = devcard.ID;
            DeviceID = devcard.DeviceID;
            DeviceSlot = devcard.DeviceSlot;
            DevCardType = devcard.DevCardType;
            DanteChannelCount = devcard.DanteChannelCount;
        }

        public override bool Equals(object other)
        {
            bool equal = other is CDevCard;
            equal = equal && (_DevCard.ID == ((CDevCard)other)._DevCard.ID);
            equal = equal && (_DevCard.DeviceID == ((CDevCard)other)._DevCard.DeviceID);
            equal = equal && (_DevCard.DeviceSlot == ((CDevCard)other)._DevCard.DeviceSlot);
            equal = equal && (_DevCard.DevCardType == ((CDevCard)other)._DevCard.DevCardType);
            equal = equal && (_DevCard.DanteChannelCount == ((CDevCard)other)._DevCard.DanteChannelCount);

            return equal;
        }

        public override int GetHashCode()
        {
            return _DevCard.ID.GetHashCode();
        }
        #region Serialization and Validation


        /// <summary>
        /// The checks are joined with &amp;&amp;, so this returns true only when every field passes.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidID(_DevCard.ID) &&
                IsValidDeviceID(_DevCard.DeviceID) &&
                IsValidDeviceSlot(_DevCard.DeviceSlot) &&
                IsValidDevCardType(_DevCard.DevCardType) &&
                IsValidDanteChannelCount(_DevCard.DanteChannelCount));
        }


        /// <summary>
        /// Payload type 113. Returns false instead of throwing on failure.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;
            // Initialize constant values
            C1Packet.InitPayload(out payload, 113, 3);
            try
            {
                // Calculate Packet length
                uint position = (uint)0;
                // 14 = ID 4 + DeviceID 4 + DeviceSlot 2 + DevCardType 2 + DanteChannelCount 2,
                // with no nested payloads.
                uint payloadlen = (uint)14;
                // get packet length and allocate storage
                payload.Payload = new byte[payloadlen];
                // get packet data
                BitConverter.GetBytes(_DevCard.ID).CopyTo(payload.Payload, position); position += 4;
                BitConverter.GetBytes(_DevCard.DeviceID).CopyTo(payload.Payload, position); position += 4;
                BitConverter.GetBytes(_DevCard.DeviceSlot).CopyTo(payload.Payload, position); position += 2;
                BitConverter.GetBytes(_DevCard.DevCardType).CopyTo(payload.Payload, position); position += 2;
                BitConverter.GetBytes(_DevCard.DanteChannelCount).CopyTo(payload.Payload, position); position += 2;


                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// isCopy keeps this object's own ID while taking the other fields from the payload.
        /// sendNotifications false batches events into one "DevCard" event.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false,
            bool sendNotifications = true)
        {
            bool success = true;
            // Any other payload type is refused without touching fields.
            if (payload.Header.PayloadType == (ushort)113)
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
                    // The position moves past the ID even when it is kept, so the later fields
                    // stay aligned.
                    position += 4;

                    DeviceID = BitConverter.ToUInt32(payload.Payload, (int)position); position += 4;
                    DeviceSlot = BitConverter.ToUInt16(payload.Payload, (int)position); position += 2;
                    DevCardType = BitConverter.ToUInt16(payload.Payload, (int)position); position += 2;
                    // A channel count above 1024 in the payload is stored as 1024.
                    DanteChannelCount = BitConverter.ToUInt16(payload.Payload, (int)position); position += 2;


                    // Notifications are switched back on before the summary event, so that event
                    // is not suppressed.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("DevCard");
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

        #endregion // Packet Methods


        #endregion

        #region Validation Methods

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if ((id < CDevCard.ID_Min) || (id > CDevCard.ID_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((id % CDevCard.ID_Increment != 0) && (id != CDevCard.ID_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidDeviceID(uint deviceid)
        {
            bool isValid = true;
            if ((deviceid < CDevCard.DeviceID_Min) || (deviceid > CDevCard.DeviceID_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((deviceid % CDevCard.DeviceID_Increment != 0) && (deviceid != CDevCard.DeviceID_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidDeviceSlot(ushort deviceslot)
        {
            bool isValid = true;
            if ((deviceslot < CDevCard.DeviceSlot_Min) || (deviceslot > CDevCard.DeviceSlot_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((deviceslot % CDevCard.DeviceSlot_Increment != 0) && (deviceslot != CDevCard.DeviceSlot_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidDevCardType(ushort devcardtype)
        {
            bool isValid = true;
            if ((devcardtype < CDevCard.DevCardType_Min) || (devcardtype > CDevCard.DevCardType_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((devcardtype % CDevCard.DevCardType_Increment != 0) && (devcardtype != CDevCard.DevCardType_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidDanteChannelCount(ushort dantechannelcount)
        {
            bool isValid = true;
            if ((dantechannelcount < CDevCard.DanteChannelCount_Min) || (dantechannelcount > CDevCard.DanteChannelCount_Max)) // values must be within range
            {
                isValid = false;
            }
            else if ((dantechannelcount % CDevCard.DanteChannelCount_Increment != 0) && (dantechannelcount != CDevCard.DanteChannelCount_Max)) // values must a multiple of increment value and not equal to 0xffff...
            {
                // Values reaching here from the setter are already within 0 to 1024, so this check
                // never rejects them.
                isValid = false;
            }
            return isValid;
        }
        #endregion



        #region Notification Code
        // The PropertyChanged event
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set property accessor of each property.
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }// class CDevCard
}
