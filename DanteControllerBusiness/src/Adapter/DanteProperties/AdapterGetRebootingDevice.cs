/*
 * Ignores the device and the data, and raises a static, parameterless callback whenever its
 * property group arrives, so subscribers learn that a reboot notification came in.
 */
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;
using System.Reflection;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class AdapterGetRebootingDevice : IDantePropertyAdapter
    {
        public static readonly uint PROPERTY_GROUP_TYPE = 0x92; //146
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public delegate void RebootingDeviceDelegate();

        public static event RebootingDeviceDelegate RebootingDeviceCallBack;

        public void FillValueIntoDevice(Device d, object data)
        {
            // The event is static, so one subscription hears every instance. With no subscriber,
            // nothing happens.
            RebootingDeviceCallBack?.Invoke();
        }
    }
}
