/*
 * Named pin found by DeviceID, a GPIOPort string and a byte PinNumber, placed in a room by
 * PhysRoomID and typed by a ushort GPIOPinType. It round-trips through C1Packet.SPayload, and
 * IDivider holds a uint GPIOPinID of the same type as ID here.
 */
using IxteLix;


namespace IxteLix
{
    public interface IGPIOPin
    {
        #region Properties

        /**************.  GPIOPin Properties *****************/
        string Name { get; set; }
        uint ID { get; set; }
        uint DeviceID { get; set; }
        string GPIOPort { get; set; }
        byte PinNumber { get; set; }
        uint PhysRoomID { get; set; }
        ushort GPIOPinType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  GPIOPin Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CGPIOPin gpiopin);
        #endregion
    }
}
