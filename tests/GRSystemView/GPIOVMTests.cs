using System.Linq;
using GRSystemView.ViewModel;
using Model;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRSystemView
{
    public class GPIOVMTests
    {
        [Fact]
        public void ARoomControllerIsNotTakenWhenTheProjectHasNoDevices()
        {
            var vm = new GPIOVM(new Kernel());

            vm.HasRoomController = true;

            Assert.False(vm.HasRoomController);
        }

        [Fact]
        public void PinsOfPortsOtherThanAAreListedInPortOrder()
        {
            var kernel = new Kernel();
            kernel.AddGPIOPin(1, "B", 1, EGPIOPinType.Status, "B1");
            kernel.AddGPIOPin(1, "C", 1, EGPIOPinType.Status, "C1");
            kernel.AddGPIOPin(1, "A", 2, EGPIOPinType.Status, "A2");

            var vm = new GPIOVM(kernel);

            Assert.Equal(new[] { "A2", "B1", "C1" }, vm.StatusPinList.Select(p => p.GPIOPinName));
        }
    }
}
