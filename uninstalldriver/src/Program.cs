/*
 * A command-line tool that preinstalls or uninstalls a fixed set of driver packages stored beside
 * the executable. Main checks that the first argument selects a mode and maps each later argument
 * to an INF path in the application's base directory. It then registers the console log callback
 * and calls the matching DriverHelper function once per path, printing each result code. An
 * exception from one package is caught and printed, so the remaining packages still run.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace uninstall.driver
{
    class Program
    {
        private const string USB_DRIVER = "newcombousb.inf";
        private const string FREESCALE_CDC_DRIVER = "USB_CDC_Driver_freescale.inf";
        private const string BOOTLOADER_DRIVER = "Bootloader.inf";
        private const string DAYTONA_DRIVER = "slabvcp.inf";

        /// <summary>
        /// INF file names are appended to this string with no separator added, so the result is a
        /// full path only when this string already ends in one.
        /// </summary>
        private static readonly string StartupApplication = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The API keeps the log callback after registration, so the delegate is held here for the
        /// process's life.
        /// </summary>
        private static readonly DriverHelper.DIFXAPILOGCALLBACK LogCallback = DriverHelper.InstallLogCallback;

        static void Main(string[] args)
        {
            var isInstall = false;
            var isUninstall = false;
            List<string> pathsDriver = new List<string>();

            // At least two arguments are needed: a mode and one driver name. The mode test is
            // exact and case-sensitive, so "/Install" falls through to the usage message.
            if (args.Length > 1)
            {
                if (args[0] == "/install")
                    isInstall = true;
                else if (args[0] == "/uninstall")
                    isUninstall = true;
                else
                {
                    Console.WriteLine("Option does not recognize");
                    Console.WriteLine("/install .inf [.inf]");
                    Console.WriteLine("/uninstall .inf [.inf]");
                    return;
                }
            }
            else
            {
                Console.WriteLine("Option does not recognize");
                Console.WriteLine("/install .inf [.inf]");
                Console.WriteLine("/uninstall .inf [.inf]");
                return;
            }

            // Only the four known file names are accepted, matched exactly and case-sensitively;
            // for example "/uninstall slabvcp.inf foo.inf" yields one path plus a skip message for
            // foo.inf. A name given twice is added twice and processed twice.
            for (var i = 1; i < args.Length; i++)
            {
                var option = args[i];

                switch (option)
                {
                    case USB_DRIVER:
                        pathsDriver.Add(StartupApplication + USB_DRIVER);
                        break;
                    case FREESCALE_CDC_DRIVER:
                        pathsDriver.Add(StartupApplication + FREESCALE_CDC_DRIVER);
                        break;
                    case BOOTLOADER_DRIVER:
                        pathsDriver.Add(StartupApplication + BOOTLOADER_DRIVER);
                        break;
                    case DAYTONA_DRIVER:
                        pathsDriver.Add(StartupApplication + DAYTONA_DRIVER);
                        break;
                    default:
                        Console.WriteLine(string.Format("Wrong options {0}, skip", option));
                        break;
                }
            }

            // If every name was skipped, pathsDriver is empty, so only the heading and "Finish!!"
            // print.
            if (isInstall)
            {
                Console.WriteLine("Installing driver:");
                // The callback is registered before the loop so that log events raised during each
                // package call are printed through the static delegate.
                DriverHelper.SetDifxLogCallback(LogCallback, IntPtr.Zero);

                foreach (var path in pathsDriver)
                {
                    // Catching inside the loop keeps one failing package from stopping the
                    // remaining paths.
                    try
                    {
                        Console.WriteLine(string.Format("DriverPackagePreinstall {0}", Path.GetFileName(path)));

                        // Only legacy mode (16) is passed. The returned code is printed after
                        // "Done!" whatever its value, so "Done!" alone does not mean the call
                        // succeeded.
                        Console.WriteLine("Done! " + DriverHelper.DriverPackagePreinstall(path, DriverHelper.DRIVER_PACKAGE_LEGACY_MODE));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }
            if (isUninstall)
            {
                Console.WriteLine("Uninstalling driver:");
                DriverHelper.SetDifxLogCallback(LogCallback, IntPtr.Zero);

                foreach (var path in pathsDriver)
                {
                    try
                    {
                        Console.WriteLine(string.Format("DriverPackageUninstall {0}", Path.GetFileName(path)));

                        bool needReboot;
                        // The flags are 34, delete-files (32) plus silent (2). The call fills
                        // needReboot, while only the return code is printed.
                        var re = DriverHelper.DriverPackageUninstall(path, DriverHelper.DRIVER_PACKAGE_DELETE_FILES | DriverHelper.DRIVER_PACKAGE_SILENT, IntPtr.Zero, out needReboot);

                        Console.WriteLine("Done! " + re);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }
            Console.Write("Finish!! ");
        }
    }
}
