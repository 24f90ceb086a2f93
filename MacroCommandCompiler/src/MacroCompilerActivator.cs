/*
 * Binds the IFixMacros interface to CmdVMHelper when the module loads.
 */
namespace MacroCommandCompiler
{
    public class MacroCompilerActivator: Common.DI.ModuleBase
    {
        public override void Load()
        {
             Bind<ZalviVio.IFixMacros>().To<Utils.CmdVMHelper>();
        }
    }
}
