/*
 * Keeps a locator data flow running. A one-second watchdog timer calls ServiceMonitor, which
 * starts the DataFlowHandler whenever it is not listening and attaches the message logger once it
 * listens. StartService and ResumeService run one check at once and then arm the timer.
 * SuspendService disarms the timer before stopping, and Dispose sets IsShuttingDown so no further
 * restart happens.
 */
using System;
using System.Timers;
using Common;
using Common.Helper;
using Slf;

namespace SolvaNex
{
    /// <summary>
    /// Handles connections to and from the service.
    /// Will maintain connection until stopped.
    /// Front end to the DataFlowHanlder
    /// </summary>
    public class LocatorServiceHandler : IDisposable
    {
        readonly DataFlowHandler dataFlowHandler;
        readonly System.Timers.Timer watchDogTimer;
        const double CHECKFOR_LS_INTERVAL = 1000.0;
        public bool IsServiceRunning
        {
            get
            {
                return dataFlowHandler.IsServiceListening;
            }
        }
        public bool IsShuttingDown { get; private set; }
        public LocatorServiceHandler()
        {
            dataFlowHandler = new DataFlowHandler();
            watchDogTimer = new Timer(CHECKFOR_LS_INTERVAL);
            watchDogTimer.Elapsed += WatchDogTimer_Elapsed;
        }

        /// <summary>
        /// Stopping the timer for the length of the check keeps ticks from stacking up while Start
        /// is slow; the timer is rearmed afterwards.
        /// </summary>
        void WatchDogTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            watchDogTimer.Stop();
            ServiceMonitor();
            watchDogTimer.Start();
        }
        void ServiceMonitor()
        {
            // IsShuttingDown is checked so that a tick already running during Dispose does not
            // restart the handler.
            if (!IsShuttingDown && (!dataFlowHandler.IsServiceListening))
            {
                dataFlowHandler.Start();
                // The logger is attached only when Start actually left the handler listening;
                // otherwise the next tick tries again.
                if (dataFlowHandler.IsServiceListening)
                {
                    dataFlowHandler.DataReceived += DataFlowHandler_DataReceived;
                    MyDebug.WriteLine("TimpLocator", "WatchDogTimer_Elapsed", "Locator service started", LogLevel.Debug);
                }
            }
        }
        void StartServiceAndMonitor()
        {
            ServiceMonitor();
            watchDogTimer.Start();
        }
        void StopLocating()
        {
            dataFlowHandler.Stop();
            dataFlowHandler.DataReceived -= DataFlowHandler_DataReceived;
        }
        void DataFlowHandler_DataReceived(string message)
        {
            MyDebug.WriteLine("TimpLocator", "DataFlowHandler_DataReceived", message, LogLevel.Trace);
        }

        public void SuspendService()
        {
            // The timer stops first, otherwise the watchdog would restart the service that was
            // just stopped.
            watchDogTimer.Stop();
            StopLocating();
        }
        public void ResumeService()
        {
            StartServiceAndMonitor();
        }
        public void StartService()
        {
            StartServiceAndMonitor();
        }
        #region IDisposable Members
        public void Dispose()
        {
            IsShuttingDown = true;
            watchDogTimer.Stop();
            watchDogTimer.Elapsed -= WatchDogTimer_Elapsed;
            if (IsServiceRunning)
            {
                StopLocating();
            }
        }

        #endregion
    }
}
