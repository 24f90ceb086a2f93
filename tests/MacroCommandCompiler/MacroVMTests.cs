using System.Linq;
using MacroCommandCompiler.ViewModel;
using Xunit;

namespace Tests.MacroCommandCompiler
{
    public class MacroVMTests
    {
        private static string[] Rows(MacroVM macro)
        {
            Assert.Equal(Enumerable.Range(0, macro.Commands.Count), macro.Commands.Select(row => row.CmdIndex));
            return macro.Commands.Select(row => string.Join(" ", MacroRoom.Words(row.CommandText))).ToArray();
        }

        /// <summary>
        /// Rows added, typed into, moved and deleted in the macro editor change the macro's
        /// commands, text and binary, in the same order as the rows.
        /// </summary>
        [Fact]
        public void MacroVMAddsDeletesAndMovesRowsWithTheMacrosCommands()
        {
            var room = new MacroRoom();
            var other = new global::Model.Macro();
            other.SetMacroId(2, "M2");
            room.Room.AddMacro(other);
            var frame = new MacroEditorFrameVM(room.Kernel, room.Room.ID, MacroRoom.Platform, MacroRoom.Editor);
            MacroVM macro = frame.Macros.Single(m => m.Name == "M1");
            // the editor shows the macro's rows before any is added
            Assert.Equal(new[] { "" }, Rows(macro));

            macro.AddCmd.Execute(null);
            macro.AddCmd.Execute(null);
            macro.Commands[1].CommandText = "run Macro M2";
            macro.Commands[2].CommandText = "set Mics Gain -10.5";
            Assert.Equal(new[] { "", "run Macro M2", "set Mics Gain -10.5" }, room.Macro.Commands);
            Assert.Equal(room.Compile("set Mics Gain -10.5").Cmd, room.Macro.BinaryCommands[2].Cmd);

            macro.SelectedCmd = macro.Commands[2];
            Assert.False(macro.MoveDownCmd.CanExecute(null));
            macro.MoveUpCmd.Execute(null);
            Assert.Equal(new[] { "", "set Mics Gain -10.5", "run Macro M2" }, room.Macro.Commands);
            Assert.Equal(new[] { "", "set Mics Gain -10.5", "run Macro M2" }, Rows(macro));

            macro.SelectedCmd = macro.Commands[0];
            Assert.False(macro.MoveUpCmd.CanExecute(null));
            macro.MoveDownCmd.Execute(null);
            macro.DeleteCmd.Execute(null);
            Assert.Equal(new[] { "set Mics Gain -10.5", "run Macro M2" }, room.Macro.Commands);
            Assert.Equal(new[] { "set Mics Gain -10.5", "run Macro M2" }, Rows(macro));
            Assert.Equal(new[] { room.Compile("set Mics Gain -10.5").Cmd, room.Compile("run Macro M2").Cmd }, room.Macro.BinaryCommands.Select(c => c.Cmd));
        }
    }
}
