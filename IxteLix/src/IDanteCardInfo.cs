/*
 * Card information record with a name, an ID, a ushort ChannelCount and a location, plus a primary
 * and a secondary set of IP address, MAC address and ushort link status. The addresses are plain
 * strings, so no format is imposed by the type.
 */
using IxteLix;


namespace IxteLix
{
    public interface IDanteCardInfo
    {
        #region Properties

        /**************.  DanteCardInfo Properties *****************/
        string Name { get; set; }
        string IPAddress { get; set; }
        string MacAddress { get; set; }
        uint ID { get; set; }
        ushort LinkStatus { get; set; }
        ushort ChannelCount { get; set; }
        string SecondaryIPAddress { get; set; }
        string SecondaryMacAddress { get; set; }
        ushort SecondaryLinkStatus { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  DanteCardInfo Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CDanteCardInfo dantecardinfo);
        #endregion
    }
}
