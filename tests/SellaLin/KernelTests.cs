using SellaLin;
using Xunit;

namespace Tests.SellaLin
{
    public class KernelTests
    {
        /// <summary>
        /// A stack with two devices and their device props, a room whose subroom holds an audio
        /// configuration with channels, gating and event objects of the version's own files, and
        /// the system room, placed in their locations.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel { Name = "Stack", ID = 1, Author = "Ann", NextPhysRoomID = 3 };
            var amp = new CGRDevice { ID = 3, Name = "Amp", SerialNumber = "SN-3" };
            amp.IPMask[0] = "255.255.255.0";
            amp.EthernetValuesObject.IPAddress = "10.0.0.3";
            kernel.Devices = new[] { amp, new CGRDevice { ID = 4, Name = "Mixer" } };
            var props = new CTimpDeviceProps { ID = 5, Name = "Timp", ProductID = 7 };
            props.VoipBase.VoipPhone = new[] { new CVoipPhone { ID = 0, DisplayName = "Desk" } };
            kernel.TimpDevicePropObjs = new[] { props };
            kernel.CONNECTCobraNets = new[] { new CCONNECTCobraNet { ID = 2, Gain = 1.5m, ChannelName = "Cobra" } };

            var config = new CAudioConfiguration { ID = 1, Name = "Talk" };
            var mic = new CMicrophone { ID = 0, ChannelName = "Lectern", Gain = -6.25m, Mute = 1 };
            mic.Filter[2].Frequency = 1000m;
            config.Microphones = new[] { mic };
            var gating = new CGatingGroupProps();
            gating.ID = 2;
            config.GatingGroupPropsObjs = new[] { gating };
            var subroom = new CSubroom { ID = 1, Name = "Front", Right = 10m, IsBaseSubroom = true };
            subroom.AudioConfigurations = new[] { config };
            var action = new CEventAction();
            action.ID = 4;
            var room = new CPhysicalRoom { ID = 2, Name = "Hall", Width = 20, Height = 12 };
            room.Subrooms = new[] { subroom };
            room.EventAction = new[] { action };
            kernel.PhysicalRooms = new[] { room };
            kernel.SystemRoom = new CPhysicalRoom { ID = 0, Name = "System", IsSystemRoom = true };
            kernel.SetLocationNodes(new CIDNode[0]);
            return kernel;
        }

        [Fact]
        public void AKernelWithDevicesAndRoomsGoesToAPacketsBytesAndBackEqual()
        {
            CKernel kernel = MakeKernel();

            byte[] bytes = C1Packet.PacketToByteArray(kernel.GetPacketData());
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(bytes, ref index);
            var back = new CKernel();

            Assert.Equal(C1Packet.PacketVersion, packet.Payload.Header.PayloadVersion);
            Assert.True(back.SetPacketData(packet));
            Assert.Equal(kernel, back);
            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal("10.0.0.3", back.Devices[0].EthernetValuesObject.IPAddress);
            Assert.Equal("Desk", back.TimpDevicePropObjs[0].VoipBase.VoipPhone[0].DisplayName);
            Assert.Equal(-6.25m, back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].Gain);
            Assert.Equal(1000m, back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].Filter[2].Frequency);
            Assert.Equal(kernel.PhysicalRooms[0].LocationID, back.PhysicalRooms[0].LocationID);
        }
    }
}
