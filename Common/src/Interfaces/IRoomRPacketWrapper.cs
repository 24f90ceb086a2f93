/*
 * Exposes a wrapped packet together with its payload type.
 */
using RmrProtocol_V10;

namespace Common.Interfaces
{
	public interface IRoomRPacketWrapper
	{
		C1Packet.SPacket Packet { get; }

		Constants.EPayloadType PacketType { get; }
	}
}
