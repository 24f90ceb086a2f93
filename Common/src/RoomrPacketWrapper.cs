/*
 * Wraps one C1Packet.SPacket and exposes it, together with its payload type, through
 * IRoomRPacketWrapper.
 */
using Common.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace Common
{
    public class RoomrPacketWrapper : IRoomRPacketWrapper
    {
        private C1Packet.SPacket _packet;

        public RoomrPacketWrapper()
        {
            
        }

        public RoomrPacketWrapper(C1Packet.SPacket packet)
        {
            _packet = packet;
        }

        public C1Packet.SPacket Packet
        {
            get { return _packet; }
        }

        public EPayloadType PacketType
        {
            // Casts the raw PayloadType of the payload header to EPayloadType.
            get { return (EPayloadType) _packet.Payload.Header.PayloadType; }
        }
    }
}
