using System.Collections.Generic;
using DanteController.Business.Adapter;
using DanteController.Business.Adapter.Enumerations;
using DanteController.Model;
using DanteController.Model.Enumeration;
using DanteController.Model.ModelVO;
using Xunit;

namespace Tests.DanteControllerBusiness
{
    public class ObservationFactoryTests
    {
        private static List<Device> Devices()
        {
            var stage = new Device();
            stage.DeviceInfo.Name = "Stage";
            stage.DeviceInfo.DeviceLock = LockStateEnum.LOCK_REMOTE;
            stage.DeviceInfo.DeviceInformation.ProductVersion = "2.1.0";
            stage.NetworkStatus.PrimaryInterface.IPAddress = "192.168.1.20";
            stage.NetworkStatus.PrimaryInterface.LinkSpeed = "1000";
            stage.NetworkStatus.PrimaryInterface.TXBandwidth = "12";
            stage.NetworkStatus.SecondaryInterface.IPAddress = "172.16.0.20";
            stage.NetworkStatus.LatencySetting = LatencyEnum.OneMilliSecond;
            stage.NetworkStatus.LatencyStatus = StatusEnum.OK;
            stage.NetworkStatus.SubcriptionStatus = "Connected";
            stage.ClockStatus.PrimaryStatus = "Master";
            stage.ClockStatus.Mute = MuteEnum.MUTE;
            stage.ClockStatus.PreferredMaster = ActiveEnum.ENABLE;
            stage.ClockStatus.AESStatus = ActiveEnum.DISABLE;
            var desk = new Device();
            desk.DeviceInfo.Name = "Desk";
            desk.DeviceInfo.DeviceLock = LockStateEnum.UNLOCKED;
            desk.NetworkStatus.LatencyStatus = StatusEnum.Error;
            desk.ClockStatus.Sync = ActiveEnum.ENABLE;
            desk.ClockStatus.AESStatus = ActiveEnum.Active;
            return new List<Device> { stage, desk };
        }

        [Fact]
        public void TheFactoryBuildsTheDeviceInfoNetworkStatusAndClockStatusRows()
        {
            var info = (List<DeviceInfoVO>)ObservationFactory.GetAdapter(ObservationTypeEnum.DeviceInfo).ToModel(Devices());
            Assert.Equal(new[] { "Stage", "Desk" }, info.ConvertAll(r => r.DeviceName));
            Assert.Equal("192.168.1.20", info[0].PrimaryAddress);
            Assert.Equal("172.16.0.20", info[0].SecondaryAddress);
            Assert.Equal("1000", info[0].PrimaryLinkSpeed);
            Assert.Equal("2.1.0", info[0].ProductVersion);
            Assert.Equal("LOCK_REMOTE", info[0].DeviceLock);
            Assert.Equal("N/A", info[1].DeviceLock);

            var network = (List<NetworkStatusVO>)ObservationFactory.GetAdapter(ObservationTypeEnum.NetworkStatus).ToModel(Devices());
            Assert.Equal("Stage", network[0].Name);
            Assert.Equal("OneMilliSecond", network[0].LatencySetting);
            Assert.True(network[0].LatencyStatus);
            Assert.False(network[1].LatencyStatus);
            Assert.Equal("1000", network[0].PrimaryStatus);
            Assert.Equal("12", network[0].PrimaryTXBW);
            Assert.Equal("Connected", network[0].SubscriptionStatus);

            var clock = (List<ClockStatusVO>)ObservationFactory.GetAdapter(ObservationTypeEnum.ClockStatus).ToModel(Devices());
            Assert.Equal("Master", clock[0].PrimaryStatus);
            Assert.True(clock[0].Mute);
            Assert.False(clock[1].Mute);
            Assert.True(clock[0].PreferredMaster);
            Assert.False(clock[0].Sync);
            Assert.True(clock[1].Sync);
            Assert.Equal("N/A", clock[0].AES67Status);
            Assert.Equal("Active", clock[1].AES67Status);
            Assert.Equal("Unknown", clock[0].ClockSource);
        }

        [Fact]
        public void OnlyAListOfDevicesMakesDeviceInfoRowsAndOnlyTheThreeViewsHaveAnAdapter()
        {
            Assert.Null(ObservationFactory.GetAdapter(ObservationTypeEnum.DeviceInfo).ToModel(new Device()));
            Assert.Throws<KeyNotFoundException>(() => ObservationFactory.GetAdapter(ObservationTypeEnum.EventLog));
        }
    }
}
