/*
 * Describes one device type for selection: a display name, product ID, microphone count and a
 * current count, all fixed at construction and exposed read-only through IDeviceType.
 */
using DeviceProps.Interfaces;
using RmrProtocol_V10;

namespace DeviceProps.ViewModel.Utils
{
    public class DeviceTypeObj : IDeviceType
    {
		#region construction
		public DeviceTypeObj(string devTypeName, DeviceInfo.ProductID prodID, int numMicsInDevice, int currentCount)
		{
			_devTypeName = devTypeName;
			_productID = prodID;
			_numMicsInDevice = numMicsInDevice;
			_currentCount = currentCount;
			_addCount = 0;
		}
		#endregion


		#region properties
		public string DeviceTypeName { get { return _devTypeName; } }
		public DeviceInfo.ProductID ProductID { get { return _productID; } }
		/// <summary>
		/// Computed on every read from the stored product ID, so it always matches ProductID
		/// without needing a separate field.
		/// </summary>
		public string ProductNumberID { get { return DeviceInfo.ProductIDToDefaultDeviceName(_productID); } }
        public int NumberMicsInDevice { get { return _numMicsInDevice; } }
		public int CurrentCount { get { return _currentCount; } }
		#endregion


		#region variables
		private readonly string _devTypeName;
        private readonly DeviceInfo.ProductID _productID;
        private readonly int _numMicsInDevice;
        private readonly int _currentCount;
        private int _addCount;
		#endregion
	}
}
