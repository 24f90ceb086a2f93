using System;
using System.Collections.Generic;
using DanteController.Business.Adapter.DanteProperties;
using DanteController.Business.Wrapper;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Storage;
using Xunit;

namespace Tests.DanteControllerBusiness
{
    /// <summary>
    /// The device jobs of DanteHelper against the driver's stand-in. Repository.Add, and with it
    /// DanteHelper.ConnectDevice and Registeration's handlers, go through Dispatcher.Invoke(Action),
    /// which Mono's WindowsBase lacks, so a test puts a found device into the Repository as Add does
    /// and connecting and dropping devices do not run here. The channel, flow, clock, version,
    /// sample-rate and lock adapters go through WPF's Application, which Mono lacks, so the model
    /// side of reading channels and sample rate, and of renames, routes and flows, does not run
    /// either; those jobs are followed to the driver.
    /// </summary>
    [Collection("Dante repository")]
    public class DanteHelperTests
    {
        private static readonly Repository Storage = Repository.Storage;

        private static Device AddToRepository(string name)
        {
            var device = new Device();
            device.DeviceInfo.Name = name;
            Storage.deviceNameList.Add(name);
            Storage.Devices.Add(device);
            return device;
        }

        private static void Forget(params string[] names)
        {
            foreach (var name in names)
            {
                Storage.RemoveOldDevice(name);
                DanteNetwork.DanteDriverWrapperStandIn_RemoveDevice(name);
            }
        }

        private static string[] Read(IntPtr list, Func<IntPtr, int, string> field)
        {
            var values = new string[NativeMethod.DanteChannelListWrapper_GetNumOfChannels(list)];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = field(list, i);
            }
            return values;
        }

        private static string[] Subscriptions(string device)
        {
            return Read(NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice(device), NativeMethod.DanteChannelListWrapper_GetSubscriptionWrapper);
        }

        [Fact]
        public void ADeviceFoundByTheDriverIsReadIntoTheRepository()
        {
            DanteNetwork.AddDevice("Stage-008", "Out1;Out2", "In1",
                "manufacturer_name", "LorneDex", "model_name", "Stage Amp", "model_version", "2.1.0",
                "primary_status", "UP DHCP", "primary_mac", "00:1d:c1:0a:00:a1", "primary_ip", "192.168.1.20",
                "primary_link_speed", "1000", "primary_tx_bandwidth", "12", "primary_rx_errors", "3");
            Device device = AddToRepository("Stage-008");
            var panel = new List<Device>();
            GetManfVersionAdapter.DeviceInfoChangeNotifyToRightPannelDelegate onInfo = panel.Add;
            GetManfVersionAdapter.DeviceInfoChangedToNotifyRightPannel += onInfo;
            try
            {
                NativeMethod.DanteDriverWrapper_GetManfVersion("Stage-008");
                NativeMethod.DanteDriverWrapper_GetInterface("Stage-008");
                NativeMethod.DanteDriverWrapper_GetInterfaceStaticsStatus("Stage-008");
            }
            finally
            {
                GetManfVersionAdapter.DeviceInfoChangedToNotifyRightPannel -= onInfo;
                Forget("Stage-008");
            }

            Assert.Equal(new[] { device }, panel);
            Assert.Equal("LorneDex", device.DeviceInfo.DeviceInformation.Manufacturer.Name);
            Assert.Equal("Stage Amp", device.DeviceInfo.DeviceInformation.ProductType.Name);
            Assert.Equal("2.1.0", device.DeviceInfo.DeviceInformation.ProductVersion);
            EthernetModel primary = device.NetworkStatus.PrimaryInterface;
            Assert.Equal(1, device.NetworkStatus.NumberOfInterface);
            Assert.True(primary.IsUp);
            Assert.False(primary.IsStaticIP);
            Assert.Equal("00:1D:C1:0A:00:A1", primary.MACAddress);
            Assert.Equal("192.168.1.20", primary.IpInterfaceStatus);
            Assert.Equal(" . . . ", primary.IPAddress);
            Assert.Equal("1000", primary.LinkSpeed);
            Assert.Equal("12", primary.TXBandwidth);
            Assert.Equal(StatusEnum.Error, device.NetworkStatus.PacketErrors);
            Assert.True(device.NetworkStatus.CanClearError);
            Assert.Null(device.NetworkStatus.SecondaryInterface.LinkSpeed);
        }

