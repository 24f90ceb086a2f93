using System;
using System.IO;
using Common.DI;
using Common.Helpers;
using Xunit;

namespace Tests.CommonTests
{
    /// <summary>
    /// The DIResolver test changes the current folder, so this class runs apart from the others.
    /// </summary>
    [CollectionDefinition("Current folder", DisableParallelization = true)]
    public class CurrentFolderCollection
    {
    }

    [Collection("Current folder")]
    public class CommandLineAndDITests
    {
        [Fact]
        public void CommandLineHelperFindsTheDocumentAndWholeSwitchesOnly()
        {
            var exe = CompiledProgram.Compile(@"
                using Common.Helpers;
                public static class Program
                {
                    public static void Main()
                    {
                        System.Console.WriteLine(CommandLineHelper.CommandLineDocument());
                        System.Console.WriteLine(CommandLineHelper.DoCommandLineArgsContain(CommandLineHelper.CMD_SWITCH_EMULATOR));
                        System.Console.WriteLine(CommandLineHelper.DoCommandLineArgsContain(CommandLineHelper.CMD_SWITCH_RESTART));
                    }
                }", "Start.exe", typeof(CommandLineHelper).Assembly.Location);

            var lines = CompiledProgram.Run(exe, "/emulator dir/skipped.PCCP2X Room1.PCCP2X /RESTART:1").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "Room1.PCCP2X", "True", "False" }, lines);

            lines = CompiledProgram.Run(exe, "/Restart").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "False", "True" }, lines);
        }

        [Fact]
        public void DIResolverHandsOutWhatTheMacroCompilerModuleBindsAndNullForTheRest()
        {
            var dll = CompiledProgram.Compile(@"
                namespace Plugin
                {
                    public class Activator : Common.DI.ModuleBase
                    {
                        public override void Load()
                        {
                            Bind<System.IServiceProvider>().To<Provider>();
                        }
                    }

                    public class Provider : System.IServiceProvider
                    {
                        public object GetService(System.Type serviceType) { return null; }
                    }
                }", "Plugin.dll", typeof(ModuleBase).Assembly.Location, typeof(Ninject.StandardKernel).Assembly.Location);
            // the plug-in under the file name the resolver loads, with a name of its own: the
            // macro compiler's own assembly may already be loaded in this process
            File.Move(dll, dll = Path.Combine(Path.GetDirectoryName(dll), "MacroCommandCompiler.dll"));

            var oldDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetDirectoryName(dll);
            try
            {
                // a resolver of its own, as Instance builds it: the process-wide one may already
                // have loaded its modules from another directory, as a file conversion does
                var resolver = (DIResolver)Activator.CreateInstance(typeof(DIResolver), true);
                var first = resolver.Get<IServiceProvider>();
                Assert.Equal("Plugin.Provider", first.GetType().FullName);
                Assert.NotSame(first, resolver.Get<IServiceProvider>());
                Assert.Null(resolver.Get<IFormatProvider>());
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }
    }
}
