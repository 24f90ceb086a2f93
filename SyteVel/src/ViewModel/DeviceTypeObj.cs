using RmrProtocol_V10;

namespace SyteVel.ViewModel
{
    /// <summary>
    /// Provides object for handling a specific device type.
    /// </summary>
    public class DeviceTypeObj
    {
        #region Attributes

        /// <summary>
        /// Stored but not read by any shown member.
        /// </summary>
        private readonly int _numMicsInDevice;
        /// <summary>
        /// A snapshot taken at construction; it does not change afterwards.
        /// </summary>
        private readonly int _currentCount;

        #endregion

        public delegate void AddCountChangedDelegate();
        /// <summary>
        /// Declared here, but nothing in this class raises it.
        /// </summary>
        public event AddCountChangedDelegate AddCountChangedEvt;

        public DeviceTypeObj(string devTypeName, DeviceInfo.ProductID prodID, int numMicsInDevice, int currentCount)
        {
            DeviceTypeName = devTypeName;
            ProductID = prodID;
            _numMicsInDevice = numMicsInDevice;
            _currentCount = currentCount;
        }

        /// <summary>
        /// Gets the maximum number of devices of this product id that can be added to the project.
        /// </summary>
        public int MaxDevices
        {
            get
            {
                // Builds a new DeviceInfo on every read and asks it for the Device object count of
                // this ProductID, so the limit is never cached.
                return new DeviceInfo().GetDeviceObjectCount(ProductID, DeviceInfo.DeviceObject.Device);
            }
        }

        /// <summary>
        /// The device type name.
        /// </summary>
        public string DeviceTypeName { get; private set; }

        /// <summary>
        /// The product ID for this device type
        /// </summary>
        public DeviceInfo.ProductID ProductID { get; private set; }


    }
}
