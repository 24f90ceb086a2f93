using System.Linq;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using MacroCommandCompiler.ViewModel;
using Xunit;

namespace Tests.MacroCommandCompiler
{
    public class GuidedEditorTests
    {
        /// <summary>
        /// A macro row edited through the guided editor, as the macro editor's Guide Me opens it:
        /// the words chosen one by one make a valid command, and the row takes it on OK, in the
        /// macro's text and binary.
        /// </summary>
        [Fact]
        public void AMacroRowTakesTheCommandBuiltInTheGuidedEditor()
        {
            var room = new MacroRoom();
            var other = new global::Model.Macro();
            other.SetMacroId(2, "M2");
            room.Room.AddMacro(other);
            var frame = new MacroEditorFrameVM(room.Kernel, room.Room.ID, MacroRoom.Platform, MacroRoom.Editor);
            MacroVM macro = frame.Macros.Single(m => m.Name == "M1");
            MacroCmdVM row = macro.Commands[0];

            var guide = new CmdEditorVM(row.CommandText, frame.Kernel, frame.PhysRoom, frame.Platform, frame.Editor, new MacroSubroomPair(frame.Subroom, macro.Macro));
            foreach (string word in new[] { "run", "Macro", "M2" })
            {
                ((CmdMultiSelectData)guide.Tokens.Last()).SetSelected(word);
            }
            Assert.True(guide.IsCompleteAndValid);
            row.CommandText = guide.Command;

            Assert.Equal(new[] { "run Macro M2" }, room.Macro.Commands);
            Assert.Equal(room.Compile("run Macro M2").Cmd, room.Macro.BinaryCommands[0].Cmd);
            Assert.Equal("Valid Command", row.CommandStatus);
        }

        /// <summary>
        /// A set begun in the guided editor on a TIMP room offers the room's channels and groups
        /// that the compiler takes as its target, and an existing set opens with its target chosen.
        /// </summary>
        [Fact]
        public void AGuidedSetOffersTheRoomsChannelsAndGroups()
        {
            var room = new MacroRoom();
            var frame = new MacroEditorFrameVM(room.Kernel, room.Room.ID, MacroRoom.Platform, MacroRoom.Editor);
            MacroVM macro = frame.Macros.Single(m => m.Name == "M1");
            var pair = new MacroSubroomPair(frame.Subroom, macro.Macro);

            var guide = new CmdEditorVM(macro.Commands[0].CommandText, frame.Kernel, frame.PhysRoom, frame.Platform, frame.Editor, pair);
            ((CmdMultiSelectData)guide.Tokens.Last()).SetSelected("set");
            var targets = ((CmdMultiSelectData)guide.Tokens.Last()).PossibleValues.Select(p => p.Name).ToList();

            Assert.Contains("Mic1", targets);
            Assert.Contains("Out1", targets);
            Assert.Contains("Mics", targets);
            var opened = new CmdEditorVM("set Mics Gain -10.5", frame.Kernel, frame.PhysRoom, frame.Platform, frame.Editor, pair);
            Assert.Equal("Mics", ((CmdMultiSelectData)opened.Tokens.ElementAt(1)).SelectedValue?.Name);
        }

        /// <summary>
        /// The room's resources that the filter objects are offered from hold each channel once.
        /// </summary>
        [Fact]
        public void TheRoomsResourcesWithoutDanteHoldEachChannelOnce()
        {
            var room = new MacroRoom();

            var resources = RoutableToWChannel.GetRoomResourcesExcludingDante(room.Room);

            Assert.Single(resources, r => r.Name == "Mic1");
            Assert.Single(resources, r => r.Name == "Out1");
        }
    }
}
