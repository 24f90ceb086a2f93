/*
 * Discovers devices through a locator client and a locator service handler, and forwards arrival
 * and removal notifications to subscribers on the WPF dispatcher thread. Construction runs on the
 * dispatcher. It starts the service handler, creates a client for loopback port 21336, hooks the
 * arrival, removal and property-change handlers, and then starts locating for the given product
 * flags. An arrival is parsed into a CDiscovery and raised only when its packet data is accepted;
 * a removal is forwarded as it comes. Suspend and Resume pause and restart both the client and the
 * service, and Dispose unhooks and stops the client before disposing the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;

using Common;
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;

using CalsaFen;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using RmrProtocol_V10;

using System.Windows;
using System.Windows.Threading;
using SolvaNex;

namespace Selection
    {
    public class DiscoveryAgent : IDisposable,IDiscoveryAgent, INotifyPropertyChanged
        {
        #region Fields

        /// <summary>
        /// Locator client, assigned inside the dispatcher call in IntializeLocator; Dispose is the
        /// only member that checks it for null.
        /// </summary>
        IDeviceLocator _MultiDeviceLocator;
        /// <summary>
        /// Snapshot of the locator's Devices, replaced on each GetDeviceInfoList call and null
        /// before the first one.
        /// </summary>
        Dictionary<DeviceIdentifier, DiscoveryPackage> _deviceDictionary;
        /// <summary>
        /// Product flags passed to StartLocating to choose which devices are searched for.
        /// </summary>
        readonly EActiveProduct _activeApps;        // what we are 
        private LocatorServiceHandler locatorServiceHandler;

        #endregion

        #region Constructors

        public DiscoveryAgent(EActiveProduct activeApps)
            {
            _activeApps = activeApps;

            // Application.Current must exist here, because IntializeLocator dereferences it
            // without a check.
            IntializeLocator();
            }

        #endregion

        #region Events

        public event DeviceArrivalEventDelegate DeviceArrival;
        public event DeviceRemovalEvent DeviceRemoval;

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
            {
            // Handlers are detached before StopLocating so that no arrival or removal reaches this
            // object while it shuts down.
            if (_MultiDeviceLocator != null)
                {
                _MultiDeviceLocator.DeviceArrival -= _locator_DeviceArrival;
                _MultiDeviceLocator.DeviceRemoval -= _locator_DeviceRemoval;

                _MultiDeviceLocator.StopLocating ();

                if (_MultiDeviceLocator is IDisposable disposable)
                    {
                    disposable.Dispose ();
                    }
                }

            locatorServiceHandler?.Dispose ();
            }
        #endregion

        #region Properties
        public LocatorServiceStates LocatorServiceState { private set; get; }

        public Dictionary<IPAddress, RmrProtocol_V10.CVTableDevice> StaticRequest
            {
            get
                {
                // When the locator does not implement IDiscoveryMessage, a new empty dictionary is
                // returned on each read, so changes made to it are not kept.
                if (_MultiDeviceLocator is IDiscoveryMessage message)
                    {
                    return message.StaticRequest;
                    }

                return new Dictionary<IPAddress, RmrProtocol_V10.CVTableDevice> ();
                }
            }
        #endregion

        #region Public methods

        public void SendToLocator(IRCommand irobj)
            {
            // Does nothing when the locator does not implement IDiscoveryMessage.
            if (_MultiDeviceLocator is IDiscoveryMessage message)
                {
                message.SendToLocator(irobj);
                }
            }

        public bool GetDeviceInfoList(out List<DiscoveryDeviceInfo> discoveryList)
            {
            bool result = true;
            discoveryList = new List<DiscoveryDeviceInfo>();

            // Without a WPF application there is no dispatcher to read the device table on, so the
            // caller gets false and an empty list.
            if (Application.Current == null)
                {
                return false;
                }

            // Invoke is synchronous, so the dictionary has been replaced before the loop below
            // reads it.
            Application.Current.Dispatcher.Invoke (() => _deviceDictionary = _MultiDeviceLocator.Devices, DispatcherPriority.Normal);

            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> data in _deviceDictionary)
                {
                EDeviceType deviceType = data.Value.DeviceType;
                CDiscovery discoveryObj = data.Value.Discovery;

                // TicksSinceLastSeen is treated as DateTime ticks; for example 0 gives
                // DateTime.MinValue, and a value outside the DateTime range makes the constructor
                // throw ArgumentOutOfRangeException.
                discoveryList.Add (new DiscoveryDeviceInfo (data.Key, discoveryObj, new DateTime (data.Value.TicksSinceLastSeen)));
                }

            return result;
            }

        public void SuspendDiscoveryService()
            {
            // The locator is suspended before the service, which is the reverse of the order in
            // ResumeDiscoveryService.
            _MultiDeviceLocator.SuspendLocating();

            if(locatorServiceHandler.IsServiceRunning)
                {
                locatorServiceHandler.SuspendService ();
                }

            // Forces a generation-2 collection without blocking, after both parts are paused.
            GC.Collect (2, GCCollectionMode.Forced, false);
            }

        public void ResumeDiscoveryService()
            {
            // The service is resumed only when it is stopped and not shutting down, and this
            // happens before the client resumes locating.
            if (locatorServiceHandler.IsServiceRunning == false && locatorServiceHandler.IsShuttingDown == false)
                {
                locatorServiceHandler.ResumeService ();
                }
            _MultiDeviceLocator.ResumeLocating ();
            }
        #endregion

        #region Private methods

        /// <summary>
        /// Initialize the discovery service and discovery mechanism
        /// </summary>
        private void IntializeLocator()
            {
            // Invoke runs synchronously, so the handler and the client are both assigned by the
            // time the constructor returns; the service starts before the client that connects to
            // it is created.
            Application.Current.Dispatcher.Invoke ( () =>
            {
                 // start the service first
                 StartLocatorService ();

                 // set up the discovery.
                 _MultiDeviceLocator = new LocatorUtils.DiscoveryServiceClient(IPAddress.Loopback, 21336);
                 _MultiDeviceLocator.DeviceArrival += _locator_DeviceArrival;
                 _MultiDeviceLocator.DeviceRemoval += _locator_DeviceRemoval;

                 // monitor the changes to locator states
                 if (_MultiDeviceLocator is INotifyPropertyChanged obj)
                     {
                     obj.PropertyChanged += new PropertyChangedEventHandler (_MultiDeviceLocatorService_PropertyChanged);
                     }


                 // Locating starts last, after the handlers are attached, so the first arrival or
                 // removal event is not missed.
                 _MultiDeviceLocator.StartLocating (_activeApps);   // specify ActiveApps enum for the type of device to search for
                }, DispatcherPriority.Background );
            
            }

        private void StartLocatorService()
            {
            locatorServiceHandler = new SolvaNex.LocatorServiceHandler ();
            
            locatorServiceHandler.StartService ();
            }

        private void _MultiDeviceLocatorService_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            // Only changes to LocatorServiceState are mirrored. The event is re-raised even when
            // the sender does not expose IHaveLocatorState, in which case the stored value stays
            // the same.
            if(e.PropertyName == nameof(LocatorServiceState))
                {
                if (_MultiDeviceLocator is IHaveLocatorState state)
                    {
                    LocatorServiceState = state.LocatorServiceState;
                    }

                RaisePropertyChanged (nameof (LocatorServiceState));
                }
            }

        private EDeviceType ActiveAppsToDeviceType(EActiveProduct activeApp)
            {
            // Flags are ORed together, and DTCommunicator is added every time, so an input with no
            // flags set returns DTCommunicator alone.
            EDeviceType eType = 0;
            if (activeApp.HasFlag(EActiveProduct.RoomR))
                eType |= EDeviceType.DTRoomReady;

            if (activeApp.HasFlag (EActiveProduct.RoomReady))
                eType |= EDeviceType.DTRoomR;

            if (activeApp.HasFlag (EActiveProduct.LecternReady))
                eType |= EDeviceType.DTLectern;

            // always adding in the UISP communicator
            eType |= EDeviceType.DTCommunicator;
            return eType;
            }



        private void _locator_DeviceArrival(EDeviceType deviceType, DeviceIdentifier identifier, byte[] data, long arrivalTickCount)
            {
            // Parsing starts at offset 0 of the raw arrival bytes.
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket (data, ref index);

            CDiscovery discovery = new CDiscovery ();
            // An arrival whose packet data is rejected, or that comes while no WPF application
            // exists, is dropped without notice.
            if (discovery.SetPacketData (packet) && Application.Current != null)
                {
                // BeginInvoke queues the event asynchronously, so subscribers run later on the UI
                // thread and not on the locator's thread.
                Application.Current.Dispatcher.BeginInvoke (new Action (() =>
                {
                    DeviceArrival?.Invoke (new DiscoveryDeviceInfo (identifier, discovery, new DateTime (arrivalTickCount)));
                }), DispatcherPriority.Normal);
                }
            }

        private EUtahConsoleApp MapDeviceFamilytoApp(EActiveProduct deviceFamily)
            {
            EUtahConsoleApp app = EUtahConsoleApp.None;

            // Each value yielded for the input is checked; values other than the three listed add
            // nothing, so the result is None when none of them match.
            foreach (EActiveProduct oneFlag in CommonMethods.GetFlagValues (deviceFamily))
                {
                switch (oneFlag)
                    {
                    case EActiveProduct.RoomR:

                        app |= EUtahConsoleApp.RoomR;
                        break;

                    case EActiveProduct.RoomReady:

                        app |= EUtahConsoleApp.Roomready;
                        break;

                    case EActiveProduct.LecternReady:

                        app |= EUtahConsoleApp.Lectern;
                        break;
                    }
                }

            return app;
            }

        private byte MapDeviceTypeToDeviceFamily(EDeviceType deviceType)
            {
            byte DeviceFamily = 0;

            // Returns the enum value cast to byte for the four listed types and 0 for any other
            // value, including combined flags that match no single case.
            switch (deviceType)
                {
                case EDeviceType.DTRoomR:

                    DeviceFamily = (byte)deviceType;
                    break;

                case EDeviceType.DTRoomReady:

                    DeviceFamily = (byte)deviceType;
                    break;

                case EDeviceType.DTLectern:

                    DeviceFamily = (byte)deviceType;
                    break;

                case EDeviceType.DTCommunicator:

                    DeviceFamily = (byte)deviceType;
                    break;
                }

            return DeviceFamily;
            }

        /// <summary>
        /// Device Removal method to raise the DeviceRemoval event and send the device being removed
        /// </summary>
        /// <param name="identifier"></param>
        private void _locator_DeviceRemoval(DeviceIdentifier identifier)
            {
            // As with arrivals, a removal is dropped when there is no WPF application, and
            // otherwise it is raised asynchronously on the dispatcher.
            if (Application.Current != null)
                {
                Application.Current.Dispatcher.BeginInvoke (new Action (() =>
                {
                    DeviceRemoval?.Invoke (identifier);
                }), DispatcherPriority.Normal);
                }

            return;
            }

        #endregion

        #region INotifyPropertyChanged
        public void RaisePropertyChanged(string propertyName)
            {
            // Subscribers are called synchronously on the caller's thread, which for locator state
            // changes is the thread the client raised its event on.
            PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
            }

        /// <summary>
        /// Call sites are compiled out of non-DEBUG builds. In DEBUG it throws when this instance
        /// has no property with the given name.
        /// </summary>
        [System.Diagnostics.Conditional ("DEBUG")]
        [System.Diagnostics.DebuggerStepThrough]
        public void CheckPropertyName(string propertyName)
            {
            if (System.ComponentModel.TypeDescriptor.GetProperties (this)[propertyName] == null)
                throw new Exception (string.Format ("Could not find property \"{0}\"", propertyName));
            }
        #endregion
        }

    }
