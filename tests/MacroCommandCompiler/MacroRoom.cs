using System.Linq;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using Model;
using RmrProtocol_V10;
using Xunit;
using ZalviVio;

namespace Tests.MacroCommandCompiler
{
    /// <summary>
    /// A kernel with one room: a TS128 microphone "Mic1" in the group "Mics", an output "Out1" and
    /// a macro "M1" with one empty command row.
    /// </summary>
    public class MacroRoom
    {
        public const UtahPlatforms Platform = UtahPlatforms.Timp;
        public const CmdEditorSupported Editor = CmdEditorSupported.Timp;

        public MacroRoom()
        {
            Kernel = new Kernel();
            Room = Kernel.AddPhysicalRoom("Room");
            Room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic1", null, 10m, 10m, DeviceInfo.ProductID.TS128, 1, 0, true);
            Room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_OUT, "Out1", null, 10m, 10m, DeviceInfo.ProductID.TS128, 1, 0, true);
            Group = Room.AddComponentGroup("Mics", Room.GetAllSubrooms()[0].ID, ERoutableType.Microphone);
            Group.AddComponent(Room.GetLogicalComponent("Mic1").ID);
            Macro = new Macro();
            Macro.SetMacroId(1, "M1");
            Macro.AddCommand();
            Room.AddMacro(Macro);
        }

        public Kernel Kernel { get; }

        public PhysicalRoom Room { get; }

        public ComponentGroup Group { get; }

        public Macro Macro { get; }

        public CCommand Compile(string text)
        {
            var errors = new ErrorTrace();
            CCommand command = BinaryProcessor.ToCCommand(text, Room, errors, Platform, Editor, null, null, Kernel);
            Assert.False(errors.HasErrors, string.Join(" | ", errors.Errors));
            Assert.NotNull(command);
            return command;
        }

        public string Text(CCommand command)
        {
            return BinaryProcessor.BinaryCmdToString(command, Room, Platform, Kernel);
        }

        public static string[] Words(string text)
        {
            return text.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).ToArray();
        }
    }
}
