/*
 * Routing point between one input channel and one output channel, each given by a uint ID and a
 * ushort routable type code, with a decimal Attenuation, a ushort CrosspointType and a location.
 * Data moves as a C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface ICrosspoint
    {
        #region Properties

        /**************.  Crosspoint Properties *****************/
        uint ID { get; set; }
        decimal Attenuation { get; set; }
        ushort InputRoutableType { get; set; }
        ushort OutputRoutableType { get; set; }
        uint InputChannelID { get; set; }
        uint OutputChannelID { get; set; }
        ushort CrosspointType { get; set; }
        CLocationID LocationID { get; set; }
        #endregion
        #region Methods

        /**************.  Crosspoint Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        void SetValues(CCrosspoint crosspoint);
        #endregion
    }
}
