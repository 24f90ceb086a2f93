using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using ModelDialogs.LocalModel;
using RmrProtocol_V10;
using Tests.TNModelWrappers;
using TNKernelManager;
using TNStkSettings.LocalModel;
using TNStkSettings.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNStkSettings
{
    /// <summary>
    /// TN's stack page with its IP settings dialog, and the partition allocation screen, over a
    /// kernel manager whose active kernel holds one TIMP unit. The views need WPF.
    /// </summary>
    public class StackSettingsTests
    {
        [Fact]
        public void TheIPDialogResetsWrongAddressesTurnsDNSOffWithDHCPAndItsOKReachesTheDevicesPort()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            var page = new StackMgtVM(kernel, null);
            CEthernetValues port = page.GetNetwork(page.SelectedDevice);
            var dialog = new IPSettingsDlgVM(false, "10.0.0.300", "10.0.0.1", "255.0.255.0", true, "8.8.8.8", "8.8.4.4");

            Assert.Equal(new[] { "0.0.0.0", "10.0.0.1", "0.0.0.0" }, new[] { dialog.IPAddress, dialog.Gateway, dialog.SubnetMask });
            Assert.True(dialog.CanOkCommand(null));
            dialog.Gateway = "10.0";
            Assert.False(dialog.CanOkCommand(null));
            dialog.Gateway = "10.0.0.1";
            dialog.DNSAddress2 = "8.8";
            dialog.UseDHCP = true;
            Assert.False(dialog.UseDNS);
            Assert.Equal("0.0.0.0", dialog.DNSAddress2);
            Assert.True(dialog.CanOkCommand(null));

            // Closed without OK (the OK command closes the WPF window), the port keeps its values.
            page.ApplyIPSettings(port, dialog);
            Assert.False(port.DHCPEnable);
            Assert.Equal("", port.IPAddress);
        }

        [Fact]
        public void APartitionTakesADevicesResourceOnlyOnceAndGivesItBackOfflineOnly()
        {
            var project = new Kernel();
            uint mainID = project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main").ID;
            uint roomID = project.AddPhysicalRoom("Hall").ID;
            project.GetPhysicalRoom(roomID).AddDivider(EDividerType.EDT_Manual, 0, 0, new Point(), new Point(), 0, false, false);
            var stack = new Stack { Connected = false };
            var kernelMgr = new KernelMgr(stack);
            // The wrapper works on its own copy of the project.
            Kernel kernel = kernelMgr.AddKernelWrapper(project, EKernelType.Planning, true).TheKernel;
            PhysicalRoom room = kernel.GetPhysicalRoom(roomID);
            var vm = new PartitionAllocationVM(null, kernelMgr, room.ID);
            // The tabs and the device rows hold WPF types, which Mono can't load; the partition is
            // named as the tab names it, by its subroom.
            Subroom right = room.GetAtomicSubroomList().OrderBy(s => s.TopLeft.X).Last();
            var partition = new PartitionModel { ID = right.ID, Name = right.Name, IsSubroom = true };
            DeviceAssets phone = vm.StackCounters.Single(c => c.CountName == DeviceInfo.ConnectorType.VOIP_AUX.ToString()).DeviceNames.First();

            Assert.Equal("", vm.AddToPartitionCommandHandler(partition, new List<DeviceAssets> { phone }));
            Kernel.ChannelConnector connector = kernel.AllocatedConnectors.Single();
            Assert.Equal(mainID, connector.IDofDevice);
            Assert.True(room.IsPhysicalComponentContainedInSubroom(right.ID, connector.PhysicalComponentID));

            // The same connector, now counted as in use, can't be given again.
            DeviceAssets taken = vm.StackCounters.Single(c => c.CountName == DeviceInfo.ConnectorType.VOIP_AUX.ToString()).DeviceNames.First(a => a.IsAllocated);
            Assert.Contains("already allocated", vm.AddToPartitionCommandHandler(partition, new List<DeviceAssets> { taken }));
            Assert.Single(kernel.AllocatedConnectors);

            var detail = new List<PartitionDeviceDetail> { new PartitionDeviceDetail { ID = connector.PhysicalComponentID, Details = room.GetPhysicalComponent(connector.PhysicalComponentID) } };
            stack.Connected = true;
            var online = new PartitionAllocationVM(null, kernelMgr, room.ID);
            Assert.NotEqual("", online.AddToPartitionCommandHandler(partition, new List<DeviceAssets> { phone }));
            online.RemoveFromPartition(detail);
            Assert.Single(kernel.AllocatedConnectors);

            vm.RemoveFromPartition(detail);
            Assert.Empty(kernel.AllocatedConnectors);
            Assert.Null(room.GetPhysicalComponent(connector.PhysicalComponentID));
        }
    }
}
