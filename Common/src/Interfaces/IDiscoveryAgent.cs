namespace Common.Interfaces
{
	using RmrProtocol_V10;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Net;

	//------------------------------------------------------------
	public enum LocatorServiceStates
	{
		/// <summary>
		/// IsNotInstalled is 0, so a default value reports the service as missing.
		/// </summary>
		IsNotInstalled = 0,
		IsNotRunning = 1,
		HasError = 2,
		IsAvailable = 3,
		IsBeingSearched = 4,
		// LocatorUtils: connected to the locator service, or not
		Running = 5,
		Offline = 6,
		// Selection: the names the start screen gives the states; ServiceStarting is the
		// project's own
		Uninitialized = IsNotInstalled,
		Sleeping = IsNotRunning,
		Unavailabe = Offline,
		LocatorServicesStarted = Running,
		ServiceStarting = 7
	}
	//------------------------------------------------------------
	public interface IDiscoveryAgent : INotifyPropertyChanged
	{
		/// <summary>
		/// Changes are announced through INotifyPropertyChanged, so bound UI can react.
		/// </summary>
		LocatorServiceStates LocatorServiceState { get; }

		/// <returns>false, if unable to refresh the device list</returns>
		bool GetDeviceInfoList(out List<DiscoveryDeviceInfo> discoveryList);

        event DeviceArrivalEventDelegate DeviceArrival;

        event DeviceRemovalEvent DeviceRemoval;

        void SendToLocator(IRCommand packet);

        Dictionary<IPAddress, CVTableDevice> StaticRequest { get; }

        /// <summary>
        /// These pause and restart discovery. Resume undoes Suspend.
        /// </summary>
        void SuspendDiscoveryService();

        void ResumeDiscoveryService();
	}

}
