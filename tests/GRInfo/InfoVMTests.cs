using System.Collections.Generic;
using System.Reflection;
using GRCommMgr;
using GRInfo.ViewModel;
using GRKernelManager;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRInfo
{
    /// <summary>
    /// The general info tab mirrors the session info. WPF does not run here, so the manager has no
    /// dispatcher and no session info: the test builds the session, gives the manager the unit's
    /// table as its incoming thread does and hands on the session's changes as the manager does.
    /// </summary>
    public class InfoVMTests
    {
        private static void Reply(GRCommunicationManager manager, C1Packet.SPacket packet)
        {
            typeof(GRCommunicationManager).GetMethod("DataTunnelDataReceivedHandlerProcessor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { packet });
        }

        private static CVTableDevice Unit(string name, uint id, ushort expansionChannels)
        {
            var unit = new CVTableDevice { Name = name, Version = "3.1.0 build 7", DeviceType = (ushort)DeviceInfo.ProductID.TLP320 };
            unit.IDNode = new CIDNode { Type = CGreenRiver.GreenRiverType, ObjectID = id };
            unit.DanteCardInfo[1].ChannelCount = expansionChannels;
            return unit;
        }

        [Fact]
        public void TheConnectedUnitAndItsRedundantPartnerAreShown()
        {
            var manager = new GRCommunicationManager();
            var session = new GRSessionInfo(manager);
            MethodInfo handOn = typeof(GRCommunicationManager).GetMethod("_sessionInfo_PropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance);
            session.PropertyChanged += (sender, e) => handOn.Invoke(manager, new[] { sender, e });
            var info = new InfoVM(null, new KernelMgr(10, manager), manager);
            session.RequestUpdates(true);
            var changes = new List<string>();
            info.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            var vtable = new CVTable { Count = 2, VTableDevice = new[] { Unit("GR-A", 0x1A, 128), Unit("GR-B", 1, 0) } };
            Reply(manager, new CVTableCmd { SuccessStatus = true, VTable = vtable }.GetPacketData());

            Assert.Equal(new[] { "" }, changes);
            Assert.Equal(new object[] { "GR-A", "1A (hex)", "3.1.0", true, true },
                new object[] { info.DeviceName, info.DeviceID, info.FirmwareVersion, info.ShowDanteCardInfo, info.HasRedundant });
            Assert.Equal(new object[] { "GR-B", "1 (hex)", false },
                new object[] { info.RDeviceName, info.RDeviceID, info.RShowDanteCardInfo });
        }
    }
}
