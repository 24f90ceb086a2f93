using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using DeviceProps.ViewModel;
using DeviceProps.ViewModel.Utils;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.DeviceProps
{
    /// <summary>
    /// The device property view models over a kernel's TIMP devices; the test's Stack plays the
    /// connected stack they send to.
    /// </summary>
    public class DevicePropsTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly Stack _stack = new Stack();

        [Fact]
        public void TheCommunicationTestRunsOnlyWithAnAddress()
        {
            var props = (CTimpDeviceProps)_kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Rack").DeviceProps;
            props.EditMode = EEditMode.Runtime;
            var vm = new CommunicationTestVM(_kernel, props, _stack, EEditMode.Runtime, EActiveProduct.TimpNR);
            Assert.True(_stack.HasCommunicationTestSubscriber);
            // Traceroute is offered only on the VoIP products.
            Assert.Equal(new[] { "None", "Ping" }, vm.CommTestTypeList);
            vm.SelectedCommTestType = "Ping";

            vm.Address = "";
            Assert.NotEqual(string.Empty, vm["Address"]);
            Assert.False(vm.RunTestCommand.CanExecute(null));

            vm.Address = "192.0.2.7";
            Assert.Equal(string.Empty, vm["Address"]);
            Assert.True(vm.RunTestCommand.CanExecute(null));
        }

        [Fact]
        public void TheAddDeviceDialogStopsAtTwelveDevices()
        {
            var dialog = new AddDevicesDlgVM(_kernel);
            var deviceType = new DeviceTypeObj("TIC8F2D8P", DeviceInfo.ProductID.TIC8F2D8P, 0, 0);

            for (int i = 0; i < 13; i++)
            {
                dialog.AddDeviceToKernel(deviceType);
            }

            List<Device> devices = _kernel.GetDeviceAll();
            Assert.Equal(12, devices.Count);
            Assert.Equal(12, devices.Select(device => device.Name).Distinct().Count());
        }

        [Fact]
        public void ATelcoSettingGoesOnlineAsTheDataTypeItIsWrittenAs()
        {
            var telco = new CTelcoConfig { LocationID = new CLocationID() };
            var vm = new TelcoDeviceVM(telco, _stack, false);

            vm.AutoAnswerEnable = true;
            vm.HookFlashDuration = 300;
            vm.DTMFLevel = -1.5m;

            Assert.Equal(1, telco.AutoAnswerEnable);
            Assert.Equal(300, telco.HookFlashDuration);
            List<CSetValue> sent = _stack.Commands<CSetValue>((c, p) => c.SetPacketData(p));
            Assert.Equal(new uint[] { 0x000000EA, 0x00000017, 0x000101D8 }, sent.Select(s => s.PropertyID));
            Assert.Equal(new[] { (byte)Constants.EDataType.UInt_8, (byte)Constants.EDataType.UInt_16, (byte)Constants.EDataType.Decimal }, sent.Select(s => s.PropertyTypeID));
            Assert.Equal(new object[] { (byte)1, (ushort)300, -1.5m }, sent.Select(s => C1Packet.BytesToObject(s.PropertyTypeID, s.ValueArray)));
        }

        [Fact]
        public void TheRingTestRunsOnlyOnline()
        {
            var telco = new CTelcoConfig { LocationID = new CLocationID() };
            Assert.True(new TelcoDeviceVM(telco, _stack, false).RingTestCommand.CanExecute(null));
            Assert.False(new TelcoDeviceVM(telco, _stack, true).RingTestCommand.CanExecute(null));
        }

        [Fact]
        public void InPlanningATelcoSettingIsOnlyStored()
        {
            var telco = new CTelcoConfig { LocationID = new CLocationID() };
            var vm = new TelcoDeviceVM(telco, _stack, true);

            vm.RingerSelection = TelcoRingerSelection.Type2;

            Assert.Equal(2, telco.RingerSelection);
            Assert.Empty(_stack.Sent);
        }

        [Fact]
        public void APinsNewTypeGivesItADefaultNameNoOtherObjectHolds()
        {
            Device device = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2D8P, "Rack");
            for (int pin = 0; pin < 4; pin++)
            {
                _kernel.AddGPIOPin(device.ID, "GPIO", pin, EGPIOPinType.Control, "Pin" + pin);
            }
            List<GPIOPin> pins = _kernel.GetGPIOPinsByDevice(device.ID);
            var vm = new GpioVM(pins, device.ProductID, _kernel, _stack, true);
            // Control and Status are not offered.
            Assert.Equal(new uint[] { 2, 3, 4 }, vm.PinTypeList.Keys.Select(k => (uint)k));

            vm.GpioPinType2 = (int)EGPIOPinType.Open_Collector_Output;
            Assert.Equal("Rack_GPIO_OC_Out2", pins[1].Name);
            vm.GpioPinType2 = (int)EGPIOPinType.Open_Collector_Output;
            Assert.Equal("Rack_GPIO_OC_Out2", pins[1].Name);

            // Pin 1 would be named Rack_GPIO_OC_Out1 unless another object holds that name.
            pins[2].Name = "Rack_GPIO_OC_Out1";
            vm.GpioPinType1 = (int)EGPIOPinType.Open_Collector_Output;
            Assert.Equal("Rack_GPIO_OC_Out3", pins[0].Name);
            vm.GpioPinType4 = (int)EGPIOPinType.Logic_Input;
            Assert.Equal("Rack_GPIO_LogicIn4", pins[3].Name);
        }
    }
}
