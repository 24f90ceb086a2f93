using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.DI;
using FileUpConvert;
using Model;
using Xunit;
using V10 = RmrProtocol_V10;

namespace Tests.MacroCommandCompiler
{
    /// <summary>
    /// The resolver is one for the whole program and loads MacroCommandCompiler.dll from the
    /// current folder, so these tests run apart from the others and give both back as they found
    /// them.
    /// </summary>
    [Collection("Current folder")]
    public class FixMacrosTests
    {
        private static V10.CFileContainer Load(V10.CFileContainer file, out bool fixApplied)
        {
            FieldInfo instance = typeof(DIResolver).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            object programResolver = instance.GetValue(null);
            string oldDirectory = Environment.CurrentDirectory;
            instance.SetValue(null, new Lazy<DIResolver>(() => (DIResolver)Activator.CreateInstance(typeof(DIResolver), true)));
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(global::MacroCommandCompiler.Utils.CmdVMHelper).Assembly.Location);
            try
            {
                Assert.IsType<global::MacroCommandCompiler.Utils.CmdVMHelper>(DIResolver.Instance.Get<global::ZalviVio.IFixMacros>());
                var converter = new FileConverter();
                object converted;
                ushort currentVersion;
                Assert.True(converter.ConvertFile(file, out converted, 10, out currentVersion));
                fixApplied = converter.FixApplied;
                return (V10.CFileContainer)converted;
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                instance.SetValue(null, programResolver);
            }
        }

        /// <summary>
        /// A saved macro whose text no longer says what its binary command does comes out of the
        /// file converter with the text its binary command reads back as; a command whose two
        /// agree is left as it was.
        /// </summary>
        [Fact]
        public void AMacroWhoseBinaryAndTextDisagreeIsRepairedOnLoad()
        {
            var room = new MacroRoom();
            var macro = new V10.CMacro { ID = 2, Name = "Startup" };
            macro.BinaryCommands = new[] { room.Compile("run Macro M1"), room.Compile("run Macro M1") };
            macro.CommandStrings = new[] { new V10.CCommandString { CmdString = "run Macro Shutdown" }, new V10.CCommandString { CmdString = "run Macro M1" } };
            var file = new V10.CFileContainer();
            file.Kernel.PhysicalRooms = new[] { new V10.CPhysicalRoom { ID = 1, Name = "Room", Macros = new[] { new V10.CMacro { ID = 1, Name = "M1" }, macro } } };

            bool fixApplied;
            macro = Load(file, out fixApplied).Kernel.PhysicalRooms.Single().Macros.Single(m => m.ID == 2);

            Assert.True(fixApplied);
            Assert.Equal(new[] { "run Macro M1", "run Macro M1" }, macro.CommandStrings.Select(c => string.Join(" ", MacroRoom.Words(c.CmdString))));
            Assert.Equal(room.Compile("run Macro M1").Cmd, macro.BinaryCommands[0].Cmd);
        }

        /// <summary>
        /// A binary command whose target is gone (its group deleted) is rebuilt from the macro's
        /// text, which stays as it was.
        /// </summary>
        [Fact]
        public void ABinaryCommandWhoseTargetIsGoneIsRebuiltFromItsText()
        {
            var room = new MacroRoom();
            room.Macro.Commands[0] = "set Mic1 Gain -3";
            room.Macro.BinaryCommands[0] = room.Compile("set Mics Gain -3");
            room.Room.DeleteComponentGroup(room.Group.ID);

            Assert.True(global::MacroCommandCompiler.Utils.CmdVMHelper.FixMacros(new[] { room.Macro }, room.Room, MacroRoom.Platform, MacroRoom.Editor, room.Kernel, true));

            Assert.Equal("set Mic1 Gain -3", room.Macro.Commands[0]);
            Assert.Equal(room.Compile("set Mic1 Gain -3").Cmd, room.Macro.BinaryCommands[0].Cmd);
        }
    }
}
