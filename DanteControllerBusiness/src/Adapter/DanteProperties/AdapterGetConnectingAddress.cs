/*
 * Reads a device's connecting address from a native property handle and stores it on the device,
 * for the property group identified by PROPERTY_GROUP_TYPE.
 */
using DanteController.Business.Wrapper;
using DanteController.Common.Utilities;
using DanteController.Model;
using log4net;
using System;
using System.Reflection;

namespace DanteController.Business.Adapter.DanteProperties
{
    public class AdapterGetConnectingAddress : IDantePropertyAdapter
    {
        internal static readonly uint PROPERTY_GROUP_TYPE = 0x13; //19
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FillValueIntoDevice(Device d, object data)
        {
            // data must be a boxed IntPtr. Any other type makes the cast throw
            // InvalidCastException before the native call.
            var connectingAddress = NativeMethod.ConnectionAddressWrapper_GetConnectionAddressWrapper((IntPtr)data);
            d.ConnectingAddress = connectingAddress;

        }
    }
}
