/*
 * Wraps a Model.Device for binding, and each property reads the wrapped device afresh on every
 * get. OrderAndName shows the order number as 1-based: OrderIndex 0 and Name "Pump" give "1 :
 * Pump".
 */
using Common.Devices;
using RmrProtocol_V10;
using System;
using ViewModelSupport;

namespace TNStkSettings.ViewModel
{
    public class DeviceVM : ViewModelBase
    {
        #region Propertys
        private readonly Model.Kernel _kernel;
        private Model.Device _device;

        public string Name { get { return _device.Name; } }
        public string OrderAndName { get { return (_device.OrderIndex+1).ToString() + @" : " + _device.Name; } }
        public string DeviceTypeName { get { return _device.DeviceTypeName; } }
        public int OrderIndex { get { return _device.OrderIndex; } }
        public UInt32 ID { get { return _device.ID; } }
        public string IPAddress { get { return @"blah"; } }
        /// <summary>
        /// Each read builds a new DeviceInfo and asks it how many PLINK_PORT objects the device's
        /// ProductID has, so nothing is cached between reads.
        /// </summary>
        public int MaxPLinkDevices
        {
            get
            {
                DeviceInfo di = new DeviceInfo();
                return di.GetDeviceObjectCount(_device.ProductID, DeviceInfo.DeviceObject.PLINK_PORT);
            }
        }
        #endregion

        #region Constructor
        public DeviceVM(Model.Kernel kernel, Model.Device device)
        {
            _kernel = kernel;
            _device = device;
        }
        #endregion
    }
}
