// Stand-in for the Ninject dependency-injection container, which no package registry serves here.
// It holds only the members this suite calls: a kernel that loads the modules of an assembly and
// hands out an instance of the type bound to the requested service.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Modules;

namespace Ninject
{
    /// <summary>
    /// Thrown when the kernel has no binding for the requested service.
    /// </summary>
    public class ActivationException : Exception
    {
        public ActivationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Holds the bindings of the loaded modules and creates the bound implementations.
    /// </summary>
    public class StandardKernel
    {
        private readonly Dictionary<Type, Type> _bindings = new Dictionary<Type, Type>();

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (NinjectModule module in modules)
            {
                Load(module);
            }
        }

        /// <summary>
        /// Loads every public, concrete module of the assembly that has a parameterless constructor.
        /// </summary>
        public void Load(Assembly assembly)
        {
            foreach (Type type in ExportedTypes(assembly).Where(t => typeof(NinjectModule).IsAssignableFrom(t)
                && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                Load((NinjectModule)Activator.CreateInstance(type));
            }
        }

        /// <summary>
        /// The assembly's public types that load: under Mono the types of an assembly's WPF screens
        /// don't, and its modules still do.
        /// </summary>
        private static IEnumerable<Type> ExportedTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetExportedTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null && t.IsVisible);
            }
        }

        public void Load(NinjectModule module)
        {
            module.OnLoad(this);
        }

        /// <summary>
        /// Creates a new instance of the implementation bound to T.
        /// </summary>
        public T Get<T>()
        {
            Type implementation;
            if (!_bindings.TryGetValue(typeof(T), out implementation))
            {
                throw new ActivationException("No binding is available for " + typeof(T).FullName);
            }

            return (T)Activator.CreateInstance(implementation);
        }

        internal void AddBinding(Type service, Type implementation)
        {
            _bindings[service] = implementation;
        }
    }
}
