/*
 * Declares the transmit side of a telephone line as an IOutput and an IChannel, adding only
 * validation, defaults, equality and payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ITelcoTransmit : IOutput, IChannel
    {
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CTelcoTransmit telcotransmit);
    }
}
