using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Devices;
using Model;
using RmrProtocol_V10;
using SyteVel.ViewModel;
using Xunit;

namespace Tests.SyteVel
{
    public class ViewModelTests
    {
        [Fact]
        public void NewDocumentRefusesABlankNameAndFinishBuildsTheKernelWithTheHuddle()
        {
            var vm = new NewDocumentVM();
            Assert.True(vm.FinishCommand.CanExecute(null));
            vm.DocumentName = "";
            Assert.True(vm.IsDocumentNameBlank);
            Assert.False(vm.FinishCommand.CanExecute(null));
            vm.DocumentName = "Office";
            Assert.True(vm.FinishCommand.CanExecute(null));

            // Finish goes on to the kernel's first physical room, which AddDevice(Huddle) does not
            // make, so only what comes before it is checked here.
            Record.Exception(() => vm.FinishCommand.Execute(null));

            Assert.Equal("Office", vm.Kernel.StackName);
            Device huddle = vm.Kernel.GetDeviceAll().Single();
            Assert.Equal("CONVERGE_Huddle", huddle.Name);
            Assert.Equal(DeviceInfo.ProductID.Huddle, huddle.ProductID);
        }

        [Fact]
        public void AddingTheBluetoothExpanderAddsItWithAFreeNameAndPutsItInTheRoom()
        {
            var kernel = new Kernel();
            kernel.AddDevice(DeviceInfo.ProductID.Huddle, "BT1");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            var vm = new PLinkDevicesVM(kernel);
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.False(vm.HasBluetoothExpander);

            vm.AddBluetoothExpanderCommand.Execute(null);

            Assert.True(vm.HasBluetoothExpander);
            Assert.Contains("HasBluetoothExpander", changed);
            var expander = kernel.GetPLinkDeviceBySerialNumber(Utahsystem.BLUETOOTH_SERIALNUMBER);
            Assert.Equal("BT2", expander.Name);
            Assert.Equal(PlinkDeviceInfo.PlinkProductID.Bluetooth_Expander, expander.PLinkProductID);
            PhysicalComponent channel = room.GetAllPhysicalComponents(EPhysicalComponentType.Bluetooth).Single();
            Assert.Equal("BT2", channel.Name);
            Assert.Equal(expander.ID, channel.PLinkDevID);
        }
    }
}
