using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using static Common.Utahsystem;
using RmrProtocol_V10;
using TNConfigurationView.ViewModel;
using Xunit;

namespace Tests.TNConfigurationView
{
    /// <summary>
    /// TN's logic input pins tab for an audio configuration: the rows of its GPIO input pins and
    /// the list of triggers they make.
    /// </summary>
    public class LogicInputPinTests
    {
        private const uint SubroomID = 10001;
        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly AudioConfiguration _config;

        public LogicInputPinTests()
        {
            var cRoom = new CPhysicalRoom
            {
                ID = Kernel.SYSTEM_ROOM_ID,
                Name = "System",
                IsSystemRoom = true,
                Subrooms = new[]
                {
                    new CSubroom
                    {
                        ID = SubroomID, Name = "Room", IsBaseSubroom = true,
                        AudioConfigurations = new[] { new CAudioConfiguration { ID = 1, Name = "Config" } }
                    }
                },
                PhysicalComponents = new CPhysicalComponent[0],
                LogicalComponents = new CLogicalComponent[0],
                NextRoutableID = 100
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            _room = _kernel.GetSystemRoom();
            _config = _room.GetSubroom(SubroomID).GetAudioConfiguration(1);
        }

        [Fact]
        public void ARoomWithoutLogicInputPinsHasNone()
        {
            var vm = new LogicInputPinTriggersVM(_kernel, _room, _room.GetSubroom(SubroomID), _config);

            Assert.True(vm.HaveNoLogicInputPins);
        }

        [Fact]
        public void APinWithoutANameIsShownByItsDeviceAndNumber()
        {
            var pin = new GPIOPin(5, 2, "A", 0, EGPIOPinType.Logic_Input, string.Empty, 0, 0, 0, Kernel.SYSTEM_ROOM_ID, SubroomID);

            var row = new LogicInputPinVM(pin, "Unit", "Room", _config, _kernel);

            Assert.Equal("(Unit::Pin 1)", row.PinIdentifier1);
        }

        [Fact]
        public void TheDisplayRowShowsTheSelectedPinOfItsOwnDevice()
        {
            var kernel = new Kernel(true);
            kernel.AddPhysicalRoom("Hall");
            Device first = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            Device second = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Second");
            kernel.AddGPIOPin(first.ID, "A", 0, EGPIOPinType.Control, "Lamp");
            kernel.AddGPIOPin(second.ID, "A", 0, EGPIOPinType.Logic_Input, "Door");
            var descriptor = new GpioPinDescriptor { PinName = "Door", PinNumber = "1", SelectedPartitionName = Common.Properties.Resources.None };
            Subroom subroom = kernel.GetFirstPhysicalRoom().GetBaseSubroom();

            var vm = new LogicInputPinTriggersVM(kernel, new List<Tuple<string, double, double, int, bool, bool>>(), subroom,
                subroom.GetAudioConfiguration(subroom.DefaultAudioConfigID), null, descriptor, new List<GpioPinDescriptor> { descriptor });

            Assert.Equal("Door", vm.LogicInputTriggerListForShow.Single().PinIdentifier1);
        }
    }
}