        [Fact]
        public void RenamingADeviceOrItsChannelsReachesTheDriver()
        {
            DanteNetwork.AddDevice("Desk-008", "Out1;Out2", "In1;In2");
            DanteNetwork.AddDevice("Booth-008", "", "");
            Storage.deviceNameList.Add("Desk-008");
            try
            {
                Assert.True(DanteHelper.Instance.RenameDevice("Desk-008", "FOH-008"));
                Assert.False(Storage.Exist("Desk-008"));
                Assert.Equal(IntPtr.Zero, NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice("Desk-008"));
                Assert.NotEqual(IntPtr.Zero, NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice("FOH-008"));

                // A name another device has is refused, and the device stays known by its own.
                Storage.deviceNameList.Add("FOH-008");
                Assert.False(DanteHelper.Instance.RenameDevice("FOH-008", "Booth-008"));
                Assert.True(Storage.Exist("FOH-008"));

                DanteHelper.Instance.RenameReceiver("FOH-008", 2, "Vocal");
                Assert.Equal(new[] { "In1", "Vocal" }, Read(NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice("FOH-008"), NativeMethod.DanteChannelListWrapper_GetChannelNameWrapper));

                Func<string> firstLabel = () => NativeMethod.DanteChannelListWrapper_GetLabelWrapper(NativeMethod.DanteDriverWrapper_GetTxChannelsOfDevice("FOH-008"), 0);
                DanteHelper.Instance.RenameTransmitter("FOH-008", 1, "", "Left");
                Assert.True(DanteNetwork.WaitFor(() => firstLabel() == "Left"));
                DanteHelper.Instance.RenameTransmitter("FOH-008", 1, "Left", "Main");
                Assert.True(DanteNetwork.WaitFor(() => firstLabel() == "Main"));
            }
            finally
            {
                Storage.deviceNameList.Remove("FOH-008");
                Forget("Desk-008", "FOH-008", "Booth-008");
            }
        }

        [Fact]
        public void AddRoutSubscribesAReceiverAndANullTransmitterUnsubscribesIt()
        {
            DanteNetwork.AddDevice("Mic-008", "Out1;Out2", "", "sample_rate", "48000");
            DanteNetwork.AddDevice("Mixer-008", "Mix1", "In1;In2", "sample_rate", "48000");
            Func<string[]> statuses = () => Read(NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice("Mixer-008"), NativeMethod.DanteChannelListWrapper_GetStatusWrapper);
            try
            {
                DanteHelper.Instance.AddRout("Mixer-008", 1, "Mic-008", "Out2");
                DanteHelper.Instance.AddRout("Mixer-008", 2, "Mixer-008", "Mix1");
                Assert.True(DanteNetwork.WaitFor(() => Subscriptions("Mixer-008")[0] == "Out2@Mic-008" && Subscriptions("Mixer-008")[1] == "Mix1@."));
                Assert.Equal(new[] { "DYNAMIC", "SUBSCRIBE_SELF" }, statuses());

                DanteHelper.Instance.AddRout("Mixer-008", 1, "Mic-008", null);
                Assert.True(DanteNetwork.WaitFor(() => Subscriptions("Mixer-008")[0] == ""));
                Assert.Equal(new[] { "-", "SUBSCRIBE_SELF" }, statuses());
            }
            finally
            {
                Forget("Mic-008", "Mixer-008");
            }
        }

        [Fact]
        public void AMulticastFlowIsCreatedAndDeleted()
        {
            DanteNetwork.AddDevice("Rack-008", "Out1;Out2;Out3", "");
            try
            {
                DanteHelper.Instance.AddNewMultiCastFlow("Rack-008", 3, new ushort[] { 1, 3 });
                IntPtr flows = NativeMethod.DanteDriverWrapper_GetDeviceTxFlows("Rack-008");
                Assert.Equal(1, NativeMethod.MulticastFlowListWrapper_GetNumOfMulticastFlows(flows));
                Assert.Equal(3, NativeMethod.MulticastFlowListWrapper_GetId(flows, 0));
                Assert.Equal("1,3", NativeMethod.MulticastFlowListWrapper_GetChannelsWrapper(flows, 0));
                Assert.NotEqual("auto", NativeMethod.MulticastFlowListWrapper_GetManualWrapper(flows, 0));

                DanteHelper.Instance.DeleteMulticastFlow("Rack-008", new List<int> { 3 });
                Assert.Equal(0, NativeMethod.MulticastFlowListWrapper_GetNumOfMulticastFlows(NativeMethod.DanteDriverWrapper_GetDeviceTxFlows("Rack-008")));
            }
            finally
            {
                Forget("Rack-008");
            }
        }
    }
}
