/*
 * Lazily builds one process-wide Ninject kernel, loads its modules from an assembly file on first
 * use, and resolves types from it. Load and resolve failures are logged instead of thrown, so
 * callers of Get must handle default(T), which is null for reference types.
 */
using Ninject;
using Ninject.Modules;
using Slf;
using System;
using System.Reflection;

namespace Common.DI
{
    public class DIResolver
    {
        private static ILogger _logger = null;
        /// <summary>
        /// Instance Constructor
        /// </summary>
        private DIResolver()
        {
            // The logger is set before LoadModules runs, because LoadModules uses it to report a
            // failed load.
            _logger = LoggerService.GetLogger();
            kernel = new StandardKernel();
            LoadModules();
        }

        /// <summary>
        /// Instance
        /// </summary>
        public static DIResolver Instance
        {
            get { return instance.Value; }
        }

        /// <summary>
        /// Module Loader
        /// </summary>
        void LoadModules()
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(MacroConverterAssemblyName);
                kernel.Load(assembly);
            }
            catch (Exception ex)
            {
                // After a failed load the kernel keeps no modules from that assembly, and later
                // Get calls log and return default.
                _logger.Error("Assembly load failed . Some modules may not be available");
                _logger.Error(ex.ToString());
            }
        }

        public T Get <T>() 
        {
            try
            {
                return kernel.Get<T>();
            }
            catch (Exception ex)
            {
                _logger.Error("Error loading type");
                _logger.Error(ex.ToString());
            }
            // This is reached only after a caught resolution exception.
            return default(T);
        }

        #region Fields
        /// <summary>
        /// Lazy's default mode is thread-safe, so the constructor runs once even when several
        /// threads read Instance together.
        /// </summary>
        static readonly Lazy<DIResolver> instance = new Lazy<DIResolver>(() =>
                    new DIResolver());
        StandardKernel kernel;
        const string MacroConverterAssemblyName = "MacroCommandCompiler.dll";
        #endregion
    }
}
