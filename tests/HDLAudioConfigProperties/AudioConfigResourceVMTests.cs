using System.Linq;
using HDLAudioConfigProperties.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Xunit;
using static Common.Utahsystem;

namespace Tests.HDLAudioConfigProperties
{
    public class AudioConfigResourceVMTests
    {
        [Fact]
        public void EveryRowOfAHuddlesChannelsNamesItsKind()
        {
            IWPropertyChannel[] channels =
            {
                new WHuddleMicrophone(new CHuddleMicrophone()),
                new WHuddleLineInput(new CHuddleLineInput()),
                new WHuddleAuxReceive(new CHuddleAuxReceive()),
                new WBluetoothReceive(new CBluetoothReceive()),
                new WHuddleProcBlock(new CHuddleProcBlock()),
                new WHuddleOutput(new CHuddleOutput()),
                new WHuddleSpeakerOutput(new CHuddleSpeakerOutput()),
                new WHuddleAuxTransmit(new CHuddleAuxTransmit()),
                new WBluetoothTransmit(new CBluetoothTransmit()),
                new WUSBTransmit(new CUsbTransmit()),
            };

            Assert.Equal(new[] { "Mic/Line Input AEC", "Line Input", "Mobile Phone Rx", "Bluetooth Rx", "Processing Block",
                                 "Output", "Speaker", "Mobile Phone Tx", "Bluetooth Tx", "USB Tx" },
                channels.Select(c => new AudioConfigResourceVM(null, 1, c.RoutableType, 1, "Channel", true, 0, 0, 0).GroupTypeName));
            Assert.Equal("Mic/Line Input AEC Group", new AudioConfigResourceVM(null, 1, RoutableType.HuddleMicrophone, 2, "Mics", true, 2, 0, 0).GroupTypeName);
        }
    }
}
