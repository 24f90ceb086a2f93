using System.Collections.Generic;
using System.Reflection;
using Common.Devices;
using GRCommMgr;
using GRCommMgr.Helpers;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRCommMgr
{
    /// <summary>
    /// The unit's replies as the manager hands them on. WPF does not run here, so the manager has
    /// no dispatcher: the tests give it each reply as its incoming thread does, and build the
    /// session info it builds on WPF's dispatcher.
    /// </summary>
    public class GRCommunicationManagerTests
    {
        private static void Reply(GRCommunicationManager manager, C1Packet.SPacket packet)
        {
            typeof(GRCommunicationManager).GetMethod("DataTunnelDataReceivedHandlerProcessor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { packet });
        }

        private static CVTableDevice Unit(string name, uint id, ushort mainBoardChannels, ushort expansionChannels)
        {
            var unit = new CVTableDevice { Name = name, SerialNumber = "S-" + name, IPAddress = "10.0.0." + (id + 5), MacAddress = "00:11:22:33:44:0" + id, Version = "3.1.0 build 7", FamilyID = "GR", DeviceType = (ushort)DeviceInfo.ProductID.TLP320 };
            unit.IDNode = new CIDNode { Type = CGreenRiver.GreenRiverType, ObjectID = id };
            unit.LanEthernetValues.DHCPEnable = id == 0;
            unit.DanteCardInfo[0].ChannelCount = mainBoardChannels;
            unit.DanteCardInfo[0].PrimaryMacAddress = name + " main mac";
            unit.DanteCardInfo[1].ChannelCount = expansionChannels;
            unit.DanteCardInfo[1].Name = name + " card";
            unit.DanteCardInfo[1].SecondaryIPAddress = name + " card ip 2";
            return unit;
        }

        private static C1Packet.SPacket VTableReply(bool success, params CVTableDevice[] units)
        {
            var vtable = new CVTable { Count = (ushort)units.Length, VTableDevice = units };
            return new CVTableCmd { SuccessStatus = success, VTable = vtable }.GetPacketData();
        }

        private static C1Packet.SPacket Redundant(uint deviceID, bool active)
        {
            var unit = new CGreenRiver();
            unit.GRDevice.DeviceID = deviceID;
            return SPacketHelpers.PropertyToSPacket(unit.GRDevice.LocationID, CGRDevice.Redundant_PropertyID, Constants.EDataType.Boolean, active);
        }

        [Fact]
        public void TheUnitsRepliesNameItAndItsRedundantPartner()
        {
            var manager = new GRCommunicationManager();
            var session = new GRSessionInfo(manager);
            var changes = new List<string>();
            session.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            session.RequestUpdates(true);

            Reply(manager, VTableReply(true, Unit("GR-A", 0, 64, 128), Unit("GR-B", 1, 64, 0)));

            Assert.True(session.HasRedundant);
            Assert.Equal(new object[] { "GR-A", "S-GR-A", "10.0.0.5", "3.1.0 build 7", "GR", DeviceInfo.ProductID.TLP320, 0u, true },
                new object[] { session.DeviceName, session.SerialNumber, session.DeviceIPAddress, session.FirmwareVersion, session.FamilyDeviceType, session.DeviceType, session.DeviceID, session.UseDHCP });
            Assert.Equal(new object[] { "GR-B", "S-GR-B", "00:11:22:33:44:01", 1u, false },
                new object[] { session.RDeviceName, session.RSerialNumber, session.RMacAddress, session.RDeviceID, session.RUseDHCP });
            // The main board's Dante card comes first, the expansion card second; a card's type is
            // the one of its channel count.
            Assert.Equal(new object[] { 64u, 128u, DeviceCardInfo.DeviceCardType.DANTE_128, "GR-A main mac", "GR-A card", "GR-A card ip 2" },
                new object[] { session.DanteMainBoardChannelCount, session.ExpansionCardCount, session.ExpansionCardType, session.DanteMainBoardPrimaryMacAddress, session.DanteExpCardDeviceName, session.DanteExpCardSecondaryIpAddress });
            Assert.Equal(DeviceCardInfo.DeviceCardType.NONE, session.RExpansionCardType);

            // A failed table leaves the one the unit gave.
            Reply(manager, VTableReply(false, Unit("GR-C", 0, 64, 0)));
            Assert.Equal("GR-A", session.DeviceName);

            // The unit's own node tells its redundancy state; another device's node does not.
            Reply(manager, Redundant(0, true));
            Reply(manager, Redundant(1, false));
            Assert.True(session.IsRedundantActive);
            Assert.Equal(new[] { "", "", "IsRedundantActive" }, changes);
        }

        [Fact]
        public void RepliesReachTheSubscribersOfTheirKindUntilTheyUnsubscribe()
        {
            var manager = new GRCommunicationManager();
            var settings = new List<ushort>();
            var notifications = new List<ushort>();
            uint settingID, notificationID, discoveryID;

            Assert.True(manager.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.Setting, p => settings.Add(p.Payload.Header.PayloadType), out settingID));
            Assert.True(manager.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.NotificationsAndStatusReplies, p => notifications.Add(p.Payload.Header.PayloadType), out notificationID));
            Assert.False(manager.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.CallAfterDiscovery, p => settings.Add(0), out discoveryID));
            Assert.Equal(3, new HashSet<uint> { settingID, notificationID, discoveryID }.Count);

            C1Packet.SPacket setValue = Redundant(0, true);
            Reply(manager, setValue);
            Reply(manager, new CMatrixCmd().GetPacketData());
            manager.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.Setting, settingID);
            Reply(manager, setValue);

            Assert.Equal(new[] { (ushort)Constants.EPayloadType.SetValue }, settings);
            Assert.Equal(new[] { (ushort)Constants.EPayloadType.SetValue, (ushort)Constants.EPayloadType.MatrixCmd, (ushort)Constants.EPayloadType.SetValue }, notifications);
        }
    }
}
