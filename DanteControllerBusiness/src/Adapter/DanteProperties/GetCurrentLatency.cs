/*
 * Reads a device's current latency from a native property handle, stores it as the device's
 * latency setting, and raises a static notification only when the value differs from the previous
 * one.
 */
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;
using DanteController.Business.Wrapper;
using DanteController.Model.Enumeration;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class GetCurrentLatency : IDantePropertyAdapter
    {       
        internal static readonly uint PROPERTY_GROUP_TYPE = 0x11; // 17

        public delegate void LatencyChangeNotifyDelegate();
        public delegate void PrimaryClockStatusChangedNotifyDelegate(Device device);

        public static event LatencyChangeNotifyDelegate OnLatencykChanged;
        public static event PrimaryClockStatusChangedNotifyDelegate OnPrimaryClockStatusChanged;


        public void FillValueIntoDevice(Device d, object data)
        {
            // The old value is captured before it is overwritten, so the change test below has
            // something to compare against.
            LatencyEnum previousLatency = d.NetworkStatus.LatencySetting;


            var latencyMs = NativeMethod.DeviceCurrentLatencyPropertyWrapper_GetCurrentLatency((System.IntPtr)data);
            // The native value goes through text to an int and is then cast to LatencyEnum. An int
            // with no named enum member is still stored unchanged.
            d.NetworkStatus.LatencySetting = (LatencyEnum)int.Parse(latencyMs.ToString());
            if (previousLatency != d.NetworkStatus.LatencySetting)
            {
                // The event has no arguments, so subscribers must read the new value from the
                // device themselves.
                OnLatencykChanged?.Invoke();
            }
        }
    }
}
