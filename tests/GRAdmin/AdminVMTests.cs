using System.Reflection;
using GRAdmin.ViewModel;
using GRCommMgr;
using GRCommMgr.Helpers;
using GRKernelManager;
using RmrProtocol_V10;
using Xunit;

namespace Tests.GRAdmin
{
    /// <summary>
    /// The admin tab's redundancy state, which it takes from the session info. WPF does not run
    /// here, so the manager has no dispatcher and no session info: the test builds the session,
    /// gives the manager the unit's replies as its incoming thread does and hands on the session's
    /// changes as the manager does. The tab's own reply handler names WPF's message box and
    /// can't be run here.
    /// </summary>
    public class AdminVMTests
    {
        private static void Reply(GRCommunicationManager manager, C1Packet.SPacket packet)
        {
            typeof(GRCommunicationManager).GetMethod("DataTunnelDataReceivedHandlerProcessor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { packet });
        }

        private static CVTableDevice Unit(uint id)
        {
            return new CVTableDevice { Name = "GR-" + id, IDNode = new CIDNode { Type = CGreenRiver.GreenRiverType, ObjectID = id } };
        }

        [Fact]
        public void TheUnitsRedundancyStateAndDeviceIDsReachTheTab()
        {
            var manager = new GRCommunicationManager();
            var session = new GRSessionInfo(manager);
            MethodInfo handOn = typeof(GRCommunicationManager).GetMethod("_sessionInfo_PropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance);
            session.PropertyChanged += (sender, e) => handOn.Invoke(manager, new[] { sender, e });
            session.RequestUpdates(true);
            Reply(manager, SPacketHelpers.PropertyToSPacket(new CGreenRiver().GRDevice.LocationID, CGRDevice.Redundant_PropertyID, Constants.EDataType.Boolean, true));
            var admin = new AdminVM(null, new KernelMgr(10, manager), manager);
            Assert.False(admin.RedundancyActive);
            Assert.False(admin.DeviceIdsSetCorrectly);

            Reply(manager, new CVTableCmd { SuccessStatus = true, VTable = new CVTable { Count = 2, VTableDevice = new[] { Unit(0), Unit(1) } } }.GetPacketData());
            Assert.True(admin.RedundancyActive);
            Assert.True(admin.DeviceIdsSetCorrectly);
            // Once redundancy is on, turning it off needs no confirmation; the unit is not
            // connected, so it can't be changed.
            Assert.True(admin.UserIsCertainRedundancy);
            Assert.False(admin.CanChangeRedundancy);
        }
    }
}
