using IxteLix;
using Xunit;

namespace Tests.IxteLixV3
{
    public class KernelTests
    {
        /// <summary>
        /// A version-3 stack with a device, a room whose subroom holds an audio configuration with
        /// a microphone and an output, and a kernel room channel, placed in its locations.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel();
            kernel.Name = "Stack";
            kernel.ID = 1;
            var device = new CGRDevice { ID = 3, Name = "Amp", SerialNumber = "S-100", IPMask = new[] { "10.0.0.1", "255.255.255.0" } };
            device.EthernetValuesObject.IPAddress = "10.0.0.1";
            device.DanteCardInfo = new[] { new CDanteCardInfo { ID = 1, Name = "Card" } };
            kernel.Devices = new[] { device };

            var config = new CAudioConfiguration();
            config.Name = "Config";
            config.Microphones = new[] { new CMicrophone { ID = 1, Name = "Mic 1" } };
            config.Outputs = new[] { new COutput { ID = 2, Name = "Out 1", NumberOpenMicsEnable = 1 } };
            var subroom = new CSubroom { ID = 1, Name = "Sub" };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom { ID = 2, Name = "Room", Width = 40, Height = 30 };
            room.Subrooms = new[] { subroom };
            room.TimedEvents = new[] { new CTimedEvent { ID = 1, Name = "Morning", StartTime = 480 } };
            kernel.PhysicalRooms = new[] { room };
            kernel.KernelRoomChannels = new[] { new CKernelRoomChannel { ID = 7, Name = "Channel", PhysRoomID = 2 } };
            kernel.SetLocationNodes(new CIDNode[0]);
            return kernel;
        }

        [Fact]
        public void KernelGoesToPayloadBytesAndBackEqual()
        {
            CKernel kernel = MakeKernel();
            C1Packet.SPayload payload;
            Assert.True(kernel.GetPayloadData(out payload));
            byte[] bytes = C1Packet.PayloadToByteArray(payload);

            uint index = 0;
            var back = new CKernel();
            Assert.True(back.SetPayloadData(C1Packet.ByteArrayToPayload(bytes, ref index)));

            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(kernel, back);
            CAudioConfiguration config = back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0];
            Assert.Equal("Mic 1", config.Microphones[0].Name);
            Assert.Equal(1, config.Outputs[0].NumberOpenMicsEnable);
            Assert.Equal("255.255.255.0", back.Devices[0].IPMask[1]);
            Assert.Equal("10.0.0.1", back.Devices[0].EthernetValuesObject.IPAddress);
        }

        [Fact]
        public void KernelWithAChangedDeepValueIsNotEqual()
        {
            CKernel kernel = MakeKernel();
            CKernel other = MakeKernel();
            other.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Outputs[0].NumberOpenMicsEnable = 0;

            Assert.NotEqual(kernel, other);
        }

        [Fact]
        public void KernelWithAnotherNumberOfRoomsIsNotEqual()
        {
            CKernel kernel = MakeKernel();
            CKernel other = MakeKernel();
            other.PhysicalRooms = new[] { other.PhysicalRooms[0], new CPhysicalRoom { ID = 5, Name = "Annex" } };

            Assert.False(kernel.Equals(other));
            Assert.False(other.Equals(kernel));
        }

        [Fact]
        public void LocationNodesLeadFromTheKernelToEachObject()
        {
            CKernel kernel = MakeKernel();
            CGRDevice device = kernel.Devices[0];
            COutput output = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Outputs[0];

            Assert.Equal(2, device.LocationID.Count);
            Assert.Equal((ushort)(Constants.EDataType.GRDevice - 10), device.LocationID.IDNode[1].Type);
            Assert.Equal(3u, device.LocationID.IDNode[1].ObjectID);
            Assert.Same(output, kernel.GetLocalObject(output.LocationID));
            Assert.Same(device.DanteCardInfo[0], kernel.GetLocalObject(device.DanteCardInfo[0].LocationID));
        }
    }
}
