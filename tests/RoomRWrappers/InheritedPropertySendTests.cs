using RmrProtocol_V10;
using RoomRWrappers;
using Xunit;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.RoomRWrappers
{
    public class InheritedPropertySendTests
    {
        [Fact]
        public void ALiveUsbExpanderReceivesMuteIsSentByTheIDItsBaseClassDeclares()
        {
            var device = new Device();
            var receive = new WUSBReceiveExp(new CUsbReceiveExp { LocationID = Device.Location(7, 1) }) { CommandConsumer = device, EditMode = EEditMode.Runtime };

            ((CUsbReceiveExp)receive.GetRoomRObject()).Mute = 1;

            CSetValue set = Assert.Single(device.SetValues());
            Assert.Equal(Device.Location(7, 1), set.LocationID);
            Assert.Equal(CUsbReceive.Mute_PropertyID, set.PropertyID);
            Assert.Equal((byte)1, C1Packet.BytesToObject(set.PropertyTypeID, set.ValueArray));
        }
    }
}
