using Common.Helpers;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace HDLCommMgr.Helpers
{
    /// <summary>
    /// Entry points over Decoder.CommandDecoder, so callers can pass either a parsed packet or a
    /// raw command envelope.
    /// </summary>
    public static class Decoders
    {
        /// <summary>
        /// Returns deserialized Payload specific to the received command packet.
        /// </summary>
        /// <param name="cmdPacket"></param>
        /// <returns></returns>
        public static System.Tuple<EPayloadType, object> CommandDecoder(C1Packet.SPacket cmdPacket)
        {
            return Decoder.CommandDecoder(cmdPacket);
        }

        /// <summary>
        /// Decodes the supplied CCommand by deserializing and
        /// converting to a command SPacket. Then invokes CommandDecoder(SPacket cmdPacket).
        /// </summary>
        /// <param name="cmdEnvelope"></param>
        /// <returns></returns>
        public static System.Tuple<EPayloadType, object> CommandDecoder(CCommand cmdEnvelope)
        {
            // Parsing starts at the first byte of Cmd; the position ByteArrayToPacket advances is
            // not used afterwards.
            uint startPos = 0;
            var cmdPacket = C1Packet.ByteArrayToPacket(cmdEnvelope.Cmd, ref startPos);
            return CommandDecoder(cmdPacket);
        }
    }
}
