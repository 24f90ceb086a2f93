/*
 * Declares bindings to the Windows DIFxAPI.dll library that preinstall and uninstall driver
 * packages by INF path. It also defines the log event types and a console callback for them.
 * Callers register the callback through SetDifxLogCallback, then call DriverPackagePreinstall or
 * DriverPackageUninstall with flag constants combined by bitwise OR. While those calls run, the
 * library reports its events through the registered callback.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace uninstall.driver
{
    public static class DriverHelper
    {
        /// <summary>
        /// These are the severities the native library passes to the log callback. The numbers are
        /// the values the native side sends, so renumbering them would mislabel events.
        /// </summary>
        public enum DIFXAPI_LOG
        {
            DIFXAPI_SUCCESS = 0,
            DIFXAPI_INFO = 1,
            DIFXAPI_WARNING = 2,
            DIFXAPI_ERROR = 3
        }

        /// <summary>
        /// Each flag is a distinct power of two, so flags combine with OR; for example
        /// DRIVER_PACKAGE_DELETE_FILES | DRIVER_PACKAGE_SILENT gives 32 + 2 = 34.
        /// </summary>
        public const int DRIVER_PACKAGE_REPAIR = 1;
        public const int DRIVER_PACKAGE_SILENT = 2;
        public const int DRIVER_PACKAGE_FORCE = 4;
        public const int DRIVER_PACKAGE_ONLY_IF_DEVICE_PRESENT = 8;
        public const int DRIVER_PACKAGE_LEGACY_MODE = 16;
        public const int DRIVER_PACKAGE_DELETE_FILES = 32;

        /// <summary>
        /// On current Windows, CharSet.Auto makes the marshaler pass the path as a Unicode string
        /// and bind the wide-character entry point.
        /// </summary>
        [DllImport("DIFxAPI.dll", CharSet = CharSet.Auto, SetLastError = false)]
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public static extern long DriverPackagePreinstall([MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath, int Flags);

        [DllImport("DIFxAPI.dll", CharSet = CharSet.Auto, SetLastError = false)]
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public static extern int SetDifxLogCallback(DIFXAPILOGCALLBACK LogCallback, IntPtr CallbackContext);

        /// <summary>
        /// This is the signature the native library calls back with. The delegate instance handed
        /// to SetDifxLogCallback must stay referenced while the library can still call it, or the
        /// garbage collector may reclaim it.
        /// </summary>
        public delegate void DIFXAPILOGCALLBACK(
            DIFXAPI_LOG EventType,
            int ErrorCode,
            [MarshalAs(UnmanagedType.LPTStr)] string EventDescription,
            IntPtr CallbackContext
        );

        /// <summary>
        /// Every known event type is printed in the same form; for example an info event with code
        /// 0 and text "x" prints "DIFXAPI_INFO: x. Error code: 0". A value outside the four cases
        /// prints nothing, and the context pointer is ignored.
        /// </summary>
        public static void InstallLogCallback(DIFXAPI_LOG EventType, int ErrorCode,
            [MarshalAs(UnmanagedType.LPTStr)] string EventDescription, IntPtr CallbackContext)
        {
            switch (EventType)
            {
                case DIFXAPI_LOG.DIFXAPI_SUCCESS:
                    Console.WriteLine(string.Format("{0}: {1}. Error code: {2}", EventType, EventDescription, ErrorCode));
                    break;
                case DIFXAPI_LOG.DIFXAPI_INFO:
                    Console.WriteLine(string.Format("{0}: {1}. Error code: {2}", EventType, EventDescription, ErrorCode));
                    break;
                case DIFXAPI_LOG.DIFXAPI_WARNING:
                    Console.WriteLine(string.Format("{0}: {1}. Error code: {2}", EventType, EventDescription, ErrorCode));
                    break;
                case DIFXAPI_LOG.DIFXAPI_ERROR:
                    Console.WriteLine(string.Format("{0}: {1}. Error code: {2}", EventType, EventDescription, ErrorCode));
                    break;
            }
        }

        /// <summary>
        /// This removes the package named by the INF path and reports through pNeedReboot whether a
        /// restart is needed. The program passes IntPtr.Zero for pInstallerInfo.
        /// </summary>
        [DllImport("DIFxAPI.dll", CharSet = CharSet.Auto, SetLastError = false)]
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public static extern long DriverPackageUninstall(
            [MarshalAs(UnmanagedType.LPTStr)] string DriverPackageInfPath,
            int Flags, IntPtr pInstallerInfo,
            out bool pNeedReboot);
    }
}
