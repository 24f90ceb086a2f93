/*
 * Maps command packets to a payload type and .NET object through the shared Common decoder,
 * parsing a CCommand's raw bytes into a packet first.
 */
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using System;
using System.Text;

namespace GRCommMgr.Helpers
{
    public static class Decoders
    {
        /// <summary>
        /// Decodes a SPacket, giving its type and .NET object
        /// </summary>
        /// <param name="cmdPacket"></param>
        public static Tuple<EPayloadType,object> CommandDecoder(C1Packet.SPacket cmdPacket)
        {
            return Common.Helpers.Decoder.CommandDecoder(cmdPacket);
        }


        public static Tuple<EPayloadType, object> CommandDecoder(CCommand cmdEnvelope)
        {
            // Parsing starts at byte zero; the ref offset is not read afterwards.
            UInt32 offset = 0;
            var pktData = RmrProtocol_V10.C1Packet.ByteArrayToPacket(cmdEnvelope.Cmd, ref offset);

            return Common.Helpers.Decoder.CommandDecoder(pktData);
        }

    }
}
