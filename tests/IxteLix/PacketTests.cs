using System;
using IxteLix;
using Xunit;

namespace Tests.IxteLixV3
{
    public class PacketTests
    {
        private static CLocationID Location(params uint[] ids)
        {
            var location = new CLocationID();
            CIDNode[] nodes = new CIDNode[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                nodes[i] = new CIDNode { ObjectID = ids[i], Type = (ushort)(i + 1) };
            }
            location.IDNode = nodes;
            location.Count = (byte)nodes.Length;
            return location;
        }

        [Fact]
        public void ByteArrayToPacketFramesWhatPacketToByteArrayWrote()
        {
            var command = new CSetValue { ID = 4, PropertyID = 0x00010001, PropertyIndex = 2, Message = "mute", GroupName = "Lobby", GroupID = 9, LocationID = Location(1, 2, 7) };
            command.ValueArrayLength = 1;
            command.ValueArray = new byte[] { 1 };
            byte[] bytes = C1Packet.PacketToByteArray(command.GetPacketData());

            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            var back = new CSetValue();

            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(C1Packet.PacketVersion, packet.Header.PacketVersion);
            Assert.Equal((ushort)Constants.EPayloadType.CSetValue, packet.Payload.Header.PayloadType);
            Assert.True(back.SetPacketData(packet));
            Assert.Equal(command, back);
            Assert.Equal(new byte[] { 1 }, back.ValueArray);
        }

        [Fact]
        public void ValueMessagesWithOtherBytesOfTheSameLengthAreNotEqual()
        {
            var set = new CSetValue { ID = 4, PropertyID = 0x00010001, ValueArrayLength = 1, ValueArray = new byte[] { 1 } };
            var changedSet = new CSetValue { ID = 4, PropertyID = 0x00010001, ValueArrayLength = 1, ValueArray = new byte[] { 0 } };
            var get = new CGetValue { ID = 4, PropertyID = 0x00010001, ValueArrayLength = 1, ValueArray = new byte[] { 1 } };
            var changedGet = new CGetValue { ID = 4, PropertyID = 0x00010001, ValueArrayLength = 1, ValueArray = new byte[] { 0 } };

            Assert.NotEqual(set, changedSet);
            Assert.NotEqual(get, changedGet);
        }

        [Fact]
        public void CommandOfTheMissingClassesGoesThroughItsPacket()
        {
            var command = new CConnect { Message = "hello", SuccessStatus = false };
            command.Connection.UsrName = "admin";
            command.Connection.CommandPort = 10001;
            byte[] bytes = C1Packet.PacketToByteArray(command.GetPacketData());

            uint index = 0;
            var back = new CConnect();
            Assert.True(back.SetPacketData(C1Packet.ByteArrayToPacket(bytes, ref index)));

            Assert.Equal(command, back);
            Assert.Equal("admin", back.Connection.UsrName);
            Assert.Equal((ushort)10001, back.Connection.CommandPort);
            Assert.False(new CDisconnect().SetPacketData(command.GetPacketData()));
        }

        [Fact]
        public void PacketWithAnotherSignatureIsNotRead()
        {
            byte[] bytes = C1Packet.PacketToByteArray(new CConnect().GetPacketData());
            bytes[0] ^= 0xFF;

            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);

            Assert.Equal(0u, index);
            Assert.Null(packet.Payload.Payload);
        }

        [Fact]
        public void PayloadLongerThanTheDataIsRefused()
        {
            byte[] bytes = C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload("version 3"));
            Array.Resize(ref bytes, bytes.Length - 2);

            uint index = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => C1Packet.ByteArrayToPayload(bytes, ref index));
        }
    }
}
