using System;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    public class PacketTests
    {
        private static CLocationID Location(params uint[] ids)
        {
            var location = new CLocationID();
            var nodes = new CIDNode[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                nodes[i] = new CIDNode { Type = 1061, ObjectID = ids[i] };
            }
            location.IDNode = nodes;
            location.Count = (ushort)nodes.Length;
            return location;
        }

        /// <summary>
        /// Frames the command into bytes, reads the packet back and loads it into a new command.
        /// </summary>
        private static T Reframe<T>(IRCommand command, Func<T, C1Packet.SPacket, bool> load) where T : IRCommand, new()
        {
            byte[] bytes = C1Packet.PacketToByteArray(command.GetPacketData());
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal((uint)bytes.Length, index);
            T back = new T();
            Assert.True(load(back, packet));
            return back;
        }

        [Fact]
        public void CommandsAreFramedIntoBytesAndParsedBack()
        {
            var setValue = new CSetValue { PropertyID = 0x9A, PropertyTypeID = (byte)Constants.EDataType.UInt_32, Message = "set" };
            setValue.LocationID = Location(2, 5);
            setValue.ValueArrayLength = 4;
            setValue.ValueArray = C1Packet.ObjectToBytes(Constants.EDataType.UInt_32, 42u);
            CSetValue setBack = Reframe<CSetValue>(setValue, (c, p) => c.SetPacketData(p));
            Assert.Equal(setValue, setBack);
            Assert.Equal(42u, C1Packet.BytesToObject(setBack.PropertyTypeID, setBack.ValueArray));
            Assert.Equal(Location(2, 5), setBack.LocationID);

            var getValue = new CGetValue { PropertyID = 7 };
            getValue.LocationID = Location(3);
            CGetValue getBack = Reframe<CGetValue>(getValue, (c, p) => c.SetPacketData(p));
            Assert.Equal(getValue, getBack);
            Assert.Equal(Location(3), getBack.LocationID);

            var connect = new CConnect { Message = "hello" };
            connect.Connection = new CConnection { ID = 4, Name = "Console" };
            Assert.Equal(connect, Reframe<CConnect>(connect, (c, p) => c.SetPacketData(p)));

            var meter = new CMeterCmd { Enable = 1, ReportNumber = 2 };
            meter.Meter = new[] { new CMeter { ID = 9, Name = "Level" } };
            Assert.Equal(meter, Reframe<CMeterCmd>(meter, (c, p) => c.SetPacketData(p)));

            var transfer = new CTransferFile { Name = "project.xml", ToDevice = true, FileType = 3 };
            Assert.Equal(transfer, Reframe<CTransferFile>(transfer, (c, p) => c.SetPacketData(p)));
        }

        [Fact]
        public void AShortNumberIsPaddedToItsWidth()
        {
            Assert.Equal("005", C1Packet.ConvertNumberToString(5, 3, 3));
        }

        [Fact]
        public void APacketOfAnotherTypeOrSignatureIsRefused()
        {
            C1Packet.SPacket packet = new CGetValue().GetPacketData();
            Assert.False(new CSetValue().SetPacketData(packet));

            byte[] bytes = C1Packet.PacketToByteArray(packet);
            bytes[0] ^= 0xFF;
            uint index = 0;
            C1Packet.SPacket broken = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal(0u, index);
            Assert.Null(broken.Payload.Payload);
        }
    }
}
