/*
 * Named resource with its own ID and ushort type, linked by uint fields to a property, a device
 * pool resource and a subroom. The links are plain numbers, so the types alone do not ensure that
 * the referred entries exist.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDeviceResource
    {
        #region Properties

        /**************.  DeviceResource Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        uint PropertyID { get; set; }
        uint DevicePoolResourceID { get; set; }
        uint SubroomID { get; set; }
        ushort DeviceResourceType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  DeviceResource Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDeviceResource deviceresource);
        #endregion
    }
}
