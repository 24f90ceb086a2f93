using System.Linq;
using MacroCommandCompiler.Utils;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.MacroCommandCompiler
{
    public class GroupRenameTests
    {
        /// <summary>
        /// A room whose macro and a configuration's event action set the group "Mics".
        /// </summary>
        private static AudioConfiguration UseGroup(MacroRoom room)
        {
            room.Macro.Commands[0] = "set Mics Gain -10.5";
            room.Macro.BinaryCommands[0] = room.Compile("set Mics Gain -10.5");
            AudioConfiguration config = room.Room.GetAllSubrooms()[0].AudioConfigs.Values.First();
            config.AddEventAction(EEventType.Timer, 1, "set Mics Gain -3");
            config.AddEventAction(EEventType.Timer, 1, room.Compile("set Mics Gain -3"));
            return config;
        }

        /// <summary>
        /// A rename reaches the text and the binary command of the macro and of the event action.
        /// </summary>
        [Fact]
        public void AGroupRenameIsCarriedIntoMacrosAndEventActions()
        {
            var room = new MacroRoom();
            AudioConfiguration config = UseGroup(room);

            Assert.True(CmdVMHelper.CheckMacrosforGroupNameUpdate(room.Room, room.Group));
            CmdVMHelper.UpdateGroupNameInMacroCommands(room.Room, room.Group, "Talkers", MacroRoom.Platform);

            Assert.Equal("set Talkers Gain -10.5", room.Macro.Commands[0]);
            Assert.Equal("Talkers", ((CSetValue)Common.Helpers.Decoder.FromCCommand(room.Macro.BinaryCommands[0])).GroupName);
            Assert.Equal("set Talkers Gain -3", config.GetEventAction(EEventType.Timer, 1));
            Assert.Equal("Talkers", ((CSetValue)Common.Helpers.Decoder.FromCCommand(config.GetEventActionCmd(EEventType.Timer, 1))).GroupName);
        }

        /// <summary>
        /// A rename touches the group's name only where it stands whole: a macro whose name
        /// contains it is still run by its own name.
        /// </summary>
        [Fact]
        public void AGroupRenameLeavesANameThatContainsTheGroupsName()
        {
            var room = new MacroRoom();
            var briefing = new Macro();
            briefing.SetMacroId(2, "MicsBriefing");
            room.Room.AddMacro(briefing);
            room.Macro.Commands[0] = "run Macro MicsBriefing";
            room.Macro.BinaryCommands[0] = room.Compile("run Macro MicsBriefing");

            CmdVMHelper.UpdateGroupNameInMacroCommands(room.Room, room.Group, "Talkers", MacroRoom.Platform);

            Assert.Equal("run Macro MicsBriefing", room.Macro.Commands[0]);
        }

        /// <summary>
        /// A deleted group takes the macro's commands and the event action that name it with it,
        /// not an action that only contains its name; a room that doesn't name the group needs no
        /// update.
        /// </summary>
        [Fact]
        public void ADeletedGroupTakesItsCommandsAndARoomWithoutItNeedsNoUpdate()
        {
            var untouched = new MacroRoom();
            Assert.False(CmdVMHelper.CheckMacrosforGroupNameUpdate(untouched.Room, untouched.Group));

            var room = new MacroRoom();
            room.Macro.AddCommand("run Macro M1", room.Compile("run Macro M1"));
            AudioConfiguration config = UseGroup(room);
            config.AddEventAction(EEventType.Timer, 2, "run Macro MicsBriefing");

            CmdVMHelper.UpdateGroupNameInMacroCommands(room.Room, room.Group, "Talkers", MacroRoom.Platform, true);

            Assert.Equal(new[] { "run Macro M1" }, room.Macro.Commands);
            Assert.Single(room.Macro.BinaryCommands);
            Assert.Null(config.GetEventAction(EEventType.Timer, 1));
            Assert.Null(config.GetEventActionCmd(EEventType.Timer, 1));
            Assert.Equal("run Macro MicsBriefing", config.GetEventAction(EEventType.Timer, 2));
        }

        /// <summary>
        /// A route whose input and output both name the group is renamed on both sides.
        /// </summary>
        [Fact]
        public void ARouteFromTheGroupToItselfIsRenamedOnBothSides()
        {
            var room = new MacroRoom();
            var route = (CMatrixCmd)Common.Helpers.Decoder.FromCCommand(room.Compile("set route Mic1 Out1 Gated"));
            route.InputGroupName = "Mics";
            route.OutputGroupName = "Mics";
            room.Macro.BinaryCommands[0] = ExtPacketHelpers.SPacketToCComand(route.GetPacketData());

            CmdVMHelper.UpdateGroupNameInMacroCommands(room.Room, room.Group, "Talkers", MacroRoom.Platform);

            var renamed = (CMatrixCmd)Common.Helpers.Decoder.FromCCommand(room.Macro.BinaryCommands[0]);
            Assert.Equal("Talkers", renamed.InputGroupName);
            Assert.Equal("Talkers", renamed.OutputGroupName);
        }
    }
}
