using System;
using BradeTia;
using Xunit;

namespace Tests.BradeTia
{
    public class PacketTests
    {
        [Fact]
        public void BytesOfAnotherKindAreRefused()
        {
            byte[] bytes = C1Packet.PacketToByteArray(new CGetValue { PropertyID = 7 }.GetPacketData());

            bytes[0] ^= 0xFF;
            uint index = 0;
            C1Packet.SPacket foreign = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal(0u, index);
            Assert.Null(foreign.Payload.Payload);

            bytes[0] ^= 0xFF;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.False(new CSetValue().SetPacketData(packet));
            Assert.True(new CGetValue().SetPacketData(packet));

            byte[] shorter = new byte[bytes.Length - 1];
            Array.Copy(bytes, shorter, shorter.Length);
            index = C1Packet.SIZEOF_PACKET_HEADER;
            Assert.Throws<ArgumentOutOfRangeException>(() => C1Packet.ByteArrayToPayload(shorter, ref index));
        }

        /// <summary>
        /// The file converter's table reads both GetNetworkInfo and GetStackNetworkInfo packets
        /// into CGetStackNetworkInfo; each is written back with the type it came with.
        /// </summary>
        [Fact]
        public void NetworkInfoKeepsTheTypeItWasReadWith()
        {
            C1Packet.SPacket packet = new CGetStackNetworkInfo().GetPacketData();
            packet.Payload.Header.PayloadType = (ushort)Constants.EPayloadType.GetNetworkInfo;

            var command = new CGetStackNetworkInfo(packet);

            Assert.Equal((ushort)Constants.EPayloadType.GetNetworkInfo, command.GetPacketData().Payload.Header.PayloadType);
            Assert.Equal((ushort)Constants.EPayloadType.GetStackNetworkInfo, new CGetStackNetworkInfo().GetPacketData().Payload.Header.PayloadType);
        }

        [Fact]
        public void ElementNamesGiveTheObjectsOfThisVersion()
        {
            Assert.IsType<CSetValue>(C1Packet.GetObjectFromElementName("CSetValue"));
            Assert.IsType<CKernel>(C1Packet.GetObjectFromElementName("CKernel"));
            Assert.Null(C1Packet.GetObjectFromElementName("CRoomRObj"));
            Assert.Null(C1Packet.GetObjectFromElementName("CNothing"));
        }
    }
}
