/*
 * Implements the device property adapter contract with a body that leaves both the device and the
 * incoming data unchanged.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;

namespace DanteController.Business.Adapter.DanteProperties
{
    /// <summary>
    /// Device clock sync property Getter.
    /// </summary>
    public class GetClockSyncCapabilitiesAdapter : IDantePropertyAdapter
    {
        public void FillValueIntoDevice(Device d, object data)
        {

        }
    }
}
