using System.Xml.Linq;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    public class KernelTests
    {
        /// <summary>
        /// A stack with devices and device props, a room whose subroom holds an audio configuration
        /// with channels and its flow view data, and a kernel room channel, placed in its
        /// locations.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel();
            kernel.Name = "Stack";
            kernel.ID = 1;
            kernel.Devices = new[] { new CGRDevice { ID = 3, Name = "Amp" } };
            kernel.TimpDevicePropObjs = new[] { new CTimpDeviceProps(5, DeviceInfo.ProductID.Timp_128V, null) };
            kernel.Dialog360DeviceProps = new[] { new CDialog360DeviceProps { ID = 4, Name = "Dialog" } };
            kernel.OperationMode = 2;

            var config = new CAudioConfiguration();
            config.Name = "Config";
            config.Microphones = new[] { new CMicrophone { ID = 1, Name = "Mic 1" } };
            config.VoiceLifts = new[] { new CVoiceLift { ID = 2, Name = "Lift" } };
            var subroom = new CSubroom { ID = 1, Name = "Sub" };
            subroom.AudioConfigurations = new[] { config };
            subroom.FlowViewDataObjs = new[] { new CFVData { ConfigurationID = 1, ComponentBoxPositions = new[] { new CFVPosition { ID = 3 } } } };
            var room = new CPhysicalRoom();
            room.ID = 2;
            room.Name = "Room";
            room.Subrooms = new[] { subroom };
            kernel.PhysicalRooms = new[] { room };
            kernel.KernelRoomChannels = new[] { new CKernelRoomChannel { ID = 7, Name = "Channel" } };
            kernel.SetLocationNodes(new CIDNode[0]);
            return kernel;
        }

        [Fact]
        public void KernelGoesToXmlAndBackEqual()
        {
            CKernel kernel = MakeKernel();
            var root = new XElement("Root");

            Assert.True(kernel.ToXml(ref root));
            var back = new CKernel();
            Assert.True(back.FromXml((XElement)root.FirstNode));

            Assert.Equal(kernel, back);
            Assert.Equal("Mic 1", back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].Name);
        }

        [Fact]
        public void KernelGoesToPayloadAndBackEqual()
        {
            CKernel kernel = MakeKernel();
            C1Packet.SPayload payload;

            Assert.True(kernel.GetPayloadData(out payload));
            var back = new CKernel(payload);

            Assert.Equal(kernel, back);
            Assert.Equal((ushort)DeviceInfo.ProductID.Timp_128V, back.TimpDevicePropObjs[0].ProductID);
            payload.Header.PayloadType = 1;
            Assert.False(new CKernel().SetPayloadData(payload));
        }

        [Fact]
        public void ConfigPartsLoadXmlWithCommentsAndKeepAnUnknownChildOnce()
        {
            var evt = new CConvergeMatrixEvent { EventID = 3, ConvMatrixEvtCommands = new[] { new CConvMatrixEvtCommand { Index = 1 } } };
            var root = new XElement("Root");
            Assert.True(evt.ToXml(ref root));
            var node = (XElement)root.FirstNode;
            node.AddFirst(new XComment("saved"));
            node.Element("ConvMatrixEvtCommands").AddFirst(new XComment("commands"));
            var back = new CConvergeMatrixEvent();
            Assert.True(back.FromXml(node));
            Assert.Equal(evt, back);

            var library = new CChannelTemplateLibrary();
            Assert.True(library.FromXml(XElement.Parse("<ChannelTemplateLibrary><ChannelTemplate><Extra/></ChannelTemplate></ChannelTemplateLibrary>")));
            root = new XElement("Root");
            Assert.True(library.ToXml(ref root));
            Assert.Single(root.Descendants("ChannelTemplate"));
        }
    }
}
