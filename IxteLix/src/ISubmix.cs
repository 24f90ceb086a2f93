/*
 * Declares a submix as an IChannel that also holds an array of filters, a compressor and a delay,
 * with its own validation and payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISubmix : IChannel
    {
        CFilter[] Filter { get; set; }
        CCompressor CompressorObject { get; set; }
        CDelay DelayObject { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSubmix submix);
    }
}
