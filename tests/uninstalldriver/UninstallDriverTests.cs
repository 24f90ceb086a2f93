using System;
using System.IO;
using System.Reflection;
using Tests.Helpers;
using Xunit;

namespace Tests.UninstallDriver
{
    public class UninstallDriverTests
    {
        private static readonly Assembly Program = Assembly.Load("uninstalldriver");

        [Fact]
        public void InstallAndUninstallReachTheDriverApiForEachBundledPackage()
        {
            var names = new[] { "newcombousb.inf", "USB_CDC_Driver_freescale.inf", "Bootloader.inf", "slabvcp.inf" };
            foreach (var name in names)
            {
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), "[Version]");
            }
            string output;

            ProgramRunner.Run(Program, out output, "/install", names[0], names[1], names[2], names[3], "other.inf");

            Assert.Contains("Installing driver:", output);
            foreach (var name in names)
            {
                Assert.Contains("DriverPackagePreinstall " + name, output);
                Assert.Contains("DIFXAPI_INFO: Preinstalling driver package " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name) + ". Error code: 0", output);
            }
            Assert.Contains("Wrong options other.inf, skip", output);
            Assert.Equal(4, output.Split(new[] { "Done! 0" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("Finish!! ", output);

            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, names[3]));
            ProgramRunner.Run(Program, out output, "/uninstall", names[0], names[3]);

            Assert.Contains("Uninstalling driver:", output);
            Assert.Contains("DriverPackageUninstall newcombousb.inf", output);
            Assert.Contains("Done! 0", output);
            Assert.Contains("DIFXAPI_ERROR: Driver package " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, names[3]) + " not found. Error code: 2", output);
            Assert.Contains("Done! 2", output);
        }

        [Fact]
        public void BadOptionOrTooFewArgumentsPrintUsage()
        {
            string output;
            ProgramRunner.Run(Program, out output, "/repair", "slabvcp.inf");
            Assert.Contains("Option does not recognize", output);
            Assert.DoesNotContain("Finish!!", output);

            ProgramRunner.Run(Program, out output, "/install");
            Assert.Contains("/uninstall .inf [.inf]", output);
            Assert.DoesNotContain("Installing driver:", output);
        }
    }
}
