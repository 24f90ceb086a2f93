// Stand-in for Ninject's module base class (see StandardKernel.cs): a module registers its
// bindings in Load with Bind<TService>().To<TImplementation>().
using System;

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        private StandardKernel _kernel;

        public abstract void Load();

        protected BindingSyntax<TService> Bind<TService>()
        {
            return new BindingSyntax<TService>(_kernel);
        }

        internal void OnLoad(StandardKernel kernel)
        {
            _kernel = kernel;
            Load();
        }
    }

    /// <summary>
    /// Completes a binding of TService started by NinjectModule.Bind.
    /// </summary>
    public class BindingSyntax<TService>
    {
        private readonly StandardKernel _kernel;

        internal BindingSyntax(StandardKernel kernel)
        {
            _kernel = kernel;
        }

        public void To<TImplementation>() where TImplementation : TService
        {
            _kernel.AddBinding(typeof(TService), typeof(TImplementation));
        }
    }
}
