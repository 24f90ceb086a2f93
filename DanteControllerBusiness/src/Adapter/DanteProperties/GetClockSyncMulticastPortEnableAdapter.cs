/*
 * Implements the device property adapter contract with an empty body that leaves the device
 * untouched.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;

namespace DanteController.Business.Adapter.DanteProperties

{
    public class GetClockSyncMulticastPortEnableAdapter : IDantePropertyAdapter
    {

        public void FillValueIntoDevice(Device d, object data)
        {
        }

    }
}
