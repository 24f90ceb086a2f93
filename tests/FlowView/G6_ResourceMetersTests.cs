using BriteNia;
using Common.Devices;
using FlowView.ViewModel;
using Model;
using RmrProtocol_V10;
using Tests.HDLModelWrappers;
using static Common.Utahsystem;
using Xunit;

namespace Tests.FlowView
{
    /// <summary>
    /// The flow view's resource meters count what the rooms hold: a P-Link device given to the
    /// room is an upstream P-Link, and the meters are read again when it comes.
    /// </summary>
    public class G6_ResourceMetersTests
    {
        [Fact]
        public void APLinkDeviceGivenToTheRoomCountsUpstreamAndRefreshesTheMeters()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            var kernel = new Kernel();
            Device huddle = kernel.AddDevice(DeviceInfo.ProductID.Huddle, "Main");
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            PhysicalRoom room = kernel.GetFirstPhysicalRoom();
            uint bluetooth = kernel.AddPLinkDevice(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander, huddle.ID, "Bluetooth", 0, 1);
            var meters = new ResourceMetersVM(mgr, room, room.GetFirstSubroom(), null);
            bool refreshed = false;
            meters.PropertyChanged += (sender, e) => refreshed = true;
            Assert.Equal(0, meters.PLinkUp);

            kernel.AllocatePLinkDeviceToPhysRoom(bluetooth, room.ID, 0, 0);

            Assert.True(refreshed);
            Assert.Equal(1, meters.PLinkUp);
            Assert.Equal(0, meters.PLinkDown);
            Assert.Equal(0, meters.CustomRef);
        }
    }
}
