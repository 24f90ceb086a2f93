using System;
using System.Collections.Generic;
using System.Diagnostics;
using CalsaFen;
using RmrProtocol_V10;
using VelreNex;

namespace SolvaNex
{
    /// <summary>
    /// The locator service itself: it runs the DiscoveryConnectionHandler's listener, hands each
    /// client's discovery to the locators, sends what they find back to the clients and ends their
    /// searches when the last client goes.
    /// </summary>
    public class DataFlowHandler
    {
        #region Events and Delegates

        public delegate void DataReceivedDelegate(string message);
        /// <summary>
        /// Raised with a line that tells what the service received or relayed.
        /// </summary>
        public event DataReceivedDelegate DataReceived;

        #endregion

        #region Private Members

        private DiscoveryConnectionHandler _ConnectionHandler;
        private ConvergePro2Locator _ConvergePro2Locator;
        private ConvergeMatrixLocator _ConvergeMatrixLocator;
        private MDNSDiscoveryScanner _MDNSScanner;
        private readonly object _Lock = new object();

        #endregion

        #region Public Properties

        public bool IsServiceListening
        {
            get
            {
                var handler = _ConnectionHandler;
                return handler != null && handler.IsListening;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the connection handler and the locators when there are none, and starts
        /// listening for clients. While the port is taken, the service is left not listening.
        /// </summary>
        public void Start()
        {
            lock (_Lock)
            {
                if (_ConnectionHandler == null)
                {
                    _ConnectionHandler = new DiscoveryConnectionHandler();
                    _ConnectionHandler.DataReceived += ConnectionHandler_DataReceived;
                    _ConnectionHandler.ConnectionClosed += ConnectionHandler_ConnectionClosed;

                    _ConvergePro2Locator = new ConvergePro2Locator();
                    _ConvergePro2Locator.GotDataEvt += Locator_GotData;
                    _ConvergeMatrixLocator = new ConvergeMatrixLocator();
                    _ConvergeMatrixLocator.GotDataEvt += Locator_GotData;
                    _MDNSScanner = new MDNSDiscoveryScanner();
                    _MDNSScanner.DeviceArrival += MDNSScanner_DeviceArrival;
                }
                _ConnectionHandler.StartListening();
            }
        }

        /// <summary>
        /// Stops listening, closes the clients' connections and ends the locators' searches.
        /// </summary>
        public void Stop()
        {
            lock (_Lock)
            {
                if (_ConnectionHandler == null)
                {
                    return;
                }
                _ConnectionHandler.DataReceived -= ConnectionHandler_DataReceived;
                _ConnectionHandler.ConnectionClosed -= ConnectionHandler_ConnectionClosed;
                ((IDisposable)_ConnectionHandler).Dispose();
                _ConnectionHandler = null;

                _ConvergePro2Locator.GotDataEvt -= Locator_GotData;
                _ConvergePro2Locator.Dispose();
                _ConvergeMatrixLocator.GotDataEvt -= Locator_GotData;
                _ConvergeMatrixLocator.Dispose();
                _MDNSScanner.DeviceArrival -= MDNSScanner_DeviceArrival;
                _MDNSScanner.StopLocating();
            }
        }

        #endregion

        #region Private Methods

        private IEnumerable<ILocatorBase> Locators
        {
            get { return new ILocatorBase[] { _ConvergePro2Locator, _ConvergeMatrixLocator }; }
        }

        /// <summary>
        /// A client's discovery turns the locators' searches on or off; an identify goes to the
        /// unit it names.
        /// </summary>
        private void ConnectionHandler_DataReceived(object command)
        {
            var discovery = command as CDiscovery;
            if (discovery != null)
            {
                Report(string.Format("Discovery {0} for device type {1}", discovery.Enable == 1 ? "enabled" : "disabled", discovery.DeviceType));
                foreach (var locator in Locators)
                {
                    locator.ConfigureFromDiscovery(discovery);
                }
                if (discovery.Enable == 1)
                {
                    _MDNSScanner.StartLocating();
                }
                return;
            }
            var identify = command as CIdentify;
            if (identify != null)
            {
                Report("Identify for " + identify.IPAddress);
                _ConvergePro2Locator.SendDirected(identify);
            }
        }

        private void ConnectionHandler_ConnectionClosed()
        {
            Report("Last client gone, searches ended");
            foreach (var locator in Locators)
            {
                locator.ConnectionClosed();
            }
            _MDNSScanner.StopLocating();
        }

        private void Locator_GotData(IRCommand data, bool isUSB)
        {
            var handler = _ConnectionHandler;
            if (handler != null)
            {
                Report(string.Format("Relaying {0} to the clients", data.PayloadType));
                handler.SendData(data, isUSB);
            }
        }

        private void MDNSScanner_DeviceArrival(C1Packet.SPacket discovery)
        {
            var command = new CDiscovery();
            if (command.SetPacketData(discovery))
            {
                Locator_GotData(command, false);
            }
        }

        private void Report(string message)
        {
            Program.WriteToLogFile("DataFlowHandler: " + message, EventLogEntryType.Information);
            var handler = DataReceived;
            if (handler != null)
            {
                handler(message);
            }
        }

        #endregion
    }
}
