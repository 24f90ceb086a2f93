using System.Linq;
using FileUpConvert;
using Xunit;
using V10 = RmrProtocol_V10;
using V3 = IxteLix;
using V4 = RmrProtocol_V4;
using V8 = BradeTia;

namespace Tests.VellaRel
{
    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class FileConverterTests
    {
        private static byte[] Version8KernelBytes()
        {
            return V8.C1Packet.PacketToByteArray(Tests.BradeTia.KernelTests.MakeKernel().GetPacketData());
        }

        [Fact]
        public void AVersion8KernelInPacketBytesIsSteppedUpTo10()
        {
            object converted;
            ushort currentVersion;
            bool ok = new FileConverter().ConvertFile(Version8KernelBytes(), out converted, 10, out currentVersion);

            Assert.True(ok);
            Assert.Equal(8, currentVersion);
            var kernel = Assert.IsType<V10.CKernel>(converted);
            Assert.Equal("Stack", kernel.Name);
            Assert.Equal("Amp", kernel.Devices[0].Name);
            Assert.Equal("Room", kernel.PhysicalRooms[0].Name);
            Assert.Equal("Mic 1", kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].ChannelName);
        }

        [Fact]
        public void AVersion3KernelIsSteppedThroughEveryVersionTo10()
        {
            V3.C1Packet.SPayload payload;
            Assert.True(Tests.IxteLixV3.KernelTests.MakeKernel().GetPayloadData(out payload));

            object converted;
            ushort currentVersion;
            bool ok = new FileConverter().ConvertFile(V3.C1Packet.PayloadToByteArray(payload), out converted, 10, out currentVersion);

            Assert.True(ok);
            Assert.Equal(3, currentVersion);
            var kernel = Assert.IsType<V10.CKernel>(converted);
            Assert.Equal("Amp", kernel.Devices[0].Name);
            Assert.Equal("Room", kernel.PhysicalRooms[0].Name);
            Assert.Equal("Sub", kernel.PhysicalRooms[0].Subrooms[0].Name);
            Assert.Equal("Mic 1", kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].ChannelName);
        }

        /// <summary>
        /// A stack with a Timp device: its device props, VoIP settings and phones are rebuilt at
        /// version 7 from those version 6 holds.
        /// </summary>
        [Fact]
        public void AVersion4StackWithATimpDeviceKeepsItAt10()
        {
            var kernel = new V4.CKernel { Name = "Stack", ID = 1 };
            kernel.TimpDevicePropObjs = new[] { new V4.CTimpDeviceProps { ID = 5, Name = "Timp", ProductID = 7 } };
            var config = new V4.CAudioConfiguration { ID = 1, Name = "Talk" };
            config.Microphones = new[] { new V4.CMicrophone { ID = 0, ChannelName = "Lectern" } };
            var subroom = new V4.CSubroom { ID = 1, Name = "Front" };
            subroom.AudioConfigurations = new[] { config };
            var room = new V4.CPhysicalRoom { ID = 2, Name = "Hall" };
            room.Subrooms = new[] { subroom };
            kernel.PhysicalRooms = new[] { room };
            kernel.SetLocationNodes(new V4.CIDNode[0]);

            object converted;
            ushort currentVersion;
            Assert.True(new FileConverter().ConvertFile(kernel, out converted, 10, out currentVersion));

            Assert.Equal(4, currentVersion);
            var v10 = Assert.IsType<V10.CKernel>(converted);
            Assert.Equal("Timp", v10.TimpDevicePropObjs[0].Name);
            Assert.Equal("Lectern", v10.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].ChannelName);
        }

        /// <summary>
        /// The VoIP settings repair shares the settings one device changed with every device, but
        /// each device's current VLAN address stays its own.
        /// </summary>
        [Fact]
        public void EachDeviceKeepsItsOwnVlanAddressWhenVoipSettingsAreShared()
        {
            var first = new V10.CTimpDeviceProps { ID = 1 };
            var second = new V10.CTimpDeviceProps { ID = 2 };
            first.VoipBase.CurrentVLanIPAddress = "10.0.0.11";
            second.VoipBase.CurrentVLanIPAddress = "10.0.0.12";
            var file = new V10.CFileContainer();
            file.Kernel.TimpDevicePropObjs = new[] { first, second };

            object converted;
            ushort currentVersion;
            Assert.True(new FileConverter().ConvertFile(file, out converted, 10, out currentVersion));

            var devices = Assert.IsType<V10.CFileContainer>(converted).Kernel.TimpDevicePropObjs;
            Assert.Equal(new[] { "10.0.0.11", "10.0.0.12" }, devices.Select(d => d.VoipBase.CurrentVLanIPAddress));
        }

        [Fact]
        public void FileNeedsConvertingReadsTheVersionAndConvertsNothing()
        {
            byte[] bytes = Version8KernelBytes();
            byte[] copy = bytes.ToArray();
            var converter = new FileConverter();
            ushort currentVersion;

            Assert.True(converter.FileNeedsConverting(bytes, 10, out currentVersion));
            Assert.Equal(8, currentVersion);
            Assert.False(converter.FileNeedsConverting(bytes, 8, out currentVersion));
            Assert.Equal(copy, bytes);
        }

        [Fact]
        public void AVersion9CommandBecomesVersion10InTheFormItCameIn()
        {
            var setValue = new V10.CSetValue { ID = 4 };
            V10.C1Packet.SPacket packet = setValue.GetPacketData();
            var converter = new FileConverter();

            object fromBytes;
            Assert.True(converter.ConvertRoomRCommand(V10.C1Packet.PacketToByteArray(packet), out fromBytes, 10));
            uint index = 0;
            var bytesBack = new V10.CSetValue(V10.C1Packet.ByteArrayToPacket(Assert.IsType<byte[]>(fromBytes), ref index));
            Assert.Equal(4u, bytesBack.ID);

            object fromPacket;
            Assert.True(converter.ConvertRoomRCommand(packet, out fromPacket, 10));
            var packetBack = new V10.CSetValue(Assert.IsType<V10.C1Packet.SPacket>(fromPacket));
            Assert.Equal(4u, packetBack.ID);
        }

        [Fact]
        public void BytesOfAnUnknownVersionAreRefused()
        {
            V8.C1Packet.SPacket packet = Tests.BradeTia.KernelTests.MakeKernel().GetPacketData();
            packet.Payload.Header.PayloadVersion = 2;
            byte[] bytes = V8.C1Packet.PacketToByteArray(packet);
            var converter = new FileConverter();

            object command;
            Assert.False(converter.ConvertRoomRCommand(bytes, out command, 10));
            object kernel;
            ushort currentVersion;
            Assert.False(converter.ConvertFile(bytes, out kernel, 10, out currentVersion));
        }

        [Fact]
        public void BytesThatAreNeitherAPacketNorAZippedFileAreRefused()
        {
            byte[] junk = Enumerable.Range(1, 13).Select(i => (byte)i).ToArray();

            object kernel;
            ushort currentVersion;
            Assert.False(new FileConverter().ConvertFile(junk, out kernel, 10, out currentVersion));
            Assert.Null(kernel);
        }
    }
}
