using NorvaVex;
using Xunit;

namespace Tests.NorvaVexV6
{
    public class KernelTests
    {
        /// <summary>
        /// A version 6 stack: a device with its Dante card, device props with their telco
        /// settings, and a room whose subroom holds an audio configuration with channels, a
        /// crosspoint and a telco line, and a preset.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel { ID = 1, Name = "Stack", Author = "Tech", NextPhysRoomID = 8 };
            kernel.Devices = new[] { new CGRDevice { ID = 3, Name = "Amp", TelnetPort = 23, IPMask = new[] { "255.255.255.0" } } };
            kernel.Devices[0].DanteCardInfo = new[] { new CDanteCardInfo { Name = "Card", IPAddress = "10.0.0.9", ChannelCount = 8 } };
            kernel.TimpDevicePropObjs = new[] { new CTimpDeviceProps { ID = 5, ObjectID = 5, Name = "Timp" } };
            kernel.TimpDevicePropObjs[0].TelcoConfig.LocalNumber = "5551234";

            var config = new CAudioConfiguration { ID = 2, Name = "Config" };
            config.Inputs = new[] { new CInput { ID = 1, ChannelName = "Podium", Gain = -12.5m } };
            config.Crosspoints = new[] { new CCrosspoint { ID = 4, Attenuation = -6m, InputChannelID = 1, OutputChannelID = 2 } };
            config.TelcoReceives = new[] { new CTelcoReceive { ID = 1, ChannelName = "Line" } };
            var subroom = new CSubroom { ID = 1, Name = "Front", AudioConfigurations = new[] { config } };
            subroom.Presets = new[] { new CPreset { ID = 6, Name = "Day" } };
            kernel.PhysicalRooms = new[] { new CPhysicalRoom { ID = 7, Name = "Hall", Width = 20, Subrooms = new[] { subroom } } };
            kernel.SetLocationNodes(new CIDNode[0], true);
            return kernel;
        }

        [Fact]
        public void AKernelWithDevicesAndRoomsComesBackEqualFromItsPacketsBytes()
        {
            var kernel = MakeKernel();

            byte[] bytes = C1Packet.PacketToByteArray(kernel.GetPacketData());
            uint index = 0;
            var packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            var back = new CKernel();

            Assert.True(back.SetPacketData(packet));
            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(kernel, back);
            var config = back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0];
            Assert.Equal(-12.5m, config.Inputs[0].Gain);
            Assert.Equal(-6m, config.Crosspoints[0].Attenuation);
            Assert.Equal("Line", config.TelcoReceives[0].ChannelName);
            Assert.Equal("10.0.0.9", back.Devices[0].DanteCardInfo[0].IPAddress);
            Assert.Equal("5551234", back.TimpDevicePropObjs[0].TelcoConfig.LocalNumber);
        }

        [Fact]
        public void PartsArePlacedUnderTheirParentsAndFoundByTheirLocation()
        {
            var kernel = MakeKernel();
            var config = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0];
            var input = config.Inputs[0];

            Assert.Equal(5, input.LocationID.Count);
            Assert.Equal((uint)CIDNode.IDType.Input, input.LocationID.IDNode[4].Type);
            Assert.Same(input, kernel.GetLocalObject(input.LocationID));
            Assert.Same(config.Crosspoints[0], kernel.GetLocalObject(config.Crosspoints[0].LocationID));

            var renamed = new CInput { ID = 1, ChannelName = "Lectern" };
            Assert.True(kernel.SetLocalObject(input.LocationID, renamed));
            Assert.Equal("Lectern", input.ChannelName);
            Assert.False(kernel.SetLocalObject(input.LocationID, new CFader()));
        }

        [Fact]
        public void APayloadOfAnotherTypeOrCutShortIsRefused()
        {
            C1Packet.SPayload payload;
            MakeKernel().GetPayloadData(out payload);

            Assert.False(new CPhysicalRoom().SetPayloadData(payload));
            payload.Payload = new byte[payload.Payload.Length / 2];
            Assert.False(new CKernel().SetPayloadData(payload));
        }

        [Fact]
        public void APartIsSetThroughAnEqualCopyOfItsLocation()
        {
            var kernel = MakeKernel();
            var line = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].TelcoReceives[0];

            Assert.True(kernel.SetLocalObject(new CLocationID(line.LocationID), new CTelcoReceive { ID = 1, ChannelName = "Desk" }));
            Assert.Equal("Desk", line.ChannelName);
        }

        [Fact]
        public void APayloadCutShortWithNotificationsOffLeavesChangeEventsOn()
        {
            var line = new CTelcoReceive { ID = 1, ChannelName = "Line" };
            C1Packet.SPayload payload;
            line.GetPayloadData(out payload);
            System.Array.Resize(ref payload.Payload, payload.Payload.Length / 2);
            string changed = null;
            line.PropertyChanged += (s, e) => changed = e.PropertyName;

            Assert.False(line.SetPayloadData(payload, false, false));
            line.ChannelName = "Desk";
            Assert.Equal("ChannelName", changed);
        }
    }
}
