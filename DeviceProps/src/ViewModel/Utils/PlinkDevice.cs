/*
 * Pairs a display name with a Plink product ID for IPlinkDropType; both are set once in the
 * constructor and are the only values exposed.
 */
using Common.Devices;
using DeviceProps.Interfaces;
using RmrProtocol_V10;

namespace DeviceProps.ViewModel.Utils
{
    public class PlinkDevice : IPlinkDropType
    {
        #region contruction
        public PlinkDevice(string devTypeName, PlinkDeviceInfo.PlinkProductID productID, Model.Kernel kernel)
        {
            _devTypeName = devTypeName;
            _productID = productID;
            this.kernel = kernel;
        }
        #endregion


        #region properties
        /// <summary>
        /// Both getters return the constructor values unchanged, so the exposed state never changes
        /// after creation.
        /// </summary>
        public string DeviceTypeName { get { return _devTypeName; } }
        public PlinkDeviceInfo.PlinkProductID ProductID { get { return _productID; } }
        #endregion


        #region variables
        private readonly string _devTypeName;
        private readonly PlinkDeviceInfo.PlinkProductID _productID;
        private readonly Model.Kernel kernel;
        private uint pLinkDeviceID;
        #endregion
    }
}
