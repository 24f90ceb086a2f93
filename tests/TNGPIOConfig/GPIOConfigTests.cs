using System.Linq;
using System.Threading;
using Common.Helpers;
using Model;
using RmrProtocol_V10;
using TNGPIOConfig.Utils;
using TNGPIOConfig.ViewModels;
using Tests.TNModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNGPIOConfig
{
    /// <summary>
    /// The TN GPIO dialog's view models over a kernel with a unit, a GPIO expander on it and a
    /// room with presets; the stack is TNModelWrappers' tests' own ICommunicationManager. GPIODiag,
    /// ExpanderPropDlg and the list are WPF and are followed through the code.
    /// </summary>
    public class GPIOConfigTests
    {
        private const uint SubroomID = 10001;
        private const uint ExpanderID = 50;
        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly global::Model.Device _unit;
        private readonly Stack _stack = new Stack { Connected = false };

        public GPIOConfigTests()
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
                        AudioConfigurations = new[] { new CAudioConfiguration { ID = 1, Name = "Config" } },
                        Presets = new[] { new CPreset { ID = 2, Name = "Morning" }, new CPreset { ID = 3, Name = "Evening" }, new CPreset { ID = 4, Name = "Night" } }
                    }
                },
                PhysicalComponents = new CPhysicalComponent[0],
                LogicalComponents = new CLogicalComponent[0],
                NextRoutableID = 100
            };
            // The P-Link factory serves no TIMP NR unit, so the expander comes with the file.
            var expander = new CCP2GPIOExpanderDeviceProps
            {
                ModelID = ExpanderID,
                Name = "Expander",
                SerialNumber = "SN1",
                SerialPort = new CSerialPort { LocationID = new CLocationID { IDNode = new[] { new CIDNode { Type = 1276, ObjectID = ExpanderID } } } }
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom, CP2GPIOExpanderDevicePropsArray = new[] { expander } }));
            _room = _kernel.GetSystemRoom();
            _unit = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
        }

        [Fact]
        public void PartitionBundleListFindsAPartitionByNameInAnyCaseAndConcatJoinsTwoLists()
        {
            var first = new PartitionBundleList { new PartitionNameBundle("None", false), new PartitionNameBundle("Hall", false) };
            var second = new[] { "Stage" }.ToPartitionNameBundle(true);

            PartitionBundleList joined = first.Concat(second);
            Assert.Equal(new[] { "None", "Hall", "Stage" }, joined.Select(bundle => bundle.Name));
            Assert.Equal(2, first.Count);
            Assert.Equal(1, joined.IndexOf("hALL"));
            Assert.Equal(2, joined.IndexOf(new PartitionNameBundle("STAGE", false)));
            Assert.Equal(-1, joined.IndexOf("Lobby"));
            Assert.Equal(" (Se)", joined[2].ShortName);
        }

        [Theory]
        [InlineData("Divider", "Dr")]
        [InlineData(" ", " ")]
        public void ADividersShortTextIsItsFirstAndLastLetters(string name, string shortText)
        {
            Assert.Equal(shortText, name.ToDividerShortText());
        }

        [Fact]
        public void NameEditHelperRefusesBadCharactersAndANameAnotherObjectHoldsInAnyCase()
        {
            _kernel.AddGPIOPin(_unit.ID, "A", 1, EGPIOPinType.Control, "Door");
            GPIOPin pin = _kernel.GetGPIOPin(_kernel.AddGPIOPin(_unit.ID, "A", 2, EGPIOPinType.Control, "Lamp"));
            var helper = new NameEditHelper(pin, _kernel);

            helper.PinNameString = "Lamp/1";
            Assert.NotNull(helper["PinNameString"]);
            helper.PinNameString = "DOOR";
            Assert.NotNull(helper["PinNameString"]);
            helper.PinNameString = "lamp";
            Assert.NotNull(helper["PinNameString"]);
            helper.PinNameString = "Lamp";
            Assert.Null(helper["PinNameString"]);
            Assert.Equal("Lamp", helper.PinNameString);

            string accepted = null;
            helper.Register(nameof(NameEditHelper.PinNameString), () => accepted = helper.PinNameString);
            helper.PinNameString = "Stage Lamp";
            Assert.Equal("Stage Lamp", accepted);
            Assert.Null(helper["PinNameString"]);
        }

        [Fact]
        public void ApplyAllCopiesTheReferencePresetsGoHighAndGoLowCommandsToEveryPreset()
        {
            GPIOPin pin = _kernel.GetGPIOPin(_kernel.AddGPIOPin(_unit.ID, "A", 1, EGPIOPinType.Open_Collector_Output, "Door"));
            var device = new global::TNGPIOConfig.ViewModels.Device("Main", _unit.ID, _kernel, _room, _stack, null, SubroomID, 2, false);
            var flyWeight = new GPIOFlyWeight(pin, device, false);
            Subroom subroom = _room.GetSubroom(SubroomID);
            var presets = new Config[] { subroom.GetPreset(2), subroom.GetPreset(3), subroom.GetPreset(4) };
            presets[0].UpdateEventAction(EEventType.GPIOHigh, pin.ID, "call 3");
            presets[0].UpdateEventAction(EEventType.GPIOLow, pin.ID, "call 4");
            presets[1].UpdateEventAction(EEventType.GPIOLow, pin.ID, "call 9");

            var helper = new PresetSelectionHelper(presets, flyWeight, presets[0]);
            Assert.Same(presets[0], helper.ReferencePreset.Config);
            Assert.True(helper.IsHigIndeterminate && helper.IsLowIndeterminate);
            Assert.True(helper.ApplyAllCommand.CanExecute(null));

            helper.ApplyAllCommand.Execute(null);
            Assert.All(presets, preset => Assert.Equal("call 3", preset.GetEventAction(EEventType.GPIOHigh, pin.ID)));
            Assert.All(presets, preset => Assert.Equal("call 4", preset.GetEventAction(EEventType.GPIOLow, pin.ID)));
            Assert.False(helper.IsHigIndeterminate || helper.IsLowIndeterminate);
        }

        [Fact]
        public void TurningTheExpandersSerialPortOnWhileOnlineSendsItsSetValue()
        {
            var expander = _kernel.GetPLinkDevice(ExpanderID);
            _stack.Connected = true;
            var vm = new ExpanderPropVM(_unit.ID, _kernel, _stack, expander, ExpanderID);
            Assert.Equal("Expander", vm.DeviceName);
            Assert.False(vm.IsNameEditable);

            vm.EnableSerialPort = true;
            var sent = Assert.IsType<CSetValue>(Decoder.CommandDecoder(Assert.Single(_stack.Sent)).Item2);
            CLocationID serialPort = ((CCP2GPIOExpanderDeviceProps)expander.GetRoomRObject()).SerialPort.LocationID;
            Assert.True(serialPort.Equals(sent.LocationID));
            Assert.NotEmpty(sent.LocationID.IDNode);
            Assert.Equal(CSerialPort.Enable_PropertyID, sent.PropertyID);
            Assert.Equal((byte)1, sent.ValueArray[0]);

            // Offline, the flag changes with no command.
            _stack.Connected = false;
            vm.EnableSerialPort = false;
            Assert.Single(_stack.Sent);
        }

        /// <summary>
        /// StackQueryBuffer's sending (SendCommandToStack) names Common's WPF message box for a
        /// failed send, so Mono can't compile it and the query, the reply and the next send are
        /// followed through the code; the timeout they rest on runs here.
        /// </summary>
        [Fact]
        public void ATrackedQueryExpiresOnceAtItsTimeout()
        {
            var packet = new TrackingPacket(100, new CGetValue { PropertyID = CGPIOPin.PinState_PropertyID });
            int expiries = 0;
            packet.ExpiryNotifier += expired => { Assert.Same(packet, expired); expiries++; };
            Assert.False(packet.IsValid);

            packet.StartTimer();
            Assert.True(packet.IsValid);
            for (int wait = 0; wait < 200 && expiries == 0; wait++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(300);
            Assert.Equal(1, expiries);
            Assert.False(packet.IsValid);
        }
    }
}
