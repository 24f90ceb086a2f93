using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using HDLAudioConfigProperties.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.HDLAudioConfigProperties
{
    public class ChannelSortComparerTests
    {
        private static AudioConfigResourceVM Row(string name, RoutableType type, uint groupID = 0, int device = 0, int connector = 0)
        {
            return new AudioConfigResourceVM(null, 1, type, 1, name, true, groupID, device, connector);
        }

        [Fact]
        public void RowsSortByKindWithGroupsFirstThenByNameOrByDeviceAndConnector()
        {
            var rows = new List<AudioConfigResourceVM>
            {
                Row("Bluetooth", RoutableType.BluetoothReceive),
                Row("Outputs", RoutableType.HuddleOutput, groupID: 9),
                Row("MicB", RoutableType.HuddleMicrophone, device: 0, connector: 1),
                Row("Usb", RoutableType.USBTransmit),
                Row("MicA", RoutableType.HuddleMicrophone, device: 1, connector: 0),
                Row("Mics", RoutableType.HuddleMicrophone, groupID: 5),
            };

            Assert.Equal(new[] { "Mics", "MicA", "MicB", "Usb", "Outputs", "Bluetooth" },
                rows.OrderBy(r => r, new ChannelSortComparer(EChannelSortBy.Alphanumeric)).Select(r => r.Name));
            Assert.Equal(new[] { "Mics", "MicB", "MicA", "Usb", "Outputs", "Bluetooth" },
                rows.OrderBy(r => r, new ChannelSortComparer(EChannelSortBy.Device_ConnectorIndex)).Select(r => r.Name));
        }
    }
}
