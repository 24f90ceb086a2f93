using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Tests.DanteControllerBusiness
{
    /// <summary>
    /// The devices a test puts on the network of the Dante driver's stand-in (stubs/DanteDriverWrapper),
    /// through the stand-in's own calls.
    /// </summary>
    internal static class DanteNetwork
    {
        private const string StandIn = "libDanteDriverWrapperNative.so";

        [DllImport(StandIn)]
        private static extern int DanteDriverWrapperStandIn_AddDevice(string name, string txChannels, string rxChannels);

        [DllImport(StandIn)]
        private static extern int DanteDriverWrapperStandIn_SetDeviceValue(string name, string key, string value);

        [DllImport(StandIn)]
        public static extern void DanteDriverWrapperStandIn_RemoveDevice(string name);

        /// <summary>
        /// Adds a device with its transmit and receive channel names ("Out1;Out2") and then its
        /// values, given as key and value in turn.
        /// </summary>
        public static void AddDevice(string name, string txChannels, string rxChannels, params string[] values)
        {
            Assert(DanteDriverWrapperStandIn_AddDevice(name, txChannels, rxChannels) == 0);
            for (int i = 0; i < values.Length; i += 2)
            {
                Assert(DanteDriverWrapperStandIn_SetDeviceValue(name, values[i], values[i + 1]) == 0);
            }
        }

        /// <summary>
        /// Waits up to five seconds for what the program does on a task of its own.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        private static void Assert(bool done)
        {
            if (!done)
            {
                throw new InvalidOperationException("The stand-in refused the device.");
            }
        }
    }
}
