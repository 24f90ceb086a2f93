using RmrProtocol_V10;

namespace DeviceProps.Interfaces
{
    /// <summary>
    /// Implemented by any class that contains device type information
    /// </summary>
    public interface IDeviceType
    {
        /// <summary>
        /// string for device name
        /// </summary>
        string DeviceTypeName { get; }

        /// <summary>
        /// Product ID  (part number)  
        /// </summary>
        DeviceInfo.ProductID ProductID { get; }

        /// <summary>
        /// number of microphones in device
        /// </summary>
        int NumberMicsInDevice { get; }

        /// <summary>
        /// current quantity of devices in RMR
        /// </summary>
        int CurrentCount { get; }
    }
}
