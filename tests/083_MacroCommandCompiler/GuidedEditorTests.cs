using System.Linq;
using MacroCommandCompiler.Processors;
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
    }
}
