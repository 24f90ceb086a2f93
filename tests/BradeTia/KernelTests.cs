using System.Linq;
using System.Xml.Linq;
using BradeTia;
using Xunit;
using V10 = RmrProtocol_V10;

namespace Tests.BradeTia
{
    public class KernelTests
    {
        /// <summary>
        /// A version 8 stack: a device and device props, a room with a divider, a macro and a
        /// subroom whose audio configuration holds a microphone, placed in their locations.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel { Name = "Stack", ID = 1, Author = "Author", NextPhysRoomID = 3 };
            var device = new CGRDevice { ID = 3, Name = "Amp", SerialNumber = "SN1", TelnetPort = 23 };
            device.DanteCardInfo = new[] { new CDanteCardInfo { ID = 0, IPAddress = "10.0.0.2" } };
            device.EthernetValuesObject.IPAddress = "10.0.0.1";
            kernel.Devices = new[] { device };
            kernel.TimpDevicePropObjs = new[] { new CTimpDeviceProps { ID = 5, Name = "Timp", DID = 7, IPMask = new[] { "255.255.255.0" } } };

            var microphone = new CMicrophone { ID = 1, ChannelName = "Mic 1", Gain = 2.5m, Mute = 1 };
            microphone.Filter = new[] { new CFilter { ID = 0, Frequency = 1000m } };
            microphone.AGC.Target = -20m;
            var config = new CAudioConfiguration { ID = 1, Name = "Config" };
            config.Microphones = new[] { microphone };
            var subroom = new CSubroom { ID = 1, Name = "Sub", Right = 3m, IsAtomicSubroom = true };
            subroom.AudioConfigurations = new[] { config };

            var room = new CPhysicalRoom { ID = 2, Name = "Room", Width = 3, Height = 3 };
            room.Subrooms = new[] { subroom };
            room.Dividers = new[] { new CDivider { ID = 4, Name = "Wall", Left = 1.25m, GPIOPinID = 6, DividerOpenOnHigh = true, SubroomsToLeft = new uint[] { 1 } } };
            var macro = new CMacro { ID = 8, Name = "Startup" };
            macro.BinaryCommands = new[] { new CCommand { ID = 0, CmdID = 8, CmdLength = 3, Cmd = new byte[] { 1, 2, 3 } } };
            room.Macros = new[] { macro };
            kernel.PhysicalRooms = new[] { room };
            kernel.StackSettingsObj.UseNetworkTime = true;
            kernel.SetLocationNodes(new CIDNode[0]);
            return kernel;
        }

        [Fact]
        public void KernelGoesToPacketBytesAndBackEqual()
        {
            CKernel kernel = MakeKernel();
            byte[] bytes = C1Packet.PacketToByteArray(kernel.GetPacketData());

            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            var back = new CKernel();
            Assert.True(back.SetPacketData(packet));

            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(C1Packet.PacketVersion, packet.Payload.Header.PayloadVersion);
            Assert.Equal(kernel, back);
            CDivider divider = back.PhysicalRooms[0].Dividers[0];
            Assert.Equal(1.25m, divider.Left);
            Assert.Equal(new uint[] { 1 }, divider.SubroomsToLeft.Take(1));
            Assert.Equal("Mic 1", back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].ChannelName);
        }

        [Fact]
        public void KernelGoesToXmlAndBackEqual()
        {
            CKernel kernel = MakeKernel();
            var root = new XElement("CKernel");

            Assert.True(kernel.ToXml(ref root));
            var back = new CKernel();
            Assert.True(back.FromXml((XElement)root.FirstNode));

            Assert.Equal(kernel, back);
            Assert.Equal(new byte[] { 1, 2, 3 }, back.PhysicalRooms[0].Macros[0].BinaryCommands[0].Cmd);
        }
    
        /// <summary>
        /// The file converter steps a version 8 kernel up to version 9 by writing it to XML and
        /// reading that into version 9's kernel (RmrProtocol_V10's classes).
        /// </summary>
        [Fact]
        public void VersionTenKernelReadsTheKernelXml()
        {
            var root = new XElement("CKernel");
            Assert.True(MakeKernel().ToXml(ref root));

            var next = new V10.CKernel();
            Assert.True(next.FromXml((XElement)root.FirstNode));

            Assert.Equal("Stack", next.Name);
            Assert.Equal("Amp", next.Devices[0].Name);
            V10.CPhysicalRoom room = next.PhysicalRooms[0];
            Assert.Equal("Room", room.Name);
            Assert.Equal("Wall", room.Dividers[0].Name);
            Assert.Equal("Mic 1", room.Subrooms[0].AudioConfigurations[0].Microphones[0].Name);
            Assert.Equal(new[]
            {
                new V10.CIDNode { Type = (uint)Constants.EDataType.eCKernel, ObjectID = 1 },
                new V10.CIDNode { Type = (uint)Constants.EDataType.eCPhysicalRoom, ObjectID = 2 }
            }, room.LocationID.IDNode);
        }
    
        /// <summary>
        /// Stepping down from version 9, the file converter reads version 9's kernel XML into the
        /// version 8 kernel.
        /// </summary>
        [Fact]
        public void KernelReadsVersionTenKernelXml()
        {
            var newer = new V10.CKernel { Name = "Stack", ID = 1 };
            var room = new V10.CPhysicalRoom { ID = 2, Name = "Room" };
            room.Subrooms = new[] { new V10.CSubroom { ID = 1, Name = "Sub" } };
            newer.PhysicalRooms = new[] { room };
            newer.SetLocationNodes(new V10.CIDNode[0]);
            var root = new XElement("CKernel");
            Assert.True(newer.ToXml(ref root));

            var kernel = new CKernel();
            Assert.True(kernel.FromXml((XElement)root.FirstNode));

            Assert.Equal("Stack", kernel.Name);
            Assert.Equal("Sub", kernel.PhysicalRooms[0].Subrooms[0].Name);
            Assert.Equal(new[]
            {
                new CIDNode { Type = (uint)Constants.EDataType.eCKernel, ObjectID = 1 },
                new CIDNode { Type = (uint)Constants.EDataType.eCPhysicalRoom, ObjectID = 2 }
            }, kernel.PhysicalRooms[0].LocationID.IDNode);
        }
    }
}
