/*
 * Allocation of a device port, given as DeviceID plus a byte PortIndex, to a physical room by
 * PhysRoomID. Compared with IController, the port field is named PortIndex and a room replaces the
 * X and Y position. Data is exchanged as a C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IControllerAllocationObj
    {
        #region Properties

        /**************.  ControllerAllocationObj Properties *****************/
        uint ID { get; set; }
        uint DeviceID { get; set; }
        byte PortIndex { get; set; }
        uint PhysRoomID { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ControllerAllocationObj Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CControllerAllocationObj controllerallocationobj);
        #endregion
    }
}
