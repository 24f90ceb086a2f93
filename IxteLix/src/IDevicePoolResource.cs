/*
 * Pooled resource belonging to a device and a physical room, with a byte Index, a uint ID and a
 * ushort DevicePoolResourceType code. IDeviceResource holds a uint DevicePoolResourceID of the
 * same type as ID here.
 */
using System;
using IxteLix;


namespace IxteLix
{
    public interface IDevicePoolResource
    {
        #region Properties

        /**************.  DevicePoolResource Properties *****************/
        byte Index { get; set; }
        uint ID { get; set; }
        uint DeviceID { get; set; }
        uint PhysRoomID { get; set; }
        ushort DevicePoolResourceType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  DevicePoolResource Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDevicePoolResource devicepoolresource);
        #endregion
    }
}
