/*
 * Connector record that ties a byte Index position to a physical room, a physical component and a
 * device, each named by a numeric ID and, for the component and device, a ushort type code. It
 * offers validation, defaults, equality, a C1Packet.SPayload round trip and SetValues taking a
 * CChannelConnector.
 */
using System;
using IxteLix;


namespace IxteLix
{
    public interface IChannelConnector
    {
        #region Properties

        /**************.  ChannelConnector Properties *****************/
        byte Index { get; set; }
        uint ID { get; set; }
        uint PhysRoomID { get; set; }
        uint PhysComponentID { get; set; }
        ushort PhysicalComponentType { get; set; }
        uint DeviceID { get; set; }
        ushort DeviceConnectorType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  ChannelConnector Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CChannelConnector channelconnector);
        #endregion
    }
}
