using System.Linq;
using System.Runtime.Serialization;
using EvleRia.ViewModel;
using TNCommMgr;
using TNKernelManager;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.EvleRia
{
    public class NewDocumentVMTests
    {
        // A manager that has not connected: WPF's application, which its constructor asks for, is
        // missing under Mono.
        private readonly NewDocumentVM _vm = new NewDocumentVM(new RoomContextSwitcherVM(new KernelMgr(new Stack()),
            (TNCommunicationManager)FormatterServices.GetUninitializedObject(typeof(TNCommunicationManager))));

        private DeviceTypeObj Kind(int index)
        {
            return (DeviceTypeObj)_vm.DeviceTypeObjectList[index];
        }

        [Fact]
        public void TheDevicesAskedForLandInTheKernelAndItsListAndOnlyThenFinishIsAllowed()
        {
            Assert.False(_vm.FinishCommand.CanExecute(null));
            Assert.False(_vm.AddDevicesCommand.CanExecute(null));

            Kind(0).AddCount = 1;
            Kind(1).AddCount = 1;
            Assert.Equal(2, _vm.CurrentDeviceCount);
            _vm.AddDevicesCommand.Execute(null);

            Assert.Equal(new[] { Kind(0).DeviceTypeName, Kind(1).DeviceTypeName }, _vm.Kernel.GetDeviceAll().Select(d => d.DeviceTypeName));
            Assert.Equal(_vm.Kernel.GetDeviceAll().Select(d => d.Name), _vm.DevAllocVM.DeviceList.Select(d => d.DeviceBase.Name));
            Assert.Equal(0, Kind(0).AddCount);
            Assert.Equal(2, _vm.CurrentDeviceCount);
            Assert.True(_vm.FinishCommand.CanExecute(null));

            _vm.DocumentName = "";
            Assert.False(_vm.FinishCommand.CanExecute(null));
        }

        [Fact]
        public void NoDeviceIsAddedPastTheMostAProjectTakes()
        {
            Kind(0).AddCount = 10;
            _vm.AddDevicesCommand.Execute(null);

            Kind(1).AddCount = 3;
            Assert.True(_vm.DeviceCountTooHigh);
            Assert.False(_vm.AddDevicesCommand.CanExecute(null));

            Kind(1).AddCount = 2;
            Assert.False(_vm.DeviceCountTooHigh);
            Assert.True(_vm.AddDevicesCommand.CanExecute(null));
        }
    }
}
