using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.DI;
using FileUpConvert;
using Ninject;
using Ninject.Modules;
using Xunit;
using ZalviVio;
using V10 = RmrProtocol_V10;

namespace Tests.VellaRel
{
    /// <summary>
    /// The resolver is one for the whole program, so these tests run apart from the others and
    /// give it back as they found it.
    /// </summary>
    [Collection("Current folder")]
    public class FixMacrosTests
    {
        /// <summary>
        /// Plays the macro compiler's fixer, which the program loads from MacroCommandCompiler.dll:
        /// it reports a fix for a room whose macros it was handed and none for a room without.
        /// </summary>
        public class MacroFixer : IFixMacros
        {
            public bool FixMacros(IEnumerable<V10.CMacro> macroDataModels, V10.CPhysicalRoom physicalRoomDataModel, UtahPlatforms platform, CmdEditorSupported editor, V10.CKernel kernelDataModel = null)
            {
                return macroDataModels.Any();
            }
        }

        public class MacroFixerModule : NinjectModule
        {
            public override void Load()
            {
                Bind<IFixMacros>().To<MacroFixer>();
            }
        }

        private static bool ConvertAndReportFix(params V10.CMacro[] macros)
        {
            FieldInfo instance = typeof(DIResolver).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            object programResolver = instance.GetValue(null);
            instance.SetValue(null, new Lazy<DIResolver>(() => (DIResolver)Activator.CreateInstance(typeof(DIResolver), true)));
            try
            {
                var kernel = (StandardKernel)typeof(DIResolver).GetField("kernel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DIResolver.Instance);
                kernel.Load(new MacroFixerModule());
                var room = new V10.CPhysicalRoom { ID = 1, Name = "Room" };
                room.Macros = macros;
                var file = new V10.CFileContainer();
                file.Kernel.PhysicalRooms = new[] { room };

                var converter = new FileConverter();
                object converted;
                ushort currentVersion;
                Assert.True(converter.ConvertFile(file, out converted, 10, out currentVersion));
                return converter.FixApplied;
            }
            finally
            {
                instance.SetValue(null, programResolver);
            }
        }

        [Fact]
        public void FixedMacrosSetFixAppliedAndAFileWithNothingToFixLeavesItFalse()
        {
            Assert.True(ConvertAndReportFix(new V10.CMacro { ID = 1, Name = "Startup" }));
            Assert.False(ConvertAndReportFix());
        }
    }
}
