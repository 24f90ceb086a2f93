using System.Collections.Generic;
using RmrProtocol_V10;

namespace ZalviVio
{
    /// <summary>
    /// Repairs the macros of a room for a platform and editor; true when any macro was changed.
    /// The file up-converter (VellaRel) resolves it from the DI container, and the macro compiler
    /// (MacroCommandCompiler) provides it.
    /// </summary>
    public interface IFixMacros
    {
        bool FixMacros(IEnumerable<CMacro> macroDataModels, CPhysicalRoom physicalRoomDataModel, UtahPlatforms platform, CmdEditorSupported editor, CKernel kernelDataModel = null);
    }
}
