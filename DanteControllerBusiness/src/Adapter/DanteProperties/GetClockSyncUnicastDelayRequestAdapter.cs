/*
 * Sets the device's unicast delay request mode from a textual boolean: the exact string "true"
 * selects Automatic, anything else selects Manual, and null data changes nothing.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model.Enumeration;
    using System;

    public class GetClockSyncUnicastDelayRequestAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
            try
            {
                d.DeviceInfo.UnicastDelayRequest = (data.ToString() == "true") ? UnicastDelayRequestEnum.Automatic : UnicastDelayRequestEnum.Manual;
            }
            catch (Exception)
            {
            }
        }
    }
}
