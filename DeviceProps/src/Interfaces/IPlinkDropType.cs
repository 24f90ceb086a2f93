using Common.Devices;
using RmrProtocol_V10;

namespace DeviceProps.Interfaces
{
    /// <summary>
    /// Implemented by any class that contains device type information
    /// </summary>
    public interface IPlinkDropType
    {
        /// <summary>
        /// string for device name
        /// </summary>
        string DeviceTypeName { get; }

        /// <summary>
        /// Product ID  (part number)  
        /// </summary>
        PlinkDeviceInfo.PlinkProductID ProductID { get; }
    }
}
