using System;
using System.Linq;
using RmrProtocol_V4;
using Xunit;

namespace Tests.RmrProtocolV4
{
    public class PacketTests
    {
        private static C1Packet.SPacket ThroughBytes(C1Packet.SPacket packet, out uint index, out int length)
        {
            byte[] bytes = C1Packet.PacketToByteArray(packet);
            length = bytes.Length;
            index = 0;
            return C1Packet.ByteArrayToPacket(bytes, ref index);
        }

        [Fact]
        public void KernelWithDevicesAndRoomsGoesToPacketBytesAndBackEqual()
        {
            var kernel = new CKernel { Name = "Stack", ID = 1, Author = "Author", NextPhysRoomID = 3 };
            kernel.Devices = new[]
            {
                new CGRDevice { ID = 3, Name = "Amp", IPMask = new[] { "255.255.255.0" }, DanteCardInfo = new[] { new CDanteCardInfo { ID = 1 } } },
            };
            var mic = new CMicrophone { ID = 1, ChannelName = "Mic 1", Gain = -3.5m, Filter = new[] { new CFilter { ID = 2 } } };
            var subroom = new CSubroom { ID = 1, Name = "Sub", AudioConfigurations = new[] { new CAudioConfiguration { Name = "Config", Microphones = new[] { mic } } } };
            kernel.PhysicalRooms = new[] { new CPhysicalRoom { ID = 2, Name = "Room", Subrooms = new[] { subroom } } };
            kernel.SystemRoom = new CPhysicalRoom { ID = 9, IsSystemRoom = true };
            kernel.SetLocationNodes(new CIDNode[0]);

            uint index;
            int length;
            C1Packet.SPacket packet = ThroughBytes(kernel.GetPacketData(), out index, out length);
            var back = new CKernel();

            Assert.True(back.SetPacketData(packet));
            Assert.Equal(kernel, back);
            Assert.NotEqual(new CKernel(), back);
            Assert.Equal((uint)length, index);
            Assert.Equal(C1Packet.PacketVersion, packet.Payload.Header.PayloadVersion);
            CMicrophone backMic = back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
            Assert.Equal("Mic 1", backMic.ChannelName);
            Assert.Equal(-3.5m, backMic.Gain);
            Assert.Equal(5, backMic.LocationID.Count);
        }

        [Fact]
        public void SetValueCommandGoesToPacketBytesAndBackEqual()
        {
            var command = new CSetValue { ID = 5, PropertyID = 0x9A, PropertyTypeID = 4, GroupName = "Group", ValueArray = BitConverter.GetBytes(7u), ValueArrayLength = 4 };
            command.LocationID = new CLocationID { Count = 1, IDNode = new[] { new CIDNode { Type = 60002, ObjectID = 3 } } };

            uint index;
            int length;
            C1Packet.SPacket packet = ThroughBytes(command.GetPacketData(), out index, out length);
            var back = new CSetValue();

            Assert.Equal((ushort)Constants.EPayloadType.SetValue, packet.Payload.Header.PayloadType);
            Assert.True(back.SetPacketData(packet));
            Assert.Equal(command, back);
            Assert.Equal(7u, BitConverter.ToUInt32(back.ValueArray, 0));
            Assert.Equal(3u, back.LocationID.IDNode[0].ObjectID);
        }

        [Fact]
        public void ReaderRefusesAnotherTypeAForeignSignatureAndShortData()
        {
            byte[] bytes = C1Packet.PacketToByteArray(new CSetValue { ID = 5 }.GetPacketData());
            uint index = 0;

            Assert.False(new CGetValue().SetPacketData(C1Packet.ByteArrayToPacket(bytes, ref index)));

            bytes[0] ^= 0xFF;
            index = 0;
            C1Packet.SPacket foreign = C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal(0u, index);
            Assert.Null(foreign.Payload.Payload);

            bytes[0] ^= 0xFF;
            index = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => C1Packet.ByteArrayToPacket(bytes.Take(bytes.Length - 1).ToArray(), ref index));
        }

        [Fact]
        public void SundanceStampsItsChannelsWithTheDevicePath()
        {
            var sundance = new CSundance { BasicMicrophoneCount = 2 };
            sundance.GRDevice.ObjectID = 7;

            CBasicMicrophone mic = sundance.GetBasicMicrophone(1);

            Assert.Equal(2, mic.LocationID.Count);
            Assert.Equal(new CIDNode { Type = (uint)ROOMRAPID_OBJECT_TYPE.GR_DEVICE_TYPE, ObjectID = 7 }, mic.LocationID.IDNode[0]);
            Assert.Equal(1u, mic.LocationID.IDNode[1].ObjectID);
            Assert.Null(sundance.GetBasicMicrophone(2));
            Assert.Null(sundance.GetOutputGR(0));
        }
    }
}
