using RmrProtocol_V10;
using RoomRWrappers;
using Tests.MacroCommandCompiler;
using Xunit;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.RoomRWrappers
{
    /// <summary>
    /// A channel's property panel writes the protocol object and sets only the channel's edit mode
    /// (PropertyChannels' PropertyBaseVM); the channel's property object sends the edit.
    /// </summary>
    public class ChannelSendTests
    {
        private static object Value(CSetValue set)
        {
            return C1Packet.BytesToObject(set.PropertyTypeID, set.ValueArray);
        }

        [Fact]
        public void ALiveMicsGainEditedOnItsProtocolObjectIsSentAsASetValue()
        {
            var device = new Device();
            var mic = new WMicrophone(new CMicrophone { LocationID = Device.Location(6, 1) }) { CommandConsumer = device, EditMode = EEditMode.Runtime };

            ((CMicrophone)mic.GetRoomRObject()).Gain = -7.5m;

            CSetValue set = Assert.Single(device.SetValues());
            Assert.Equal(Device.Location(6, 1), set.LocationID);
            Assert.Equal(CMicrophone.Gain_PropertyID, set.PropertyID);
            Assert.Equal(-7.5m, Value(set));
        }

        [Fact]
        public void ARecordedOutputsMuteIsSentAsASetValue()
        {
            var device = new Device();
            var output = new WOutput(new COutput { LocationID = Device.Location(6, 2) }) { CommandConsumer = device, EditMode = EEditMode.MacroRecord };

            ((COutput)output.GetRoomRObject()).Mute = 1;

            CSetValue set = Assert.Single(device.SetValues());
            Assert.Equal(Device.Location(6, 2), set.LocationID);
            Assert.Equal(COutput.Mute_PropertyID, set.PropertyID);
            Assert.Equal((byte)1, Value(set));
        }

        [Fact]
        public void APlanningEditOrAValueTheDeviceSentIsNotSent()
        {
            var device = new Device();
            var mic = new WMicrophone(new CMicrophone { LocationID = Device.Location(6, 3) }) { CommandConsumer = device };
            var output = new WOutput(new COutput { LocationID = Device.Location(6, 4) }) { CommandConsumer = device, EditMode = EEditMode.Runtime };

            ((CMicrophone)mic.GetRoomRObject()).Gain = -3m;
            // The command handlers take a value from the device so.
            output.AllowSendingCommands = false;
            output.SetValue(output.LocationID, COutput.Gain_PropertyID, -6m);
            output.AllowSendingCommands = true;

            Assert.Equal(-6m, ((COutput)output.GetRoomRObject()).Gain);
            Assert.Empty(device.SetValues());
        }

        [Fact]
        public void AMacroSetsAnOutputsMute()
        {
            var room = new MacroRoom();
            var set = Common.Helpers.Decoder.FromCCommand(room.Compile("set Out1 Mute On")) as CSetValue;

            Assert.Equal(COutput.Mute_PropertyID, set.PropertyID);
            Assert.Equal((byte)1, Value(set));
        }
    }
}
