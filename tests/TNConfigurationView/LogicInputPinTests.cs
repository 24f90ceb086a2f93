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
    }
}
