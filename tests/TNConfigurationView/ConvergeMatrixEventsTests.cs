using System.Linq;
using Model;
using RmrProtocol_V10;
using TNConfigurationView.ViewModel;
using Xunit;

namespace Tests.TNConfigurationView
{
    /// <summary>
    /// The custom events of TN's programmable-events tab, as its ConvergeMatrixEventsVM edits them
    /// for an audio configuration: a local command row is compiled for the unit, a remote one is
    /// checked as a macro call or a preset execute, and an event's commands move within its list.
    /// The tab and its dialogs are WPF and are followed through the code.
    /// </summary>
    public class ConvergeMatrixEventsTests
    {
        private const uint SubroomID = 10001;
        private readonly Kernel _kernel = new Kernel(true);
        private readonly PhysicalRoom _room;
        private readonly AudioConfiguration _config;

        public ConvergeMatrixEventsTests()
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
            Assert.True(_config.AddConvergeMatrixEvent(7, "Event", null));
        }

        private ConvergeMatrixEventsVM EventsWithSelectedEvent()
        {
            var vm = new ConvergeMatrixEventsVM(_kernel, _room, _room.GetSubroom(SubroomID), _config);
            vm.SelectedEvent = vm.Events.Single();
            return vm;
        }

        [Theory]
        [InlineData("call 1", "Valid Command")]
        [InlineData("CALL 255", "Valid Command")]
        [InlineData("Execute 32", "Valid Command")]
        [InlineData("call 0", "Invalid Command")]
        [InlineData("call 256", "Invalid Command")]
        [InlineData("execute 33", "Invalid Command")]
        [InlineData("call 70000", "Invalid Command")]
        [InlineData("route 5", "Invalid Command")]
        [InlineData(" ", "Enter Command")]
        public void ARemoteCommandRowIsOnlyAMacroCallOrAPresetExecute(string text, string status)
        {
            var vm = EventsWithSelectedEvent();
            vm.AddRemoteCmd.Execute(null);
            var row = vm.SelectedCmd;
            Assert.False(row.IsLocalTarget);

            row.CommandText = text;
            Assert.Equal(status, row.CommandStatus);
            Assert.Equal(text, vm.SelectedEvent.CommandList.Single().TextCommand);
        }

        [Fact]
        public void ALocalCommandRowCompilesForTheUnitOrStaysInvalid()
        {
            var macro = new Macro();
            macro.SetMacroId(1, "M1");
            macro.AddCommand();
            _room.AddMacro(macro);
            var vm = EventsWithSelectedEvent();
            vm.AddLocalCmd.Execute(null);
            var row = vm.SelectedCmd;
            Assert.True(row.IsLocalTarget);

            row.CommandText = "run macro M1";
            Assert.Equal("Valid Command", row.CommandStatus);
            Assert.NotEmpty(vm.SelectedEvent.CommandList.Single().Command.Cmd);

            row.CommandText = "run macro M2";
            Assert.Equal("Invalid Command", row.CommandStatus);
        }

        [Fact]
        public void AnEventsCommandsMoveUpAndDownWithinItsList()
        {
            var vm = EventsWithSelectedEvent();
            foreach (string text in new[] { "call 1", "call 2", "execute 3" })
            {
                vm.AddRemoteCmd.Execute(null);
                vm.SelectedCmd.CommandText = text;
            }
            ConvMatrixEvtCommand[] commands = vm.SelectedEvent.CommandList.ToArray();

            vm.SelectedCmd = vm.Commands[0];
            Assert.False(vm.MoveUpCmd.CanExecute(null));
            Assert.True(vm.MoveDownCmd.CanExecute(null));
            vm.MoveDownCmd.Execute(null);
            Assert.Equal(new[] { commands[1], commands[0], commands[2] }, vm.SelectedEvent.CommandList);
            Assert.Equal(1u, vm.SelectedCmd.CmdIndex);
            Assert.Equal("call 1", vm.SelectedCmd.CommandText);

            vm.SelectedCmd = vm.Commands[2];
            Assert.False(vm.MoveDownCmd.CanExecute(null));
            vm.MoveUpCmd.Execute(null);
            Assert.Equal(new[] { commands[1], commands[2], commands[0] }, vm.SelectedEvent.CommandList);
            Assert.Equal("execute 3", vm.SelectedCmd.CommandText);

            vm.DeleteCmd.Execute(null);
            Assert.Equal(new[] { commands[1], commands[0] }, vm.SelectedEvent.CommandList);
        }
    }
}
