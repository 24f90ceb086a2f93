/*
 * Keeps the meter, audio presence, gating presence and RF scan subscriptions requested for a
 * device connection, and pushes them to the device through a data tunnel. Each request method
 * updates its collection, sends enable or disable commands at once, and starts or stops periodic
 * timers. A meter timer fires every 74 seconds and resends enable commands for all stored meters
 * and presence entries. A separate RF scan timer replays every stored scan command on the same
 * period. Both timers send to the connection string from the most recent request, and Stop clears
 * every collection and disposes both timers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using RmrProtocol_V10;
using Slf;

namespace HandlerUtils
{
    /// <summary>
    /// GenerateMeters is the IMeterManagerTimp entry point that the meter timer reaches by casting
    /// its state object back to this interface.
    /// </summary>
    public class TNMeterManager : IDisposable, IMeterManagerTimp, IMeterManagerRFScan
    {
        /// <summary>
        /// Periodic timer whose callback ends in GenerateMeters. It is null while stopped, so Start
        /// creates it only once and StopTimer disposes and nulls it.
        /// </summary>
        private Timer _meterTimer;
        /// <summary>
        /// Periodic timer that replays stored RF scan commands. StartRFScan creates it, and
        /// StopRFTimer tears it down, either from Stop or when the last scan is removed.
        /// </summary>
        private Timer _rfScanTimer;
        /// <summary>
        /// Active meters, unique by the LocationID plus MeterType pair. MeterRequest changes it
        /// under _meterlocker, and GenerateMeters reads it under the same lock on the timer thread.
        /// </summary>
        private readonly List<CMeter> _meters;
        /// <summary>
        /// Audio presence subscriptions, unique by LocationID alone.
        /// </summary>
        private readonly List<CAudioPresence> _audioPresence;
        /// <summary>
        /// Gating presence subscriptions, unique by LocationID alone.
        /// </summary>
        private readonly List<CGatePresence> _gatingPresence;
        /// <summary>
        /// Stored RF scan commands, unique by LocationID. Additions, removals and the timer's
        /// snapshot are taken under _rfscanLocker.
        /// </summary>
        private readonly List<CRFScanCmd> _rfScans;
        /// <summary>
        /// Tunnel that carries commands to the device. It is cast to BrilaTor.IConversionDataTunnel
        /// at each send.
        /// </summary>
        private BrilaTor.DataTunnel _commandConsumer;
        /// <summary>
        /// Connection string from the most recent request. Every later send, including the
        /// timer-driven ones, targets it.
        /// </summary>
        private string _connectString;
        private ILogger _logger;
        /// <summary>
        /// Timer due time and period in milliseconds: the first tick comes after 74 seconds, then
        /// one every 74 seconds.
        /// </summary>
        const int TIMEWAIT = 74000;
        const int DELAYEDSTART = 200;
        /// <summary>
        /// Loaded from the HandlerSettings configuration section. Its LogMeterManager flag gates
        /// every log call in this class.
        /// </summary>
        ConfigSections.HandlerSettings _settings;
        /// <summary>
        /// Guards _meters between request threads and the meter timer callback.
        /// </summary>
        readonly object _meterlocker = new object();
        /// <summary>
        /// Guards _rfScans between request threads and the RF scan timer callback.
        /// </summary>
        readonly object _rfscanLocker = new object();

        /// <summary>
        /// Only stores the tunnel and creates empty collections. No timer runs until a request or
        /// Start creates one.
        /// </summary>
        public TNMeterManager(BrilaTor.DataTunnel commandConsumer)
        {
            _commandConsumer = commandConsumer;
            _meters = new List<CMeter>();
            _audioPresence = new List<CAudioPresence>();
            _gatingPresence = new List<CGatePresence>();
            _rfScans = new List<CRFScanCmd>();
            _logger = LoggerService.GetLogger();
            _settings = ConfigurationManager.GetSection("HandlerSettings") as ConfigSections.HandlerSettings;

        }

        /// <summary>
        /// Stops with the default reason, so collections and timers are cleared but no disable
        /// commands go to the device.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes false, which skips Stop, so the finalizer never touches the timers or
        /// collections.
        /// </summary>
        ~TNMeterManager()
        {
            Dispose(false);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
                Stop();
        }

        /// <summary>
        /// Creates the meter timer only when it is null, so repeated calls keep one timer and do
        /// not reset its period. It also starts the RF scan timer, which then ticks even with no
        /// stored scans; its callback simply sends nothing.
        /// </summary>
        public void Start()
        {
            if (_meterTimer == null)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][StartTimer] Starting Timer");
                }

                _meterTimer = new Timer(ElapsedCallBack, this, TIMEWAIT, TIMEWAIT);
            }

            StartRFScan();
        }

        /// <summary>
        /// reason is tested as a bit flag. Only when NewConnection is set are disable commands sent
        /// before everything is cleared.
        /// </summary>
        public void Stop(EStopMeterTypes reason = EStopMeterTypes.None)
        {

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][Stop]");
            }

            if ((reason & EStopMeterTypes.NewConnection) > 0)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][Stop] Sending Stop meter commands to device.");
                }

                // Sends here use the IDataTunnelExtension overload, which takes no device type,
                // unlike the request paths. If the tunnel is not an IConversionDataTunnel, the
                // device commands are skipped but clearing still happens.
                BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
                if (conversionCommandDataTunnel != null)
                {

                    // Enable 0 yields disable commands, in batches of up to 32, covering every
                    // stored meter.
                    IEnumerable<CMeterCmd> meterCmds = GenerateMeterCmds(_meters, 0);
                    foreach (CMeterCmd meterCmd in meterCmds)
                    {
                        (conversionCommandDataTunnel as BrilaTor.IDataTunnelExtension).SendCommandToDevice_S(_connectString, BrilaTor.DataTunnelCommon.EDataType.Response, meterCmd.GetPacketData());
                    }

                    // Returns null when no audio presence is stored, so the send is skipped.
                    CAudioPresenceCmd aupCmd = MakeAUPCmd(_audioPresence, 0);
                    if (aupCmd != null)
                    {
                        (conversionCommandDataTunnel as BrilaTor.IDataTunnelExtension).SendCommandToDevice_S(_connectString, BrilaTor.DataTunnelCommon.EDataType.Response, aupCmd.GetPacketData());
                    }

                    CGatePresenceCmd gateCmd = MakeGatingCmd(_gatingPresence, 0);
                    if (gateCmd != null)
                    {
                        (conversionCommandDataTunnel as BrilaTor.IDataTunnelExtension).SendCommandToDevice_S(_connectString, BrilaTor.DataTunnelCommon.EDataType.Response, gateCmd.GetPacketData());
                    }

                    // Each stored scan command is resent with its own packet unchanged.
                    foreach (CRFScanCmd scan in _rfScans)
                    {
                        (conversionCommandDataTunnel as BrilaTor.IDataTunnelExtension).SendCommandToDevice_S(_connectString, BrilaTor.DataTunnelCommon.EDataType.Response, scan.GetPacketData());
                    }

                }
            }
            // Clearing happens for every reason, so the next request after Stop starts from empty
            // collections.
            _meters.Clear();
            _audioPresence.Clear();
            _gatingPresence.Clear();
            _rfScans.Clear();
            StopTimer();
            StopRFTimer();
        }

        private void StopRFTimer()
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][StopRFTimer] Done");
            }
            if (_rfScanTimer != null)
            {
                _rfScanTimer.Dispose();
                _rfScanTimer = null;
            }
        }

        private void StopTimer()
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][StopTimer] Done");
            }
            if (_meterTimer != null)
            {
                _meterTimer.Dispose();
                _meterTimer = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The timer was created with this instance as state, so the
        /// cast succeeds and GenerateMeters does the work.
        /// </summary>
        void ElapsedCallBack(object state)
        {
            ILogger _logger = LoggerService.GetLogger();
            IMeterManagerTimp manager = state as IMeterManagerTimp;
            if (manager != null)
                manager.GenerateMeters(state);
        }

        /// <summary>
        /// Updates device metering in three steps: disable every meter currently stored, apply the
        /// add or remove from meterCmd, then enable the whole resulting set. Example: with {A, B}
        /// stored and a request removing B, disables go out for A and B, the store becomes {A}, an
        /// enable goes out for A, and the timer is started.
        /// </summary>
        public void MeterRequest(string connectStr, CMeterCmd meterCmd)
        {
            _connectString = connectStr;
            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest] Meter count is {0} before we stop meters.", _meters.Count);
            }

            // The disables are sent before the collection changes, so they cover the meters as
            // they were, including ones about to be removed.
            IEnumerable<CMeterCmd> stopMeterCmds = GenerateMeterCmds(_meters, 0);
            foreach (CMeterCmd stopMeterCmd in stopMeterCmds)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, stopMeterCmd.GetPacketData());
            }

            // Any Enable value other than 1 is handled as a removal.
            if (1 == meterCmd.Enable)
            {
                //lock up the metering collection as we want to read from it when we call GenerateMeterCmds on its own thread.
                lock (_meterlocker)
                {
                    foreach (CMeter meter in meterCmd.Meter)
                    {
                        // Matching is on LocationID and MeterType. A pair that is already present
                        // is skipped, so repeated requests don't duplicate entries.
                        CMeter m = _meters.Find(item => item.LocationID.Equals(meter.LocationID) && item.MeterType == meter.MeterType);
                        if (m == null)
                        {
                            _meters.Add(meter);
                            if (_settings.LogMeterManager)
                            {
                                _logger.Info("[TNMeterManager][MeterRequest][AddMeters] Adding meter at location {0} {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                            }
                        }
                    }
                }
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][MeterRequest][AddMeters] Meter count is {0}", _meters.Count);
                }
            }
            else
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters]");
                }
                lock (_meterlocker)
                {
                    foreach (CMeter meter in meterCmd.Meter)
                    {
                        // Requested meters that are not stored are ignored.
                        CMeter m = _meters.Find(item => item.LocationID.Equals(meter.LocationID) && item.MeterType == meter.MeterType);
                        if (m != null)
                        {
                            _meters.Remove(m);
                            if (_settings.LogMeterManager)
                            {
                                _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters] Removing meter at location {0} {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                            }
                        }
                    }
                }
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][MeterRequest][RemoveMeters] Meter count is {0}", _meters.Count);
                }
            }


            // With no meters left, only the meter timer stops. Stored audio and gating entries,
            // which that timer also refreshes, stay unsent until something calls Start again. The
            // RF scan timer keeps running.
            if (_meters.Count() < 1)
            {
                StopTimer();
                return;
            }
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest] Generate Command for {0} meters in collection.", _meters.Count);
            }
            IEnumerable<CMeterCmd> meterCmds = GenerateMeterCmds(_meters, 1);
            foreach (CMeterCmd genMeterCmd in meterCmds)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, genMeterCmd.GetPacketData());
            }
            // Start leaves an existing timer as it is, so the enable burst above is followed by
            // the next scheduled tick.
            Start();
        }

        /// <summary>
        /// Enable 1 adds; any other value removes.
        /// </summary>
        public void AudioPresenceRequest(string connectionString, CAudioPresenceCmd aupCmd)
        {
            _connectString = connectionString;
            if (1 == aupCmd.Enable)
                AddAUP(aupCmd.AudioPresence);
            else
                RemoveAUP(aupCmd.AudioPresence);
        }

        /// <summary>
        /// Removes stored entries that match by LocationID. The disable command is then built from
        /// the requested entries rather than the stored ones, so requested locations are disabled
        /// on the device even if they were never stored. No timer is stopped here.
        /// </summary>
        void RemoveAUP(CAudioPresence[] cAudioPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP]");
            }

            foreach (CAudioPresence audioPresence in cAudioPresence)
            {
                CAudioPresence a = _audioPresence.Find(item => item.LocationID.Equals(audioPresence.LocationID));
                if (a != null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP] Removing audio presence at location {0} {1}", LocationIdHelper.LocationIDToString(audioPresence.LocationID), audioPresence.ID);
                    }
                    _audioPresence.Remove(a);
                }
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest][RemoveAUP] Aup count is {0}", _audioPresence.Count);
            }

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
            CAudioPresenceCmd presenceCmd = MakeAUPCmd(cAudioPresence, 0);
            if (presenceCmd != null && conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, presenceCmd.GetPacketData());
            }

        }

        /// <summary>
        /// Adds entries whose LocationID is new. The enable command sent right away covers all
        /// requested entries, including ones already stored. Start then keeps the stored set
        /// refreshed every period.
        /// </summary>
        void AddAUP(CAudioPresence[] cAudioPresence)
        {

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest][AddAUP]");
            }

            foreach (CAudioPresence audioPresence in cAudioPresence)
            {
                CAudioPresence a = _audioPresence.Find(item => item.LocationID.Equals(audioPresence.LocationID));
                if (a == null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[TNMeterManager][MeterRequest][AddAUP] Adding audio presence at location {0} {1}", LocationIdHelper.LocationIDToString(audioPresence.LocationID), audioPresence.ID);
                    }

                    _audioPresence.Add(audioPresence);
                }
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][MeterRequest][AddAUP] Aup count is {0}", _audioPresence.Count);
            }

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;

            //send audio presence message to FDE.
            CAudioPresenceCmd presenceCmd = MakeAUPCmd(cAudioPresence, 1);
            if (presenceCmd != null && conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, presenceCmd.GetPacketData());
            }

            //start our timer.
            Start();
        }

        /// <summary>
        /// Enable 1 adds; any other value removes. Same structure as AudioPresenceRequest.
        /// </summary>
        public void GatingPresenceRequest(string connectionString, CGatePresenceCmd gatingPCmd)
        {
            _connectString = connectionString;
            if (1 == gatingPCmd.Enable)
                AddGatingP(gatingPCmd.GatePresence);
            else
                RemoveGatingP(gatingPCmd.GatePresence);
        }

        /// <summary>
        /// Removes stored gating entries by LocationID and sends a disable command built from the
        /// requested entries. The timers keep running.
        /// </summary>
        void RemoveGatingP(CGatePresence[] cGatingPresence)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][GatingPresense][RemoveGatingP]");
            }

            foreach (CGatePresence gatingPresence in cGatingPresence)
            {
                CGatePresence a = _gatingPresence.Find(item => item.LocationID.Equals(gatingPresence.LocationID));
                if (a != null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[TNMeterManager][MeterRequest][RemoveGatingP] Removing gating presence at location {0} {1}", LocationIdHelper.LocationIDToString(gatingPresence.LocationID), gatingPresence.ID);
                    }
                    _gatingPresence.Remove(a);
                }
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][GatingPresense][RemoveGatingP] Aup count is {0}", _gatingPresence.Count);
            }

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
            CGatePresenceCmd presenceCmd = MakeGatingCmd(cGatingPresence, 0);
            if (presenceCmd != null && conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, presenceCmd.GetPacketData());
            }

        }

        /// <summary>
        /// Adds gating entries with a new LocationID, sends an enable for every requested entry,
        /// and makes sure both timers run.
        /// </summary>
        void AddGatingP(CGatePresence[] cGatingPresence)
        {

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][GatingPresense][AddAUP]");
            }

            foreach (CGatePresence gatingPresence in cGatingPresence)
            {
                CGatePresence a = _gatingPresence.Find(item => item.LocationID.Equals(gatingPresence.LocationID));
                if (a == null)
                {
                    if (_settings.LogMeterManager)
                    {
                        _logger.Info("[TNMeterManager][MeterRequest][AddGatingP] Adding gating presence at location {0} {1}", LocationIdHelper.LocationIDToString(gatingPresence.LocationID), gatingPresence.ID);
                    }

                    _gatingPresence.Add(gatingPresence);
                }
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][GatingPresense][AddAUP] Aup count is {0}", _gatingPresence.Count);
            }

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;

            CGatePresenceCmd presenceCmd = MakeGatingCmd(cGatingPresence, 1);
            if (presenceCmd != null && conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, presenceCmd.GetPacketData());
            }

            //start our timer.
            Start();
        }

        /// <summary>
        /// Enable 1 adds; any other value removes. In both cases the incoming command's own packet
        /// is forwarded to the device.
        /// </summary>
        public void RFScanRequest(string connectStr, CRFScanCmd rfscan)
        {
            _connectString = connectStr;

            if (1 == rfscan.Enable)
                AddRFScanRequest(rfscan);
            else
                RemoveRFScanRequest(rfscan);
        }

        /// <summary>
        /// The incoming packet is forwarded whether or not a matching scan was stored. The RF timer
        /// stops once no scans remain.
        /// </summary>
        private void RemoveRFScanRequest(CRFScanCmd rfscan)
        {

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest]");
            }

            CRFScanCmd r = _rfScans.Find(item => item.LocationID.Equals(rfscan.LocationID));
            if (r != null)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest] Removing rfscan at location {0}", LocationIdHelper.LocationIDToString(rfscan.LocationID));
                }
                lock (_rfscanLocker)
                    _rfScans.Remove(r);
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][RFScanRequest][RemoveRFScanRequest] RFScan count is {0}", _rfScans.Count);
            }
            if (conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, rfscan.GetPacketData());
            }

            if (_rfScans.Count < 1)
                StopRFTimer();
        }

        /// <summary>
        /// A scan at an already stored location does not replace the stored command. The timer
        /// keeps replaying the old one, while the new packet is still sent once now.
        /// </summary>
        private void AddRFScanRequest(CRFScanCmd rfscan)
        {
            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan]");
            }

            CRFScanCmd r = _rfScans.Find(item => item.LocationID.Equals(rfscan.LocationID));
            if (r == null)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan] Adding _rfScans at location {0}", LocationIdHelper.LocationIDToString(rfscan.LocationID));
                }

                lock (_rfscanLocker)
                    _rfScans.Add(rfscan);
            }

            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][RFScanRequest][AddRFScan] _rfScans count is {0}", _rfScans.Count);
            }

            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
            if (conversionCommandDataTunnel != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, rfscan.GetPacketData());
            }

            // Starts only the RF scan timer, not the meter timer.
            StartRFScan();

        }

        /// <summary>
        /// Creates the timer only when none exists, so a running period is not restarted.
        /// </summary>
        private void StartRFScan()
        {
            if (_rfScanTimer == null)
            {
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][StartRFScan] Starting Timer");
                }

                _rfScanTimer = new Timer(RFScanCallback, this, TIMEWAIT, TIMEWAIT);
            }
        }

        /// <summary>
        /// Copies the list under the lock and sends outside it, so add and remove hold the lock
        /// only briefly while sends are in progress.
        /// </summary>
        private void RFScanCallback(object state)
        {
            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
            if (conversionCommandDataTunnel == null)
                return;

            CRFScanCmd[] scans;
            lock (_rfscanLocker)
                scans = _rfScans.ToArray();

            foreach (CRFScanCmd rfscan in scans)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, rfscan.GetPacketData());
                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][RFScanCallback] Sent rfscan command to device");
                }
            }
        }

        /// <summary>
        /// Splits meters into groups of 32 and builds one command per group, filled with fresh
        /// CMeter objects that carry only LocationID and MeterType. ReportNumber counts from 1 on
        /// each call. Example: 70 meters give three commands numbered 1, 2 and 3, with counts 32,
        /// 32 and 6. An empty input returns an empty list, so callers' send loops do nothing.
        /// </summary>
        private IEnumerable<CMeterCmd> GenerateMeterCmds(IEnumerable<CMeter> meters, byte enable)
        {
            List<CMeterCmd> cmdMeter = new List<CMeterCmd>();

            if (meters.Count() > 0)
            {
                byte reportNum = 1;

                // add each meter
                foreach (IEnumerable<CMeter> enumeration in meters.GroupSelect(32))
                {
                    CMeterCmd meterCmd = new CMeterCmd();
                    meterCmd.Enable = enable;
                    meterCmd.Meter = new CMeter[enumeration.Count()];
                    // Groups never exceed 32 items, so the conversion to byte stays in range.
                    meterCmd.Count = (ushort)Convert.ToByte(enumeration.Count());
                    int cnt = 0;

                    foreach (CMeter meter in enumeration)
                    {
                        meterCmd.Meter[cnt] = new CMeter();
                        meterCmd.Meter[cnt].LocationID = meter.LocationID;
                        meterCmd.Meter[cnt].MeterType = meter.MeterType;

                        if (_settings.LogMeterManager)
                        {
                            _logger.Info("[TNMeterManager][GenerateMeterCmds] Adding meter at location {0} Type {1}", LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType);
                        }
                        cnt++;
                    }
                    meterCmd.ReportNumber = reportNum++;
                    cmdMeter.Add(meterCmd);

                }



            }





            if (_settings.LogMeterManager)
            {
                _logger.Info("[TNMeterManager][GenerateMeterCmds]Generated {0} meter commands enable is {1}", cmdMeter.Count, enable);
            }
            return cmdMeter;
        }

        /// <summary>
        /// Returns null for an empty input, which callers use to skip the send. Otherwise it
        /// returns one command with new entries that copy only LocationID; their other fields keep
        /// their defaults.
        /// </summary>
        CAudioPresenceCmd MakeAUPCmd(IEnumerable<CAudioPresence> audioPresence, byte enable)
        {
            CAudioPresenceCmd cmdAup = null;
            if (audioPresence.Count() > 0)
            {
                CAudioPresence[] source = audioPresence.ToArray();
                cmdAup = new CAudioPresenceCmd();
                cmdAup.Enable = enable;
                cmdAup.AudioPresence = new CAudioPresence[source.Length];

                for (int cnt = 0; cnt != source.Length; ++cnt)
                {
                    cmdAup.AudioPresence[cnt] = new CAudioPresence();
                    cmdAup.AudioPresence[cnt].LocationID = source[cnt].LocationID;
                }
            }
            return cmdAup;
        }

        /// <summary>
        /// Returns null for an empty input. Otherwise it returns one command whose new entries copy
        /// only LocationID.
        /// </summary>
        CGatePresenceCmd MakeGatingCmd(IEnumerable<CGatePresence> gatingPresence, byte enable)
        {
            CGatePresenceCmd cmdGate = null;
            if (gatingPresence.Count() > 0)
            {
                CGatePresence[] source = gatingPresence.ToArray();
                cmdGate = new CGatePresenceCmd();
                cmdGate.Enable = enable;
                cmdGate.GatePresence = new CGatePresence[source.Length];

                for (int cnt = 0; cnt != source.Length; ++cnt)
                {
                    cmdGate.GatePresence[cnt] = new CGatePresence();
                    cmdGate.GatePresence[cnt].LocationID = source[cnt].LocationID;
                }
            }
            return cmdGate;
        }

        /// <summary>
        /// Timer work: resends enable commands for every stored meter, then one audio presence and
        /// one gating presence command when those collections are non-empty. If the tunnel is not
        /// an IConversionDataTunnel, it returns before sending anything.
        /// </summary>
        public void GenerateMeters(object state)
        {
            BrilaTor.IConversionDataTunnel conversionCommandDataTunnel = _commandConsumer as BrilaTor.IConversionDataTunnel;
            if (conversionCommandDataTunnel == null)
                return;

            //send meter command..
            IEnumerable<CMeterCmd> meterCmds;
            // GenerateMeterCmds returns a finished list, so the lock only has to cover building
            // it, and the sends run after it is released.
            lock (_meterlocker)
                meterCmds = GenerateMeterCmds(_meters, 1);
            foreach (CMeterCmd genMeterCmd in meterCmds)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, genMeterCmd.GetPacketData());

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent audio presence command to device");
                }
            }

            //see if we have any aup's to send
            CAudioPresenceCmd aupCmd = MakeAUPCmd(_audioPresence, 1);
            if (aupCmd != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, aupCmd.GetPacketData());

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent audio presence command to device");
                }
            }

            CGatePresenceCmd gateCmd = MakeGatingCmd(_gatingPresence, 1);
            if (gateCmd != null)
            {
                conversionCommandDataTunnel.SendCommandToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.ClearOneDeviceNetTAP, _connectString, BrilaTor.DataTunnelCommon.EDataType.Response, gateCmd.GetPacketData());

                if (_settings.LogMeterManager)
                {
                    _logger.Info("[TNMeterManager][GenerateMeters] Sent gating presence command to device");
                }
            }
        }
    }

    public static class GroupingExtension
    {
        /// <summary>
        /// Pairs each item with its index and groups by index / groupSize. With size 32, items 0–31
        /// form group 0 and items 32–63 form group 1. Groups and the items inside them keep source
        /// order. The query is deferred, so it runs each time it is enumerated.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> GroupSelect<T>(this IEnumerable<T> list, int groupSize)
        {
            return
                 from x in list.Select((t, i) => new { t, i })
                 group x.t by x.i / groupSize;
        }
    }
}
