/*
 * Exposes a lazily created shared communicator that starts listeners as background tasks and
 * forwards native notifications to managed subscribers. Connection-state changes go out through an
 * instance event. Device-found names go out through a static event raised from a static callback,
 * so handlers on that event receive names no matter which instance exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using net.bradator.dante_event_notification_wrapper.native;

namespace dante_driver_wrapper
{
	public unsafe partial class DanteDeviceCommunicatorWrapper
	{

        public delegate void onConnectionStateChangedA(int state);
        public delegate void pushPropertyChanged(String nodeAddress,PropertyWrapper message);
        public delegate void pushDevicesFound(String name);

        // Default instance fo the DeviceCommunicator
        private static DanteDeviceCommunicatorWrapper INSTANCE;
        /// <summary>
        /// Get the singleton instance
        /// </summary>
        public static DanteDeviceCommunicatorWrapper getInstance()
        {
            // The first call creates the object; later calls return that same reference.
            if (INSTANCE == null)
            {
                INSTANCE = new DanteDeviceCommunicatorWrapper();
            }
            return INSTANCE;

        }

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        public event onConnectionStateChangedA connectionStateChangedEvent; // declare an event
        /// <summary>
        /// Raised when a property of a device changes
        /// </summary>
        public event pushPropertyChanged propertyChangedEvent; // declare an event

        public static event pushDevicesFound devicesFoundEvent;

        private nativeNotifyDeviceFoundDelegate m_pFnNativeDeviceFoundDelegate;

 

        private notifyPropertyChanged propertyEvent;
        private onConnectionStateChangedA managedEvent;

        public DanteDeviceCommunicatorWrapper()
        {
            
            
        }

        /// <summary>
        /// Starts the communication, discovery, routing and interface listeners as background tasks
        /// </summary>
        public void startListener()
        {
            // Each listener is started on its own Task, and this method returns at once without
            // waiting for or observing any of them; calling it twice starts a second set.
            Task.Factory.StartNew(startDeviceCommunicationListener);
            Task.Factory.StartNew(startDeviceDiscoveryListener);
			Task.Factory.StartNew(startRoutingMonitor);
			Task.Factory.StartNew(ObserveInterfacesChanged);
		}
        public void startBrowser()
        {
            // Starts only the discovery listener, which startListener also starts.
            Task.Factory.StartNew(startDeviceDiscoveryListener);
        }
        private void startTxDiscoveryListener()
        {
            
        }

        public void timelySendMessage()
        {
           
        } 
        public void onConnectionStateChangedB(int state)
        {
  
            // The null check skips raising when no handler is attached, which would otherwise
            // throw a NullReferenceException.
            if (connectionStateChangedEvent != null) connectionStateChangedEvent(state);
        }

        public static void onDeviceFound(sbyte* pDeviceName)
        {
            // The native name is read as a null-terminated byte string and copied into a managed
            // String before subscribers see it.
            var name = new String(pDeviceName);
            if (devicesFoundEvent != null) devicesFoundEvent(name);            
        }

        public void setDeviceLockStatus(String deviceName, [MarshalAs(UnmanagedType.U1)] bool locked)
        {
           
        }
	}
}
