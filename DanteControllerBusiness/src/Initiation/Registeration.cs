/*
 * Subscribes the singleton once to the storage device events and drives each device through its
 * connection lifecycle. An added device is connected; on success it is marked connected, and on
 * failure it is removed from storage. A connected device first has its info fetched synchronously
 * and is marked loaded. The further info fetch and PTP logging setup then run in the background.
 * Each event passes the device name as its argument.
 */
using System;
using System.Threading.Tasks;
using DanteController.Business.Wrapper;
using DanteController.Storage;
using log4net;
using System.Reflection;

namespace DanteController.Business.Initiation
{
    using static DanteController.Storage.Repository;

    public class Registeration
    {
        public static readonly Registeration Instance = new Registeration();

        private bool _initiated = false;
        private object _initiateLock = new object();
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Registeration()
        {
        }

        /// <summary>
        /// The double-checked lock makes sure concurrent or repeated calls subscribe only once.
        /// Without the flag, each storage event would run its handler once per extra subscription.
        /// </summary>
        public void Initiate()
        {
            if (!_initiated)
            {
                lock (_initiateLock)
                {
                    if (!_initiated)
                    {
                        Storage.DeviceAdded += Storage_DeviceAdded;
                        Storage.DeviceRemoved += Storage_DeviceRemoved;
                        Storage.DeviceConnected += Storage_DeviceConnected;
                        Storage.DeviceLoaded += Storage_DeviceLoaded;
                        _initiated = true;
                    }
                }
            }
        }

        private void Storage_DeviceLoaded(object sender, string e)
        {
            _logger.Info($"--Device '{e}' loaded");
        }


        /// <summary>
        /// The synchronous fetch runs before DeviceLoadedFunc, so the device info exists when the
        /// loaded event fires. The slower calls then move to a background task so the handler
        /// returns quickly.
        /// </summary>
        private void Storage_DeviceConnected(object sender, string e)
        {
            _logger.Info("=====getSync=====");
            DanteHelper.Instance.GetDeviceInfoSync(e, false);
            _logger.Info($"--Device '{e}' connected");
            Storage.DeviceLoadedFunc(e);
            Task.Run(() =>
            {
                DanteHelper.Instance.GetDeviceInfoAsync(e);
                DanteHelper.Instance.SetPtpLogging(e);
            });
            
        }

        private void Storage_DeviceRemoved(object sender, string e)
        {
            System.Console.WriteLine($"Device {e} removed");
        }

        /// <summary>
        /// A failed connection removes the device from storage, so it never reaches the connected
        /// stage.
        /// </summary>
        private void Storage_DeviceAdded(object sender, string e)
        {
            _logger.Info($"--Start first connect to device '{e}'");
            bool connectDeviceFlag = DanteHelper.Instance.ConnectDevice(e);
            if (connectDeviceFlag)
            {
                _logger.Info($"--Connected to device '{e}'");
                Storage.DeviceConnectedFunc(e);
            }
            else
            {
                _logger.Info($"--Cannot connect to device '{e}'");
                Storage.RemoveOldDevice(e);
            }


        }
    }
}
