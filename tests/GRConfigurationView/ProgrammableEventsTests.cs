using System;
using System.Collections.Generic;
using System.Linq;
using GRConfigurationView.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRConfigurationView
{
    /// <summary>
    /// The programmable events' rows as GRConfigurationView's tabs build them for an audio configuration or a
    /// preset of the GR system room. The tabs and the command editor dialog are WPF and are followed
    /// through the code.
    /// </summary>
    public class ProgrammableEventsTests
    {
        private const uint SubroomID = 10001;
        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly Subroom _subroom;

        public ProgrammableEventsTests()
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
                        Presets = new[] { new CPreset { ID = 2, Name = "Preset" } }
                    }
                },
                PhysicalComponents = new CPhysicalComponent[0],
                LogicalComponents = new CLogicalComponent[0],
                NextRoutableID = 100
            };
            Assert.True(_kernel.PopulateKernelFromRmrObject(new CKernel { SystemRoom = cRoom }));
            _room = _kernel.GetSystemRoom();
            _subroom = _room.GetSubroom(SubroomID);
        }

        private ConvMatrixEvtCmdVM RemoteCommand()
        {
            var evt = new ConvergeMatrixEvent(1, "Event");
            evt.CommandList.Add(new ConvMatrixEvtCommand("", false, "", new CCommand()));
            return new ConvMatrixEvtCmdVM(evt, 0, _kernel, _room);
        }

        [Theory]
        [InlineData("CALL 255", "Valid Command")]
        [InlineData("Execute 32", "Valid Command")]
        [InlineData("call 0", "Invalid Command")]
        [InlineData("execute 33", "Invalid Command")]
        [InlineData("call 70000", "Invalid Command")]
        [InlineData("route 5", "Invalid Command")]
        [InlineData(" ", "Enter Command")]
        public void ARemoteEventCommandIsOnlyAMacroCallOrAPresetExecute(string text, string status)
        {
            var cmd = RemoteCommand();
            cmd.CommandText = text;
            Assert.Equal(text, cmd.CommandText);
            Assert.Equal(status, cmd.CommandStatus);
        }

        [Fact]
        public void ARemoteCommandTheEventAlreadyHoldsIsCheckedWhenItsRowIsBuilt()
        {
            var evt = new ConvergeMatrixEvent(1, "Event");
            evt.CommandList.Add(new ConvMatrixEvtCommand("", false, "call 5", new CCommand()));
            evt.CommandList.Add(new ConvMatrixEvtCommand("", false, "route 5", new CCommand()));
            Assert.Equal("Valid Command", new ConvMatrixEvtCmdVM(evt, 0, _kernel, _room).CommandStatus);
            Assert.Equal("Invalid Command", new ConvMatrixEvtCmdVM(evt, 1, _kernel, _room).CommandStatus);
        }

        [Fact]
        public void TheCustomEventsAreListedInEventIDOrder()
        {
            // Event 17 was made first, then events 1 to 16.
            var config = _subroom.GetAudioConfiguration(1);
            config.AddConvergeMatrixEvent(17, "", null);
            for (uint id = 1; id <= 16; id++)
            {
                config.AddConvergeMatrixEvent(id, "", null);
            }
            var events = new ConvergeMatrixEventsVM(_kernel, config, ConfigurationsTabViewVM.ConfigMode.AudioConfig).Events;
            Assert.Equal(Enumerable.Range(1, 17).Select(id => (uint)id), events.Select(e => e.EventID));
        }

        [Fact]
        public void ATimerGPIOPinOrStatusPinIsIncludedAddsItToOrDropsItFromThePreset()
        {
            uint timerID = _room.AddScheduledEvent(new ScheduledEvent("Timer", "", new DateTime(2030, 1, 1), new DateTime(2030, 2, 1), false, EScheduledEventType.Weekly));
            uint controlID = _kernel.AddGPIOPin(0, "A", 1, EGPIOPinType.Control, "Door");
            uint statusID = _kernel.AddGPIOPin(0, "A", 2, EGPIOPinType.Status, "Lamp");
            var preset = _subroom.GetPreset(2);

            var timer = new TimerActionsVM(_kernel, preset, ConfigurationsTabViewVM.ConfigMode.Preset).TimerActions.Single();
            var pin = new GPIOActionsVM(_kernel, preset, ConfigurationsTabViewVM.ConfigMode.Preset).GPIOPinActions.Single();
            var status = new StatusPinTriggersVM(_kernel, preset, ConfigurationsTabViewVM.ConfigMode.Preset).StatusPinTriggers.Single();
            Assert.Equal("Door", pin.PinIdentifier1);
            Assert.Equal("Lamp", status.PinIdentifier1);
            Assert.False(timer.IsIncluded || pin.IsIncluded || status.IsIncluded);

            timer.IsIncluded = pin.IsIncluded = status.IsIncluded = true;
            Assert.True(preset.PresetIncludesItem(Preset.PresetIncludeType.Timer, timerID));
            Assert.True(preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, controlID));
            Assert.True(preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, statusID));
            Assert.True(timer.IsIncluded && pin.IsIncluded && status.IsIncluded);

            preset.UpdateEventAction(EEventType.Timer, timerID, "call 3");
            preset.UpdateEventAction(EEventType.GPIOHigh, controlID, "call 4");
            preset.UpdateEventAction(EEventType.GPIOLow, statusID, "call 5");
            timer.IsIncluded = pin.IsIncluded = status.IsIncluded = false;
            Assert.False(preset.PresetIncludesItem(Preset.PresetIncludeType.Timer, timerID));
            Assert.False(preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, controlID));
            Assert.False(preset.PresetIncludesItem(Preset.PresetIncludeType.GPIOPin, statusID));
            Assert.Equal("", timer.CmdVM.CommandText);
            Assert.Equal("", pin.GoHighPinVM.CommandText);
            Assert.Equal("", status.GoLowPinVM.CommandText);
        }

        [Fact]
        public void OutsideAPresetEveryRowIsIncludedAndStaysSo()
        {
            _kernel.AddGPIOPin(0, "A", 1, EGPIOPinType.Control, "");
            var config = _subroom.GetAudioConfiguration(1);
            var pin = new GPIOActionsVM(_kernel, config, ConfigurationsTabViewVM.ConfigMode.AudioConfig).GPIOPinActions.Single();
            Assert.Equal("Pin 1", pin.PinIdentifier1);
            Assert.True(pin.IsIncluded);
            pin.IsIncluded = false;
            Assert.True(pin.IsIncluded);
        }
    }
}
