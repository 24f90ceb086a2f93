using System.Linq;
using System.Threading;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Xunit;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.RoomRWrappers
{
    public class WrapperTests
    {
        private static object Value(CSetValue set)
        {
            return C1Packet.BytesToObject(set.PropertyTypeID, set.ValueArray);
        }

        [Fact]
        public void SettingAnInputsGainOrACompressorsThresholdSendsOneSetValueWhileLive()
        {
            var device = new Device();
            var input = new WInput(new CInput { LocationID = Device.Location(1, 4) });
            var compressor = new WCompressor(new CCompressor { LocationID = Device.Location(1, 5) });
            input.CommandConsumer = device;
            input.AllowSendingCommands = true;
            input.EditMode = EEditMode.Runtime;
            compressor.CommandConsumer = device;
            compressor.AllowSendingCommands = true;
            compressor.EditMode = EEditMode.MacroRecord;

            input.Gain = 3.5m;
            compressor.Threshold = -20m;

            Assert.Equal(3.5m, input.Input().Gain);
            CSetValue[] sent = device.SetValues().ToArray();
            Assert.Equal(2, sent.Length);
            Assert.Equal(Device.Location(1, 4), sent[0].LocationID);
            Assert.Equal(CInput.Gain_PropertyID, sent[0].PropertyID);
            Assert.Equal(3.5m, Value(sent[0]));
            Assert.Equal(Device.Location(1, 5), sent[1].LocationID);
            Assert.Equal(CCompressor.Threshold_PropertyID, sent[1].PropertyID);
            Assert.Equal(-20, Value(sent[1]));

            // Editing offline changes the objects and sends nothing.
            input.EditMode = EEditMode.Normal;
            compressor.AllowSendingCommands = false;
            input.Gain = 1m;
            compressor.Threshold = -10m;
            Assert.Equal(-10m, compressor.Threshold);
            Assert.Equal(2, device.SetValues().Count);
        }

        [Fact]
        public void AValueTheProtocolObjectRefusesIsNotSent()
        {
            var device = new Device();
            var agc = new WAutomaticGainControl(new CAutomaticGainControl { LocationID = Device.Location(2, 1) })
            {
                CommandConsumer = device,
                AllowSendingCommands = true,
                EditMode = EEditMode.Runtime
            };

            agc.MaximumGain = 3.3m;
            Assert.Equal(0m, agc.MaximumGain);
            Assert.Empty(device.SetValues());

            agc.MaximumGain = 3.5m;
            CSetValue set = Assert.Single(device.SetValues());
            Assert.Equal(CAutomaticGainControl.Gain_PropertyID, set.PropertyID);
            Assert.Equal(3.5m, Value(set));
        }

        /// <summary>
        /// The expander dialog's locate timeout goes into the P-Link device's protocol object,
        /// which sends it while live (a USB expander) or keeps it (a beamforming mic).
        /// </summary>
        [Fact]
        public void ALocateTimeoutEditedThroughAPLinkDeviceReachesItsProtocolObject()
        {
            var device = new Device();
            var expander = new CCP2USBExpanderDeviceProps { LocationID = Device.Location(3, 1), CommandConsumer = device, EditMode = global::RmrProtocol_V10.EEditMode.Runtime };
            var mic = new CBeamForm2DeviceProps();
            IPLinkDeviceProps[] pLinks = { new WCP2USBExpanderDeviceProps(expander), new WBeamForm2DeviceProps(mic) };

            pLinks[0].LocateTimeout = 45;
            pLinks[1].LocateTimeout = 20;

            Assert.Equal((byte)20, mic.LocateTimeout);
            CSetValue set = Assert.Single(device.SetValues());
            Assert.Equal(Device.Location(3, 1), set.LocationID);
            Assert.Equal(45u, Value(set));
        }

        /// <summary>
        /// A filter is handed the channel that holds it.
        /// </summary>
        private class Channel : IHaveWFilters
        {
            public string Name { get { return "Mic 1"; } }

            public System.Collections.ObjectModel.ObservableCollection<WFilter> WFilters { get; } = new System.Collections.ObjectModel.ObservableCollection<WFilter>();

            public CFilter[] Filter { get; } = { new CFilter { LocationID = Device.Location(3, 2), FilterType = (byte)global::RoomRWrappers.Enumerations.EFilterType.PEQ } };
        }

        [Fact]
        public void SettingAFiltersFrequencySendsItsFilterCommandRoundedToTheProtocolsStep()
        {
            var device = new Device();
            var filter = new WFilter(new Channel(), 0) { CommandConsumer = device, AllowSendingCommands = true, EditMode = EEditMode.Runtime };

            filter.Frequency = 2500.004m;

            Assert.Equal(2500m, filter.DsFilter.Frequency);
            CPeqFilterCmd command = Assert.Single(device.Commands<CPeqFilterCmd>((c, p) => c.SetPacketData(p)));
            Assert.Equal(2500m, command.Frequency);
            Assert.Equal(Device.Location(3, 2), command.LocationID);
        }

        [Fact]
        public void AMeterRegistersWithTheMeterManagerWhenShownAndDropsWhenHidden()
        {
            var device = new Device();
            var meter = new WMeter(Device.Location(4, 1), global::RoomRWrappers.Enumerations.EMeterType.PreGain, device);

            meter.Enable = true;
            Assert.True(SpinWait.SpinUntil(() => device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p)).Count == 1, 15000));
            CMeterCmd started = device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p))[0];
            Assert.Equal(1, started.Enable);
            Assert.Equal(Device.Location(4, 1), Assert.Single(started.Meter).LocationID);

            meter.Enable = false;
            Assert.True(SpinWait.SpinUntil(() => device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p)).Count == 2, 15000));
            Assert.Equal(0, device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p))[1].Enable);
        }

        [Fact]
        public void PresencesRegisterWithTheMeterManagerWhenShownAndDropWhenHidden()
        {
            var device = new Device();
            var audio = new WAudioPresence(Device.Location(5, 1), device);
            var gate = new WGatePresence(Device.Location(5, 2), device);

            audio.Enable = true;
            gate.Enable = true;
            audio.Enable = false;
            gate.Enable = false;

            CAudioPresenceCmd[] audioCommands = device.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p)).ToArray();
            Assert.Equal(new byte[] { 1, 0 }, audioCommands.Select(c => c.Enable).ToArray());
            Assert.Equal(Device.Location(5, 1), audioCommands[1].AudioPresence[0].LocationID);
            CGatePresenceCmd[] gateCommands = device.Commands<CGatePresenceCmd>((c, p) => c.SetPacketData(p)).ToArray();
            Assert.Equal(new byte[] { 1, 0 }, gateCommands.Select(c => c.Enable).ToArray());
            Assert.Equal(Device.Location(5, 2), gateCommands[0].GatePresence[0].LocationID);
        }

        /// <summary>
        /// The file audit's AEC check asks each standard output reference for the mic's exclusion;
        /// only a custom reference has an exclusion list.
        /// </summary>
        [Fact]
        public void AStandardOutputReferenceExcludesNoInput()
        {
            var reference = new WOutputReferenceProps(new COutputRefProps { MicRefOutputRefCpts = new[] { new COutputRefCpt { InputChannelID = 7 } } });

            Assert.True(reference.ContainsMicRefID(7));
            Assert.False(reference.ContainsExclusionListID(7));
        }

        /// <summary>
        /// A device synced from another takes copies of its network and serial settings, so an
        /// edit on either device leaves the other's as they were.
        /// </summary>
        [Fact]
        public void ADeviceSyncedFromAnotherSharesNoNetworkOrSerialSettingsWithIt()
        {
            var source = new WTimpDeviceProps(1, DeviceInfo.ProductID.Timp_012, null);
            var target = new WTimpDeviceProps(2, DeviceInfo.ProductID.Timp_012, null);
            source.Network1.IPAddress = "10.0.0.1";
            source.BaudRate = DeviceInfo.EBaudRate.Baud38400;

            target.SyncDevice(source);
            target.Network1.IPAddress = "10.0.0.2";
            target.BaudRate = DeviceInfo.EBaudRate.Baud57600;

            Assert.Equal("10.0.0.1", source.Network1.IPAddress);
            Assert.Equal(DeviceInfo.EBaudRate.Baud38400, source.BaudRate);
        }

        /// <summary>
        /// Syncing two VoIP and telco devices copies the VoIP settings across.
        /// </summary>
        [Fact]
        public void ADeviceSyncedFromAnotherVoipAndTelcoDeviceTakesItsVoipSettings()
        {
            var source = new WTimpDeviceProps(1, DeviceInfo.ProductID.Timp_128TV, null);
            var target = new WTimpDeviceProps(2, DeviceInfo.ProductID.Timp_128TV, null);
            source.RtpStartPort = 6000;

            target.SyncDevice(source);

            Assert.Equal(6000u, target.RtpStartPort);
        }

        [Fact]
        public void AnInputSavedAsXmlReadsBack()
        {
            var input = new WInput(new CInput { Gain = -6m, Mute = 1, ChannelName = "Lectern" });

            var read = new WInput(input.Serialize());

            Assert.Equal("Lectern", read.Name);
            Assert.Equal(-6m, read.Gain);
            Assert.Equal(1, read.Mute);
        }
    }
}
