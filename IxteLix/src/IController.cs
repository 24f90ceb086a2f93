/*
 * Controller placed on a device port. The device is named by DeviceID and the port by a byte
 * DevicePortIndex, and the controller carries a decimal X and Y position, an ID and a location.
 * The data round-trips through C1Packet.SPayload, and SetValues takes a CController.
 */
using System.Xml.Linq;
using IxteLix;


namespace IxteLix
{
    public interface IController
    {
        #region Properties

        /**************.  Controller Properties *****************/
        uint ID { get; set; }
        uint DeviceID { get; set; }
        byte DevicePortIndex { get; set; }
        decimal X { get; set; }
        decimal Y { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Controller Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CController controller);
        #endregion
    }
}
