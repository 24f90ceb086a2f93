using System.Linq;
using RmrProtocol_V7;
using Xunit;

namespace Tests.RmrProtocolV7
{
    public class KernelTests
    {
        /// <summary>
        /// A stack with a device and device props, a room whose subroom holds an audio
        /// configuration with a microphone, an output with its delay and an expander's USB
        /// receive, and the system room, placed in their locations.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var kernel = new CKernel { Name = "Stack", ID = 1, Author = "Tech", NextPhysRoomID = 3 };
            var device = new CGRDevice { ID = 3, Name = "Amp", ObjectID = 3, SafetyMute = 1 };
            device.EthernetValuesObject = new CEthernetValues { IPAddress = "10.0.0.5", DHCPEnable = true };
            device.IPMask = new[] { "255.255.255.0" };
            kernel.Devices = new[] { device };
            var props = new CTimpDeviceProps { ID = 5, ProductID = 8, DeviceType = (ushort)Constants.EDevices.Timp128V };
            props.VoipBase.VoipPhone = new[] { new CVoipPhone { ID = 0, DisplayName = "Room" } };
            kernel.TimpDevicePropObjs = new[] { props };

            var config = new CAudioConfiguration { ID = 1, Name = "Config" };
            config.Microphones = new[] { new CMicrophone { ID = 1, ChannelName = "Mic 1", Gain = -12.5m, Mute = 1 } };
            var output = new COutputGR { ID = 2, ChannelName = "Out" };
            output.Delay = new CDelay { ID = 2, Enable = 1, DelayTiming = 12.5m };
            config.OutputGRs = new[] { output };
            config.UsbReceiveExps = new[] { new CUsbReceiveExp { ID = 4, Name = "USB", Gain = 3m } };
            var subroom = new CSubroom { ID = 1, Name = "Sub", Right = 2m, Bottom = 2m };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom { ID = 2, Name = "Room", Width = 2, Height = 2 };
            room.Subrooms = new[] { subroom };
            kernel.PhysicalRooms = new[] { room };
            kernel.SystemRoom = new CPhysicalRoom { ID = 0, Name = "System", IsSystemRoom = true };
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

            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(7, packet.Payload.Header.PayloadVersion);
            Assert.True(back.SetPacketData(packet));
            Assert.Equal(kernel, back);
            COutputGR output = back.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].OutputGRs[0];
            Assert.Equal(12.5m, output.Delay.DelayTiming);
            Assert.Equal(output.LocationID.IDNode, output.Delay.LocationID.IDNode.Take(5));
            Assert.Equal("10.0.0.5", back.Devices[0].EthernetValuesObject.IPAddress);
            Assert.Equal("Room", back.TimpDevicePropObjs[0].VoipBase.VoipPhone[0].DisplayName);
        }

        [Fact]
        public void APayloadOfAnotherTypeOrCutShortIsRefused()
        {
            C1Packet.SPayload payload;
            Assert.True(MakeKernel().GetPayloadData(out payload));

            C1Packet.SPayload other = payload;
            other.Header.PayloadType = (ushort)Constants.EDataType.Config;
            Assert.False(new CKernel().SetPayloadData(other));

            C1Packet.SPayload cut = payload;
            cut.Payload = payload.Payload.Take(payload.Payload.Length / 2).ToArray();
            Assert.False(new CKernel().SetPayloadData(cut));

            byte[] bytes = C1Packet.PayloadToByteArray(payload);
            uint index = 0;
            Assert.Throws<System.ArgumentOutOfRangeException>(() => C1Packet.ByteArrayToPayload(bytes.Take(bytes.Length - 1).ToArray(), ref index));
        }

        [Fact]
        public void AnExpanderReceiveHoldingAPayloadOfAnotherTypeIsRefused()
        {
            C1Packet.SPayload payload;
            Assert.True(new CUsbReceiveExp { ID = 4 }.GetPayloadData(out payload));
            C1Packet.SPayload transmit;
            new CUsbTransmit { ID = 4 }.GetPayloadData(out transmit);
            payload.Payload = C1Packet.PayloadToByteArray(transmit);

            Assert.False(new CUsbReceiveExp().SetPayloadData(payload));
        }

        [Fact]
        public void ADelayIsSetThroughAnEqualCopyOfItsLocationAndKeepsItsEventsAfterACutPayload()
        {
            CKernel kernel = MakeKernel();
            CDelay delay = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].OutputGRs[0].Delay;

            Assert.True(kernel.SetLocalObject(new CLocationID(delay.LocationID), new CDelay { ID = 2, Enable = 1, DelayTiming = 20m }));
            Assert.Equal(20m, delay.DelayTiming);

            C1Packet.SPayload payload;
            delay.GetPayloadData(out payload);
            payload.Payload = payload.Payload.Take(payload.Payload.Length / 2).ToArray();
            string changed = null;
            delay.PropertyChanged += (s, e) => changed = e.PropertyName;
            Assert.False(delay.SetPayloadData(payload, false, false));
            delay.Enable = 0;
            Assert.Equal("Enable", changed);
        }
    }
}
