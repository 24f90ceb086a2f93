/*
 * Accepts the slave-only property for a device and leaves the device unchanged.
 */
namespace DanteController.Business.Adapter.DanteProperties
{
    using DanteController.Model;

    public class GetClockSyncSlaveOnlyAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(DanteController.Model.Device d, object data)
        {
        }
    }
}
