/*
 * Sets the device's latency from a decimal integer string cast straight to LatencyEnum; a
 * non-string or non-numeric value throws, is swallowed and leaves the previous setting.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model;
    using DanteController.Model.Enumeration;
    using System;

    public class GetDeviceLatencyChangeAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                string latency = (string)data;
                d.NetworkStatus.LatencySetting = (LatencyEnum)int.Parse(data.ToString());
            }
            catch (Exception)
            {
            }
        }
    }
}
