/*
 * Ninject module whose Load registers no bindings.
 */
using Ninject.Modules;

namespace Common.DI
{
    public class ModuleBase : NinjectModule
    {
        public override void Load()
        {
        }
    }
}
