using System;
using Model;
using RmrProtocol_V10;
using Tests.MacroCommandCompiler;
using TNConfigurationView.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNConfigurationView
{
    /// <summary>
    /// The run-macros panel's pins and timers, as RunMacrosVM builds them for a configuration: the
    /// command a pin's or a timer's button sends is the configuration's, compiled for the unit.
    /// The panel's sending names WPF's message box and is followed through the code.
    /// </summary>
    public class RunPanelTests
    {
        [Fact]
        public void APinsOrTimersCommandCompilesWithTheTableItsEditorsUse()
        {
            var room = new MacroRoom();
            var config = new AudioConfiguration(new CAudioConfiguration { ID = 1, Name = "Config" });
            GPIOPin input = room.Kernel.GetGPIOPin(room.Kernel.AddGPIOPin(0, "A", 1, EGPIOPinType.Logic_Input, "Door"));
            GPIOPin output = room.Kernel.GetGPIOPin(room.Kernel.AddGPIOPin(0, "A", 2, EGPIOPinType.Open_Collector_Output, "Lamp"));
            uint timerID = room.Room.AddScheduledEvent(new ScheduledEvent("Timer", "", new DateTime(2030, 1, 1), new DateTime(2030, 2, 1), false, EScheduledEventType.Weekly));
            config.UpdateEventAction(EEventType.GPIOLow, input.ID, "set Mic1 Gain -3");
            config.UpdateEventAction(EEventType.GPIOHigh, output.ID, "run Macro M1");
            config.UpdateEventAction(EEventType.Timer, timerID, "set Mic1 Gain -3");

            var inputVM = new GPIOPinVM(input, "Main", config, room.Kernel, room.Room);
            var outputVM = new GPIOPinVM(output, "Main", config, room.Kernel, room.Room);
            var timerVM = new TimerMacroVM(room.Room.GetScheduledEvent(timerID), config, room.Kernel, room.Room);
            Assert.Equal(room.Compile("set Mic1 Gain -3").Cmd, inputVM.GoLowPinVM.BinaryCommand.Cmd);
            Assert.Equal(room.Compile("run Macro M1").Cmd, outputVM.GoHighPinVM.BinaryCommand.Cmd);
            Assert.Equal(room.Compile("set Mic1 Gain -3").Cmd, timerVM.CmdVM.BinaryCommand.Cmd);
        }

        /// <summary>
        /// The live control dialog and the audio-configuration panel give their timers no
        /// configuration: a timer's command is then the room's own event action.
        /// </summary>
        [Fact]
        public void ATimerWithoutAConfigurationRunsTheRoomsCommand()
        {
            var room = new MacroRoom();
            uint timerID = room.Room.AddScheduledEvent(new ScheduledEvent("Timer", "", new DateTime(2030, 1, 1), new DateTime(2030, 2, 1), false, EScheduledEventType.Weekly));
            room.Room.UpdateEventAction(EEventType.Timer, timerID, "run Macro M1");

            var timerVM = new TimerMacroVM(room.Room.GetScheduledEvent(timerID), null, room.Kernel, room.Room);
            Assert.Equal(room.Compile("run Macro M1").Cmd, timerVM.CmdVM.BinaryCommand.Cmd);

            timerVM.CmdVM.CommandText = "set Mic1 Gain -3";
            Assert.Equal("set Mic1 Gain -3", room.Room.GetEventAction(EEventType.Timer, timerID));
        }
    }
}
